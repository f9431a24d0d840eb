/*
 * Page_Load is empty, so the page runs no code of its own beyond what VisionBasePage supplies.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using System.Web.Script.Serialization;
using Bramero.Base.Controls;
using Bramero.Vision.Lib;
using Bramero.Base.BaseClass;
using static Bramero.Vision.Lib.Configure;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class ChangeLog : VisionBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
