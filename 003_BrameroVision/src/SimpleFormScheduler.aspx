<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SimpleFormScheduler.aspx.cs" Inherits="Bramero.Vision.SimpleFormScheduler" %>
<%@ Register Src="~/SimpleCalendar.ascx" TagPrefix="uc" TagName="SimpleCalendar" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <uc:SimpleCalendar ID="SimpleCalendar1" runat="server" />
    </form>
</body>
</html>
