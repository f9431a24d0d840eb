namespace Bramero.Vision
{
    public partial class Documentation
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel plnDefaultLoad;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlForms;
        protected global::Bramero.Base.Controls.ARxImagePopup ibtnGetForm;
        protected global::Bramero.Base.Controls.ARxButton btnLoadTree;
        protected global::System.Web.UI.WebControls.Panel plnDefaultSort;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlSortType;
        protected global::Bramero.Base.Controls.ARxButton btnSort;
        protected global::System.Web.UI.WebControls.Panel plnDefaultFiltr;
        protected global::Bramero.Base.Controls.ARxTextBox txtFiltr;
        protected global::Bramero.Base.Controls.ARxButton btnFiltr;
        protected global::Bramero.Base.Controls.ARxTree tvObjects;
        protected global::System.Web.UI.WebControls.MultiView mvMain;
        protected global::System.Web.UI.WebControls.View mvForm;
        protected global::Bramero.Base.Controls.ARxLabel lblFFormID;
        protected global::Bramero.Base.Controls.ARxTextBox txtFFormID;
        protected global::Bramero.Base.Controls.ARxLabel lblFTitle;
        protected global::Bramero.Base.Controls.ARxTextBox txtFTitle;
        protected global::Bramero.Base.Controls.ARxLabel lblFTableName;
        protected global::Bramero.Base.Controls.ARxTextBox txtFTableName;
        protected global::Bramero.Base.Controls.ARxLabel lblFFormDescription;
        protected global::Bramero.Base.Controls.ARxTextBox txtFFormDescription;
        protected global::Bramero.Base.Controls.ARxButton btnSaveForm;
        protected global::Bramero.Base.Controls.ARxButton btnUpdateDescAll;
        protected global::Bramero.Base.Controls.ARxButton btnDeleteDescAll;
        protected global::Bramero.Base.Controls.ARxButton btnUpdateAllDescInDB;
        protected global::System.Web.UI.WebControls.Label lblFormInfo;
        protected global::Bramero.Base.Controls.ARxLabel lblSrcTableAll;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlSrcTableAll;
        protected global::Bramero.Base.Controls.ARxButton btnSaveTable;
        protected global::Bramero.Base.Controls.ARxButton btnDeleteTable;
        protected global::System.Web.UI.WebControls.Label lblTableNameInfo;
        protected global::System.Web.UI.WebControls.View mvControl;
        protected global::Bramero.Base.Controls.ARxLabel lblFieldID;
        protected global::Bramero.Base.Controls.ARxTextBox txtFieldID;
        protected global::Bramero.Base.Controls.ARxLabel lblControlType;
        protected global::Bramero.Base.Controls.ARxTextBox txtControlType;
        protected global::Bramero.Base.Controls.ARxLabel lblCaption;
        protected global::Bramero.Base.Controls.ARxTextBox txtCaption;
        protected global::Bramero.Base.Controls.ARxLabel lblDataTypeSQL;
        protected global::Bramero.Base.Controls.ARxTextBox txtDataTypeSQL;
        protected global::Bramero.Base.Controls.ARxLabel lblCGridHeaderText;
        protected global::Bramero.Base.Controls.ARxTextBox txtCGridHeaderText;
        protected global::Bramero.Base.Controls.ARxLabel lblDescFromDB;
        protected global::Bramero.Base.Controls.ARxTextBox txtDescFromDB;
        protected global::Bramero.Base.Controls.ARxLabel lblSrcTableName;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlSrcTableName;
        protected global::Bramero.Base.Controls.ARxButton btnCheckTableExists;
        protected global::Bramero.Base.Controls.ARxLabel lblSrcFieldName;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlSrcFieldName;
        protected global::Bramero.Base.Controls.ARxButton btnCheckFieldExists;
        protected global::System.Web.UI.WebControls.Label lblCheckDescInfo;
        protected global::Bramero.Base.Controls.ARxLabel lblFieldDesc;
        protected global::Bramero.Base.Controls.ARxTextBox txtFieldDesc;
        protected global::Bramero.Base.Controls.ARxButton btnSaveControl;
        protected global::Bramero.Base.Controls.ARxButton btnUpdateDesc;
        protected global::Bramero.Base.Controls.ARxButton btnUpdateDescInDB;
        protected global::System.Web.UI.WebControls.Label lblControlInfo;
    }
}
