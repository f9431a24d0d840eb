namespace Bramero.Vision
{
    public partial class ConditionConfig
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::Bramero.Base.Controls.ARxLabel lblCond;

        protected global::Bramero.Base.Controls.ARxTextBox txtCond;

        protected global::Bramero.Base.Controls.ARxButtonHTML btnInsVal;

        protected global::Bramero.Base.Controls.ARxDropDownList ddlVariables;

        protected global::Bramero.Base.Controls.ARxButtonHTML btnInsOper;

        protected global::Bramero.Base.Controls.ARxDropDownList ddlOperators;

        protected global::Bramero.Base.Controls.ARxLabel lblClause;

        protected global::Bramero.Base.Controls.ARxTextBox txtClause;

        protected global::Bramero.Base.Controls.ARxImagePopup btnClause;

        protected global::Bramero.Base.Controls.ARxHiddenField hdfID;

        protected global::Bramero.Base.Controls.ARxLabel lblRepTo;

        protected global::Bramero.Base.Controls.ARxTextBox txtRepTo;

        protected global::Bramero.Base.Controls.ARxImagePopup btnRepTo;

        protected global::Bramero.Base.Controls.ARxButton btnSave;

        protected global::System.Web.UI.WebControls.Panel pnlTable;

        protected global::System.Web.UI.WebControls.Repeater rpList;

        protected global::Bramero.Base.Controls.ARxHiddenField hdfRet;

        protected global::Bramero.Base.Controls.ARxButtonPopup btnReturn;
    }
}
