<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="JsWindowOpen.aspx.cs" Inherits="Bramero.Vision.JsWindowOpen" %>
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
