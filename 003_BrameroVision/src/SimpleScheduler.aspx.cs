/*
 * Shows a form's records on a DayPilot scheduler. Rows of the "Tree" table become nested
 * resources, and rows of the "TLine" table become events placed by the configured start, end, text
 * and resource columns. Per-form state lives in a myObject kept in Session under wName plus the
 * FID query value, and it is created on first access. Page_Load sets the debug and admin flags and
 * builds the admin links. On the first request it reads the query string and loads the record and
 * datasets, then configures and binds the scheduler on every request. Move, resize and edit
 * callbacks select the event's key, load that record, write the new values into the TLine field
 * objects, save through doSave, reload data and send a full callback update.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Bramero.Base.Data;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using System.Data.SqlClient;
using System.Text;
using Bramero.Base.Controls;
using DayPilot.Web.Ui;


namespace Bramero.Vision
{
    public class SimpleScheduler : VisionBaseControl, ISimple
    {
        /// <summary>
        /// Both flags start false on every request and are only raised in Page_Load, so a request
        /// without FID leaves them off.
        /// </summary>
        private bool lDebug = false;
        /// <summary>
        /// True only when the logged-in user's group, upper-cased, equals mySettings.AdminGroupID;
        /// CreateForm reads it after Page_Load has set it to decide whether to build the admin link
        /// block.
        /// </summary>
        private bool lIsSA = false;

        protected Panel pnlAdmin;
        protected ARxButton btnAdminShow;
        protected ARxButton btnResetGlobal;
        protected Panel Panel1;
        protected ARxButton btnAdminCancel;
        protected Label lblAForm;
        protected Label lblAQueryString;
        protected Label lblACheckList;
        protected Label lblADebug;
        protected Literal liDebug;
        protected ARxButton btnReset;
        protected AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        protected Label lblATitle;
        protected ARxDayPilotScheduler myDayPilot;
        protected DayPilot.Web.Ui.DayPilotMenu myDPMenu;
        protected Label lblError;
        protected Label lblOperationInfo;

        #region page_load
        /// <summary>
        /// Order matters here: lIsSA must be set before CreateForm reads it, and doLoadDataset must
        /// run before doInitializeDayPilot so the Tree and TLine tables exist on the first request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without FID there is no session key and no configuration to load, so the control
            // stays uninitialised, including the scheduler and its event handlers.
            if (this.FormID == "")
            {
                return;
            }

            // Only the user's group is upper-cased, so a match needs AdminGroupID to be stored in
            // upper case.
            if (this.LoginUser != null && this.LoginUser.GroupID != null && this.LoginUser.GroupID.ToUpper() == mySettings.AdminGroupID)
            {
                lIsSA = true;
            }

            // In STANDARD apps debug needs both admin membership and the configured InDebug flag;
            // in any other app type InDebug alone turns it on.
            if (mySettings.APP_TYPE == mySettings.eAppType.STANDARD)
            {
                if (lIsSA && myObject.myConfigure.InDebug)
                {
                    lDebug = true;
                }
            }
            else
            {
                if (myObject.myConfigure.InDebug)
                {
                    lDebug = true;
                }
            }

            doTranslate();

            myDayPilot.Layout = DayPilot.Web.Ui.Enums.LayoutEnum.Dynamic;

            // These three settings ask browsers and proxies not to cache the output, so each
            // request fetches fresh scheduler content.
            Response.CacheControl = "no-cache";
            Response.AddHeader("Pragma", "No-Cache");
            Response.Expires = -1;

            // myObject lives in Session across requests, so its OperationInfo builder and the
            // message labels are reset here to stop text from an earlier postback from carrying
            // over.
            lblError.Text = "";
            lblOperationInfo.Text = "";
            myObject.OperationInfo = new StringBuilder();

            //Visible ADMIN
            if (mySettings.APP_TYPE == mySettings.eAppType.SLAVE)
            {
                // In SLAVE apps the admin panel follows InDebug; otherwise it is switched on for
                // admin group members and left at its markup default for everyone else.
                pnlAdmin.Visible = myObject.myConfigure.InDebug;
            }
            else
            {
                //22.08.2012 dostep do pnlAdmin dla wszystkich Admin
                if (this.LoginUser != null && this.LoginUser.GroupID != null && this.LoginUser.GroupID.ToUpper() == mySettings.AdminGroupID)
                {
                    pnlAdmin.Visible = true;
                }
            }


            // The reset button appears in debug mode or when the query string carries a RESET key
            // with any value.
            if (myObject.myConfigure.InDebug)
            {
                btnReset.Visible = true;
            }
            else if (Request.QueryString["RESET"] != null)
            {
                btnReset.Visible = true;
            }

            // Application state is shared by all users, but the flag is cleared right after use.
            // Only the first request to reach this line clears its own Session and ViewState. Once
            // Session is cleared, the next read of myObject builds a new object.
            if (Application["RESET"] != null)
            {
                Session.Clear();
                ViewState.Clear();
                Application["RESET"] = null;
            }


            // This runs on every request, in addition to the call the myObject getter makes when
            // it first creates the object.
            Common.RegisterQSVariable(this.myObject, Request);
            Common.RegisterVariable(this.myObject, this);
            // CreateForm sits outside the IsPostBack check, so the admin links and title are
            // rebuilt on postbacks too.
            CreateForm();

            // First request only: QuickParam is emptied so no earlier key filters the load, then
            // the query string is read and the record and datasets are loaded. Postbacks reuse the
            // Dataset left in the session object by the previous request.
            if (!Page.IsPostBack)
            {
                myObject.myConfigure.QuickParam.Clear();
                doReadQuerystring();
                doLoad();
                doLoadDataset();
            }

            // Runs on every request because handlers added with += on the scheduler are not kept
            // between requests.
            doInitializeDayPilot();
        }
        #endregion

        #region myObject i Session
        /// <summary>
        /// Returns the FID query value or an empty string. It is both the suffix of the Session key
        /// and the id passed to Configure.
        /// </summary>
        public string FormID
        {
            get
            {
                if (Request.QueryString["FID"] != null)
                {
                    return Request.QueryString["FID"];
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Returns the TGR query value or an empty string. It is copied into a new myObject only in
        /// STANDARD apps and is used in the tab-rights admin link.
        /// </summary>
        public string TabGroup
        {
            get
            {
                if (Request.QueryString["TGR"] != null)
                {
                    return Request.QueryString["TGR"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        #endregion
        #region Doradztwo

        private void doTranslate()
        {
        }
        #endregion
        #region Session
        /// <summary>
        /// Lazily creates the per-form state. The Session key is wName followed by FormID, so
        /// instances with a different wName or FID keep separate objects; for example, wName "s1"
        /// and FID "ORD" use the key "s1ORD".
        /// </summary>
        public myObject myObject
        {
            get
            {
                myObject l_myObject = null;
                if (Session[this.wName + this.FormID] == null)
                {
                    // With no logged-in user, Configure receives an empty user id and the user,
                    // group and department fields below are left unset.
                    l_myObject = new myObject(new Configure(FormID, this.LoginUser == null ? "" : this.LoginUser.UserID));
                    if (mySettings.APP_TYPE == mySettings.eAppType.STANDARD)
                    {
                        l_myObject.TabGroup = this.TabGroup;
                    }
                    if (this.LoginUser != null)
                    {
                        l_myObject.UserID = LoginUser.UserID;
                        l_myObject.GroupID = LoginUser.GroupID;
                        l_myObject.DepID = LoginUser.DepID;
                    }
                    // The object is stored before RegistrQSVariable runs because that method reads
                    // this.myObject again. With the entry already in Session, the getter returns
                    // this instance instead of building another one.
                    Session[this.wName + this.FormID] = l_myObject;
                    // Query-string registration failures are written to the response and do not
                    // stop the object from being returned.
                    try
                    {
                        RegistrQSVariable();
                    }
                    catch (Exception e)
                    {
                        Response.Write("[myObject.get]" + e.Message);
                    }
                    // The error handler is attached only when the object is created. An object
                    // built while IsDebugMode is zero keeps no handler for the rest of the
                    // session.
                    if (mySettings.IsDebugMode > 0)
                    {
                        l_myObject.myError.ErrorVisionHandler +=new EventHandler(Error_Error);
                    }
                }
                else
                {
                    l_myObject = (myObject)Session[this.wName + this.FormID];
                }
                return l_myObject;
            }
            // Setting null removes the stored object, so the next read builds a fresh one.
            set
            {
                Session[this.wName + this.FormID] = value;
            }
        }

        /// <summary>
        /// Forwards the raising error collection and the current Session to mySettings.Error_Add;
        /// the cast expects sender to be a myError.
        /// </summary>
        private void Error_Error(object sender, EventArgs e)
        {
            mySettings.Error_Add((Bramero.Vision.Lib.myError)sender, Session);
        }
        #endregion
        #region DayPilot

        /// <summary>
        /// Binduje Resources
        /// </summary>

        private void doBindDayPilot()
        {
            //Bind Resources
            if (myObject.Dataset.Tables["Tree"] != null)
            {
                // With a Tree table, resources are rebuilt recursively from its top-level rows by
                // doLoadResource.
                doLoadResource(null);
            }
            else
            {
                // Without a Tree table, one placeholder resource with value and name "BRAK" is
                // added so the scheduler has a row to show.
                Resource lres = new Resource();
                lres.Value = "BRAK";
                lres.Name = "BRAK";
                myDayPilot.Resources.Add(lres);
            }
            // Events come from the TLine table using the column mappings set in
            // doInitializeDayPilot. A DataBind exception is logged in myError under
            // "InitializeDayPilot" rather than ending the request.
            myDayPilot.DataSource = myObject.Dataset.Tables["TLine"];

            try
            {
                myDayPilot.DataBind();
            }
            catch (Exception e)
            {
                this.myObject.myError.Add(e, "InitializeDayPilot");
            }
        }

        /// <summary>
        /// Does nothing when no form is configured or F_ShowDayPilot is off. Otherwise it wires the
        /// handlers, works out the date range, column mappings, cell size and dimensions, and binds
        /// last.
        /// </summary>
        private void doInitializeDayPilot()
        {
            if (this.myObject.myConfigure.Form == null)
            {
                return;
            }

            // The row header width is only overridden when F_TLGroupWidth is positive; zero or
            // negative keeps the control's own width.
            if (this.myObject.myConfigure.Form.F_ShowDayPilot)
            {
                if (myObject.myConfigure.Form.F_TLGroupWidth > 0)
                {
                    myDayPilot.RowHeaderWidth = myObject.myConfigure.Form.F_TLGroupWidth;
                }

                // Handlers are added on each call because ASP.NET rebuilds the control for every
                // request.
                myDayPilot.BeforeEventRender += new DayPilot.Web.Ui.Events.BeforeEventRenderEventHandler(myDayPilot_BeforeEventRender);
                myDayPilot.EventClick += new DayPilot.Web.Ui.Events.EventClickEventHandler(myDayPilot_EventClick);

                myDayPilot.EventEdit += new DayPilot.Web.Ui.Events.EventEditEventHandler(myDayPilot_EventEdit);
                myDayPilot.EventResize += new DayPilot.Web.Ui.Events.EventResizeEventHandler(myDayPilot_EventResize);
                myDayPilot.EventMove += new DayPilot.Web.Ui.Events.EventMoveEventHandler(myDayPilot_EventMove);
                
                myDayPilot.BeforeCellRender += new DayPilot.Web.Ui.Events.BeforeCellRenderEventHandler(myDayPilot_BeforeCellRender);

                //Bind Resources
                if (myObject.myConfigure.Form.F_FieldTreeParentID == "")
                {
                    // Missing tree column names are reported to myError, but configuration still
                    // continues.
                    myObject.myError.Add(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DP_PARENTID), "doBindDayPilot");
                }
                if (myObject.myConfigure.Form.F_FieldTreeID == "")
                {
                    myObject.myError.Add(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DP_ID), "doBindDayPilot");
                }
                if (myObject.myConfigure.Form.F_FieldTreeDescription == "")
                {
                    myObject.myError.Add(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DP_DESCRIPTION), "doBindDayPilot");
                }

                object l1;
                Configure.sQueryStringField lsqs;
                // The start comes from the register variable "@RV_" plus DP_start, parsed with
                // DateTime.Parse in the current culture. When it is empty, the default is day 1 of
                // the current month at midnight.
                lsqs = myObject.getOtherField("@RV_" + sSystemRegisterVar.DP_start.ToString());
                l1 = lsqs.Value;
                if (l1 != DBNull.Value && l1 != null && l1 != (object)"")
                {
                    myDayPilot.StartDate = DateTime.Parse(l1.ToString());
                }
                else
                {
                    myDayPilot.StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                }
                {
                    // When DP_wto is set, Days is the whole days from start to that date plus one,
                    // so the end day is included. For example, start on the 1st and DP_wto on the
                    // 10th gives a difference of 9 days and Days 10. A part day is dropped by
                    // TimeSpan.Days.
                    lsqs = myObject.getOtherField("@RV_" + sSystemRegisterVar.DP_wto.ToString());
                    l1 = lsqs.Value;
                    if (l1 != DBNull.Value && l1 != null && l1 != (object)"")
                    {
                        TimeSpan l2 = DateTime.Parse(l1.ToString()) - myDayPilot.StartDate;
                        myDayPilot.Days = l2.Days + 1;
                    }
                    else
                    {
                        // Without DP_wto, DP_days is parsed as an integer; when that is empty too,
                        // the scheduler shows a single day.
                        lsqs = myObject.getOtherField("@RV_" + sSystemRegisterVar.DP_days.ToString());
                        l1 = lsqs.Value;
                        if (l1 != DBNull.Value && l1 != null && l1 != (object)"")
                        {
                            myDayPilot.Days = int.Parse(l1.ToString());
                        }
                        else
                        {
                            myDayPilot.Days = 1;
                        }
                    }
                }

                //Podstawowe zestawienie

                if ((this.myObject.myConfigure.TLineFields.ItemDateFrom != null) && (this.myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldName != null))
                {
                    myDayPilot.DataStartField = myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldName;
                }
                if ((this.myObject.myConfigure.TLineFields.ItemDateTo != null) && (this.myObject.myConfigure.TLineFields.ItemDateTo.F_FieldName != null))
                {
                    myDayPilot.DataEndField = myObject.myConfigure.TLineFields.ItemDateTo.F_FieldName;
                }
                if ((this.myObject.myConfigure.TLineFields.Description != null) && (this.myObject.myConfigure.TLineFields.Description.F_FieldName != null))
                {
                    myDayPilot.DataTextField = myObject.myConfigure.TLineFields.Description.F_FieldName;
                }
                if ((this.myObject.myConfigure.TLineFields.ItemResourceID != null) && (this.myObject.myConfigure.TLineFields.ItemResourceID.F_FieldName != null))
                {
                    myDayPilot.DataResourceField = myObject.myConfigure.TLineFields.ItemResourceID.F_FieldName;
                }

                // The first primary key column becomes each event's value. The move, resize, edit
                // and click handlers receive it as e.Value and use it to select the record.
                if (myObject.myConfigure.PK.Length > 0)
                {
                    myDayPilot.DataValueField = myObject.myConfigure.PK[0].F_FieldName;
                }

                if (myObject.myConfigure.TLineFields.ItemBGColor != null)
                {
                    // Tag fields are the value field followed by the list from getFieldsStr, comma
                    // separated. They are set only when ItemBGColor is configured, and
                    // myDayPilot_BeforeEventRender reads its per-event overrides from these tags.
                    myDayPilot.DataTagFields = myDayPilot.DataValueField + ", " + myObject.myConfigure.TLineFields.getFieldsStr();
                }

                l1 = myObject.getOtherField("@RV_" + sSystemRegisterVar.DP_viewtype.ToString()).Value;
                Bramero.Base.Controls.eTLViewType lViewType;
                if (l1 != DBNull.Value && l1 != null && l1.ToString() != "")
                {
                    // Enum.Parse matches the stored name case-sensitively and throws on a name
                    // that is not in eTLViewType; an empty value falls back to Day.
                    lViewType = (eTLViewType)Enum.Parse(typeof(eTLViewType), l1.ToString());
                }
                else
                {
                    lViewType = eTLViewType.Day;
                }

                // Minutes gives 1-minute cells grouped by hour, Cell60 gives 60-minute cells
                // grouped by day, and Day gives 1440-minute (24-hour) cells grouped by month. Any
                // other view type leaves the previous cell settings.
                switch (lViewType)
                {
                    case eTLViewType.Minutes:
                        myDayPilot.CellGroupBy = DayPilot.Web.Ui.Enums.GroupByEnum.Hour;
                        myDayPilot.CellDuration = 1;
                        break;
                    case eTLViewType.Cell60:
                        myDayPilot.CellGroupBy = DayPilot.Web.Ui.Enums.GroupByEnum.Day;
                        myDayPilot.CellDuration = 60;
                        break;
                    case eTLViewType.Day:
                        myDayPilot.CellGroupBy = DayPilot.Web.Ui.Enums.GroupByEnum.Month;
                        myDayPilot.CellDuration = 1440;
                        break;
                }

                myDayPilot.Visible = true;
                // A value of -1 or less keeps the scheduler visible, 0 hides it, and any positive
                // value shows it; the context menu always follows the scheduler.
                if (this.myObject.myConfigure.Form.CustomDPilotVisible > -1)
                {
                    if (myDayPilot != null)
                    {
                        myDayPilot.Visible = (myObject.myConfigure.Form.CustomDPilotVisible == 0 ? false : true);
                    }
                }
                myDPMenu.Visible = myDayPilot.Visible;

                // Width: negative means 100 percent, 0 means 400 px, and a positive value means
                // that many pixels. Height works the same way, except that negative fills the
                // parent and 0 means 300 px.
                if (myObject.myConfigure.Form.F_DayPilotWidth < 0)
                {
                    myDayPilot.Width = new Unit(100, UnitType.Percentage);
                }
                else
                {
                    myDayPilot.Width = myObject.myConfigure.Form.F_DayPilotWidth == 0 ? new Unit(400) : new Unit(myObject.myConfigure.Form.F_DayPilotWidth);
                }
                if (myObject.myConfigure.Form.F_DayPilotHeight < 0)
                {
                    myDayPilot.HeightSpec = DayPilot.Web.Ui.Enums.SchedulerHeightSpec.Parent100Pct;
                }
                else
                {
                    myDayPilot.Height = myObject.myConfigure.Form.F_DayPilotHeight == 0 ? new Unit(300) : new Unit(myObject.myConfigure.Form.F_DayPilotHeight);
                }

                // Binding comes after all field mappings so DataBind uses the configured columns.
                doBindDayPilot();
            }
        }

        /// <summary>
        /// Rekurencyjne wypelnianie T_DP_Resources
        /// </summary>
        /// <param name="l_parent"></param>
        private void doLoadResource(Resource l_parent)
        {
            DataRow[] lrow;
            // The root call selects rows whose parent column is NULL, or, when F_TreeNullValue is
            // set, equal to that value inserted unquoted. For example, parent column PARENT_ID
            // with null value 0 gives the filter "PARENT_ID=0". The resource list is cleared first
            // so a rebuild does not add the same rows twice.
            if (l_parent == null)
            {
                lrow = myObject.Dataset.Tables["Tree"].Select(myObject.myConfigure.Form.F_FieldTreeParentID + (myObject.myConfigure.Form.F_TreeNullValue == "" | myObject.myConfigure.Form.F_TreeNullValue == null ? " IS NULL" : "=" + myObject.myConfigure.Form.F_TreeNullValue));
                myDayPilot.Resources.Clear();
            }
            else
            {
                // Child rows match the parent's value as a quoted string, with single quotes
                // doubled for DataTable expression syntax; for example, ab'c becomes 'ab''c'. The
                // parent's children are cleared first for the same reason as the root list.
                lrow = myObject.Dataset.Tables["Tree"].Select(myObject.myConfigure.Form.F_FieldTreeParentID + " = '" + l_parent.Value.ToString().Replace("'", "''") + "'");
                l_parent.Children.Clear();
            }

            foreach (DataRow l1 in lrow)
            {
                Resource l = new Resource();
                l.Value = l1[myObject.myConfigure.Form.F_FieldTreeID].ToString();
                l.Name = l1[myObject.myConfigure.Form.F_FieldTreeDescription].ToString();
                if (l_parent == null)
                {
                    myDayPilot.Resources.Add(l);
                }
                else
                {
                    l_parent.Children.Add(l);
                }
                // Depth-first recursion builds each node's subtree before moving to its next
                // sibling. The tree data must have no cycles, because a row that is its own
                // ancestor would make this recursion never end.
                doLoadResource(l);

                // Nodes are expanded only when F_AddNewIfEmpty is true; otherwise they keep the
                // Resource default.
                if (myObject.myConfigure.Form.F_AddNewIfEmpty == true)
                {
                    //Expand wszystkich wezlow
                    l.Expanded = true;
                }
            }
        }

        /// <summary>
        /// The record must be loaded before the new start, end and resource are written, or doLoad
        /// would overwrite them with stored values. After saving, only the TLine table is reloaded
        /// and rebound rather than running the full initialisation. Rights are then refreshed and
        /// the whole scheduler is sent back in the callback.
        /// </summary>
        private void myDayPilot_EventMove(object sender, DayPilot.Web.Ui.Events.EventMoveEventArgs e)
        {
            myObject.SetSelectedKey(e.Value, 0, false);
            doLoad();
            this.myObject.myConfigure.TLineFields.ItemDateTo.Value = e.NewEnd;
            this.myObject.myConfigure.TLineFields.ItemDateFrom.Value = e.NewStart;
            this.myObject.myConfigure.TLineFields.ItemResourceID.Value = e.NewResource;

            doSave();

            myObject.LoadTLTable();
            doBindDayPilot();

            doRefreshForm();

            myDayPilot.Update(DayPilot.Web.Ui.Enums.CallBackUpdateType.Full);
        }

        /// <summary>
        /// Same load, overwrite and save order as a move, with the resource left unchanged.
        /// Afterwards all datasets are reloaded and the full initialisation runs again, so the date
        /// range and mappings are recomputed.
        /// </summary>
        private void myDayPilot_EventResize(object sender, DayPilot.Web.Ui.Events.EventResizeEventArgs e)
        {

            myObject.SetSelectedKey(e.Value, 0, false);
            doLoad();
            this.myObject.myConfigure.TLineFields.ItemDateTo.Value = e.NewEnd;
            this.myObject.myConfigure.TLineFields.ItemDateFrom.Value = e.NewStart;
            doSave();
            doLoadDataset();
            doInitializeDayPilot();

            doRefreshForm();

            myDayPilot.Update(DayPilot.Web.Ui.Enums.CallBackUpdateType.Full);
        }

        /// <summary>
        /// Only the Description field is overwritten with the edited text, so the form needs a
        /// Description field configured in TLineFields.
        /// </summary>
        private void myDayPilot_EventEdit(object sender, DayPilot.Web.Ui.Events.EventEditEventArgs e)
        {
            myObject.SetSelectedKey(e.Value, 0, false);
            doLoad();
            this.myObject.myConfigure.TLineFields.Description.Value = e.NewText;
            doSave();
            doLoadDataset();
            doInitializeDayPilot();

            doRefreshForm();

            myDayPilot.Update(DayPilot.Web.Ui.Enums.CallBackUpdateType.Full);
        }

        /// <summary>
        /// A click saves nothing: it replaces QuickParam with the first primary key column set to
        /// the clicked event's key and reloads that record. This requires at least one primary key
        /// column.
        /// </summary>
        private void myDayPilot_EventClick(object sender, DayPilot.Web.Ui.Events.EventClickEventArgs e)
        {
            myObject.myConfigure.QuickParam.Clear();
            myObject.myConfigure.QuickParam.Add(myObject.myConfigure.PK[0].F_FieldName, e.Value);
            doLoad();
        }

        /// <summary>
        /// Defaults come from the form's buttons: delete follows F_ShowDeleteButton, while move and
        /// resize follow F_ShowSaveButton. Per-event tag columns then override them.
        /// </summary>
        private void myDayPilot_BeforeEventRender(object sender, DayPilot.Web.Ui.Events.BeforeEventRenderEventArgs e)
        {
            e.EventDeleteEnabled = myObject.myConfigure.Form.F_ShowDeleteButton;
            e.EventMoveEnabled = myObject.myConfigure.Form.F_ShowSaveButton;
            e.EventResizeEnabled = myObject.myConfigure.Form.F_ShowSaveButton;

            if (e.Tag != null)
            {
                if (myObject.myConfigure.TLineFields.ItemBGColor != null && e.Tag[myObject.myConfigure.TLineFields.ItemBGColor.F_FieldName] != null)
                {
                    e.BackgroundColor = e.Tag[myObject.myConfigure.TLineFields.ItemBGColor.F_FieldName];
                }
                if (myObject.myConfigure.TLineFields.ItemDurationBGColor != null && e.Tag[myObject.myConfigure.TLineFields.ItemDurationBGColor.F_FieldName] != null)
                {
                    e.DurationBarColor = e.Tag[myObject.myConfigure.TLineFields.ItemDurationBGColor.F_FieldName];
                }


                if (myObject.myConfigure.TLineFields.ItemDeleteAllow != null && e.Tag[myObject.myConfigure.TLineFields.ItemDeleteAllow.F_FieldName] != null)
                {
                    // Boolean.Parse accepts only "True" or "False" in any letter case; a value
                    // such as "1" throws.
                    e.EventDeleteEnabled = Boolean.Parse(e.Tag[myObject.myConfigure.TLineFields.ItemDeleteAllow.F_FieldName].ToString());
                }
                if (myObject.myConfigure.TLineFields.ItemMoveAllow != null && e.Tag[myObject.myConfigure.TLineFields.ItemMoveAllow.F_FieldName] != null)
                {
                    e.EventMoveEnabled = Boolean.Parse(e.Tag[myObject.myConfigure.TLineFields.ItemMoveAllow.F_FieldName].ToString());
                }
                if (myObject.myConfigure.TLineFields.ItemResizeAllow != null && e.Tag[myObject.myConfigure.TLineFields.ItemResizeAllow.F_FieldName] != null)
                {
                    e.EventResizeEnabled = Boolean.Parse(e.Tag[myObject.myConfigure.TLineFields.ItemResizeAllow.F_FieldName].ToString());
                }
                if (myObject.myConfigure.TLineFields.ItemTooltip != null && e.Tag[myObject.myConfigure.TLineFields.ItemTooltip.F_FieldName] != null)
                {
                    e.ToolTip = e.Tag[myObject.myConfigure.TLineFields.ItemTooltip.F_FieldName];
                }

                if (myObject.myConfigure.TLineFields.ItemText != null && e.Tag[myObject.myConfigure.TLineFields.ItemText.F_FieldName] != null)
                {
                    // The ItemText column's value is used as the event's HTML content exactly as
                    // stored.
                    e.InnerHTML = e.Tag[myObject.myConfigure.TLineFields.ItemText.F_FieldName];
                }
            }
        }

        private void myDayPilot_BeforeCellRender(object sender, DayPilot.Web.Ui.Events.BeforeCellRenderEventArgs e)
        {
        }

        private void doUpdateFromDaypilot(DayPilot.Web.Ui.Events.DayPilotEventArgs e)
        {
        }
        #endregion
        #region CreateForm
        /// <summary>
        /// Builds the admin toolbar links for admin users and sets the form title. Any exception is
        /// shown in the title label instead of stopping the page.
        /// </summary>
        private void CreateForm()
        {
            StringBuilder lsb1 = new StringBuilder();
            StringBuilder lsb2 = new StringBuilder();
            StringBuilder lsb3 = new StringBuilder();
            StringBuilder lsbP2 = new StringBuilder();
            int i = 0;
            try
            {
                if (this.myObject.myConfigure.Form != null)
                {
                    //Paragraf2
                    lsbP2.Append(this.myObject.myConfigure.Form.F_p2);

                    #region "Admin"
                    if (this.lIsSA)
                    {
                        string lEmail = dtSYSettings.GetValue(mySettings.APPCODE + "_SUPPORT_EMAIL", "support@helpdesk.example");

                        // FormID is URL-encoded, then JavaScript-string-encoded, so it can sit
                        // inside the single-quoted script in an onclick attribute; for example, "A
                        // B" becomes "A+B".
                        string lFidJs = getUrlParamJs(FormID);

                        // FormID is HTML-encoded for the label, and a click on the label shows the
                        // browser window's name.
                        lblAForm.Text = HttpUtility.HtmlEncode(FormID) + " [" + this.ClientID + "]";
                        lblAForm.Attributes.Add("onclick", "alert('Window Name = ' + window.name);");
                        //Admin
                        btnAdminShow.OnClientClick = "javascript:if(event.ctrlKey){" + this.ClientID + "popUp('Admin.aspx?FID=" + lFidJs + "',1070,630); return false;} else return true;";
                        // Each link calls the client function named ClientID followed by "popUp",
                        // passing the page URL, then width and height in pixels.
                        liDebug.Text = "<br /><a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Parameters.aspx?FID=" + lFidJs + "',800,630);\" ><img src=\"/Images/sys/parametry24.png\" style=\"border:none;\" title=\"Zapytanie obiektu\" /></a>";
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Admin.aspx?FID=" + lFidJs + "&',1070,630);\" ><img src=\"/Images/sys/Conf24.png\" style=\"border:none;\" title=\"Administracja obiektem\" /></a>";
                        if (this.myObject.myConfigure.InDebug)
                        {
                            liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Tracer.aspx?FID=" + lFidJs + "',800,630);\" ><img src=\"/Images/sys/tracer24.png\" style=\"border:none;\" title=\"Tracer\" /></a>";
                        }
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('ObjectMon.aspx?FID=" + lFidJs + "',800,630);\" ><img src=\"/Images/sys/monitor24.png\" style=\"border:none;\" title=\"Monitor obiektów\" /></a>";
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('GridConfigure.aspx?FID=" + lFidJs + "',930,550);\" ><img src=\"/Images/sys/grupowe24.png\" style=\"border:none;\" title=\"Grupowa zmiana parametrów kontrolek\" /></a>";
                        // These three links appear only when CUSTOMER_RESELLER is NONE; the error
                        // monitor link's title includes the current error count for this session.
                        if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.NONE)
                        {
                            liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('FieldDesign2.aspx?FID=" + lFidJs + "',930,550);\" ><img src=\"/Images/sys/kontrolki24.png\" style=\"border:none;\" title=\"Zarządzanie położeniem kontrolek\" /></a>";
                        }
                        if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.NONE)
                        {
                            liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('GridColumns.aspx?FID=" + lFidJs + "',930,550);\" ><img src=\"/Images/sys/kolumny24.png\" style=\"border:none;\" title=\"Konfiguracja kolumn listy\" /></a>";
                        }
                        if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.NONE)
                        {
                            liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('ErrorMon.aspx?FID=" + lFidJs + "',930,550);\" ><img src=\"/Images/sys/blad24.png\" style=\"border:none;\" title=\"Błędy sysyemu (" + mySettings.Error_Count(Session).ToString() + ")\" /></a>";
                        }
                        // LANGID carries the user's LangID. A null LangID concatenates
                        // DBNull.Value, which renders as an empty string, and no logged-in user
                        // also gives an empty string.
                        liDebug.Text += "<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('LangMsgsConfig.aspx?FID=" + lFidJs + "&LANGID=" + (this.LoginUser != null ? (this.LoginUser.LangID == null ? System.DBNull.Value : (object)LoginUser.LangID) : "") + "&OBJTYPE=FORM',900,465);\" ><img src=\"/Images/sys/Language24.png\" style=\"border:none;\" title=\"Tłumaczenie komunikatów obiektu\" /></a>";
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Rights.aspx?FID=" + lFidJs + "',1000,630);\" ><img src=\"/Images/sys/Rights24.png\" style=\"border:none;\" title=\"Uprawnienia obiektu\" /></a>";
                        // The tab-rights link appears outside SLAVE apps and only when the script
                        // path, compared in lower case, is /tabs2.aspx or /tabs3.aspx.
                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE)
                        {
                            if (Request.ServerVariables["SCRIPT_NAME"].ToLower() == "/tabs2.aspx" || Request.ServerVariables["SCRIPT_NAME"].ToLower() == "/tabs3.aspx")
                            {
                                liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('RightsTab.aspx?FID=" + lFidJs + "&TGR=" + getUrlParamJs(TabGroup) + "',1000,630);\" ><img src=\"/Images/sys/tabrights24.png\" style=\"border:none;\" title=\"Zarządzanie uprawnieniami zakładek\" /></a>";
                            }
                        }
                        // The current page URL is passed as the Link parameter, URL-encoded and
                        // then JavaScript-encoded like the form id.
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('LinkManager.aspx?Link=" + getUrlParamJs(this.Request.Url.ToString()) + "&FID=" + lFidJs + "',920,700);\" ><img src=\"/Images/sys/linki24.png\" style=\"border:none;\" title=\"Zarządzanie linkami\" /></a>";
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('ReportConfigure.aspx?FID=" + lFidJs + "', 1050, 620);\" ><img src=\"/Images/sys/ReportConf24.png\" style=\"border:none;\" title=\"Zarządzanie raportami\" /></a>";
                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE)
                        {
                            liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('AuditConfig.aspx?TAB=" + myObject.myConfigure.Form.F_TableName + "',550,445);\" ><img src=\"/Images/sys/audytconf24.png\" style=\"border:none;\" title=\"Konfiguracja audytu\" /></a>";
                        }
                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE)
                        {
                            liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:" + this.ClientID + "popUp('Audit.aspx?TAB=" + myObject.myConfigure.Form.F_TableName + "',1000,705);\" ><img src=\"/Images/sys/audyt24.png\" style=\"border:none;\" title=\"Audyt\" /></a>";
                        }
                        // The mail subject escapes FormID with Uri.EscapeDataString, and the body
                        // is the current URL encoded by getURL.
                        liDebug.Text += "&nbsp<a href=\"mailto:" + getSuppEmail() + "?subject=Uwagi%20do%20formatki%20" + Uri.EscapeDataString(this.FormID) + "&body=" + getURL() + "\"><img src=\"/Images/sys/uwagi24.png\" style=\"border:none;\" title=\"Wyślij uwagi do formatki\" /></a>";

                        // Admin users always get the reset button; for everyone else only the
                        // check-list label is hidden.
                        btnReset.Visible = true;
                    }
                    else
                    {
                        lblACheckList.Visible = false;
                    }
                    #endregion

                    //221008 Tytul, wywalam gdy dynamictitle = true
                    if (this.myObject.myConfigure.Form.F_Title != "" & this.myObject.myConfigure.Form.F_HideTitle == false & this.myObject.myConfigure.Form.F_DynamicTitle == false)
                    {
                        lblATitle.Text = this.myObject.myConfigure.Form.F_Title;
                    }
                }

            }
            catch (Exception e1)
            {
                object lffx = this.myObject.myConfigure.Fields[i];
                // The message and stack trace are appended in red to the title label, with the
                // trace's CRLF line breaks turned into <br /> tags so each frame shows on its own
                // line.
                lblATitle.Text += "<span style=\"color:#FF0000; font-weight:bold;\">***CreateForm***<br />"
                     + e1.Message + "<br />" + e1.StackTrace.Replace("\r\n", "<br />") + "</span>";
            }
        }
        #endregion

        #region btnReset_Click
        protected void btnReset_Click(object sender, EventArgs e)
        {
            doResetButton();
        }
        #endregion
        #region RegistrQSVariable
        /// <summary>
        /// Registration errors are written to the response rather than thrown, so callers such as
        /// the myObject getter carry on.
        /// </summary>
        private void RegistrQSVariable()
        {
            try
            {
                Common.RegisterQSVariable(this.myObject, Request);
            }
            catch (Exception e)
            {
                this.Response.Write("[RegistrQSVariable] " + e.Message);
            }
        }
        #endregion
        #region ReadQS
        private void doReadQuerystring()
        {
            Common.ReadQS(this.myObject, this);
        }
        #endregion
        #region getHelpLink
        protected string getHelpLink()
        {
            // Builds a link to SimpleForm with FID SYS_HELP and OBJ set to this form's id.
            return "SimpleForm.aspx?FID=SYS_HELP&OBJ=" + FormID;
        }
        #endregion
        #region getSuppEmail
        protected string getSuppEmail()
        {
            // Reads the support address from the setting named APPCODE followed by
            // "_SUPPORT_EMAIL", falling back to the default given here.
            return dtSYSettings.GetValue(mySettings.APPCODE + "_SUPPORT_EMAIL", "support@helpdesk.example");
        }
        #endregion
        #region getURL
        protected string getURL()
        {
            // The URL is URL-encoded so it can be placed in the mailto body built in CreateForm.
            return HttpUtility.UrlEncode(Request.Url.ToString());
        }

        private static string getUrlParamJs(string value)
        {
            // A null value is treated as an empty string before encoding.
            return HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(value ?? ""));
        }
        #endregion
        #region doResetButton
        /// <summary>
        /// Drops this instance's session object and its matching "Custom" entry, clears ViewState,
        /// then redirects to the same path with the same query string. Response.Redirect ends the
        /// response, and the next request builds a fresh myObject.
        /// </summary>
        private void doResetButton()
        {
            Session[this.wName + FormID] = null;
            //dodane czyszczenie wszystkich
            Session["Custom" + this.wName + FormID + "Custom"] = null;
            ViewState.Clear();
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString);
        }
        #endregion

        #region doLoad
        /// <summary>
        /// Loads the selected record into the field objects and then refreshes rights.
        /// </summary>
        public void doLoad()
        {
            //Musi tu byc bo tabcontrol laduje formularze podczas LoadPage
            if (this.myObject.myConfigure.Form == null)
            {
                return;
            }
            myObject.Load();
            doRefreshForm();
        }

        /// <summary>
        /// Refreshing the form here means reloading rights only.
        /// </summary>
        private void doRefreshForm()
        {
            myObject.LoadRights();
        }
        #endregion
        #region doSave
        /// <summary>
        /// When Save fails, it returns at once and nothing is reloaded, so the edited field values
        /// stay in place. On success, rights, the record view and all datasets are refreshed.
        /// </summary>
        private bool doSave()
        {
            bool lOk = myObject.Save(this);
            if (!lOk)
            {
                return lOk;
            }
            myObject.LoadRights();
            doRead();
            doLoadDataset();
            return lOk;
        }
        #endregion
        #region doClear
        /// <summary>
        /// With defaults, fields are filled by LoadDefaults and the object is marked as holding a
        /// row. Without defaults, every non-filter field's Value and ValueOrg are set to null,
        /// while filter fields keep theirs so the current filter survives. Status and timestamp
        /// system fields are cleared in both cases.
        /// </summary>
        private void doClear(bool withDefaults)
        {
            if (withDefaults)
            {
                myObject.LoadDefaults();
                myObject.IsRow = true;
            }

            foreach (Bramero.Vision.Lib.Data.dtVS_FormFields l_FormField in myObject.myConfigure.Fields)
            {
                if (!withDefaults)
                {
                    if (!l_FormField.F_IsFilter)
                    {
                        l_FormField.Value = null;
                        l_FormField.ValueOrg = null;
                    }
                }
            }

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
        #region doDelete
        private bool doDelete()
        {
            // When Delete fails, it returns false with the record and datasets untouched. On
            // success, the key is reset, datasets are reloaded and the fields are cleared without
            // defaults.
            bool lok = myObject.Delete();
            if (lok == false)
            {
                return false;
            }
            myObject.ResetPK();
            doLoadDataset();
            doClear(false);
            return true;
        }
        #endregion
        #region doLoadDataset
        /// <summary>
        /// Loads each table its form flag asks for. With F_ShowDayPilot on, Tree and TLine are
        /// always loaded, so with the tree or timeline flag also on they load twice.
        /// </summary>
        private void doLoadDataset()
        {
            if (this.myObject == null || this.myObject.myConfigure.Form == null  )
            {
                return;
            }
            if (this.myObject.myConfigure.Form.F_ShowGrid)
            {
                myObject.LoadGridTable();
            }
            if (this.myObject.myConfigure.Form.F_ShowTree)
            {
                myObject.LoadTreeTable();
            }
            if (this.myObject.myConfigure.Form.F_ShowTLine)
            {
                myObject.LoadTLTable();
            }

            if (this.myObject.myConfigure.Form.F_ShowDayPilot)
            {
                myObject.LoadTreeTable();
                myObject.LoadTLTable();
            }
        }
        #endregion

        private void doRead()
        {
        }

        #region ISimple Members

        public void UpdateMaster()
        {
        }


        /// <summary>
        /// Repeats the variable registration that Page_Load performs on every request.
        /// </summary>
        public void RegisterVariable()
        {
            Common.RegisterVariable(this.myObject, this);
        }

        #endregion
    }
}
