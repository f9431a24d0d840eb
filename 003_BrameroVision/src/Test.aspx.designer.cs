namespace Bramero.Vision
{
    public partial class Test
    {
        protected System.Web.UI.HtmlControls.HtmlLink theme;
        protected System.Web.UI.HtmlControls.HtmlForm aspnetForm;
        protected Bramero.Base.Controls.ARxLookAndFeel lf;
        protected Bramero.Base.Controls.ARxFile3 fi3;
        protected Bramero.Base.Controls.ARxFile3 fi4;
    }
}
