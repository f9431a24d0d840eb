<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ShowWB.aspx.cs" Inherits="Bramero.Vision.ShowWB" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
    </form>
</body>
</html>
