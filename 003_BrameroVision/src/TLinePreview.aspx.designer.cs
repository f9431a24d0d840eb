namespace Bramero.Vision
{
    public partial class TLinePreview
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Bramero.Base.Controls.ARxButtonHTML btnPrint;
        protected global::System.Web.UI.HtmlControls.HtmlImage imgPreview;
    }
}
