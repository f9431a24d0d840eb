/*
 * Code-behind for a page holding a form and a Simple2 control named Simple1; its Page_Load is
 * empty, so it adds no server-side behaviour.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Bramero.Vision
{
    public class FormTest : VisionBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Simple2 Simple1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
