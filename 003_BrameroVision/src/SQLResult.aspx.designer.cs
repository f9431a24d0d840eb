namespace Bramero.Vision
{
	public partial class SQLResult
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
		protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
		protected global::System.Web.UI.UpdatePanel up;
		protected global::Bramero.Base.Controls.ARxTextMulti txtQuery;
		protected global::Bramero.Base.Controls.ARxButton btnRun;
		protected global::System.Web.UI.WebControls.Literal litResult;
	}
}
