namespace Bramero.Vision
{
    public partial class GenUpdate
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::Bramero.Base.Controls.ARxLabel lblProcedure;

        protected global::Bramero.Base.Controls.ARxTextMulti txtProcedure;

        protected global::Bramero.Base.Controls.ARxDropDownList ddlObjectType;

        protected global::Bramero.Base.Controls.ARxDropDownList ddlObjects;

        protected global::Bramero.Base.Controls.ARxButton btnExecute;

        protected global::Bramero.Base.Controls.ARxLabel lblResult;

        protected global::Bramero.Base.Controls.ARxTextMulti txtBody;

        protected global::Bramero.Base.Controls.ARxLabel lblExecute;

        protected global::Bramero.Base.Controls.ARxTextBox txtExecute;
    }
}
