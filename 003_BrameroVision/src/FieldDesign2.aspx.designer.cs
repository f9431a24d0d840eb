namespace Bramero.Vision
{
    public partial class FieldDesign2
    {
        protected global::System.Web.UI.WebControls.Literal litCallbackOnMouseUp;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;
        protected global::Bramero.Base.Controls.ARxButtonHTML btnSave;
        protected global::Bramero.Base.Controls.ARxButtonHTML btnSaveClose;
        protected global::Bramero.Base.Controls.ARxLabel lblEditorType;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlEditorType;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlMoveControls;
        protected global::Bramero.Base.Controls.ARxButtonHTML btnCloseMoveControls;
        protected global::Bramero.Base.Controls.ARxLabel lblSections;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlSections;
        protected global::Bramero.Base.Controls.ARxButtonHTML btnMoveControls;
        protected global::System.Web.UI.WebControls.HiddenField hfFromSection;
        protected global::System.Web.UI.WebControls.PlaceHolder ph0;
        protected global::System.Web.UI.WebControls.PlaceHolder ph02;
        protected global::System.Web.UI.WebControls.PlaceHolder phA;
        protected global::System.Web.UI.WebControls.PlaceHolder phA1;
        protected global::System.Web.UI.WebControls.PlaceHolder phF;
        protected global::System.Web.UI.WebControls.PlaceHolder phA2;
        protected global::System.Web.UI.WebControls.PlaceHolder phA3;
        protected global::System.Web.UI.WebControls.PlaceHolder phB;
        protected global::System.Web.UI.WebControls.PlaceHolder phC;
        protected global::System.Web.UI.WebControls.PlaceHolder phC2;
        protected global::System.Web.UI.WebControls.PlaceHolder phD;
        protected global::System.Web.UI.WebControls.PlaceHolder phD2;
        protected global::System.Web.UI.WebControls.PlaceHolder phE;
        protected global::System.Web.UI.WebControls.PlaceHolder phE2;
        protected global::System.Web.UI.WebControls.PlaceHolder phZ;
    }
}
