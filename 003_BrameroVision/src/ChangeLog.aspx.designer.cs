namespace Bramero.Vision
{
    public partial class ChangeLog
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;
    }
}
