<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TabConfigure.aspx.cs" Inherits="Bramero.Vision.TabConfigure" %>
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
                <asp:Panel ID="pln1" runat="server">
                    <asp:Panel ID="plnPanelCopyTabs" runat="server">
                        <arx:ARxButton ID="btnModalClose" runat="server" Text="ModalClose" />
                        <arx:ARxTextBox ID="txtNewTabGroupID" runat="server" />
                        <arx:ARxTextBox ID="txtNewTabGroupName" runat="server" />
                        <arx:ARxButton ID="btnCopyTabs" runat="server" OnClick="btnCopyTabs_Click" />
                        <ajaxToolkit:ModalPopupExtender ID="mpeCopyTabs" runat="server" PopupControlID="pln1" CancelControlID="btnModalClose" />
                    </asp:Panel>
                </asp:Panel>
                <arx:ARxButton ID="btnAddTabGroup" runat="server" OnClick="btnAddTabGroup_Click" />
                <arx:ARxButton ID="btnAddTab" runat="server" OnClick="btnAddTab_Click" />
                <asp:Panel ID="plnFiltr" runat="server">
                    <arx:ARxTextBox ID="txtFiltr" runat="server" />
                    <arx:ARxButton ID="btnFiltr" runat="server" OnClick="btnFiltr_Click" Text="Filtr" />
                    <arx:ARxTree ID="trvTabs" runat="server" OnSelectedNodeChanged="trvTabs_SelectedNodeChanged" />
                </asp:Panel>
        <asp:MultiView ID="mvMain" runat="server" ActiveViewIndex="0">
            <asp:View ID="mvTabGroup" runat="server">
                <arx:ARxTextBox ID="txtTabGroupID" runat="server" />
                <arx:ARxTextBox ID="txtTabGroupName" runat="server" />
                <arx:ARxCheckBox ID="chkTabGroupVisible" runat="server" />
                <arx:ARxCheckBox ID="chkTabGroupNoUsed" runat="server" />
                <arx:ARxButton ID="btnSaveTabGroup" runat="server" OnClick="btnSaveTabGroup_Click" />
                <arx:ARxButton ID="btnDeleteTabGroup" runat="server" OnClick="btnDeleteTabGroup_Click" />
                <arx:ARxButtonHTML ID="btnShowPanelCopyTabs" runat="server" />
                <arx:ARxButton ID="btnFakeShow" runat="server" Text="FakeShow" />
                <arx:ARxButton ID="btnExportObj" runat="server" OnClick="btnExportObj_Click" Text="ExportObj" />
                <asp:Label ID="lblSaveTabGroupInfo" runat="server" />
            </asp:View>
            <asp:View ID="mvTab" runat="server">
                <arx:ARxDropDownList ID="ddlTabGroups" runat="server" />
                <arx:ARxTextBox ID="txtTabID" runat="server" />
                <arx:ARxTextBox ID="txtTabName" runat="server" />
                <arx:ARxDropDownList ID="ddlTabType" runat="server" OnSelectedIndexChanged="ddlTabType_SelectedIndexChanged" AutoPostBack="true" />
                <asp:Label ID="lblTabType" runat="server" />
                <arx:ARxTextBox ID="txtTabFormID" runat="server" />
                <arx:ARxDropDownList ID="ddlTabFormID" runat="server" />
                <arx:ARxImagePopup ID="ibtGetTabFormID" runat="server" ARxText="GetTabFormID" />
                <arx:ARxImageButton ID="ibtTabFormIDRefresh" runat="server" OnClick="btnTabFormIDRefresh_Click" AlternateText="TabFormIDRefresh" />
                <arx:ARxButton ID="btnAutoCreate" runat="server" />
                <arx:ARxButton ID="btnAdmin" runat="server" />
                <arx:ARxTextBox ID="txtTabTooltip" runat="server" />
                <arx:ARxCheckBox ID="chkTabVisible" runat="server" />
                <arx:ARxCheckBox ID="chkTabNoUsed" runat="server" />
                <arx:ARxNumericBox ID="txtTabOrder" runat="server" />
                <arx:ARxButton ID="btnSaveTab" runat="server" OnClick="btnSaveTab_Click" />
                <arx:ARxButton ID="btnDeleteTab" runat="server" OnClick="btnDeleteTab_Click" />
                <asp:Label ID="lblSaveTabInfo" runat="server" />
            </asp:View>
        </asp:MultiView>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
