namespace Bramero.Vision
{
    public partial class RightsTab
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;
        protected global::Bramero.Base.Controls.ARxButton btnAdmin;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlGroups;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlTab;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlForms;
        protected global::Bramero.Base.Controls.ARxButton btnLoad;
        protected global::System.Web.UI.WebControls.Label lblLoadInfo;
        protected global::System.Web.UI.WebControls.LinkButton btnTabRightsSimple;
        protected global::System.Web.UI.WebControls.LinkButton btnTabRightsAdvanced;
        protected global::System.Web.UI.WebControls.Panel pnlTabPanel;
        protected global::System.Web.UI.WebControls.MultiView mvTabRights;
        protected global::System.Web.UI.WebControls.View vTabRightsSimple;
        protected global::System.Web.UI.WebControls.Panel plnTabRightsSimple;
        protected global::System.Web.UI.WebControls.Repeater repTabRightsSimple;
        protected global::System.Web.UI.WebControls.View vTabRightsAdvanced;
        protected global::System.Web.UI.WebControls.Panel plnTabRightsAdvanced;
        protected global::System.Web.UI.WebControls.Repeater repTabRightsAdvanced;
        protected global::System.Web.UI.WebControls.Panel pnlFormRights;
        protected global::Bramero.Base.Controls.ARxImageButton btnSave;
        protected global::Bramero.Base.Controls.ARxImageButton btnCClose;
        protected global::Bramero.Base.Controls.ARxLabel lblInfo;
    }
}
