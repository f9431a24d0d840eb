/*
 * Runs a calendar form. Each request reads the form configuration from a myObject held in the
 * session, keyed by wName plus the FID query value. When there is no FID, the page stops early.
 * Otherwise it builds the admin toolbar and, on the first request only, restores the user's stored
 * preferences and loads the record and the dataset. It then configures the DayPilot calendar, its
 * navigators and its menu. The TLine table supplies the calendar events, and when a Tree table is
 * present its rows become nested resource columns under one column per day. Calendar callbacks
 * pick a row by key, change fields on myObject, save, reload the tables, rebind and then tell the
 * calendar to update the browser.
 */
#region U_zyw_Pakiet_using
using System;

using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Text;
using Bramero.Tools.DataAccess;

using Bramero.Vision;
using Bramero.Vision.Lib;
using Bramero.Base.Data;
using Bramero.Base.Controls;
using Bramero.Base.Controls.Support;
using Bramero.Vision.Lib.Data;
using DayPilot.Utils;
using DayPilot.Web.Ui;
using DayPilot.Web.Ui.Enums;
using DayPilot.Web.Ui.Events;
#endregion 
namespace Bramero.Vision

{
    public partial class SimpleCalendar : VisionBaseControl , ISimple
    {
        /// <summary>
        /// Set in Page_Load. On a MASTER application it is set only for the super-administrator
        /// while the configuration is in debug; on other application types it is set whenever the
        /// configuration is in debug.
        /// </summary>
        private bool lDebug;
        /// <summary>
        /// True when the user's group, upper-cased, equals mySettings.AdminGroupID. CreateForm
        /// builds the admin links, the support links and the reset button only when this is true.
        /// </summary>
        private bool lIsSA;    // czy superadministrator
        /// <summary>
        /// Style object found for this control by Support.getARxStyle. Page_Load flags it to
        /// register the calendar, but only when a style object was found.
        /// </summary>
        private ARxStyle StyleSchema;
        /// <summary>
        /// Cached size of the edit form, where zero means not fetched yet. getEditFormWidth and
        /// getEditFormHeight fetch both values together through Common.getFormSize and reuse them
        /// within the request. Only the height is tested, so a fetched height of zero causes a new
        /// fetch on every call.
        /// </summary>
        int pEditWidth = 0;
        int pEditHeight = 0;

        /// <summary>
        /// Cached size of the resource form, fetched and tested the same way as the edit form size:
        /// only a zero height triggers Common.getFormSize, which fills both values together.
        /// </summary>
        int pResWidth = 0;
        int pResHeight = 0;
         
        #region U_zyw_Page_Load

        #region P_U_zyw_Page_Load
        /// <summary>
        /// Order matters here. lIsSA is decided before CreateForm reads it. Request and page
        /// variables are registered into myObject before CreateForm and before the first-load
        /// reads. On the first request, the start date, preference lists, query string, record and
        /// dataset are prepared. doInitializeDayPilot then runs on every request, so event handlers
        /// and menu items are attached again on each postback.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // registerDayPilotCal is set only when a style object exists; a null result is skipped
            // without error.
            StyleSchema = Support.getARxStyle(this);
            if (StyleSchema != null) StyleSchema.registerDayPilotCal = true;

            // An empty FormID means there is no form to configure, so nothing else runs. The check
            // also comes before the first use of myObject, whose session key includes FormID.
            if (FormID == "")
            {
                return;
            }
            // Only the user's group is upper-cased in the comparison, so AdminGroupID must already
            // be upper-case for any user to match.
            if (LoginUser != null && !(LoginUser.GroupID == null) && (LoginUser.GroupID.ToUpper() == mySettings.AdminGroupID))
            {
                lIsSA = true;
            }
            // On a MASTER application, debug output needs both the super-administrator and debug
            // configuration. On any other application type, debug configuration alone is enough.
            if (mySettings.APP_TYPE == mySettings.eAppType.MASTER)
            {
                if (lIsSA && myObject.myConfigure.InDebug) { lDebug = true; }
                
            }
            else
            {
                if (myObject.myConfigure.InDebug) { lDebug = true; }
                
            }
            

            doTranslate();

            // ASP.NET does not keep event subscriptions between requests. These handlers must be
            // attached on every request, or the button, checkbox and drop-down postbacks would not
            // reach their code.
            btnNext.Click += new EventHandler(btnNext_Click);
            chkAutoRefresh.CheckedChanged += new EventHandler(chkAutoRefresh_CheckedChanged);
            ddlInterval.SelectedIndexChanged += new EventHandler(ddlInterval_SelectedIndexChanged);

            myDayPilot.Layout = DayPilot.Web.Ui.Enums.LayoutEnum.DivBased;

            Response.CacheControl = "no-cache";
            Response.AddHeader("Pragma", "No-Cache");
            Response.Expires = -1;

            

            // Messages from the previous postback are cleared so that only this request's errors
            // and operation messages show.
            lblError.Text = "";
            lblOperationInfo.Text = "";

            // A fresh StringBuilder for operation messages each request, because myObject itself
            // lives on in the session.
            myObject.OperationInfo = new System.Text.StringBuilder();
            
            // On a SLAVE application the admin panel follows the debug flag. On other application
            // types it is only ever switched on here, for the admin group, and otherwise keeps its
            // markup setting.
            if (mySettings.APP_TYPE == mySettings.eAppType.SLAVE)
            {
                pnlAdmin.Visible = myObject.myConfigure.InDebug; ;
            }
            else
            {
                if (LoginUser != null && LoginUser.GroupID != null && LoginUser.GroupID.ToUpper() == mySettings.AdminGroupID)
                {
                    pnlAdmin.Visible = true;
                }
            }


            // The reset button shows in debug, or when a RESET query value is present. CreateForm
            // also shows it for the super-administrator.
            if (myObject.myConfigure.InDebug)
            {
                btnReset.Visible = true;
            }
            else
            {
                if (Request.QueryString["RESET"] != null) btnReset.Visible = true;
            }

            // Application-wide reset flag. The first request that sees it clears its own user's
            // session and view state, then removes the flag. Sessions of other users are left as
            // they are.
            if (Application["RESET"] != null)
            {
                Session.Clear();
                ViewState.Clear();
                Application["RESET"] = null;
            }

            // Copies query-string values and page variables into myObject before CreateForm and
            // the load steps read them. When myObject was just created, its getter has already
            // registered the query string once in this request.
            Common.RegisterQSVariable(myObject, Request);
            Common.RegisterVariable(myObject, this);


            CreateForm();
            if (!Page.IsPostBack)
            {               
                // The default view starts on the first day of the current week. doPopulateDDls and
                // the StartDate and ViewMode registered variables read in
                // doInitializeDayPilotBindingFields may replace it.
                myDayPilot.StartDate = Week.FirstDayOfWeek();

                doPopulateDDls(); // drop down lists for the navigation commands
                // myObject is kept in the session, so quick parameters from an earlier visit are
                // dropped before this request's query string is read.
                myObject.myConfigure.QuickParam.Clear();
                doReadQuerystring();
                // The record is loaded before the dataset; doInitializeDayPilot then binds the
                // tables that doLoadDataset filled.
                doLoad();

                doLoadDataset();
            }
            doInitializeDayPilot();
        }

        #endregion 
        #endregion


        /// <summary>
        /// Moves the calendar to the date typed into dtxDate. An empty date field leaves the view
        /// unchanged, and any non-null value is expected to be a DateTime.
        /// </summary>
        void btnNext_Click(object sender, EventArgs e)
        {

            if (dtxDate.ARxValue == null) return ;

            DateTime aa = (DateTime)dtxDate.ARxValue; 

                dpSetStartDate(aa);
        }

