/*
 * Test page whose code only sets the form's encoding to multipart/form-data on each load, the
 * encoding browsers use to send file contents in a post.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Bramero.Base.Configuration;
namespace Bramero.Vision
{
    public partial class Test : System.Web.UI.Page
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // -------------------------
            //  Set the form
            // -------------------------
            this.Page.Form.Enctype = "multipart/form-data";
        }
    }
}
