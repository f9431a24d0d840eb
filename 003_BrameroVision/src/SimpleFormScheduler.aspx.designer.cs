namespace Bramero.Vision
{
    public partial class SimpleFormScheduler
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;
        protected global::Bramero.Vision.SimpleCalendar SimpleCalendar1;
    }
}
