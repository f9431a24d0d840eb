namespace Bramero.Vision
{
    public partial class QueryStringConfigure
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.MultiView mvMain;
        protected global::System.Web.UI.WebControls.View mvQueryString;
        protected global::Bramero.Base.Controls.ARxLabel lblCurrentFields;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlCurrentFields;
        protected global::Bramero.Base.Controls.ARxLabel lblName;
        protected global::Bramero.Base.Controls.ARxTextBox txtName;
        protected global::Bramero.Base.Controls.ARxLabel lblForms;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlForms;
        protected global::Bramero.Base.Controls.ARxImagePopup ibtGetFUpdateObject;
        protected global::Bramero.Base.Controls.ARxLabel lblFormFields;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlFormFields;
        protected global::Bramero.Base.Controls.ARxButton btnAddType1;
        protected global::Bramero.Base.Controls.ARxButton btnAddType2;
        protected global::System.Web.UI.WebControls.View mvRegisterVariables;
        protected global::System.Web.UI.WebControls.RadioButton rbtnTextField;
        protected global::System.Web.UI.WebControls.RadioButton rbtnEnumField;
        protected global::System.Web.UI.WebControls.RadioButton rbtnTextText;
        protected global::System.Web.UI.WebControls.RadioButton rbtnEnumText;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trTextFieldVariableName;
        protected global::Bramero.Base.Controls.ARxLabel lblRegVariable;
        protected global::Bramero.Base.Controls.ARxTextBox txtRegVariable;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvRegVariable;
        protected global::Bramero.Base.Controls.ARxButtonHTML btnSetDefRegVariable;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trEnumFieldVariableName;
        protected global::Bramero.Base.Controls.ARxLabel lblRegVariable2;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlRegVariable;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trForm;
        protected global::Bramero.Base.Controls.ARxLabel lblFormsRV;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlFormsRV;
        protected global::Bramero.Base.Controls.ARxImagePopup ibtGetFormRV;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trField;
        protected global::Bramero.Base.Controls.ARxLabel lblFormFieldsRV;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlFormFieldsRV;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trTextRegVarValue;
        protected global::Bramero.Base.Controls.ARxLabel lblRegVarValue;
        protected global::Bramero.Base.Controls.ARxTextBox txtRegVarValue;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlTLViewType;
        protected global::Bramero.Base.Controls.ARxButton btnAddRV;
        protected global::System.Web.UI.WebControls.View mvRegisterVariablesFromQS;
        protected global::Bramero.Base.Controls.ARxLabel lblRegVariableQS;
        protected global::Bramero.Base.Controls.ARxTextBox txtRegVariableQS;
        protected global::Bramero.Base.Controls.ARxLabel lblQSVars;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlQSVars;
        protected global::Bramero.Base.Controls.ARxLabel lblQSVariable;
        protected global::Bramero.Base.Controls.ARxTextBox txtQSVariable;
        protected global::Bramero.Base.Controls.ARxButtonHTML btnSetDefQSVariable;
        protected global::Bramero.Base.Controls.ARxButton btnAddRVQS;
        protected global::Bramero.Base.Controls.ARxButton btnAddRVQS2;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::Bramero.Base.Controls.ARxHiddenField hdfID;
        protected global::System.Web.UI.WebControls.Repeater rpTable;
        protected global::Bramero.Base.Controls.ARxButton btnReturn;
        protected global::System.Web.UI.WebControls.Literal litJavaScript;
    }
}
