<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserReportResult.aspx.cs" Inherits="Bramero.Vision.UserReportResult" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Literal ID="litSqlResult" runat="server" />
    </form>
</body>
</html>
