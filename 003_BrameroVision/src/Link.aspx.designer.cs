namespace Bramero.Vision
{
    public partial class Link
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    }
}