        #region P_doPopulateDDls
        /* Fills the configuration drop down lists (event arrangement, select mode, refresh interval)
         * and restores the user's stored settings.
         */
        private void doPopulateDDls()
        {
            // Each list is filled with the enum names. The user's stored choice is read with the
            // control's current value as the default, so a user with no stored setting keeps the
            // default. A stored name that is not in the enum makes Enum.Parse throw.
            if (myObject.myConfigure.Form.__DayPilotShowConfigure)
            {
                ddlEventArrangement.DataSource = System.Enum.GetNames(typeof(DayPilot.Web.Ui.Enums.ArrangementType));
                ddlEventArrangement.DataBind();
                ddlEventArrangement.SelectedValue = dtSYSettings.GetValue(KEY_EventArrangement, myDayPilot.EventArrangement.ToString());
                myDayPilot.EventArrangement = (DayPilot.Web.Ui.Enums.ArrangementType)System.Enum.Parse(typeof(DayPilot.Web.Ui.Enums.ArrangementType), ddlEventArrangement.SelectedValue.ToString());

                ddlSelectMode.DataSource = System.Enum.GetNames(typeof(DayPilot.Web.Ui.Enums.NavigatorSelectMode));
                ddlSelectMode.DataBind();
                ddlSelectMode.SelectedValue = dtSYSettings.GetValue(KEY_SelectMode, myDayPilotNavigator.SelectMode.ToString());
                myDayPilotNavigator.SelectMode = (DayPilot.Web.Ui.Enums.NavigatorSelectMode)System.Enum.Parse(typeof(DayPilot.Web.Ui.Enums.NavigatorSelectMode), ddlSelectMode.SelectedValue.ToString());

                // Parses the same selected name into ARxCalendarSelectMode, so that enum needs a
                // member with each NavigatorSelectMode name that can be chosen; otherwise
                // Enum.Parse throws.
                myNavigateCalendar.SelectMode = (ARxCalendarSelectMode)System.Enum.Parse(typeof(ARxCalendarSelectMode), ddlSelectMode.SelectedValue.ToString());
            }
            // The calendar takes its day count from the navigator. DAY mode starts today and WEEK
            // mode starts on the first day of the week; other modes keep the start date set in
            // Page_Load.
            myDayPilot.Days = myDayPilotNavigator.Days;
            if (myNavigateCalendar.SelectMode == ARxCalendarSelectMode.DAY)
            {
                myDayPilot.StartDate = DateTime.Now;
            }
            if (myNavigateCalendar.SelectMode == ARxCalendarSelectMode.WEEK)
            {
                myDayPilot.StartDate = Week.FirstDayOfWeek();
            }

            // The list is rebuilt from scratch so items are not added twice. Each value is in
            // seconds, the unit of DayPilot's AutoRefreshInterval: "300" is five minutes. Setting
            // SelectedValue to a stored or default value that is not in the list throws
            // ArgumentOutOfRangeException.
            if (myObject.myConfigure.Form.__DayPilotShowConfigure)
            {
                ddlInterval.Items.Clear();
                ddlInterval.Items.Add(new ListItem("1 minuta", "60"));
                ddlInterval.Items.Add(new ListItem("2 minuty", "120"));
                ddlInterval.Items.Add(new ListItem("3 minuty", "180"));
                ddlInterval.Items.Add(new ListItem("4 minuty", "240"));
                ddlInterval.Items.Add(new ListItem("5 minut", "300"));
                ddlInterval.Items.Add(new ListItem("10 minut", "600"));
                ddlInterval.Items.Add(new ListItem("15 minut", "900"));
                ddlInterval.Items.Add(new ListItem("20 minut", "1200"));
                ddlInterval.SelectedValue = dtSYSettings.GetValue(KEY_AutoRefreshInterval, myDayPilot.AutoRefreshInterval.ToString());
            }

            if (myObject.myConfigure.Form.__DayPilotShowConfigure)
            {
                // The setting is stored as "1" or "0". Any other stored text leaves the checkbox
                // unchecked.
                chkAutoRefresh.Checked = dtSYSettings.GetValue(KEY_AutoRefresh, myDayPilot.AutoRefreshEnabled ? "1" : "0") == "1" ? true : false;
            }
        }
        #endregion

