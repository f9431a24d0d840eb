namespace Bramero.Vision
{
    public partial class LangsConfigure
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::Bramero.Base.Controls.ARxButton btnAdd;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlLangs;
        protected global::Bramero.Base.Controls.ARxButton btnLoad;
        protected global::Bramero.Base.Controls.ARxLabel lblLangID;
        protected global::Bramero.Base.Controls.ARxTextBox txtLangID;
        protected global::Bramero.Base.Controls.ARxLabel lblLangName;
        protected global::Bramero.Base.Controls.ARxTextBox txtLangName;
        protected global::Bramero.Base.Controls.ARxButton btnSave;
        protected global::Bramero.Base.Controls.ARxButton btnDelete;
        protected global::Bramero.Base.Controls.ARxButton btnCreate;
        protected global::Bramero.Base.Controls.ARxButton btnTest;
        protected global::System.Web.UI.WebControls.Label lblInfo;
        protected global::System.Web.UI.WebControls.Literal liTest;
    }
}
