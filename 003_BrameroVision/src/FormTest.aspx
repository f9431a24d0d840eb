<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FormTest.aspx.cs" Inherits="Bramero.Vision.FormTest" %>
<%@ Register Src="~/Simple2.ascx" TagPrefix="uc" TagName="Simple2" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
        <uc:Simple2 ID="Simple1" runat="server" />
    </form>
</body>
</html>
