namespace Bramero.Vision
{
    public partial class SimplePopup2
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;

        protected global::Bramero.Vision.Simple2 Simple1;
    }
}
