using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Drawing.Imaging;

namespace Bramero.Vision
{
    public partial class TabC : VisionBasePage 
    {
        //======================================================================
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
