namespace Bramero.Vision
{
    public partial class UserReports
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlReports;
        protected global::Bramero.Base.Controls.ARxButton btnReportShow;
        protected global::Bramero.Base.Controls.ARxButton btnRunSQL;
        protected global::System.Web.UI.WebControls.PlaceHolder phrParams;
        protected global::System.Web.UI.WebControls.MultiView mvReport;
        protected global::System.Web.UI.WebControls.View mvReportShow;
        protected global::Bramero.Base.Controls.ARxButton btnLoadReport;
        protected global::Bramero.Base.Controls.ARxButton btnAddReport;
        protected global::Bramero.Base.Controls.ARxTextBox txtReportID;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvtxtReportID;
        protected global::Bramero.Base.Controls.ARxTextBox txtReportName;
        protected global::Bramero.Base.Controls.ARxTextBox txtSQLSelect;
        protected global::Bramero.Base.Controls.ARxButton btnInsertTableToSelect;
        protected global::Bramero.Base.Controls.ARxButton btnInsertFieldToSelect;
        protected global::Bramero.Base.Controls.ARxButton btnInsertSqlToSelect;
        protected global::Bramero.Base.Controls.ARxButtonHTML btnUserReporttables;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlTables;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlFields;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlParams;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlSqlValues;
        protected global::Bramero.Base.Controls.ARxTextBox txtSQLFrom;
        protected global::Bramero.Base.Controls.ARxButton btnInsertTableToFrom;
        protected global::Bramero.Base.Controls.ARxTextBox txtSQLWhere;
        protected global::Bramero.Base.Controls.ARxButton btnInsertFieldToWhere;
        protected global::Bramero.Base.Controls.ARxButton btnInsertParam;
        protected global::Bramero.Base.Controls.ARxButton btnInsertSqlToWhere;
        protected global::Bramero.Base.Controls.ARxTextBox txtSQLOrderBy;
        protected global::Bramero.Base.Controls.ARxButton btnInsertFieldToOrderby;
        protected global::Bramero.Base.Controls.ARxButton btnInsertSqlToOrderby;
        protected global::Bramero.Base.Controls.ARxCheckBox chkIsPublic;
        protected global::Bramero.Base.Controls.ARxButton btnSaveReport;
        protected global::Bramero.Base.Controls.ARxButton btnDeleteReport;
        protected global::Bramero.Base.Controls.ARxButton btnCopyReport;
        protected global::System.Web.UI.WebControls.Label lblInfo;
    }
}
