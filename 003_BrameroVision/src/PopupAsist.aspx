<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PopupAsist.aspx.cs" Inherits="Bramero.Vision.PopupAsist" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
