<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Test.aspx.cs" Inherits="Bramero.Vision.Test" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="aspnetForm" runat="server">
        <link id="theme" runat="server" rel="stylesheet" type="text/css" />
        <arx:ARxLookAndFeel ID="lf" runat="server" />
        <arx:ARxFile3 ID="fi3" runat="server" />
        <arx:ARxFile3 ID="fi4" runat="server" />
    </form>
</body>
</html>
