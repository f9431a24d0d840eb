/*
 * Code-behind for a page derived from VisionBasePage; it declares a SimpleScheduler control and
 * does nothing on load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Bramero.Vision.Lib;

namespace Bramero.Vision
{
    public partial class TabH : VisionBasePage
    {
        protected SimpleScheduler SimpleScheduler1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

    }
}
