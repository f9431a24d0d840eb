<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="JsWindowClose.aspx.cs" Inherits="Bramero.Vision.JsWindowClose" %>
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
