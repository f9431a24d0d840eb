<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetFile2.aspx.cs" Inherits="Bramero.Vision.GetFile2" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <asp:Literal ID="liScript" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <asp:UpdatePanel ID="up" runat="server">
            <ContentTemplate>
                <asp:FileUpload ID="fi" runat="server" />
                <arx:ARxButton ID="btnSaveFile" runat="server" OnClientClick="save(document.getElementById('fi').value);return false;" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
