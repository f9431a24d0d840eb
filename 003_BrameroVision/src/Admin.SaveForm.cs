/*
 * Edits the stored form-definition record named by CurrentForm from the Admin page's editor
 * controls. doClearForm resets every listed control to a default. doSaveForm loads the record, or
 * starts a new dtVS_Forms when none exists, copies each control value into it, parses the numeric
 * boxes as integers, applies extra settings when the form type is calendar, then calls DB_Update.
 * doDeleteForm removes the record and then its rights rows. Save and delete share lblFormInfo for
 * their status line, coloured from mySettings, and both read CurrentForm, so it must point at the
 * intended form before either runs.
 */
#define FORMINDEBUG
#define DEBUG
#define Ajax

using System;
using System.Web;
using System.Web.Security;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

using Bramero.Tools;
using Bramero.Base.BaseClass;
using Bramero.Crystal;

using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;


namespace Bramero.Vision
{
    public partial class Admin : VisionAdminBasePage
    {
        #region private void doClearForm()

        /// <summary>
        /// Puts the editor back to a blank state by resetting text boxes, checkboxes and lists.
        /// Numeric boxes get "0", or "-1" for edit-area height and timeline group width, instead of
        /// empty text. doSaveForm parses GridHeaderHeight, PageSize, TLGroupWidth, RowHeight and
        /// DBTab without an empty fallback, so a save right after a clear still parses. ddlFType
        /// and the calendar-only checkboxes are not touched here.
        /// </summary>
        private void doClearForm()
        {
            txtFFormName.Text = "";
            txtFTitle.Text = "";
            txtFQueryStringFieldID.Text = "";
            txtFQueryStringGridFieldID.Text = "";
            txtFQueryStringFieldUserID.Text = "";
            txtFRegisterVariable.Text = "";
            txtFSQLSelect.Text = "";
            txtFSQLGridSelect.Text = "";
            txtFAddWhere.Text = "";
            txtFSQLUpdate.Text = "";
            txtFSQLDelete.Text = "";
            txtFEditAreaHeight.Text = "-1";
            txtFEditAreaWidth.Text = "0";
            txtFGridHeight.Text = "0";
            txtFGridWidth.Text = "0";
            // chkFInDebug is the only checkbox this method leaves checked; every other checkbox
            // here is cleared.
            chkFInDebug.Checked = true;
            chkFHorizontalForms.Checked = false;
            chkFShowSaveButton.Checked = false;
            chkFShowNewButton.Checked = false;
            chkFShowDeleteButton.Checked = false;
            ddlFPopupFieldReturn.SelectedValue = string.Empty;
            txtFGridHeaderHeight.Text = "0";
            chkFShowGrid.Checked = false;
            chkFShowTree.Checked = false;
            txtFTableName.Text = "";
            txtFTablePrefix.Text = "";
            txtFSQLTreeSelect.Text = "";
            chkFAllowExcelExport.Checked = false;
            txtFButtonTextNew.Text = "";
            txtFButtonTextDelete.Text = "";
            txtFButtonTextSave.Text = "";
            ddlFFieldTreeDescription.SelectedValue = string.Empty;
            ddlFFieldTreeParentID.SelectedValue = string.Empty;
            ddlFFieldTreeID.SelectedValue = string.Empty;
            txtFFormDescription.Text = "";
            chkFOvervrieDefaultByLink.Checked = false;
            txtPreLoadDefault.Text = "";
            txtAdminWhere.Text = "";
            txtUserWhere.Text = "";
            txtPageSize.Text = "0";
            chkAllowSorting.Checked = false;
            chkAllowPagging.Checked = false;
            chkShowFilter.Checked = false;
            ddlFUpdateObject.SelectedValue = string.Empty;
            chkShowDataSpy.Checked = false;
            txtAltSavePrompt.Text = "";
            txtAltRequirePrompt.Text = "";
            txtAltRecCountPrompt.Text = "";
            chkDisableSGWhere.Checked = false;
            chkDisableSOWhere.Checked = false;
            chkShowTLine.Checked = false;
            txtTLGroupWidth.Text = "-1";
            txtRowHeight.Text = "0";
            chkRemHTMLTag.Checked = false;
            chkFMultiSelect.Checked = false;
            chkFAddNewIfEmpty.Checked = false;
            txtStartupCmd.Text = "";
            chkNoSSAW.Checked = false;
            chkNoSOAW.Checked = false;
            chkAllowQuickFilter.Checked = false;
            txtFTreeWidth.Text = "0";
            txtFTreeHeight.Text = "0";
            txtCustOrder.Text = "";
            txtTreeNullValue.Text = "";
            chkLGT.Checked = false;
            txtPWidth.Text = "0";
            txtPHeight.Text = "0";
            // ddlChild and ddlFGroupID are reset by position, to their first item, rather than by
            // matching a value.
            ddlChild.SelectedIndex = 0;
            txtDBTab.Text = "0";
            chkShowHelp.Checked = false;
            txtFRegisterVariableFromQS.Text = "";
            chkFHideErr.Checked = false;
            txtSectionsNames.Text = "";
            ddlFGroupID.SelectedIndex = 0;
            chkAutoPageOff.Checked = false;
            chkToTrans.Checked = false;
            txtP1.Text = "";
            txtP2.Text = "";
            chkB1.Checked = false;
            chkB2.Checked = false;
            chkHideTitle.Checked = false;
            chkDynamicTitle.Checked = false;
            chkAllowEditGrid.Checked = false;
            chkEditDataspy.Checked = false;
            chkFCustomize.Checked = false;
            chkNoLoadList.Checked = false;
            txtCondFormatGrid.Text = "";
            chkEnableSystemTran.Checked = false;
            chkTryCatchSQL.Checked = false;
            chkShowDayPilot.Checked = false;
            chkNoReset.Checked = false;
            txtFDayPilotWidth.Text = "0";
            txtFDayPilotHeight.Text = "0";
            txtSQLTLine.Text = "";
            chkFTLinePostback.Checked = false;
            chkAllowChangePK.Checked = false;
            chkAllowNoLogin.Checked = false;
            txtFFilterOnChange.Text = "";
            ddlDefFField.SelectedValue = string.Empty;
            ddlFFieldTreeTooltipID.SelectedValue = string.Empty;
            // The clear selects "0", while doSaveForm stores 2 when this list has no ARxValue.
            ddlFCurrentFilterCond.SelectedValue = "0";
            txtFp3.Text = "";
            txtFp4.Text = "";
            txtFWorkflowID.Text = "";
            chkFb3.Checked = false;
            chkFb4.Checked = false;
            chkFConfirmChanges.Checked = false;


            // Clearing the label removes the timestamped result of any earlier save or delete.
            lblFormInfo.Text = "";
        }
        #endregion
        #region private void doSaveForm()

