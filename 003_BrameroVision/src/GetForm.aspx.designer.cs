namespace Bramero.Vision
{
    public partial class GetForm
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.RadioButton rbtnSimple;

        protected global::System.Web.UI.WebControls.RadioButton rbtnAdvanced;

        protected global::System.Web.UI.WebControls.Panel plnFiltr;

        protected global::Bramero.Base.Controls.ARxLabel lblFiltr;

        protected global::Bramero.Base.Controls.ARxTextBox txtFiltr;

        protected global::Bramero.Base.Controls.ARxButton btnFiltr;

        protected global::Bramero.Base.Controls.ARxTree tvForms;

        protected global::Bramero.Base.Controls.ARxButtonPopup btnDReturn;
    }
}
