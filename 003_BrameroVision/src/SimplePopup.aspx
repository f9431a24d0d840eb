<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SimplePopup.aspx.cs" Inherits="Bramero.Vision.SimplePopup" %>
<%@ Register Src="~/Simple2.ascx" TagPrefix="uc" TagName="Simple2" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <uc:Simple2 ID="Simple1" runat="server" />
        <asp:Literal ID="liOrientation" runat="server" />
        <uc:Simple2 ID="Simple2" IsChild="true" runat="server" />
    </form>
</body>
</html>
