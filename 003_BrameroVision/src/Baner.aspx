<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Baner.aspx.cs" Inherits="Bramero.Vision.Baner" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
        <asp:UpdatePanel ID="upBaner" runat="server">
            <ContentTemplate>
                <asp:Literal ID="liBaner" runat="server" />
                <asp:Timer ID="tmBaner" runat="server" OnTick="tmBaner_Tick" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
