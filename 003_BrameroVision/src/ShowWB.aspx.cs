using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


using Bramero.Vision;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class ShowWB : VisionBasePage
    {
        //======================================================================
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
