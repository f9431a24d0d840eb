namespace Bramero.Vision
{
    public partial class SimpleReport
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;

        protected global::Bramero.Base.Controls.ARxButtonHTML btnReportConfigure;

        protected global::Bramero.Base.Controls.ARxReport ARxReport1;

        protected global::System.Web.UI.WebControls.Label lblErr;
    }
}
