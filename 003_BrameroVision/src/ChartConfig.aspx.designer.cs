namespace Bramero.Vision {
    
    
    public partial class ChartConfig {
        
        /// <summary>
        /// form1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// ScriptManager1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        
        /// <summary>
        /// UpdatePanel1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        
        /// <summary>
        /// lblCHATemplate control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxLabel lblCHATemplate;
        
        /// <summary>
        /// ddlCHATemplate control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxDropDownList ddlCHATemplate;
        
        /// <summary>
        /// lblCHADefinition control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxLabel lblCHADefinition;
        
        /// <summary>
        /// txtCHADefinition control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxTextBox txtCHADefinition;
        
        /// <summary>
        /// lblCHADataElements control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxLabel lblCHADataElements;
        
        /// <summary>
        /// txtCHADataElements control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxTextBox txtCHADataElements;
        
        /// <summary>
        /// ibtnCHADataElements control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxImagePopup ibtnCHADataElements;
        
        /// <summary>
        /// lblCHADataSelect control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxLabel lblCHADataSelect;
        
        /// <summary>
        /// txtCHADataSelect control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxTextBox txtCHADataSelect;
        
        /// <summary>
        /// ibtnCHADataSelect control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxImagePopup ibtnCHADataSelect;
        
        /// <summary>
        /// lblCHASettingSelect control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxLabel lblCHASettingSelect;
        
        /// <summary>
        /// txtCHASettingSelect control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxTextBox txtCHASettingSelect;
        
        /// <summary>
        /// ibtnCHASettingSelect control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxImagePopup ibtnCHASettingSelect;
        
        /// <summary>
        /// btnReturn control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxButtonHTML btnReturn;
        
        /// <summary>
        /// hfdCha control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxHiddenField hfdCha;
        
        /// <summary>
        /// txtStyle control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxTextBox txtStyle;
        
        /// <summary>
        /// ibtAltSavePromptDes control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxImagePopup ibtAltSavePromptDes;
    }
}
