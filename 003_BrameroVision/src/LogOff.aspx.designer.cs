namespace Bramero.Vision
{
    public partial class LogOff
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
