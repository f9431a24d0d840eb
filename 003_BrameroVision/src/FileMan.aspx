<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FileMan.aspx.cs" Inherits="Bramero.Vision.FileMan" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <asp:HiddenField ID="txtFileID" runat="server" />
        <asp:MultiView ID="mvFile" runat="server" ActiveViewIndex="0">
            <asp:View ID="vFileExist" runat="server">
                <asp:Literal ID="litFile" runat="server" />
                <arx:ARxButton ID="btnFileChange" runat="server" OnClick="fileChange" Text="FileChange" />
                <arx:ARxButton ID="btnFileRemove" runat="server" OnClick="fileRemove" Text="FileRemove" />
            </asp:View>
            <asp:View ID="vFileNoExist" runat="server">
                <asp:FileUpload ID="myFile" runat="server" />
                <asp:Literal ID="litJavaScript" runat="server" />
            </asp:View>
        </asp:MultiView>
    </form>
</body>
</html>
