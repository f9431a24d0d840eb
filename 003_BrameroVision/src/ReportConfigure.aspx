<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReportConfigure.aspx.cs" Inherits="Bramero.Vision.ReportConfigure" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Panel ID="pln5" runat="server">
                    <asp:Panel ID="plnRSelectXLS" runat="server">
                        <arx:ARxCheckBox ID="chkBLeft" runat="server" />
                        <arx:ARxDropDownList ID="ddlBLeftLineStyle" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlContinuous" Value="xlContinuous" />
                            <asp:ListItem Text="xlDash" Value="xlDash" />
                            <asp:ListItem Text="xlDashDot" Value="xlDashDot" />
                            <asp:ListItem Text="xlDashDotDot" Value="xlDashDotDot" />
                            <asp:ListItem Text="xlDot" Value="xlDot" />
                            <asp:ListItem Text="xlDouble" Value="xlDouble" />
                            <asp:ListItem Text="xlSlantDashDot" Value="xlSlantDashDot" />
                            <asp:ListItem Text="xlLineStyleNone" Value="xlLineStyleNone" />
                        </arx:ARxDropDownList>
                        <arx:ARxDropDownList ID="ddlBLeftWeight" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlHairline" Value="xlHairline" />
                            <asp:ListItem Text="xlThin" Value="xlThin" />
                            <asp:ListItem Text="xlMedium" Value="xlMedium" />
                            <asp:ListItem Text="xlThick" Value="xlThick" />
                        </arx:ARxDropDownList>
                        <arx:ARxCheckBox ID="chkBRight" runat="server" />
                        <arx:ARxDropDownList ID="ddlBRightLineStyle" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlContinuous" Value="xlContinuous" />
                            <asp:ListItem Text="xlDash" Value="xlDash" />
                            <asp:ListItem Text="xlDashDot" Value="xlDashDot" />
                            <asp:ListItem Text="xlDashDotDot" Value="xlDashDotDot" />
                            <asp:ListItem Text="xlDot" Value="xlDot" />
                            <asp:ListItem Text="xlDouble" Value="xlDouble" />
                            <asp:ListItem Text="xlSlantDashDot" Value="xlSlantDashDot" />
                            <asp:ListItem Text="xlLineStyleNone" Value="xlLineStyleNone" />
                        </arx:ARxDropDownList>
                        <arx:ARxDropDownList ID="ddlBRightWeight" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlHairline" Value="xlHairline" />
                            <asp:ListItem Text="xlThin" Value="xlThin" />
                            <asp:ListItem Text="xlMedium" Value="xlMedium" />
                            <asp:ListItem Text="xlThick" Value="xlThick" />
                        </arx:ARxDropDownList>
                        <arx:ARxCheckBox ID="chkBTop" runat="server" />
                        <arx:ARxDropDownList ID="ddlBTopLineStyle" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlContinuous" Value="xlContinuous" />
                            <asp:ListItem Text="xlDash" Value="xlDash" />
                            <asp:ListItem Text="xlDashDot" Value="xlDashDot" />
                            <asp:ListItem Text="xlDashDotDot" Value="xlDashDotDot" />
                            <asp:ListItem Text="xlDot" Value="xlDot" />
                            <asp:ListItem Text="xlDouble" Value="xlDouble" />
                            <asp:ListItem Text="xlSlantDashDot" Value="xlSlantDashDot" />
                            <asp:ListItem Text="xlLineStyleNone" Value="xlLineStyleNone" />
                        </arx:ARxDropDownList>
                        <arx:ARxDropDownList ID="ddlBTopWeight" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlHairline" Value="xlHairline" />
                            <asp:ListItem Text="xlThin" Value="xlThin" />
                            <asp:ListItem Text="xlMedium" Value="xlMedium" />
                            <asp:ListItem Text="xlThick" Value="xlThick" />
                        </arx:ARxDropDownList>
                        <arx:ARxCheckBox ID="chkBBottom" runat="server" />
                        <arx:ARxDropDownList ID="ddlBBottomLineStyle" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlContinuous" Value="xlContinuous" />
                            <asp:ListItem Text="xlDash" Value="xlDash" />
                            <asp:ListItem Text="xlDashDot" Value="xlDashDot" />
                            <asp:ListItem Text="xlDashDotDot" Value="xlDashDotDot" />
                            <asp:ListItem Text="xlDot" Value="xlDot" />
                            <asp:ListItem Text="xlDouble" Value="xlDouble" />
                            <asp:ListItem Text="xlSlantDashDot" Value="xlSlantDashDot" />
                            <asp:ListItem Text="xlLineStyleNone" Value="xlLineStyleNone" />
                        </arx:ARxDropDownList>
                        <arx:ARxDropDownList ID="ddlBBottomWeight" runat="server">
                            <asp:ListItem Text="" Value="" />
                            <asp:ListItem Text="xlHairline" Value="xlHairline" />
                            <asp:ListItem Text="xlThin" Value="xlThin" />
                            <asp:ListItem Text="xlMedium" Value="xlMedium" />
                            <asp:ListItem Text="xlThick" Value="xlThick" />
                        </arx:ARxDropDownList>
                        <arx:ARxCheckBox ID="chkGlobalSett" runat="server" />
                        <arx:ARxLabel ID="lblForeColor" runat="server" />
                        <arx:ARxTextBox ID="txtForeColor" runat="server" />
                        <arx:ARxLabel ID="lblForeColorAlt" runat="server" />
                        <arx:ARxTextBox ID="txtForeColorAlt" runat="server" />
                        <arx:ARxLabel ID="lblFont" runat="server" />
                        <arx:ARxTextBox ID="txtFont" runat="server" />
                        <arx:ARxLabel ID="lblFontSize" runat="server" />
                        <arx:ARxNumericBox ID="txtFontSize" runat="server" />
                        <arx:ARxLabel ID="lblBGColor" runat="server" />
                        <arx:ARxTextBox ID="txtBGColor" runat="server" />
                        <arx:ARxLabel ID="lblBGColorAlt" runat="server" />
                        <arx:ARxTextBox ID="txtBGColorAlt" runat="server" />
                        <arx:ARxCheckBox ID="chkDynamic" runat="server" />
                        <arx:ARxButton ID="btnPanelXLSClose" runat="server" Text="PanelXLSClose" />
                        <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender6" runat="server" PopupControlID="pln5" CancelControlID="btnPanelXLSClose" />
                    </asp:Panel>
                </asp:Panel>
                <asp:Panel ID="pln1" runat="server">
                    <asp:Panel ID="plnCopy" runat="server">
                        <arx:ARxButton ID="btnCancelModal" runat="server" Text="CancelModal" />
                        <arx:ARxLabel ID="lblCReportID" runat="server" />
                        <arx:ARxTextBox ID="txtCReportID" runat="server" />
                        <arx:ARxLabel ID="lblCNewReportID" runat="server" />
                        <arx:ARxTextBox ID="txtCNewReportID" runat="server" />
                        <arx:ARxLabel ID="lblCReportGroups" runat="server" />
                        <arx:ARxDropDownList ID="ddlCReportGroups" runat="server" />
                        <arx:ARxButton ID="btnCopy" runat="server" OnClick="btnCopy_Click" Text="Copy" />
                        <arx:ARxLabel ID="lblCSTableName" runat="server" />
                        <arx:ARxTextBox ID="txtCSTableName" runat="server" />
                        <arx:ARxLabel ID="lblCSNewTableName" runat="server" />
                        <arx:ARxTextBox ID="txtCSNewTableName" runat="server" />
                        <arx:ARxLabel ID="lblCSReportID" runat="server" />
                        <arx:ARxTextBox ID="txtCSReportID" runat="server" />
                        <arx:ARxLabel ID="lblCSNewReports" runat="server" />
                        <arx:ARxDropDownList ID="ddlCSNewReports" runat="server" />
                        <arx:ARxButton ID="btnCCopySelect" runat="server" OnClick="btnCCopySelect_Click" Text="CCopySelect" />
                        <arx:ARxLabel ID="lblCFFieldID" runat="server" />
                        <arx:ARxTextBox ID="txtCFFieldID" runat="server" />
                        <arx:ARxLabel ID="lblCFNewFieldID" runat="server" />
                        <arx:ARxTextBox ID="txtCFNewFieldID" runat="server" />
                        <arx:ARxLabel ID="lblCFReportID" runat="server" />
                        <arx:ARxTextBox ID="txtCFReportID" runat="server" />
                        <arx:ARxLabel ID="lblCFNewReports" runat="server" />
                        <arx:ARxDropDownList ID="ddlCFNewReports" runat="server" />
                        <arx:ARxButton ID="btnCCopyField" runat="server" OnClick="btnCCopyField_Click" Text="CCopyField" />
                        <ajaxToolkit:ModalPopupExtender ID="mpeCopy" runat="server" PopupControlID="pln1" CancelControlID="btnCancelModal" />
                    </asp:Panel>
                </asp:Panel>
                <arx:ARxButton ID="btnReportGroups" runat="server" OnClick="btnReportGroups_Click" />
                <arx:ARxButton ID="btnReports" runat="server" OnClick="btnReports_Click" />
                <arx:ARxButton ID="btnReportSelects" runat="server" OnClick="btnReportSelects_Click" />
                <arx:ARxButton ID="btnReportFields" runat="server" OnClick="btnReportFields_Click" />
                <arx:ARxDropDownList ID="ddlReportGroups" runat="server" />
                <arx:ARxButton ID="btnLoadReportGroup" runat="server" OnClick="btnLoadReportGroup_Click" />
                <asp:Panel ID="plnFiltr" runat="server">
                    <arx:ARxTextBox ID="txtFiltr" runat="server" />
                    <arx:ARxButton ID="btnFiltr" runat="server" OnClick="btnFiltr_Click" Text="Filtr" />
                    <arx:ARxTree ID="trvReports" runat="server" OnSelectedNodeChanged="trvReports_SelectedNodeChanged" />
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:MultiView ID="mvMain" runat="server" ActiveViewIndex="0">
            <asp:View ID="mvReportGroups" runat="server">
                <arx:ARxLabel ID="lblReportGroupID" runat="server" />
                <arx:ARxTextBox ID="txtReportGroupID" runat="server" />
                <arx:ARxLabel ID="lblReportGroupName" runat="server" />
                <arx:ARxTextBox ID="txtReportGroupName" runat="server" />
                <arx:ARxLabel ID="lblOrderByClause" runat="server" />
                <arx:ARxNumericBox ID="txtOrderByClause" runat="server" />
                <arx:ARxCheckBox ID="chkVisible" runat="server" />
                <arx:ARxLabel ID="lblDefaultReport" runat="server" />
                <arx:ARxDropDownList ID="ddlDefaultReport" runat="server" />
                <arx:ARxButton ID="btnSaveReportGroup" runat="server" OnClick="btnSaveReportGroup_Click" />
                <arx:ARxButton ID="btnDeleteReportGroup" runat="server" OnClick="btnDeleteReportGroup_Click" />
                <asp:Label ID="lblRGroupInfo" runat="server" />
            </asp:View>
            <asp:View ID="mvReports" runat="server">
                <arx:ARxLabel ID="lblFile" runat="server" />
                <arx:ARxFile2 ID="file" runat="server" />
                <arx:ARxTextBox ID="txtFile" runat="server" />
                <arx:ARxButton ID="btnFile" runat="server" OnClick="btnFile_Click" Text="File" />
                <arx:ARxLabel ID="lblRReportID" runat="server" />
                <arx:ARxTextBox ID="txtRReportID" runat="server" />
                <arx:ARxButton ID="btnLoadDefault" runat="server" OnClick="btnLoadDefault_Click" />
                <arx:ARxTextBox ID="txtRReportName" runat="server" />
                <arx:ARxDropDownList ID="ddlChooseRGroups" runat="server" />
                <arx:ARxTextBox ID="txtRReportCaption" runat="server" />
                <arx:ARxNumericBox ID="txtROrderByClause" runat="server" />
                <arx:ARxTextBox ID="txtReportType" runat="server" />
                <arx:ARxDropDownList ID="ddlRConnType" runat="server">
                    <asp:ListItem Text="MSSQL" Value="MSSQL" />
                    <asp:ListItem Text="XML" Value="XML" />
                </arx:ARxDropDownList>
                <arx:ARxDropDownList ID="ddlOutputType" runat="server">
                    <asp:ListItem Text="" Value="" />
                    <asp:ListItem Text="PDF" Value="PDF" />
                    <asp:ListItem Text="XLS" Value="XLS" />
                    <asp:ListItem Text="TXT" Value="TXT" />
                    <asp:ListItem Text="XML" Value="XML" />
                </arx:ARxDropDownList>
                <arx:ARxCheckBox ID="chkRVisible" runat="server" />
                <arx:ARxCheckBox ID="chkFileInDB" runat="server" OnCheckedChanged="chkFileInDB_CheckedChanged" AutoPostBack="true" />
                <arx:ARxHiddenField ID="hdfReportType" runat="server" />
                <arx:ARxPanel ID="pnlRType" runat="server">
                    <arx:ARxCheckBox ID="chkTypeReport" runat="server" />
                    <arx:ARxCheckBox ID="chkTypeExportTXT" runat="server" />
                    <arx:ARxCheckBox ID="chkTypeExportExcel" runat="server" />
                    <arx:ARxCheckBox ID="chkTypeExportAcrobatReader" runat="server" />
                    <arx:ARxCheckBox ID="chkTypeExportXml" runat="server" />
                    <arx:ARxTextBox ID="txtVisibilityFlags" runat="server" />
                    <arx:ARxTextBox ID="txtDescAdmin" runat="server" />
                    <arx:ARxTextBox ID="txtDescUser" runat="server" />
                    <arx:ARxButton ID="btnSaveReport" runat="server" OnClick="btnSaveReport_Click" />
                    <arx:ARxButton ID="btnDeleteReport" runat="server" OnClick="btnDeleteReport_Click" />
                    <arx:ARxButtonHTML ID="btnCopyReport" runat="server" Text="CopyReport" />
                    <arx:ARxButton ID="btnSetAsDefault" runat="server" OnClick="btnSetAsDefault_Click" Text="SetAsDefault" />
                    <arx:ARxButton ID="btnCreateDefaultFields" runat="server" OnClick="btnCreateDefaultFields_Click" Text="CreateDefaultFields" />
                    <asp:Label ID="lblReportInfo" runat="server" />
                </arx:ARxPanel>
            </asp:View>
            <asp:View ID="mvReportSelects" runat="server">
                <arx:ARxDropDownList ID="ddlReports" runat="server" OnSelectedIndexChanged="ddlReports_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxTextBox ID="txtTableName" runat="server" />
                <arx:ARxNumericBox ID="txtSelectOrderBy" runat="server" />
                <arx:ARxCheckBox ID="chkSNoUsed" runat="server" />
                <arx:ARxTextBox ID="txtSDescription" runat="server" />
                <asp:Panel ID="plnRSelectTXT" runat="server">
                    <arx:ARxTextBox ID="txtSeparator" runat="server" />
                    <arx:ARxTextBox ID="txtTextQuantifier" runat="server" />
                </asp:Panel>
                <table>
                    <tr id="trSheet" runat="server">
                        <td>
                            <arx:ARxDropDownList ID="ddlSheet" runat="server" />
                            <arx:ARxTextBox ID="txtSheetName" runat="server" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trPupXLSPanel" runat="server">
                        <td>
                            <arx:ARxButtonHTML ID="btnPupXLSPanel" runat="server" Text="PupXLSPanel" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trMainObject" runat="server">
                        <td>
                            <arx:ARxDropDownList ID="ddlMainObject" runat="server" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trHostFieldName" runat="server">
                        <td>
                            <arx:ARxTextBox ID="txtHostFieldName" runat="server" />
                        </td>
                    </tr>
                </table>
                <arx:ARxTextBox ID="txtSQLStmt" runat="server" />
                <arx:ARxImagePopup ID="btnSQLConfig" runat="server" ARxText="SQLConfig" />
                <arx:ARxTextBox ID="txtConditionWhere" runat="server" />
                <arx:ARxImagePopup ID="ibtnConditionWhere" runat="server" ARxText="ConditionWhere" />
                <arx:ARxTextBox ID="txtConditionReplace" runat="server" />
                <arx:ARxImagePopup ID="ibtnConditionReplace" runat="server" ARxText="ConditionReplace" />
                <arx:ARxButton ID="btnSaveReportSelect" runat="server" OnClick="btnSaveReportSelect_Click" />
                <arx:ARxButton ID="btnDeleteReportSelect" runat="server" OnClick="btnDeleteReportSelect_Click" />
                <arx:ARxButtonHTML ID="btnCopySelect" runat="server" Text="CopySelect" />
                <asp:Label ID="lblRSelectInfo" runat="server" />
                <table>
                    <tr id="trExMapsConfigure" runat="server">
                        <td>
                            <arx:ARxButton ID="btnExMapsConfigure" runat="server" OnClick="btnExMapsConfigure_Click" />
                        </td>
                    </tr>
                </table>
                <table>
                    <tr id="trXmlMapsConfigure" runat="server">
                        <td>
                            <arx:ARxButtonHTML ID="btnXmlMapsConfigure" runat="server" Text="XmlMapsConfigure" />
                        </td>
                    </tr>
                </table>
            </asp:View>
            <asp:View ID="mvReportFields" runat="server">
                <arx:ARxDropDownList ID="ddlFReports" runat="server" />
                <arx:ARxTextBox ID="txtFFieldID" runat="server" />
                <arx:ARxTextBox ID="txtFCaption" runat="server" />
                <arx:ARxTextBox ID="txtFDescription" runat="server" />
                <arx:ARxDropDownList ID="ddlFFieldType" runat="server" />
                <arx:ARxCheckBox ID="chkFAllowEmpty" runat="server" />
                <arx:ARxCheckBox ID="chkFNoUsed" runat="server" />
                <arx:ARxCheckBox ID="chkFAutoPostback" runat="server" />
                <arx:ARxTextBox ID="txtFHostFieldName" runat="server" />
                <arx:ARxTextBox ID="txtFDefaultValue" runat="server" />
                <arx:ARxDropDownList ID="ddlFSQLFieldToKey" runat="server" />
                <arx:ARxDropDownList ID="ddlFSQLFieldToDisp" runat="server" />
                <arx:ARxNumericBox ID="txtFOrderByClause" runat="server" />
                <arx:ARxTextBox ID="txtFRowSQL" runat="server" />
                <arx:ARxImagePopup ID="ibtFRowSQL" runat="server" ARxText="FRowSQL" />
                <arx:ARxButton ID="btnFExecuteSQL" runat="server" OnClick="btnFExecuteSQL_Click" />
                <asp:Label ID="lblInfo" runat="server" />
                <arx:ARxButton ID="btnSaveReportField" runat="server" OnClick="btnSaveReportField_Click" />
                <arx:ARxButton ID="btnDeleteReportField" runat="server" OnClick="btnDeleteReportField_Click" />
                <arx:ARxButtonHTML ID="btnCopyField" runat="server" Text="CopyField" />
                <asp:Label ID="lblRFieldInfo" runat="server" />
                <arx:ARxButton ID="btnFakeShow" runat="server" Text="FakeShow" />
            </asp:View>
        </asp:MultiView>
    </form>
</body>
</html>
