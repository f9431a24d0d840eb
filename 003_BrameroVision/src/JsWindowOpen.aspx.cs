/*
 * Page that forwards every request to SimplePopup.aspx and passes along the FID query value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Bramero.Vision
{
    public class JsWindowOpen : System.Web.UI.Page
    {
        /// <summary>
        /// Gives the FID query value, or an empty string when that parameter is absent.
        /// </summary>
        public string FormID
        {
            get
            {
                if (Request.QueryString["FID"] != null)
                    return Request.QueryString["FID"].ToString();
                else
                    return "";
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // This Redirect overload ends the response, so no code after it runs.
            this.Response.Redirect("SimplePopup.aspx?FID=" + FormID);
        }
    }
}
