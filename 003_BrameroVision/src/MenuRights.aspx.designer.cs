namespace Bramero.Vision
{
    public partial class MenuRights
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel pln1;
        protected global::System.Web.UI.WebControls.Panel plnCopyGroup;
        protected global::Bramero.Base.Controls.ARxButton btnPanelCopyGroupClose;
        protected global::Bramero.Base.Controls.ARxLabel lblCGGroups;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlCGGroups;
        protected global::Bramero.Base.Controls.ARxLabel lblCGModules;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlCGModules;
        protected global::Bramero.Base.Controls.ARxLabel lblCTGroups;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlCTGroups;
        protected global::Bramero.Base.Controls.ARxLabel lblCTModules;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlCTModules;
        protected global::Bramero.Base.Controls.ARxButton btnCopy;
        protected global::AjaxControlToolkit.ModalPopupExtender mpe1;
        protected global::Bramero.Base.Controls.ARxButton btnBackToMenu;
        protected global::Bramero.Base.Controls.ARxButton btnSave;
        protected global::Bramero.Base.Controls.ARxButtonHTML btnCopyGroup;
        protected global::System.Web.UI.WebControls.Label lblSaveInfo;
        protected global::Bramero.Base.Controls.ARxLabel lblGroups;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlGroups;
        protected global::Bramero.Base.Controls.ARxLabel lblModules;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlModules;
        protected global::System.Web.UI.WebControls.Panel pnlTreeView;
        protected global::Bramero.Base.Controls.ARxLabel lblMenu;
        protected global::Bramero.Base.Controls.ARxTree trvMenu;
    }
}
