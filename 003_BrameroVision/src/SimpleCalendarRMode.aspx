<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SimpleCalendarRMode.aspx.cs" Inherits="Bramero.Vision.SimpleCalendarRMode" %>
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
