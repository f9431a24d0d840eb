<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MenuRights.aspx.cs" Inherits="Bramero.Vision.MenuRights" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Panel ID="pln1" runat="server">
                    <asp:Panel ID="plnCopyGroup" runat="server">
                        <arx:ARxButton ID="btnPanelCopyGroupClose" runat="server" Text="PanelCopyGroupClose" />
                        <arx:ARxLabel ID="lblCGGroups" runat="server" />
                        <arx:ARxDropDownList ID="ddlCGGroups" runat="server" />
                        <arx:ARxLabel ID="lblCGModules" runat="server" />
                        <arx:ARxDropDownList ID="ddlCGModules" runat="server" />
                        <arx:ARxLabel ID="lblCTGroups" runat="server" />
                        <arx:ARxDropDownList ID="ddlCTGroups" runat="server" />
                        <arx:ARxLabel ID="lblCTModules" runat="server" />
                        <arx:ARxDropDownList ID="ddlCTModules" runat="server" />
                        <arx:ARxButton ID="btnCopy" runat="server" OnClick="btnCopyG_Click" Text="Copy" />
                        <ajaxToolkit:ModalPopupExtender ID="mpe1" runat="server" TargetControlID="btnCopyGroup" PopupControlID="pln1" CancelControlID="btnPanelCopyGroupClose" />
                    </asp:Panel>
                </asp:Panel>
                <arx:ARxButton ID="btnBackToMenu" runat="server" OnClientClick="location.href='AdminMenu.aspx';return false;" />
                <arx:ARxButton ID="btnSave" runat="server" OnClick="btnSave_Click" />
                <arx:ARxButtonHTML ID="btnCopyGroup" runat="server" Text="CopyGroup" />
                <asp:Label ID="lblSaveInfo" runat="server" />
                <arx:ARxLabel ID="lblGroups" runat="server" />
                <arx:ARxDropDownList ID="ddlGroups" runat="server" />
                <arx:ARxLabel ID="lblModules" runat="server" />
                <arx:ARxDropDownList ID="ddlModules" runat="server" OnSelectedIndexChanged="ddlModules_OnSelectedIndexChanged" AutoPostBack="true" />
                <asp:Panel ID="pnlTreeView" runat="server">
                    <arx:ARxLabel ID="lblMenu" runat="server" />
                    <arx:ARxTree ID="trvMenu" runat="server" ShowCheckBoxes="All" />
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
