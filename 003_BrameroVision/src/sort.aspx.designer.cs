namespace Bramero.Vision
{
    public partial class GridConfigure
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdateProgress upp;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel pln2;
        protected global::System.Web.UI.WebControls.Panel plnCDisplayGridFormat;
        protected global::Bramero.Base.Controls.ARxButton btnCDisplayGridFormatClose;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender2;
        protected global::Bramero.Base.Controls.ARxLabel lblForms;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlForms;
        protected global::Bramero.Base.Controls.ARxButtonPopup btnGetForms;
        protected global::Bramero.Base.Controls.ARxButton btnLoad;
        protected global::Bramero.Base.Controls.ARxCheckBox chkShowAdvanced;
        protected global::Bramero.Base.Controls.ARxLabel lblShowAdvanced;
        protected global::Bramero.Base.Controls.ARxButton btnGridHide;
        protected global::Bramero.Base.Controls.ARxButton btnGridShow;
        protected global::Bramero.Base.Controls.ARxButton btnFormHide;
        protected global::Bramero.Base.Controls.ARxButton btnFormShow;
        protected global::Bramero.Base.Controls.ARxButton btnNotUse;
        protected global::Bramero.Base.Controls.ARxButton btnUse;
        protected global::Bramero.Base.Controls.ARxButton btnReadOnly;
        protected global::Bramero.Base.Controls.ARxButton btnNotReadOnly;
        protected global::Bramero.Base.Controls.ARxButton btnRequire;
        protected global::Bramero.Base.Controls.ARxButton btnNotRequire;
        protected global::Bramero.Base.Controls.ARxButton btnDeleteSelected;
        protected global::System.Web.UI.WebControls.Label lblInfo;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlTypes;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlValues;
        protected global::Bramero.Base.Controls.ARxCheckBox chkValue;
        protected global::Bramero.Base.Controls.ARxNumericBox txtValue;
        protected global::Bramero.Base.Controls.ARxTextBox txtStringValue;
        protected global::Bramero.Base.Controls.ARxImageButtonHTML ibtCDisplayGridFormat;
        protected global::Bramero.Base.Controls.ARxButton btnSaveValues;
        protected global::Bramero.Base.Controls.ARxButton btnSaveClose;
        protected global::Bramero.Base.Controls.ARxLabel lblSortType;
        protected global::System.Web.UI.WebControls.Panel plnDefaultSort;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlSortType;
        protected global::Bramero.Base.Controls.ARxButton btnSort;
        protected global::Bramero.Base.Controls.ARxLabel lblFiltr;
        protected global::System.Web.UI.WebControls.Panel plnDefaultFiltr;
        protected global::Bramero.Base.Controls.ARxTextBox txtFiltr;
        protected global::Bramero.Base.Controls.ARxButton btnFiltr;
        protected global::Bramero.Base.Controls.ARxLabel lblAdditionFiltr;
        protected global::Bramero.Base.Controls.ARxTextBox txtAdditionFiltr;
        protected global::Bramero.Base.Controls.ARxButton btnResetAdditionFiltr;
        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkCheckAll;
        protected global::System.Web.UI.WebControls.Repeater repFields;
    }
}
