<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.2.aspx.cs" Inherits="Bramero.Vision.red" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
    </form>
</body>
</html>
