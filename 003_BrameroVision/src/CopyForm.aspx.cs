/*
 * Lets an admin copy an existing form definition under a new ID into a chosen form group. On first
 * load it translates the labels, fills the source-form list from dtVS_Forms.DB_Get and the group
 * list from dtVS_FormGroups.DB_GetSorted, preselects the source from the FID query value, and
 * seeds the new-ID box with that ID plus an underscore. The copy button passes the selected
 * source, the typed ID and the selected group to dtVS_Forms.DB_CopyForm, then reports success or
 * the exception text in lblError. The group list can be reloaded on demand, and another button
 * opens the group editor in a centred popup window.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bramero.Vision;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class CopyForm : VisionAdminBasePage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            
            // The admin-group check applies only in desktop mode. A desktop user whose GroupID
            // differs from mySettings.AdminGroupID is sent away, and other app types pass with no
            // check here.
            if (mySettings.APP_TYPE == mySettings.eAppType.Desktop )
            {
                if (LoginUser.GroupID != mySettings.AdminGroupID )
                {
                    // Response.Redirect with a single argument ends the response, so the rest of
                    // Page_Load does not run for a denied user.
                    Response.Redirect("AccessDenied.aspx");

                }
            }
            // Setup runs only on the first request, so a postback does not rebuild the lists and
            // lose the current selections.
            if (!IsPostBack)
            {
               
                 // The client-side afterChange function runs in the browser each time the source
                 // form selection changes.
                 ddlForms.Attributes.Add("onchange", "afterChange()");

                doTranslate();
                // Both lists are filled before ARxValue is assigned and read below.
                doLoadCombo();

                doLoadFDdlGroupID();

                // The source form is preselected only when FID is present and non-empty. Otherwise
                // ARxValue keeps whatever the freshly filled list gives it.
                if (Request.QueryString["FID"] != null && Request.QueryString["FID"] != "")
                {
                    ddlForms.ARxValue = Request.QueryString["FID"].ToString(); 

                }
                // Example: with FID=ORDERS the new-ID box starts as "ORDERS_", and the user
                // completes the suffix.
                txtNewFormID.Text = ddlForms.ARxValue + "_";
            
            }
        }

        /// <summary>
        /// Tłumaczenia
        /// </summary>
        private void doTranslate()
        {
            // Each lookup takes a message key and fallback text. The first three use fixed text,
            // and the rest pass the control's current markup text or tooltip as the fallback.
            lblForms.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg317, "Formatka wzorcowa");
            lblNewFormID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg318, "Nowa formatka");
            lblFGroupID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg359, "Grupa");
            btnCopy.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg319, btnCopy.Text);
            ibtFFormGroupRefresh.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg310, ibtFFormGroupRefresh.ToolTip);
            btnFAddFormGroup.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg358, btnFAddFormGroup.ToolTip);
            ibtTableManagerTableName.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg209, ibtTableManagerTableName.ARxToolTip);
            ibtnGetForm.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg204, ibtnGetForm.ARxToolTip);
        }

        /// <summary>
        /// Załadowanie formatek do ComboBoxa
        /// </summary>
        private void doLoadCombo()
        {
            // Each item shows "[ID] - title" with HTML tags removed from the title, and uses the
            // raw form ID as its value. For example, ID INV with title "<b>Invoices</b>" is listed
            // as "[INV] - Invoices".
            dtVS_Forms[] l = dtVS_Forms.DB_Get();
            // The list is cleared first so that a repeated call does not duplicate entries.
            ddlForms.Items.Clear();
            foreach (var item in l)
            {
                ddlForms.Items.Add(new System.Web.UI.WebControls.ListItem("[" + item.F_FormID + "] - " + Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(item.F_Title), item.F_FormID));
            }
        }

 

        /// <summary>
        /// Wykonanie kopii
        /// </summary>
        protected void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // The values are taken from the current selection and textbox at click time. If
                // the placeholder group is selected, the group argument is an empty string.
                dtVS_Forms.DB_CopyForm(ddlForms.SelectedValue.ToString(), txtNewFormID.Text, ddlFGroupID.SelectedValue);
                lblError.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                // In the success text, {0} is the new ID and {1} is the source form ID.
                lblError.Text = string.Format(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg320, "Utworzono kopię '{0}' na podstawie '{1}'"), txtNewFormID.Text, ddlForms.SelectedValue.ToString());

            }
            catch (Exception ex)
            {

                // Any exception from the copy is caught here. Only its message is shown, in the
                // error colour, and nothing is rethrown.
                lblError.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblError.Text = ex.Message;
            }
        }

      

  

        private void doLoadFDdlGroupID()
        {
            ddlFGroupID.Items.Clear();
            // The leading placeholder item has an empty value, so "no group" can be submitted.
            ddlFGroupID.Items.Add(new ListItem("<...>", ""));

            dtVS_FormGroups[] l = dtVS_FormGroups.DB_GetSorted();

            foreach (dtVS_FormGroups item in l)
            {
                // A group with a null description is listed by its ID. An empty-string description
                // is not replaced.
                ddlFGroupID.Items.Add(new ListItem(item.F_GroupDesc == null ? item.F_GroupID : item.F_GroupDesc, item.F_GroupID));
            }

        }

        /// <summary>
        /// Rebuilds the group list, for example after a group has been added in the popup, by
        /// clearing it and reading it again.
        /// </summary>
        protected void btnFFormGroupRefresh_Click(object sender, EventArgs e)
        {
            doLoadFDdlGroupID();
        }

        protected void btnFAddFormGroup_Click(object sender, EventArgs e)
        {
            // Opens the generic form editor for the form-group table in a 600 by 450 window.
            openNewWindow(@"SimpleForm.aspx?FID=SYS_FORMGROUPS", "600", "450");
        }



        /// <summary>
        /// Builds a script that opens the given URL in a new scrollable, resizable window centred
        /// on the screen. Width and height are inserted into the script as literal text, and "0"
        /// means the full screen dimension. Example: width 600 on a 1920-pixel-wide screen gives
        /// left = (1920-600)/2 = 660.
        /// </summary>
        private void openNewWindow(string url, string width, string height)
        {
            System.Text.StringBuilder st = new System.Text.StringBuilder();

            // The 1 ms timeout postpones the window.open call until the startup script block has
            // finished running.
            st.AppendLine("window.setTimeout('NewWindow()', 1);");
            st.AppendLine("function NewWindow(){ ");
            st.AppendLine("var win= null; ");
            st.AppendLine("var winl = (screen.width-" + width + ")/2; ");
            st.AppendLine("var wint = (screen.height-" + height + ")/2; ");
            st.AppendLine("var settings ='height='+" + (height == "0" ? "screen.height" : height) + "+','; ");
            st.AppendLine("settings +='width='+" + (width == "0" ? "screen.width" : width) + "+','; ");
            st.AppendLine("settings +='top='+wint+','; ");
            st.AppendLine("settings +='left='+winl+','; ");
            st.AppendLine("settings +='scrollbars=yes,'; ");
            st.AppendLine("settings +='resizable=yes'; ");
            st.AppendLine("win=window.open('" + url + "','',settings); }");
            // The fixed key "newWindow" means only one such script is registered per request for
            // this type. The last argument makes ASP.NET wrap the code in script tags.
            ScriptManager.RegisterStartupScript(this, GetType(), "newWindow", st.ToString(), true);
        }


    }
}
