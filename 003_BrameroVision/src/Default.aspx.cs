/*
 * Sends the app to Admin.aspx when it runs in SLAVE mode, which ends the request. Otherwise, on
 * the first load only, it fills lblInfo with the configured default info text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Bramero.Vision
{
    public partial class Default : VisionBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (mySettings.APPMODE == mySettings.eAppType.SLAVE)
            {
                Response.Redirect("Admin.aspx");
            }

            if (!IsPostBack)
            {
                lblInfo.Text = mySettings.DEFAULTINFO;
            }
        }
    }
}
