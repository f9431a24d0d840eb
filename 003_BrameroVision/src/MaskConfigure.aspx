<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MaskConfigure.aspx.cs" Inherits="Bramero.Vision.MaskConfigure" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <arx:ARxLabel ID="lblMask" runat="server" />
                <arx:ARxTextBox ID="txtMask" runat="server" />
                <arx:ARxLabel ID="lblMaskType" runat="server" />
                <arx:ARxDropDownList ID="ddlMaskType" runat="server" AppendDataBoundItems="true" />
                <arx:ARxHiddenField ID="hfdPup" runat="server" />
                <arx:ARxButtonPopup ID="btnReturn" runat="server" Text="Zwróć" ARxOnClick="if(window.opener&amp;&amp;window.opener.ARxReturn)window.opener.ARxReturn(document.getElementById('txtMask').value+';'+document.getElementById('ddlMaskType').value);window.close();return false;" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