        #region P_ddlEventArrangement_SelectedIndexChanged
        /// <summary>
        /// Applies the chosen arrangement to the calendar at once and stores the choice under the
        /// user's key, so later first loads restore it.
        /// </summary>
        protected void ddlEventArrangement_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            myDayPilot.EventArrangement = (DayPilot.Web.Ui.Enums.ArrangementType)System.Enum.Parse(typeof(DayPilot.Web.Ui.Enums.ArrangementType), ddlEventArrangement.SelectedValue.ToString());
            dtSYSettings.SetValue(KEY_EventArrangement, myDayPilot.EventArrangement.ToString());
        }
        #endregion

        #region P_ddlSelectMode_SelectedIndexChanged
        /// <summary>
        /// Changes the select mode of both navigators together and copies the navigator's day count
        /// into the calendar. It then stores the choice and rebinds. The start date is not moved,
        /// so the new view opens at the current start.
        /// </summary>
        protected void ddlSelectMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            myDayPilotNavigator.SelectMode = (DayPilot.Web.Ui.Enums.NavigatorSelectMode)System.Enum.Parse(typeof(DayPilot.Web.Ui.Enums.NavigatorSelectMode), ddlSelectMode.SelectedValue.ToString());
            myNavigateCalendar.SelectMode = (ARxCalendarSelectMode)System.Enum.Parse(typeof(ARxCalendarSelectMode), ddlSelectMode.SelectedValue.ToString());

            myDayPilot.Days = myDayPilotNavigator.Days;
            dtSYSettings.SetValue(KEY_SelectMode, myDayPilotNavigator.SelectMode.ToString());
            doBindDayPilot();
        }
        #endregion
        /// <summary>
        /// The value is one of the second counts from doPopulateDDls. It is applied to the calendar
        /// and stored for later first loads.
        /// </summary>
        private void ddlInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            myDayPilot.AutoRefreshInterval = Int32.Parse(ddlInterval.SelectedValue);
            dtSYSettings.SetValue(KEY_AutoRefreshInterval, myDayPilot.AutoRefreshInterval.ToString());
        }

        /// <summary>
        /// Applies the checkbox to the calendar and stores "1" or "0", the same values
        /// doPopulateDDls reads back.
        /// </summary>
        private void chkAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            myDayPilot.AutoRefreshEnabled = chkAutoRefresh.Checked;
            dtSYSettings.SetValue(KEY_AutoRefresh, myDayPilot.AutoRefreshEnabled ? "1" : "0");
        }

        #region P_KEY_SelectMode
        /* Keys under which the user's preferred calendar settings are stored.
        */
        public string KEY_SelectMode
        {
            get
            {
                // With APPCODE "APP" and user id "17", this yields "~CAL_SELECTMODE_APP_17", so
                // each user keeps separate settings per application. LoginUser must not be null
                // when any of these keys is read.
                return "~CAL_SELECTMODE_" + mySettings.APPCODE + "_" + LoginUser.UserID;
            }
        }
        #endregion 

        #region P_KEY_EventArrangement
        public string KEY_EventArrangement
        {
            get
            {
                return "~CAL_EVENTARRANGEMENT_" + mySettings.APPCODE + "_" + LoginUser.UserID;
            }
        }
        #endregion 

        #region P_KEY_AutoRefresh
        public string KEY_AutoRefresh
        {
            get
            {
                return "~CAL_AUTOREFRESH_" + mySettings.APPCODE + "_" + LoginUser.UserID;
            }
        }
        #endregion 

        #region P_KEY_AutoRefreshInterval
        public string KEY_AutoRefreshInterval
        {
            get
            {
                // This key extends the auto-refresh prefix, so for the same user the two keys are
                // "~CAL_AUTOREFRESH_APP_17" and "~CAL_AUTOREFRESH_INTERVAL_APP_17" and stay
                // distinct.
                return "~CAL_AUTOREFRESH_INTERVAL_" + mySettings.APPCODE + "_" + LoginUser.UserID;
            }
        }
        #endregion 

        public string FormID
        {
            // Returns an empty string, never null, when FID is absent. Page_Load's early exit and
            // myObject's session key both depend on this.
            get { if (Request.QueryString["FID"] != null) { return Request.QueryString["FID"]; } else { return ""; } }

        }

        public string TabGroup
        {
            // Tab group from the TGR query value, or an empty string. myObject records it only on
            // a MASTER application, and CreateForm passes it to the tab-rights link.
            get { if (Request.QueryString["TGR"] != null) { return Request.QueryString["TGR"].ToString(); } else { return ""; } }

        }

        /// <summary>
        /// Child form id from the configuration, or an empty string instead of null.
        /// getEditFormWidth and getEditFormHeight pass it to Common.getFormSize.
        /// </summary>
        public string getEditFormID()
        {
            if (myObject.myConfigure.Form.F_Child != null)
            {
                return myObject.myConfigure.Form.F_Child;
            }
            else
            {
                return "";
            }

        }

        /// <summary>
        /// The first call in a request fetches the height and width together; later calls return
        /// the cached width.
        /// </summary>
        public string getEditFormWidth()
        {
            if (pEditHeight == 0)
            {
                Common.getFormSize(getEditFormID(), LoginUser.UserID, out this.pEditHeight, out this.pEditWidth);
            }
            return pEditWidth.ToString();
        }

        /// <summary>
        /// The height check here is the same one getEditFormWidth uses, so whichever method runs
        /// first fills both fields.
        /// </summary>
        public string getEditFormHeight()
        {
            if (pEditHeight == 0)
            {
                Common.getFormSize(getEditFormID(), LoginUser.UserID, out this.pEditHeight, out this.pEditWidth);
            }
            return pEditHeight.ToString();
        }

        /// <summary>
        /// Builds a CSS border shorthand from dtxDate's style colour. A BorderColor of #336699
        /// gives "5px solid #336699".
        /// </summary>
        public string getModalBorderStyle()
        {
            ARxStyle style = Support.getARxStyle(dtxDate);
            return "5px solid " + style.BorderColor;
        }

        /// <summary>
        /// Update-object id from the configuration, or an empty string.
        /// doInitializeDayPilotNavigaror shows btnRes only when this id is set and not empty.
        /// </summary>
        public string getResFormID()
        {
            if (myObject.myConfigure.Form.F_UpdateObject != null)
            {
                return myObject.myConfigure.Form.F_UpdateObject;
            }
            else
            {
                return "";
            }

        }

        /// <summary>
        /// Lazy size of the resource form, fetched together with its height through
        /// Common.getFormSize.
        /// </summary>
        public string getResFormWidth()
        {
            if (pResHeight == 0)
            {
                Common.getFormSize(getResFormID(), LoginUser.UserID, out pResHeight, out pResWidth);
            }
            return pResWidth.ToString();
        }

        /// <summary>
        /// Same lazy fetch as getResFormWidth; whichever of the two runs first fills both cached
        /// fields.
        /// </summary>
        public string getResFormHeight()
        {
            if (pResHeight == 0)
            {
                Common.getFormSize(getResFormID(), LoginUser.UserID, out pResHeight, out pResWidth);

            }
            return pResHeight.ToString();
        }

        #region U_zyw_doTranslae
        /// <summary>
        /// Has no body; Page_Load calls it before the handlers are attached.
        /// </summary>
        private void doTranslate()
        {
        }
        #endregion U_zyw_doTranslae
        #region U_zyw_myObject
        /// <summary>
        /// Per-user, per-form state kept in Session under wName plus FormID, created on first read
        /// and returned as the same instance on later reads. The form configuration, loaded record
        /// and datasets therefore survive postbacks until doResetButton or an application reset
        /// removes them.
        /// </summary>
        public myObject myObject
        {
            #region P_mytable_Get
            get
            {
                myObject o = null;
                if (Session[wName + FormID] == null)
                {
                    // When there is no logged-in user, Configure gets an empty user id instead of
                    // null.
                    o  = new myObject(new Configure(FormID, LoginUser == null ? "" : LoginUser.UserID));
                    if (mySettings.APP_TYPE == mySettings.eAppType.MASTER )
                    {
                        o.TabGroup = TabGroup;
                    }

                    if (LoginUser != null)
                    {
                        o.UserID = LoginUser.UserID;
                        o.GroupID = LoginUser.GroupID;
                        o.DepID = LoginUser.DepID;
                    }

                    // The new object is stored before RegistrQSVariable runs. That method reads
                    // myObject again, so storing first makes the inner read find this instance
                    // rather than create another one and recurse.
                    Session[wName + FormID] = o;

                    try
                    {
                        RegistrQSVariable();
                    }
                    catch (Exception ex)
                    {
                        // A failure while registering query values is written into the response
                        // rather than thrown, so the object is still returned.
                        Response.Write("[myObject.get]" + ex.Message);
                    }

                    // The error handler is attached only once, when the object is created and
                    // debug mode is above zero. It forwards errors to Error_Error.
                    if (mySettings.IsDebugMode > 0) o.myError.ErrorVisionHandler += new EventHandler(Error_Error);

                }
                else
                {
                   o= (myObject)Session[wName + FormID];
                }
                return o;
            }

            #endregion P_mytable_Get
            #region P_my_table_Set
            set
            {
                // Replaces the session entry directly. Setting null makes the next read build a
                // fresh object.
                Session[wName + FormID] = value;
            }
            #endregion P_my_table_Set
        }
        #endregion U_zyw_myObject
        #region P_Error_Error
        void Error_Error(object sender, EventArgs e)
        {
            // Passes the myError that raised the event to mySettings.Error_Add together with the
            // Session. CreateForm's error-monitor link shows the count from
            // mySettings.Error_Count(Session).
            mySettings.Error_Add((myError)sender, Session);
        }
        #endregion
        #region P_doBindCalendar
        /* Binds the TLine table to the navigator, the navigation calendar and the calendar itself.
         * When a Tree table is present, resource columns are built first.
         */
        private void doBindDayPilot()
        {

            // With a Tree table, the calendar shows resource columns and the DayPilot navigator is
            // hidden. Without one, the navigation calendar is hidden instead.
            if (myObject.Dataset.Tables["Tree"] != null)
            {
                myDayPilotNavigator.Visible = false;
                doLoadResource(null);
            }
            else
            {
                myNavigateCalendar.Visible = false;
            }
            // All three controls bind to the same TLine table. Each DataBind has its own try
            // block, so a failure in one control is logged under "InitializeDayPilot" and does not
            // stop the others from binding.
            myDayPilotNavigator.DataSource = myObject.Dataset.Tables["TLine"];
            try
            {
                myDayPilotNavigator.DataBind();
            }
            catch (Exception exc)
            {
                myObject.myError.Add(exc, "InitializeDayPilot");
            }

            myNavigateCalendar.DataSource = myObject.Dataset.Tables["TLine"];
            try
            {
                myNavigateCalendar.DataBind();
            }
            catch (Exception ex)
            {
                myObject.myError.Add(ex, "InitializeDayPilot");
            }
            

            myDayPilot.DataSource = myObject.Dataset.Tables["TLine"];
            try
            {
                myDayPilot.DataBind();
            }
            catch (Exception ex)
            {
                myObject.myError.Add(ex, "InitializeDayPilot");
            }

        }
        #endregion 
        #region P_doInitializeDayPilot
        /*
         * Initializes the visible parts of the calendar:
           *   navigation and settings panels
           *   event menu
           *   event handlers
           *   binding fields and size
         */
        private void doInitializeDayPilot()
        {
            // Nothing is configured while the form configuration is missing.
            if (myObject.myConfigure.Form == null)
            {
                return;
            }

            // Everything below runs only for forms that show the calendar. Other forms get no
            // handlers, menu or binding.
            if (myObject.myConfigure.Form.F_ShowDayPilot)
            {
                myDayPilot.LoadingLabelText = "Pobieranie danych - proszę czekać ...";
 
                myDayPilot.Visible = true;
                pnlSettings.Visible = myObject.myConfigure.Form.F_Customize;

                myDayPilot.LoadingLabelVisible = true;
                // The auto-refresh command is "refresh", the case in myDayPilot_Command that
                // reloads the dataset and rebinds. Each timed refresh therefore fetches fresh
                // data.
                myDayPilot.AutoRefreshCommand = "refresh";

                pnlNavigation.Visible = myObject.myConfigure.Form.__DayPilotShowNavigator;
                if (myObject.myConfigure.Form.__DayPilotShowNavigator)
                {
                    // The resource columns are rebuilt here and again in
                    // doInitializeDayPilotNavigaror and doBindDayPilot. Each build starts with
                    // Columns.Clear, so the repeats do not stack duplicate columns.
                    if (myObject.Dataset.Tables["Tree"] != null)
                    {
                        myNavigateCalendar.Visible = true;
                        myDayPilotNavigator.Visible = false;
                        doLoadResource(null);
                    }
                    else
                    {
                        myDayPilotNavigator.Visible = true;
                        myNavigateCalendar.Visible = false;

                    }
                    
                }
                else
                {
                    myDayPilotNavigator.Visible = false;
                    myNavigateCalendar.Visible = false;
                }
                pnlSettings.Visible = myObject.myConfigure.Form.F_Customize;
                if (myObject.myConfigure.Form.F_Customize)
                {
                    if (myObject.myConfigure.Form.__DayPilotAutoRefresh)
                    {
                        chkAutoRefresh.Visible = true;
                        ddlInterval.Visible = true;
                    }
                    else
                    {
                        chkAutoRefresh.Visible = false;
                        ddlInterval.Visible = false;
                    }
                    // The checkbox is restored from the stored setting on the first load and kept
                    // by view state after that, so auto-refresh follows the user's last choice.
                    myDayPilot.AutoRefreshEnabled = chkAutoRefresh.Checked;


                    if (myObject.myConfigure.Form.__DayPilotChangeStyle)
                    {
                        ddlEventArrangement.Visible = true;
                        lblEventArrangement.Visible = true;
                    }
                    else
                    {
                        ddlEventArrangement.Visible = false;
                        lblEventArrangement.Visible = false;
                    }
                    if (myObject.myConfigure.Form.__DayPilotChangeView)
                    {

                        lblSelectMode.Visible = true;
                        ddlSelectMode.Visible = true;
                    }
                    else
                    {
                        lblSelectMode.Visible = false;
                        ddlSelectMode.Visible = false;
                    }
                }
                else
                {
                    // Without the settings panel, auto-refresh is fixed at 60 seconds when the
                    // form enables it.
                    if (myObject.myConfigure.Form.__DayPilotAutoRefresh)
                    {
                        myDayPilot.AutoRefreshEnabled = true;
                        myDayPilot.AutoRefreshInterval = 60;
                    }
                    else
                    {
                        myDayPilot.AutoRefreshEnabled = false;
                    }
                }

                // The navigator cell is hidden only when both the configuration panel and the
                // navigator are turned off.
                if (!myObject.myConfigure.Form.__DayPilotShowConfigure && !myObject.myConfigure.Form.__DayPilotShowNavigator) tdNavigator.Visible = false;

                // The binding fields and size must be set before doBindDayPilot, because DataBind
                // reads the start, end, text, value and tag field names assigned in those steps.
                doInitializeDayPilotMenu();
                doInitializeDayPilotNavigaror();
                doInitializeDaypilotEvents();
                doInitializeDayPilotBindingFields();
                doInitializeDayPilotSize();

                doBindDayPilot();

            }
        }
        #endregion 

        #region P_doInitializeDayPilotMenu
        /// <summary>
        /// Rebuilds the event context menu on every request. The menu is cleared first so items do
        /// not pile up across postbacks.
        /// </summary>
        private void doInitializeDayPilotMenu()
        {

            myDayPilot.EventMenuClick += new DayPilot.Web.Ui.Events.EventMenuClickEventHandler(myDayPilot_EventMenuClick);


            myDayPilotMenu.MenuItems.Clear();
            if (myObject.myConfigure.Form.F_ShowNewButton)
            {
                DayPilot.Web.Ui.MenuItem mi = new DayPilot.Web.Ui.MenuItem();
                mi.Text = myObject.myConfigure.Form.F_ButtonTextNew; ;
                // The "new" item posts back, and myDayPilot_EventMenuClick turns the command into
                // a new record through dpAddNew.
                mi.Action = DayPilot.Web.Ui.MenuItemAction.PostBack;
                mi.Command = "new";
                myDayPilotMenu.MenuItems.Add(mi);
            }

            if (myObject.myConfigure.Form.F_ShowSaveButton)
            {
                // The save item is added only when a child edit form is configured, because it
                // opens an editor in the browser instead of posting back.
                if ((myObject.myConfigure.Form.F_Child != null) && (myObject.myConfigure.Form.F_Child != ""))
                {
                    DayPilot.Web.Ui.MenuItem mi = new DayPilot.Web.Ui.MenuItem();
                    mi.Text = myObject.myConfigure.Form.F_ButtonTextSave;
                    mi.Action = DayPilot.Web.Ui.MenuItemAction.JavaScript;

                    mi.JavaScript = "editAdv(e);";
                    myDayPilotMenu.MenuItems.Add(mi);
                }
            }

            if (myObject.myConfigure.Form.F_ShowDeleteButton)
            {
                    DayPilot.Web.Ui.MenuItem mi = new DayPilot.Web.Ui.MenuItem();
                    mi.Text = myObject.myConfigure.Form.F_ButtonTextDelete;
                    mi.Action = DayPilot.Web.Ui.MenuItemAction.JavaScript;
                    mi.Command = "delete";
                    // After the user confirms, the browser calls eventDeleteCallBack on dpc1. The
                    // confirmation text is the user's localized message followed by " ?".
                    mi.JavaScript = "if (confirm('"+ mySettings.GetCustomMsg(LoginUser,dtVS_LangMsgs.eMsg._Confirmdelete44)+  " ?')) dpc1.eventDeleteCallBack(e);";
                    myDayPilotMenu.MenuItems.Add(mi);
            }
        }
        #endregion 

        #region P_doInitializeDayPilotNavigaror
        /// <summary>
        /// btnRes shows only when an update object is configured. With a Tree table, the navigation
        /// calendar replaces the DayPilot navigator, and its date selection moves the view through
        /// dpSetStartDate.
        /// </summary>
        private void doInitializeDayPilotNavigaror()
        {
            if ((myObject.myConfigure.Form.F_UpdateObject != null) && (myObject.myConfigure.Form.F_UpdateObject != ""))
            {
                btnRes.Visible = true;
            }
            else
            {
                btnRes.Visible = false;
            }
            if (myObject.Dataset.Tables["Tree"] != null)
            {
                doLoadResource(null);
                myDayPilotNavigator.Visible = false;
                myNavigateCalendar.Visible = true;
                myNavigateCalendar.SelectionChanged += new EventHandler(myNavigateCalendar_SelectionChanged);

            }
                // A change of the navigator's visible range always posts back, so
                // myDayPilotNavigator_VisibleRangeChanged can rebind it to TLine.
                myDayPilotNavigator.VisibleRangeChangedHandling = DayPilot.Web.Ui.Enums.UserActionHandling.PostBack;
                myDayPilotNavigator.VisibleRangeChanged += new DayPilot.Web.Ui.Events.Navigator.VisibleRangeChangedEventHandler(myDayPilotNavigator_VisibleRangeChanged);
 
            
        }
        #endregion

        #region P_doInitializeDaypilotEvents
        /// <summary>
        /// The Command handler is always attached; it serves prev, next, navigate and the
        /// auto-refresh command. Each editing action is switched to PostBack handling and given its
        /// handler only when the form allows that action, so calendar actions the form forbids do
        /// not post back to any handler.
        /// </summary>
        private void doInitializeDaypilotEvents()
        {
            myDayPilot.Command += new DayPilot.Web.Ui.Events.CommandEventHandler(myDayPilot_Command);
            if (myObject.myConfigure.Form.F_ShowSaveButton)
            {
                myDayPilot.EventEditHandling = DayPilot.Web.Ui.Enums.UserActionHandling.PostBack;
                myDayPilot.EventEdit += new DayPilot.Web.Ui.Events.EventEditEventHandler(myDayPilot_EventEdit);
                myDayPilot.EventResizeHandling = DayPilot.Web.Ui.Enums.UserActionHandling.PostBack;
                myDayPilot.EventResize += new DayPilot.Web.Ui.Events.EventResizeEventHandler(myDayPilot_EventResize);
                myDayPilot.EventMoveHandling = DayPilot.Web.Ui.Enums.UserActionHandling.PostBack;
                myDayPilot.EventMove += new DayPilot.Web.Ui.Events.EventMoveEventHandler(myDayPilot_EventMove);
                // Double-click posts back only when a description field exists and is not
                // read-only, because its value is what gets edited.
                if ((myObject.myConfigure.TLineFields.Description != null) && (!myObject.myConfigure.TLineFields.Description.F_ReadOnly))
                {
                    myDayPilot.EventDoubleClickHandling = DayPilot.Web.Ui.Enums.EventClickHandlingEnum.PostBack;
                }

                
            }
            if (myObject.myConfigure.Form.F_ShowDeleteButton)
            {
                myDayPilot.EventDelete += new DayPilot.Web.Ui.Events.EventDeleteEventHandler(myDayPilot_EventDelete);
                // Delete from the calendar asks for confirmation with the event's own text before
                // the callback is sent.
                myDayPilot.EventDeleteJavaScript = "if (confirm('Czy na pewno chcesz usunąc [' + e.text() + '] ?')) dpc1.eventDeleteCallBack(e);";
            }
            if (myObject.myConfigure.Form.F_ShowNewButton)
            {

                // Selecting an empty time range posts back and creates a record through dpAddNew,
                // but only when the form allows new records.
                myDayPilot.TimeRangeSelectedHandling = DayPilot.Web.Ui.Enums.TimeRangeSelectedHandling.PostBack;
                
                myDayPilot.TimeRangeSelected += new DayPilot.Web.Ui.Events.TimeRangeSelectedEventHandler(myDayPilot_TimeRangeSelected);
            }

            // Rendering, click and selection handlers are attached whatever the form permits.
            // myDayPilot_BeforeEventRender sets per-event colours and permissions.
            myDayPilot.BeforeEventRender += new DayPilot.Web.Ui.Events.BeforeEventRenderEventHandler(myDayPilot_BeforeEventRender);
            myDayPilot.EventClick += new DayPilot.Web.Ui.Events.EventClickEventHandler(myDayPilot_EventClick);
            myDayPilot.EventSelectHandling = DayPilot.Web.Ui.Enums.UserActionHandling.PostBack;
            myDayPilot.EventSelect += new DayPilot.Web.Ui.Events.EventSelectEventHandler(myDayPilot_EventSelect);
            myDayPilot.BeforeCellRender += new DayPilot.Web.Ui.Events.BeforeCellRenderEventHandler(myDayPilot_BeforeCellRender);
           

        }
 
        #endregion
        #region P_doInitializeDayPilotBindingFields
        private void doInitializeDayPilotBindingFields()
        {
            if (myObject.myConfigure.Form.F_FieldTreeParentID == "")
            {
                myObject.myError.Add(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.NoFieldtreeparentidforgroupingmethod_NoFieldtreeparentidforgroupingmethod129),
                                    "doBindDayPilot");
            }

            if (myObject.myConfigure.Form.F_FieldTreeID == "")
            {
                myObject.myError.Add(mySettings.GetCustomMsg(LoginUser,dtVS_LangMsgs.eMsg.NoFieldtreeidforgroupingmethod_NoFieldtreeidforgroupingmethod130),
                                    "doBindDayPilot");
            }


            if (myObject.myConfigure.Form.F_FieldTreeDescription == "")
            {
                myObject.myError.Add(mySettings.GetCustomMsg(LoginUser,dtVS_LangMsgs.eMsg.NoFieldtreedescriptionforgroupingmethod_NoFieldtreedescriptionforgroupingmethod131)
                    ,"doBindDayPilot");
            }
            Configure.sQueryStringField o;
            object v;

            Configure.sQueryStringField o2 = myObject.getOtherField("@RV_" + sSystemRegisterVar.StartDate.ToString());
            v = o2.Value;
            if ((v != System.DBNull.Value) && (v != null) && (v != ""))
            {
                // A registered start date replaces the default start date, and the EndDate
                // calculation below measures from it.
                myDayPilot.StartDate = DateTime.Parse(v.ToString());
            }

            Configure.sQueryStringField o3 = myObject.getOtherField("@RV_" + sSystemRegisterVar.EndDate.ToString());
            v = o3.Value;
            if ((v != System.DBNull.Value) && (v != null) && (v != ""))
            {
                // Days counts the whole days from start to end, plus one. If the start is a Monday
                // at 00:00 and the end is the following Sunday at 00:00, ts.Days is 6, so Days is
                // 7. Partial days are cut off before the one is added.
                TimeSpan ts =  DateTime.Parse(v.ToString()) - myDayPilot.StartDate;
                myDayPilot.Days = ts.Days+1;
            }
            else
            {
                Configure.sQueryStringField o4 = myObject.getOtherField("@RV_" + sSystemRegisterVar.ViewMode.ToString());
                v = o4.Value;
                if ((v != System.DBNull.Value) && (v != null) && (v != ""))
                {
                    // ViewMode "1" switches to day mode and "7" to week mode, moving the start
                    // only on the first load. Any other number still sets the day count: "3" gives
                    // a three-day view without changing the select mode. Non-numeric text makes
                    // Int32.Parse throw.
                    switch (v.ToString())
                    {
                        case "1":
                            myDayPilotNavigator.SelectMode = DayPilot.Web.Ui.Enums.NavigatorSelectMode.Day;
                            if (!Page.IsPostBack) myDayPilot.StartDate = DateTime.Now;
                            break;
                        case "7":
                            myDayPilotNavigator.SelectMode = DayPilot.Web.Ui.Enums.NavigatorSelectMode.Week;
                            if (!Page.IsPostBack) myDayPilot.StartDate = Week.FirstDayOfWeek();
                            break;
                    }
                    myDayPilot.Days = Int32.Parse(v.ToString());
                }
            }

            Configure.sQueryStringField o5 = myObject.getOtherField("@RV_" + sSystemRegisterVar.BeginWork.ToString());
            v = o5.Value;
            if ((v != System.DBNull.Value) && (v != null) && (v != ""))
            {
                // Business hours come from BeginWork and EndWork when registered; otherwise they
                // are 9 and 17.
                myDayPilot.BusinessBeginsHour = Int32.Parse(v.ToString());
            }
            else
            {
                myDayPilot.BusinessBeginsHour = 9;
            }


            Configure.sQueryStringField o6 = myObject.getOtherField("@RV_" +sSystemRegisterVar.EndWork.ToString());
            v = o6.Value;
            if ((v != System.DBNull.Value) && (v != null) && (v != ""))
            {
                myDayPilot.BusinessEndsHour = Int32.Parse(v.ToString());
            }
            else
            {
                myDayPilot.BusinessEndsHour = 17;
            }

            o = myObject.getOtherField("@RV_" + sSystemRegisterVar.BeginDay.ToString());
            v = o.Value;
            if ((v != System.DBNull.Value) && (v != null) && (v != ""))
            {
                // Day start hour from BeginDay, or 0 when it is not registered.
                myDayPilot.DayBeginsHour = Int32.Parse(v.ToString());
            }
            else
            {
                myDayPilot.DayBeginsHour = 0;
            }              
            
            

            // The start and end field names are copied to all three controls, so the navigators
            // and the calendar read the same TLine columns.
            if ((myObject.myConfigure.TLineFields.ItemDateFrom != null)  &&(myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldName != null))
            {
                myDayPilotNavigator.DataStartField = myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldName;
                myDayPilot.DataStartField = myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldName;
                myNavigateCalendar.DataStartField = myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldName;
            }
            if ((myObject.myConfigure.TLineFields.ItemDateTo != null) && (myObject.myConfigure.TLineFields.ItemDateTo.F_FieldName != null))
            {
                myDayPilotNavigator.DataEndField = myObject.myConfigure.TLineFields.ItemDateTo.F_FieldName;
                myDayPilot.DataEndField = myObject.myConfigure.TLineFields.ItemDateTo.F_FieldName;
                myNavigateCalendar.DataEndField = myObject.myConfigure.TLineFields.ItemDateTo.F_FieldName;
            }

            if ((myObject.myConfigure.TLineFields.Description != null) && (myObject.myConfigure.TLineFields.Description.F_FieldName!= null))
            {
                myDayPilot.DataTextField = myObject.myConfigure.TLineFields.Description.F_FieldName;
                
            }

            // Only the first primary-key column becomes the event value. The handlers pass that
            // value back to myObject.SetSelectedKey to choose the record.
            if (myObject.myConfigure.PK.Length > 0)
                myDayPilot.DataValueField = myObject.myConfigure.PK[0].F_FieldName;
            if (myObject.myConfigure.TLineFields.ItemBGColor != null)
            {
                // Tag fields are set only when a background-colour field is configured. The list
                // is the value field followed by getFieldsStr, and BeforeEventRender reads each
                // event's colours, permissions, tooltip and text by these names.
                myDayPilot.DataTagFields = myDayPilot.DataValueField + ", " + myObject.myConfigure.TLineFields.getFieldsStr();
            }
        }
        #endregion
        #region P_doInitializeDayPilotSize
        /// <summary>
        /// CustomDPilotVisible of -1 or below leaves visibility alone, 0 hides the calendar, and
        /// any other value shows it. A negative width means 100 percent, and 0 means the default of
        /// 400 pixels, converted implicitly from int to a pixel Unit. A negative height fits
        /// business hours, and 0 means a fixed 300.
        /// </summary>
        private void doInitializeDayPilotSize()
        {

            if ((myObject.myConfigure.Form.CustomDPilotVisible > -1) && (myDayPilot != null))
            {
                myDayPilot.Visible = myObject.myConfigure.Form.CustomDPilotVisible == 0 ? false : true;
            }
            if (myObject.myConfigure.Form.F_DayPilotWidth < 0)
            {
                myDayPilot.Width = Unit.Percentage(100);
            }
            else
            {
                myDayPilot.Width = myObject.myConfigure.Form.F_DayPilotWidth == 0 ? 400 : myObject.myConfigure.Form.F_DayPilotWidth;
            }


            if (myObject.myConfigure.Form.F_DayPilotHeight < 0)
            {
                myDayPilot.HeightSpec = DayPilot.Web.Ui.Enums.HeightSpecEnum.BusinessHours;
                
            }
            else
            {
                myDayPilot.HeightSpec = DayPilot.Web.Ui.Enums.HeightSpecEnum.Fixed;
                myDayPilot.Height = myObject.myConfigure.Form.F_DayPilotHeight == 0 ? 300 : myObject.myConfigure.Form.F_DayPilotHeight;
            }

        }
        #endregion
        #region P_doLoadResource
        /// <summary>
        /// Builds the resource columns recursively. A null argument rebuilds the whole set: one
        /// column per day, each holding its own copy of the tree. A column argument fills that
        /// column's children from the Tree table.
        /// </summary>
        private void doLoadResource(xColumn c)
        {
            if (c == null)
            {
                myDayPilot.Columns.Clear();
                myDayPilot.ViewType = DayPilot.Web.Ui.Enums.ViewTypeEnum.Resources;
                // Header levels come from F_TLGroupWidth when it is positive; otherwise 2, meaning
                // the day row plus one tree level.
                if (myObject.myConfigure.Form.F_TLGroupWidth > 0)
                {
                    myDayPilot.HeaderLevels = myObject.myConfigure.Form.F_TLGroupWidth;
                }
                else
                {
                    myDayPilot.HeaderLevels = 2;
                }

                // Events are placed by matching this resource field against column values, so
                // ItemResourceID must be configured whenever a Tree table exists.
                myDayPilot.DataColumnField = myObject.myConfigure.TLineFields.ItemResourceID.F_FieldName;

                // The first column's date depends on Days. For 7 it is the week start of
                // StartDate. For 1 through 6 it is StartDate itself. For more than 7 it is the
                // first of StartDate's month: Days 31 with a start on the 15th begins on the 1st.
                // For 0 or fewer it stays at now, and no columns are made.
                DateTime firstDayOfWeek = DateTime.Now;
                if (myDayPilot.Days == 7)
                {
                    firstDayOfWeek = Week.FirstDayOfWeek(myDayPilot.StartDate);
                }
                if (myDayPilot.Days == 1)
                {
                    firstDayOfWeek = myDayPilot.StartDate;
                }
                if (myDayPilot.Days > 7)
                {
                    DateTime x = myDayPilot.StartDate;
                    firstDayOfWeek = new DateTime(x.Year, myDayPilot.StartDate.Month, 1);
                }
                if ((myDayPilot.Days > 1) && (myDayPilot.Days < 7))
                {
                    firstDayOfWeek = myDayPilot.StartDate;
                }

                for (int i = 0; i < myDayPilot.Days ; i++)
                {

                    DateTime day = firstDayOfWeek.AddDays(i);
                    xColumn column = new xColumn();
                    column.Name = day.ToShortDateString();
                    // The column value uses the sortable "s" format, yyyy-MM-ddTHH:mm:ss, while
                    // the name and tooltip use the short date.
                    column.Value = day.ToString("s");
                    column.Date = day;

                    column.ToolTip = day.ToShortDateString();
                    
                    myDayPilot.Columns.Add(column);
                    // Each day column gets a full copy of the tree beneath it. A tree of 5 rows
                    // over 7 days therefore yields 35 resource columns.
                    doLoadResource(column);
                    
                    
                }

            }
            else
            {
                DataRow[] z;
                if (c.Key == null)
                {
                    // Day columns are made without setting Key, and tree children always get one,
                    // so this branch selects the root rows. The parent field is matched with IS
                    // NULL when F_TreeNullValue is empty or null. Otherwise it is compared without
                    // quotes: parent field PARENT_ID and null value 0 give the filter PARENT_ID=0.
                    z = myObject.Dataset.Tables["Tree"].Select(myObject.myConfigure.Form.F_FieldTreeParentID + (((myObject.myConfigure.Form.F_TreeNullValue == "") || (myObject.myConfigure.Form.F_TreeNullValue == null)) ? " IS NULL" : "=" + myObject.myConfigure.Form.F_TreeNullValue));
                }
                else
                {
                    // The key is inserted into the DataTable.Select filter between single quotes,
                    // with its quotes doubled, so a key holding an apostrophe still works.
                    z = myObject.Dataset.Tables["Tree"].Select(myObject.myConfigure.Form.F_FieldTreeParentID + " = '" + c.Key.ToString().Replace("'", "''") + "'");
                }
                // Children are cleared first so a repeated build of the same column does not
                // append them twice.
                c.Children.Clear();
                foreach (DataRow row in z)
                {
                    xColumn column1 = new xColumn();
                    // Children get the tree row's own id as Key, and the recursion filters by Key,
                    // so a child's children are those whose parent id equals this node's tree id.
                    column1.Value = row[myObject.myConfigure.Form.F_FieldTreeID].ToString();
                    column1.Name = row[myObject.myConfigure.Form.F_FieldTreeDescription].ToString();
                    column1.Key = row[myObject.myConfigure.Form.F_FieldTreeID].ToString();
                    // Each child copies its parent's date, so every resource column knows which
                    // day column it sits under.
                    column1.Date = c.Date;
                    // A tooltip is read only when a tooltip field is configured and not empty;
                    // otherwise the child column's tooltip is not set.
                    if ((myObject.myConfigure.Form.F_FieldTreeTooltipID != null) && (myObject.myConfigure.Form.F_FieldTreeTooltipID != ""))
                    {
                        column1.ToolTip = row[myObject.myConfigure.Form.F_FieldTreeTooltipID].ToString();
                    }
                    c.Children.Add(column1);

                    doLoadResource(column1);
                }
            }

           
        }
        #endregion 

        #region P_myNavigateCalendar_SelectionChanged
        /// <summary>
        /// A date chosen in the navigation calendar moves every date control and the calendar
        /// through dpSetStartDate.
        /// </summary>
        private void myNavigateCalendar_SelectionChanged(object sender, EventArgs e)
        {
            dpSetStartDate(myNavigateCalendar.SelectedDate);
        }
        #endregion
        #region P_myDayPilotNavigator_VisibleRangeChanged
        /// <summary>
        /// Rebinds the navigator to TLine after its visible range has changed.
        /// </summary>
        private void myDayPilotNavigator_VisibleRangeChanged(object sender, DayPilot.Web.Ui.Events.Navigator.VisibleRangeChangedEventArgs e)
        {
            myDayPilotNavigator.DataBind();
        }
        #endregion

        #region P_my_DayPilot
        #region P_myDayPilot_EventMove
        /// <summary>
        /// doLoad must run before the new values are assigned, or loading the record would
        /// overwrite them. The resource changes only when the event was dropped into another
        /// column. After saving, TLine is reloaded and rebound, and only the events are sent back
        /// to the browser.
        /// </summary>
        private void myDayPilot_EventMove(object sender, EventMoveEventArgs e)
        {
            myObject.SetSelectedKey(e.Value, 0, false);
            doLoad();
            myObject.myConfigure.TLineFields.ItemDateTo.Value = e.NewEnd;
            myObject.myConfigure.TLineFields.ItemDateFrom.Value = e.NewStart;
            if (e.NewResource != null)
            {
                myObject.myConfigure.TLineFields.ItemResourceID.Value = e.NewResource;
            }
            doSave();
            myObject.LoadTLTable();
            doBindDayPilot();
            doRefreshForm();
            myDayPilot.Update(CallBackUpdateType.EventsOnly);
        }
        #endregion
        #region P_myDayPilot_EventResize
        /// <summary>
        /// Same select, load, assign and save sequence as a move, but only the dates change. The
        /// dataset reload and the full calendar setup then run again before the events are updated
        /// in the browser.
        /// </summary>
        private void myDayPilot_EventResize(object sender, EventResizeEventArgs e)
        {
            myObject.SetSelectedKey(e.Value, 0, false);
            doLoad();
            myObject.myConfigure.TLineFields.ItemDateTo.Value = e.NewEnd;
            myObject.myConfigure.TLineFields.ItemDateFrom.Value = e.NewStart;
            doSave();
            doLoadDataset();
            doInitializeDayPilot();
            doRefreshForm();
            myDayPilot.Update(CallBackUpdateType.EventsOnly);
        }
        #endregion
        #region P_myDayPilot_EventEdit
        /// <summary>
        /// Stores the inline-edited text in the description field and saves. The calendar is then
        /// rebuilt as after a resize.
        /// </summary>
        private void myDayPilot_EventEdit(object sender, EventEditEventArgs e)
        {
            myObject.SetSelectedKey(e.Value, 0, false);
            doLoad();
            myObject.myConfigure.TLineFields.Description.Value = e.NewText;
            doSave();
            doLoadDataset();
            doInitializeDayPilot();
            doRefreshForm();
            myDayPilot.Update(CallBackUpdateType.EventsOnly);
        }
        #endregion
        #region P_myDayPilot_EventClick
        /// <summary>
        /// Only selects and loads the clicked record. Nothing is saved and the calendar is not
        /// updated.
        /// </summary>
        private void myDayPilot_EventClick(object sender, EventClickEventArgs e)
        {
            myObject.SetSelectedKey(e.Value, 0, false);
            doLoad();
        }
        #endregion
        #region P_myDayPilot_EventDelete
        private void myDayPilot_EventDelete(object sender, EventDeleteEventArgs e)
        {
            // Delete from the calendar uses the same path as the menu's delete item.
            dpDelete(e.Value);
        }
        #endregion
        #region P_myDayPilot_Command
        void myDayPilot_Command(object sender, DayPilot.Web.Ui.Events.CommandEventArgs e)
        {
            switch (e.Command)
            {
                // prev and next always move by 7 days, whatever the view length, so a one-day view
                // moves a week at a time.
                case "prev":
                    dpSetStartDate(myDayPilot.StartDate.AddDays(-7));
                    break;
                case "next":
                    dpSetStartDate(myDayPilot.StartDate.AddDays(7));
                    break;
                case "navigate":
                    // Navigation from the client sets the start from the "start" value; both
                    // values are cast directly to DateTime.
                    DateTime start = (DateTime)e.Data["start"];
                    DateTime end = (DateTime)e.Data["end"];
                    dpSetStartDate(start);
                    break;
                // The auto-refresh timer sends this command. Data is reloaded and rebound, and the
                // browser receives the update together with a short message.
                case "refresh":
                    doLoadDataset();
                    doBindDayPilot();
                    
                    myDayPilot.DataBind();
                    myDayPilot.UpdateWithMessage("Odświeżone.");
                    break;
            }
                    
        }
        #endregion 

        #region P_myDayPilot_BeforeEventRender

        /*
          * BeforeEventRender is raised for each single event while the calendar renders its events.
          * Colors, tooltip and the allowed operations are taken from the configured tag fields.
        */
        private void myDayPilot_BeforeEventRender(object sender, BeforeEventRenderEventArgs e)
        {

            // Form-level permissions are the defaults, and per-event tag values may override them.
            // Boolean.Parse accepts "True" or "false" in any letter case; "1" or "yes" make it
            // throw.
            e.EventDeleteEnabled = myObject.myConfigure.Form.F_ShowDeleteButton;
            e.EventMoveEnabled = myObject.myConfigure.Form.F_ShowSaveButton;
            e.EventResizeEnabled = myObject.myConfigure.Form.F_ShowSaveButton;

            if (e.Tag != null)
            {
                // kolor tła calendar event
                if (myObject.myConfigure.TLineFields.ItemBGColor != null)
                {
                    // A colour is applied only when the tag value is not null and is not the empty
                    // string.
                    if ((e.Tag[myObject.myConfigure.TLineFields.ItemBGColor.F_FieldName] != null) & (e.Tag[myObject.myConfigure.TLineFields.ItemBGColor.F_FieldName] != ""))
                    {
                        e.BackgroundColor = e.Tag[myObject.myConfigure.TLineFields.ItemBGColor.F_FieldName];
                    }

                }
                // kolor duratin
                if (myObject.myConfigure.TLineFields.ItemDurationBGColor != null)
                {
                    if ((e.Tag[myObject.myConfigure.TLineFields.ItemDurationBGColor.F_FieldName] != null) & (e.Tag[myObject.myConfigure.TLineFields.ItemDurationBGColor.F_FieldName] != ""))
                    {
                        e.DurationBarColor = e.Tag[myObject.myConfigure.TLineFields.ItemDurationBGColor.F_FieldName];
                    }

                }

                //Czy można kasować - załączyc w konfiguracji pole
                if (myObject.myConfigure.TLineFields.ItemDeleteAllow != null)
                {
                    if ((e.Tag[myObject.myConfigure.TLineFields.ItemDeleteAllow.F_FieldName] != null) && (e.Tag[myObject.myConfigure.TLineFields.ItemDeleteAllow.F_FieldName].ToString() != ""))
                    {

                        e.EventDeleteEnabled = System.Boolean.Parse(e.Tag[myObject.myConfigure.TLineFields.ItemDeleteAllow.F_FieldName].ToString());
                    }

                }
                // Czy można przesuwać - załączyc w konfiguracji pole
                if (myObject.myConfigure.TLineFields.ItemMoveAllow != null)
                {
                    if ((e.Tag[myObject.myConfigure.TLineFields.ItemMoveAllow.F_FieldName] != null) && (e.Tag[myObject.myConfigure.TLineFields.ItemMoveAllow.F_FieldName].ToString() != ""))
                    {

                        e.EventMoveEnabled = System.Boolean.Parse(e.Tag[myObject.myConfigure.TLineFields.ItemMoveAllow.F_FieldName].ToString());
                    }

                }
                // Czy można zmieniać rozmiar - załączyc w konfiguracji pole
                if (myObject.myConfigure.TLineFields.ItemResizeAllow != null)
                {
                    if ((e.Tag[myObject.myConfigure.TLineFields.ItemResizeAllow.F_FieldName] != null) && (e.Tag[myObject.myConfigure.TLineFields.ItemResizeAllow.F_FieldName].ToString() != ""))
                    {

                        e.EventResizeEnabled = System.Boolean.Parse(e.Tag[myObject.myConfigure.TLineFields.ItemResizeAllow.F_FieldName].ToString());
                    }

                }

                if (myObject.myConfigure.TLineFields.ItemTooltip != null)
                {
                    if (e.Tag[myObject.myConfigure.TLineFields.ItemTooltip.F_FieldName] != null)
                    {
                        
                        // The tooltip is taken whenever the tag value is not null, including an
                        // empty string.
                        e.ToolTip = e.Tag[myObject.myConfigure.TLineFields.ItemTooltip.F_FieldName];
                    }

                }

                if (myObject.myConfigure.TLineFields.ItemText != null)
                {
                    if ((e.Tag[myObject.myConfigure.TLineFields.ItemText.F_FieldName] != null) & (e.Tag[myObject.myConfigure.TLineFields.ItemText.F_FieldName] != ""))
                    {
                        // The tag value replaces the event's displayed content and is rendered as
                        // HTML.
                        e.InnerHTML = e.Tag[myObject.myConfigure.TLineFields.ItemText.F_FieldName];
                    }

                }
            }
        }
        #endregion 
        #region P_myDayPilot_BeforeCellRender

        /// <summary>
        /// Attached on every request but has no body, so cells keep DayPilot's default rendering.
        /// </summary>
        private void myDayPilot_BeforeCellRender(object sender, BeforeCellRenderEventArgs e)
        {

        }
        #endregion
        #region P_myDayPilot_EventSelect
        /// <summary>
        /// Attached with PostBack handling but has no body, so selecting an event only causes a
        /// postback.
        /// </summary>
        private void myDayPilot_EventSelect(object sender, DayPilotEventArgs e)
        {

        }
        #endregion
        #region P_myDayPilot_EventMenuClick
        private void myDayPilot_EventMenuClick(object sender, EventMenuClickEventArgs e)
        {
            // "new" creates a record from the menu's time range and resource; "delete" removes the
            // record by event value. Any other command is ignored.
            switch (e.Command)
            {
                case "new":
                    dpAddNew(e.Start, e.End, e.ResourceId);
                    break;
                case "delete":
                    dpDelete(e.Value);
                    break;
            }
            
        }
        #endregion
        #region P_myDayPilot_TimeRangeSelected
        void myDayPilot_TimeRangeSelected(object sender, DayPilot.Web.Ui.Events.TimeRangeSelectedEventArgs e)
        {
            // Creates a record spanning the selected range in the selected resource column.
            dpAddNew(e.Start, e.End, e.Resource);
        }
        #endregion 

        #region P_doUpdateFromDaypilot
        private void doUpdateFromDaypilot(DayPilotEventArgs e)
        {
        }
        #endregion
        #endregion

        #region P_dpAddNew
        /// <summary>
        /// doAddNew clears the fields and loads defaults first. The new values are then assigned to
        /// fields found by the calendar's binding names, so DataStartField and DataEndField must
        /// name configured fields. The resource is set only when DataColumnField is non-null, as
        /// doLoadResource makes it in resource view.
        /// </summary>
        private void dpAddNew(DateTime from, DateTime to, string res)
        {
            doAddNew();
            
            myObject.getField2(myDayPilot.DataStartField).Value = from;
            myObject.getField2(myDayPilot.DataEndField).Value = to;
            if (myDayPilot.DataColumnField != null)
            {
                myObject.getField2(myDayPilot.DataColumnField).Value = res;
            }
            // After saving, the dataset and the calendar setup are rebuilt, and only the events
            // are sent back to the browser.
            doSave();
            doLoadDataset();
            doInitializeDayPilot();
            doRefreshForm();
            
            myDayPilot.Update(CallBackUpdateType.EventsOnly);
        }
        #endregion
        #region P_dpDelete
        private void dpDelete(string id)
        {
            // The record is selected and loaded before it is deleted, so the delete uses the row's
            // current key and values.
            myObject.SetSelectedKey(id, 0, false);
            doLoad();
            doDelete();
            doLoadDataset();
            doInitializeDayPilot();
            doRefreshForm();
            myDayPilot.Update(CallBackUpdateType.EventsOnly);

        }
        #endregion
        #region P_dpSetStartDate
        /// <summary>
        /// Keeps the DayPilot navigator, the navigation calendar and the calendar on the same start
        /// date. Days is copied from the navigator only while it is visible; with a Tree table it
        /// is hidden, so the current day count is kept.
        /// </summary>
        private void dpSetStartDate(DateTime start)
        {
            myDayPilotNavigator.StartDate = start;
            myNavigateCalendar.SelectedDate = start;
            myNavigateCalendar.VisibleDate = start;
            if (myDayPilotNavigator.Visible == true)
            {
                myDayPilot.Days = myDayPilotNavigator.Days;
            }
            myDayPilot.StartDate = start;
            myDayPilot.DataBind();
            // The resource columns are dated from the start, so they are rebuilt after the date
            // changes. A Full update is needed because the columns change as well as the events.
            if (myObject.Dataset.Tables["Tree"] != null)
            {
                myDayPilotNavigator.Visible = false;
                doLoadResource(null);
            }

            myDayPilot.Update(CallBackUpdateType.Full);
        }
        #endregion 

        #region U_zyw_Form
        /// <summary>
        /// Runs on every request. It builds the super-administrator's toolbar of popup links and
        /// sets the static title. Any exception is shown inside the title label instead of breaking
        /// the page.
        /// </summary>
        void CreateForm()
        {

            #region P_P_Przygotowanie_zmienncyh
            StringBuilder lbsP = new StringBuilder();

            Int32 lngScrub = 0;
            #endregion

            try
            {

                if (myObject.myConfigure.Form != null)
                {
                    lbsP.Append(myObject.myConfigure.Form.F_p2);

                    if (lIsSA)
                    {
                        string lsEmail = dtSYSettings.GetValue(mySettings.APPCODE + "_SUPPORT_EMAIL", "support@vendor.example");
                        // FormID is URL-encoded for the popup links and HTML-encoded for the label
                        // text.
                        string lsFID = HttpUtility.UrlEncode(FormID);
                        lblAForm.Text = HttpUtility.HtmlEncode(FormID) + " [" + ClientID + "]";
                        lblAForm.Attributes.Add("onclick", "alert('Window Name = ' + window.name);");
                        // Ctrl+click opens the admin popup without posting back; a plain click
                        // posts back as normal.
                        btnAdminShow.OnClientClick = "javascript:if(event.ctrlKey){" + ClientID + "popUp('Admin.aspx?FID=" + lsFID + "',1070,630); return false;} else return true;";
                        liDebug.Text = "<br /><a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Parameters.aspx?FID=" + lsFID + "',800,630);\" ><img src=\"/Images/sys/parametry24.png\" style=\"border:none;\" title=\"Zapytanie obiektu\" /></a>";
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Admin.aspx?FID=" + lsFID + "&',1070,630);\" ><img src=\"/Images/sys/Conf24.png\" style=\"border:none;\" title=\"Administracja obiektem\" /></a>";
                        if (myObject.myConfigure.InDebug)
                        {
                            liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Tracer.aspx?FID=" + lsFID + "',800,630);\" ><img src=\"/Images/sys/tracer24.png\" style=\"border:none;\" title=\"Tracer\" /></a>";
                        }
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('ObjectMon.aspx?FID=" + lsFID + "',800,630);\" ><img src=\"/Images/sys/monitor24.png\" style=\"border:none;\" title=\"Monitor obiektów\" /></a>";
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('GridConfigure.aspx?FID=" + lsFID + "',930,550);\" ><img src=\"/Images/sys/grupowe24.png\" style=\"border:none;\" title=\"Grupowa zmiana parametrów kontrolek\" /></a>";


                        // The control-layout, list-column and error-monitor links are added only
                        // for RESELLER customers.
                        if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.RESELLER)
                        {
                            liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('FieldDesign2.aspx?FID=" + lsFID + "',930,550);\" ><img src=\"/Images/sys/kontrolki24.png\" style=\"border:none;\" title=\"Zarządzanie położeniem kontrolek\" /></a>";
                        }

                        if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.RESELLER)
                        {
                            liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('GridColumns.aspx?FID=" + lsFID + "',930,550);\" ><img src=\"/Images/sys/kolumny24.png\" style=\"border:none;\" title=\"Konfiguracja kolumn listy\" /></a>";
                        }
                        if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.RESELLER)
                        {
                            liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('ErrorMon.aspx?FID=" + lsFID + "',930,550);\" ><img src=\"/Images/sys/blad24.png\" style=\"border:none;\" title=\"Błędy sysyemu (" + mySettings.Error_Count(Session).ToString() + ")\" /></a>";
                        }
                        // When there is no user, LANGID is empty. When the user has no language,
                        // DBNull.Value is concatenated, which also produces an empty string.
                        liDebug.Text += "<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('LangMsgsConfig.aspx?FID=" + lsFID + "&LANGID=" + (LoginUser == null ? (object)"" : LoginUser.LangID == null ? (object)DBNull.Value : LoginUser.LangID) + "&OBJTYPE=FORM',900,465);\" ><img src=\"/Images/sys/Language24.png\" style=\"border:none;\" title=\"Tłumaczenie komunikatów obiektu\" /></a>";
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Rights.aspx?FID=" + lsFID + "',1000,630);\" ><img src=\"/Images/sys/Rights24.png\" style=\"border:none;\" title=\"Uprawnienia obiektu\" /></a>";

                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE)
                        {
                            // The tab-rights link appears only on tabs2.aspx or tabs3.aspx,
                            // compared without regard to case, and never on a SLAVE application.
                            if ((Request.ServerVariables["SCRIPT_NAME"].ToLower() == "/tabs2.aspx") || (Request.ServerVariables["SCRIPT_NAME"].ToLower() == "/tabs3.aspx"))
                            {
                                liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('RightsTab.aspx?FID=" + lsFID + "&TGR=" + HttpUtility.UrlEncode(TabGroup) + "',1000,630);\" ><img src=\"/Images/sys/tabrights24.png\" style=\"border:none;\" title=\"Zarządzanie uprawnieniami zakładek\" /></a>";

                            }
                        }

                        // The link manager receives the URL-encoded address of the current page,
                        // from getURL.
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('LinkManager.aspx?Link=" + getURL() + "&FID=" + lsFID + "',920,700);\" ><img src=\"/Images/sys/linki24.png\" style=\"border:none;\" title=\"Zarządzanie linkami\" /></a>";
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('ReportConfigure.aspx?FID=" + lsFID + "', 1050, 620);\" ><img src=\"/Images/sys/ReportConf24.png\" style=\"border:none;\" title=\"Zarządzanie raportami\" /></a>";

                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE)
                        {
                            liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('AuditConfig.aspx?TAB=" + myObject.myConfigure.Form.F_TableName + "',550,445);\" ><img src=\"/Images/sys/audytconf24.png\" style=\"border:none;\" title=\"Konfiguracja audytu\" /></a>";
                        }

                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE)
                        {
                            liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Audit.aspx?TAB=" + myObject.myConfigure.Form.F_TableName + "',1000,705);\" ><img src=\"/Images/sys/audyt24.png\" style=\"border:none;\" title=\"Audyt\" /></a>";
                        }

                        // The mailto link sets the subject to the form id and the body to the
                        // encoded page address.
                        liDebug.Text += "&nbsp<a href=\"mailto:" + getSuppEmail() + "?subject=Uwagi%20do%20formatki%20" + lsFID + "&body=" + getURL() + "\"><img src=\"/Images/sys/uwagi24.png\" style=\"border:none;\" title=\"Wyślij uwagi do formatki\" /></a>";

                        btnReset.Visible = true;
                    }
                    else
                    {
                        lblACheckList.Visible = false;
                    }

                    // The title label is cleared, then filled with the static title only when it
                    // is neither hidden nor dynamic. Dynamic titles are filled by doReadTitle.
                    if (myObject.myConfigure.Form.F_Title != "")
                    {
                        lblATitle.Text = "";
                        if (!myObject.myConfigure.Form.F_HideTitle)
                        {
                            if (!myObject.myConfigure.Form.F_DynamicTitle)
                            {
                                lblATitle.Text = myObject.myConfigure.Form.F_Title;
                            }
                        }
                    }
                }
            }
            catch (Exception Bug)
            {
                dtVS_FormFields lct = myObject.myConfigure.Fields[lngScrub];
                // The error is shown in red inside the title label, with each line of the stack
                // trace turned into a line break.
                lblATitle.Text += "<span style=\"color:#FF0000; font-weight:bold;\">***CreateForm***<br />";
                lblATitle.Text += Bug.Message + "<br />" + Bug.StackTrace.Replace("\r\n","<br />") + "</span>";
            }
        }
        #endregion
        #region U_zyw_Buts
        #region P_U_zyw_btnReset_Click
        protected void btnReset_Click(object sender, EventArgs e)
        {
            // Clears this form's session state and reloads the page through doResetButton.
            doResetButton();
        }
        #endregion 
        #endregion U_zyw_Buts
        #region U_Remote_
        #region P_RegistrQSVariable

        /// <summary>
        /// Registers query values into myObject. Any failure is written into the response instead
        /// of being thrown.
        /// </summary>
        void RegistrQSVariable()
        {
            try
            {
                Common.RegisterQSVariable(myObject, Request);
            }
            catch (Exception ez)
            {
                Response.Write("[RegistrQSVariable] " + ez.Message);
            }
        }

        #endregion 
        #endregion U_Remote_
        #region U_Locate_
        #region P_Cz_Locate_doReadQuerystring
        private void doReadQuerystring()
        {
            // Reads query-string values into myObject and this page through Common.ReadQS.
            Common.ReadQS(myObject, this);
        }
        #endregion
        #endregion U_Locate_

        #region P_Cz_getHelpLink
        protected string getHelpLink()
        {
            // Help link to SimpleForm with the SYS_HELP form id and the current form id as OBJ.
            return "SimpleForm.aspx?FID=SYS_HELP&OBJ=" + FormID;
        }
        #endregion
        #region P_Cz_getSuppEmail
        protected string getSuppEmail()
        {
            // Support address from the application's settings, using the built-in default when the
            // setting is not stored.
            return dtSYSettings.GetValue(mySettings.APPCODE + "_SUPPORT_EMAIL", "support@vendor.example");
        }
        #endregion 
        #region P_Cz_getURL
        protected string getURL()
        {
            // Encodes the full current URL so it can be placed inside another query string or a
            // mailto body.
            return HttpUtility.UrlEncode(Request.Url.ToString()) ;
        }
        #endregion 
        #region P_Cz_doResetButton
        void doResetButton()
        {
            // Both session entries for this form are removed, so the myObject getter builds a
            // fresh object on the next request. The redirect keeps the same path and query string,
            // and it ends the current response.
            Session[wName + FormID] = null;
            Session["Custom" + wName + FormID + "Custom"] = null;
            ViewState.Clear();
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }
        #endregion

        #region P_Cz_doReadTitle
        /// <summary>
        /// For a visible, dynamic title, F_Title is run as an SQL expression with parameters from
        /// myObject. A title of 1+1 becomes "SELECT (1+1) as x". A null result leaves the label
        /// unchanged. The method returns false only when the query throws; hidden, static or empty
        /// titles return true without touching the label.
        /// </summary>
        bool doReadTitle()
        {

            if (!myObject.myConfigure.Form.F_HideTitle)
            {
                if (myObject.myConfigure.Form.F_DynamicTitle)
                {
                    if (myObject.myConfigure.Form.F_Title != "")
                    {
                        object foundObj;
                        string lostFields = "";
                        try
                        {
                            lostFields = "SELECT (" + myObject.myConfigure.Form.F_Title + ") as x";
                            SqlParameter[] parms = CreateParameters(lostFields);
                            // In debug, the query and its parameters are recorded in the tracer
                            // before it runs.
                            if (myObject.myConfigure.InDebug)
                            {
                                myObject.Tracer.Add(parms, lostFields, "Title_ReLoad");
                            }
                            foundObj = SqlHelper.ExecuteScalar(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, lostFields, parms);
                            if (foundObj != null)
                            {
                                lblATitle.Text = foundObj.ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            myObject.myError.Add(ex, "Title_ReLoad");
                            return false;
                        }

                    }


                }
            }
            return true;
        }

        #endregion
        #region P_createParameters
        /// <summary>
        /// Shorthand that turns on every parameter source.
        /// </summary>
        SqlParameter[] CreateParameters(string Query)
        {
            return CreateParameters(Query, true, true, true, true, true, true);
        }

        SqlParameter[] CreateParameters(
            string Query, bool fields, bool orgfields, bool unbound, bool registervariable, bool qsvariable, bool systemvariable)
        {
            SqlParameter[] res = myObject.CreateParameters(Query,  myObject.eArrSource.SAVE, orgfields, unbound, registervariable, qsvariable, systemvariable); ;
            return res;
        }
        #endregion

        #region P_Cz_doLoad
        public void doLoad()
        {
            // Without a form configuration there is no record to load.
            if (myObject.myConfigure.Form == null) return;

            myObject.Load();
            // After loading, rights and the title are refreshed so they match the loaded record.
            doRefreshForm();
        }
        #endregion
        #region P_Cz_doRefreshForm
        void doRefreshForm()
        {
            // Rights are reloaded before the title is read again.
            myObject.LoadRights();
            doRead();
        }
        #endregion
        #region P_Cz_doSave
        bool doSave()
        {
            // When the save fails, the method returns at once. Rights, title and dataset are not
            // reloaded, so the edited values stay in myObject.
            bool res = myObject.Save(this);
               

            if (!res)
            {
                return res;
            }

            myObject.LoadRights();
            doRead();
            doLoadDataset();
            
            return res;

        }
        #endregion
        #region P_Cz_doClear
        void doClear( bool withDefaults)
        {
  
            // With defaults, LoadDefaults fills the fields and the record is marked as a row; the
            // loop below then clears nothing. Without defaults, every field that is not a filter
            // loses its value and original value, while filter fields keep theirs.
            if (withDefaults)
            {
                myObject.LoadDefaults();
                myObject.IsRow = true;
            }


            foreach (dtVS_FormFields a in myObject.myConfigure.Fields)
            {
                if ((!withDefaults) && (!a.F_IsFilter))
                {
                    a.Value = null;
                    a.ValueOrg = null;
                }
            }

            // The status and timestamp fields are cleared in both cases, when they exist.
            if (myObject.myConfigure.SYS_RStatus != null)
            {
                myObject.myConfigure.SYS_RStatus.Value = null;
                myObject.myConfigure.SYS_RStatus.ValueOrg = null;
            }

            if (myObject.myConfigure.SYS_TStamp != null)
            {
                myObject.myConfigure.SYS_TStamp.Value = null;
                myObject.myConfigure.SYS_TStamp.ValueOrg = null;
            }

            myObject.LoadRights();
            doRead();
        }
        #endregion 
        #region P_doDelete
        /// <summary>
        /// Returns false and changes nothing more when the delete fails. On success, the key is
        /// reset, the tables are reloaded and the fields are cleared without defaults.
        /// </summary>
        bool doDelete()
        {
            if (!myObject.Delete())
            {
                return false;
            }
            myObject.ResetPK();
            
            doLoadDataset();

            doClear(false);
            
            return true;
        }
        #endregion
        #region P_doLoadDataset
        void doLoadDataset()
        {
            // Each table loads only when its flag is set. A calendar form always loads both the
            // Tree and TLine tables, which doBindDayPilot and doLoadResource read.
            if ((myObject == null) || (myObject.myConfigure.Form == null)) return;

            if (myObject.myConfigure.Form.F_ShowGrid)
            {
                myObject.LoadGridTable();
            }
            if (myObject.myConfigure.Form.F_ShowTree)
            {
                myObject.LoadTreeTable();
            }
            if (myObject.myConfigure.Form.F_ShowTLine)
            {
                myObject.LoadTLTable();
            }
            if (myObject.myConfigure.Form.F_ShowDayPilot)
            {
                myObject.LoadTreeTable();
                myObject.LoadTLTable();
            }
            
            

        }
        #endregion 

        #region P_doRead
        void doRead()
        {
            // The title is currently the only thing refreshed from the loaded record.
            doReadTitle();
        }

        #endregion

        #region P_Cz_doAddNew
        bool doAddNew()
        {
            // Quick parameters and fields are cleared before defaults load, so no values from the
            // previous record carry into the new one. The method always returns true.
            myObject.myConfigure.QuickParam.Clear();
            doClear(true);
            return true;
        }
        #endregion
        #region P_Cz_UpdateMaster
        public void UpdateMaster()
        {

        }
        #endregion
        #region P_Cz_RegisterVariable
        /// <summary>
        /// Hides the inherited member and copies the page's variables into myObject, as Page_Load
        /// does on each request.
        /// </summary>
        new public void RegisterVariable()
        {
            Common.RegisterVariable(myObject, this);
        }
        #endregion
    }
}
