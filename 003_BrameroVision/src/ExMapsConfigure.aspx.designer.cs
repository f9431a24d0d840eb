namespace Bramero.Vision
{
    public partial class ExMapsConfigure
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Repeater repExMaps;
        protected global::Bramero.Base.Controls.ARxButton btnSaveExMaps;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.WebControls.Label lblSaveExMapsInfo;
        protected global::Bramero.Base.Controls.ARxButton btnAddFooter;
        protected global::System.Web.UI.WebControls.Repeater repExMapsFooter;
        protected global::Bramero.Base.Controls.ARxButton btnSaveExMapsFooter;
        protected global::System.Web.UI.WebControls.Label lblSaveExMapsFooter;
    }
}
