<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SimplePopupCal.aspx.cs" Inherits="Bramero.Vision.SimplePopupCal2" %>
<%@ Register Src="~/SimpleCalendar.ascx" TagPrefix="uc" TagName="SimpleCalendar" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <uc:SimpleCalendar ID="SimpleCalendar1" runat="server" />
    </form>
</body>
</html>
