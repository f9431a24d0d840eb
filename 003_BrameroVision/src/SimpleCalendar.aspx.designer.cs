namespace Bramero.Vision
{
    public partial class SimpleCalendar
    {
        protected global::System.Web.UI.WebControls.Panel pnlAdmin;
        protected global::Bramero.Base.Controls.ARxButton btnAdminShow;
        protected global::Bramero.Base.Controls.ARxButton btnResetGlobal;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::Bramero.Base.Controls.ARxButton btnAdminCancel;
        protected global::System.Web.UI.WebControls.Label lblAForm;
        protected global::System.Web.UI.WebControls.Label lblAQueryString;
        protected global::System.Web.UI.WebControls.Label lblACheckList;
        protected global::System.Web.UI.WebControls.Label lblADebug;
        protected global::System.Web.UI.WebControls.Literal liDebug;
        protected global::Bramero.Base.Controls.ARxButton btnReset;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        protected global::System.Web.UI.WebControls.Label lblATitle;
        protected global::System.Web.UI.UpdatePanel up;
        protected global::System.Web.UI.UpdatePanel upt;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdNavigator;
        protected global::Bramero.Base.Controls.ARxPanel pnlNavigation;
        protected global::Bramero.Base.Controls.ARxDateEdit dtxDate;
        protected global::Bramero.Base.Controls.ARxButton btnNext;
        protected global::Bramero.Base.Controls.ARxButtonHTML btnRes;
        protected global::Bramero.Base.Controls.ARxCalendar myNavigateCalendar;
        protected global::DayPilot.Web.Ui.DayPilotNavigator myDayPilotNavigator;
        protected global::Bramero.Base.Controls.ARxPanel pnlSettings;
        protected global::Bramero.Base.Controls.ARxCheckBox chkAutoRefresh;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlInterval;
        protected global::Bramero.Base.Controls.ARxLabel lblSelectMode;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlSelectMode;
        protected global::Bramero.Base.Controls.ARxLabel lblEventArrangement;
        protected global::Bramero.Base.Controls.ARxDropDownList ddlEventArrangement;
        protected global::Bramero.Base.Controls.ARxDayPilotCalendar myDayPilot;
        protected global::DayPilot.Web.Ui.DayPilotMenu myDayPilotMenu;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Label lblOperationInfo;
    }
}
