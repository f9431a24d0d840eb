namespace Bramero.Vision
{
    public partial class Images
    {
        protected global::System.Web.UI.WebControls.Literal litJS;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel pln1;
        protected global::System.Web.UI.WebControls.Panel plnAddFile;
        protected global::Bramero.Base.Controls.ARxButton btnAddFileClose;
        protected global::Bramero.Base.Controls.ARxLabel lblFile;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile myFile;
        protected global::Bramero.Base.Controls.ARxLabel lblAlt;
        protected global::Bramero.Base.Controls.ARxTextBox txtAlt;
        protected global::Bramero.Base.Controls.ARxLabel lblDescription;
        protected global::Bramero.Base.Controls.ARxTextBox txtDescription;
        protected global::Bramero.Base.Controls.ARxLabel lblID;
        protected global::Bramero.Base.Controls.ARxTextBox txtID;
        protected global::Bramero.Base.Controls.ARxButton btnSaveImage;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        protected global::Bramero.Base.Controls.ARxButton btnAddImage;
        protected global::System.Web.UI.WebControls.Label lblAddFileInfo;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trInsImg;
        protected global::Bramero.Base.Controls.ARxCheckBox chkInsStart;
        protected global::Bramero.Base.Controls.ARxCheckBox chkInsEnd;
        protected global::System.Web.UI.WebControls.Panel plnLstFormFields;
        protected global::System.Web.UI.WebControls.Repeater repImages;
    }
}
