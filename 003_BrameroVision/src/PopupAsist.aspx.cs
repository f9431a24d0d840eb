/*
 * ASP.NET Web Forms code-behind for a page deriving from VisionBasePage; it adds no logic of its
 * own.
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
    public partial class PopupAsist : VisionBasePage
    {
        /// <summary>
        /// Left empty, so loading the page runs no code of its own.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
