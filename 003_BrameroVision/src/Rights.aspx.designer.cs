namespace Bramero.Vision {
    
    
    public partial class Rights {
        
        /// <summary>
        /// kontrolka form1.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// kontrolka ScriptManager1.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        
        /// <summary>
        /// kontrolka ARxLookAndFeel1.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;
        
        /// <summary>
        /// kontrolka UpdatePanel1.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        
        /// <summary>
        /// kontrolka btnAdmin.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxButton btnAdmin;
        
        /// <summary>
        /// kontrolka btnCtrlRights.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxButton btnCtrlRights;
        
        /// <summary>
        /// kontrolka btnGroupRights.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxButton btnGroupRights;
        
        /// <summary>
        /// kontrolka mvMain.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.MultiView mvMain;
        
        /// <summary>
        /// kontrolka vCtrlRights.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.View vCtrlRights;
        
        /// <summary>
        /// kontrolka ddlGroups.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxDropDownList ddlGroups;
        
        /// <summary>
        /// kontrolka ddlForms.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxDropDownList ddlForms;
        
        /// <summary>
        /// kontrolka btnLoad.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxButton btnLoad;
        
        /// <summary>
        /// kontrolka plnGroups.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel plnGroups;
        
        /// <summary>
        /// kontrolka rpGroups.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Repeater rpGroups;
        
        /// <summary>
        /// kontrolka btnSaveToAll.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxButton btnSaveToAll;
        
        /// <summary>
        /// kontrolka lblSaveToAllInfo.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblSaveToAllInfo;
        
        /// <summary>
        /// kontrolka lblLoadInfo.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblLoadInfo;
        
        /// <summary>
        /// kontrolka btnRightsSimple.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.LinkButton btnRightsSimple;
        
        /// <summary>
        /// kontrolka btnRightsAdvanced.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.LinkButton btnRightsAdvanced;
        
        /// <summary>
        /// kontrolka pnlTabPanel.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pnlTabPanel;
        
        /// <summary>
        /// kontrolka mvRights.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.MultiView mvRights;
        
        /// <summary>
        /// kontrolka vRightsSimple.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.View vRightsSimple;
        
        /// <summary>
        /// kontrolka plnRightsSimple.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel plnRightsSimple;
        
        /// <summary>
        /// kontrolka repFLDSimple.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Repeater repFLDSimple;
        
        /// <summary>
        /// kontrolka repBTNSimple.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Repeater repBTNSimple;
        
        /// <summary>
        /// kontrolka vRightsAdvanced.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.View vRightsAdvanced;
        
        /// <summary>
        /// kontrolka plnRightsAdvanced.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel plnRightsAdvanced;
        
        /// <summary>
        /// kontrolka repFLDAdvanced.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Repeater repFLDAdvanced;
        
        /// <summary>
        /// kontrolka repBTNAdvanced.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Repeater repBTNAdvanced;
        
        /// <summary>
        /// kontrolka btnSave.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxImageButton btnSave;
        
        /// <summary>
        /// kontrolka btnCClose.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxImageButton btnCClose;
        
        /// <summary>
        /// kontrolka lblInfo.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxLabel lblInfo;
        
        /// <summary>
        /// kontrolka vGroupRights.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.View vGroupRights;
        
        /// <summary>
        /// kontrolka plnGRGroups.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel plnGRGroups;
        
        /// <summary>
        /// kontrolka rpGRGroups.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Repeater rpGRGroups;
        
        /// <summary>
        /// kontrolka btnGRLoadForms.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxButton btnGRLoadForms;
        
        /// <summary>
        /// kontrolka plnGRForms.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel plnGRForms;
        
        /// <summary>
        /// kontrolka rpGRForms.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Repeater rpGRForms;
        
        /// <summary>
        /// kontrolka btnGRSave.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxButton btnGRSave;
        
        /// <summary>
        /// kontrolka lblGRInfo.
        /// </summary>
        /// <remarks>
        /// Pole generowane automatycznie.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblGRInfo;
    }
}
