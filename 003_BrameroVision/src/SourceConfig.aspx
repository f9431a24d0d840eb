<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SourceConfig.aspx.cs" Inherits="Bramero.Vision.SourceConfig" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <arx:ARxHiddenField ID="hdfDdlsSize" runat="server" />
        <asp:MultiView ID="mvMain" runat="server" ActiveViewIndex="0">
            <asp:View ID="mvDDL" runat="server">
                <asp:Literal ID="litThDDL" runat="server" />
                <arx:ARxHiddenField ID="hfdQuery" runat="server" />
                <asp:UpdatePanel ID="updSQLWizard" runat="server">
                    <ContentTemplate>
                        <arx:ARxButtonHTML ID="btnMaximalize" runat="server" Text="Maximalize" />
                        <arx:ARxButtonHTML ID="btnPlus" runat="server" Text="Plus" />
                        <arx:ARxButtonHTML ID="btnMmin" runat="server" Text="Mmin" />
                        <arx:ARxCheckBox ID="chkOnlyField" runat="server" />
                        <arx:ARxCheckBox ID="chkAddComma" runat="server" />
                        <arx:ARxImagePopup ID="btnDBEditor" runat="server" ARxText="DBEditor" />
                        <arx:ARxButtonHTML ID="btnInsertTable" runat="server" />
                        <arx:ARxDropDownList ID="ddlTables" runat="server" OnSelectedIndexChanged="ddlTables_SelectedIndexChanged" AutoPostBack="true" />
                        <arx:ARxImagePopup ID="imgDataBrowse" runat="server" ARxText="DataBrowse" />
                        <arx:ARxImageButton ID="btnRefresh" runat="server" OnClick="btnRefresh_Click" AlternateText="Refresh" />
                        <arx:ARxButtonHTML ID="btnInsertFields" runat="server" />
                        <arx:ARxDropDownList ID="ddlFields" runat="server" />
                        <arx:ARxButtonHTML ID="btnInsertSqlValues" runat="server" />
                        <arx:ARxDropDownList ID="ddlSqlValues" runat="server" />
                        <arx:ARxButtonHTML ID="btnInsertSqlVariable" runat="server" Text="InsertSqlVariable" />
                        <arx:ARxDropDownList ID="ddlVariables" runat="server" />
                    </ContentTemplate>
                </asp:UpdatePanel>
                <asp:UpdatePanel ID="udpRunQuery" runat="server">
                    <ContentTemplate>
                        <arx:ARxCheckBox ID="chkVarIntoNull" runat="server" />
                        <arx:ARxButton ID="btnRunSQLQuery" runat="server" OnClick="btnRunSQLQuery_Click" />
                        <asp:Label ID="lblInfo" runat="server" />
                        <arx:ARxButtonPopup ID="btnDReturn" runat="server" />
                    </ContentTemplate>
                </asp:UpdatePanel>
            </asp:View>
            <asp:View ID="mvPUP" runat="server">
                <asp:UpdatePanel ID="updPUP" runat="server">
                    <ContentTemplate>
                        <arx:ARxDropDownList ID="ddlForms" runat="server" OnSelectedIndexChanged="ddlForms_OnSelectedIndexChanged" AutoPostBack="true" />
                        <arx:ARxImagePopup ID="ibtnGetForm" runat="server" ARxText="GetForm" ARxModalFormLink="GetForm.aspx" ARxReturnToControl="ddlForms" ARxOnAfterClick="__doPostBack('ddlForms','')" />
                        <arx:ARxButtonHTML ID="btnAdminPup" runat="server" Text="AdminPup" />
                        <arx:ARxDropDownList ID="ddlFormFields" runat="server" />
                        <arx:ARxDropDownList ID="ddlCurrentFields" runat="server" />
                        <arx:ARxCheckBox ID="chkOnlyFromList" runat="server" OnCheckedChanged="chkOnlyFromList_CheckedChanged" AutoPostBack="true" />
                        <arx:ARxButton ID="btnAdd" runat="server" OnClick="btnAdd_OnClick" />
                        <asp:Label ID="lblError" runat="server" />
                        <asp:Repeater ID="rpTable" runat="server">
                            <HeaderTemplate><table></HeaderTemplate>
                            <ItemTemplate><tr><td><%# Eval("Object1") %></td><td><%# Eval("Object2") %></td><td><arx:ARxButton ID="btnRemove" runat="server" Text="Usuń" CommandArgument='<%# Container.ItemIndex %>' OnCommand="on_Command" /></td></tr></ItemTemplate>
                            <FooterTemplate></table></FooterTemplate>
                        </asp:Repeater>
                        <asp:Literal ID="litJavaScript" runat="server" />
                        <arx:ARxHiddenField ID="hfdPup" runat="server" />
                        <arx:ARxButtonPopup ID="btnReturn" runat="server" />
                    </ContentTemplate>
                </asp:UpdatePanel>
            </asp:View>
            <asp:View ID="mvBTR" runat="server">
                <asp:UpdatePanel ID="updBTR" runat="server">
                    <ContentTemplate>
                        <arx:ARxButton ID="btnRReport" runat="server" OnClick="btnRReport_Click" />
                        <arx:ARxButton ID="btnRReportGroup" runat="server" OnClick="btnRReportGroup_Click" />
                        <table>
                            <tr id="trRReport" runat="server">
                                <td>
                                    <arx:ARxDropDownList ID="ddlRReports" runat="server" />
                                    <arx:ARxButtonHTML ID="btnOpenReport" runat="server" Text="OpenReport" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="trRReportGroup" runat="server">
                                <td>
                                    <arx:ARxDropDownList ID="ddlRReportGroups" runat="server" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="trRFileName" runat="server">
                                <td>
                                    <arx:ARxTextBox ID="txtFileName" runat="server" />
                                    <arx:ARxImagePopup ID="btnRFileName" runat="server" ARxText="RFileName" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="trRReportPath" runat="server">
                                <td>
                                    <arx:ARxTextBox ID="txtRReportPath" runat="server" />
                                    <arx:ARxImagePopup ID="btnRReportPathSelect" runat="server" ARxText="RReportPathSelect" />
                                    <arx:ARxCheckBox ID="chkRDontShow" runat="server" />
                                    <arx:ARxCheckBox ID="chkSaveInDB" runat="server" />
                                    <arx:ARxCheckBox ID="chkSaveOnDisk" runat="server" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="trRSQLBegin" runat="server">
                                <td>
                                    <arx:ARxTextBox ID="txtRSQLBegin" runat="server" />
                                    <arx:ARxImagePopup ID="btnRSQLBegin" runat="server" ARxText="RSQLBegin" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="trRSQLCommit" runat="server">
                                <td>
                                    <arx:ARxTextBox ID="txtRSQLCommit" runat="server" />
                                    <arx:ARxImagePopup ID="btnRSQLCommit" runat="server" ARxText="RSQLCommit" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="trRLinkTable" runat="server">
                                <td>
                                    <arx:ARxTextBox ID="txtRLinkTable" runat="server" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="trRLinkID" runat="server">
                                <td>
                                    <arx:ARxTextBox ID="txtRLinkID" runat="server" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="trRFileID" runat="server">
                                <td>
                                    <arx:ARxTextBox ID="txtRFileID" runat="server" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="trROutputType" runat="server">
                                <td>
                                    <arx:ARxDropDownList ID="ddlRPTOutputType" runat="server">
                                        <asp:ListItem Text="PDF" Value="PDF" />
                                        <asp:ListItem Text="XLS" Value="XLS" />
                                        <asp:ListItem Text="TXT" Value="TXT" />
                                    </arx:ARxDropDownList>
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="trRUseSQL" runat="server">
                                <td>
                                    <arx:ARxCheckBox ID="chkRUseSQL" runat="server" />
                                    <arx:ARxHiddenField ID="hfdBtr" runat="server" />
                                    <arx:ARxButtonPopup ID="btnRReturn" runat="server" />
                                </td>
                            </tr>
                        </table>
                    </ContentTemplate>
                </asp:UpdatePanel>
            </asp:View>
            <asp:View ID="mvBTN" runat="server">
                <asp:UpdatePanel ID="updBTN" runat="server">
                    <ContentTemplate>
                        <arx:ARxDropDownList ID="ddlProcedures" runat="server" OnSelectedIndexChanged="ddlProcedures_SelectedIndexChanged" AutoPostBack="true" />
                        <arx:ARxHiddenField ID="hfdBtn" runat="server" />
                        <arx:ARxButtonPopup ID="btnSReturn" runat="server" />
                    </ContentTemplate>
                </asp:UpdatePanel>
            </asp:View>
            <asp:View ID="mvBTF" runat="server">
                <asp:UpdatePanel ID="updBTF" runat="server">
                    <ContentTemplate>
                        <arx:ARxButton ID="btnFormSingle" runat="server" OnClick="btnFormSingle_Click" />
                        <arx:ARxButton ID="btnFormMultiple" runat="server" OnClick="btnFormMultiple_Click" />
                        <arx:ARxDropDownList ID="ddlBTFForms" runat="server" />
                        <asp:Panel ID="plnBTFFormMultiple" runat="server">
                            <arx:ARxButton ID="btnBTFAdd" runat="server" OnClick="btnBTFAdd_OnClick" />
                            <asp:Label ID="lblBTFError" runat="server" />
                            <asp:Repeater ID="repBTFForms" runat="server">
                                <HeaderTemplate><table></HeaderTemplate>
                                <ItemTemplate><tr><td><%# Eval("Forms") %></td><td><arx:ARxButton ID="btnBTFRemove" runat="server" CommandArgument='<%# Container.ItemIndex %>' OnCommand="on_btnBTFRemoveCommand" /></td></tr></ItemTemplate>
                                <FooterTemplate></table></FooterTemplate>
                            </asp:Repeater>
                        </asp:Panel>
                        <table>
                            <tr id="trBTFCmds" runat="server">
                                <td>
                                    <arx:ARxTextBox ID="txtBTFCmds" runat="server" />
                                    <arx:ARxImagePopup ID="btnBTFCmds" runat="server" ARxText="BTFCmds" />
                                    <asp:Literal ID="litBTFReturn" runat="server" />
                                    <arx:ARxHiddenField ID="hfdBtf" runat="server" />
                                    <arx:ARxButtonPopup ID="btnBTFReturn" runat="server" />
                                </td>
                            </tr>
                        </table>
                    </ContentTemplate>
                </asp:UpdatePanel>
            </asp:View>
            <asp:View ID="mvBTC" runat="server">
                <arx:ARxButtonHTML ID="btnBTCMaximalize" runat="server" Text="BTCMaximalize" />
                <asp:UpdatePanel ID="updBTC" runat="server">
                    <ContentTemplate>
                        <arx:ARxHiddenField ID="hdfID" runat="server" />
                        <arx:ARxTree ID="tvCommands" runat="server" OnSelectedNodeChanged="tvCommands_SelectedNodeChanged" />
                        <arx:ARxTextBox ID="txtControlSource" runat="server" />
                        <arx:ARxButton ID="btnAddNewCmd" runat="server" OnClick="btnAddNewCmd_Click" Text="AddNewCmd" />
                        <arx:ARxButton ID="btnDeleteCmd" runat="server" OnClick="btnDeleteCmd_Click" Text="DeleteCmd" />
                        <asp:Repeater ID="rpCommands" runat="server">
                            <HeaderTemplate><table></HeaderTemplate>
                            <ItemTemplate><tr><td><%# Eval("Command") %></td><td><%# Eval("Value") %></td><td><arx:ARxButton ID="btnEdit" runat="server" Text="Edytuj" CommandName="E" CommandArgument='<%# Container.ItemIndex %>' OnCommand="on_btnBTCCommand" /><arx:ARxButton ID="btnUp" runat="server" Text="&#8593;" CommandName="MU" CommandArgument='<%# Container.ItemIndex %>' OnCommand="on_btnBTCCommand" /><arx:ARxButton ID="btnDown" runat="server" Text="&#8595;" CommandName="MD" CommandArgument='<%# Container.ItemIndex %>' OnCommand="on_btnBTCCommand" /><arx:ARxButton ID="btnDelete" runat="server" Text="Usuń" CommandName="D" CommandArgument='<%# Container.ItemIndex %>' OnCommand="on_btnBTCCommand" /></td></tr></ItemTemplate>
                            <FooterTemplate></table></FooterTemplate>
                        </asp:Repeater>
                        <arx:ARxDropDownList ID="ddlVisionScriptCmds" runat="server" OnSelectedIndexChanged="ddlVisionScriptCmds_SelectedIndexChanged" AutoPostBack="true" />
                        <table>
                            <tr id="trDdlForms" runat="server">
                                <td>
                                    <arx:ARxDropDownList ID="ddlBTCForms" runat="server" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="trSQLSelect" runat="server">
                                <td>
                                    <arx:ARxTextBox ID="txtBTCSQLQuery" runat="server" />
                                    <arx:ARxImagePopup ID="ibtSQLQuery" runat="server" ARxText="SQLQuery" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="trText" runat="server">
                                <td>
                                    <arx:ARxTextBox ID="txtText" runat="server" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="trSaveReport" runat="server">
                                <td>
                                    <arx:ARxDropDownList ID="ddlReportSave" runat="server" />
                                    <arx:ARxTextBox ID="txtFileNameSave" runat="server" />
                                    <asp:Label ID="lblPathLinkTable" runat="server" />
                                    <arx:ARxTextBox ID="txtSavePath" runat="server" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="trSaveReportDB" runat="server">
                                <td>
                                    <arx:ARxTextBox ID="txtLinkID" runat="server" />
                                    <arx:ARxTextBox ID="txtSQLCommit" runat="server" />
                                    <arx:ARxImagePopup ID="ibtSQLCommit" runat="server" ARxText="SQLCommit" />
                                </td>
                            </tr>
                        </table>
                        <table>
                            <tr id="trUseSql" runat="server">
                                <td>
                                    <arx:ARxCheckBox ID="chkUseSql" runat="server" />
                                </td>
                            </tr>
                        </table>
                        <arx:ARxButton ID="btnAddVisionScriptCmd" runat="server" OnClick="btnAddVisionScriptCmd_Click" />
                        <arx:ARxButton ID="btnAddFormCmd" runat="server" OnClick="btnAddFormCmd_Click" Text="AddFormCmd" />
                        <arx:ARxButtonHTML ID="btnShowDBCmds" runat="server" Text="ShowDBCmds" />
                        <asp:Label ID="lblSaveToDBInfo" runat="server" />
                        <arx:ARxButtonPopup ID="btnBTCReturn" runat="server" ARxOnClick="if(window.opener&amp;&amp;window.opener.ARxReturn)window.opener.ARxReturn(document.getElementById('txtControlSource').value);window.close();return false;" />
                    </ContentTemplate>
                </asp:UpdatePanel>
            </asp:View>
            <asp:View ID="mvFIB" runat="server">
                <arx:ARxTextBox ID="txtPath" runat="server" />
                <arx:ARxButtonHTML ID="btnInsRegVar" runat="server" Text="InsRegVar" />
                <arx:ARxDropDownList ID="ddlRegVar" runat="server" />
                <arx:ARxButtonPopup ID="btnFReturn" runat="server" />
            </asp:View>
            <asp:View ID="mvDTX" runat="server">
                <arx:ARxDropDownList ID="ddlCalendarPosition" runat="server" />
                <arx:ARxButtonPopup ID="btnDTXReturn" runat="server" Text="DTXReturn" />
            </asp:View>
            <asp:View ID="mvImport" runat="server">
                <arx:ARxDropDownList ID="ddlImports" runat="server" />
                <arx:ARxButtonHTML ID="btnOpenImport" runat="server" Text="OpenImport" />
                <arx:ARxButtonPopup ID="btnImportReturn" runat="server" Text="ImportReturn" />
            </asp:View>
            <asp:View ID="mvRepeater" runat="server">
                <arx:ARxTextMulti ID="txtHeader" runat="server" />
                <arx:ARxImagePopup ID="btnHeader" runat="server" ARxText="Header" />
                <arx:ARxTextMulti ID="txtItem" runat="server" />
                <arx:ARxImagePopup ID="btnItem" runat="server" ARxText="Item" />
                <arx:ARxTextMulti ID="txtAlternatingItem" runat="server" />
                <arx:ARxImagePopup ID="btnAlternatingItem" runat="server" ARxText="AlternatingItem" />
                <arx:ARxTextMulti ID="txtFooter" runat="server" />
                <arx:ARxImagePopup ID="btnFooter" runat="server" ARxText="Footer" />
                <arx:ARxTextMulti ID="txtSQL" runat="server" />
                <arx:ARxImagePopup ID="btnRSQL" runat="server" ARxText="RSQL" />
                <arx:ARxTextMulti ID="txtSettings" runat="server" />
                <arx:ARxImagePopup ID="btnSSQL" runat="server" ARxText="SSQL" />
                <arx:ARxButtonPopup ID="btnRPRReturn" runat="server" Text="RPRReturn" />
                <arx:ARxHiddenField ID="hfdRpr" runat="server" />
            </asp:View>
            <asp:View ID="mvChart" runat="server">
                <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                    <ContentTemplate>
                        <arx:ARxDropDownList ID="ddlCHATemplate" runat="server" OnSelectedIndexChanged="ddlCHATemplate_OnSelectedIndexChanged" AutoPostBack="true" />
                        <arx:ARxTextBox ID="txtCHADefinition" runat="server" />
                        <arx:ARxTextBox ID="txtCHADataSelect" runat="server" />
                        <arx:ARxImagePopup ID="ibtnCHADataSelect" runat="server" ARxText="CHADataSelect" />
                        <arx:ARxTextBox ID="txtCHASettingSelect" runat="server" />
                        <arx:ARxImagePopup ID="ibtnCHASettingSelect" runat="server" ARxText="CHASettingSelect" />
                        <arx:ARxButtonPopup ID="btnCHAReturn" runat="server" Text="CHAReturn" />
                        <arx:ARxHiddenField ID="hfdCha" runat="server" />
                    </ContentTemplate>
                </asp:UpdatePanel>
            </asp:View>
            <asp:View ID="vWRD" runat="server">
                <arx:ARxDropDownList ID="ddlToolbarType" runat="server">
                    <asp:ListItem Text="Default" Value="Default" />
                    <asp:ListItem Text="Basic" Value="Basic" />
                </arx:ARxDropDownList>
                <arx:ARxTextBox ID="txtDataCatalog" runat="server" />
                <arx:ARxImagePopup ID="btnDataCatalog" runat="server" ARxText="DataCatalog" />
                <arx:ARxDropDownList ID="ddlSkins" runat="server">
                    <asp:ListItem Text="default" Value="default" />
                    <asp:ListItem Text="office2003" Value="office2003" />
                    <asp:ListItem Text="silver" Value="silver" />
                </arx:ARxDropDownList>
                <arx:ARxButtonPopup ID="btnWRDReturn" runat="server" Text="WRDReturn" />
                <arx:ARxHiddenField ID="hdfWRD" runat="server" />
                <asp:Literal ID="litControlSource" runat="server" />
            </asp:View>
        </asp:MultiView>
    </form>
</body>
</html>
