namespace Bramero.Vision
{
    public partial class popup
    {
        protected global::System.Web.UI.WebControls.Literal liScript;
        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;
        protected global::System.Web.UI.WebControls.Literal liDebug;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trFilter;
        protected global::System.Web.UI.WebControls.Panel pnlSearch;
        protected global::System.Web.UI.WebControls.DropDownList ddlFilterField;
        protected global::System.Web.UI.WebControls.DropDownList ddlFilterType;
        protected global::System.Web.UI.WebControls.TextBox tbFilterValue;
        protected global::System.Web.UI.WebControls.ImageButton btnSearch;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGrid;
        protected global::Bramero.Base.Controls.ARxGrid ARxGrid1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trTree;
        protected global::Bramero.Base.Controls.ARxTree ARxTree1;
        protected global::Bramero.Base.Controls.ARxButton ARxButton1;
        protected global::Bramero.Base.Controls.ARxButton ARxButton2;
    }
}
