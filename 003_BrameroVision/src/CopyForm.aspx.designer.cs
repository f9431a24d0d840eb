namespace Bramero.Vision
{
    public partial class CopyForm
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Bramero.Base.Controls.ARxLabel lblForms;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlForms;
        protected global::Bramero.Base.Controls.ARxImagePopup ibtnGetForm;
        protected global::Bramero.Base.Controls.ARxImageButtonHTML ibtTableManagerTableName;
        protected global::Bramero.Base.Controls.ARxLabel lblNewFormID;
        protected global::Bramero.Base.Controls.ARxTextBox txtNewFormID;
        protected global::Bramero.Base.Controls.ARxLabel lblFGroupID;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlFGroupID;
        protected global::Bramero.Base.Controls.ARxImageButton ibtFFormGroupRefresh;
        protected global::Bramero.Base.Controls.ARxButton btnFAddFormGroup;
        protected global::Bramero.Base.Controls.ARxButton btnCopy;
        protected global::System.Web.UI.WebControls.Label lblError;
    }
}
