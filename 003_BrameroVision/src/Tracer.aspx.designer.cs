namespace Bramero.Vision
{
    public partial class Tracer
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Bramero.Base.Controls.ARxButton btnRefresh;
        protected System.Web.UI.WebControls.Literal litLegend;
        protected System.Web.UI.WebControls.Repeater rep;
    }
}
