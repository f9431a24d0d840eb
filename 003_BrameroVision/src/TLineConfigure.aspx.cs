/*
 * Edits the rows of dtVS_TLines through one admin form. A drop-down lists every saved row; Load
 * copies the selected row into the editor fields, Save passes all editor values to DB_Update,
 * Delete removes the row whose id is typed in txtTLineID, and Add clears the editor. Each action
 * reports success text or the exception message in lblInfo, coloured with COLOROK or COLORERROR.
 * Save and Delete rebuild the row list afterwards.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Bramero.Vision.Lib;
using Bramero.Base;
using Bramero.Base.BaseClass;
using Bramero.Base.Controls;
using Bramero.Vision.Lib.Data;
using Bramero.Base.Data;
using Bramero.Tools;
using Shareds = Bramero.Base.BaseClass.Shareds;


namespace Bramero.Vision
{
    public partial class TLineConfigure : VisionBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the ADMINISTRATION app type limits the page to the admin group; other app types
            // skip this check.
            if (mySettings.APP_TYPE == mySettings.eAppType.ADMINISTRATION)
            {
                if (LoginUser.GroupID != mySettings.AdminGroupID)
                {
                    Response.Redirect("AccessDenied.aspx");
                }
            }
            // Translation and list filling run on first load only; postbacks rely on view state to
            // keep control contents.
            if (!IsPostBack)
            {
                doTranslate();

                doLoadDdlTline();
                doLoadDdlForms();
                lblInfo.Text = "";
            }
        }


        private void doTranslate()
        {
            // Each GetAdminMsg call gets the control's current text as the fallback when no
            // translation is found.
            btnAdd.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.m670_TLINECONFIGURE_BTNADD, btnAdd.Text);
            btnAdd.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.m671_TLINECONFIGURE_BTNADD_TOOLTIP, btnAdd.ToolTip);
            btnLoad.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.m672_TLINECONFIGURE_BTNLOAD, btnLoad.Text);
            txtTLineID.ARxRequireMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.m674_TLINECONFIGURE_TXTTLINEID_RQ, txtTLineID.ARxRequireMsg);
            chkAllowResizeH.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.m685_TLINECONFIGURE_CHKALLOWRESIZEH, chkAllowResizeH.Text);
            chkShowGroupField.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.m686_TLINECONFIGURE_CHKSHOWGROUPFIELD, chkShowGroupField.Text);
            chkCustomColor.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.m687_TLINECONFIGURE_CHKCUSTOMCOLOR, chkCustomColor.Text);
            btnSave.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.m691_TLINECONFIGURE_BTNSAVE, btnSave.Text);
            btnDelete.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.m692_TLINECONFIGURE_BTNDELETE, btnDelete.Text);

        }


        protected void btnLoad_Click(object sender, EventArgs e)
        {
            // Loads from the drop-down selection, not from the id typed in txtTLineID.
            doLoadTLine();
            lblInfo.Text = "";
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Values are passed by position, so their order must match the DB_Update parameter
                // list; the row is keyed by the typed txtTLineID text.
                dtVS_TLines.DB_Update(
                        txtTLineID.Text,
                        ddlForms.SelectedValue,
                        txtCaption.Text,
                        txtFieldGroup.Text,
                        txtFieldStart.Text,
                        txtFieldEnd.Text,
                        txtFieldValue.Text,
                        ddlFieldValueType.SelectedValue,
                        txtUnitTL1.Text,
                        txtUnitTL2.Text,
                        txtUnitTL3.Text,
                        chkAllowResizeH.Checked,
                        chkShowGroupField.Checked,
                        chkCustomColor.Checked,
                        txtBGColor.Text,
                        txtBGColorStart.Text,
                        txtBGColorEnd.Text
                        );
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.m693_TLINECONFIGURE_SAVE, "Dane zapisano.");
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR); ;
                // The raw exception message is shown to the user.
                lblInfo.Text = ex.Message;
            }
            finally
            {
                // Runs whether or not the save succeeded; rebuilding the list returns ddlTLine to
                // its first item.
                doLoadDdlTline();
            }
        }
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletes by the text box value, which may differ from the row currently selected
                // in the drop-down.
                dtVS_TLines.DB_Remove(txtTLineID.Text);

                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.m694_TLINECONFIGURE_DELETE, "Dane usunięto.");
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR); ;
                lblInfo.Text = ex.Message;
            }
            finally
            {
                doLoadDdlTline();
                // The editor is cleared even when the delete failed.
                doClearTLine();
            }
        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            doClearTLine();
            lblInfo.Text = "";
        }


        private void doLoadDdlTline()
        {
            ddlTLine.Items.Clear();
            dtVS_TLines[] v = dtVS_TLines.DB_Get();
            if (v.Length > 0)
            {
                foreach (dtVS_TLines item in v)
                {
                    // Shows caption then id, e.g. caption "Orders" and id "TL1" give "Orders -
                    // TL1", with the id as the value.
                    ddlTLine.Items.Add(new ListItem(item.F_Caption + " - " + item.F_TLineID, item.F_TLineID));
                }
            }
        }


        private void doLoadTLine()
        {
            // When no row matches, including an empty list, all editor fields keep their contents.
            dtVS_TLines v = dtVS_TLines.DB_GetByID(ddlTLine.SelectedValue);
            if (v != null)
            {
                txtTLineID.Text = v.F_TLineID;
                try
                {
                    // Setting a value absent from ddlForms throws; the catch leaves the previous
                    // form selected.
                    ddlForms.SelectedValue = v.F_FormID;
                }
                catch (Exception)
                {
                }

                txtCaption.Text = v.F_Caption;
                txtFieldGroup.Text = v.F_FieldGroup;
                txtFieldStart.Text = v.F_FieldStart;
                txtFieldEnd.Text = v.F_FieldEnd;
                txtFieldValue.Text = v.F_FieldValue;
                // Unlike ddlForms there is no guard, so an unknown value type raises an exception
                // out of the Load click.
                ddlFieldValueType.SelectedValue = v.F_FieldValueType;
                txtUnitTL1.Text = v.F_UnitTL1;
                txtUnitTL2.Text = v.F_UnitTL2;
                txtUnitTL3.Text = v.F_UnitTL3;
                chkAllowResizeH.Checked = v.F_AllowResizeH;
                chkShowGroupField.Checked = v.F_ShowGroupField;
                chkCustomColor.Checked = v.F_CustomColor;
                txtBGColor.Text = v.F_BGColor;
                txtBGColorStart.Text = v.F_BGColorStart;
                txtBGColorEnd.Text = v.F_BGColorEnd;
            }
        }

        private void doLoadDdlForms()
        {
            ddlForms.Items.Clear();
            dtVS_Forms[] v = dtVS_Forms.DB_Get();
            if (v.Length > 0)
            {
                foreach (dtVS_Forms item in v)
                {
                    // HTML tags are removed from the form title before it is used as display text.
                    ddlForms.Items.Add(new ListItem(Shareds.RemoveHtmlTags(item.F_Title) + " - " + item.F_FormID, item.F_FormID));
                }
            }
        }

        private void doClearTLine()
        {
            txtTLineID.Text = "";
            try
            {
                // Selecting index 0 in an empty list throws, which the catch ignores.
                ddlForms.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }

            txtCaption.Text = "";
            txtFieldGroup.Text = "";
            txtFieldStart.Text = "";
            txtFieldEnd.Text = "";
            txtFieldValue.Text = "";
            ddlFieldValueType.SelectedIndex = 0;
            txtUnitTL1.Text = "";
            txtUnitTL2.Text = "";
            txtUnitTL3.Text = "";
            chkAllowResizeH.Checked = false;
            chkShowGroupField.Checked = false;
            chkCustomColor.Checked = false;
            txtBGColor.Text = "";
            txtBGColorStart.Text = "";
            txtBGColorEnd.Text = "";
        }



        protected void ddlTLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the selection only clears the message; the editor updates after Load is
            // clicked.
            lblInfo.Text = "";
        }

    }
}
