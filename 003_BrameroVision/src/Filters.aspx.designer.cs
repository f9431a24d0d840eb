namespace Bramero.Vision
{
    public partial class Filters
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::Bramero.Base.Controls.ARxTree trvFilters;

        protected global::Bramero.Base.Controls.ARxButton btnAddNewFilter;

        protected global::Bramero.Base.Controls.ARxLabel lblForms;

        protected global::Bramero.Base.Controls.ARxDropDownList ddlForms;

        protected global::Bramero.Base.Controls.ARxImagePopup ibtnGetForm;

        protected global::Bramero.Base.Controls.ARxLabel lblUserGroups;

        protected global::Bramero.Base.Controls.ARxDropDownList ddlUserGroups;

        protected global::Bramero.Base.Controls.ARxLabel lblUsers;

        protected global::Bramero.Base.Controls.ARxDropDownList ddlUsers;

        protected global::Bramero.Base.Controls.ARxCheckBox chkIsPrivate;

        protected global::Bramero.Base.Controls.ARxLabel lblIsPrivate;

        protected global::Bramero.Base.Controls.ARxLabel lblSqlWhere;

        protected global::Bramero.Base.Controls.ARxTextBox txtSqlWhere;

        protected global::Bramero.Base.Controls.ARxImagePopup btnSqlWhere;

        protected global::Bramero.Base.Controls.ARxButton btnSaveFilter;

        protected global::Bramero.Base.Controls.ARxButton btnDeleteFilter;

        protected global::System.Web.UI.WebControls.Label lblInfo;
    }
}
