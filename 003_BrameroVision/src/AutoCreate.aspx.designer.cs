namespace Bramero.Vision
{
    public partial class AutoCreate
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::Bramero.Base.Controls.ARxLabel lblFiltr;
        protected global::Bramero.Base.Controls.ARxTextBox txtFiltr;
        protected global::Bramero.Base.Controls.ARxButton btnFiltr;
        protected global::Bramero.Base.Controls.ARxLabel lblTables;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlTables;
        protected global::Bramero.Base.Controls.ARxButton btnRefreshTable;
        protected global::Bramero.Base.Controls.ARxLabel lblTablePrefix;
        protected global::Bramero.Base.Controls.ARxTextBox txtTablePrefix;
        protected global::Bramero.Base.Controls.ARxLabel lblType;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlType;
        protected global::Bramero.Base.Controls.ARxLabel lblFormID;
        protected global::Bramero.Base.Controls.ARxTextBox txtFormID;
        protected global::Bramero.Base.Controls.ARxLabel lblColumnCount;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlColumnCount;
        protected global::Bramero.Base.Controls.ARxLabel lblDefaultPanel;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlDefaultPanel;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trPopupCas;
        protected global::Bramero.Base.Controls.ARxLabel lblFormsCount;
        protected global::Bramero.Base.Controls.ARxNumericBox txtFormsCount;
        protected global::Bramero.Base.Controls.ARxLabel lblFGroupID;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlFGroupID;
        protected global::Bramero.Base.Controls.ARxButton btnGenerate;
        protected global::System.Web.UI.WebControls.Label lblinfo;
    }
}
