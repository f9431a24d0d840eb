namespace Bramero.Vision
{
    public partial class Error
    {
        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.LinkButton lbManager;

        protected global::Bramero.Base.Controls.ARxLabel lblErrorInfo;
    }
}
