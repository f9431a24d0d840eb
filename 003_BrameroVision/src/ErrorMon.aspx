<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ErrorMon.aspx.cs" Inherits="Bramero.Vision.ErrorMon" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <arx:ARxButton ID="btnReset" runat="server" OnClick="btnReset_Click" Text="Reset" />
        <arx:ARxButton ID="brnRefresh" runat="server" OnClick="btnRefresh_Click" Text="brnRefresh" />
        <asp:Literal ID="liMain" runat="server" />
    </form>
</body>
</html>
