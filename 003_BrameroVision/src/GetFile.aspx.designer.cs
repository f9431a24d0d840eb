namespace Bramero.Vision
{
    public partial class GetFile
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.TextBox txtFileID;
        protected global::System.Web.UI.WebControls.MultiView mvFile;
        protected global::System.Web.UI.WebControls.View vFileExist;
        protected global::System.Web.UI.WebControls.Literal litFile;
        protected global::Bramero.Base.Controls.ARxButton btnFileChange;
        protected global::Bramero.Base.Controls.ARxButton btnFileRemove;
        protected global::System.Web.UI.WebControls.View vFileNoExist;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile myFile;
        protected global::Bramero.Base.Controls.ARxButton btnSave;
        protected global::System.Web.UI.WebControls.Literal litJavaScript;
    }
}
