namespace Bramero.Vision
{
    public partial class Header
    {
        protected global::System.Web.UI.WebControls.Panel pnlDBInfo;

        protected global::System.Web.UI.UpdatePanel upInfo;

        protected global::System.Web.UI.WebControls.Literal lblDBInfo;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divBaner;

        protected global::System.Web.UI.WebControls.Literal lblHeaderText;

        protected global::System.Web.UI.UpdatePanel upInfo2;

        protected global::System.Web.UI.WebControls.Label lblUserInfo;

        protected global::System.Web.UI.WebControls.Literal litBaner;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trMenu;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell VisionHeaderMenu2;

        protected global::Bramero.Base.Controls.ARxExMenu ARxExMenu1;

        protected global::System.Web.UI.WebControls.Literal litHeaderBg;
    }
}
