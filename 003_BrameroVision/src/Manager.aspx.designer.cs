namespace Bramero.Vision
{
    public partial class Manager
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;
        protected global::Bramero.Base.Controls.ARxLabel lblError;
        protected global::Bramero.Base.Controls.ARxTextBox txtConnectionString;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlConnnectionStrings;
        protected global::Bramero.Base.Controls.ARxButton btnRemove;
        protected global::Bramero.Base.Controls.ARxTextBox txtConnectionName;
        protected global::Bramero.Base.Controls.ARxButton btnTestConnection;
        protected global::Bramero.Base.Controls.ARxButton btnAdd;
        protected global::Bramero.Base.Controls.ARxButton btnSaveConn;
        protected global::Bramero.Base.Controls.ARxButton btnChangeConnection;
        protected global::System.Web.UI.WebControls.Panel pnlSettings;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlVarticalMenu;
        protected global::Bramero.Base.Controls.ARxButton ARxButton1;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlHorizontalMenu;
        protected global::Bramero.Base.Controls.ARxColorPicker txtReadOnlyBacgroundColor;
        protected global::Bramero.Base.Controls.ARxColorPicker txtRequireBackgroundColor;
        protected global::Bramero.Base.Controls.ARxTextBox txtRPTPath;
        protected global::Bramero.Base.Controls.ARxButton btnPathTest;
        protected global::Bramero.Base.Controls.ARxCheckBox chkDebugMode;
        protected global::Bramero.Base.Controls.ARxTextBox txtAutoLogin;
        protected global::Bramero.Base.Controls.ARxTextBox txtAutoPass;
        protected global::Bramero.Base.Controls.ARxCheckBox chkAllowSQLPaging;
        protected global::Bramero.Base.Controls.ARxCheckBox chkCustomHeader;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlColorSchema;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlValidationType;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlVersionInfoType;
        protected global::Bramero.Base.Controls.ARxTextBox txtCustomVersion;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlAdminLang;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlCustomErrorMode;
        protected global::Bramero.Base.Controls.ARxTextBox txtErrorPage;
        protected global::Bramero.Base.Controls.ARxButton btnSave;
        protected global::Bramero.Base.Controls.ARxButton btnReturn;
    }
}
