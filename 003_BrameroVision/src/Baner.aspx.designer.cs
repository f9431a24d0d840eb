namespace Bramero.Vision
{
    public partial class Baner
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;
        protected System.Web.UI.UpdatePanel upBaner;
        protected System.Web.UI.WebControls.Literal liBaner;
        protected System.Web.UI.Timer tmBaner;
    }
}
