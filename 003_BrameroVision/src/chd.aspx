<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RedAndChd.aspx.cs" Inherits="Bramero.Vision.chd" %>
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
