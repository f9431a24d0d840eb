/*
 * Shows the errors that mySettings keeps in the session as a numbered HTML list in liMain. Reset
 * clears the stored errors and refresh just rebuilds the list; both rebuild from scratch, as the
 * first load does.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Bramero.Vision
{
    public partial class ErrorMon : VisionAdminBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                doLoad();
            }
        }

        private void doLoad()
        {
            Bramero.Vision.Lib.myError[] errors = mySettings.Error_Get(Session);
            // The literal is emptied first, so a null or empty error list leaves no text from an
            // earlier rendering.
            this.liMain.Text = "";
            if (errors == null) return;
            if (errors.Length > 0)
            {
                for (int i = 0; i < errors.Length; i++)
                {
                    Bramero.Vision.Lib.myError err = errors[i];
                    // The whole string is built before += appends it. An entry whose Parent or
                    // myException is null throws, adds nothing, and leaves a gap in the numbering.
                    try
                    {
                        // The form ID is URL-encoded for the query string, then JS-encoded for the
                        // string literal, then attribute-encoded for onclick, in that order from
                        // the inside out.
                        this.liMain.Text +=
                        "<br /><b style=\"color:red;text-decoration:underline;\">"
                        + (i + 1).ToString() + ". OBIEKT : <a href=\"javascript:void(0);\" onclick=\"javascript:popUp('Admin.aspx?FID="
                        + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(Convert.ToString(err.Parent._FormID)))) + "',1070,630);\" >"
                        + HttpUtility.HtmlEncode(Convert.ToString(err.Parent._FormID)) + "</a></b><br />"
                        + err.Message + "<br />"
                        + HttpUtility.HtmlEncode(err.myException.Source) + "<br />"
                        + HttpUtility.HtmlEncode(err.myException.Message) + "<br />"
                        + HttpUtility.HtmlEncode(err.myException.StackTrace) + "<br />";
                    }
                    catch (Exception)
                    { 
                    }
                }
            }
        }

        protected void btnReset_Click(object sender, EventArgs e)
        {
            // The errors are cleared before doLoad, so the list comes back empty.
            mySettings.Error_Clear(Session);
            doLoad();
        }

        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            doLoad();
        }
    }
}
