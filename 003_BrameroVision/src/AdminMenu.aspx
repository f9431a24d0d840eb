<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminMenu.aspx.cs" Inherits="Bramero.Vision.AdminMenu" %>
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
                        <arx:ARxLabel ID="lblCGModuleName" runat="server" />
                        <arx:ARxDropDownList ID="ddlCGModuleName" runat="server" />
                        <arx:ARxLabel ID="lblCGMenuKey" runat="server" />
                        <arx:ARxTextBox ID="txtCGMenuKey" runat="server" />
                        <arx:ARxLabel ID="lblCGMenuKeyNew" runat="server" />
                        <arx:ARxTextBox ID="txtCGMenuKeyNew" runat="server" />
                        <arx:ARxLabel ID="lblCGGroupNew" runat="server" />
                        <arx:ARxTextBox ID="txtCGGroupNew" runat="server" />
                        <arx:ARxButton ID="btnCopy" runat="server" OnClick="btnCopyG_Click" />
                        <ajaxToolkit:ModalPopupExtender ID="mpe1" runat="server" TargetControlID="btnCopyGroup" PopupControlID="pln1" CancelControlID="btnPanelCopyGroupClose" />
                    </asp:Panel>
                </asp:Panel>
                <asp:Panel ID="pln2" runat="server">
                    <asp:Panel ID="plnCopyElement" runat="server">
                        <arx:ARxButton ID="btnPanelCopyElementClose" runat="server" Text="PanelCopyElementClose" />
                        <arx:ARxLabel ID="lblCEModuleName" runat="server" />
                        <arx:ARxDropDownList ID="ddlCEModuleName" runat="server" />
                        <arx:ARxLabel ID="lblCEMenuKey" runat="server" />
                        <arx:ARxTextBox ID="txtCEMenuKey" runat="server" />
                        <arx:ARxLabel ID="lblCEMenuKeyNew" runat="server" />
                        <arx:ARxTextBox ID="txtCEMenuKeyNew" runat="server" />
                        <arx:ARxLabel ID="lblCEElementNew" runat="server" />
                        <arx:ARxTextBox ID="txtCEElementNew" runat="server" />
                        <arx:ARxButton ID="btnCopyE" runat="server" OnClick="btnCopyE_Click" Text="CopyE" />
                        <ajaxToolkit:ModalPopupExtender ID="mpe2" runat="server" TargetControlID="btnCopyElement" PopupControlID="pln2" CancelControlID="btnPanelCopyElementClose" />
                    </asp:Panel>
                </asp:Panel>
                <arx:ARxButton ID="btnRefresh" runat="server" OnClick="btnRefresh_Click" />
                <arx:ARxButton ID="btnModuleAdd" runat="server" OnClick="btnModuleAdd_Click" />
                <arx:ARxButton ID="btnGroupAdd" runat="server" OnClick="btnGroupAdd_Click" />
                <arx:ARxButton ID="btnElementAdd" runat="server" OnClick="btnElementAdd_Click" />
                <arx:ARxButton ID="btnMenuRights" runat="server" OnClientClick="location.href='MenuRights.aspx';return false;" />
                <asp:Panel ID="pnlTreeView" runat="server">
                    <arx:ARxTree ID="tvPreview" runat="server" OnSelectedNodeChanged="tvPreview_SelectedNodeChanged" />
                </asp:Panel>
                <asp:Panel ID="pnlElement" runat="server">
                    <asp:Literal ID="litElementLegend" runat="server" />
                    <arx:ARxLabel ID="lblModuleName" runat="server" />
                    <arx:ARxDropDownList ID="ddlModuleName" runat="server" OnSelectedIndexChanged="ddlModuleName_SelectedIndexChanged" AutoPostBack="true" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="ddlModuleName" />
                </asp:Panel>
                <table>
                    <tr id="trParent" runat="server">
                        <td>
                            <arx:ARxLabel ID="lblGroupKey" runat="server" />
                            <arx:ARxDropDownList ID="ddlGroupKey" runat="server" OnSelectedIndexChanged="ddlGroupKey_SelectedIndexChanged" AutoPostBack="true" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="ddlGroupKey" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trMenuKey" runat="server">
                        <td>
                            <arx:ARxLabel ID="lblMenuKey" runat="server" />
                            <arx:ARxTextBox ID="txtMenuKey" runat="server" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtMenuKey" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trGroup" runat="server">
                        <td>
                            <arx:ARxLabel ID="lblGroup" runat="server" />
                            <arx:ARxTextBox ID="txtGroup" runat="server" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtGroup" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trElement" runat="server">
                        <td>
                            <arx:ARxLabel ID="lblElement" runat="server" />
                            <arx:ARxTextBox ID="txtElement" runat="server" />
                            <asp:RequiredFieldValidator ID="rv" runat="server" ControlToValidate="txtElement" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trMenuToolTip" runat="server">
                        <td>
                            <arx:ARxLabel ID="lblMenuToolTip" runat="server" />
                            <arx:ARxTextBox ID="txtMenuToolTip" runat="server" />
                            <arx:ARxImagePopup ID="btnMenuLinkCreator" runat="server" ARxText="MenuLinkCreator" ARxReturnToControl="txtMenuToolTip" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trToolTip" runat="server">
                        <td>
                            <arx:ARxLabel ID="lblToolTip" runat="server" />
                            <arx:ARxTextBox ID="txtToolTip" runat="server" />
                            <arx:ARxLabel ID="lblOrders" runat="server" />
                            <arx:ARxTextBox ID="txtOrders" runat="server" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtOrders" />
                            <asp:CompareValidator ID="cvOrders" runat="server" ControlToValidate="txtOrders" />
                            <asp:CheckBox ID="chbVisible" runat="server" />
                            <arx:ARxLabel ID="lblVisible" runat="server" />
                            <arx:ARxButton ID="btnSave" runat="server" OnClick="btnSave_Click" />
                            <arx:ARxButton ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
                            <arx:ARxButtonHTML ID="btnCopyGroup" runat="server" />
                            <arx:ARxButtonHTML ID="btnCopyElement" runat="server" />
                            <arx:ARxButton ID="btnExportNode" runat="server" OnClick="btnExportNode_Click" Text="ExportNode" />
                            <asp:Label ID="lblSaveElement" runat="server" />
                        </td>
                    </tr>
                </table>
                <asp:Panel ID="pnlModule" runat="server">
                    <asp:Literal ID="litModuleLegend" runat="server" />
                    <arx:ARxLabel ID="lblModuleDesc" runat="server" />
                    <arx:ARxTextBox ID="txtModuleDesc" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtModuleDesc" />
                    <arx:ARxLabel ID="lblModuleCode" runat="server" />
                    <arx:ARxTextBox ID="txtModuleCode" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txtModuleCode" />
                    <arx:ARxButton ID="btnModuleSave" runat="server" OnClick="btnModuleSave_Click" />
                    <arx:ARxButton ID="btnModuleDelete" runat="server" OnClick="btnModuleDelete_Click" />
                    <asp:Label ID="lblSaveModule" runat="server" />
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
