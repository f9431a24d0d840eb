namespace Bramero.Vision
{
    public partial class TableCreator
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Bramero.Base.Controls.ARxPanel pnlTableAdd;
        protected global::Bramero.Base.Controls.ARxTextBox txtTableName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::Bramero.Base.Controls.ARxTextBox txtTablePrefix;
        protected global::Bramero.Base.Controls.ARxCheckBox chbRSTATUS;
        protected global::Bramero.Base.Controls.ARxCheckBox chbCREDATE;
        protected global::Bramero.Base.Controls.ARxCheckBox chbCREUSER;
        protected global::Bramero.Base.Controls.ARxCheckBox chbUPDDATE;
        protected global::Bramero.Base.Controls.ARxCheckBox chbUPDUSER;
        protected global::Bramero.Base.Controls.ARxCheckBox chkDEPID;
        protected global::Bramero.Base.Controls.ARxCheckBox chkTSTAMP;
        protected global::Bramero.Base.Controls.ARxPanel pnlResult;
        protected global::System.Web.UI.WebControls.Literal litResult;
        protected global::Bramero.Base.Controls.ARxPanel pnlRecordAdd;
        protected global::System.Web.UI.WebControls.TextBox txtID;
        protected global::Bramero.Base.Controls.ARxTextBox txtColName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rvCollName;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlType;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::Bramero.Base.Controls.ARxTextBox txtTypeLength;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvTypeLength;
        protected global::Bramero.Base.Controls.ARxTextBox txtCustomField;
        protected global::Bramero.Base.Controls.ARxCheckBox chbNullable;
        protected global::Bramero.Base.Controls.ARxCheckBox chbPrimaryKey;
        protected global::Bramero.Base.Controls.ARxTextBox txtDefault;
        protected global::Bramero.Base.Controls.ARxTextBox txtColDesc;
        protected global::Bramero.Base.Controls.ARxButton btnSave;
        protected global::System.Web.UI.WebControls.Panel pnlTable;
        protected global::System.Web.UI.WebControls.Repeater rpList;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::Bramero.Base.Controls.ARxButton btnSaveTable;
        protected global::Bramero.Base.Controls.ARxButton btnSaveTableCancel;
    }
}
