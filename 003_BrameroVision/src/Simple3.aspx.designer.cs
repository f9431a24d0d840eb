namespace Bramero.Vision
{
    public partial class popUp3
    {
        protected global::System.Web.UI.WebControls.Literal liScript;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;
        protected Simple2 Simple;
    }
}
