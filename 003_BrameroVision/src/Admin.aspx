<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin.aspx.cs" Inherits="Bramero.Vision.Admin" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <script type="text/javascript">function modal2(u, w, h) { window.open(u, '_blank', 'width=' + w + ',height=' + h + ',resizable=yes,scrollbars=yes'); }</script>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <asp:UpdateProgress ID="upp" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
        <asp:UpdatePanel ID="upx" runat="server">
            <ContentTemplate>
                <asp:Panel ID="pln1" runat="server">
                    <asp:Panel ID="plnMoreOptions" runat="server">
                        <arx:ARxButton ID="btnClose" runat="server" Text="Close" />
                        <arx:ARxImageButtonHTML ID="btnAutoCreate" runat="server" ARxOnClick="modal2('AutoCreate.aspx', 950, 600);" />
                        <arx:ARxImageButtonHTML ID="btnCopyForm" runat="server" ARxOnClick="modal2('CopyForm.aspx?FID=' + document.getElementById('txtFFormName').value, 950, 600);" />
                        <arx:ARxImageButtonHTML ID="btnTableCreator" runat="server" ARxOnClick="modal2('TableCreator.aspx', 950, 600);" />
                        <arx:ARxImageButtonHTML ID="btnTableMenager" runat="server" ARxOnClick="modal2('TableManager.aspx', 950, 600);" />
                        <arx:ARxImageButtonHTML ID="btnDBMenager" runat="server" ARxText="DBMenager" ARxOnClick="modal2('DBEditor.aspx?Show=0', 950, 600);" />
                        <arx:ARxImageButtonHTML ID="btnCommands" runat="server" ARxText="Commands" />
                        <arx:ARxImageButtonHTML ID="btnFormLinkObjs" runat="server" ARxText="FormLinkObjs" />
                        <arx:ARxImageButtonHTML ID="btnAdminmenu" runat="server" ARxOnClick="modal2('AdminMenu.aspx', 950, 600);" />
                        <arx:ARxImageButtonHTML ID="btnTabConfigure" runat="server" ARxOnClick="modal2('TabConfigure.aspx', 950, 600);" />
                        <arx:ARxImageButtonHTML ID="btnUserReports" runat="server" ARxOnClick="modal2('UserReports.aspx', 950, 600);" />
                        <arx:ARxImageButtonHTML ID="btnUserReporttables" runat="server" ARxOnClick="modal2('UserReporttables.aspx', 950, 600);" />
                        <arx:ARxImageButtonHTML ID="btnReportConfigure" runat="server" ARxOnClick="modal2('ReportConfigure.aspx', 950, 600);" />
                        <arx:ARxImageButton ID="btnRightsTab" runat="server" OnClick="btnRightsTab_Click" AlternateText="RightsTab" />
                        <arx:ARxImageButton ID="btnRights" runat="server" OnClick="btnRights_Click" AlternateText="Rights" />
                        <arx:ARxImageButtonHTML ID="btnUserRights" runat="server" ARxText="UserRights" ARxOnClick="modal2('Tabs_RightsConfig.aspx', 950, 600);" />
                        <arx:ARxImageButtonHTML ID="btnLangsConfigure" runat="server" ARxOnClick="modal2('LangsConfigure.aspx', 950, 600);" />
                        <arx:ARxImageButton ID="btnLangMsgsConfig" runat="server" OnClick="btnLangMsgsConfig_Click" AlternateText="LangMsgsConfig" />
                        <arx:ARxImageButton ID="btnFilters" runat="server" OnClick="btnFilters_Click" AlternateText="Filters" />
                        <arx:ARxImageButtonHTML ID="btnImages" runat="server" ARxOnClick="modal2('Images.aspx', 950, 600);" />
                        <arx:ARxImageButtonHTML ID="btnLinks" runat="server" ARxOnClick="modal2('LinkManager.aspx', 950, 600);" />
                        <arx:ARxImageButtonHTML ID="btnChangeLog" runat="server" ARxOnClick="modal2('ChangeLog.aspx', 950, 600);" />
                        <arx:ARxImageButtonHTML ID="btnImports" runat="server" ARxText="Imports" ARxOnClick="modal2('ImportConfigure.aspx', 950, 600);" />
                        <arx:ARxImageButtonHTML ID="btnImportCreator" runat="server" ARxText="ImportCreator" ARxOnClick="modal2('ImportCreator.aspx', 950, 600);" />
                        <arx:ARxImageButtonHTML ID="btnDocumentation" runat="server" ARxText="Documentation" />
                        <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="btnMoreOptions" PopupControlID="pln1" CancelControlID="btnClose" />
                    </asp:Panel>
                </asp:Panel>
                <asp:Panel ID="pln2" runat="server">
                    <asp:Panel ID="plnCDisplayGridFormat" runat="server">
                        <arx:ARxButton ID="btnCDisplayGridFormatClose" runat="server" Text="CDisplayGridFormatClose" />
                        <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender2" runat="server" TargetControlID="ibtCDisplayGridFormat" PopupControlID="pln2" CancelControlID="btnCDisplayGridFormatClose" />
                    </asp:Panel>
                </asp:Panel>
                <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender3" runat="server" />
                <asp:Panel ID="pln3" runat="server">
                    <asp:Panel ID="plnPanelGroup" runat="server">
                        <arx:ARxButton ID="btnPanelGroupClose" runat="server" Text="PanelGroupClose" />
                        <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender4" runat="server" TargetControlID="ibtPanelGroup" PopupControlID="pln3" CancelControlID="btnPanelGroupClose" />
                    </asp:Panel>
                </asp:Panel>
                <asp:Panel ID="pln4" runat="server">
                    <asp:Panel ID="plnSetControls" runat="server">
                        <arx:ARxButton ID="btnPanelSetControlsClose" runat="server" Text="PanelSetControlsClose" />
                        <arx:ARxDropDownList ID="ddlColumnsCount" runat="server">
                            <asp:ListItem Text="1" Value="1" />
                            <asp:ListItem Text="2" Value="2" />
                            <asp:ListItem Text="3" Value="3" />
                            <asp:ListItem Text="4" Value="4" />
                            <asp:ListItem Text="5" Value="5" />
                            <asp:ListItem Text="6" Value="6" />
                        </arx:ARxDropDownList>
                        <arx:ARxButton ID="btnSetControls" runat="server" OnClick="btnSetControls_Click" />
                        <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender5" runat="server" PopupControlID="pln4" CancelControlID="btnPanelSetControlsClose" />
                    </asp:Panel>
                </asp:Panel>
                <asp:Panel ID="pln5" runat="server">
                    <asp:Panel ID="plnAddToolbar" runat="server">
                        <arx:ARxButton ID="btnPanelAddToolbarClose" runat="server" Text="PanelAddToolbarClose" />
                        <arx:ARxDropDownList ID="ddlSizes" runat="server">
                            <asp:ListItem Text="16" Value="16" />
                            <asp:ListItem Text="24" Value="24" />
                            <asp:ListItem Text="32" Value="32" />
                            <asp:ListItem Text="48" Value="48" />
                        </arx:ARxDropDownList>
                        <arx:ARxButton ID="btnAddToolbar" runat="server" OnClick="btnAddToolbar_Click" />
                        <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender6" runat="server" PopupControlID="pln5" CancelControlID="btnPanelAddToolbarClose" />
                    </asp:Panel>
                </asp:Panel>
                <asp:Panel ID="pln6" runat="server">
                    <asp:Panel ID="plnCopyControl" runat="server">
                        <arx:ARxButton ID="btnPlnCopyControlClose" runat="server" Text="PlnCopyControlClose" />
                        <arx:ARxTextBox ID="txtNewControlID" runat="server" />
                        <arx:ARxDropDownList ID="ddlCCForms" runat="server" />
                        <arx:ARxButton ID="btnCopyControl" runat="server" OnClick="btnCopyControl_Click" />
                        <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender7" runat="server" PopupControlID="pln6" CancelControlID="btnPlnCopyControlClose" />
                    </asp:Panel>
                </asp:Panel>
                <asp:Panel ID="pln7" runat="server">
                    <asp:Panel ID="plnRegExpSamples" runat="server">
                        <arx:ARxButton ID="btnPlnRegExpSamplesClose" runat="server" Text="PlnRegExpSamplesClose" />
                        <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender8" runat="server" PopupControlID="pln7" CancelControlID="btnPlnRegExpSamplesClose" />
                    </asp:Panel>
                </asp:Panel>
                <asp:Panel ID="pln8" runat="server">
                    <asp:Panel ID="plnAdminMini" runat="server">
                        <arx:ARxButton ID="btnAdminMiniClose" runat="server" Text="AdminMiniClose" />
                        <asp:Literal ID="liDebug" runat="server" />
                        <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender9" runat="server" TargetControlID="btnAdminMini" PopupControlID="pln8" CancelControlID="btnAdminMiniClose" />
                    </asp:Panel>
                </asp:Panel>
                <asp:Panel ID="pln9" runat="server">
                    <asp:Panel ID="plnGridFOperation" runat="server">
                        <arx:ARxButton ID="btnGridFOperationClose" runat="server" Text="GridFOperationClose" />
                        <arx:ARxHiddenField ID="hdfGFModalToClose" runat="server" />
                        <arx:ARxHiddenField ID="hdfGFRetToField" runat="server" />
                        <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender10" runat="server" TargetControlID="ibtGridFOperation" PopupControlID="pln9" CancelControlID="btnGridFOperationClose" />
                    </asp:Panel>
                </asp:Panel>
                <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender11" runat="server" />
                <arx:ARxImageButton ID="btnReturn" runat="server" AlternateText="Return" />
                <arx:ARxImageButton ID="btnRefresh" runat="server" OnClick="btnRefresh_Click" AlternateText="Refresh" />
                <arx:ARxImageButton ID="btnNewForm" runat="server" OnClick="btnNewForm_Click" AlternateText="NewForm" />
                <arx:ARxImageButton ID="btnReset" runat="server" OnClick="btnReset_Click" AlternateText="Reset" />
                <arx:ARxImageButton ID="btnMoreOptions" runat="server" AlternateText="MoreOptions" />
                <arx:ARxImageButton ID="btnAdminMini" runat="server" AlternateText="AdminMini" />
                <asp:Panel ID="plnDefaultLoad" runat="server">
                    <arx:ARxDropDownList ID="ddlForms" runat="server" />
                    <arx:ARxImagePopup ID="ibtnGetForm" runat="server" ARxText="GetForm" ARxModalFormLink="GetForm.aspx" ARxReturnToControl="ddlForms" />
                    <arx:ARxImageButton ID="btnLoadTree" runat="server" OnClick="btnLoadTree_Click" AlternateText="LoadTree" />
                </asp:Panel>
                <asp:Panel ID="plnDefaultSort" runat="server">
                    <arx:ARxDropDownList ID="ddlSortType" runat="server" />
                    <arx:ARxImageButton ID="btnSort" runat="server" OnClick="btnSort_Click" AlternateText="Sort" />
                </asp:Panel>
                <asp:Panel ID="plnDefaultFiltr" runat="server">
                    <arx:ARxTextBox ID="txtFiltr" runat="server" />
                    <arx:ARxImageButton ID="btnFiltr" runat="server" OnClick="btnFiltr_Click" AlternateText="Filtr" />
                    <arx:ARxTree ID="tvObjects" runat="server" OnSelectedNodeChanged="tvObjects_SelectedNodeChanged" />
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:MultiView ID="mvMain" runat="server" ActiveViewIndex="0">
            <asp:View ID="mvDefault" runat="server">
                <asp:Label ID="lblVersion" runat="server" />
            </asp:View>
            <asp:View ID="mvForm" runat="server">
                <arx:ARxLabel ID="lblFFormName" runat="server" />
                <arx:ARxTextBox ID="txtFFormName" runat="server" />
                <arx:ARxImageButton ID="btnChangeFormName" runat="server" OnClick="btnChangeFormName_Click" AlternateText="ChangeFormName" />
                <asp:Literal ID="litLink" runat="server" />
                <arx:ARxCheckBox ID="chkFInDebug" runat="server" />
                <arx:ARxLabel ID="lblFInDebug" runat="server" />
                <arx:ARxImageButton ID="btnResetForm" runat="server" OnClick="btnResetForm_Click" AlternateText="ResetForm" />
                <arx:ARxLabel ID="lblFTitle" runat="server" />
                <arx:ARxTextBox ID="txtFTitle" runat="server" />
                <arx:ARxCheckBox ID="chkHideTitle" runat="server" />
                <arx:ARxCheckBox ID="chkDynamicTitle" runat="server" />
                <arx:ARxImageButton ID="ibtFTitle" runat="server" AlternateText="FTitle" />
                <arx:ARxImagePopup ID="ibtFTitleDes" runat="server" ARxReturnToControl="txtFTitle" ARxText="FTitleDes" />
                <arx:ARxImagePopup ID="ibtFTitleSQL" runat="server" ARxText="FTitleSQL" />
                <span class="ARxTab<%= isActive(mvFTab, vFTabForm) %>">
                <asp:LinkButton ID="btnFTabForm" runat="server" OnClick="btnFTabForm_Click" />
                </span>
                <span class="ARxTab<%= isActive(mvFTab, vFTabGetData) %>">
                <asp:LinkButton ID="btnFTabGetData" runat="server" OnClick="btnFTabGetData_Click" />
                </span>
                <span class="ARxTab<%= isActive(mvFTab, vFTabSaveAndDelete) %>">
                <asp:LinkButton ID="btnFTabSaveAndDelete" runat="server" OnClick="btnFTabSaveAndDelete_Click" />
                </span>
                <span class="ARxTab<%= isActive(mvFTab, vFTabGridTree) %>">
                <asp:LinkButton ID="btnFTabGridTree" runat="server" OnClick="btnFTabGridTree_Click" />
                </span>
                <span class="ARxTab<%= isActive(mvFTab, vFTabTree) %>">
                <asp:LinkButton ID="btnFTabTree" runat="server" OnClick="btnFTabTree_Click" Text="FTabTree" />
                </span>
                <span class="ARxTab<%= isActive(mvFTab, vFTabDayPilot) %>">
                <asp:LinkButton ID="btnFTabDayPilot" runat="server" OnClick="btnFTabDayPilot_Click" Text="FTabDayPilot" />
                </span>
                <span class="ARxTab<%= isActive(mvFTab, vFTabButtons) %>">
                <asp:LinkButton ID="btnFTabButtons" runat="server" OnClick="btnFTabButtons_Click" />
                </span>
                <span class="ARxTab<%= isActive(mvFTab, vFTabOthers) %>">
                <asp:LinkButton ID="btnFTabOthers" runat="server" OnClick="btnFTabOthers_Click" />
                </span>
                <asp:Panel ID="pnlTabPanel" runat="server" />
                <asp:MultiView ID="mvFTab" runat="server" ActiveViewIndex="0">
                    <asp:View ID="vFTabForm" runat="server">
                        <asp:Panel ID="plnFTabForm" runat="server">
                            <arx:ARxLabel ID="lblFRegisterVariable" runat="server" />
                            <arx:ARxTextBox ID="txtFRegisterVariable" runat="server" />
                            <arx:ARxButton ID="btnFRegisterVariable" runat="server" OnClick="btnFRegisterVariable_Click" Text="FRegisterVariable" />
                            <arx:ARxLabel ID="lblFRegisterVariableFromQS" runat="server" />
                            <arx:ARxTextBox ID="txtFRegisterVariableFromQS" runat="server" />
                            <arx:ARxButton ID="btnFRegisterVariableFromQS" runat="server" OnClick="btnFRegisterVariableFromQS_Click" Text="FRegisterVariableFromQS" />
                            <arx:ARxLabel ID="lblFQueryStringFieldUserID" runat="server" />
                            <arx:ARxTextBox ID="txtFQueryStringFieldUserID" runat="server" />
                            <arx:ARxLabel ID="lblFTableName" runat="server" />
                            <arx:ARxTextBox ID="txtFTableName" runat="server" />
                            <arx:ARxButton ID="btnFTableName" runat="server" OnClick="btnFTableName_Click" Text="FTableName" />
                            <arx:ARxImageButtonHTML ID="ibtTableManagerTableName" runat="server" ARxText="TableManagerTableName" />
                            <arx:ARxImagePopup ID="ibtDBEditorUpdateTableName" runat="server" ARxText="DBEditorUpdateTableName" />
                            <arx:ARxLabel ID="lblFTablePrefix" runat="server" />
                            <arx:ARxTextBox ID="txtFTablePrefix" runat="server" />
                            <arx:ARxLabel ID="lblStartupCmd" runat="server" />
                            <arx:ARxTextBox ID="txtStartupCmd" runat="server" />
                            <arx:ARxImagePopup ID="btnStartupCmd" runat="server" ARxReturnToControl="txtStartupCmd" ARxText="StartupCmd" />
                            <arx:ARxCheckBox ID="chkFAllowExcelExport" runat="server" />
                            <arx:ARxLabel ID="lblFAllowExcelExport" runat="server" />
                            <arx:ARxLabel ID="lblFType" runat="server" />
                            <arx:ARxDropDownList ID="ddlFType" runat="server" />
                        </asp:Panel>
                        <table>
                            <tr id="trChild" runat="server">
                                <td>
                                    <arx:ARxLabel ID="lblChild" runat="server" />
                                    <arx:ARxDropDownList ID="ddlChild" runat="server" />
                                    <arx:ARxImagePopup ID="ibtGetChild" runat="server" ARxText="GetChild" />
                                    <arx:ARxCheckBox ID="chkFHorizontalForms" runat="server" />
                                    <arx:ARxLabel ID="lblFHorizontalForms" runat="server" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="trShowHelp" runat="server">
                                <td>
                                    <arx:ARxCheckBox ID="chkShowHelp" runat="server" />
                                    <arx:ARxLabel ID="lblShowHelp" runat="server" />
                                    <arx:ARxButton ID="btnShowHelp" runat="server" OnClick="btnShowHelp_Click" />
                                    <arx:ARxLabel ID="lblFGroupID" runat="server" />
                                    <arx:ARxDropDownList ID="ddlFGroupID" runat="server" />
                                    <arx:ARxImageButton ID="ibtFFormGroupRefresh" runat="server" OnClick="btnFFormGroupRefresh_Click" AlternateText="FFormGroupRefresh" />
                                    <arx:ARxButtonHTML ID="btnFAddFormGroup" runat="server" Text="FAddFormGroup" />
                                    <arx:ARxCheckBox ID="chkToTrans" runat="server" />
                                    <arx:ARxLabel ID="lblToTrans" runat="server" />
                                    <arx:ARxCheckBox ID="chkNoReset" runat="server" />
                                    <arx:ARxLabel ID="lblNoReset" runat="server" />
                                    <arx:ARxCheckBox ID="chkAllowNoLogin" runat="server" />
                                    <arx:ARxLabel ID="lblAllowNoLogin" runat="server" />
                                </td>
                            </tr>
                        </table>
                    </asp:View>
                    <asp:View ID="vFTabGetData" runat="server">
                        <asp:Panel ID="plnFTabGetData" runat="server">
                            <arx:ARxLabel ID="lblFSQLSelect" runat="server" />
                            <arx:ARxTextBox ID="txtFSQLSelect" runat="server" />
                            <arx:ARxImagePopup ID="btnFSQLSelect" runat="server" ARxText="FSQLSelect" />
                            <arx:ARxCheckBox ID="chkNoSOAW" runat="server" />
                            <arx:ARxLabel ID="lblNoSOAW" runat="server" />
                            <arx:ARxLabel ID="lblFSQLGridSelect" runat="server" />
                            <arx:ARxTextBox ID="txtFSQLGridSelect" runat="server" />
                            <arx:ARxImagePopup ID="btnFSQLGridSelect" runat="server" ARxText="FSQLGridSelect" />
                            <arx:ARxCheckBox ID="chkNoSSAW" runat="server" />
                            <arx:ARxLabel ID="lblNoSSAW" runat="server" />
                            <arx:ARxCheckBox ID="chkAutoPageOff" runat="server" />
                            <arx:ARxLabel ID="lblAutoPageOff" runat="server" />
                            <arx:ARxLabel ID="lblFAddWhere" runat="server" />
                            <arx:ARxTextBox ID="txtFAddWhere" runat="server" />
                            <arx:ARxImageButton ID="ibtnFAddWhere" runat="server" OnClick="btnFAddWhere_Click" AlternateText="FAddWhere" />
                            <arx:ARxImagePopup ID="ibtnFAddWhereSqlWizard" runat="server" ARxText="FAddWhereSqlWizard" />
                            <arx:ARxLabel ID="lblFSQLTreeSelect" runat="server" />
                            <arx:ARxTextBox ID="txtFSQLTreeSelect" runat="server" />
                            <arx:ARxImagePopup ID="btnFSQLTreeSelect" runat="server" ARxText="FSQLTreeSelect" />
                            <arx:ARxLabel ID="lblCustOrder" runat="server" />
                            <arx:ARxTextBox ID="txtCustOrder" runat="server" />
                            <arx:ARxButton ID="btnCustOrder" runat="server" OnClick="btnCustOrder_Click" Text="CustOrder" />
                            <arx:ARxButtonHTML ID="btnGDFilters" runat="server" />
                            <arx:ARxCheckBox ID="chkAllowChangePK" runat="server" />
                            <arx:ARxLabel ID="lblAllowChangePK" runat="server" />
                            <arx:ARxCheckBox ID="chkDisableSGWhere" runat="server" />
                            <arx:ARxLabel ID="lblDisableSGWhere" runat="server" />
                            <arx:ARxCheckBox ID="chkDisableSOWhere" runat="server" />
                            <arx:ARxLabel ID="lblDisableSOWhere" runat="server" />
                        </asp:Panel>
                    </asp:View>
                    <asp:View ID="vFTabSaveAndDelete" runat="server">
                        <asp:Panel ID="plnFTabSaveAndDelete" runat="server">
                            <arx:ARxLabel ID="lblFSQLUpdate" runat="server" />
                            <arx:ARxTextBox ID="txtFSQLUpdate" runat="server" />
                            <arx:ARxImagePopup ID="btnFSQLUpdate" runat="server" ARxText="FSQLUpdate" />
                            <arx:ARxImageButton ID="btnFSQLUpdateGenProc" runat="server" OnClick="btnFSQLUpdateGenProc_Click" AlternateText="FSQLUpdateGenProc" />
                            <arx:ARxImageButton ID="ibtFSQLUpdateGenProcNew" runat="server" OnClick="ibtFSQLUpdateGenProcNew_Click" AlternateText="FSQLUpdateGenProcNew" />
                            <arx:ARxImageButton ID="btnFSQLUpdateGenExec" runat="server" OnClick="btnFSQLUpdateGenExec_Click" AlternateText="FSQLUpdateGenExec" />
                            <arx:ARxImagePopup ID="ibtDBEditorUpdate" runat="server" ARxText="DBEditorUpdate" />
                            <arx:ARxLabel ID="lblFSQLDelete" runat="server" />
                            <arx:ARxTextBox ID="txtFSQLDelete" runat="server" />
                            <arx:ARxImagePopup ID="btnFSQLDelete" runat="server" ARxText="FSQLDelete" />
                        </asp:Panel>
                        <table>
                            <tr id="trCondFormatGrid" runat="server">
                                <td>
                                    <arx:ARxLabel ID="lblCondFormatGrid" runat="server" />
                                    <arx:ARxTextBox ID="txtCondFormatGrid" runat="server" />
                                    <arx:ARxCheckBox ID="chkTryCatchSQL" runat="server" />
                                    <arx:ARxLabel ID="lblTryCatchSQL" runat="server" />
                                    <arx:ARxCheckBox ID="chkEnableSystemTran" runat="server" />
                                    <arx:ARxLabel ID="lblEnableSystemTran" runat="server" />
                                </td>
                            </tr>
                        </table>
                    </asp:View>
                    <asp:View ID="vFTabGridTree" runat="server">
                        <asp:Panel ID="plnFTabGridTree" runat="server">
                            <arx:ARxLabel ID="lblFGridHeaderHeight" runat="server" />
                            <arx:ARxNumericBox ID="txtFGridHeaderHeight" runat="server" />
                            <arx:ARxLabel ID="lblFGridHeight" runat="server" />
                            <arx:ARxNumericBox ID="txtFGridHeight" runat="server" />
                            <arx:ARxButtonHTML ID="btnGridHeightAuto" runat="server" Text="GridHeightAuto" />
                            <arx:ARxLabel ID="lblFGridWidth" runat="server" />
                            <arx:ARxNumericBox ID="txtFGridWidth" runat="server" />
                            <arx:ARxButtonHTML ID="btnGridWidthAuto" runat="server" Text="GridWidthAuto" />
                            <arx:ARxLabel ID="lblFEditAreaHeight" runat="server" />
                            <arx:ARxNumericBox ID="txtFEditAreaHeight" runat="server" />
                            <arx:ARxButtonHTML ID="btnAreaHeightAuto" runat="server" Text="AreaHeightAuto" />
                            <arx:ARxLabel ID="lblFEditAreaWidth" runat="server" />
                            <arx:ARxNumericBox ID="txtFEditAreaWidth" runat="server" />
                            <arx:ARxLabel ID="lblPHeight" runat="server" />
                            <arx:ARxNumericBox ID="txtPHeight" runat="server" />
                            <arx:ARxLabel ID="lblPWidth" runat="server" />
                            <arx:ARxNumericBox ID="txtPWidth" runat="server" />
                            <arx:ARxCheckBox ID="chkFShowGrid" runat="server" />
                            <arx:ARxLabel ID="lblFShowGrid" runat="server" />
                            <arx:ARxCheckBox ID="chkShowTLine" runat="server" />
                            <arx:ARxLabel ID="lblShowTLine" runat="server" />
                            <arx:ARxCheckBox ID="chkFTLinePostback" runat="server" />
                            <arx:ARxLabel ID="lblFTLinePostback" runat="server" />
                            <arx:ARxCheckBox ID="chkFMultiSelect" runat="server" />
                            <arx:ARxLabel ID="lblFMultiSelect" runat="server" />
                            <arx:ARxCheckBox ID="chkRemHTMLTag" runat="server" />
                            <arx:ARxLabel ID="lblRemHTMLTag" runat="server" />
                            <arx:ARxLabel ID="lblPageSize" runat="server" />
                            <arx:ARxNumericBox ID="txtPageSize" runat="server" />
                        </asp:Panel>
                        <div id="dvDBTab" runat="server">
                            <arx:ARxLabel ID="lblDBTab" runat="server" />
                            <arx:ARxNumericBox ID="txtDBTab" runat="server" />
                            <arx:ARxCheckBox ID="chkAllowSorting" runat="server" />
                            <arx:ARxLabel ID="lblAllowSorting" runat="server" />
                            <arx:ARxCheckBox ID="chkAllowPagging" runat="server" />
                            <arx:ARxLabel ID="lblAllowPagging" runat="server" />
                            <arx:ARxCheckBox ID="chkShowDataSpy" runat="server" />
                            <arx:ARxLabel ID="lblShowDataSpy" runat="server" />
                            <arx:ARxLabel ID="lblAltRecCountPrompt" runat="server" />
                            <arx:ARxTextBox ID="txtAltRecCountPrompt" runat="server" />
                            <arx:ARxImageButton ID="ibtAltRecCountPrompt" runat="server" AlternateText="AltRecCountPrompt" />
                            <arx:ARxButton ID="btnShowTLine" runat="server" OnClick="btnShowTLine_Click" />
                            <arx:ARxCheckBox ID="chkShowFilter" runat="server" />
                            <arx:ARxLabel ID="lblShowFilter" runat="server" />
                            <arx:ARxDropDownList ID="ddlDefFField" runat="server" />
                            <arx:ARxLabel ID="lblTLGroupWidth" runat="server" />
                            <arx:ARxNumericBox ID="txtTLGroupWidth" runat="server" />
                            <arx:ARxButtonHTML ID="btnTLGroupWidthHide" runat="server" />
                            <arx:ARxLabel ID="lblRowHeight" runat="server" />
                            <arx:ARxNumericBox ID="txtRowHeight" runat="server" />
                            <arx:ARxCheckBox ID="chkAllowQuickFilter" runat="server" />
                            <arx:ARxLabel ID="lblAllowQuickFilter" runat="server" />
                            <arx:ARxCheckBox ID="chkLGT" runat="server" />
                            <arx:ARxLabel ID="lblLGT" runat="server" />
                            <arx:ARxCheckBox ID="chkAllowEditGrid" runat="server" />
                            <arx:ARxLabel ID="lblAllowEditGrid" runat="server" />
                            <arx:ARxCheckBox ID="chkEditDataspy" runat="server" />
                            <arx:ARxLabel ID="lblEditDataspy" runat="server" />
                            <arx:ARxCheckBox ID="chkFCustomize" runat="server" />
                            <arx:ARxLabel ID="lblFCustomize" runat="server" />
                            <arx:ARxCheckBox ID="chkNoLoadList" runat="server" />
                            <arx:ARxLabel ID="lblNoLoadList" runat="server" />
                            <arx:ARxLabel ID="lblFCurrentFilterCond" runat="server" />
                            <arx:ARxDropDownList ID="ddlFCurrentFilterCond" runat="server" />
                            <arx:ARxLabel ID="lblFp3" runat="server" />
                            <arx:ARxTextBox ID="txtFp3" runat="server" />
                            <arx:ARxLabel ID="lblFp4" runat="server" />
                            <arx:ARxTextBox ID="txtFp4" runat="server" />
                            <arx:ARxLabel ID="lblFWorkflowID" runat="server" />
                            <arx:ARxTextBox ID="txtFWorkflowID" runat="server" />
                            <arx:ARxCheckBox ID="chkFb3" runat="server" />
                            <arx:ARxLabel ID="lblFb3" runat="server" />
                            <arx:ARxCheckBox ID="chkFb4" runat="server" />
                            <arx:ARxLabel ID="lblFb4" runat="server" />
                            <arx:ARxCheckBox ID="chkFConfirmChanges" runat="server" />
                            <arx:ARxLabel ID="lblFConfirmChanges" runat="server" />
                        </div>
                    </asp:View>
                    <asp:View ID="vFTabTree" runat="server">
                        <asp:Panel ID="plnFTabTree" runat="server">
                            <arx:ARxCheckBox ID="chkFShowTree" runat="server" />
                            <arx:ARxLabel ID="lblFShowTree" runat="server" />
                            <arx:ARxCheckBox ID="chkFAddNewIfEmpty" runat="server" />
                            <arx:ARxLabel ID="lblFAddNewIfEmpty" runat="server" />
                            <arx:ARxLabel ID="lblFTreeHeight" runat="server" />
                            <arx:ARxNumericBox ID="txtFTreeHeight" runat="server" />
                            <arx:ARxButtonHTML ID="btnTreeHeightAuto" runat="server" Text="TreeHeightAuto" />
                            <arx:ARxLabel ID="lblFTreeWidth" runat="server" />
                            <arx:ARxNumericBox ID="txtFTreeWidth" runat="server" />
                            <arx:ARxButtonHTML ID="btnTreeWidthAuto" runat="server" Text="TreeWidthAuto" />
                            <arx:ARxLabel ID="lblFFieldTreeID" runat="server" />
                            <arx:ARxDropDownList ID="ddlFFieldTreeID" runat="server" />
                            <arx:ARxLabel ID="lblFFieldTreeDescription" runat="server" />
                            <arx:ARxDropDownList ID="ddlFFieldTreeDescription" runat="server" />
                            <arx:ARxLabel ID="lblFFieldTreeParentID" runat="server" />
                            <arx:ARxDropDownList ID="ddlFFieldTreeParentID" runat="server" />
                            <arx:ARxLabel ID="lblTreeNullValue" runat="server" />
                            <arx:ARxTextBox ID="txtTreeNullValue" runat="server" />
                            <arx:ARxLabel ID="lblFFieldTreeTooltipID" runat="server" />
                            <arx:ARxDropDownList ID="ddlFFieldTreeTooltipID" runat="server" />
                        </asp:Panel>
                    </asp:View>
                    <asp:View ID="vFTabDayPilot" runat="server">
                        <asp:Panel ID="pnlFTabDayPilot" runat="server">
                            <arx:ARxCheckBox ID="chkShowDayPilot" runat="server" />
                            <arx:ARxLabel ID="lblShowDayPilot" runat="server" />
                            <arx:ARxLabel ID="lblFDayPilotHeight" runat="server" />
                            <arx:ARxNumericBox ID="txtFDayPilotHeight" runat="server" />
                            <arx:ARxButtonHTML ID="btnFDayPilotHeightAuto" runat="server" Text="FDayPilotHeightAuto" />
                            <arx:ARxLabel ID="lblFDayPilotWidth" runat="server" />
                            <arx:ARxNumericBox ID="txtFDayPilotWidth" runat="server" />
                            <arx:ARxButtonHTML ID="btnFDayPilotWidthAuto" runat="server" Text="FDayPilotWidthAuto" />
                            <arx:ARxLabel ID="lblFDayPilotEditObj" runat="server" />
                            <arx:ARxDropDownList ID="ddlFEditObj" runat="server" />
                            <arx:ARxImagePopup ID="ARxImagePopup1" runat="server" ARxText="ImagePopup1" />
                            <arx:ARxLabel ID="lblFDayPilotEditResourceObj" runat="server" />
                            <arx:ARxDropDownList ID="ddlFEditResoureObj" runat="server" />
                            <arx:ARxImagePopup ID="ARxImagePopup2" runat="server" ARxText="ImagePopup2" />
                            <arx:ARxCheckBox ID="chkDayPilotShowNavigator" runat="server" />
                            <arx:ARxLabel ID="lblDayPilotShowNavigator" runat="server" />
                            <arx:ARxCheckBox ID="chkDayPilotShowConfigure" runat="server" />
                            <arx:ARxLabel ID="lblDayPilotShowConfigure" runat="server" />
                            <arx:ARxCheckBox ID="chkFDayPilotAutoRefresh" runat="server" />
                            <arx:ARxLabel ID="lblFDayPilotAutoRefresh" runat="server" />
                            <arx:ARxCheckBox ID="chkFDayPilotChnageView" runat="server" />
                            <arx:ARxLabel ID="lblFDayPilotChnageView" runat="server" />
                            <arx:ARxCheckBox ID="chkFDayPilotChangeStyle" runat="server" />
                            <arx:ARxLabel ID="lblFDayPilotChangeStyle" runat="server" />
                        </asp:Panel>
                    </asp:View>
                    <asp:View ID="vFTabButtons" runat="server">
                        <asp:Panel ID="plnFTabButtons" runat="server">
                            <arx:ARxCheckBox ID="chkFShowSaveButton" runat="server" />
                            <arx:ARxLabel ID="lblFShowSaveButton" runat="server" />
                            <arx:ARxCheckBox ID="chkFShowDeleteButton" runat="server" />
                            <arx:ARxLabel ID="lblFShowDeleteButton" runat="server" />
                            <arx:ARxCheckBox ID="chkFShowNewButton" runat="server" />
                            <arx:ARxLabel ID="lblFShowNewButton" runat="server" />
                            <arx:ARxLabel ID="lblFButtonTextNew" runat="server" />
                            <arx:ARxTextBox ID="txtFButtonTextNew" runat="server" />
                            <arx:ARxImageButton ID="ibtFButtonTextNew" runat="server" AlternateText="FButtonTextNew" />
                            <arx:ARxLabel ID="lblFButtonTextDelete" runat="server" />
                            <arx:ARxTextBox ID="txtFButtonTextDelete" runat="server" />
                            <arx:ARxImageButton ID="ibtFButtonTextDelete" runat="server" AlternateText="FButtonTextDelete" />
                            <arx:ARxLabel ID="lblFButtonTextSave" runat="server" />
                            <arx:ARxTextBox ID="txtFButtonTextSave" runat="server" />
                            <arx:ARxImageButton ID="ibtFButtonTextSave" runat="server" AlternateText="FButtonTextSave" />
                            <arx:ARxCheckBox ID="chkFHideErr" runat="server" />
                            <arx:ARxLabel ID="lblFHideErr" runat="server" />
                        </asp:Panel>
                        <table>
                            <tr id="trSectionsNames" runat="server">
                                <td>
                                    <arx:ARxLabel ID="lblSectionsNames" runat="server" />
                                    <arx:ARxTextBox ID="txtSectionsNames" runat="server" />
                                    <arx:ARxImagePopup ID="ibtSectionsNames" runat="server" ARxText="SectionsNames" ARxReturnToControl="txtSectionsNames" />
                                    <arx:ARxLabel ID="lblAlternativeTable" runat="server" />
                                    <arx:ARxTextBox ID="txtP1" runat="server" />
                                    <arx:ARxLabel ID="lblJScriptBlock" runat="server" />
                                    <arx:ARxTextMulti ID="txtP2" runat="server" />
                                    <arx:ARxImagePopup ID="ibtnP2" runat="server" ARxText="P2" />
                                    <arx:ARxCheckBox ID="chkB1" runat="server" />
                                    <arx:ARxLabel ID="lblB1" runat="server" />
                                    <arx:ARxCheckBox ID="chkB2" runat="server" />
                                    <arx:ARxLabel ID="lblB2" runat="server" />
                                    <arx:ARxLabel ID="lblFUpdateObject" runat="server" />
                                    <arx:ARxDropDownList ID="ddlFUpdateObject" runat="server" />
                                    <arx:ARxImagePopup ID="ibtGetFUpdateObject" runat="server" ARxText="GetFUpdateObject" />
                                    <arx:ARxLabel ID="lblSQLTLine" runat="server" />
                                    <arx:ARxTextBox ID="txtSQLTLine" runat="server" />
                                    <arx:ARxImagePopup ID="ibtnSQLTLine" runat="server" ARxText="SQLTLine" />
                                    <arx:ARxLabel ID="lblAdminWhere" runat="server" />
                                    <arx:ARxTextMulti ID="txtAdminWhere" runat="server" />
                                    <arx:ARxImagePopup ID="ibtnConditionWhere" runat="server" ARxReturnToControl="txtAdminWhere" ARxText="ConditionWhere" />
                                </td>
                            </tr>
                        </table>
                    </asp:View>
                    <asp:View ID="vFTabOthers" runat="server">
                        <asp:Panel ID="plnFTabOthers" runat="server">
                            <arx:ARxLabel ID="lblFQueryStringFieldID" runat="server" />
                            <arx:ARxTextBox ID="txtFQueryStringFieldID" runat="server" />
                            <arx:ARxButton ID="btnFQueryStringFieldID" runat="server" OnClick="btnFQueryStringFieldID_Click" Text="FQueryStringFieldID" />
                            <arx:ARxLabel ID="lblFQueryStringGridFieldID" runat="server" />
                            <arx:ARxTextBox ID="txtFQueryStringGridFieldID" runat="server" />
                            <arx:ARxButton ID="btnFQueryStringGridFieldID" runat="server" OnClick="btnFQueryStringGridFieldID_Click" Text="FQueryStringGridFieldID" />
                            <arx:ARxLabel ID="lblFPopupFieldReturn" runat="server" />
                            <arx:ARxDropDownList ID="ddlFPopupFieldReturn" runat="server" />
                            <arx:ARxCheckBox ID="chkFOvervrieDefaultByLink" runat="server" />
                            <arx:ARxLabel ID="lblFOvervrieDefaultByLink" runat="server" />
                            <arx:ARxLabel ID="lblPreLoadDefault" runat="server" />
                            <arx:ARxTextBox ID="txtPreLoadDefault" runat="server" />
                            <arx:ARxLabel ID="lblUserWhere" runat="server" />
                            <arx:ARxTextBox ID="txtUserWhere" runat="server" />
                            <arx:ARxImagePopup ID="ibtnConditionReplace" runat="server" ARxReturnToControl="txtUserWhere" ARxText="ConditionReplace" />
                            <arx:ARxLabel ID="lblAltSavePrompt" runat="server" />
                            <arx:ARxTextBox ID="txtAltSavePrompt" runat="server" />
                            <arx:ARxImageButton ID="ibtAltSavePrompt" runat="server" AlternateText="AltSavePrompt" />
                            <arx:ARxImagePopup ID="ibtAltSavePromptDes" runat="server" ARxReturnToControl="txtAltSavePrompt" ARxText="AltSavePromptDes" />
                            <arx:ARxLabel ID="lblAltRequirePrompt" runat="server" />
                            <arx:ARxTextBox ID="txtAltRequirePrompt" runat="server" />
                            <arx:ARxImageButton ID="ibtAltRequirePrompt" runat="server" AlternateText="AltRequirePrompt" />
                            <arx:ARxImagePopup ID="ibtAltRequirePromptDes" runat="server" ARxReturnToControl="txtAltRequirePrompt" ARxText="AltRequirePromptDes" />
                            <arx:ARxLabel ID="lblFFormDescription" runat="server" />
                            <arx:ARxTextBox ID="txtFFormDescription" runat="server" />
                            <arx:ARxLabel ID="lblFFilterOnChange" runat="server" />
                            <arx:ARxTextBox ID="txtFFilterOnChange" runat="server" />
                            <arx:ARxImagePopup ID="ibtnFFilterOnChange" runat="server" ARxReturnToControl="txtFFilterOnChange" ARxText="FFilterOnChange" />
                        </asp:Panel>
                        <table id="tabOperations" runat="server"><tr><td>
                            <arx:ARxLabel ID="lblOperations" runat="server" />
                            <arx:ARxButton ID="btnLangControlsConfig" runat="server" OnClick="btnLangControlsConfig_Click" />
                            <arx:ARxButton ID="btnGridConfigure" runat="server" OnClick="btnGridConfigure_Click" />
                            <arx:ARxButton ID="btnShowATPanel" runat="server" />
                            <arx:ARxButton ID="btnAuditConfig" runat="server" OnClick="btnAuditConfig_Click" />
                            <arx:ARxButton ID="btnAudit" runat="server" OnClick="btnAudit_Click" />
                            <arx:ARxButton ID="btnSetControlsPup" runat="server" />
                            <arx:ARxButton ID="btnAddStatements" runat="server" OnClick="btnAddStatements_Click" />
                            <arx:ARxButton ID="btnUpdateStructure" runat="server" OnClick="btnUpdateStructure_Click" />
                            <arx:ARxButton ID="btnUpdateDBTypes" runat="server" OnClick="btnUpdateDBTypes_Click" />
                            <arx:ARxButton ID="btnExportObj" runat="server" OnClick="btnExportObj_Click" Text="ExportObj" />
                            <arx:ARxButton ID="btnSetGridColumns" runat="server" OnClick="btnSetGridColumns_Click" Text="SetGridColumns" />
                        </td></tr></table>
                    </asp:View>
                </asp:MultiView>
                <arx:ARxImageButton ID="btnFNewControl" runat="server" OnClick="btnFNewControl_Click" AlternateText="FNewControl" />
                <arx:ARxImageButton ID="btnDeleteForm" runat="server" OnClick="btnDeleteForm_Click" AlternateText="DeleteForm" />
                <arx:ARxImageButton ID="btnSaveForm" runat="server" OnClick="btnSaveForm_Click" AlternateText="SaveForm" />
                <arx:ARxImageButton ID="btnFClose" runat="server" OnClick="btnFClose_Click" AlternateText="FClose" />
                <asp:Label ID="lblFormInfo" runat="server" />
            </asp:View>
            <asp:View ID="mvControl" runat="server">
                <arx:ARxLabel ID="lblFormID" runat="server" />
                <arx:ARxTextBox ID="txtFormID" runat="server" />
                <asp:Literal ID="litLinkControl" runat="server" />
                <arx:ARxCheckBox ID="chkDebugControl" runat="server" />
                <arx:ARxLabel ID="lblDebugControl" runat="server" />
                <arx:ARxImageButton ID="btnResetForm2" runat="server" AlternateText="ResetForm2" />
                <arx:ARxLabel ID="lblFieldID" runat="server" />
                <arx:ARxTextBox ID="txtFieldID" runat="server" />
                <asp:RequiredFieldValidator ID="rfvtxtFieldID" runat="server" ControlToValidate="txtFieldID" />
                <arx:ARxButton ID="btnFakeButton" runat="server" Text="FakeButton" />
                <arx:ARxImageButtonHTML ID="btnShowCopyControlPanel" runat="server" />
                <span class="ARxTab<%= isActive(mvCTab, vCTabControl) %>">
                <asp:LinkButton ID="btnCTabControl" runat="server" OnClick="btnCTabControl_Click" />
                </span>
                <span class="ARxTab<%= isActive(mvCTab, vCTabBase) %>">
                <asp:LinkButton ID="btnCTabBase" runat="server" OnClick="btnCTabBase_Click" />
                </span>
                <span class="ARxTab<%= isActive(mvCTab, vCTabList) %>">
                <asp:LinkButton ID="btnCTabList" runat="server" OnClick="btnCTabList_Click" />
                </span>
                <span class="ARxTab<%= isActive(mvCTab, vCTabLocation) %>">
                <asp:LinkButton ID="btnCTabLocation" runat="server" OnClick="btnCTabLocation_Click" />
                </span>
                <span class="ARxTab<%= isActive(mvCTab, vCTabValidation) %>">
                <asp:LinkButton ID="btnCTabValidation" runat="server" OnClick="btnCTabValidation_Click" />
                </span>
                <span class="ARxTab<%= isActive(mvCTab, vCTabAC) %>">
                <asp:LinkButton ID="btnCTabAC" runat="server" OnClick="btnCTabAC_Click" Text="CTabAC" />
                </span>
                <span class="ARxTab<%= isActive(mvCTab, vCTabOthers) %>">
                <asp:LinkButton ID="btnCTabOthers" runat="server" OnClick="btnCTabOthers_Click" />
                </span>
                <asp:Panel ID="Panel1" runat="server" />
                <asp:MultiView ID="mvCTab" runat="server" ActiveViewIndex="0">
                    <asp:View ID="vCTabControl" runat="server">
                        <asp:Panel ID="plnCTabControl" runat="server">
                            <arx:ARxLabel ID="lblControlType" runat="server" />
                            <arx:ARxDropDownList ID="ddlControlType" runat="server" OnSelectedIndexChanged="ddlControlType_OnSelectedIndexChanged" AutoPostBack="true" />
                            <arx:ARxLabel ID="lblCaption" runat="server" />
                            <arx:ARxTextBox ID="txtCaption" runat="server" />
                            <arx:ARxImageButton ID="ibtCaption" runat="server" AlternateText="Caption" />
                            <arx:ARxImagePopup ID="ibtCaptionDes" runat="server" ARxReturnToControl="txtCaption" ARxText="CaptionDes" />
                            <arx:ARxImagePopup ID="ibtCaptionIcon" runat="server" ARxText="CaptionIcon" />
                            <arx:ARxLabel ID="lblDynCaption" runat="server" />
                            <arx:ARxDropDownList ID="ddlDynCaption" runat="server">
                                <asp:ListItem Text="Tekst" Value="0" />
                                <asp:ListItem Text="SQL" Value="1" />
                                <asp:ListItem Text="Skrypt" Value="2" />
                            </arx:ARxDropDownList>
                            <arx:ARxLabel ID="lblDatatype" runat="server" />
                            <arx:ARxDropDownList ID="ddlDatatype" runat="server">
                                <asp:ListItem Text="String" Value="String" />
                                <asp:ListItem Text="Int32" Value="Int32" />
                                <asp:ListItem Text="Int64" Value="Int64" />
                                <asp:ListItem Text="Decimal" Value="Decimal" />
                                <asp:ListItem Text="Double" Value="Double" />
                                <asp:ListItem Text="DateTime" Value="DateTime" />
                                <asp:ListItem Text="Boolean" Value="Boolean" />
                                <asp:ListItem Text="Guid" Value="Guid" />
                            </arx:ARxDropDownList>
                            <arx:ARxLabel ID="lblLength" runat="server" />
                            <arx:ARxNumericBox ID="txtLength" runat="server" />
                            <arx:ARxCheckBox ID="chkVisible" runat="server" />
                            <arx:ARxLabel ID="lblVisible" runat="server" />
                            <arx:ARxCheckBox ID="chkNotUse" runat="server" />
                            <arx:ARxLabel ID="lblNotUse" runat="server" />
                            <arx:ARxCheckBox ID="chkReadOnly" runat="server" />
                            <arx:ARxLabel ID="lblReadOnly" runat="server" />
                            <arx:ARxCheckBox ID="chkRequire" runat="server" />
                            <arx:ARxLabel ID="lblRequire" runat="server" />
                            <arx:ARxLabel ID="lblControlSource" runat="server" />
                            <arx:ARxTextBox ID="txtControlSource" runat="server" TextMode="MultiLine" />
                            <arx:ARxImagePopup ID="btnControlSource" runat="server" ARxText="ControlSource" />
                            <arx:ARxImagePopup ID="btnControlSource2" runat="server" ARxText="ControlSource2" />
                            <arx:ARxImageButton ID="btnControlSource3" runat="server" OnClick="btnControlSource3_Click" AlternateText="ControlSource3" />
                            <arx:ARxLabel ID="lblCtrlStyle" runat="server" />
                            <arx:ARxTextBox ID="txtCtrlStyle" runat="server" />
                            <arx:ARxImagePopup ID="ibtCtrlStyle" runat="server" ARxText="CtrlStyle" />
                            <arx:ARxLabel ID="lblCaptionAlign" runat="server" />
                            <arx:ARxDropDownList ID="ddlCaptionAlign" runat="server" />
                            <arx:ARxLabel ID="lblCaptionVAlign" runat="server" />
                            <arx:ARxDropDownList ID="ddlCaptionVAlign" runat="server" />
                            <arx:ARxLabel ID="lblTextTransform" runat="server" />
                            <arx:ARxDropDownList ID="ddlTextTransform" runat="server" />
                            <arx:ARxLabel ID="lblCDisplayFieldFormat" runat="server" />
                            <arx:ARxTextBox ID="txtCDisplayFieldFormat" runat="server" />
                            <arx:ARxImageButtonHTML ID="ibtCDisplayFieldFormat" runat="server" ARxText="CDisplayFieldFormat" />
                            <arx:ARxCheckBox ID="chkAutopostback" runat="server" />
                            <arx:ARxLabel ID="lblAutopostback" runat="server" />
                            <arx:ARxCheckBox ID="chkIfFilter" runat="server" />
                            <arx:ARxLabel ID="lblIfFilter" runat="server" />
                            <arx:ARxCheckBox ID="chkIsComputed" runat="server" />
                            <arx:ARxLabel ID="lblIsComputed" runat="server" />
                            <arx:ARxCheckBox ID="chkNoUseRSTATUS" runat="server" />
                            <arx:ARxLabel ID="lblNoUseRSTATUS" runat="server" />
                        </asp:Panel>
                        <table>
                            <tr id="trShortCut" runat="server">
                                <td>
                                    <arx:ARxLabel ID="lblShortCut" runat="server" />
                                    <arx:ARxTextBox ID="txtShortCut" runat="server" />
                                    <arx:ARxCheckBox ID="chkEditOnGrid" runat="server" />
                                    <arx:ARxLabel ID="lblEditOnGrid" runat="server" />
                                    <arx:ARxCheckBox ID="chkCb4" runat="server" />
                                    <arx:ARxLabel ID="lblCb4" runat="server" />
                                    <arx:ARxCheckBox ID="chkToCompare" runat="server" />
                                    <arx:ARxLabel ID="lblToCompare" runat="server" />
                                    <arx:ARxButton ID="btnControlRights" runat="server" OnClick="btnControlRights_Click" Text="ControlRights" />
                                </td>
                            </tr>
                        </table>
                    </asp:View>
                    <asp:View ID="vCTabBase" runat="server">
                        <asp:Panel ID="plnCTabBase" runat="server">
                            <arx:ARxLabel ID="lblFieldName" runat="server" />
                            <arx:ARxTextBox ID="txtFieldName" runat="server" />
                            <arx:ARxButton ID="btnFieldName" runat="server" OnClick="btnFieldName_Click" Text="FieldName" />
                            <arx:ARxButtonPopup ID="btnExFromWhereDesign" runat="server" Text="ExFromWhereDesign" />
                            <arx:ARxImagePopup ID="btnIsFilterDesign" runat="server" ARxText="IsFilterDesign" />
                            <arx:ARxCheckBox ID="chkPK" runat="server" />
                            <arx:ARxLabel ID="lblPK" runat="server" />
                            <arx:ARxLabel ID="lblCDataTypeSQL" runat="server" />
                            <arx:ARxTextBox ID="txtDataTypeSQL" runat="server" />
                            <arx:ARxCheckBox ID="chkExFromWhere" runat="server" OnCheckedChanged="chkExFromWhere_CheckedChanged" AutoPostBack="true" />
                            <arx:ARxLabel ID="lblExFromWhere" runat="server" />
                            <arx:ARxCheckBox ID="chkTreePK" runat="server" />
                            <arx:ARxLabel ID="lblTreePK" runat="server" />
                            <arx:ARxCheckBox ID="chkIs2Dir" runat="server" />
                            <arx:ARxLabel ID="lblIs2Dir" runat="server" />
                            <arx:ARxLabel ID="lblSrcTableName" runat="server" />
                            <arx:ARxTextBox ID="txtSrcTableName" runat="server" />
                            <arx:ARxButton ID="btnSrcTableName" runat="server" OnClick="btnSrcTableName_Click" Text="SrcTableName" />
                            <arx:ARxLabel ID="lblSrcFieldName" runat="server" />
                            <arx:ARxTextBox ID="txtSrcFieldName" runat="server" />
                            <arx:ARxButton ID="btnSrcFieldName" runat="server" OnClick="btnSrcFieldName_Click" Text="SrcFieldName" />
                            <arx:ARxLabel ID="lblCP1" runat="server" />
                            <arx:ARxTextBox ID="txtCP1" runat="server" />
                            <arx:ARxImageButtonHTML ID="ibtObjFOperation" runat="server" ARxText="ObjFOperation" />
                            <arx:ARxImagePopup ID="ibtObjFOperationSQL" runat="server" ARxText="ObjFOperationSQL" />
                            <arx:ARxLabel ID="lblCP2" runat="server" />
                            <arx:ARxTextBox ID="txtCP2" runat="server" />
                            <arx:ARxImageButtonHTML ID="ibtGridFOperation" runat="server" ARxText="GridFOperation" />
                            <arx:ARxImagePopup ID="ibtnGridFOperationSQL" runat="server" ARxText="GridFOperationSQL" />
                            <arx:ARxCheckBox ID="chkCB1" runat="server" />
                            <arx:ARxLabel ID="lblCB1" runat="server" />
                        </asp:Panel>
                    </asp:View>
                    <asp:View ID="vCTabList" runat="server">
                        <asp:Panel ID="plnCTabList" runat="server">
                            <arx:ARxLabel ID="lblInGrid" runat="server" />
                            <arx:ARxNumericBox ID="txtInGrid" runat="server" />
                            <arx:ARxButtonHTML ID="btnInGridHide" runat="server" />
                            <arx:ARxCheckBox ID="chkGridPK" runat="server" />
                            <arx:ARxLabel ID="lblGridPK" runat="server" />
                            <arx:ARxCheckBox ID="chkAllowSort" runat="server" />
                            <arx:ARxLabel ID="lblAllowSort" runat="server" />
                            <arx:ARxCheckBox ID="chkAllowFilter" runat="server" />
                            <arx:ARxLabel ID="lblAllowFilter" runat="server" />
                            <arx:ARxLabel ID="lblGridColWitdh" runat="server" />
                            <arx:ARxNumericBox ID="txtGridColWitdh" runat="server" />
                            <arx:ARxButtonHTML ID="btnGridColHide" runat="server" />
                            <arx:ARxLabel ID="lblCDisplayGridFormat" runat="server" />
                            <arx:ARxTextBox ID="txtCDisplayGridFormat" runat="server" />
                            <arx:ARxImageButtonHTML ID="ibtCDisplayGridFormat" runat="server" ARxText="CDisplayGridFormat" />
                            <arx:ARxLabel ID="lblCGridHeaderText" runat="server" />
                            <arx:ARxTextBox ID="txtCGridHeaderText" runat="server" />
                            <arx:ARxImageButton ID="ibtCGridHeaderText" runat="server" AlternateText="CGridHeaderText" />
                            <arx:ARxImagePopup ID="ibtCGridHeaderTextDes" runat="server" ARxReturnToControl="txtCGridHeaderText" ARxText="CGridHeaderTextDes" />
                            <arx:ARxLabel ID="lblGridAllign" runat="server" />
                            <arx:ARxDropDownList ID="ddlGridAllign" runat="server" />
                            <arx:ARxLabel ID="lblTLType" runat="server" />
                            <arx:ARxDropDownList ID="ddlTLType" runat="server" />
                            <arx:ARxCheckBox ID="chkShowTooltip" runat="server" />
                            <arx:ARxLabel ID="lblShowTooltip" runat="server" />
                            <arx:ARxCheckBox ID="chkNoCustomize" runat="server" />
                            <arx:ARxLabel ID="lblNoCustomize" runat="server" />
                        </asp:Panel>
                    </asp:View>
                    <asp:View ID="vCTabLocation" runat="server">
                        <asp:Panel ID="plnCTabLocation" runat="server">
                            <arx:ARxLabel ID="lblCaptionWidth" runat="server" />
                            <arx:ARxNumericBox ID="txtCaptionWidth" runat="server" />
                            <arx:ARxLabel ID="lblControlWitdh" runat="server" />
                            <arx:ARxNumericBox ID="txtControlWitdh" runat="server" />
                            <arx:ARxLabel ID="lblControlHeight" runat="server" />
                            <arx:ARxNumericBox ID="txtControlHeight" runat="server" />
                            <arx:ARxLabel ID="lblNoRow" runat="server" />
                            <arx:ARxNumericBox ID="txtNoRow" runat="server" />
                            <arx:ARxLabel ID="lblNoColumn" runat="server" />
                            <arx:ARxNumericBox ID="txtNoColumn" runat="server" />
                            <arx:ARxLabel ID="lblNoColspan" runat="server" />
                            <arx:ARxNumericBox ID="txtNoColspan" runat="server" />
                            <arx:ARxLabel ID="lblNoRowspan" runat="server" />
                            <arx:ARxNumericBox ID="txtNoRowspan" runat="server" />
                            <arx:ARxLabel ID="lblTextRows" runat="server" />
                            <arx:ARxNumericBox ID="txtTextRows" runat="server" />
                            <arx:ARxLabel ID="lblTextColumns" runat="server" />
                            <arx:ARxNumericBox ID="txtTextColumns" runat="server" />
                            <arx:ARxLabel ID="lblPanelGroup" runat="server" />
                            <arx:ARxDropDownList ID="ddlPanelGroup" runat="server" />
                            <arx:ARxImageButtonHTML ID="ibtPanelGroup" runat="server" ARxText="PanelGroup" />
                        </asp:Panel>
                        <table>
                            <tr id="trPHtml" runat="server">
                                <td>
                                    <arx:ARxLabel ID="lblpHtml" runat="server" />
                                    <arx:ARxTextBox ID="txtpHtml" runat="server" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="trSHtml" runat="server">
                                <td>
                                    <arx:ARxLabel ID="lblsHtml" runat="server" />
                                    <arx:ARxTextBox ID="txtsHtml" runat="server" />
                                    <arx:ARxLabel ID="lblCp5" runat="server" />
                                    <arx:ARxTextBox ID="txtCp5" runat="server" />
                                    <arx:ARxLabel ID="lblCp6" runat="server" />
                                    <arx:ARxTextMulti ID="txtCp6" runat="server" />
                                    <arx:ARxTextBox ID="txtCWorkflowType" runat="server" />
                                    <arx:ARxCheckBox ID="chkCb3" runat="server" />
                                    <arx:ARxLabel ID="lblCb3" runat="server" />
                                </td>
                            </tr>
                        </table>
                    </asp:View>
                    <asp:View ID="vCTabValidation" runat="server">
                        <asp:Panel ID="plnC" runat="server">
                            <arx:ARxLabel ID="lblValidateQuery" runat="server" />
                            <arx:ARxTextBox ID="txtValidateQuery" runat="server" />
                            <arx:ARxImageButtonHTML ID="ibtnValidateSamples" runat="server" ARxText="ValidateSamples" />
                            <arx:ARxButtonPopup ID="btnValidatePop" runat="server" ARxReturnToControl="txtValidateQuery" Text="ValidatePop" />
                            <arx:ARxButtonHTML ID="btnValidate" runat="server" Text="Validate" />
                            <arx:ARxLabel ID="lblValidateQueryMessage" runat="server" />
                            <arx:ARxTextBox ID="txtValidateQueryMessage" runat="server" />
                            <arx:ARxImageButton ID="ibtValidateQueryMessage" runat="server" AlternateText="ValidateQueryMessage" />
                            <arx:ARxImagePopup ID="ibtValidateQueryMessageDes" runat="server" ARxReturnToControl="txtValidateQueryMessage" ARxText="ValidateQueryMessageDes" />
                            <arx:ARxLabel ID="lblInputMask" runat="server" />
                            <arx:ARxTextBox ID="txtInputMask" runat="server" />
                            <arx:ARxLabel ID="lblCallbackMessage" runat="server" />
                            <arx:ARxTextBox ID="txtCallbackMessage" runat="server" />
                            <arx:ARxImageButton ID="ibtCallbackMessage" runat="server" AlternateText="CallbackMessage" />
                            <arx:ARxImagePopup ID="ibtCallbackMessageDes" runat="server" ARxReturnToControl="txtCallbackMessage" ARxText="CallbackMessageDes" />
                            <arx:ARxLabel ID="lblCallbackQuery" runat="server" />
                            <arx:ARxTextBox ID="txtCallbackQuery" runat="server" />
                            <arx:ARxImagePopup ID="btnCallbackQuery" runat="server" ARxText="CallbackQuery" />
                            <arx:ARxCheckBox ID="chkACEnable" runat="server" />
                            <arx:ARxLabel ID="lblACEnable" runat="server" />
                            <arx:ARxLabel ID="lblServicePath" runat="server" />
                            <arx:ARxTextBox ID="txtServicePath" runat="server" />
                            <arx:ARxLabel ID="lblServiceMethod" runat="server" />
                            <arx:ARxTextBox ID="txtServiceMethod" runat="server" />
                            <arx:ARxLabel ID="lblMinimumPrefixLength" runat="server" />
                            <arx:ARxNumericBox ID="txtMinimumPrefixLength" runat="server" />
                            <arx:ARxLabel ID="lblCompletionSetCount" runat="server" />
                            <arx:ARxNumericBox ID="txtCompletionSetCount" runat="server" />
                            <arx:ARxLabel ID="lblACSql" runat="server" />
                            <arx:ARxTextBox ID="txtACSql" runat="server" />
                            <arx:ARxImagePopup ID="btnACSql" runat="server" ARxText="ACSql" />
                        </asp:Panel>
                    </asp:View>
                    <asp:View ID="vCTabAC" runat="server">
                        <asp:Panel ID="plnCTabAC" runat="server">
                            <arx:ARxCheckBox ID="chkCB2" runat="server" />
                            <arx:ARxLabel ID="lblCB2" runat="server" />
                            <arx:ARxLabel ID="lblCP3" runat="server" />
                            <arx:ARxTextMulti ID="txtCJSKeyUp" runat="server" />
                            <arx:ARxImagePopup ID="ibtnCP3" runat="server" ARxText="CP3" />
                            <arx:ARxLabel ID="lblCP4" runat="server" />
                            <arx:ARxTextMulti ID="txtCJSBlur" runat="server" />
                            <arx:ARxImagePopup ID="ibtnCP4" runat="server" ARxText="CP4" />
                            <arx:ARxLabel ID="lblCJSOnClick" runat="server" />
                            <arx:ARxTextMulti ID="txtCJSOnClick" runat="server" />
                            <arx:ARxImagePopup ID="ibtnCJSOnClick" runat="server" ARxText="CJSOnClick" />
                            <arx:ARxLabel ID="lblCJSOnFocus" runat="server" />
                            <arx:ARxTextMulti ID="txtCJSOnFocus" runat="server" />
                            <arx:ARxImagePopup ID="ibtnCJSOnFocus" runat="server" ARxText="CJSOnFocus" />
                            <arx:ARxLabel ID="lblCJSOnDblClick" runat="server" />
                            <arx:ARxTextMulti ID="txtCJSOnDblClick" runat="server" />
                            <arx:ARxImagePopup ID="ibtnCJSOnDblClick" runat="server" ARxText="CJSOnDblClick" />
                            <arx:ARxCheckBox ID="chkAllowReportParam" runat="server" />
                            <arx:ARxLabel ID="lblAllowReportParam" runat="server" />
                            <arx:ARxCheckBox ID="chkRegisterInJS" runat="server" />
                            <arx:ARxLabel ID="lblRegisterInJS" runat="server" />
                            <arx:ARxLabel ID="lblJSVariable" runat="server" />
                            <arx:ARxTextBox ID="txtJSVariable" runat="server" />
                        </asp:Panel>
                    </asp:View>
                    <asp:View ID="vCTabOthers" runat="server">
                        <asp:Panel ID="plnCTabOthers" runat="server">
                            <arx:ARxLabel ID="lblDefaultValue" runat="server" />
                            <arx:ARxTextBox ID="txtDefaultValue" runat="server" />
                            <arx:ARxButtonHTML ID="ARxButtonHTML1" runat="server" Text="ButtonHTML1" />
                            <arx:ARxImageButtonHTML ID="ARxImageButtonHTML1" runat="server" ARxText="ImageButtonHTML1" />
                            <arx:ARxButtonHTML ID="ARxButtonHTML3" runat="server" Text="ButtonHTML3" />
                            <arx:ARxImagePopup ID="imbDefaultReg" runat="server" ARxText="imbDefaultReg" />
                            <arx:ARxLabel ID="lblTooltip" runat="server" />
                            <arx:ARxTextBox ID="txtTooltip" runat="server" />
                            <arx:ARxImageButton ID="ibtTxtTooltip" runat="server" AlternateText="TxtTooltip" />
                            <arx:ARxLabel ID="lblDynToolTip" runat="server" />
                            <arx:ARxDropDownList ID="ddlDynToolTip" runat="server">
                                <asp:ListItem Text="Tekst" Value="0" />
                                <asp:ListItem Text="SQL" Value="1" />
                                <asp:ListItem Text="Skrypt" Value="2" />
                            </arx:ARxDropDownList>
                            <arx:ARxLabel ID="lblFieldDesc" runat="server" />
                            <arx:ARxTextBox ID="txtFieldDesc" runat="server" />
                            <arx:ARxLabel ID="lblOnChange" runat="server" />
                            <arx:ARxTextBox ID="txtOnChange" runat="server" />
                            <arx:ARxImagePopup ID="btnOnChange" runat="server" ARxText="OnChange" />
                        </asp:Panel>
                        <table>
                            <tr id="Tr1" runat="server">
                                <td>
                                    <arx:ARxLabel ID="lblRequireQuery" runat="server" />
                                    <arx:ARxTextBox ID="txtRequireQuery" runat="server" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="Tr2" runat="server">
                                <td>
                                    <arx:ARxLabel ID="lblVisibleQuery" runat="server" />
                                    <arx:ARxTextBox ID="txtVisibleQuery" runat="server" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="Tr3" runat="server">
                                <td>
                                    <arx:ARxLabel ID="lblReadOnlyQuery" runat="server" />
                                    <arx:ARxTextBox ID="txtReadOnlyQuery" runat="server" />
                                </td>
                            </tr>
                        </table>
                    </asp:View>
                </asp:MultiView>
                <arx:ARxImageButton ID="btnCNewControl" runat="server" OnClick="btnCNewControl_Click" AlternateText="CNewControl" />
                <arx:ARxImageButton ID="btnCDeleteControl" runat="server" OnClick="btnCDeleteControl_Click" AlternateText="CDeleteControl" />
                <arx:ARxImageButton ID="btnCSaveControl" runat="server" OnClick="btnCSaveControl_Click" AlternateText="CSaveControl" />
                <arx:ARxImageButton ID="btnCClose" runat="server" OnClick="btnCClose_Click" AlternateText="CClose" />
                <asp:Label ID="lblControlInfo" runat="server" />
            </asp:View>
        </asp:MultiView>
    </form>
</body>
</html>
