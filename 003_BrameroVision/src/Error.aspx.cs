/*
 * Shows the last server error's message HTML-encoded, or a fixed bilingual text when none is
 * recorded, and shows the manager link only when the debug mode setting is above zero.
 */
using Bramero.Vision;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Bramero.Tools;
using Bramero.Base.BaseClass;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using Bramero.Base.Controls;

namespace Bramero.Vision
{
    public partial class Error : VisionBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Exception Err = Server.GetLastError();

            lblErrorInfo.Visible = true;
            if (Err != null)
                lblErrorInfo.Text = Server.HtmlEncode(Err.Message);
            else
                lblErrorInfo.Text = "Błąd / Error";
            if (mySettings.IsDebugMode > 0)
                lbManager.Visible = true;
            else
                lbManager.Visible = false;
        }
    }
}
