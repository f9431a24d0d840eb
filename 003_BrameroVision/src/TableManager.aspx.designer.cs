namespace Bramero.Vision
{
    public partial class TableManager
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdateProgress upp;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlTables;
        protected global::Bramero.Base.Controls.ARxButton btnLoadFields;
        protected global::Bramero.Base.Controls.ARxButton btnDeleteTable;
        protected global::Bramero.Base.Controls.ARxImagePopup imgDataBrowse;
        protected global::Bramero.Base.Controls.ARxImagePopup ARxImagePopup1;
        protected global::Bramero.Base.Controls.ARxLabel lblTableToView;
        protected global::Bramero.Base.Controls.ARxTextBox txtViewOptID;
        protected global::Bramero.Base.Controls.ARxCheckBox chkViewNoFieldList;
        protected global::Bramero.Base.Controls.ARxButton btnCreateView;
        protected global::Bramero.Base.Controls.ARxCheckBox chkCREDATE;
        protected global::Bramero.Base.Controls.ARxCheckBox chkCREUSER;
        protected global::Bramero.Base.Controls.ARxCheckBox chkUPDDATE;
        protected global::Bramero.Base.Controls.ARxCheckBox chkUPDUSER;
        protected global::Bramero.Base.Controls.ARxCheckBox chkRSTATUS;
        protected global::Bramero.Base.Controls.ARxCheckBox chkDEPID;
        protected global::Bramero.Base.Controls.ARxCheckBox chkSECID;
        protected global::Bramero.Base.Controls.ARxCheckBox chkTSTAMP;
        protected global::Bramero.Base.Controls.ARxTextBox txtTablePrefix;
        protected global::Bramero.Base.Controls.ARxButton btnAddSpecial;
        protected global::Bramero.Base.Controls.ARxButton btnAddColumn;
        protected global::Bramero.Base.Controls.ARxTree trvColumns;
        protected global::Bramero.Base.Controls.ARxTextBox txtColumnName;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlType;
        protected global::Bramero.Base.Controls.ARxTextBox txtTypeLength;
        protected global::Bramero.Base.Controls.ARxCheckBox chkAllowNull;
        protected global::Bramero.Base.Controls.ARxCheckBox chkPrimaryKey;
        protected global::Bramero.Base.Controls.ARxTextBox txtDefault;
        protected global::Bramero.Base.Controls.ARxTextBox txtColDesc;
        protected global::Bramero.Base.Controls.ARxButton btnSaveColumn;
        protected global::Bramero.Base.Controls.ARxButton btnDeleteColumn;
        protected global::System.Web.UI.WebControls.Label lblInfo;
    }
}
