namespace Bramero.Vision
{
    public partial class Object
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager sc;
        protected global::System.Web.UI.UpdatePanel up;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlItems;
        protected global::Bramero.Base.Controls.ARxButtonPopup btnSubmit;
        protected global::Bramero.Base.Controls.ARxHiddenField hf;
    }
}
