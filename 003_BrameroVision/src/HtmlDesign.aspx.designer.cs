namespace Bramero.Vision
{
    public partial class HtmlDesign
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::Bramero.Base.Controls.ARxCheckBox chkAddToEnd;

        protected global::Bramero.Base.Controls.ARxLabel lblAddToEnd;

        protected global::Bramero.Base.Controls.ARxCheckBox chkBold;

        protected global::Bramero.Base.Controls.ARxLabel lblBold;

        protected global::Bramero.Base.Controls.ARxCheckBox chkItalic;

        protected global::Bramero.Base.Controls.ARxLabel lblItalic;

        protected global::Bramero.Base.Controls.ARxCheckBox chkUnderline;

        protected global::Bramero.Base.Controls.ARxLabel lblUnderline;

        protected global::Bramero.Base.Controls.ARxCheckBox chkLineThrough;

        protected global::Bramero.Base.Controls.ARxLabel lblLineThrough;

        protected global::Bramero.Base.Controls.ARxCheckBox chkMarquee;

        protected global::Bramero.Base.Controls.ARxLabel lblMarquee;

        protected global::Bramero.Base.Controls.ARxLabel lblMBehavior;

        protected global::Bramero.Base.Controls.ARxDropDownList ddlMBehavior;

        protected global::Bramero.Base.Controls.ARxLabel lblMDirection;

        protected global::Bramero.Base.Controls.ARxDropDownList ddlMDirection;

        protected global::Bramero.Base.Controls.ARxLabel lblColor;

        protected global::Bramero.Base.Controls.ARxColorPicker txtColor;

        protected global::Bramero.Base.Controls.ARxButton btnRefresh;

        protected global::Bramero.Base.Controls.ARxLabel lblBColor;

        protected global::Bramero.Base.Controls.ARxColorPicker txtBColor;

        protected global::Bramero.Base.Controls.ARxButton btnRefresh2;

        protected global::Bramero.Base.Controls.ARxLabel lblH;

        protected global::Bramero.Base.Controls.ARxDropDownList ddlH;

        protected global::Bramero.Base.Controls.ARxButtonHTML btnGetIcon;

        protected global::Bramero.Base.Controls.ARxButtonHTML btnGetImage;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trStatement;

        protected global::Bramero.Base.Controls.ARxButtonHTML btnInsertTable;

        protected global::Bramero.Base.Controls.ARxTextBox txtValue;

        protected global::Bramero.Base.Controls.ARxButton btnPreview;

        protected global::Bramero.Base.Controls.ARxButtonPopup btnReturn;

        protected global::Bramero.Base.Controls.ARxButton btnReset;

        protected global::System.Web.UI.WebControls.Literal litPreview;
    }
}
