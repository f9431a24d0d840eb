/*
 * Page derived from VisionBasePage whose load handler is empty and adds nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Bramero.Vision.nologin
{
    public partial class SimpleForm : VisionBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
