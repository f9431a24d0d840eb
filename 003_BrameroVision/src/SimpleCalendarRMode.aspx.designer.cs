namespace Bramero.Vision
{
    public partial class SimpleCalendarRMode
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
