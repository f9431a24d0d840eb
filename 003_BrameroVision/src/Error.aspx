<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Error.aspx.cs" Inherits="Bramero.Vision.Error" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <asp:LinkButton ID="lbManager" runat="server" Text="Manager" PostBackUrl="~/Manager.aspx" />
        <arx:ARxLabel ID="lblErrorInfo" runat="server" />
    </form>
</body>
</html>
