namespace Bramero.Vision
{
    public partial class CustOrder
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::Bramero.Base.Controls.ARxLabel lblFields;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlFields;
        protected global::Bramero.Base.Controls.ARxButton btnAddField;
        protected global::System.Web.UI.WebControls.RadioButton rbtnAsc;
        protected global::System.Web.UI.WebControls.RadioButton rbtnDesc;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Repeater rpTable;
        protected global::Bramero.Base.Controls.ARxButton btnReturn;
        protected global::System.Web.UI.WebControls.Literal litJS;
    }
}
