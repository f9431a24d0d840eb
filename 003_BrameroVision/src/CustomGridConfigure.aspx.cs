/*
 * Lets the logged-in user customise the grid columns of the form named by FID. It lists that
 * user's dtVS_FormFieldProfiles rows for the form in a repeater. Save reads each row's hidden
 * field ID and column index, visibility, caption and width, then loads or creates the matching
 * profile and writes it with DB_Update. Set default deletes all of that user's profiles for the
 * form. After either action, the list is reloaded and a startup script reloads the opener window.
 * Save also clears the session entry keyed by the form ID.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bramero.Vision.Lib.Data;
using Bramero.Vision;
using System.Text;
using Bramero.Base.Controls;

namespace Bramero.Vision
{
    public partial class CustomGridConfigure : VisionAdminBasePage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                doLoadFields();
        }

        /// <summary>
        /// Kod formatki
        /// </summary>
        public string FormID
        {
            get
            {
                // When FID is absent, an empty string is used as the form ID in every lookup.
                if (Request.QueryString["FID"] != null)
                    return Request.QueryString["FID"].ToString();
                return "";
            }
        }

        /// <summary>
        /// Styl formatki
        /// </summary>
        public Bramero.Base.Controls.Support.ARxStyle ARxStyle
        {
            get
            {
                // Reads the style from the ARxLookAndFeel1 control placed on this page.
                ARxLookAndFeel styl = (ARxLookAndFeel)this.FindControl("ARxLookAndFeel1");
                return styl.StyleShema;
            }
        }


        /// <summary>
        /// Załaduj pola
        /// </summary>
        private void doLoadFields()
        {
           // Profiles are fetched per form and per user, so each user sees only their own column
           // settings.
           dtVS_FormFieldProfiles[] FFP = dtVS_FormFieldProfiles.DB_GetByFormID(FormID, LoginUser.UserID);

           repFields.DataSource = FFP;
           repFields.DataBind();

          
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            //zapisz dane

            try
            {
                foreach (RepeaterItem item in repFields.Items)
                {
                    // Only data rows hold the input controls, so header and footer items are
                    // skipped.
                    if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                    {

                        HiddenField hfFieldID = (HiddenField)item.FindControl("hfFieldID");
                        HiddenField hfGridColIndex = (HiddenField)item.FindControl("hfGridColIndex");
                        ARxCheckBox chkVisible = (ARxCheckBox)item.FindControl("chkVisible");
                        ARxTextBox txtGridColCaption = (ARxTextBox)item.FindControl("txtGridColCaption");
                        ARxTextBox txtGridColWidth = (ARxTextBox)item.FindControl("txtGridColWidth");

                        //czy istnieje rekord
                        dtVS_FormFieldProfiles FFP = dtVS_FormFieldProfiles.DB_GetByID(hfFieldID.Value, FormID, LoginUser.UserID);
                        // An existing profile is updated. Otherwise a new one is built, and in
                        // both cases the key fields are set explicitly before DB_Update.
                        if (FFP == null)
                            FFP = new dtVS_FormFieldProfiles();
                        FFP.F_FormID = FormID;
                        FFP.F_FieldID = hfFieldID.Value;
                        FFP.F_UserID = LoginUser.UserID;
                        FFP.F_GridColCaption = txtGridColCaption.Text;
                        // int.Parse throws for an empty or non-numeric value such as "120px". The
                        // catch below shows the message, but rows already processed have been
                        // saved by then.
                        FFP.F_GridColIndex = int.Parse(hfGridColIndex.Value);
                        FFP.F_GridColVisible = chkVisible.Checked;
                        FFP.F_GridColWidth = int.Parse(txtGridColWidth.Text);
                        FFP.DB_Update();

                        lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                        // The success text is set once per row. Its final value is the same
                        // however many rows there are.
                        lblInfo.Text = "Zmiany zapisano.";

                    }
                }

            }
            catch (Exception E1)
            {

                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = "Wystąpił błąd podczas zapisu o treści " + E1.Message;
            }
            finally
            {
                // The finally block runs after success or failure. Rebinding from the database
                // discards any edits that were not saved, and the opener reload shows the stored
                // result.
                doLoadFields();
                Session[this.FormID] = null;
                refreshParent();
            }
        }

        protected void btnSetDefault_Click(object sender, EventArgs e)
        {
            try
            {
               dtVS_FormFieldProfiles.DB_RemoveByFormID(FormID, LoginUser.UserID);
               doLoadFields();

               lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
               lblInfo.Text = "Przywrócono ustawienia domyślne.";

               
            }
            catch (Exception E1)
            {
                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = "Wystąpił błąd podczas przywracania ustawień o treści " + E1.Message;
            }
            finally
            {
                refreshParent();
            }
        }

        /// <summary>
        /// The 1 ms timeout defers the call. reload(true) reloads the opener page.
        /// </summary>
        private void refreshParent()
        {
            StringBuilder st = new StringBuilder();

            st.AppendLine("window.setTimeout('refParent()', 1);");
            st.AppendLine("function refParent() { ");
            st.AppendLine("    window.opener.location.reload(true); }");
            ScriptManager.RegisterStartupScript(this, GetType(), "refParent", st.ToString(), true);
        }

    }
}
