<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExportEx.aspx.cs" Inherits="Bramero.Vision.ExportEx" %>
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
