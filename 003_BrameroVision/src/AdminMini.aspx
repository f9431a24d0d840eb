<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminMini.aspx.cs" Inherits="Bramero.Vision.AdminMini" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="sc" runat="server" />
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
