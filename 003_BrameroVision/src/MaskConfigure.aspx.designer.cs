namespace Bramero.Vision
{
    public partial class MaskConfigure
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::Bramero.Base.Controls.ARxLabel lblMask;

        protected global::Bramero.Base.Controls.ARxTextBox txtMask;

        protected global::Bramero.Base.Controls.ARxLabel lblMaskType;

        protected global::Bramero.Base.Controls.ARxDropDownList ddlMaskType;

        protected global::Bramero.Base.Controls.ARxHiddenField hfdPup;

        protected global::Bramero.Base.Controls.ARxButtonPopup btnReturn;
    }
}
