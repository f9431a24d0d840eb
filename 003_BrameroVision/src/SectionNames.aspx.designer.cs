namespace Bramero.Vision
{
    public partial class SectionNames
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::Bramero.Base.Controls.ARxTextBox txtSec0;
        protected global::Bramero.Base.Controls.ARxTextBox txtSec02;
        protected global::Bramero.Base.Controls.ARxTextBox txtSecA;
        protected global::Bramero.Base.Controls.ARxTextBox txtSecA1;
        protected global::Bramero.Base.Controls.ARxTextBox txtSecA2;
        protected global::Bramero.Base.Controls.ARxTextBox txtSecA3;
        protected global::Bramero.Base.Controls.ARxTextBox txtSecB;
        protected global::Bramero.Base.Controls.ARxTextBox txtSecC;
        protected global::Bramero.Base.Controls.ARxTextBox txtSecC2;
        protected global::Bramero.Base.Controls.ARxTextBox txtSecD;
        protected global::Bramero.Base.Controls.ARxTextBox txtSecD2;
        protected global::Bramero.Base.Controls.ARxTextBox txtSecE;
        protected global::Bramero.Base.Controls.ARxTextBox txtSecE2;
        protected global::Bramero.Base.Controls.ARxTextBox txtSecF;
        protected global::Bramero.Base.Controls.ARxHiddenField hfdSec;
        protected global::Bramero.Base.Controls.ARxButtonPopup btnReturn;
    }
}
