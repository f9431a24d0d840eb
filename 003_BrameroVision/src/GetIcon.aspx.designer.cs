namespace Bramero.Vision
{
    public partial class GetIcon
    {
        protected global::System.Web.UI.WebControls.Literal litJS;

        protected global::System.Web.UI.WebControls.Literal litModalBase;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::Bramero.Base.Controls.ARxLabel lblCatalogs;

        protected global::Bramero.Base.Controls.ARxDropDownList ddlCatalogs;

        protected global::Bramero.Base.Controls.ARxLabel lblLimit;

        protected global::Bramero.Base.Controls.ARxDropDownList ddlLimit;

        protected global::System.Web.UI.WebControls.Panel plnIcons;

        protected global::System.Web.UI.WebControls.Literal litIcons;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell trPager;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdChosen;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trInsImg;

        protected global::Bramero.Base.Controls.ARxCheckBox chkInsStart;

        protected global::Bramero.Base.Controls.ARxLabel lblInsStart;

        protected global::Bramero.Base.Controls.ARxCheckBox chkInsEnd;

        protected global::Bramero.Base.Controls.ARxLabel lblInsEnd;

        protected global::Bramero.Base.Controls.ARxButtonPopup btnReturn;

        protected global::Bramero.Base.Controls.ARxButtonHTML btnReturnToHtml;

        protected global::Bramero.Base.Controls.ARxHiddenField hdfRet;
    }
}
