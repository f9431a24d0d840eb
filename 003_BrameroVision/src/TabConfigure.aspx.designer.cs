namespace Bramero.Vision
{
  public partial class TabConfigure
  {
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.UI.WebControls.Panel pln1;
    protected global::System.Web.UI.WebControls.Panel plnPanelCopyTabs;
    protected global::Bramero.Base.Controls.ARxButton btnModalClose;
    protected global::Bramero.Base.Controls.ARxTextBox txtNewTabGroupID;
    protected global::Bramero.Base.Controls.ARxTextBox txtNewTabGroupName;
    protected global::Bramero.Base.Controls.ARxButton btnCopyTabs;
    protected global::AjaxControlToolkit.ModalPopupExtender mpeCopyTabs;
    protected global::Bramero.Base.Controls.ARxButton btnAddTabGroup;
    protected global::Bramero.Base.Controls.ARxButton btnAddTab;
    protected global::System.Web.UI.WebControls.Panel plnFiltr;
    protected global::Bramero.Base.Controls.ARxTextBox txtFiltr;
    protected global::Bramero.Base.Controls.ARxButton btnFiltr;
    protected global::Bramero.Base.Controls.ARxTree trvTabs;
    protected global::System.Web.UI.WebControls.MultiView mvMain;
    protected global::System.Web.UI.WebControls.View mvTabGroup;
    protected global::Bramero.Base.Controls.ARxTextBox txtTabGroupID;
    protected global::Bramero.Base.Controls.ARxTextBox txtTabGroupName;
    protected global::Bramero.Base.Controls.ARxCheckBox chkTabGroupVisible;
    protected global::Bramero.Base.Controls.ARxCheckBox chkTabGroupNoUsed;
    protected global::Bramero.Base.Controls.ARxButton btnSaveTabGroup;
    protected global::Bramero.Base.Controls.ARxButton btnDeleteTabGroup;
    protected global::Bramero.Base.Controls.ARxButtonHTML btnShowPanelCopyTabs;
    protected global::Bramero.Base.Controls.ARxButton btnFakeShow;
    protected global::Bramero.Base.Controls.ARxButton btnExportObj;
    protected global::System.Web.UI.WebControls.Label lblSaveTabGroupInfo;
    protected global::System.Web.UI.WebControls.View mvTab;
    protected global::Bramero.Base.Controls.ARxDropDownList ddlTabGroups;
    protected global::Bramero.Base.Controls.ARxTextBox txtTabID;
    protected global::Bramero.Base.Controls.ARxTextBox txtTabName;
    protected global::Bramero.Base.Controls.ARxDropDownList ddlTabType;
    protected global::System.Web.UI.WebControls.Label lblTabType;
    protected global::Bramero.Base.Controls.ARxTextBox txtTabFormID;
    protected global::Bramero.Base.Controls.ARxDropDownList ddlTabFormID;
    protected global::Bramero.Base.Controls.ARxImagePopup ibtGetTabFormID;
    protected global::Bramero.Base.Controls.ARxImageButton ibtTabFormIDRefresh;
    protected global::Bramero.Base.Controls.ARxButton btnAutoCreate;
    protected global::Bramero.Base.Controls.ARxButton btnAdmin;
    protected global::Bramero.Base.Controls.ARxTextBox txtTabTooltip;
    protected global::Bramero.Base.Controls.ARxCheckBox chkTabVisible;
    protected global::Bramero.Base.Controls.ARxCheckBox chkTabNoUsed;
    protected global::Bramero.Base.Controls.ARxNumericBox txtTabOrder;
    protected global::Bramero.Base.Controls.ARxButton btnSaveTab;
    protected global::Bramero.Base.Controls.ARxButton btnDeleteTab;
    protected global::System.Web.UI.WebControls.Label lblSaveTabInfo;
  }
}
