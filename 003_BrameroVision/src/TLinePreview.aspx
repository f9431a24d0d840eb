<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TLinePreview.aspx.cs" Inherits="Bramero.Vision.TLinePreview" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <arx:ARxButtonHTML ID="btnPrint" runat="server" Text="Print" />
        <img id="imgPreview" runat="server" />
    </form>
</body>
</html>