        /// <summary>
        /// Creates or updates the form record from the editor. Any exception thrown on the way,
        /// from a lookup, a parse or DB_Update, ends in the outer catch, which shows ex.Message in
        /// lblFormInfo and does not rethrow. When a failure happens before DB_Update, the values
        /// copied so far stay only on the in-memory object.
        /// </summary>
        private void doSaveForm()
        {
            try
            {

                // When CurrentForm has no stored record, a fresh object is filled instead. The
                // same DB_Update call at the end handles both cases.
                dtVS_Forms tmp = Bramero.Vision.Lib.Data.dtVS_Forms.DB_GetByID(CurrentForm);
                if (tmp == null)
                {
                    tmp = new Bramero.Vision.Lib.Data.dtVS_Forms();
                }

                // The record's ID comes from the name text box, not from CurrentForm.
                tmp.F_FormID = txtFFormName.Text;
                tmp.F_Title = txtFTitle.Text;
                tmp.F_QueryStringFieldID = txtFQueryStringFieldID.Text;
                tmp.F_QueryStringGridFieldID = txtFQueryStringGridFieldID.Text;
                tmp.F_QueryStringFieldUserID = txtFQueryStringFieldUserID.Text;
                tmp.F_RegisterVariable = txtFRegisterVariable.Text;
                tmp.F_SQLSelect = txtFSQLSelect.Text;
                tmp.F_SQLGridSelect = txtFSQLGridSelect.Text;
                tmp.F_AddWhere = txtFAddWhere.Text;
                tmp.F_SQLUpdate = txtFSQLUpdate.Text;
                tmp.F_SQLDelete = txtFSQLDelete.Text;
                // Empty text falls back to "0", so "" stores 0 and "300" stores 300. Text that is
                // not an integer, such as "300px", throws FormatException, which goes to the outer
                // catch before anything is written.
                tmp.F_EditAreaHeight =
                    int.Parse(txtFEditAreaHeight.Text != "" ? txtFEditAreaHeight.Text : "0");
                tmp.F_EditAreaWidth =
                    int.Parse(txtFEditAreaWidth.Text != "" ? txtFEditAreaWidth.Text : "0");
                tmp.F_GridHeight =
                    int.Parse(txtFGridHeight.Text != "" ? txtFGridHeight.Text : "0");
                tmp.F_GridWidth =
                    int.Parse(txtFGridWidth.Text != "" ? txtFGridWidth.Text : "0");


                // The stored F_IsVirtualTable flag is fed from the checkbox named
                // chkFHorizontalForms.
                tmp.F_IsVirtualTable = chkFHorizontalForms.Checked;
                tmp.F_InDebug = chkFInDebug.Checked;
                tmp.F_ShowSaveButton = chkFShowSaveButton.Checked;
                tmp.F_ShowNewButton = chkFShowNewButton.Checked;
                tmp.F_ShowDeleteButton = chkFShowDeleteButton.Checked;
                tmp.F_PopupReturn = ddlFPopupFieldReturn.SelectedValue.ToString();
                // This parse has no empty fallback. An empty box throws here, which skips every
                // later assignment and the DB_Update call. PageSize, TLGroupWidth, RowHeight and
                // DBTab below behave the same way.
                tmp.F_GridHeaderHeight = int.Parse(txtFGridHeaderHeight.Text);
                tmp.F_ShowGrid = chkFShowGrid.Checked;
                tmp.F_ShowTree = chkFShowTree.Checked;
                tmp.F_TableName = txtFTableName.Text;
                tmp.F_TablePrefix = txtFTablePrefix.Text;
                tmp.F_SQLTreeSelect = txtFSQLTreeSelect.Text;
                tmp.F_AllowExcelExport = chkFAllowExcelExport.Checked;
                tmp.F_ButtonTextNew = txtFButtonTextNew.Text;
                tmp.F_ButtonTextDelete = txtFButtonTextDelete.Text;
                tmp.F_ButtonTextSave = txtFButtonTextSave.Text;
                tmp.F_FieldTreeDescription = ddlFFieldTreeDescription.SelectedValue.ToString();
                tmp.F_FieldTreeID = ddlFFieldTreeID.SelectedValue.ToString();
                tmp.F_FieldTreeParentID = ddlFFieldTreeParentID.SelectedValue.ToString();
                tmp.F_FormDescription = txtFFormDescription.Text;
                // The checkbox value is copied as is into F_NoOverrideDefaulByLink, with no
                // inversion.
                tmp.F_NoOverrideDefaulByLink = chkFOvervrieDefaultByLink.Checked;
                tmp.F_PreLoadDefault = txtPreLoadDefault.Text;
                tmp.F_AdminWhere = txtAdminWhere.Text;
                tmp.F_UserWhere = txtUserWhere.Text;
                tmp.F_PageSize = int.Parse(txtPageSize.Text);
                tmp.F_AllowSorting = chkAllowSorting.Checked;
                tmp.F_AllowPagging = chkAllowPagging.Checked;
                tmp.F_ShowFilter = chkShowFilter.Checked;
                // For calendar forms this value can be replaced later by ddlFEditResoureObj.
                tmp.F_UpdateObject = ddlFUpdateObject.SelectedValue;
                tmp.F_ShowDataSpy = chkShowDataSpy.Checked;
                tmp.F_AltSavePrompt = txtAltSavePrompt.Text;
                tmp.F_AltRequirePrompt = txtAltRequirePrompt.Text;
                tmp.F_AltRecCountPrompt = txtAltRecCountPrompt.Text;
                tmp.F_DisableSGWhere = chkDisableSGWhere.Checked;
                tmp.F_DisableSOWhere = chkDisableSOWhere.Checked;
                // F_ObjType is set here, before the calendar branch at the end reads __ObjType.
                tmp.F_ObjType = ddlFType.SelectedValue;
                tmp.F_ShowTLine = chkShowTLine.Checked;
                tmp.F_TLGroupWidth = int.Parse(txtTLGroupWidth.Text);
                tmp.F_RowHeight = int.Parse(txtRowHeight.Text);
                tmp.F_RemHTMLTag = chkRemHTMLTag.Checked;
                tmp.F_MultiSelect = chkFMultiSelect.Checked;
                tmp.F_AddNewIfEmpty = chkFAddNewIfEmpty.Checked;
                tmp.F_StartupCmd = txtStartupCmd.Text;
                tmp.F_NoSOAW = chkNoSOAW.Checked;
                tmp.F_NoSSAW = chkNoSSAW.Checked;
                tmp.F_AllowQuickFilter = chkAllowQuickFilter.Checked;
                // Tree, popup and DayPilot sizes use the same empty-to-"0" fallback as the
                // edit-area and grid sizes above.
                tmp.F_TreeWidth = int.Parse(txtFTreeWidth.Text != "" ? txtFTreeWidth.Text : "0");
                tmp.F_TreeHeight = int.Parse(txtFTreeHeight.Text != "" ? txtFTreeHeight.Text : "0");
                tmp.F_CustOrder = txtCustOrder.Text;
                tmp.F_TreeNullValue = txtTreeNullValue.Text;
                tmp.F_LGT = chkLGT.Checked;
                tmp.F_pHeight = int.Parse(txtPHeight.Text != "" ? txtPHeight.Text : "0");
                tmp.F_pWidth = int.Parse(txtPWidth.Text != "" ? txtPWidth.Text : "0");
                // For calendar forms this value can be replaced later by ddlFEditObj.
                tmp.F_Child = ddlChild.SelectedValue;
                tmp.F_DBTab = int.Parse(txtDBTab.Text);
                tmp.F_ShowHelp = chkShowHelp.Checked;
                tmp.F_QSVariable = txtFRegisterVariableFromQS.Text;
                tmp.F_HideErr = chkFHideErr.Checked;
                tmp.F_SectionName = txtSectionsNames.Text;
                tmp.F_GroupID = ddlFGroupID.SelectedValue;
                tmp.F_AutoPageOff = chkAutoPageOff.Checked;
                tmp.F_ToTrans = chkToTrans.Checked;
                tmp.F_p1 = txtP1.Text;
                tmp.F_p2 = txtP2.Text;
                tmp.F_b1 = chkB1.Checked;
                tmp.F_b2 = chkB2.Checked;
                tmp.F_HideTitle = chkHideTitle.Checked;
                tmp.F_DynamicTitle = chkDynamicTitle.Checked;
                tmp.F_AllowEditGrid = chkAllowEditGrid.Checked;
                tmp.F_EditDataspy = chkEditDataspy.Checked;
                // A null ARxValue stores an empty string, so ToString is never called on null.
                tmp.F_DefFField = ddlDefFField.ARxValue != null ? ddlDefFField.ARxValue.ToString() : "";
                tmp.F_Customize = chkFCustomize.Checked;
                tmp.F_NoLoadList = chkNoLoadList.Checked;
                tmp.F_ShowDayPilot = chkShowDayPilot.Checked;
                tmp.F_NoReset = chkNoReset.Checked;
                tmp.F_DayPilotWidth = int.Parse(txtFDayPilotWidth.Text != "" ? txtFDayPilotWidth.Text : "0");
                tmp.F_DayPilotHeight = int.Parse(txtFDayPilotHeight.Text != "" ? txtFDayPilotHeight.Text : "0");
                tmp.F_SQLTLine = txtSQLTLine.Text;
                tmp.F_TLinePostback = chkFTLinePostback.Checked;
                tmp.F_AllowChangePK = chkAllowChangePK.Checked;
                tmp.F_AllowNoLogin = chkAllowNoLogin.Checked;
                tmp.F_FilterOnChange = txtFFilterOnChange.Text;
                // A null ARxValue parses the fallback "2". A list with no value therefore stores
                // 2. A non-numeric ARxValue throws into the outer catch.
                tmp.F_CurrentFilterCond =
                    int.Parse(ddlFCurrentFilterCond.ARxValue != null
                    ?
                    ddlFCurrentFilterCond.ARxValue.ToString()
                    :
                    "2"
                    );
                tmp.F_p3 = txtFp3.Text;
                tmp.F_p4 = txtFp4.Text;
                tmp.F_WorkflowID = txtFWorkflowID.Text;
                tmp.F_b3 = chkFb3.Checked;
                tmp.F_b4 = chkFb4.Checked;
                tmp.F_ConfirmChanges = chkFConfirmChanges.Checked;

                // Each of these three assignments has its own empty catch. A failure in one is
                // swallowed, and the remaining assignments and the save still run.
                try
                {
                    tmp.F_CondFormatGrid = txtCondFormatGrid.Text;
                }
                catch { }
                try
                {
                    tmp.F_TryCatchSQL = chkTryCatchSQL.Checked;
                }
                catch { }
                try
                {
                    tmp.F_EnableSystemTran = chkEnableSystemTran.Checked;
                }
                catch { }

                tmp.F_FieldTreeTooltipID = ddlFFieldTreeTooltipID.ARxValue != null ? ddlFFieldTreeTooltipID.ARxValue.ToString() : "";

                // The record is stamped with the ID of the logged-in admin on every save, new or
                // existing.
                tmp.F__UserID = LoginUser.UserID;

                // These settings are written only when the object reports the calendar type. For
                // other types the DayPilot flags keep whatever the loaded record held.
                if (tmp.__ObjType == dtVS_Forms.eFormType.calendar)
                {
                    tmp.__DayPilotShowConfigure = chkDayPilotShowConfigure.Checked;
                    tmp.__DayPilotAutoRefresh = chkFDayPilotAutoRefresh.Checked;
                    tmp.__DayPilotChangeView = chkFDayPilotChnageView.Checked;
                    tmp.__DayPilotChangeStyle = chkFDayPilotChangeStyle.Checked;
                    tmp.__DayPilotShowNavigator = chkDayPilotShowNavigator.Checked;

                    // If reading ddlFEditObj throws, the exception is ignored and F_Child keeps
                    // the ddlChild value set earlier.
                    try
                    {
                        tmp.F_Child = ddlFEditObj.SelectedValue;
                    }
                    catch (Exception) { }

                    // Likewise, a failure here leaves F_UpdateObject at the ddlFUpdateObject
                    // value.
                    try
                    {
                        tmp.F_UpdateObject = ddlFEditResoureObj.SelectedValue;
                    }
                    catch (Exception) { }
                }

                // The section-names dialog link carries F_SectionName Base64-encoded in the query
                // string. It is updated before DB_Update, so it already reflects the new names
                // even when the update then fails.
                ibtSectionsNames.ARxModalFormLink =
                    "SectionNames.aspx?Data=" + Bramero.Base.BaseClass.Shareds.Base64Encode(tmp.F_SectionName);

                // Reached only when every earlier parse succeeded. An exception here also lands in
                // the outer catch, and the success message below is skipped.
                tmp.DB_Update();

                // The success line is the short date, the long time and the datasaved_ok admin
                // message for the logged-in user. GetAdminMsg receives a fixed fallback text as
                // its third argument.
                lblFormInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblFormInfo.Text =
                    DateTime.Now.ToShortDateString() + " " +
                    DateTime.Now.ToLongTimeString() + " - " +
                    mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.datasaved_ok, "Dane zapisano.");
            }
            catch (Exception ex)
            {
                // The error colour and the raw exception text replace any earlier status.
                lblFormInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblFormInfo.Text = ex.Message;
            }
        }
        #endregion

        #region private void doDeleteForm()

        /// <summary>
        /// Deletes the form record for CurrentForm and then its rights rows, in that order. If
        /// DB_Remove throws, DB_RemoveByFormID is not reached and the rights rows remain. Errors
        /// are shown in lblFormInfo rather than rethrown.
        /// </summary>
        private void doDeleteForm()
        {
            try
            {
                dtVS_Forms.DB_Remove(CurrentForm);
                dtVS_Rights.DB_RemoveByFormID(CurrentForm);

                lblFormInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                // The delete message is a fixed string, not looked up through GetAdminMsg as the
                // save message is.
                lblFormInfo.Text =
                    DateTime.Now.ToShortDateString() + " " +
                    DateTime.Now.ToLongTimeString() + " - " +
                    "Usunięto formatkę.";
            }
            catch (Exception ex)
            {
                lblFormInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblFormInfo.Text = ex.Message;
            }
        }
        #endregion
    }
}
