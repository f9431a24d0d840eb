<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChartConfig.aspx.cs" Inherits="Bramero.Vision.ChartConfig" %>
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
                <arx:ARxLabel ID="lblCHATemplate" runat="server" />
                <arx:ARxDropDownList ID="ddlCHATemplate" runat="server" OnSelectedIndexChanged="ddlCHATemplate_OnSelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxLabel ID="lblCHADefinition" runat="server" />
                <arx:ARxTextBox ID="txtCHADefinition" runat="server" />
                <arx:ARxLabel ID="lblCHADataElements" runat="server" />
                <arx:ARxTextBox ID="txtCHADataElements" runat="server" />
                <arx:ARxImagePopup ID="ibtnCHADataElements" runat="server" ARxText="CHADataElements" />
                <arx:ARxLabel ID="lblCHADataSelect" runat="server" />
                <arx:ARxTextBox ID="txtCHADataSelect" runat="server" />
                <arx:ARxImagePopup ID="ibtnCHADataSelect" runat="server" ARxText="CHADataSelect" />
                <arx:ARxLabel ID="lblCHASettingSelect" runat="server" />
                <arx:ARxTextBox ID="txtCHASettingSelect" runat="server" />
                <arx:ARxImagePopup ID="ibtnCHASettingSelect" runat="server" ARxText="CHASettingSelect" />
                <arx:ARxButtonHTML ID="btnReturn" runat="server" Text="Return" />
                <arx:ARxHiddenField ID="hfdCha" runat="server" />
                <arx:ARxTextBox ID="txtStyle" runat="server" />
                <arx:ARxImagePopup ID="ibtAltSavePromptDes" runat="server" ARxText="AltSavePromptDes" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
