/*
 * Page with an empty load handler. It derives directly from System.Web.UI.Page rather than from a
 * Vision base page.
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
    public partial class Report : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
