<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SimpleReport.aspx.cs" Inherits="Bramero.Vision.SimpleReport" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <arx:ARxButtonHTML ID="btnReportConfigure" runat="server" Text="ReportConfigure" />
        <arx:ARxReport ID="ARxReport1" runat="server" />
        <asp:Label ID="lblErr" runat="server" />
    </form>
</body>
</html>
