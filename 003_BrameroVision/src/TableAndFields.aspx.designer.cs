namespace Bramero.Vision
{
    public partial class TableAndFields
    {
        protected System.Web.UI.WebControls.Literal liScript;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.MultiView mvMain;
        protected System.Web.UI.WebControls.View mvForms;
        protected System.Web.UI.WebControls.DropDownList ddlTables;
        protected Bramero.Base.Controls.ARxImageButton ibtRefreshTable;
        protected System.Web.UI.WebControls.View mvFields;
        protected System.Web.UI.WebControls.DropDownList ddlFields;
        protected Bramero.Base.Controls.ARxImageButton ibtRefreshFields;
        protected Bramero.Base.Controls.ARxButton btnReturn;
    }
}
