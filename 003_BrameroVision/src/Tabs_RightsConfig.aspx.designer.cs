namespace Bramero.Vision
{
	public partial class TabRightsConfig
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
		protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
		protected global::System.Web.UI.UpdatePanel UpdatePanel1;
		protected global::Bramero.Base.Controls.ARxTree trvUserRights;
		protected global::Bramero.Base.Controls.ARxButton btnAddTab;
		protected global::Bramero.Base.Controls.ARxButton btnAddForm;
		protected global::Bramero.Base.Controls.ARxDropDownList ddlUserGroups;
		protected global::System.Web.UI.HtmlControls.HtmlTableRow trTabGroups;
		protected global::Bramero.Base.Controls.ARxDropDownList ddlTabGroups;
		protected global::System.Web.UI.HtmlControls.HtmlTableRow trForms;
		protected global::Bramero.Base.Controls.ARxDropDownList ddlForms;
		protected global::Bramero.Base.Controls.ARxButton btnAdd;
		protected global::Bramero.Base.Controls.ARxButton btnDelete;
		protected global::System.Web.UI.WebControls.Label lblInfo;
	}
}
