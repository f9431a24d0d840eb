namespace Bramero.Vision
{
    public partial class Tabs4
    {
        protected System.Web.UI.WebControls.Panel pnlHeader;

        protected System.Web.UI.UpdatePanel ta;

        protected System.Web.UI.WebControls.Repeater repTab;

        protected System.Web.UI.WebControls.Panel pnlTabPanel;

        protected Simple3 Simple1;

        protected System.Web.UI.WebControls.Literal liOrientation;

        protected Simple3 Simple2;

        protected System.Web.UI.HtmlControls.HtmlGenericControl ramePage;
    }
}
