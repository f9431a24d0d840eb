namespace Bramero.Vision {
    
    
    public partial class SimpleImport {
        
        /// <summary>
        /// Kontrolka form1.
        /// </summary>
        /// <remarks>
        /// Pole automatycznie generowane.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// Kontrolka trImportConfig.
        /// </summary>
        /// <remarks>
        /// Pole automatycznie generowane.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trImportConfig;
        
        /// <summary>
        /// Kontrolka btnImportConfig.
        /// </summary>
        /// <remarks>
        /// Pole automatycznie generowane.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxButtonHTML btnImportConfig;
        
        /// <summary>
        /// Kontrolka lblImportName.
        /// </summary>
        /// <remarks>
        /// Pole automatycznie generowane.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblImportName;
        
        /// <summary>
        /// Kontrolka tab.
        /// </summary>
        /// <remarks>
        /// Pole automatycznie generowane.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTable tab;
        
        /// <summary>
        /// Kontrolka tdSample.
        /// </summary>
        /// <remarks>
        /// Pole automatycznie generowane.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdSample;
        
        /// <summary>
        /// Kontrolka tdUserDesc.
        /// </summary>
        /// <remarks>
        /// Pole automatycznie generowane.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdUserDesc;
        
        /// <summary>
        /// Kontrolka fi.
        /// </summary>
        /// <remarks>
        /// Pole automatycznie generowane.
        /// </remarks>
        protected global::System.Web.UI.WebControls.FileUpload fi;
        
        /// <summary>
        /// Kontrolka btnImport.
        /// </summary>
        /// <remarks>
        /// Pole automatycznie generowane.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxButton btnImport;
        
        /// <summary>
        /// Kontrolka lblInfo.
        /// </summary>
        /// <remarks>
        /// Pole automatycznie generowane.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblInfo;
        
        /// <summary>
        /// Kontrolka trErr.
        /// </summary>
        /// <remarks>
        /// Pole automatycznie generowane.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trErr;
        
        /// <summary>
        /// Kontrolka btnShowErrs.
        /// </summary>
        /// <remarks>
        /// Pole automatycznie generowane.
        /// </remarks>
        protected global::Bramero.Base.Controls.ARxButtonHTML btnShowErrs;
        
        /// <summary>
        /// Kontrolka tabErr.
        /// </summary>
        /// <remarks>
        /// Pole automatycznie generowane.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTable tabErr;
    }
}
