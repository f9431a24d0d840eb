namespace Bramero.Vision
{
    public partial class AdminMini
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::AjaxControlToolkit.ToolkitScriptManager sc;

        protected global::System.Web.UI.UpdatePanel up;

        protected global::System.Web.UI.WebControls.Literal li0;

        protected global::System.Web.UI.WebControls.Literal li1;

        protected global::System.Web.UI.WebControls.Literal li2;
    }
}
