/*
 * Page class that declares the controls of a form hosting a SimpleCalendar, together with a
 * look-and-feel control and a toolkit script manager. It adds no logic of its own.
 */
namespace Bramero.Vision
{
    using AjaxControlToolkit;
    using Bramero.Base.Controls;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    public partial class SimpleFormCalendar : VisionBasePage
    {
        protected HtmlForm form1;
        protected ARxLookAndFeel ARxLookAndFeel1;
        protected ToolkitScriptManager ToolkitScriptManager1;
        protected SimpleCalendar SimpleCalendar1;
    }
}
