namespace Bramero.Vision
{
    public partial class Trans
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::Bramero.Base.Controls.ARxDropDownList ddlControls;

        protected global::Bramero.Base.Controls.ARxTextBox txtCaption;

        protected global::Bramero.Base.Controls.ARxTextBox txtTooltip;

        protected global::Bramero.Base.Controls.ARxTextBox txtValidateErrMessage;

        protected global::Bramero.Base.Controls.ARxTextBox txtGridColCaption;

        protected global::Bramero.Base.Controls.ARxTextBox txtCallbackMessage;

        protected global::System.Web.UI.WebControls.Panel plnSave;

        protected global::Bramero.Base.Controls.ARxButton btnSave;

        protected global::Bramero.Base.Controls.ARxButton btnDelete;

        protected global::System.Web.UI.WebControls.Panel plnCloseWindow;

        protected global::Bramero.Base.Controls.ARxButton btnCloseWindow;

        protected global::System.Web.UI.WebControls.Label lblInfo;
    }
}
