namespace Bramero.Vision
{
    public partial class XmlMapsConfigure
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Repeater repXmlMaps;
        protected global::Bramero.Base.Controls.ARxButton btnSaveXmlMaps;
        protected global::System.Web.UI.WebControls.Label lblSaveXmlMapsInfo;
    }
}
