/*
 * Fills the admin page's form-definition editor from one stored form record identified by
 * CurrentForm. doLoadForm reads the record, copies its values into the text boxes, check boxes and
 * drop-down lists, fills the field-based lists first, and then builds the links that open helper
 * dialogs for that form. If no record is found it clears the editor instead, and in both cases it
 * ends by restoring the current tab. UrlParam encodes values before they go into the link URLs and
 * the JavaScript strings around them.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Bramero.Vision.Lib;
using Bramero.Base.Controls;
using Bramero.Vision.Lib.Data;
using Bramero.Base.BaseClass;
using Shareds = Bramero.Base.BaseClass.Shareds;

namespace Bramero.Vision
{
    public partial class Admin : VisionAdminBasePage
    {
        #region Private Methods

        /// <summary>
        /// Loads the record for CurrentForm and shows it in the editor. Any exception thrown while
        /// loading stops the rest of the copying and is shown as a red message in the response.
        /// </summary>
        private void doLoadForm()
        {
            try
            {
                // A null result means no stored form has this ID, which sends control to the
                // clearing branch below.
                dtVS_Forms aForm = dtVS_Forms.DB_GetByID(CurrentForm);
                if (aForm != null)
                {
                    string aURL = @"http://" + Request.Url.Authority + (Request.ApplicationPath == "/" ? "" : Request.ApplicationPath);
                    // Builds two links: one opens the test popup in a new tab, and the other opens
                    // the parameters window through window.open. Their captions come from
                    // GetAdminMsg, with "Test" and "Parametry" as the fallback texts, and the form
                    // ID in both URLs goes through UrlParam.
                    litLink.Text = "<a href='" + aURL + "/SimplePopup.aspx?FID=" + UrlParam(aForm.F_FormID) + "' target='_blank'>" + mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.Test, "Test") + "</a>" + @" <a href=""javascript:void(0);"" onclick=""window.open('" + aURL + "/Parameters.aspx?FID=" + UrlParam(aForm.F_FormID) + "','','top=300 left=300 width=550 height=400,scrollbars=yes,menubar=no,resizable=yes');\" >" + mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.eAdminParameters, "Parametry") + "</a>";
                    // Resets CurrentForm to the ID as stored, so every link built below uses the
                    // record's own value.
                    CurrentForm = aForm.F_FormID;
                    txtFFormName.Text = aForm.F_FormID;
                    txtFTitle.Text = aForm.F_Title;
                    txtFQueryStringFieldID.Text = aForm.F_QueryStringFieldID;
                    txtFQueryStringGridFieldID.Text = aForm.F_QueryStringGridFieldID;
                    txtFQueryStringFieldUserID.Text = aForm.F_QueryStringFieldUserID;
                    txtFRegisterVariable.Text = aForm.F_RegisterVariable;
                    txtFSQLSelect.Text = aForm.F_SQLSelect;
                    txtFSQLGridSelect.Text = aForm.F_SQLGridSelect;
                    txtFAddWhere.Text = aForm.F_AddWhere;
                    txtFSQLUpdate.Text = aForm.F_SQLUpdate;
                    txtFSQLDelete.Text = aForm.F_SQLDelete;
                    // Numeric settings are shown as their ToString text. They must be parsed back
                    // when the form is saved.
                    txtFEditAreaHeight.Text = aForm.F_EditAreaHeight.ToString();
                    txtFEditAreaWidth.Text = aForm.F_EditAreaWidth.ToString();
                    txtFGridHeight.Text = aForm.F_GridHeight.ToString();
                    txtFGridWidth.Text = aForm.F_GridWidth.ToString();
                    chkFHorizontalForms.Checked = aForm.F_IsVirtualTable;
                    chkFInDebug.Checked = aForm.F_InDebug;
                    chkFShowSaveButton.Checked = aForm.F_ShowSaveButton;
                    chkFShowNewButton.Checked = aForm.F_ShowNewButton;
                    chkFShowDeleteButton.Checked = aForm.F_ShowDeleteButton;

                    // These are the form's fields sorted by FieldID, and they feed the
                    // return-field list just below.
                    dtVS_FormFields[] aFields = dtVS_FormFields.DB_GetByFormIDSort(CurrentForm, "FieldID", "");
                    #region ПОПОВЪР на ВРЪЩАНЕ
                    ddlFPopupFieldReturn.Items.Clear();
                    // An empty-valued "<...>" entry goes first, so a form with no return field can
                    // select value "".
                    ddlFPopupFieldReturn.Items.Add(new ListItem("<...>", ""));
                    foreach (dtVS_FormFields aField in aFields)
                        ddlFPopupFieldReturn.Items.Add(new ListItem("[" + aField.F_FieldID + "] - " + Shareds.RemoveHtmlTags(aField.F_Caption), aField.F_FieldID));
                    #endregion
                    #region Default задаване на филтър
                    ddlDefFField.Items.Clear();
                    ddlDefFField.Items.Add(new ListItem("<...>", ""));
                    // This second list uses its own query, so it may hold a different set of
                    // fields from the return-field list.
                    dtVS_FormFields[] aFieldsToDef = dtVS_FormFields.DB_GetByFormIDToDefFilter(CurrentForm);
                    foreach (dtVS_FormFields aField in aFieldsToDef)
                        ddlDefFField.Items.Add(new ListItem("[" + (aField.F_GridColIndex > 0 ? aField.F_GridColCaption : aField.F_Caption) + "] - " + aField.F_FieldName, aField.F_FieldID));
                    #endregion

                    // The saved selections are applied only after both lists are filled, because
                    // they are picked from the items just added.
                    ddlFPopupFieldReturn.ARxValue = aForm.F_PopupReturn;
                    ddlDefFField.ARxValue = aForm.F_DefFField;

                    txtFGridHeaderHeight.Text = aForm.F_GridHeaderHeight.ToString();
                    chkFShowGrid.Checked = aForm.F_ShowGrid;
                    chkFShowTree.Checked = aForm.F_ShowTree;
                    txtFTableName.Text = aForm.F_TableName;
                    txtFTablePrefix.Text = aForm.F_TablePrefix;
                    txtFSQLTreeSelect.Text = aForm.F_SQLTreeSelect;

                    chkFAllowExcelExport.Checked = aForm.F_AllowExcelExport;
                    txtFButtonTextNew.Text = aForm.F_ButtonTextNew;
                    txtFButtonTextDelete.Text = aForm.F_ButtonTextDelete;
                    txtFButtonTextSave.Text = aForm.F_ButtonTextSave;
                    txtFFormDescription.Text = aForm.F_FormDescription;
                    chkFOvervrieDefaultByLink.Checked = aForm.F_NoOverrideDefaulByLink;

                    txtPreLoadDefault.Text = aForm.F_PreLoadDefault;
                    txtAdminWhere.Text = aForm.F_AdminWhere;
                    txtUserWhere.Text = aForm.F_UserWhere;
                    txtPageSize.Text = aForm.F_PageSize.ToString();
                    chkAllowSorting.Checked = aForm.F_AllowSorting;
                    chkAllowPagging.Checked = aForm.F_AllowPagging;
                    chkShowFilter.Checked = aForm.F_ShowFilter;
                    // The object list must be filled before its value is set. If the stored value
                    // is not among the items, setting SelectedValue can throw, and the empty catch
                    // lets loading go on with the current selection.
                    Common.doPopulateObjects(ref ddlFUpdateObject);
                    try { ddlFUpdateObject.SelectedValue = aForm.F_UpdateObject; }
                    catch (Exception ex) { }

                    chkShowDataSpy.Checked = aForm.F_ShowDataSpy;
                    txtAltSavePrompt.Text = aForm.F_AltSavePrompt;
                    txtAltRequirePrompt.Text = aForm.F_AltRequirePrompt;
                    txtAltRecCountPrompt.Text = aForm.F_AltRecCountPrompt;

                    chkDisableSGWhere.Checked = aForm.F_DisableSGWhere;
                    chkDisableSOWhere.Checked = aForm.F_DisableSOWhere;
                    #region "Стил"
                    // The same guarded pattern is used for the form type: a type value that is not
                    // in the list leaves the selection unchanged.
                    try { ddlFType.SelectedValue = aForm.F_ObjType; }
                    catch (Exception ex) { }
                    chkShowTLine.Checked = aForm.F_ShowTLine;
                    txtTLGroupWidth.Text = aForm.F_TLGroupWidth.ToString();
                    txtRowHeight.Text = aForm.F_RowHeight.ToString();
                    chkRemHTMLTag.Checked = aForm.F_RemHTMLTag;
                    chkFMultiSelect.Checked = aForm.F_MultiSelect;
                    chkFAddNewIfEmpty.Checked = aForm.F_AddNewIfEmpty;
                    txtStartupCmd.Text = aForm.F_StartupCmd;
                    chkNoSOAW.Checked = aForm.F_NoSOAW;
                    chkNoSSAW.Checked = aForm.F_NoSSAW;
                    chkAllowQuickFilter.Checked = aForm.F_AllowQuickFilter;
                    txtFTreeWidth.Text = aForm.F_TreeWidth.ToString();
                    txtFTreeHeight.Text = aForm.F_TreeHeight.ToString();
                    txtCustOrder.Text = aForm.F_CustOrder;
                    txtTreeNullValue.Text = aForm.F_TreeNullValue;
                    chkLGT.Checked = aForm.F_LGT;
                    txtPWidth.Text = aForm.F_pWidth.ToString();
                    txtPHeight.Text = aForm.F_pHeight.ToString();
                    // The child-object selection uses the same guard; ddlChild must already hold
                    // items for this value to match.
                    try { ddlChild.SelectedValue = aForm.F_Child; }
                    catch (Exception ex) { }
                    txtDBTab.Text = aForm.F_DBTab.ToString();
                    chkShowHelp.Checked = aForm.F_ShowHelp;
                    txtFRegisterVariableFromQS.Text = aForm.F_QSVariable;
                    chkFHideErr.Checked = aForm.F_HideErr;
                    #endregion
                    txtSectionsNames.Text = aForm.F_SectionName;
                    ddlFGroupID.ARxValue = aForm.F_GroupID;
                    chkAutoPageOff.Checked = aForm.F_AutoPageOff;
                    chkToTrans.Checked = aForm.F_ToTrans;
                    txtP1.Text = aForm.F_p1;
                    txtP2.Text = aForm.F_p2;
                    chkB1.Checked = aForm.F_b1;
                    chkB2.Checked = aForm.F_b2;
                    chkHideTitle.Checked = aForm.F_HideTitle;
                    chkDynamicTitle.Checked = aForm.F_DynamicTitle;
                    chkAllowEditGrid.Checked = aForm.F_AllowEditGrid;
                    chkEditDataspy.Checked = aForm.F_EditDataspy;
                    chkFCustomize.Checked = aForm.F_Customize;

                    chkNoLoadList.Checked = aForm.F_NoLoadList;
                    chkShowDayPilot.Checked = aForm.F_ShowDayPilot;
                    chkNoReset.Checked = aForm.F_NoReset;

                    txtFDayPilotHeight.Text = aForm.F_DayPilotHeight.ToString();
                    txtFDayPilotWidth.Text = aForm.F_DayPilotWidth.ToString();
                    txtSQLTLine.Text = aForm.F_SQLTLine;
                    chkFTLinePostback.Checked = aForm.F_TLinePostback;
                    chkAllowChangePK.Checked = aForm.F_AllowChangePK;
                    chkAllowNoLogin.Checked = aForm.F_AllowNoLogin;
                    txtFFilterOnChange.Text = aForm.F_FilterOnChange;
                    // Filter condition types are filled for the login user before the stored
                    // condition, converted to text, is selected.
                    Common.doPopulateFilterType(ref ddlFCurrentFilterCond, LoginUser);
                    ddlFCurrentFilterCond.ARxValue = aForm.F_CurrentFilterCond.ToString(); ;
                    txtFp3.Text = aForm.F_p3;
                    txtFp4.Text = aForm.F_p4;
                    txtFWorkflowID.Text = aForm.F_WorkflowID;
                    chkFb3.Checked = aForm.F_b3;
                    chkFb4.Checked = aForm.F_b4;
                    chkFConfirmChanges.Checked = aForm.F_ConfirmChanges;
                    #region NEW ADDED
                    // Each of these three assignments has its own try block, so a failure in one
                    // does not skip the other two.
                    try
                    {
                        txtCondFormatGrid.ARxValue = aForm.F_CondFormatGrid;
                    }
                    catch (Exception ex) { }
                    try
                    {
                        chkTryCatchSQL.ARxValue = aForm.F_TryCatchSQL;
                    }
                    catch (Exception ex) { }
                    try
                    {
                        chkEnableSystemTran.ARxValue = aForm.F_EnableSystemTran;
                    }
                    catch (Exception ex) { }
                    #endregion
                    // Passes the four tree-related field IDs on, so the tree drop-downs get filled
                    // and their values selected.
                    doLoadDDLs(aForm.F_FieldTreeID, aForm.F_FieldTreeParentID, aForm.F_FieldTreeDescription, aForm.F_FieldTreeTooltipID);

                    // Every HTML design button opens the same page and passes only the form ID.
                    ibtAltRequirePromptDes.ARxModalFormLink = "HtmlDesign.aspx?FID=" + CurrentForm;
                    ibtAltSavePromptDes.ARxModalFormLink = "HtmlDesign.aspx?FID=" + CurrentForm;
                    ibtCallbackMessageDes.ARxModalFormLink = "HtmlDesign.aspx?FID=" + CurrentForm;
                    ibtCaptionDes.ARxModalFormLink = "HtmlDesign.aspx?FID=" + CurrentForm;
                    ibtCGridHeaderTextDes.ARxModalFormLink = "HtmlDesign.aspx?FID=" + CurrentForm;
                    ibtFTitleDes.ARxModalFormLink = "HtmlDesign.aspx?FID=" + CurrentForm;
                    ibtValidateQueryMessageDes.ARxModalFormLink = "HtmlDesign.aspx?FID=" + CurrentForm;

                    btnFSQLSelect.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm;
                    btnFSQLGridSelect.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm;
                    btnFSQLTreeSelect.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm;
                    btnFSQLUpdate.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm;
                    btnFSQLDelete.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm;
                    btnACSql.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm;
                    btnCallbackQuery.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm;
                    imbDefaultReg.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm;
                    ibtnFAddWhereSqlWizard.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm;
                    // This link depends on txtStartupCmd having been filled above, because it
                    // sends the current startup command Base64-encoded in the Data parameter.
                    btnStartupCmd.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm + "&Type=BTC&Data=" + Shareds.Base64Encode(txtStartupCmd.Text);
                    // Sends the stored section names Base64-encoded, so separators and special
                    // characters pass through the query string.
                    ibtSectionsNames.ARxModalFormLink = "SectionNames.aspx?Data=" + Shareds.Base64Encode(aForm.F_SectionName);

                    // Opens the database editor on the object whose name is the form ID followed
                    // by "_Update".
                    ibtDBEditorUpdate.ARxModalFormLink = "DBEditor.aspx?Show=0&type=P&obj=" + CurrentForm + "_Update";

                    ibtFTitleSQL.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm;

                    ibtnSQLTLine.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm;
                    // The condition links are set only when the matching text is not null;
                    // otherwise each button keeps whatever link it already had.
                    if (aForm != null && aForm.F_AdminWhere != null)
                        ibtnConditionWhere.ARxModalFormLink = "ConditionConfig.aspx?FID=" + CurrentForm + "&TYPE=CW&DATA=" + Shareds.Base64Encode(aForm.F_AdminWhere);

                    if (aForm != null && aForm.F_UserWhere != null)
                        ibtnConditionReplace.ARxModalFormLink = "ConditionConfig.aspx?FID=" + CurrentForm + "&TYPE=CR&DATA=" + Shareds.Base64Encode(aForm.F_UserWhere);

                    // Adds a view reference only when the table name contains "vv" in any letter
                    // case. "dbo.vvOrders" gives "DBEditor.aspx?Show=0&type=V&obj=dbo.vvOrders",
                    // while "Orders" gives just "DBEditor.aspx?Show=0".
                    ibtDBEditorUpdateTableName.ARxModalFormLink = "DBEditor.aspx?Show=0" + (aForm.F_TableName != null && aForm.F_TableName.ToLower().Contains("vv") ? "&type=V&obj=" + aForm.F_TableName : "");
                    // Like the startup command, this reads the text box filled earlier from
                    // F_FilterOnChange and Base64-encodes it.
                    ibtnFFilterOnChange.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm + "&Type=BTC&Data=" + Shareds.Base64Encode(txtFFilterOnChange.Text);

                    // The ID sits inside a single-quoted JavaScript string, which is why it goes
                    // through UrlParam.
                    btnDocumentation.ARxOnClick = "modal2('Documentation.aspx?FID=" + UrlParam(CurrentForm) + "', 950, 600);";

                    ibtnP2.ARxModalFormLink = "SourceConfig.aspx?editor=js&FID=" + CurrentForm;

                    // Encodes the ID once and reuses it for every debug link below, each of which
                    // opens a modal window with its own size.
                    string aFID = UrlParam(CurrentForm);
                    liDebug.Text = @"<a href=""javascript:void(0);"" onclick=""javascript:modal2('Parameters.aspx?FID=" + aFID + "',800,630);\" >Parametry</a>";
                    liDebug.Text += @"&nbsp<a href=""javascript:void(0);"" onclick=""javascript:modal2('Admin.aspx?FID=" + aFID + "',1070,630);\" >Administracja</a>";
                    liDebug.Text += @"&nbsp<a href=""javascript:void(0);"" onclick=""javascript:modal2('Tracer.aspx?FID=" + aFID + "',800,630);\" >Tracer</a>";
                    liDebug.Text += @"&nbsp<a href=""javascript:void(0);"" onclick=""javascript:modal2('ObjectMon.aspx?FID=" + aFID + "',800,630);\" >Monitor</a>";
                    liDebug.Text += @"&nbsp<a href=""javascript:void(0);"" onclick=""javascript:modal2('GridConfigure.aspx?FID=" + aFID + "',930,550);\" >Grupowe</a>";
                    liDebug.Text += @"&nbsp<a href=""javascript:void(0);"" onclick=""javascript:modal2('FieldDesign2.aspx?FID=" + aFID + "',930,550);\" >!Kontrolki!</a>";
                    liDebug.Text += @"&nbsp<a href=""javascript:void(0);"" onclick=""javascript:modal2('GridColumns.aspx?FID=" + aFID + "',930,550);\" >!Kolumny!</a>";
                    // The link text includes the error count taken from the session, as it was
                    // when the page was built.
                    liDebug.Text += @"&nbsp<a href=""javascript:void(0);"" onclick=""javascript:modal2('ErrorMon.aspx?FID=" + aFID + "',930,550);\" >!Błędów(" + mySettings.Error_Count(Session) + @")!</a>";
                    // When there is no login user, LANGID is empty. When the user has no language,
                    // DBNull.Value is added, and DBNull converts to an empty string, so LANGID is
                    // empty in that case too.
                    liDebug.Text += @"<br /><a href=""javascript:void(0);"" onclick=""javascript:modal2('LangMsgsConfig.aspx?FID=" + aFID + "&LANGID=" + (LoginUser != null ? (LoginUser.LangID == null ? DBNull.Value : (object)LoginUser.LangID) : "") + "&OBJTYPE=FORM',900,465);\" >Tłumaczenie</a>";

                    liDebug.Text += @"&nbsp<a href=""javascript:void(0);"" onclick=""javascript:modal2('Rights.aspx?FID=" + aFID + "',1000,630);\" >Uprawnienia</a>";
                    // Passes the full current request URL, encoded, so the link manager knows
                    // which page it came from.
                    liDebug.Text += @"&nbsp<a href=""javascript:void(0);"" onclick=""javascript:modal2('LinkManager.aspx?Link=" + UrlParam(Request.Url.ToString()) + "&FID=" + aFID + "',920,700);\" >Zarządzanie linkami</a>";



                    // The DayPilot options have no fields of their own here: they read the same
                    // stored flags already shown in the customize, quick-filter, sorting and
                    // edit-grid check boxes, plus F_AllowEditPopUp.
                    chkDayPilotShowConfigure.Checked = aForm.F_Customize;
                    chkFDayPilotAutoRefresh.Checked = aForm.F_AllowQuickFilter;
                    chkFDayPilotChnageView.Checked = aForm.F_AllowSorting;
                    chkFDayPilotChangeStyle.Checked = aForm.F_AllowEditPopUp;
                    chkDayPilotShowNavigator.Checked = aForm.F_AllowEditGrid;
                    try
                    {
                        // The event editor object reuses F_Child, and the resource object below
                        // reuses F_UpdateObject. Each uses the same guard against a value that is
                        // not in the list.
                        ddlFEditObj.SelectedValue = aForm.F_Child;
                    }
                    catch (Exception ex) { }
                    try
                    {
                        ddlFEditResoureObj.SelectedValue = aForm.F_UpdateObject;
                    }
                    catch (Exception ex) { }
                    #region Form Type Specifity

                    // Static HTML forms hide the update object, child object and grid-related
                    // options, and every other type shows them. Both branches set each control, so
                    // visibility from an earlier load of another form type does not carry over.
                    switch (aForm.__ObjType)
                    {
                        case dtVS_Forms.eFormType.StaticHTML:
                            {
                                lblFUpdateObject.Visible = false;
                                ddlFUpdateObject.Visible = false;
                                ibtGetFUpdateObject.Visible = false;
                                lblChild.Visible = false;
                                ddlChild.Visible = false;
                                ibtGetChild.Visible = false;
                                chkFCustomize.Visible = false;
                                chkAllowSorting.Visible = false;
                                chkAllowQuickFilter.Visible = false;
                                chkAllowEditGrid.Visible = false;
                                chkB2.Visible = false;
                                break;
                            }
                        default:
                            {
                                lblFUpdateObject.Visible = true;
                                ddlFUpdateObject.Visible = true;
                                ibtGetFUpdateObject.Visible = true;
                                lblChild.Visible = true;
                                ddlChild.Visible = true;
                                ibtGetChild.Visible = true;
                                chkFCustomize.Visible = true;
                                chkAllowSorting.Visible = true;
                                chkAllowQuickFilter.Visible = true;
                                chkAllowEditGrid.Visible = true;
                                chkB2.Visible = true;
                                break;
                            }
                    }


                    #endregion
                }
                else
                {
                    // When the record is missing, the editor is emptied rather than left showing
                    // the previous form.
                    doClearForm();
                }
                // Runs after both the loaded and the cleared case, but not when an exception was
                // thrown above.
                SetCurrentTabForm();
            }
            catch (Exception Ex)
            {
                // The exception message is HTML-encoded before it is written, so its text shows as
                // it is inside the red bold tag.
                Response.Write("<b style=\"color:red;\">" + HttpUtility.HtmlEncode(Ex.Message) + "</b>");
            }
        }

        /// <summary>
        /// Makes a value fit for a query string inside single-quoted HTML attributes and JavaScript
        /// strings. Null or empty gives "". Otherwise the value is URL-encoded and any apostrophe
        /// left over becomes %27, so "a b'c" becomes "a+b%27c".
        /// </summary>
        private static string UrlParam(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            return HttpUtility.UrlEncode(value).Replace("'", "%27");
        }
        #endregion
    }
}
