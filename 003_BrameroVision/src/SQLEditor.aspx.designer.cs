namespace Bramero.Vision
{
    public partial class DBEditor
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel upMain;

        protected global::System.Web.UI.WebControls.Panel pnlHeader;

        protected global::Bramero.Base.Controls.ARxDropDownList ddlObjectType;

        protected global::Bramero.Base.Controls.ARxDropDownList ddlObjects;

        protected global::Bramero.Base.Controls.ARxImagePopup btnControlSource2;

        protected global::Bramero.Base.Controls.ARxButton btnExecute;

        protected global::Bramero.Base.Controls.ARxLabel lblResult;

        protected global::Bramero.Base.Controls.ARxButtonPopup btnReturn;

        protected global::Bramero.Base.Controls.ARxButtonHTML btnCreProc;

        protected global::Bramero.Base.Controls.ARxButtonHTML btnCreView;

        protected global::Bramero.Base.Controls.ARxButtonHTML btnCreFunc;

        protected global::System.Web.UI.WebControls.Panel pnlView;

        protected global::Bramero.Base.Controls.ARxTextMulti txtBody;
    }
}
