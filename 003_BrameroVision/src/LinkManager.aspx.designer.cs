namespace Bramero.Vision
{
    public partial class LinkManager
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::Bramero.Base.Controls.ARxLabel lblToEncode;
        protected global::Bramero.Base.Controls.ARxTextBox txtToEncode;
        protected global::Bramero.Base.Controls.ARxButton btnEncodeToBase64;
        protected global::Bramero.Base.Controls.ARxTextBox txtResultToBase64;
        protected global::Bramero.Base.Controls.ARxLabel lblToDecode;
        protected global::Bramero.Base.Controls.ARxTextBox txtToDecode;
        protected global::Bramero.Base.Controls.ARxButton btnDecodeFromBase643;
        protected global::Bramero.Base.Controls.ARxTextBox txtResultFromBase64;
        protected global::Bramero.Base.Controls.ARxLabel lblAddNew;
        protected global::Bramero.Base.Controls.ARxCheckBox chkAddNew;
        protected global::Bramero.Base.Controls.ARxButton btnGenSQL;
        protected global::Bramero.Base.Controls.ARxTextMulti txtSQL;
        protected global::Bramero.Base.Controls.ARxLabel lblRunCmd1;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlRunCmd1;
        protected global::Bramero.Base.Controls.ARxButton btnGenerateURLParam;
        protected global::Bramero.Base.Controls.ARxButton btnGenerateHyperlink;
        protected global::Bramero.Base.Controls.ARxCheckBox chkImage;
        protected global::Bramero.Base.Controls.ARxLabel lblURLParam;
        protected global::Bramero.Base.Controls.ARxTextMulti txtURLParam;
        protected global::Bramero.Base.Controls.ARxLabel lblURLEDInput;
        protected global::Bramero.Base.Controls.ARxTextBox txtURLEDInput;
        protected global::Bramero.Base.Controls.ARxButton btnUrlEncode;
        protected global::Bramero.Base.Controls.ARxButton btnUrlDecode;
        protected global::Bramero.Base.Controls.ARxButton btnHTMLEncode;
        protected global::Bramero.Base.Controls.ARxButton btnHTMLDecode;
        protected global::Bramero.Base.Controls.ARxTextBox txtURLEDOutput;
        protected global::Bramero.Base.Controls.ARxLabel lblReports;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlReports;
        protected global::Bramero.Base.Controls.ARxTextBox txtReportLink;
    }
}
