/*
 * Loads one form field's stored definition into the admin page's field editor, or resets the
 * editor to defaults when no definition is found. doLoadControl looks the field up by
 * CurrentControl and CurrentForm, copies each stored property into the matching text box, checkbox
 * or drop-down, and points the modal-editor buttons at configuration pages for that form.
 * doClearControl holds the default values used for an empty or new field. In both cases the method
 * then checks VS_Rights for rights on the field and finally calls setCurrentTabControl. Both
 * methods read or write the shared CurrentForm page state.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Bramero.Base;
using Bramero.Base.BaseClass;
using Bramero.Vision.Lib;
using Bramero.Tools.DataAccess;
using System.Web.Services;
using Bramero.Vision.Lib.Data;
using Bramero.Tools;
using Bramero.Base.Configuration;
using Bramero.Base.Controls;
using Configure = Bramero.Base.Configuration.Configure;
using Shareds = Bramero.Base.BaseClass.Shareds;


namespace Bramero.Vision
{
    public partial class Admin : VisionAdminBasePage
    {
        /// <summary>
        /// Fills the field editor for the pair (CurrentForm, CurrentControl). It runs the rights
        /// query and tab selection whether or not the field was found.
        /// </summary>
        private void doLoadControl()
        {
            // A null result means no stored field matches, and control passes to doClearControl
            // instead of filling the editor.
            dtVS_FormFields fType = dtVS_FormFields.DB_GetByID(CurrentControl, CurrentForm);
            string url;
            if (fType != null)
            {
                url = "http://" + Request.Url.Authority + (Request.ApplicationPath == "/" ? "" : Request.ApplicationPath);

                // CurrentForm is replaced by the field's own form ID, so the links, modal pages
                // and rights query below all use the form the field belongs to.
                CurrentForm = fType.F_FormID;
                 
                 // The Test link opens SimplePopup in a new tab, while the parameters link opens
                 // Parameters.aspx in a sized popup window. Its label comes from the admin message
                 // text for eMsg.Param.
                 litLinkControl.Text = "<a href='" + url + "/SimplePopup.aspx?FID=" + fType.F_FormID
                     + "' target='_blank'>Test</a> <a href=\"javascript:void(0);\" onclick=\"window.open('" + url + "/Parameters.aspx?FID=" + fType.F_FormID + "','','top=300 left=300 width=550 height=400,scrollbars=yes,menubar=no,resizable=yes');\" >"
                     + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Param, "Parametry")
                     + "</a>";

                // The debug checkbox reflects the form record, not the field; the form is looked
                // up by the field's form ID without a null check.
                dtVS_Forms frm = dtVS_Forms.DB_GetByID(fType.F_FormID);
                chkDebugControl.Checked = frm.F_InDebug;
                txtCaption.Text = fType.F_Caption;
                txtCaptionWidth.Text = fType.F_CaptionWidth.ToString();
                txtControlSource.Text = fType.F_ControlSource;
                txtControlWitdh.Text = fType.F_ControlWidth.ToString();
                txtDataTypeSQL.Text = fType.F_DataTypeSQL;
                txtDefaultValue.Text = fType.F_DefaultValue;
                txtFieldID.Text = fType.F_FieldID;
                txtFieldName.Text = fType.F_FieldName;
                txtFormID.Text = fType.F_FormID;
                txtLength.Text = fType.F_Length.ToString();
                txtNoColspan.Text = fType.F_NoColspan.ToString();
                txtNoColumn.Text = fType.F_NoColumn.ToString();
                txtNoRow.Text = fType.F_NoRow.ToString();
                txtReadOnlyQuery.Text = fType.F_ReadOnlyQuery;
                txtRequireQuery.Text = fType.F_RequireQuery;
                // txtShortCut is filled from F_TableName.
                txtShortCut.Text = fType.F_TableName;
                txtTextColumns.Text = fType.F_TextColumns.ToString();
                txtTextRows.Text = fType.F_TextRows.ToString();
                txtTooltip.Text = fType.F_Tooltip;
                txtValidateQuery.Text = fType.F_ValidateQuery;
                txtValidateQueryMessage.Text = fType.F_ValidateErrMessage;
                txtVisibleQuery.Text = fType.F_VisibleQuery;
                txtInGrid.Text = fType.F_GridColIndex.ToString();
                txtGridColWitdh.Text = fType.F_GridColWidth.ToString();
                txtCDisplayGridFormat.Text = fType.F_DisplayGridFormat;
                txtCDisplayFieldFormat.Text = fType.F_DisplayFieldFormat;
                txtCGridHeaderText.Text = fType.F_GridColCaption;
                // Both assignments share one try, so if the first throws the second is skipped,
                // and any failure leaves the earlier selections in place.
                try
                {
                    ddlControlType.ARxValue = fType.F_ControlType.ToString();
                    ddlDatatype.ARxValue = fType.F_DataType;
                }
                catch (Exception) { }
                chkPK.Checked = fType.F_IsPK;
                chkReadOnly.Checked = fType.F_ReadOnly;
                chkRequire.Checked = fType.F_Require;
                chkVisible.Checked = fType.F_Visible;
                chkGridPK.Checked = fType.F_GridPk;
                chkNotUse.Checked = fType.F_NotUse;

                chkAllowFilter.Checked = fType.F_AllowFilter;
                chkAllowSort.Checked = fType.F_AllowSort;

                txtCallbackMessage.Text = fType.F_CallbackMessage;
                txtCallbackQuery.Text = fType.F_CallbackQuery;

                try
                {
                    // A standard DropDownList throws when SelectedValue names an item not in its
                    // list; the empty catch keeps the previous alignment instead.
                    ddlGridAllign.SelectedValue = fType.F_GridAllign;
                }
                catch (Exception) { }
                try
                {
                    ddlCaptionAlign.SelectedValue = fType.F_CaptionAlign;
                }
                catch (Exception) { }
                ddlCaptionVAlign.ARxValue = fType.F_CaptionVAlign;
                try
                {
                    // Setting Text on a list control selects the item with that value, so an
                    // unknown panel group is ignored here as well.
                    ddlPanelGroup.Text = fType.F_PanelGroup;
                }
                catch (Exception) { }
                txtFieldDesc.Text = fType.F_FieldDesc;
                chkAllowReportParam.Checked = fType.F_AllowReportParam;
                try
                {
                    ddlTextTransform.SelectedValue = fType.F_TextTransform.ToString();
                }
                catch (Exception) { }
                txtControlHeight.Text = fType.F_ControlHeight.ToString();
                txtInputMask.Text = fType.F_InputMask;
                chkAutopostback.Checked = fType.F_Autopostback;

                chkRegisterInJS.Checked = fType.F_RegisterInJS;
                txtJSVariable.Text = fType.F_JSVariable;
                ddlTLType.ARxValue = fType.F_TLType;
                chkExFromWhere.Checked = fType.F_ExFromWhere;
                chkTreePK.Checked = fType.F_TreePK;
                chkIfFilter.Checked = fType.F_IsFilter;

                chkACEnable.Checked = fType.F_ACEnable;
                txtServicePath.Text = fType.F_ServicePath;
                txtServiceMethod.Text = fType.F_ServiceMethod;
                txtMinimumPrefixLength.Text = fType.F_MinimumPrefixLength.ToString();
                txtCompletionSetCount.Text = fType.F_CompletionSetCount.ToString();
                txtACSql.Text = fType.F_ACSql;
                txtOnChange.Text = fType.F_OnChange;

                chkIs2Dir.Checked = fType.F_Is2Dir;

                txtpHtml.Text = fType.F_phtml;
                txtsHtml.Text = fType.F_shtml;
                txtCP1.Text = fType.F_p1;
                txtCP2.Text = fType.F_p2;
                chkCB1.Checked = fType.F_b1;
                chkCB2.Checked = fType.F_JSRegControl;

                chkEditOnGrid.Checked = fType.F_EditOnGrid;
                 
                chkShowTooltip.Checked = fType.F_ShowTooltip;
                chkNoCustomize.Checked = fType.F_NoCustomize;
                
                // Any exception while reading these properties or setting the controls is ignored,
                // leaving each control with its earlier value.
                try
                {
                    chkIsComputed.Checked = fType.F_IsComputed;
                }
                catch { }
                try
                {
                    chkNoUseRSTATUS.Checked = fType.F_NoUseRSTATUS;
                }
                catch { }
                try
                {
                    txtNoRowspan.Text = fType.F_NoRowspan.ToString();
                }
                catch { }

                // The filter flag takes precedence: if both flags are set, only the filter design
                // button is shown. This method only turns these buttons on; it never hides the
                // design buttons or shows btnFieldName again.
                if (fType.F_IsFilter)
                {
                    btnIsFilterDesign.Visible = true;
                    btnFieldName.Visible = false;
                }
                else if (fType.F_ExFromWhere)
                {
                    btnExFromWhereDesign.Visible = true;
                    btnFieldName.Visible = false;
                }

                txtCtrlStyle.Text = fType.F_CtrlStyle;
                ddlDynCaption.ARxValue = fType.F_DynCaption;
                ddlDynToolTip.ARxValue = fType.F_DynTooltip;

                txtSrcTableName.Text = fType.F_SrcTableName;
                txtSrcFieldName.Text = fType.F_SrcFieldName;

                txtCJSKeyUp.Text = fType.F_JSOnKeyUp;
                txtCJSBlur.Text = fType.F_JSOnBlur;
                txtCJSOnClick.Text = fType.F_JSOnClick;
                txtCJSOnFocus.Text = fType.F_JSOnFocus;
                txtCJSOnDblClick.Text = fType.F_JSOnDblClick;

                txtCWorkflowType.Text = fType.F_WorkflowType;
                txtCp5.Text = fType.F_p5;
                txtCp6.Text = fType.F_p6;
                chkCb3.Checked = fType.F_b3;
                chkCb4.Checked = fType.F_b4;
                chkToCompare.Checked = fType.F_ToCompare;

                // Each modal link carries CurrentForm, which by this point holds the field's own
                // form ID.
                btnACSql.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm;
                btnCallbackQuery.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm;
                imbDefaultReg.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm;
                // The validation query text is appended to the link as it stands, whereas the
                // OnChange script below is Base64-encoded before it goes into the link.
                btnValidatePop.ARxModalFormLink = "MaskConfigure.aspx?DATA=" + txtValidateQuery.Text;
                btnIsFilterDesign.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm + "&add=1";
                btnOnChange.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm + "&Type=BTC&Data=" + Shareds.Base64Encode(txtOnChange.Text);

                // These buttons open SourceConfig with editor=js for the JavaScript fields.
                ibtnCP3.ARxModalFormLink = "SourceConfig.aspx?editor=js&FID=" + CurrentForm;
                ibtnCP4.ARxModalFormLink = "SourceConfig.aspx?editor=js&FID=" + CurrentForm;
                ibtnCJSOnClick.ARxModalFormLink = "SourceConfig.aspx?editor=js&FID=" + CurrentForm;
                ibtnCJSOnFocus.ARxModalFormLink = "SourceConfig.aspx?editor=js&FID=" + CurrentForm;
                ibtnCJSOnDblClick.ARxModalFormLink = "SourceConfig.aspx?editor=js&FID=" + CurrentForm;

                ibtObjFOperationSQL.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm; 
                ibtnGridFOperationSQL.ARxModalFormLink = "SourceConfig.aspx?FID=" + CurrentForm;

            }
            else
            {
                // No stored field was found, so the editor is reset to defaults; CurrentForm keeps
                // its previous value.
                doClearControl();
            }

            // IF EXISTS always returns a single row holding 1 or 0, so the check at row 0, column
            // 0 below always has a value to read. The ?? "" fallbacks give every parameter a
            // value, and a missing form or field then simply finds no match.
            string sql = "IF EXISTS (SELECT * FROM VS_Rights WHERE FormID = @FormID AND FieldID = @FieldID) SELECT 1 ELSE SELECT 0";
            DataSet ds = new DataSet();
            SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, sql, ds, new string[] { "t" },
                new SqlParameter("@FormID", CurrentForm ?? ""),
                new SqlParameter("@FieldID", CurrentControl ?? ""));
            // The rights button is only ever made visible here, never hidden, so its visibility
            // before this call stays when no rights exist.
            if (ds.Tables[0].DefaultView[0][0].ToString() == "1")
            {
                btnControlRights.Visible = true;
            }
            
            // Tab selection runs last, after the editor has been filled or cleared.
            setCurrentTabControl();          

        }
       

        /// <summary>
        /// Resets every editor control to the default for a new field: widths default to 100, row
        /// and column indexes to 0, and visibility, filtering and sorting are switched on.
        /// </summary>
        private void doClearControl()
        {

            txtCaption.Text = "";
            txtCaptionWidth.Text = "100";
            txtControlSource.Text = "";
            txtControlWitdh.Text = "100";
            txtDataTypeSQL.Text = "";
            txtDefaultValue.Text = "";
            txtFieldID.Text = "";
            txtFieldName.Text = "";
            // The form ID stays as the current form, so a new field is created under it.
            txtFormID.Text = CurrentForm;
            txtLength.Text = "0";
            txtNoColspan.Text = "0";
            txtNoColumn.Text = "0";
            txtNoRow.Text = "0";
            txtReadOnlyQuery.Text = "";
            txtRequireQuery.Text = "";
            txtShortCut.Text = "";
            txtTextColumns.Text = "";
            txtTextRows.Text = "";
            txtTooltip.Text = "";
            txtValidateQuery.Text = "";
            txtValidateQueryMessage.Text = "";
            txtVisibleQuery.Text = "";
            txtInGrid.Text = "0";
            txtGridColWitdh.Text = "0";
            txtCDisplayFieldFormat.Text = "";
            txtCDisplayGridFormat.Text = "";
            txtCGridHeaderText.Text = "";
            // A new field starts as a TextBox control holding String data.
            ddlControlType.SelectedValue = dtVS_FormFields.eControlType.TextBox.ToString();
            ddlDatatype.ARxValue = "String";
            chkPK.Checked = false;
            chkReadOnly.Checked = false;
            chkRequire.Checked = false;
            chkVisible.Checked = true;
            chkGridPK.Checked = false;
            chkNotUse.Checked = false;
            chkAllowFilter.Checked = true;
            chkAllowSort.Checked = true;
            txtCallbackMessage.Text = "";
            txtCallbackQuery.Text = "";
            ddlCaptionAlign.SelectedValue = "";
            ddlCaptionVAlign.SelectedIndex = 0;
            txtFieldDesc.Text = "";
            chkAllowReportParam.Checked = false;
            ddlTextTransform.SelectedValue = "0";
            txtControlHeight.Text = "";
            txtInputMask.Text = "";
            chkAutopostback.Checked = false;

            chkRegisterInJS.Checked = false;
            txtJSVariable.Text = "";
            ddlTLType.SelectedIndex = 0;
            chkExFromWhere.Checked = false;

            // When view 1 of mvMain is active, the debug flag is copied from the form-level
            // checkbox; otherwise the checkbox keeps its current state.
            chkDebugControl.Checked = mvMain.ActiveViewIndex == 1 ? chkFInDebug.Checked : chkDebugControl.Checked;
            chkTreePK.Checked = false;
            chkIfFilter.Checked = false;

            chkACEnable.Checked = false;
            txtServicePath.Text = "";
            txtServiceMethod.Text = "";
            txtMinimumPrefixLength.Text = "";
            txtCompletionSetCount.Text = "";
            txtACSql.Text = "";
            txtOnChange.Text = "";

            chkIs2Dir.Checked = false;
            txtpHtml.Text = "";
            txtsHtml.Text = "";
            txtCP1.Text = "";
            txtCP2.Text = "";
            chkCB1.Checked = false;
            chkCB2.Checked = false;

            chkEditOnGrid.Checked = false;
             
            chkShowTooltip.Checked = false;
            chkNoCustomize.Checked = false;
            
            chkNoUseRSTATUS.Checked = false;
            chkIsComputed.Checked = false;
            txtNoRowspan.Text = "0";
            // Only this method clears lblControlInfo; doLoadControl never sets it.
            lblControlInfo.Text = "";
            txtCtrlStyle.Text = "";
            // The dynamic caption and tooltip lists fall back to their first entry.
            ddlDynCaption.SelectedIndex=0;
            ddlDynToolTip.SelectedIndex=0;

            txtSrcTableName.Text = "";
            txtSrcFieldName.Text = "";

            txtCJSKeyUp.Text = "";
            txtCJSBlur.Text = "";
            txtCJSOnClick.Text = "";
            txtCJSOnFocus.Text = "";
            txtCJSOnDblClick.Text = ""; 
            txtCWorkflowType.Text = "";
            txtCp5.Text = "";
            txtCp6.Text = "";
            chkCb3.Checked = false;
            chkCb4.Checked = false;
            chkToCompare.Checked = false;
        }
    }
}
