namespace Bramero.Vision
{
    public partial class TestTimeLine
    {
        protected System.Web.UI.HtmlControls.HtmlForm form2;

        protected Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;

        protected System.Web.UI.HtmlControls.HtmlInputText txt1;

        protected System.Web.UI.HtmlControls.HtmlInputText txt2;

        protected System.Web.UI.WebControls.Literal litHeader;
    }
}
