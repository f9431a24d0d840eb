<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Simple3.aspx.cs" Inherits="Bramero.Vision.popUp3" %>
<%@ Register Src="~/Simple2.ascx" TagPrefix="uc" TagName="Simple2" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <asp:Literal ID="liScript" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <uc:Simple2 ID="Simple" runat="server" />
    </form>
</body>
</html>
