namespace Bramero.Vision
{
    public partial class PopupAsist
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
