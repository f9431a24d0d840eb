<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminMini.aspx.cs" Inherits="Bramero.Vision.AdminMini" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="sc" runat="server" />
        <script type="text/javascript">function popUp(u, w, h) { window.open(u, '_blank', 'width=' + w + ',height=' + h + ',resizable=yes,scrollbars=yes'); } function over(b) { } function out(b) { } function press(b) { }</script>
        <asp:UpdatePanel ID="up" runat="server">
            <ContentTemplate>
                <asp:Literal ID="li0" runat="server" />
                <asp:Literal ID="li1" runat="server" />
                <asp:Literal ID="li2" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
