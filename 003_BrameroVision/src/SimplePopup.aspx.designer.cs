namespace Bramero.Vision
{
    public partial class SimplePopup
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

        protected Simple2 Simple1;

        protected global::System.Web.UI.WebControls.Literal liOrientation;

        protected Simple2 Simple2;
    }
}
