/*
 * Edits the translated texts of one form field for the user's language. On first load it
 * translates the button captions, fills the field list from the form given by FID and selects the
 * field given by FLD. It then loads that field's caption, tooltip, validation message, grid
 * caption and callback message. Changing the selection reloads them, and the save and delete
 * buttons write or remove the record and report the outcome in lblInfo.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Bramero.Vision;
using Bramero.Vision.Lib.Data;
using System.Drawing;

namespace Bramero.Vision
{
    public partial class Trans : VisionAdminBasePage
    {
        /// <summary>
        /// Both query-string IDs fall back to an empty string when absent.
        /// </summary>
        private string FormID
        {
            get
            {
                if (Request.QueryString["FID"] != null)
                    return Request.QueryString["FID"].ToString();
                else
                    return "";
            }
        }

        private string FieldID
        {
            get
            {
                if (Request.QueryString["FLD"] != null)
                    return Request.QueryString["FLD"].ToString();
                else
                    return "";
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // to "wlepione" na sile, aby przegladarka IE7 nie ladowala starych wersji po zap/usun w bazie,
            // niestety nie mozna uzyc <meta> bo straca wazniejszy styl (bez paska przegladarki czyli zablokuje
            // cala fukcjonalnosc przegladarki) - prosze MS o punkty (chociaz pre-releasse IE8 tego nie robia). 
            Response.Cache.SetCacheability(HttpCacheability.NoCache);

            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The order matters: doLoadLangControl reads the selection that doLoadDropDown sets
            // from FLD, so loading texts first would query with an empty or stale field.
            if (!IsPostBack)
            {
                doTranslate();
                doLoadDropDown();
                doLoadLangControl();
            }
        }

        private void doTranslate()
        {
            btnSave.Text = mySettings.GetAdminMsg(LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.VS_LangAdm_1_FIELD_btnSave, btnSave.Text);
            btnDelete.Text = mySettings.GetAdminMsg(LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.VS_LangAdm_1_FIELD_btnDelete, btnDelete.Text);
        }

        private void doLoadLangControl()
        {
            // Looks up the record by selected field, user language, form and the object type
            // FIELD. When none exists the text boxes are emptied, so texts from a previously
            // selected field do not remain.
            Lib.Data.dtVS_LangMsgs lm = Lib.Data.dtVS_LangMsgs.DB_GetByID(ddlControls.ARxValue.ToString(), LoginUser.LangID, FormID, "FIELD");

            if (lm != null)
            {
                txtCaption.Text = lm.F_Caption;
                txtTooltip.Text = lm.F_Tooltip;
                txtValidateErrMessage.Text = lm.F_ValidateErrMessage;
                txtGridColCaption.Text = lm.F_GridColCaption;
                txtCallbackMessage.Text = lm.F_CallbackMessage;
            }
            else
            {
                doClearLangControl();
            }
        }

        private void doLoadDropDown()
        {
            ddlControls.Items.Clear();
            Lib.Data.dtVS_FormFields[] ff = Lib.Data.dtVS_FormFields.DB_GetByFormIDSortedByFieldID(FormID);
            foreach (Lib.Data.dtVS_FormFields f in ff)
            {
                // Each entry shows "[FieldID] - name" with the name run through RemoveHtmlTags,
                // and carries the bare field ID as its value, which load, save and delete use.
                ddlControls.Items.Add(new ListItem("[" + f.F_FieldID + "] - " +  Base.BaseClass.Shareds.RemoveHtmlTags(f.F_FieldName), f.F_FieldID));
            }

            ddlControls.ARxValue = FieldID;
        }

        /// <summary>
        /// Reloads the texts for the newly chosen field and clears any status left by an earlier
        /// save or delete.
        /// </summary>
        protected void ddlControls_SelectedIndexChanged(object sender, EventArgs e)
        {
            doLoadLangControl();
            lblInfo.Text = "";
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes the five text boxes for the selected field and passes null for the six
                // remaining arguments; on failure the exception message is shown in the error
                // colour.
                Lib.Data.dtVS_LangMsgs.DB_Update(LoginUser.LangID, FormID, ddlControls.ARxValue.ToString(), "FIELD",
                    txtCaption.Text, txtTooltip.Text, txtValidateErrMessage.Text, txtGridColCaption.Text, txtCallbackMessage.Text, null, null, null, null, null, null);

                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.VS_LangAdm_3_FIELD_SaveInfo, "Zapisano dane.");
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                Lib.Data.dtVS_LangMsgs.DB_Remove(ddlControls.ARxValue.ToString(), LoginUser.LangID, FormID, "FIELD");
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.VS_LangAdm_4_FIELD_DelInfo, "Dane usunięto.");
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            finally
            {
                // The boxes are cleared whether or not removal succeeded, so after a failed delete
                // they no longer show the stored texts until the field is reselected.
                doClearLangControl();
            }


        }

        private void doClearLangControl()
        {
            txtCaption.Text = "";
            txtTooltip.Text = "";
            txtValidateErrMessage.Text = "";
            txtGridColCaption.Text = "";
            txtCallbackMessage.Text = "";
        }
    }
}
