/*
 * Builds and runs a data-entry form whose layout, queries and buttons all come from a per-form
 * configuration held in a state object in Session under the form ID. On every request Page_Load
 * attaches event handlers and CreateForm rebuilds the dynamic controls, so posted values and
 * events can reach them. Only on the first load does it read query-string parameters, load the
 * current row and the grid, tree and timeline datasets, and run any startup commands. Picking a
 * row in the grid, tree or timeline fills QuickParam with key values and calls doLoad, and doRead
 * then pushes field values into the controls. Save, command and autopostback paths run doWrite
 * first to copy control values back into the fields. CreateParameters supplies the SQL parameters
 * for every configured query.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Bramero.Base.Controls;
using Bramero.Base.Controls.Support;
using Bramero.Vision.Lib.Data;
using System.Configuration;


namespace Bramero.Vision
{
    /// <summary>
    /// Fields of this class are rebuilt on each request, so anything that must survive between
    /// requests lives in the Session-held myObject, which every handler reads through the myObject
    /// property.
    /// </summary>
    public class Simple : VisionBaseControl, Bramero.Vision.Lib.ISimple 
    {


        /// <summary>
        /// Form ID used by FormID when the query string has no FID key; it also picks which Session
        /// entry holds the state object.
        /// </summary>
        public string tmpFormID = "";
        /// <summary>
        /// Checked before each doWrite call so handlers copy control values into the fields only
        /// while this flag is false.
        /// </summary>
        bool pWrite = false;
        /// <summary>
        /// Set by isPopUpCheck for the popup script; when true, CreateForm hides the editing
        /// buttons and placeholders, and doLoad and doRead return at once, leaving only the grid or
        /// tree for picking a row.
        /// </summary>
        protected bool isPopUp = false;

        protected Panel pnlAdmin;
        protected ARxButton btnAdminShow;
        protected Panel Panel1;
        protected ARxButton btnAdminCancel;
        protected Label lblAQueryString;
        protected Label lblACheckList;
        protected Label lblADebug;
        protected Literal liDebug;
        protected ARxButton btnReset;
        protected AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        protected HtmlTableRow trPopUpButtons;
        protected ARxButton ARxPopUpGridShow;
        protected ARxButton ARxPopUpTreeShow;
        protected HtmlTableRow trTitle;
        protected Label lblATitle;
        protected UpdatePanel upA;
        protected PlaceHolder phA;
        protected PlaceHolder phDebugA;
        protected HtmlTableRow trFilter;
        protected Panel pnlSearch;
        protected HtmlTableCell tdDataspy1;
        protected HtmlTableCell tdDataspy2;
        protected ARxDropDownList ddlDataSpy;
        protected HtmlTableCell tdDataspy3;
        protected Label lblSRecordCount;
        protected DropDownList ddlFilterField;
        protected DropDownList ddlFilterType;
        protected TextBox txtFilterValue;
        protected UpdatePanel up;
        protected ImageButton btnSearch;
        protected UpdateProgress UpdateProgress3;
        protected UpdateProgress UpdateProgress1;
        protected UpdateProgress UpdateProgress2;
        protected UpdatePanel UpdatePanel1;
        protected PlaceHolder phA1;
        protected ARxTree myTree;
        protected ARxTimeLine myTLine;
        public ARxGridGV myGrid2;
        protected PlaceHolder phA2;
        protected PlaceHolder phDebugA2;
        protected UpdatePanel upError;
        protected Label lblError;
        protected UpdatePanel UpdatePanel3;
        protected ARxButton btnAddNew;
        protected ARxButton btnDelete;
        protected ARxButton btnSave;
        protected Label lblOperationInfo;
        protected PlaceHolder phB;
        protected PlaceHolder phDebugB;
        protected Panel pnlScroll;
        protected UpdatePanel UpdatePanel2;
        protected PlaceHolder phMain;
        protected PlaceHolder phD;
        protected PlaceHolder phE;
        protected PlaceHolder phDebug;
        protected Literal litJavaScriptPnlScrollHeight;


        /// <summary>
        /// Order matters. isPopUpCheck must run before CreateForm and doLoad because both read
        /// isPopUp. Handlers and the dynamic controls are rebuilt on postbacks too, because ASP.NET
        /// raises postback events only for controls that exist at that point. The first-load work
        /// runs after CreateForm because doRead finds the generated controls by ID.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Button captions and tooltips come from the user's language messages, so this runs
            // before any of these controls are rendered.
            doTranslate();

            // Rebuilt on every request; doLoadDdlFilterType keeps the previously selected filter
            // type across the rebuild.
            doLoadDdlFilterType();

            // Turns off browser and proxy caching so each visit fetches current form data; an
            // Expires value of -1 marks the response as already expired.
            Response.CacheControl = "no-cache";
            Response.AddHeader("Pragma", "No-Cache");
            Response.Expires = -1;
            

            // Clears messages left from the previous postback; OnPreRender fills lblError again
            // only when myObject has recorded an error during this request.
            this.lblError.Text = "";
            this.lblOperationInfo.Text = "";

            // In SLAVE mode the admin panel follows the form's debug flag. Otherwise it appears
            // for members of the admin group, compared after upper-casing the user's group ID.
            // This branch never hides the panel, so the markup default applies to other users.
            if (mySettings.APP_TYPE == mySettings.eAppType.SLAVE)
            {
                pnlAdmin.Visible = myObject.myConfigure.InDebug;
            }
            else
            {
                if (this.LoginUser.GroupID.ToUpper() == mySettings.AdminGroupID)
                    pnlAdmin.Visible = true;
            }

            // Takes a pending ADDWHERE link filter out of Session on the first load only, before
            // any dataset is loaded with it.
            LinkWhereSet();

            // In debug mode the raw query string and the reset button are shown; outside debug, a
            // RESET key in the query string shows only the reset button.
            if (myObject.myConfigure.InDebug)
            {
                lblAQueryString.Text = "QUERYSTRING = " + Request.QueryString.ToString();
                btnReset.Visible = true;
            }
            else
                if (Request.QueryString["RESET"] != null)
                    btnReset.Visible = true;

            // The application-wide RESET entry works as a one-shot flag: the first request that
            // sees it clears its own Session and ViewState and removes the flag, so later requests
            // from other users are not reset.
            if (Application["RESET"] != null)
            {
                Session.Clear();
                this.ViewState.Clear();
                Application["RESET"] = null;
            }

            // Reading myObject here creates the state object in Session if this form has none yet,
            // so everything after this line can rely on it existing.
            isPopUpCheck();

            // Handlers are attached on every request because the events are raised after Load,
            // during postback handling, and attachments made in earlier requests do not persist.
            this.myTree.SelectedNodeChanged += new EventHandler(myTree_SelectedNodeChanged);
            this.myGrid2.Click += new EventHandler(myGrid2_Click);
            this.myGrid2.QuickFilterClick += new EventHandler(myGrid2_QuickFilterClick);
            this.myGrid2.ShowQuickFilterClick += new EventHandler(myGrid2_ShowQuickFilterClick);
            this.myGrid2.PageChanged += new PageChangedHandler(myGrid2_PageChanged);
            this.myTLine.ItemChanged += new EventHandler(myTLine_ItemChanged);
            this.myTLine.ItemClick += new EventHandler(myTLine_ItemClick);

            // In the popup, double-clicking a grid row calls the client-side selectc function
            // instead of loading the row into the form.
            if (isPopUp)
            {
                myGrid2.RowOnDblClick = "selectc();";
            }

            // On postbacks the grid gets the stored list table as its data source again before its
            // events run, because the bound data is not carried between requests.
            if (IsPostBack)
            {
                doBindGrid();
            }

            // Both variable sets are rebuilt before CreateForm, which runs Label and list queries
            // whose parameters include query-string and registered variables.
            RegistrQSVariable();
            RegisterVariable();

            if (!IsPostBack)
            {
                // Filled on the first load only; view state keeps the items afterwards, and
                // refilling them would reset the filter field the user picked.
                doLoadFilterDropDown();
            }

            // Runs on every request. The generated controls must exist before doRead, doWrite and
            // FindControl can find them, and before ASP.NET restores their posted values.
            CreateForm();

            if (!IsPostBack)
            {
                // Drops any row selection left by an earlier visit to this form in the same
                // session, so the first load is not narrowed to a stale key.
                myObject.myConfigure.QuickParam.Clear();

                // Query-string fields are resolved first because doLoad and the dataset queries
                // use them as parameters; the tree, grid and timeline are then built from the
                // freshly loaded datasets.
                doReadQuerystring();
                doLoad();
                doLoadDataset();

                doInitializeTree();
                doInitializeGrid();
                doInitializeTLine();

                // Startup commands run in their configured order after everything is loaded; the
                // first command that returns false stops the rest and also ends Page_Load.
                if (myObject.myConfigure.Form != null && myObject.myConfigure.Form.F_StartupCmd != null && myObject.myConfigure.Form.F_StartupCmd != "")
                {
                    dtVS_FormFields.sCommand[] command = myObject.myConfigure.Form.Options_GetStartupCommands();

                    for (int i = 0; i < command.Length; i++)
                    {
                        if (!RunCommand(command[i]))
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// All texts come from mySettings.GetCustomMsg for the logged-in user, so the buttons
        /// follow the user's language.
        /// </summary>
        private void doTranslate()
        {
            ARxPopUpGridShow.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsg_GridView);
            ARxPopUpGridShow.ToolTip = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsgTooltip_GridView);
            ARxPopUpTreeShow.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsg_TreeView);
            ARxPopUpTreeShow.ToolTip = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsgTooltip_TreeView);
            btnAddNew.ToolTip = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsgTooltip_New);
            btnDelete.ToolTip = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsgTooltip_Delete);
            // The delete button asks for confirmation in the browser; returning the confirm result
            // cancels the postback when the user declines.
            btnDelete.OnClientClick = "return confirm('" + mySettings.GetCustomMsg( LoginUser, dtVS_LangMsgs.eMsg.UserMsgTooltip_Confirm) + "');"; 
            btnSave.ToolTip = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsgTooltip_Save);
        }

        /// <summary>
        /// The new page index is kept in myObject so it survives later requests. The list table is
        /// reloaded for that page, which matters when paging is done in SQL, and then bound to the
        /// grid again.
        /// </summary>
        void myGrid2_PageChanged(object sender, PageEventArg e)
        {
            myObject.CurrentPage = e.NewPage;
            myObject.LoadGridTable();
            doBindGrid();
        }

        /// <summary>
        /// Only the popup script switches on popup mode. When the form shows both a grid and a
        /// tree, the popup shows one at a time: the grid by default, the tree when showTree is
        /// present. showGrid is checked last, so with both keys, as in ?showTree=1&amp;showGrid=1,
        /// the grid wins. The F_ShowGrid_ and F_ShowTree_ copies are what doInitializeGrid and
        /// doInitializeTree read in popup mode.
        /// </summary>
        private void isPopUpCheck()
        {
            // The comparison is against the whole lower-cased script path, so it matches
            // popup2.aspx served at the site root.
            switch (Request.ServerVariables["SCRIPT_NAME"].ToLower())
            {
                case "/popup2.aspx":
                    isPopUp = true;
                    if (myObject.myConfigure.Form.F_ShowGrid && myObject.myConfigure.Form.F_ShowTree)
                    {
                        // The switch buttons are shown only when both views are configured, since
                        // there is nothing to switch to otherwise.
                        trPopUpButtons.Visible = true;
                        myObject.myConfigure.Form.F_ShowGrid_ = true;
                        myObject.myConfigure.Form.F_ShowTree_ = false;

                        if (Request.QueryString["showTree"] != null)
                        {
                            trPopUpButtons.Visible = true;
                            myObject.myConfigure.Form.F_ShowGrid_ = false;
                            myObject.myConfigure.Form.F_ShowTree_ = true;
                        }

                        if (Request.QueryString["showGrid"] != null)
                        {
                            trPopUpButtons.Visible = true;
                            myObject.myConfigure.Form.F_ShowGrid_ = true;
                            myObject.myConfigure.Form.F_ShowTree_ = false;
                        }
                    }
                    else
                    {
                        // With only one view configured, the popup copies the form's own settings
                        // unchanged.
                        myObject.myConfigure.Form.F_ShowGrid_ = myObject.myConfigure.Form.F_ShowGrid;
                        myObject.myConfigure.Form.F_ShowTree_ = myObject.myConfigure.Form.F_ShowTree;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills the data-spy list with the spies stored for this form and user, shown by name and
        /// keyed by spy ID. A blank first item means no spy.
        /// </summary>
        private void DataSpyLoad()
        {
            ddlDataSpy.Items.Clear();
            ddlDataSpy.DataSource = dtVS_DataSpy.DB_GetByUserIDAndFormID(FormID, LoginUser.UserID);
            ddlDataSpy.DataTextField = "F_SpyName";
            ddlDataSpy.DataValueField = "F_DataSpyID";
            ddlDataSpy.DataBind();

            // The blank item is inserted after DataBind, because binding would replace an item
            // added before it.
            ddlDataSpy.Items.Insert(0, new ListItem("",""));
            
            // The user's saved profile for this form, when one exists, supplies the default spy,
            // which doInitializeGrid then selects in the list.
            dtVS_FormProfiles fp = dtVS_FormProfiles.DB_GetByID(FormID, LoginUser.UserID);

            if (fp != null)
            {
                myObject.DataspyKey = fp.F_DefaultDataSpy;
            }
        }

        /// <summary>
        /// The timeline's selected key is a ';'-separated list whose positions match the names in
        /// PKLists. With PKLists "ID;TYPE;" and a selection of "12;A;", QuickParam gets ID=12 and
        /// TYPE=A, and the trailing empty piece is skipped. doLoad then loads that row.
        /// </summary>
        private void myTLine_ItemClick(object sender, EventArgs e)
        {
            if (myObject != null && myTLine.SelectedKeyValue != "")
            {
                myObject.myConfigure.QuickParam.Clear();
                string[] keyValueList = myTLine.SelectedKeyValue.Split(';');

                for (int i = 0; i < keyValueList.Length; i++)
                {
                    if (keyValueList[i] != "")
                        myObject.myConfigure.QuickParam.Add(myObject.PKLists.Split(';')[i], keyValueList[i]);
                }
                doLoad();
            }
            else
                if (myGrid2.SelectedKeyValue == "")
                {
                    myObject.myConfigure.QuickParam.Clear();
                    doClear(false);
                    doLoad();
                }
        }

        /// <summary>
        /// Fires after the user moves or resizes a timeline item. When the item is not the loaded
        /// row, that row is loaded first so the save below writes to the right record. Then the
        /// timeline's standard fields (start, end, description) are copied into the row's fields
        /// and saved.
        /// </summary>
        private void myTLine_ItemChanged(object sender, EventArgs e)
        {
            if ((myTLine.SelectedKeyValue != myObject.CurrentKey))
            {
                myObject.myConfigure.QuickParam.Clear();
                string[] keyValueList = myTLine.SelectedKeyValue.Split(';');
                for (int i = 0; i < keyValueList.Length; i++)
                {
                    if (keyValueList[i] != "")
                        myObject.myConfigure.QuickParam.Add(myObject.PKLists.Split(';')[i], keyValueList[i]);
                }
                doLoad();
            }
            // FieldsStd is filled by doInitializeTLine in the order start date, end date,
            // description; each entry carries the field ID it updates.
            for (int i = 0; i < myTLine.FieldsStd.Length; i++)
            {
                sTLineItem field = myTLine.FieldsStd[i];
                myObject.getField(field.FieldID).Value = field.Value;
            }
            doSave();

        }

        /// <summary>
        /// Stores the quick-filter toggle in myObject so doInitializeGrid can restore it on later
        /// requests.
        /// </summary>
        private void myGrid2_ShowQuickFilterClick(object sender, EventArgs e)
        {
            myObject.ShowQuickFilter = myGrid2.ARxShowQuickFilter;
        }

        /// <summary>
        /// Keeps the grid's current quick-filter values in myObject; doInitializeGrid puts them
        /// back only when the grid has none of its own.
        /// </summary>
        private void myGrid2_QuickFilterClick(object sender, EventArgs e)
        {
            myObject.CurremtQuickFilter = myGrid2.quickFilters;
        }

        /// <summary>
        /// Keeps the grid's sort and page in myObject so rebuilding the grid after the load does
        /// not reset them. The selected key is split by ';' and paired by position with the grid's
        /// KeyField names. For example, KeyField "ID;" and selection "7;" give QuickParam ID=7.
        /// </summary>
        private void myGrid2_Click(object sender, EventArgs e)
        {
            if (myObject != null && myGrid2.SelectedKeyValue != "")
            {
                myObject.OrderBy = myGrid2.ARxSortExpression;
                myObject.OrderByDirection = myGrid2.ARxSortDirection;
                myObject.myConfigure.QuickParam.Clear();
                string[] keyValueList = myGrid2.SelectedKeyValue.Split(';');

                for (int i = 0; i < keyValueList.Length; i++)
                {
                    if (keyValueList[i] != "")
                        myObject.myConfigure.QuickParam.Add(myGrid2.KeyField.Split(';')[i], keyValueList[i]);
                }

                myObject.CurrentPage = myGrid2.ARxPageIndex;

                doLoad();
            }
             else
                if (myGrid2.SelectedKeyValue == "")
                {
                    // An empty selection clears the fields to null instead of loading defaults,
                    // and doLoad runs with no key.
                    myObject.myConfigure.QuickParam.Clear();
                    doClear(false);
                    doLoad();
                }
        }

        /// <summary>
        /// First passes the selected node's values into registered variables of type TREE: the
        /// names in ARxPKList and the parts of the node value are matched by position. A TREE
        /// variable whose matching name has no part in the node value gets null through the catch.
        /// Then, when a grid is shown, the grid is filtered by the tree ID and reloaded before the
        /// row is loaded. Without a grid, only a real selection loads a row. In both cases the
        /// children of the selected node are reloaded.
        /// </summary>
        protected void myTree_SelectedNodeChanged(object sender, EventArgs e)
        {
            if (myTree.ARxPKList != "")
            {
                string[] goodList = myTree.ARxPKList.Split(';');
                string[] nodeList = myTree.SelectedValue.Split(';');
                for (int i = 0; i < goodList.Length; i++)
                {
                    // Each ARxPKList name is checked against all registered variables, so several
                    // TREE variables may share one name and each receives that part.
                    for (int j = 0; j < myObject.myConfigure.RegisteredVariable.Length; j++)
                    {
                        try
                        {
                            if (myObject.myConfigure.RegisteredVariable[j].Type == Bramero.Vision.Lib.Configure.sQueryStringFieldType.TREE && myObject.myConfigure.RegisteredVariable[j].QFieldName == goodList[i])
                            {

                                myObject.myConfigure.RegisteredVariable[j].Value = nodeList[i];
                            }
                        }
                        catch (Exception)
                        {
                            myObject.myConfigure.RegisteredVariable[j].Value = null;
                        }
                    }
                }
            }

            if (myObject != null)
            {
                if (myObject.myConfigure.Form.F_ShowGrid)
                {
                    myObject.myConfigure.QuickParam.Clear();
                    // The grid is narrowed to rows whose tree ID field equals the selected node
                    // value; LoadGridTable must run before doBindGrid so the grid shows the
                    // filtered list.
                    myObject.myConfigure.QuickParam.Add(myObject.myConfigure.Form.F_FieldTreeID, myTree.SelectedValue.ToString());
                    myObject.LoadGridTable();

                    
                    doBindGrid();
                    doLoad();
                    // Children are read from the already loaded Tree table and replace the node's
                    // current children, so the tree grows one level per selection.
                    doLoadChilds((ARxTreeNode)myTree.SelectedNode);
                }
                else
                    if (myTree.SelectedValue != "")
                    {
                        // Without a grid the node value itself is the row key, so it goes straight
                        // into QuickParam for doLoad.
                        myObject.myConfigure.QuickParam.Clear();
                        myObject.myConfigure.QuickParam.Add(myObject.myConfigure.Form.F_FieldTreeID, myTree.SelectedValue.ToString());
                        doLoad();

                        doLoadChilds((ARxTreeNode)myTree.SelectedNode);
                    }
            }
        }

        /// <summary>
        /// Registers a client function LoadEvent that scrolls the tree's selected node into view
        /// and resets the tree's horizontal scroll; errors in the browser are swallowed.
        /// </summary>
        private void InjectLoadEvent()
        {
            // Adding Load Event
            string strFN =
                    @"
                    function LoadEvent()
                    {{
                     try
                     {{
                       var elem = document.getElementById('{0}_SelectedNode');
                       if(elem != null )
                       {{
                         var node = document.getElementById(elem.value);
                         if(node != null)
                         {{
                           node.scrollIntoView(true);
                           {1}.scrollLeft = 0;
                         }}
                       }}
                     }}
                     catch(oException)
                     {{}}
                    }}";
            // Braces in the script are doubled because string.Format reads single braces as
            // placeholders; {0} and {1} both become the tree's client ID.
            Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "LoadEvent",
            string.Format(strFN, myTree.ClientID, myTree.ClientID), true);
        }

        /// <summary>
        /// Builds the filter-field list from the grid columns that allow filtering. It does nothing
        /// unless the form exists, filtering is enabled and a grid or tree is shown.
        /// </summary>
        private void doLoadFilterDropDown()
        {
            if (myObject == null) return;
            if (myObject.myConfigure.Form == null) return;

            // Show FILTER?
            if (!myObject.myConfigure.Form.F_ShowFilter) return;
            
            // set Grid or TREE?
            if (!myObject.myConfigure.Form.F_ShowGrid && !myObject.myConfigure.Form.F_ShowTree) return;
            
            // Captions are stripped of HTML tags and collected apart so they can be sorted before
            // going into the list after the prompt item.
            ArrayList AR = new ArrayList();

            ddlFilterField.Items.Clear();
            // The prompt item has an empty value, so choosing it means no filter field.
            ddlFilterField.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsg_Choose), ""));
            // add fields
            foreach (dtVS_FormFields r in myObject.myConfigure.GridColumns)
            {
                if (r.F_AllowFilter)
                    AR.Add(new ListItem(Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(r.F_Caption), r.F_FieldID));
            }
            Common.SortList(ref AR);
            for (int i = 0; i < AR.Count; i++)
                ddlFilterField.Items.Add(new ListItem(((ListItem)AR[i]).Text, ((ListItem)AR[i]).Value));

            // if something is here show it
            if (ddlFilterField.Items.Count > 1)
            {
                // Reached only when at least one filterable column was added beyond the prompt
                // item. The stored CurrentFilter is shown again so the user sees the filter that
                // is still applied.
                trFilter.Visible = true;
                ddlFilterField.SelectedValue = myObject.CurrentFilter.FieldName;
                ddlFilterType.SelectedValue = myObject.CurrentFilter.Type.ToString();
                txtFilterValue.Text = myObject.CurrentFilter.FieldValue;

                // The data-spy cells and list appear only when the form enables data spies;
                // DataSpyLoad also sets the default spy from the user's profile.
                if (myObject.myConfigure.Form.F_ShowDataSpy)
                {
                    tdDataspy1.Visible = true;
                    tdDataspy2.Visible = true;
                    tdDataspy3.Visible = true;
                    DataSpyLoad();
                }
            }
        }

        /// <summary>
        /// Shows the error collected during the request once and then clears it, so the same
        /// message does not appear again on the next postback. The FormID check avoids reading an
        /// error state for a form that has no ID.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            if (FormID != "" && myObject.myError.IsError)
            {
                lblACheckList.ForeColor = System.Drawing.Color.Red;
                this.lblError.Text = myObject.myError.Message;
                this.lblError.Visible = true;
                myObject.myError.Clear();
            }
            base.OnPreRender(e);
        }


        /// <summary>
        /// Height for the edit area: 300 pixels by default, otherwise the form's F_EditAreaHeight
        /// as given.
        /// </summary>
        public Unit ControlsPlaceHeight
        {
            get
            {
                double height = 300;
                if (myObject!=null && myObject.myConfigure != null && myObject.myConfigure.Form != null)
                {
                    height = myObject.myConfigure.Form.F_EditAreaHeight;
                }

                return new Unit(height, UnitType.Pixel);
            }
        }
        

        /// <summary>
        /// The FID value up to the first ';' names the form; for example FID=ORDERS;2 gives ORDERS.
        /// Without FID, tmpFormID is used.
        /// </summary>
        public string FormID
        {
            get
            {
                if (Request.QueryString["FID"] != null)
                    return Request.QueryString["FID"].Split(';')[0];
                else
                    return tmpFormID;
            }
        }

        /// <summary>
        /// Tab group from the TGR key, or an empty string when it is absent.
        /// </summary>
        public string TabGroup
        {
            get
            {
                string ret = "";

                if (Request.QueryString["TGR"] != null)
                    ret = Request.QueryString["TGR"].ToString();

                return ret;
            }
        }


        /// <summary>
        /// Per-form state kept in Session under FormID. On first use for that form it is created
        /// from the form's configuration and the user, with the tab group added in FULL mode, and
        /// stored. Every access looks Session up again, so forms with different FIDs keep separate
        /// state, while the same FID opened twice in one session shares one object.
        /// </summary>
        public Bramero.Vision.Lib.myObject myObject
        {
            get
            {
                Bramero.Vision.Lib.myObject o;
                if (Session[FormID] == null)
                {
                    o = new Bramero.Vision.Lib.myObject(new Bramero.Vision.Lib.Configure(FormID, LoginUser == null ? "" : LoginUser.UserID));
                    if (mySettings.APP_TYPE == mySettings.eAppType.FULL)
                        o.TabGroup = TabGroup;
                    o.UserID = LoginUser.UserID;
                    o.GroupID = LoginUser.GroupID;
                    Session[FormID] = o;
                }
                else
                    o = (Bramero.Vision.Lib.myObject)Session[FormID];

                return o;
            }
            set
            {
                Session[FormID] = value;
            }
        }


        #region Methods


        /// <summary>
        /// Returns the query-string value whose key is named by the form's F_QueryStringFieldUserID
        /// setting, or an empty string when the form, the setting's key or the value is missing.
        /// </summary>
        private string UserID(Bramero.Vision.Lib.myObject o)
        {
            if (o.myConfigure.Form == null)
                return "";
            if (Request.QueryString[o.myConfigure.Form.F_QueryStringFieldUserID] != null)
                return Request.QueryString[o.myConfigure.Form.F_QueryStringFieldUserID].ToString();
            else
                return "";
        }

        /// <summary>
        /// Looks up the state object of another form opened in this session; null when that form
        /// has not been opened yet or was reset.
        /// </summary>
        private Bramero.Vision.Lib.myObject FindmyObject(string vFormID)
        {
            if (Session[vFormID] == null)
                return null;
            else
                return ((Bramero.Vision.Lib.myObject)Session[vFormID]);
        }

        /// <summary>
        /// Resolves a reference to a value held by another form's state object. The first and last
        /// characters are stripped and the rest is split at '.'. For example,
        /// "#ORDERS.CUSTOMER_ID#" becomes ORDERS and CUSTOMER_ID, which reads CUSTOMER_ID from the
        /// ORDERS form's state. Names starting with '@' go to that form's other fields or old
        /// values by prefix. Callers call ToString on the result, so a null here ends in their
        /// catch, which stores null.
        /// </summary>
        private object GetValueFromObject(string complexID)
        {
            // Three characters is the shortest reference that leaves anything after the two outer
            // characters are stripped; shorter strings give null.
            if(complexID.Length>2)
            {
                string[] keys = complexID.Substring(1, complexID.Length-2).Split('.');
                Bramero.Vision.Lib.myObject myObj = FindmyObject(keys[0]);

                if (myObj != null)
                {
                    // Names with the @RV_ prefix are read from that form's other fields; names
                    // without '@' are read as ordinary field values.
                    if (keys[1].Substring(0, 1) == "@")
                    {
                        if (keys[1].Substring(0, "@RV_".Length) == "@RV_")
                        {
                            Bramero.Vision.Lib.Configure.sQueryStringField qs = myObj.getOtherField(keys[1]);
                            return qs.Value;
                        }
                        else if (keys[1].Substring(0, "@RV_".Length) == "@QS_")
                        {
                            Bramero.Vision.Lib.Configure.sQueryStringField qs = myObj.getOtherField(keys[1]);
                            return qs.Value;
                        }
                        else if (keys[1].StartsWith("@_"))
                            return myObj.getOtherField(keys[1]).Value;
                        else if (keys[1].StartsWith("@OLD_"))
                            return myObj.getValue(keys[1]);
                        else
                            return null;
                    }
                    else
                        return myObj.getValue(keys[1]);
                }
                else
                    return null;
            }
            else
                return null;
        }

        #region Events

        /// <summary>
        /// Reloads the popup showing the grid: any earlier &amp;showTree=1 or &amp;showGrid=1 is
        /// removed and &amp;showGrid=1 is appended, so the flags do not pile up over repeated
        /// clicks.
        /// </summary>
        protected void btnPopUpGridShow_Click(object sender, EventArgs e)
        {
            // For example, ?FID=X&showTree=1 becomes ?FID=X&showGrid=1.
            Response.Redirect(Request.ServerVariables["SCRIPT_NAME"] + "?" + Request.QueryString.ToString().Replace("&showTree=1", "").Replace("&showGrid=1", "") + "&showGrid=1");
        }
        protected void btnPopUpTreeShow_Click(object sender, EventArgs e)
        {
            // Same as the grid switch but appends &showTree=1, which isPopUpCheck reads to show
            // the tree.
            Response.Redirect(Request.ServerVariables["SCRIPT_NAME"] + "?" + Request.QueryString.ToString().Replace("&showTree=1", "").Replace("&showGrid=1", "") + "&showTree=1");
        }

        /// <summary>
        /// Shared handler for the generated action buttons. The field ID is the button ID without
        /// its three-character prefix ("btn", "btf" or "btm"), and the field's control type decides
        /// what happens. Control values are copied into the fields first so queries and commands
        /// see what the user typed.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            if (!pWrite)
                doWrite();

            string fld = ((Button)sender).ID;
            dtVS_FormFields FF = myObject.getField(fld.Substring(3));

            switch (FF.F_ControlType_)
            {
                // A plain action button runs the field's ControlSource as SQL with the current
                // parameters.
                case dtVS_FormFields.eControlType.ARxButton:
                    doExecuteSQL(FF.F_ControlSource);
                    break;
                // A command button runs its configured commands in order and stops at the first
                // one that returns false.
                case dtVS_FormFields.eControlType.CommandButton:
                    dtVS_FormFields.sCommand[] command = FF.Options_GetCommands();

                    for (int i = 0; i < command.Length; i++)
                    {
                        if (!RunCommand(command[i]))
                            return;
                    }

                    break;
                // Multi-row action: the client function getAllChecked posts the keys of the
                // checked grid rows in the "_m" field. The keys come one primary-key group after
                // another, and each group is loaded in turn and has the field's SQL run against
                // it.
                case dtVS_FormFields.eControlType.Button_3:
                    string txt;
                    txt = myObject.CurrentKey;

                    string KEYS = Page.Request.Form[myGrid2.ClientID + "_m"];
                    int j = 0;
                    if (KEYS != "")
                    {
                        string[] keysList = KEYS.Split(';');
                        // With two key fields and KEYS "1;A;2;B;", the split gives five items. The
                        // first pass reads positions 0-1 (j becomes 2), and 3 < 5 continues. The
                        // second pass reads positions 2-3 (j becomes 4), and 5 < 5 stops, so the
                        // trailing empty item is never used.
                        do
                        {
                            myObject.myConfigure.QuickParam.Clear();

                            for (int i = 0; i < myObject.myConfigure.PK.Length; i++)
                            {
                                j++;
                                if (keysList[j - 1] != "")
                                    myObject.myConfigure.QuickParam.Add(myObject.PKLists.Split(';')[i], keysList[j - 1]);
                            }
                            doLoad();

                            // A failure on one row is recorded under MultiExecute and the loop
                            // goes on with the remaining rows.
                            try
                            {
                                doExecuteSQL(FF.F_ControlSource);
                            }
                            catch (Exception ev)
                            {
                                myObject.myError.Add(ev, "MultiExecute");
                            }
                        }
                        while (j + 1 < keysList.Length);

                        // After all rows, the form's alternative save prompt is shown, or "OK"
                        // when that prompt is empty.
                        lblOperationInfo.Text = myObject.myConfigure.Form.F_AltSavePrompt != "" ? myObject.myConfigure.Form.F_AltSavePrompt : "OK";
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs one configured command. A false return tells the callers' loops to stop the rest of
        /// the chain. Response.Redirect(string) ends the current response, so after the redirect
        /// commands later commands do not run.
        /// </summary>
        private bool RunCommand(dtVS_FormFields.sCommand command)
        {
            switch (command.Command)
            {
                case dtVS_FormFields.eCommandType.SaveButton:
                    // Validators must run before doSaveButton, which returns false without saving
                    // when the page is invalid.
                    Page.Validate();
                    return doSaveButton();

                case dtVS_FormFields.eCommandType.OpenSimpleWindow:
                    Response.Redirect("SimplePopup.aspx?FID=" + command.param2[0]);
                    return true;

                case dtVS_FormFields.eCommandType.CloseSimpleWindow:
                    Response.Redirect("JsWindowClose.aspx");
                    return true;

                case dtVS_FormFields.eCommandType.NewItem:
                    return doAddNewButton();

                case dtVS_FormFields.eCommandType.ResetObject:
                    return doResetObject(command.param2[0]);

                case dtVS_FormFields.eCommandType.ResetObjects:
                    return doResetAllObject();

                // Reload: datasets are fetched again, the views rebound and the current row
                // loaded; the result of doRead becomes the command result.
                case dtVS_FormFields.eCommandType.OnLoadButton:
                    doLoadDataset();
                    doBindGrid();
                    doBindTLine();
                    doBindTree();
                    doLoad();
                    return doRead();

                case dtVS_FormFields.eCommandType.ExecuteSQL:
                    return doExecuteSQL(command.param2[0]);
                case dtVS_FormFields.eCommandType.RedirectToHref:
                    Response.Redirect(command.param2[0]);
                    return true;
                // Unknown command types count as success so they do not stop the chain.
                default:
                    return true;
            }
        }


        /// <summary>
        /// Copies control values into the fields, stops with false when validation failed, then
        /// saves. The success message is shown only when no error was recorded. For a newly added
        /// row with no grid selection, the grid is pointed at the saved key value, and UpdateMaster
        /// then pushes the key into a linked master form.
        /// </summary>
        private bool doSaveButton()
        {
            bool saved = false;

            if (!pWrite)
                doWrite();

            if (!Page.IsValid)
            {
                return false;
            }

            saved = doSave();
            if (!myObject.myError.IsError)
            {
                lblOperationInfo.ForeColor = System.Drawing.Color.Green;
                // The form's own save prompt takes precedence over the standard localized "saved"
                // message.
                lblOperationInfo.Text = myObject.myConfigure.Form.F_AltSavePrompt != null && myObject.myConfigure.Form.F_AltSavePrompt != "" ? myObject.myConfigure.Form.F_AltSavePrompt : mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsg_Saved);
            }

            if (myGrid2.SelectedKeyValue == "")
                foreach (dtVS_FormFields f in myObject.myConfigure.Fields)
                    if (myGrid2.KeyField == f.F_FieldName)
                        myGrid2.SelectedKeyValue = (f.Value != null ? f.Value.ToString() : "");

            // Runs even when the save recorded an error, so a configured master object is updated
            // and reloaded after every save attempt that passed validation.
            UpdateMaster();
            
            return saved;
        }

        /// <summary>
        /// Full reset of this form: the state object is dropped so the next access rebuilds it from
        /// configuration, view state and generated controls are cleared, and the same URL is
        /// requested again for a clean first load.
        /// </summary>
        private void doResetButton()
        {
            Session[FormID] = null;
            this.ViewState.Clear();

            phA.Controls.Clear();
            phB.Controls.Clear();
            phMain.Controls.Clear();
            phD.Controls.Clear();
            phE.Controls.Clear();

            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }

        /// <summary>
        /// Drops another form's state object by its form ID; that form is rebuilt from
        /// configuration the next time it is opened.
        /// </summary>
        private bool doResetObject(string ObjectCode)
        {
            Session[ObjectCode] = null;
            return true;
        }

        /// <summary>
        /// Removes every Session entry, including the state objects of all forms in this session.
        /// </summary>
        private bool doResetAllObject()
        {
            Session.RemoveAll();
            return true;
        }

        /// <summary>
        /// Runs a configured SQL statement with parameters from all sources. An empty statement
        /// counts as success. Failures are recorded in myError and return false, which stops a
        /// command chain.
        /// </summary>
        private bool doExecuteSQL(string SQLText)
        {
            SqlParameter[] q;
            if (SQLText != "")
            {

                // Parameters are built before the call so the debug tracer can record the exact
                // statement and values.
                q = CreateParameters(SQLText);
                if (myObject.myConfigure.InDebug)
                    myObject.Tracer.Add(q, SQLText, "ExecuteSQL");

                try
                {
                    Bramero.Vision.Lib.LocalHelper.ExecuteNonQuery(myObject.UserID, CommandType.Text, SQLText, q);
                    return true;
                }
                catch (Exception e)
                {
                    myObject.myError.Add(e, "ExecuteSQL");
                    return false;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// Prepares the form for a new record: no key filter, defaults loaded and IsRow set so
        /// fields are editable and Save is enabled. The grid selection is removed so the grid does
        /// not re-select a row. Delete stays disabled because nothing is saved yet.
        /// </summary>
        private bool doAddNewButton()
        {
            myObject.myConfigure.QuickParam.Clear();
            doClear(true);
            this.myGrid2.AutoSelectFirstRow = false;
            this.myGrid2.SelectedKeyValue = "";
            this.btnDelete.Enabled = false;

            return true;
        }

        protected void btnAddNew_Click(object sender, EventArgs e)
        {
            doAddNewButton();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            doSaveButton();
        }

        protected void btnReset_Click(object sender, EventArgs e)
        {
            doResetButton();
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            doDelete();
        }
        #endregion



        #region VISIBILITY_TOOLS


        /// <summary>
        /// Layout tools from the admin panel. The clicked button's CommandArgument names the field,
        /// whose position is changed in the stored configuration. The form is then reset so it is
        /// rebuilt from the new configuration.
        /// </summary>
        protected void btnMoveLeft_Click(object sender, EventArgs e)
        {
            dtVS_FormFields.DB_MoveLeft(((ARxButton)sender).CommandArgument, FormID);
            // btnReset_Click ends in a redirect of its own, so the page reloads with the changed
            // layout.
            this.btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }

        protected void btnMoveRight_Click(object sender, EventArgs e)
        {
            dtVS_FormFields.DB_MoveRight(((ARxButton)sender).CommandArgument, FormID);
            this.btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }

        protected void btnMoveUp_Click(object sender, EventArgs e)
        {
            dtVS_FormFields.DB_MoveTop(((ARxButton)sender).CommandArgument, FormID);
            this.btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }

        protected void btnMoveDown_Click(object sender, EventArgs e)
        {
            dtVS_FormFields.DB_MoveBottom(((ARxButton)sender).CommandArgument, FormID);
            this.btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }

        protected void btnNoUsed_Click(object sender, EventArgs e)
        {
            dtVS_FormFields.DB_NoUsed(((ARxButton)sender).CommandArgument, FormID);
            this.btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }

        protected void btnNoVisible_Click(object sender, EventArgs e)
        {
            dtVS_FormFields.DB_NoVisible(((ARxButton)sender).CommandArgument, FormID);
            this.btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }

        #endregion

        /// <summary>
        /// Rebuilds the query-string variable list from scratch on each request, so it always
        /// mirrors the current URL. For ?FID=X&amp;ID=5 it holds two entries, FID=X and ID=5.
        /// </summary>
        private void RegistrQSVariable()
        {
                myObject.myConfigure.QueryStringVariable = new Bramero.Vision.Lib.Configure.sQueryStringField[0];
                string[] keyList = Request.QueryString.AllKeys;
                foreach (string key in keyList)
                {
                    // Grows the array by one slot for each key; both branches of the condition
                    // give Length + 1.
                    Array.Resize(ref myObject.myConfigure.QueryStringVariable, myObject.myConfigure.QueryStringVariable.Length == 0 ? 1 : myObject.myConfigure.QueryStringVariable.Length + 1);
                    Bramero.Vision.Lib.Configure.sQueryStringField tmp = new Bramero.Vision.Lib.Configure.sQueryStringField();
                    tmp.QFieldName = key;
                    tmp.Value = Request.QueryString[key];
                    myObject.myConfigure.QueryStringVariable[myObject.myConfigure.QueryStringVariable.Length - 1] = tmp;
                }
        }

        /// <summary>
        /// Fills the configured query-string fields and grid variables. A name starting with '#' is
        /// read from another form's state through GetValueFromObject; any other name is read from
        /// the query string. A key missing from the URL throws on ToString and is caught, which
        /// stores null. An empty name leaves the value as it was.
        /// </summary>
        private void doReadQuerystring()
        {

            for (int i = 0; i < myObject.myConfigure.QueryStringFields.Length; i++)
            {
                try
                {
                    if (myObject.myConfigure.QueryStringFields[i].QFieldName != "")
                    {
                        if (myObject.myConfigure.QueryStringFields[i].QFieldName.Substring(0, 1) == "#")
                            myObject.myConfigure.QueryStringFields[i].Value = GetValueFromObject(myObject.myConfigure.QueryStringFields[i].QFieldName).ToString();
                        else
                            myObject.myConfigure.QueryStringFields[i].Value = Request.QueryString[myObject.myConfigure.QueryStringFields[i].QFieldName].ToString();
                    }
                }
                catch (Exception)
                {
                    myObject.myConfigure.QueryStringFields[i].Value = null;
                }
            }

            // Same resolution for the variables used by the grid query.
            for (int i = 0; i < myObject.myConfigure.QueryStringGrids.Length; i++)
            {
                try
                {
                    if (myObject.myConfigure.QueryStringGrids[i].QFieldName != "")
                    {
                        if (myObject.myConfigure.QueryStringGrids[i].QFieldName.Substring(0, 1) == "#")
                            myObject.myConfigure.QueryStringGrids[i].Value = GetValueFromObject(myObject.myConfigure.QueryStringGrids[i].QFieldName).ToString();
                        else
                            myObject.myConfigure.QueryStringGrids[i].Value = Request.QueryString[myObject.myConfigure.QueryStringGrids[i].QFieldName].ToString();
                    }
                }
                catch (Exception)
                {
                    myObject.myConfigure.QueryStringGrids[i].Value = null;
                }
            }
        }

        /// <summary>
        /// Builds the whole form from configuration on every request: debug links, title, buttons,
        /// six layout tables and one panel per configured control and button. The getParam client
        /// function is generated only on the first load. Any exception anywhere in the build
        /// redirects to Logoff.aspx.
        /// </summary>
        private void CreateForm()
        {

            StringBuilder regScript = new StringBuilder();

            try
            {
                // Without a form configuration no controls are built, and the debug label shows
                // the "no form" message with the HTML-encoded form ID.
                if (myObject.myConfigure.Form != null)
                {
                    #region Debug Settings

                    // Admin links appear for the admin group or in debug mode in FULL mode, and
                    // only in debug mode otherwise. The form ID is URL-escaped before it goes into
                    // each link.
                    bool DebugQS = false;
                    if (mySettings.APP_TYPE == mySettings.eAppType.FULL)
                    {
                        if (this.LoginUser.GroupID.ToUpper() == mySettings.AdminGroupID || myObject.myConfigure.InDebug)
                            DebugQS = true;
                    }
                    else
                    {
                        if (myObject.myConfigure.InDebug)
                            DebugQS = true;
                    }

                    if (DebugQS)
                    {
                        string fid = Uri.EscapeDataString(FormID);
                        liDebug.Text = "<br /><br /><a href=\"javascript:void(0);\" onclick=\"javascript:popUp('Parameters.aspx?FID=" + fid + "',800,630);\" >Parametry</a>";
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('Admin.aspx?FID=" + fid + "',1070,630);\" >Administracja</a>";
                        if (myObject.myConfigure.InDebug)
                            liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('Tracer.aspx?FID=" + fid + "',800,630);\" >Tracer</a>";
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('ObjectMon.aspx?FID=" + fid + "',800,630);\" >Monitor</a>";
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('GridConfigure.aspx?FID=" + fid + "',930,550);\" >Kolumny</a>";
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('FieldDesign.aspx?FID=" + fid + "',930,550);\" >Kontrolki</a>";
                        liDebug.Text += "<br /><a href=\"javascript:void(0);\" onclick=\"javascript:popUp('LangMsgsConfig.aspx?FID=" + fid + "&LANGID=" + (this.LoginUser == null ? "" : Uri.EscapeDataString(this.LoginUser.LangID ?? "")) + "&OBJTYPE=FORM',900,465);\" >Tłumaczenie</a>";
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('Rights.aspx?FID=" + fid + "',1000,630);\" >Uprawnienia</a>";
                        liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('LinkManager.aspx?Link=" + Uri.EscapeDataString(Request.Url.ToString()) + "&FID=" + fid + "',920,700);\" >Zarządzanie linkami</a>";
                        // The tab-rights link is offered only on the tabs page outside SLAVE mode,
                        // with the tab group added to the link.
                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE && Request.ServerVariables["SCRIPT_NAME"].ToLower() == "/tabs2.aspx")
                        {
                            liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('RightsTab.aspx?FID=" + fid + "&TGR=" + Uri.EscapeDataString(TabGroup) + "',1000,630);\" >Uprawnienia zakładek</a>";
                        }
                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE)
                            liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('AuditConfig.aspx?TAB=" + Uri.EscapeDataString(myObject.myConfigure.Form.F_TableName ?? "") + "',550,445);\" >AuditConfig</a>";
                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE)
                            liDebug.Text += "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('Audit.aspx?TAB=" + Uri.EscapeDataString(myObject.myConfigure.Form.F_TableName ?? "") + "',1000,705);\" >Audit</a>";

                        btnReset.Visible = true;
                    }
                    else
                        lblACheckList.Visible = false;

                    #endregion

                    // The title row stays hidden unless a title is configured.
                    if (myObject.myConfigure.Form.F_Title != "")
                    {
                        trTitle.Visible = true;
                        lblATitle.Text = myObject.myConfigure.Form.F_Title;
                    }

                    // In the popup only the grid or tree is used for choosing a row, so editing
                    // buttons and all control placeholders are hidden and no controls are built.
                    if (isPopUp)
                    {
                        btnAddNew.Visible = false;
                        btnDelete.Visible = false;
                        btnSave.Visible = false;
                        phA.Visible = false;
                        phB.Visible = false;
                        phD.Visible = false;
                        phE.Visible = false;
                        phMain.Visible = false;
                    }
                    else
                    {
                        #region Create Controls

                        // i and j are reused later as the height and width returned by
                        // getPopupSize and getFormSize.
                        int i = 0;
                        int j = 0;
                        // Starts a client function getParam that gathers the values of registered
                        // controls into a query-string fragment; it is registered once, on the
                        // first load.
                        if (!IsPostBack)
                        {
                            regScript.Append("function getParam(){\n");
                            regScript.Append("var s = '';\n");
                            regScript.Append("var wb = null;\n");
                        }

                        #region counters
                        // Counters of visible items per panel group; a table is added to its
                        // placeholder only when its counter is above zero.
                        int cA = 0;
                        int cA2 = 0;
                        int cB = 0;
                        int cMain = 0;
                        int cD = 0;
                        int cE = 0;
                        #endregion

                        #region Set Buttons


                        // The standard buttons follow the form's show flags, and custom captions
                        // replace the defaults only when they are non-empty.
                        btnSave.Visible = myObject.myConfigure.Form.F_ShowSaveButton;
                        if (myObject.myConfigure.Form.F_ButtonTextSave != null && myObject.myConfigure.Form.F_ButtonTextSave != "")
                            btnSave.Text = myObject.myConfigure.Form.F_ButtonTextSave;
                        btnAddNew.Visible = myObject.myConfigure.Form.F_ShowNewButton;
                        if (myObject.myConfigure.Form.F_ButtonTextNew != null && myObject.myConfigure.Form.F_ButtonTextNew != "")
                            btnAddNew.Text = myObject.myConfigure.Form.F_ButtonTextNew;
                        btnDelete.Visible = myObject.myConfigure.Form.F_ShowDeleteButton;
                        if (myObject.myConfigure.Form.F_ButtonTextDelete != null && myObject.myConfigure.Form.F_ButtonTextDelete != "")
                            btnDelete.Text = myObject.myConfigure.Form.F_ButtonTextDelete;

                        #endregion

                        #region Tables

                        // Each group table is a grid of empty cells, RowsCount by ColumnCount,
                        // that controls are later dropped into by row and column. Debug mode draws
                        // borders to show the grid.
                        Table TableA = new Table();
                        TableA.CellPadding = 0;
                        TableA.CellSpacing = 0;
                        if (myObject.myConfigure.InDebug)
                            TableA.BorderWidth = 1;
                        for (i = 0; i < myObject.myConfigure.RowsCountA; i++)
                        {
                            TableRow tr = new TableRow();
                            for (int k = 0; k < myObject.myConfigure.ColumnCountA; k++)
                            {
                                TableCell cell = new TableCell();
                                if (myObject.myConfigure.InDebug)
                                    cell.BorderWidth = 1;

                                tr.Cells.Add(cell);
                            }
                            TableA.Rows.Add(tr);
                        }

                        Table TableA2 = new Table();
                        TableA2.CellPadding = 0;
                        TableA2.CellSpacing = 0;
                        if (myObject.myConfigure.InDebug)
                            TableA2.BorderWidth = 1;
                        for (i = 0; i < myObject.myConfigure.RowsCountA2; i++)
                        {
                            TableRow tr = new TableRow();
                            for (int k = 0; k < myObject.myConfigure.ColumnCountA2; k++)
                            {
                                TableCell cell = new TableCell();
                                if (myObject.myConfigure.InDebug)
                                    cell.BorderWidth = 1;

                                tr.Cells.Add(cell);
                            }
                            TableA2.Rows.Add(tr);
                        }

                        Table TableB = new Table();
                        TableB.CellPadding = 0;
                        TableB.CellSpacing = 0;
                        if (myObject.myConfigure.InDebug)
                            TableB.BorderWidth = 1;
                        for (i = 0; i < myObject.myConfigure.RowsCountB; i++)
                        {
                            TableRow tr = new TableRow();
                            for (int k = 0; k < myObject.myConfigure.ColumnCountB; k++)
                            {
                                TableCell cell = new TableCell();
                                if (myObject.myConfigure.InDebug)
                                    cell.BorderWidth = 1;

                                tr.Cells.Add(cell);
                            }
                            TableB.Rows.Add(tr);
                        }

                        Table TableC = new Table();
                        TableC.CellPadding = 0;
                        TableC.CellSpacing = 0;
                        if (myObject.myConfigure.InDebug)
                            TableC.BorderWidth = 1;
                        for (i = 0; i < myObject.myConfigure.RowsCountC; i++)
                        {
                            TableRow tr = new TableRow();
                            for (int k = 0; k < myObject.myConfigure.ColumnCountC; k++)
                            {
                                TableCell cell = new TableCell();
                                if (myObject.myConfigure.InDebug)
                                    cell.BorderWidth = 1;

                                tr.Cells.Add(cell);
                            }
                            TableC.Rows.Add(tr);
                        }

                        Table TableD = new Table();
                        TableD.CellPadding = 0;
                        TableD.CellSpacing = 0;
                        if (myObject.myConfigure.InDebug)
                            TableD.BorderWidth = 1;
                        for (i = 0; i < myObject.myConfigure.RowsCountD; i++)
                        {
                            TableRow tr = new TableRow();
                            for (int k = 0; k < myObject.myConfigure.ColumnCountD; k++)
                            {
                                TableCell cell = new TableCell();
                                if (myObject.myConfigure.InDebug)
                                    cell.BorderWidth = 1;

                                tr.Cells.Add(cell);
                            }
                            TableD.Rows.Add(tr);
                        }

                        Table TableE = new Table();
                        TableE.CellPadding = 0;
                        TableE.CellSpacing = 0;
                        if (myObject.myConfigure.InDebug)
                            TableE.BorderWidth = 1;
                        for (i = 0; i < myObject.myConfigure.RowsCountE; i++)
                        {
                            TableRow tr = new TableRow();
                            for (int k = 0; k < myObject.myConfigure.ColumnCountE; k++)
                            {
                                TableCell cell = new TableCell();
                                if (myObject.myConfigure.InDebug)
                                    cell.BorderWidth = 1;

                                tr.Cells.Add(cell);
                            }
                            TableE.Rows.Add(tr);
                        }

                        #endregion

                        #region Add controls

                        // Each configured control becomes a Panel holding a one-row table: a
                        // caption cell and a control cell. The panel's visibility follows
                        // F_Visible.
                        for (int addcounter = 0; addcounter < myObject.myConfigure.Controls.Length; addcounter++)
                        {
                            #region labels
                            dtVS_FormFields f = myObject.myConfigure.Controls[addcounter];

                            RequiredFieldValidator v = null;

                            Panel panel = new Panel();
                            panel.Visible = f.F_Visible;

                            Table TableInScrollRow = new Table();
                            TableInScrollRow.CellPadding = mySettings.CellPadding;
                            TableInScrollRow.CellSpacing = mySettings.CellSpacing;
                            if (myObject.myConfigure.InDebug)
                                TableInScrollRow.BorderWidth = 1;

                            TableRow trIS = new TableRow();
                            if (myObject.myConfigure.InDebug)
                                trIS.BorderWidth = 1;

                            TableCell tcIS1 = new TableCell();
                            if (myObject.myConfigure.InDebug)
                                tcIS1.BorderWidth = 1;
                            Label lblx = new Label();
                            lblx.Text = f.F_Caption;
                            lblx.Width = f.F_CaptionWidth;
                            // The caption label's ID is "lbl" plus the field ID; doRead finds it
                            // by this ID to hide or show it with its control.
                            lblx.ID = "lbl" + f.F_FieldID.Trim();
                            // In debug mode a small popup icon beside each visible caption opens
                            // the per-field admin page for that field.
                            if (myObject.myConfigure.InDebug && f.F_Visible)
                            {
                                lblx.Attributes.CssStyle.Add(HtmlTextWriterStyle.Position, "relative");
                                lblx.Attributes.CssStyle.Add(HtmlTextWriterStyle.Left, "-12px");
                                lblx.Attributes.CssStyle.Add(HtmlTextWriterStyle.Top, "0px");
                                lblx.Attributes.CssStyle.Add(HtmlTextWriterStyle.ZIndex, "1");
                                ARxImagePopup imgpopup = new ARxImagePopup();
                                imgpopup.ARxFormPlace = Bramero.Base.Controls.Support.eFormPlace.Form;
                                imgpopup.ARxModalFormLink = "AdminMini.aspx?FID=" + f.F_FormID + "&FLD=" + f.F_FieldID;
                                imgpopup.ARxStyle = "position:relative;top:-11px;left:0px;z-index:2;border:none 0px;";
                                imgpopup.ARxToolTip = f.F_FieldID;
                                imgpopup.ARxSrc = @"Images/PopUpPiont.gif";
                                imgpopup.ARxModalHeight = 150;
                                imgpopup.ARxModalWidth = 300;
                                tcIS1.Controls.Add(imgpopup);
                            }
                            // The caption cell gets fixed side padding and, when configured, its
                            // text alignment.
                            tcIS1.Attributes.Add("style", "padding-left:5px; padding-right:5px;" + (f.F_CaptionAlign != "" ? "text-align:" + f.F_CaptionAlign + ";" : ""));
                            tcIS1.Controls.Add(lblx);
                            trIS.Cells.Add(tcIS1);



                            TableCell tcIS2 = new TableCell();
                            if (myObject.myConfigure.InDebug)
                                tcIS2.BorderWidth = 1;

                            #endregion

                            #region textboxes

                            // Each control type gets an ID made of a three-letter prefix and the
                            // field ID. doRead and doWrite find the controls by the same prefixes,
                            // so a prefix must be changed in all three places together. The
                            // control's ClientID is stored back into the configuration for the
                            // getParam script.
                            switch (f.F_ControlType_)
                            {
                                case dtVS_FormFields.eControlType.ReadLabel:
                                    ARxLabel ll = new ARxLabel();
                                    ll.ID = "lbb" + f.F_FieldID.Trim();
                                    ll.Width = f.F_ControlWidth;
                                    ll.ToolTip = f.F_Tooltip;
                                    ll.Text = "";
                                    ll.Visible = f.F_Visible;
                                    tcIS2.Controls.Add(ll);
                                    myObject.myConfigure.Controls[addcounter].ClientID = ll.ClientID;
                                    break;
                                case dtVS_FormFields.eControlType.ReadTextBox:
                                    ARxTextBox ta = new ARxTextBox();
                                    ta.ID = "lbt" + f.F_FieldID.Trim();
                                    this.setControl(ta, f);
                                    // A read-only text box gets the full setControl setup but is
                                    // always forced read-only.
                                    ta.ARxReadOnly = true;
                                    tcIS2.Controls.Add(ta);
                                    myObject.myConfigure.Controls[addcounter].ClientID = ta.ClientID;
                                    break;
                                case dtVS_FormFields.eControlType.Label:
                                    ARxLabel l = new ARxLabel();
                                    l.ID = "lbc" + f.F_FieldID.Trim();
                                    l.Width = f.F_ControlWidth;
                                    l.ToolTip = f.F_Tooltip;

                                    try
                                    {
                                        // The source is a SQL expression evaluated as a scalar.
                                        // For example, a source of "@QTY*2" runs "SELECT (@QTY*2)
                                        // as x", and an empty source runs "SELECT ('') as x".
                                        string query = "SELECT (" + (f.F_ControlSource != "" ? f.F_ControlSource : "''") + ") as x";
                                        // Only field, registered, query-string and system
                                        // parameters are used here; original values and unbound
                                        // controls are left out at build time.
                                        SqlParameter[] p = CreateParameters(query, true, false, false, true, true, true);

                                        if (myObject.myConfigure.InDebug)
                                            myObject.Tracer.Add(p, query, "lbc" + f.F_FieldID.Trim() + "_Load");

                                        // Any failure is ignored, so the label keeps an empty
                                        // text; doRead evaluates the expression again with all
                                        // parameter sources.
                                        l.Text = Bramero.Tools.DataAccess.SqlHelper.ExecuteScalar(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, query, p).ToString();
                                    }
                                    catch
                                    {

                                    }

                                    l.Visible = f.F_Visible;
                                    tcIS2.Controls.Add(l);
                                    myObject.myConfigure.Controls[addcounter].ClientID = l.ClientID;
                                    break;
                                case dtVS_FormFields.eControlType.TextBox:
                                    ARxTextBox tb = new ARxTextBox();
                                    tb.ID = "txt" + f.F_FieldID.Trim();
                                    this.setControl(tb, f);
                                    tcIS2.Controls.Add(tb);
                                    myObject.myConfigure.Controls[addcounter].ClientID = tb.ClientID;

                                    break;
                                case dtVS_FormFields.eControlType.NumericTextBox:
                                    ARxNumericBox ntb = new ARxNumericBox();
                                    ntb.ID = "ntx" + f.F_FieldID.Trim();
                                    this.setControl(ntb, f);
                                    if (f.F_DisplayFieldFormat != null && f.F_DisplayFieldFormat != "")
                                        ntb.ARxFormat = f.F_DisplayFieldFormat;
                                    tcIS2.Controls.Add(ntb);
                                    myObject.myConfigure.Controls[addcounter].ClientID = ntb.ClientID;
                                    break;
                                case dtVS_FormFields.eControlType.DateEdit:
                                    ARxDateEdit dte = new ARxDateEdit();
                                    dte.ID = "dtx" + f.F_FieldID.Trim();
                                    this.setControl(dte, f);
                                    tcIS2.Controls.Add(dte);
                                    myObject.myConfigure.Controls[addcounter].ClientID = dte.ClientID;
                                    break;
                                case dtVS_FormFields.eControlType.DateStdEdit:
                                    ARxDateEditStd dtse = new ARxDateEditStd();
                                    dtse.ID = "dts" + f.F_FieldID.Trim();
                                    // This date control keeps no view state; doRead sets its value
                                    // from the field on each load.
                                    dtse.EnableViewState = false;
                                    dtse.ReadOnly = f.F_ReadOnly;
                                    dtse.Width = f.F_ControlWidth;
                                    dtse.ToolTip = f.F_Tooltip;
                                    if (f.F_Require)
                                        dtse.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                                    // Read-only colour is applied after the required colour, so a
                                    // required read-only field shows as read-only.
                                    if (f.F_ReadOnly)
                                        dtse.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                    tcIS2.Controls.Add(dtse);
                                    // A required-field validator is added only for editable
                                    // required fields, since a read-only field cannot be filled
                                    // in.
                                    if (f.F_Require && !f.F_ReadOnly)
                                    {
                                        v = new RequiredFieldValidator();
                                        v.Display = ValidatorDisplay.Dynamic;
                                        v.ControlToValidate = dtse.ClientID;
                                        v.ErrorMessage = "Pole wymagane";
                                        tcIS2.Controls.Add(v);
                                    }

                                    dtse.Visible = f.F_Visible;
                                    myObject.myConfigure.Controls[addcounter].ClientID = dtse.ClientID;
                                    break;
                                case dtVS_FormFields.eControlType.DropDownList:
                                    ARxDropDownList ddl = new ARxDropDownList();
                                    ddl.ID = "ddl" + f.F_FieldID.Trim();
                                    ddl.ARxReadOnly = f.F_ReadOnly;
                                    ddl.Width = f.F_ControlWidth;
                                    ddl.ToolTip = f.F_Tooltip;
                                    // The list comes from the field's SQL. With two or more
                                    // columns, column 0 is the value and column 1 the text; with
                                    // one column it serves as both. For example, a row (5, Paris)
                                    // adds the item "Paris" with value 5.
                                    if (f.F_ControlSource != "")
                                    {
                                        DataSet ddlD = new DataSet();


                                        try
                                        {
                                            SqlParameter[] p = CreateParameters(f.F_ControlSource, false, false, false, true, true, true);

                                            if (myObject.myConfigure.InDebug)
                                                myObject.Tracer.Add(p, f.F_ControlSource, "ddl" + f.F_FieldID.Trim() + "_ListLoad");

                                            Bramero.Tools.DataAccess.SqlHelper.FillDataset(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, f.F_ControlSource, ddlD, new string[] { "t" }, p);
                                            ddl.DataSource = ddlD.Tables[0];
                                            ddl.Items.Clear();
                                            // The first item has an empty value and stands for no
                                            // choice, which a required-field validator treats as
                                            // empty.
                                            ddl.Items.Add(new ListItem("< . . . >", ""));
                                            foreach (DataRow r in ddlD.Tables[0].Rows)
                                            {
                                                if (r.ItemArray.Length > 1)
                                                    ddl.Items.Add(new ListItem(r[1].ToString(), r[0].ToString()));
                                                else
                                                    ddl.Items.Add(new ListItem(r[0].ToString(), r[0].ToString()));
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            myObject.myError.Add(e, "ddl" + f.F_FieldID.Trim() + "_ListLoad");
                                        }

                                    }
                                    ddl.ARxRequire = f.F_Require;
                                    ddl.ARxBGColorRequire = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                                    ddl.ARxBGColorReadonly = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                    // With autopostback, a change posts back and
                                    // Autopostback_event refreshes rights and the controls without
                                    // saving.
                                    if (f.F_Autopostback)
                                    {
                                        ddl.AutoPostBack = true;
                                        ddl.SelectedIndexChanged += new EventHandler(Autopostback_event);
                                    }
                                    ddl.Visible = f.F_Visible;
                                    tcIS2.Controls.Add(ddl);
                                    if (f.F_Require && !f.F_ReadOnly)
                                    {
                                        v = new RequiredFieldValidator();
                                        v.Display = ValidatorDisplay.Dynamic;
                                        v.ControlToValidate = ddl.ClientID;
                                        v.ErrorMessage = "Pole wymagane";
                                        tcIS2.Controls.Add(v);
                                    }
                                    myObject.myConfigure.Controls[addcounter].ClientID = ddl.ClientID;
                                    break;
                                // The detail list is created empty here; doRead fills it on every
                                // load because its items depend on the current row's values.
                                case dtVS_FormFields.eControlType.DropDownForDetails:
                                    ARxDropDownList ddd = new ARxDropDownList();
                                    ddd.ID = "ddd" + f.F_FieldID.Trim();
                                    ddd.EnableViewState = true;
                                    ddd.ARxReadOnly = f.F_ReadOnly;
                                    ddd.Width = f.F_ControlWidth;
                                    ddd.ToolTip = f.F_Tooltip;
                                    ddd.ARxBGColorRequire = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                                    ddd.ARxBGColorReadonly = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                    ddd.ARxRequire = f.F_Require;
                                    ddd.Visible = f.F_Visible;
                                    tcIS2.Controls.Add(ddd);
                                    if (f.F_Require && !f.F_ReadOnly)
                                    {
                                        v = new RequiredFieldValidator();
                                        v.Display = ValidatorDisplay.Dynamic;
                                        v.ControlToValidate = ddd.ClientID;
                                        v.ErrorMessage = "Pole wymagane";
                                        tcIS2.Controls.Add(v);
                                    }
                                    if (f.F_Autopostback)
                                    {
                                        ddd.AutoPostBack = true;
                                        ddd.SelectedIndexChanged += new EventHandler(Autopostback_event);
                                    }
                                    myObject.myConfigure.Controls[addcounter].ClientID = ddd.ClientID;
                                    break;
                                case dtVS_FormFields.eControlType.Popup:
                                    {
                                        ARxTextBoxPopup pup = new ARxTextBoxPopup();
                                        pup.ID = "pup" + f.F_FieldID.Trim();
                                        this.setControl(pup, f);

                                        // The popup window size comes from the configuration of
                                        // the form the popup opens.
                                        this.getPopupSize(f.F_ControlSource, out i, out j);
                                        // The source is "formID;rest". modal2 gets the part before
                                        // the first ';', the text after it, the target element's
                                        // ID, the escaped FID with T=M on a master page or T=S
                                        // otherwise, then width and height. For example,
                                        // "CUSTOMERS;ID=5" passes CUSTOMERS and ID=5.
                                        pup.ARxOnClick = "modal2('" + f.F_ControlSource.Split(';')[0] + "','" + (f.F_ControlSource.Length > f.F_ControlSource.Split(';')[0].Length ? f.F_ControlSource.Substring(f.F_ControlSource.Split(';')[0].Length + 1) : "") + "', '" + ClientID + "_" + pup.ClientID + "','" + Uri.EscapeDataString(FormID) + "&T=" + (Page.Master == null ? "S" : "M") + "',"+j+","+i+");";

                                        tcIS2.Controls.Add(pup);
                                        myObject.myConfigure.Controls[addcounter].ClientID = pup.ClientID;
                                        break;
                                    }
                                case dtVS_FormFields.eControlType.TextMulti:
                                    ARxTextMulti mtb = new ARxTextMulti();
                                    mtb.ID = "mtx" + f.F_FieldID.Trim();
                                    this.setControl(mtb, f);
                                    // A multi-line box with no configured height gets 50.
                                    mtb.ARxHeight = f.F_ControlHeight == 0 ? 50 : f.F_ControlHeight;
                                    tcIS2.Controls.Add(mtb);
                                    myObject.myConfigure.Controls[addcounter].ClientID = mtb.ClientID;
                                    break;
                                case dtVS_FormFields.eControlType.CheckBox:
                                    ARxCheckBox chb = new ARxCheckBox();
                                    chb.ID = "chk" + f.F_FieldID.Trim();
                                    chb.ARxReadOnly = f.F_ReadOnly;
                                    // The caption moves into the checkbox's own text, so the
                                    // separate caption label is emptied.
                                    chb.Text = f.F_Caption;
                                    lblx.Text = "";
                                    chb.ARxWidth = f.F_ControlWidth;
                                    if (f.F_Autopostback)
                                    {
                                        chb.AutoPostBack = true;
                                        chb.CheckedChanged += new EventHandler(Autopostback_event);
                                    }
                                    chb.ARxTooltip = f.F_Tooltip;
                                    chb.Visible = f.F_Visible;
                                    tcIS2.Controls.Add(chb);
                                    myObject.myConfigure.Controls[addcounter].ClientID = chb.ClientID;
                                    break;
                                case dtVS_FormFields.eControlType.WYSIWYG:
                                    // The rich-text editor is sized from the field's text columns
                                    // and rows and loads its files from the application root.
                                    FredCK.FCKeditorV2.FCKeditor rt = new FredCK.FCKeditorV2.FCKeditor();
                                    rt.EnableViewState = true;
                                    rt.ID = "wrd" + f.F_FieldID.Trim();
                                    rt.BasePath = "~/";
                                    rt.Width = f.F_TextColumns;
                                    rt.Height = f.F_TextRows;
                                    rt.Visible = f.F_Visible;
                                    tcIS2.Controls.Add(rt);
                                    myObject.myConfigure.Controls[addcounter].ClientID = rt.ClientID;

                                    // Before each submit the browser copies the editor's content
                                    // into its linked field, so the editor's Value on the server
                                    // holds what the user typed.
                                    Page.ClientScript.RegisterOnSubmitStatement(rt.GetType(), "editor" + rt.ClientID, "FCKeditorAPI.GetInstance('" + ClientID + "_" + rt.ClientID + "').UpdateLinkedField();");
                                    break;
                                case dtVS_FormFields.eControlType.InsertFile:
                                    ARxFile fi = new ARxFile();
                                    fi.ID = "fib" + f.F_FieldID.Trim();
                                    // File control: the first page is used to pick a file, the
                                    // second to fetch it back.
                                    fi.PopupPage = "GetFile.aspx?O=E";
                                    fi.GetFilePage = "GetFile.aspx?O=G";

                                    if (f.F_ControlSource != "")
                                    {
                                        // The storage path is the scalar result of the source
                                        // expression; failures are recorded in myError and leave
                                        // the path unset.
                                        string q = "SELECT (" + f.F_ControlSource + ") X";
                                        SqlParameter[] p = CreateParameters(q, false, false, false, true, true, true);

                                        if (myObject.myConfigure.InDebug)
                                            myObject.Tracer.Add(p, q, "fib" + f.F_FieldID.Trim() + "_PathGen");

                                        try
                                        {
                                            fi.ARxFilePath = Bramero.Tools.DataAccess.SqlHelper.ExecuteScalar(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, q, p).ToString();
                                        }
                                        catch (Exception e)
                                        {
                                            myObject.myError.Add(e, "fib" + f.F_FieldID.Trim() + "_PathGen");
                                        }
                                    }

                                    fi.Visible = f.F_Visible;
                                    tcIS2.Controls.Add(fi);
                                    myObject.myConfigure.Controls[addcounter].ClientID = fi.ClientID;
                                    break;
                                case dtVS_FormFields.eControlType.Hidden:
                                    ARxHiddenField hf = new ARxHiddenField();
                                    hf.ID = "htx" + f.F_FieldID.Trim();
                                    this.setControl(hf, f);
                                    // A hidden field has no visible caption, so its label is
                                    // hidden.
                                    lblx.Visible = false;
                                    tcIS2.Controls.Add(hf);
                                    myObject.myConfigure.Controls[addcounter].ClientID = hf.ClientID;
                                    break;
                                default:
                                    break;
                            }
                            #endregion

                            trIS.Cells.Add(tcIS2);
                            TableInScrollRow.Rows.Add(trIS);
                            
                            panel.Controls.Add(TableInScrollRow);

                            // Row and column are 1-based in configuration and 0 counts as 1. For
                            // example, row 2, column 3 goes into Rows[1].Cells[2]. A position
                            // outside the table's size throws and ends in the Logoff redirect
                            // below.
                            int Col = (f.F_NoColumn == 0 ? 1 : f.F_NoColumn) - 1;
                            int Row = (f.F_NoRow == 0 ? 1 : f.F_NoRow) - 1;
                            int Span = (f.F_NoColspan == 0 ? 1 : f.F_NoColspan);

                            Table t;
                            // The panel group picks the target table; any group other than A, A2,
                            // B, D or E goes to the main table C.
                            switch (f.F_PanelGroup)
                            {
                                case "A":
                                    t = TableA;
                                    if (f.F_Visible) cA++;
                                    break;
                                case "A2":
                                    t = TableA2;
                                    if (f.F_Visible) cA2++;
                                    break;
                                case "B":
                                    t = TableB;
                                    if (f.F_Visible) cB++;
                                    break;
                                case "D":
                                    t = TableD;
                                    if (f.F_Visible) cD++;
                                    break;
                                case "E":
                                    t = TableE;
                                    if (f.F_Visible) cE++;
                                    break;
                                default:
                                    t = TableC;
                                    if (f.F_Visible) cMain++;
                                    break;
                            }

                            // Several panels may share one cell; they are stacked in configuration
                            // order.
                            t.Rows[Row].Cells[Col].Controls.Add(panel);
                            // A span widens the cell and removes the empty cells it now covers,
                            // working from the far right towards the cell. Removing the highest
                            // index first keeps the lower indices valid. Removal stops at the
                            // first cell that already holds a control.
                            if (Span > 1)
                            {
                                // Only a wider span than the cell already has removes cells, so a
                                // second control in the same cell with a smaller span changes
                                // nothing.
                                if (Span > t.Rows[Row].Cells[Col].ColumnSpan)
                                {
                                    t.Rows[Row].Cells[Col].ColumnSpan = Span;
                                    for (int k = Span - 1; k > 0; k--)
                                    {
                                        if (t.Rows[Row].Cells[Col + k].Controls.Count == 0)
                                            t.Rows[Row].Cells.Remove(t.Rows[Row].Cells[Col + k]);
                                        else
                                            break;
                                    }
                                }
                            }
                            // For each control marked for client use, getParam reads the element
                            // and appends "&name=value", with the name taken from F_JSVariable or
                            // else the control's ClientID. The element ID is this control's
                            // ClientID, an underscore and the generated control's ClientID.
                            if (!IsPostBack && myObject.myConfigure.Controls[addcounter].F_RegisterInJS)
                            {
                                regScript.Append("   ").Append("wb = document.getElementById('").Append(ClientID).Append("_").Append(myObject.myConfigure.Controls[addcounter].ClientID).Append("');\n");
                                regScript.Append("if (wb!=null)\n");
                                if (myObject.myConfigure.Controls[addcounter].F_JSVariable != "")
                                    regScript.Append("   s=s+'&").Append(myObject.myConfigure.Controls[addcounter].F_JSVariable).Append("='+wb.value;\n\n");
                                else
                                    regScript.Append("   s=s+'&").Append(myObject.myConfigure.Controls[addcounter].ClientID).Append("='+wb.value;\n\n");
                            }
                        }
                        // Closes getParam so it returns the collected string, and registers the
                        // script once under the key "Controls".
                        if(!IsPostBack)
                        {
                            regScript.Append("return s;\n}");
                            Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "Controls", regScript.ToString(), true);
                        }
                        #endregion

                        #region Add buttons

                        // Buttons are built like controls but without a caption cell, and are
                        // placed into the same tables by group, row and column.
                        foreach (dtVS_FormFields f in myObject.myConfigure.Buttons)
                        {
                            Panel panel = new Panel();

                            Table TableInScrollRow = new Table();
                            if (myObject.myConfigure.InDebug)
                                TableInScrollRow.BorderWidth = 1;

                            TableRow trIS = new TableRow();
                            if (myObject.myConfigure.InDebug)
                                trIS.BorderWidth = 1;

                            TableCell tcIS2 = new TableCell();
                            if (myObject.myConfigure.InDebug)
                                tcIS2.BorderWidth = 1;

                            #region buttons

                            switch (f.F_ControlType_)
                            {
                                case dtVS_FormFields.eControlType.ARxButton:
                                    ARxButton btn = new ARxButton();
                                    // Action button with a "btn" prefix; the browser asks for
                                    // confirmation first, and btn_Click runs the field's SQL.
                                    btn.ID = "btn" + f.F_FieldID.Trim();
                                    btn.ARxOneClick = true;
                                    btn.Text = f.F_Caption;
                                    btn.Width = f.F_ControlWidth;
                                    btn.Enabled = !f.F_ReadOnly;
                                    btn.Visible = f.F_Visible;
                                    // Validation runs only for buttons whose field is marked
                                    // required.
                                    btn.CausesValidation = f.F_Require;
                                    btn.Attributes.Add("onclick", "return confirm('" + mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsgTooltip_ProcessConfirm) + "');");
                                    btn.Click += new EventHandler(btn_Click);
                                    btn.ToolTip = f.F_Tooltip;
                                    tcIS2.Controls.Add(btn);
                                    break;
                                case dtVS_FormFields.eControlType.LinkButton:
                                    ARxButtonHTML btnl = new ARxButtonHTML();
                                    btnl.ID = "bth" + f.F_FieldID.Trim();
                                    btnl.ARxText = f.F_Caption;
                                    btnl.Width = f.F_ControlWidth;
                                    btnl.Enabled = !f.F_ReadOnly;
                                    btnl.Visible = f.F_Visible;
                                    // The link button opens its ControlSource as a URL in a new
                                    // window; doRead may replace this target on each load.
                                    btnl.ARxOnClick = "window.open('" + f.F_ControlSource + "');";
                                    btnl.ToolTip = f.F_Tooltip;
                                    tcIS2.Controls.Add(btnl);
                                    break;
                                case dtVS_FormFields.eControlType.ReportButton:
                                    ARxButtonHTML repbtn = new ARxButtonHTML();
                                    repbtn.ID = "btr" + f.F_FieldID.Trim();
                                    repbtn.ARxText = f.F_Caption;
                                    repbtn.Width = f.F_ControlWidth;
                                    repbtn.Enabled = !f.F_ReadOnly;
                                    repbtn.Visible = f.F_Visible;
                                    // The report button opens the report page for the current key,
                                    // with the report source Base64-encoded in the URL; doRead
                                    // rebuilds this link when the key changes.
                                    repbtn.ARxOnClick = "javascript:popUp('SimpleReport.aspx?FID=" + Uri.EscapeDataString(FormID) + "&ID=" + myObject.CurrentKey + "&R=" + Bramero.Base.BaseClass.Shareds.Base64Encode(f.F_ControlSource) + "',650,400);";
                                    repbtn.ToolTip = f.F_Tooltip;
                                    tcIS2.Controls.Add(repbtn);
                                    break;
                                case dtVS_FormFields.eControlType.SimpleWindowButton:
                                    ARxButtonHTML btnf = new ARxButtonHTML();
                                    btnf.ID = "btf" + f.F_FieldID.Trim();
                                    btnf.ARxText = f.F_Caption;
                                    btnf.Width = f.F_ControlWidth;
                                    btnf.Enabled = !f.F_ReadOnly;
                                    btnf.Visible = f.F_Visible;

                                    // The window size comes from the target form's settings, with
                                    // defaults when that form is not found.
                                    this.getFormSize(f.Options_GetFormID(), out i, out j);
                                    btnf.ARxOnClick = "javascript:popUp('SimplePopup.aspx?FID=" + f.Options_GetFormID() + "&ID=" + myObject.CurrentKey + "'," + j + "," + i + ");";

                                    btnf.ToolTip = f.F_Tooltip;
                                    tcIS2.Controls.Add(btnf);
                                    break;
                                case dtVS_FormFields.eControlType.CommandButton:
                                    ARxButton btnc = new ARxButton();
                                    // Command buttons share the "btf" prefix; btn_Click strips any
                                    // three-character prefix and dispatches on the field's control
                                    // type, not on the prefix.
                                    btnc.ID = "btf" + f.F_FieldID.Trim();
                                    btnc.ARxOneClick = true;
                                    btnc.Text = f.F_Caption;
                                    btnc.Width = f.F_ControlWidth;
                                    btnc.Enabled = !f.F_ReadOnly;
                                    btnc.Visible = f.F_Visible;
                                    btnc.CausesValidation = f.F_Require;
                                    btnc.Click += new EventHandler(btn_Click);
                                    btnc.ToolTip = f.F_Tooltip;
                                    tcIS2.Controls.Add(btnc);
                                    break;
                                case dtVS_FormFields.eControlType.Button_3:
                                    ARxButton btnm = new ARxButton();
                                    btnm.ID = "btm" + f.F_FieldID.Trim();
                                    btnm.ARxOneClick = true;
                                    btnm.Text = f.F_Caption;
                                    btnm.Width = f.F_ControlWidth;
                                    btnm.Enabled = !f.F_ReadOnly;
                                    btnm.Visible = f.F_Visible;
                                    btnm.CausesValidation = f.F_Require;
                                    // Before posting, the browser gathers the keys of the checked
                                    // grid rows, which btn_Click reads from the grid's "_m" form
                                    // field.
                                    btnm.OnClientClick = "getAllChecked('" + myGrid2.ClientID + "_Data')";
                                    btnm.Click += new EventHandler(btn_Click);
                                    btnm.ToolTip = f.F_Tooltip;
                                    tcIS2.Controls.Add(btnm);
                                    break;
                                default:
                                    break;
                            }

                            #endregion

                            trIS.Cells.Add(tcIS2);
                            TableInScrollRow.Rows.Add(trIS);

                            panel.Controls.Add(TableInScrollRow);

                            // Same placement rules as for controls: 1-based row and column, 0
                            // treated as 1, and spans removing the empty cells they cover.
                            int Col = (f.F_NoColumn == 0 ? 1 : f.F_NoColumn) - 1;
                            int Row = (f.F_NoRow == 0 ? 1 : f.F_NoRow) - 1;
                            int Span = (f.F_NoColspan == 0 ? 1 : f.F_NoColspan);

                            Table t;
                            switch (f.F_PanelGroup)
                            {
                                case "A":
                                    t = TableA;
                                    if (f.F_Visible) cA++;
                                    break;
                                case "A2":
                                    t = TableA2;
                                    if (f.F_Visible) cA2++;
                                    break;
                                case "B":
                                    t = TableB;
                                    if (f.F_Visible) cB++;
                                    break;
                                case "D":
                                    t = TableD;
                                    if (f.F_Visible) cD++;
                                    break;
                                case "E":
                                    t = TableE;
                                    if (f.F_Visible) cE++;
                                    break;
                                default:
                                    t = TableC;
                                    if (f.F_Visible) cMain++;
                                    break;
                            }
                            t.Rows[Row].Cells[Col].Controls.Add(panel);
                            if (Span > 1)
                            {
                                if (Span > t.Rows[Row].Cells[Col].ColumnSpan)
                                {
                                    t.Rows[Row].Cells[Col].ColumnSpan = Span;
                                    for (int k = Span - 1; k > 0; k--)
                                    {
                                        if (t.Rows[Row].Cells[Col + k].Controls.Count == 0)
                                            t.Rows[Row].Cells.Remove(t.Rows[Row].Cells[Col + k]);
                                        else
                                            break;
                                    }
                                }
                            }
                        }
                        #endregion

                        #region Add tables to place holders

                        // Tables whose group has no visible item are not added, so empty sections
                        // take no space.
                        if (cA > 0)
                            phA.Controls.Add(TableA);
                        if (cA2 > 0)
                            phA2.Controls.Add(TableA2);
                        if (cB > 0)
                            phB.Controls.Add(TableB);
                        if (cMain > 0)
                            phMain.Controls.Add(TableC);
                        if (cD > 0)
                            phD.Controls.Add(TableD);
                        if (cE > 0)
                            phE.Controls.Add(TableE);

                        // The scrolling edit area appears only when the main table or groups D and
                        // E have visible items.
                        if (cMain + cD + cE > 0)
                        {
                            pnlScroll.Visible = true;
                            // A negative edit-area height lets the browser size the panel: on load
                            // it is set to the window height minus the panel's top minus 30, when
                            // that result is over 100. For example, a window of 800 and a top of
                            // 200 give 570; otherwise the configured pixel height is used.
                            if (myObject.myConfigure.Form.F_EditAreaHeight < 0)
                            {
                                StringBuilder scroolScript = new StringBuilder("");
                                scroolScript.Append("<script language=\"javascript\" type=\"text/javascript\">");

                                scroolScript.Append("document.body.onload = function simpleOnLoad() {\n");
                                
                                scroolScript.Append("var i = findPosSimple(" + pnlScroll.ClientID + ")[1]; \n");
                                scroolScript.Append("if((document.documentElement.clientHeight - i - 30) > 100) \n");
                                scroolScript.Append("document.getElementById('" + pnlScroll.ClientID + "').style.height = document.documentElement.clientHeight - i - 30;\n");

                                scroolScript.Append("};\n");
                                scroolScript.Append("</script>");
                                litJavaScriptPnlScrollHeight.Text = scroolScript.ToString();

                            }
                            else
                                pnlScroll.Height = myObject.myConfigure.Form.F_EditAreaHeight;
                        }
                        else
                            pnlScroll.Visible = false;

                        #endregion
                        #endregion
                    }
                }
                else
                    lblADebug.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsg_NoForm) + " " + HttpUtility.HtmlEncode(FormID);
            }
            catch (Exception)
            {
                // Any failure while building the form sends the user to Logoff.aspx.
                Response.Redirect("Logoff.aspx");
            }
        }

        /// <summary>
        /// Raised by autopostback lists and checkboxes. Current values are copied into the fields
        /// so rights rules and queries can depend on them, then rights and tab rights are reloaded
        /// and the controls refreshed. Nothing is saved.
        /// </summary>
        private void Autopostback_event(object sender, EventArgs e)
        {
            if (!pWrite)
                doWrite();

            myObject.LoadRights();
            doLoadTabRights();
            doRead();
        }

        /// <summary>
        /// Applies a field's configuration to a generated control: colours, read-only, visibility,
        /// size, length, tooltip, required flag and message, and text case. The text case is parsed
        /// from the name of the field's transform value.
        /// </summary>
        private void setControl(Bramero.Base.Controls.Support.IARxControl c, dtVS_FormFields f)
        {
            if (c == null) return;

            c.ARxBGColorRequire = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
            c.ARxBGColorReadonly = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
            c.ARxReadOnly = f.F_ReadOnly;
            c.ARxVisible = f.F_Visible;
            c.ARxWidth = f.F_ControlWidth;
            if (f.F_ControlHeight > 0) c.ARxHeight = f.F_ControlHeight;
            c.ARxMaxLength = f.F_Length;
            c.ARxTooltip = f.F_Tooltip;
            c.ARxRequire = f.F_Require;
            // The form's alternative required-field prompt, when non-empty, replaces the standard
            // localized message.
            c.ARxRequireMsg = myObject.myConfigure.Form.F_AltRequirePrompt != null && myObject.myConfigure.Form.F_AltRequirePrompt != "" ? myObject.myConfigure.Form.F_AltRequirePrompt : mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsg_RequireField); 
            c.ARxFontCase = (ARxControlTextCase)Enum.Parse(typeof(ARxControlTextCase), f.F_TextTransform.ToString());
            // A validation query is attached only when configured; its error text falls back to
            // the standard "incorrect value" message.
            if (f.F_ValidateQuery != "")
            {
                c.ARxValidateReq = f.F_ValidateQuery;
                c.ARxValidateMsg = f.F_ValidateErrMessage != "" ? f.F_ValidateErrMessage : mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsg_IncorrectValue); 
            }
            // For callback queries, BindParams is raised when the control calls back; c_BindParams
            // then supplies the parameters as they are at that moment.
            if (f.F_CallbackQuery != "")
            {
                c.ARxCallbackQuery = f.F_CallbackQuery;
                c.ARxCallbackMessage = f.F_CallbackMessage;
                c.BindParams += new EventHandler(c_BindParams);
            }
            // Autocomplete is set up only for the CUSTOMER setting and fields that enable it. The
            // context key "formID;fieldID" tells the service which field asks.
            if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.CUSTOMER)
            {
                if (f.F_ACEnable)
                {
                    c.ARxACEnable = true;
                    c.ARxACContextKey = f.F_FormID + ";" + f.F_FieldID;


                    if (f.F_ServicePath != "")
                        c.ARxACServicePath = f.F_ServicePath;

                    if (f.F_ServiceMethod != "")
                        c.ARxACServiceMethod = f.F_ServiceMethod;

                    // Unset or non-positive values fall back to a minimum prefix of 1 character
                    // and 20 suggestions.
                    if (f.F_MinimumPrefixLength > 0)
                        c.ARxACMinPrefixLength = f.F_MinimumPrefixLength;
                    else
                        c.ARxACMinPrefixLength = 1;
                    if (f.F_CompletionSetCount > 0)
                        c.ARxACCompletionSetCount = f.F_CompletionSetCount;
                    else
                        c.ARxACCompletionSetCount = 20;
                }
            }
        }

        /// <summary>
        /// Size of a popup window for the form named before the first ';' of the source. It starts
        /// at 300 high and 600 wide when that form is not found.
        /// </summary>
        private void getPopupSize(string popupsource, out int rheight, out int rwidth)
        {
            rheight = 300;
            rwidth = 600; 
            string[] a;
            Bramero.Vision.Lib.Data.dtVS_Forms frm; 
            a = popupsource.Split(';');
            frm = Bramero.Vision.Lib.Data.dtVS_Forms.DB_GetByID(a[0]);
            if (frm != null)
            {
                // Height is the grid height (300 when below 1), plus 70 when a filter row is
                // shown, plus 50. For example, a grid height of 0 with the filter shown gives 300
                // + 70 + 50 = 420.
                rheight = (frm.F_GridHeight < 1 ? 300 : frm.F_GridHeight) + (frm.F_ShowFilter ? 70 : 0) + 50;
                // Width is the grid width (400 when below 1) plus 50, so an unset width gives 450.
                rwidth = (frm.F_GridWidth < 1 ? 400 : frm.F_GridWidth) + 50;
            }
        }

        /// <summary>
        /// Window size for a form opened by a window button: the form's pHeight and pWidth, with
        /// 400 and 600 used when unset or when the form is not found.
        /// </summary>
        private void getFormSize(string vFormID, out int rheight, out int rwidth)
        {
            rheight = 400;
            rwidth = 600;
            Bramero.Vision.Lib.Data.dtVS_Forms frm;
            frm = Bramero.Vision.Lib.Data.dtVS_Forms.DB_GetByID(vFormID);
            if (frm != null)
            {
                rheight = (frm.F_pHeight < 1 ? 400 : frm.F_pHeight);
                rwidth = (frm.F_pWidth < 1 ? 600 : frm.F_pWidth);
            }
        }

        /// <summary>
        /// Copies the current control values into the fields first, so the callback query sees what
        /// is on screen. Then all parameter sources are built and handed to the control.
        /// </summary>
        private void c_BindParams(object sender, EventArgs e)
        {
            if (!pWrite)
                doWrite();

            IARxControl c = (IARxControl)sender;
            SqlParameter[] p = CreateParameters(c.ARxCallbackQuery);

            if (myObject.myConfigure.InDebug)
                myObject.Tracer.Add(p, c.ARxCallbackQuery, ((Control)c).ID + "_CallBack");

            c.ARxBindedParams = p;
        }

        /// <summary>
        /// Pushes a field's value and state into a control. Per-row overrides apply only when above
        /// -1, where 0 means false and any other value true. Values are set only for database
        /// fields. Without a loaded row every control becomes read-only.
        /// </summary>
        private void setControlInRead(IARxControl c, Label l, dtVS_FormFields f)
        {
            if (c == null) return;

            c.ARxReadOnly = f.F_ReadOnly;
            if (f.CustomVisible > -1)
            {
                // The expression is true for any non-zero CustomVisible; the caption label follows
                // the control's visibility.
                c.ARxVisible = (f.CustomVisible == 0 ? 0 : 1) == 1;
                if (l != null) l.Visible = c.ARxVisible;
            }
            if (f.CustomReadOnly > -1)
                c.ARxReadOnly = (f.CustomReadOnly == 0 ? 0 : 1) == 1;
            if (f.IsDBField)
                c.ARxValue = f.Value;
            // Applied last so that no override can leave a control editable when there is no row
            // to edit.
            if (!myObject.IsRow) 
                c.ARxReadOnly = true;
        }

        /// <summary>
        /// Reads a control's value into the field; doWrite uses it for controls implementing
        /// IARxControl.
        /// </summary>
        private void setControlInWrite(IARxControl c, dtVS_FormFields f)
        {
            f.Value = c.ARxValue;
        }

        /// <summary>
        /// Rebuilds the filter-type list in the user's language. The item values 0 to 6 are what
        /// btnSearch_Click parses into CurrentFilter.Type.
        /// </summary>
        private void doLoadDdlFilterType()
        {
            // The selection is saved before clearing and set again afterwards, so rebuilding the
            // items on each request keeps the user's choice.
            string st = ddlFilterType.SelectedValue.ToString();
            ddlFilterType.Items.Clear();
            ddlFilterType.Items.Add(new ListItem("=", "0"));
            ddlFilterType.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsg_FilterContainWithCase), "1"));
            ddlFilterType.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsg_FilterContain), "2"));
            ddlFilterType.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsg_FilterStartWith), "3"));
            ddlFilterType.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsg_FilterEndtWith), "4"));
            ddlFilterType.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsg_FilterInterval), "5"));
            ddlFilterType.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsg_FilterIsNull), "6"));
            ddlFilterType.SelectedValue = st;
        }

        /// <summary>
        /// Loads the current row for the QuickParam key, then rights, tab rights and the controls.
        /// It does nothing in the popup or when the form has no configuration.
        /// </summary>
        private void doLoad()
        {
            if (isPopUp) return;
            if (myObject.myConfigure.Form == null) return;
            myObject.Load();
            myObject.LoadRights();
            doLoadTabRights();
            doRead();
        }

        /// <summary>
        /// Only pages that implement IARTabPage receive the tab rights computed for this form's tab
        /// group.
        /// </summary>
        private void doLoadTabRights()
        {
            if (Page is IARTabPage)
            {
                IARTabPage p = (IARTabPage)Page;
                if (p != null)
                    p.TabSet(myObject.LoadRightsTab(TabGroup));
            }
        }

        /// <summary>
        /// Pushes the current field values and per-row overrides into the generated controls and
        /// refreshes computed labels and detail lists. It then sets the standard buttons from IsRow
        /// and the form-level overrides. Only visible fields are handled; layout-only types are
        /// skipped.
        /// </summary>
        private bool doRead()
        {
            if (isPopUp) return false;

            Label label;
            foreach (dtVS_FormFields f in myObject.myConfigure.Controls)
            {
                if (f.F_Visible)
                {
                    // The caption label, when found, is shown or hidden together with its control.
                    label = ((Label)FindControl("lbl" + f.F_FieldID.Trim()));
                    switch (f.F_ControlType_)
                    {
                        case dtVS_FormFields.eControlType.Symbol:
                        case dtVS_FormFields.eControlType.Line:
                        case dtVS_FormFields.eControlType.PageBreak:
                        case dtVS_FormFields.eControlType.Image:
                        case dtVS_FormFields.eControlType.PageInclude:
                            continue;
                        // A read-only label shows the field value for database fields and the
                        // static ControlSource text otherwise.
                        case dtVS_FormFields.eControlType.ReadLabel:
                            Bramero.Base.Controls.ARxLabel ll = (Bramero.Base.Controls.ARxLabel)FindControl("lbb" + f.F_FieldID.Trim());

                            if (ll != null)
                            {
                                if (f.CustomVisible > -1)
                                {
                                    ll.Visible = (f.CustomVisible == 0 ? 0 : 1) == 1;
                                    if (label != null) label.Visible = ll.Visible;
                                }
                                if (f.IsDBField)
                                    ll.ARxValue = f.Value;
                                else
                                    ll.ARxValue = f.F_ControlSource;
                            }
                            break;
                        case dtVS_FormFields.eControlType.ReadTextBox:
                            Bramero.Base.Controls.ARxTextBox la = (Bramero.Base.Controls.ARxTextBox)FindControl("lbt" + f.F_FieldID.Trim());
                            setControlInRead(la, label, f);
                            if (la != null)
                            {
                                if (f.IsDBField)
                                    la.ARxValue = f.Value;
                                else
                                    la.ARxValue = f.F_ControlSource;
                                // Read-only text boxes are forced read-only again after
                                // setControlInRead, which may have cleared the flag.
                                la.ARxReadOnly = true;
                            }
                            break;
                        case dtVS_FormFields.eControlType.Label:
                            Bramero.Base.Controls.ARxLabel l = (Bramero.Base.Controls.ARxLabel)FindControl("lbc" + f.F_FieldID.Trim());
                            if (l != null && f.F_ControlSource != "")
                            {
                                try
                                {
                                    // The label expression is evaluated again on each load, now
                                    // with all parameter sources, so it reflects the current row.
                                    string query = "SELECT (" + (f.F_ControlSource != "" ? f.F_ControlSource : "''") + ") as x";
                                    SqlParameter[] p = CreateParameters(query);

                                    if (myObject.myConfigure.InDebug)
                                        myObject.Tracer.Add(p, f.F_ControlSource, "lbc" + f.F_FieldID.Trim() + "_ReLoad");
                                    l.Text = Bramero.Tools.DataAccess.SqlHelper.ExecuteScalar(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, query, p).ToString();
                                }
                                catch (Exception e)
                                {
                                    myObject.myError.Add(e, f.F_FieldID.Trim() + "_ReLoad");
                                }
                            }
                            break;
                        case dtVS_FormFields.eControlType.TextBox:
                            Bramero.Base.Controls.ARxTextBox da = (Bramero.Base.Controls.ARxTextBox)FindControl("txt" + f.F_FieldID.Trim());
                            setControlInRead(da, label, f);
                            break;
                        case dtVS_FormFields.eControlType.NumericTextBox:
                            Bramero.Base.Controls.ARxNumericBox db = (Bramero.Base.Controls.ARxNumericBox)FindControl("ntx" + f.F_FieldID.Trim());
                            setControlInRead(db, label, f);
                            break;
                        case dtVS_FormFields.eControlType.DateEdit:
                            Bramero.Base.Controls.ARxDateEdit dc = (Bramero.Base.Controls.ARxDateEdit)FindControl("dtx" + f.F_FieldID.Trim());
                            setControlInRead(dc, label, f);
                            break;
                        case dtVS_FormFields.eControlType.DateStdEdit:
                            Bramero.Base.Controls.ARxDateEditStd dd = (Bramero.Base.Controls.ARxDateEditStd)FindControl("dts" + f.F_FieldID.Trim());
                            // The colour is reset first so that an override from a previous row
                            // does not linger. A later override wins, so the required colour
                            // replaces the read-only colour when both apply.
                            dd.BackColor = System.Drawing.Color.Empty;
                            dd.ReadOnly = f.F_ReadOnly;
                            if (f.CustomVisible > -1)
                            {
                                dd.Visible = (f.CustomVisible == 0 ? 0 : 1) == 1;
                                if (label != null)
                                    label.Visible = dd.Visible;
                            }
                            if (f.CustomReadOnly > -1)
                            {
                                dd.ReadOnly = (f.CustomReadOnly == 0 ? 0 : 1) == 1;
                                dd.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                            }
                            if (f.CustomRequire > -1)
                                dd.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);

                            // The value is set even when it is null, which clears the control for
                            // a new or empty row.
                            dd.ARxValue = f.Value;


                            if (!myObject.IsRow)
                            {
                                dd.ReadOnly = true;
                            }

                            break;
                        case dtVS_FormFields.eControlType.DropDownList:
                            Bramero.Base.Controls.ARxDropDownList dde = (Bramero.Base.Controls.ARxDropDownList)FindControl("ddl" + f.F_FieldID.Trim());
                            if (dde != null)
                            {
                                dde.ARxReadOnly = f.F_ReadOnly;
                                if (f.CustomVisible > -1)
                                {
                                    dde.Visible = (f.CustomVisible == 0 ? 0 : 1) == 1;
                                    if (label != null)
                                        label.Visible = dde.Visible;
                                }
                                if (f.CustomReadOnly > -1)
                                    dde.ARxReadOnly = (f.CustomReadOnly == 0 ? 0 : 1) == 1;
                                if (f.CustomRequire > -1)
                                    dde.ARxRequire = (f.CustomRequire == 0 ? 0 : 1) == 1;
                                // The list items were built at creation, so only the value, state
                                // and overrides change here.
                                dde.ARxValue = f.Value;
                                if (!myObject.IsRow)
                                {
                                    dde.ARxReadOnly = true;
                                }
                            }
                            break;
                        case dtVS_FormFields.eControlType.DropDownForDetails:
                            Bramero.Base.Controls.ARxDropDownList ddf = (Bramero.Base.Controls.ARxDropDownList)FindControl("ddd" + f.F_FieldID.Trim());
                            if (ddf != null)
                            {
                                ddf.ARxReadOnly = f.F_ReadOnly;
                                if (f.CustomVisible > -1)
                                {
                                    ddf.Visible = (f.CustomVisible == 0 ? 0 : 1) == 1;
                                    if (label != null)
                                        label.Visible = ddf.Visible;
                                }
                                if (f.CustomReadOnly > -1)
                                    ddf.ARxReadOnly = (f.CustomReadOnly == 0 ? 0 : 1) == 1;
                                if (f.CustomRequire > -1)
                                    ddf.ARxRequire = (f.CustomRequire == 0 ? 0 : 1) == 1;

                                // The detail list is queried again with the current row's
                                // parameters and then filled. The value is set after the items
                                // exist so the control can select the matching item.
                                if (f.F_ControlSource != "")
                                {
                                    DataSet ddfd = new DataSet();
                                    try
                                    {
                                        SqlParameter[] p = CreateParameters(f.F_ControlSource);

                                        if (myObject.myConfigure.InDebug)
                                            myObject.Tracer.Add(p, f.F_ControlSource, f.F_FieldID.Trim() + "_ReLoadList");

                                        Bramero.Tools.DataAccess.SqlHelper.FillDataset(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, f.F_ControlSource, ddfd, new string[] { "t" }, p);
                                        ddf.DataSource = ddfd.Tables[0];
                                        ddf.Items.Clear();
                                        // The first item has an empty value and shows the
                                        // localized blank text.
                                        ddf.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsg_Blank), ""));
                                        foreach (DataRow r in ddfd.Tables[0].Rows)
                                        {
                                            if (r.ItemArray.Length > 1)
                                                ddf.Items.Add(new ListItem(r[1].ToString(), r[0].ToString()));
                                            else
                                                ddf.Items.Add(new ListItem(r[0].ToString(), r[0].ToString()));
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        myObject.myError.Add(e, f.F_FieldID.Trim() + "_ReLoadList");
                                    }
                                }
                                ddf.ARxValue = f.Value;
                                if (!myObject.IsRow)
                                {
                                    ddf.ARxReadOnly = true;
                                }
                            }
                            break;
                        case dtVS_FormFields.eControlType.Popup:
                            Bramero.Base.Controls.ARxTextBoxPopup dp = (Bramero.Base.Controls.ARxTextBoxPopup)FindControl("pup" + f.F_FieldID.Trim());
                            setControlInRead(dp, label, f);
                            break;
                        case dtVS_FormFields.eControlType.TextMulti:
                            Bramero.Base.Controls.ARxTextMulti dt = (Bramero.Base.Controls.ARxTextMulti)FindControl("mtx" + f.F_FieldID.Trim());
                            setControlInRead(dt, label, f);
                            break;
                        case dtVS_FormFields.eControlType.CheckBox:
                            Bramero.Base.Controls.ARxCheckBox dchk = (Bramero.Base.Controls.ARxCheckBox)FindControl("chk" + f.F_FieldID.Trim());
                            setControlInRead(dchk, label, f);
                            break;
                        case dtVS_FormFields.eControlType.WYSIWYG:
                            FredCK.FCKeditorV2.FCKeditor dr = (FredCK.FCKeditorV2.FCKeditor)FindControl("wrd" + f.F_FieldID.Trim());
                            if (dr != null)
                            {
                                if (f.CustomVisible > -1)
                                {
                                    dr.Visible = (f.CustomVisible == 0 ? 0 : 1) == 1;
                                    if (label != null)
                                        label.Visible = dr.Visible;
                                }
                                // The editor gets an empty string for a null or database-null
                                // value.
                                dr.Value = (f.Value == null || f.Value == System.DBNull.Value) ? "" : f.Value.ToString();
                            }
                            break;
                        case dtVS_FormFields.eControlType.InsertFile:
                            Bramero.Base.Controls.ARxFile dfi = (Bramero.Base.Controls.ARxFile)FindControl("fib" + f.F_FieldID.Trim());
                            if (dfi != null)
                            {
                                dfi.BackColor = System.Drawing.Color.Empty;
                                if (f.CustomVisible > -1)
                                {
                                    dfi.Visible = (f.CustomVisible == 0 ? 0 : 1) == 1;
                                    if (label != null)
                                        label.Visible = dfi.Visible;
                                }
                                if (f.CustomReadOnly > -1)
                                {
                                    dfi.ARxReadOnly = (f.CustomReadOnly == 0 ? 0 : 1) == 1;
                                    dfi.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                }
                                // The file control gets the stored value as is; its path was fixed
                                // when the control was created.
                                dfi.ARxValue = f.Value;
                            }
                            break;
                        case dtVS_FormFields.eControlType.Hidden:
                            Bramero.Base.Controls.ARxHiddenField dh = (Bramero.Base.Controls.ARxHiddenField)FindControl("htx" + f.F_FieldID.Trim());
                            setControlInRead(dh, label, f);
                            // Hidden fields never show a caption, even when a visibility override
                            // would show one.
                            if (label != null)
                                label.Visible = false;
                            break;
                        default:
                            break;
                    }
                }
            }
            #region buttons
            // Buttons get visibility and enabled overrides, and their links are rebuilt from the
            // current row.
            foreach (dtVS_FormFields f in myObject.myConfigure.Buttons)
            {
                if (f.F_Visible)
                {
                    label = ((Label)FindControl("lbl_" + f.F_FieldID.Trim()));
                    switch (f.F_ControlType_)
                    {
                        case dtVS_FormFields.eControlType.ARxButton:
                            ARxButton bba = (ARxButton)FindControl("btn" + f.F_FieldID.Trim());

                            if (f.CustomVisible > -1)
                            {
                                bba.Visible = (f.CustomVisible == 0 ? 0 : 1) == 1;
                                if (label != null) label.Visible = bba.Visible;
                            }
                            if (f.CustomReadOnly > -1)
                            {
                                // Enabled only when CustomReadOnly is 0; any other value at or
                                // above 1 disables the button and gives it the read-only colour.
                                bba.Enabled = (f.CustomReadOnly == 0 ? 0 : 1) == 0;
                                bba.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);

                            }

                            break;
                        case dtVS_FormFields.eControlType.ReportButton:
                            ARxButtonHTML bbb = (ARxButtonHTML)FindControl("btr" + f.F_FieldID.Trim());
                            if (bbb != null)
                            {
                                if (f.CustomVisible > -1)
                                {
                                    bbb.Visible = (f.CustomVisible == 0 ? 0 : 1) == 1;
                                    if (label != null) label.Visible = bbb.Visible;
                                }
                                if (f.CustomReadOnly > -1)
                                {
                                    bbb.Enabled = (f.CustomReadOnly == 0 ? 0 : 1) == 0;
                                    bbb.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);

                                }

                                // Without a current key there is nothing to report on, so the
                                // click does nothing.
                                if (myObject.CurrentKey != "")
                                    bbb.ARxOnClick = "javascript:popUp('SimpleReport.aspx?FID=" + Uri.EscapeDataString(FormID) + "&ID=" + myObject.CurrentKey + "&R=" + Bramero.Base.BaseClass.Shareds.Base64Encode(f.F_ControlSource) + "',650,400);";
                                else
                                    bbb.ARxOnClick = "javascript:void(0);";
                            }
                            break;
                        case dtVS_FormFields.eControlType.LinkButton:
                            ARxButtonHTML bbc = (ARxButtonHTML)FindControl("bth" + f.F_FieldID.Trim());

                            if (f.CustomVisible > -1)
                            {
                                bbc.Visible = (f.CustomVisible == 0 ? 0 : 1) == 1;
                                if (label != null) label.Visible = bbc.Visible;
                            }

                            // The link target is the configured URL, or else the field's value,
                            // encoded for use inside a JavaScript string.
                            if (f.F_ControlSource != "")
                                bbc.ARxOnClick = "javascript:window.open('" + f.F_ControlSource + "');";
                            else
                                if (f.Value != null && f.Value.ToString() != "")
                                    bbc.ARxOnClick = "javascript:window.open('" + HttpUtility.JavaScriptStringEncode(f.Value.ToString()) + "');";
                            break;
                        default:
                            break;
                    }
                }
            }
            #endregion

            // Without a row only New is enabled; with a row, Save and Delete are also enabled.
            // Form-level overrides then apply.
            if (!myObject.IsRow)
            {
                btnAddNew.Enabled = true;
                btnSave.Enabled = false;
                btnDelete.Enabled = false;
            }
            else
            {
                btnAddNew.Enabled = true;
                btnSave.Enabled = true;
                btnDelete.Enabled = true;
            }

            // Each form-level override applies only above -1. ReadOnly 0 enables the button and
            // any other value disables it; Visible 0 hides it.
            if (myObject.myConfigure.Form.CustomNEWReadOnly > -1)
                btnAddNew.Enabled = (myObject.myConfigure.Form.CustomNEWReadOnly == 0 ? 0 : 1) == 0;
            if (myObject.myConfigure.Form.CustomNEWVisible > -1)
                btnAddNew.Visible = (myObject.myConfigure.Form.CustomNEWVisible == 0 ? 0 : 1) == 1;

            if (myObject.myConfigure.Form.CustomDELETEReadOnly > -1)
                btnDelete.Enabled = (myObject.myConfigure.Form.CustomDELETEReadOnly == 0 ? 0 : 1) == 0;
            if (myObject.myConfigure.Form.CustomDELETEVisible > -1)
                btnDelete.Visible = (myObject.myConfigure.Form.CustomDELETEVisible == 0 ? 0 : 1) == 1;

            if (myObject.myConfigure.Form.CustomSAVEReadOnly > -1)
                btnSave.Enabled = (myObject.myConfigure.Form.CustomSAVEReadOnly == 0 ? 0 : 1) == 0;
            if (myObject.myConfigure.Form.CustomSAVEVisible > -1)
                btnSave.Visible = (myObject.myConfigure.Form.CustomSAVEVisible == 0 ? 0 : 1) == 1;

            return true;
        }

        /// <summary>
        /// Copies values from the controls into the fields listed in ToWrite, using the same ID
        /// prefixes as CreateForm. Invisible fields and display-only types keep their current
        /// values.
        /// </summary>
        private void doWrite()
        {
            #region Write to dataset from controls

            foreach (dtVS_FormFields f in myObject.myConfigure.ToWrite)
            {
                if (f.F_Visible)
                {
                    switch (f.F_ControlType_)
                    {
                        case dtVS_FormFields.eControlType.Symbol:
                        case dtVS_FormFields.eControlType.Line:
                        case dtVS_FormFields.eControlType.PageBreak:
                        case dtVS_FormFields.eControlType.Image:
                        case dtVS_FormFields.eControlType.PageInclude:
                            continue;
                        // Read-only labels, read-only text boxes and computed labels have nothing
                        // the user could change, so their values are left alone.
                        case dtVS_FormFields.eControlType.ReadLabel:
                            break;
                        case dtVS_FormFields.eControlType.ReadTextBox:
                            break;
                        case dtVS_FormFields.eControlType.Label:
                            break;
                        case dtVS_FormFields.eControlType.TextBox:
                            Bramero.Base.Controls.ARxTextBox ta = ((Bramero.Base.Controls.ARxTextBox)FindControl("txt" + f.F_FieldID.Trim()));
                            setControlInWrite(ta, f);
                            break;
                        case dtVS_FormFields.eControlType.NumericTextBox:
                            Bramero.Base.Controls.ARxNumericBox tc = ((Bramero.Base.Controls.ARxNumericBox)FindControl("ntx" + f.F_FieldID.Trim()));
                            setControlInWrite(tc, f);
                            break;
                        case dtVS_FormFields.eControlType.DateEdit:
                            Bramero.Base.Controls.ARxDateEdit tb = ((Bramero.Base.Controls.ARxDateEdit)FindControl("dtx" + f.F_FieldID.Trim()));
                            setControlInWrite(tb, f);
                            break;
                        case dtVS_FormFields.eControlType.DateStdEdit:
                            Bramero.Base.Controls.ARxDateEditStd td = ((Bramero.Base.Controls.ARxDateEditStd)FindControl("dts" + f.F_FieldID.Trim()));
                            // These control types are not passed through setControlInWrite; their
                            // ARxValue or Value is read directly.
                            f.Value = td.ARxValue;
                            break;
                        case dtVS_FormFields.eControlType.DropDownList:
                            Bramero.Base.Controls.ARxDropDownList te = ((Bramero.Base.Controls.ARxDropDownList)FindControl("ddl" + f.F_FieldID.Trim()));
                            f.Value = te.ARxValue;
                            break;
                        case dtVS_FormFields.eControlType.DropDownForDetails:
                            Bramero.Base.Controls.ARxDropDownList tf = ((Bramero.Base.Controls.ARxDropDownList)FindControl("ddd" + f.F_FieldID.Trim()));
                            f.Value = tf.ARxValue;
                            break;
                        case dtVS_FormFields.eControlType.Popup:
                            Bramero.Base.Controls.ARxTextBoxPopup tg = ((Bramero.Base.Controls.ARxTextBoxPopup)FindControl("pup" + f.F_FieldID.Trim()));
                            setControlInWrite(tg, f);
                            break;
                        case dtVS_FormFields.eControlType.TextMulti:
                            Bramero.Base.Controls.ARxTextMulti th = ((Bramero.Base.Controls.ARxTextMulti)FindControl("mtx" + f.F_FieldID.Trim()));
                            setControlInWrite(th, f);
                            break;
                        case dtVS_FormFields.eControlType.CheckBox:
                            Bramero.Base.Controls.ARxCheckBox tj = ((Bramero.Base.Controls.ARxCheckBox)FindControl("chk" + f.F_FieldID.Trim()));
                            f.Value = tj.ARxValue;
                            break;
                        case dtVS_FormFields.eControlType.WYSIWYG:
                            FredCK.FCKeditorV2.FCKeditor tk = ((FredCK.FCKeditorV2.FCKeditor)FindControl("wrd" + f.F_FieldID.Trim())); 
                            f.Value = tk.Value;
                            break;
                        case dtVS_FormFields.eControlType.InsertFile:
                            Bramero.Base.Controls.ARxFile tl = ((Bramero.Base.Controls.ARxFile)FindControl("fib" + f.F_FieldID.Trim()));
                            f.Value = tl.ARxValue;
                            break;
                        case dtVS_FormFields.eControlType.Hidden:
                            Bramero.Base.Controls.ARxHiddenField tm = ((Bramero.Base.Controls.ARxHiddenField)FindControl("htx" + f.F_FieldID.Trim()));
                            f.Value = tm.ARxValue;
                            break;
                        default:
                            break;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Finds a generated control whose ID is the field's control type in lower case plus the
        /// field ID. This works where the type code equals the prefix, for example TXT gives "txt".
        /// Null when nothing matches or the control is not an IARxControl.
        /// </summary>
        private IARxControl FindARxControl(dtVS_FormFields f)
        {
            IARxControl c = null;
            object ob = FindControl(f.F_ControlType.ToLower() + f.F_FieldID.Trim());
            if (ob != null && ob is IARxControl)
                c = (IARxControl)ob;
            return c;
        }

        /// <summary>
        /// With defaults, the defaults are loaded and IsRow is set, so the controls become editable
        /// for a new record. Without defaults, every field's value and original value become null
        /// and IsRow is left as it was. Rights and controls are refreshed either way.
        /// </summary>
        private void doClear(bool withDefaults)
        {
            if (withDefaults)
            {
                myObject.LoadDefaults();
                myObject.IsRow = true;
            }

            foreach (dtVS_FormFields f in myObject.myConfigure.Fields)
            {
                if (!withDefaults)
                {
                    f.Value = null;
                    f.ValueOrg = null;
                }
            }

            myObject.LoadRights();
            doLoadTabRights();
            doRead();
        }


        /// <summary>
        /// Saves through myObject, passing this control. Rights and the controls are refreshed, and
        /// the datasets, tree and grid are reloaded so the lists show the change. The result of
        /// Save is returned.
        /// </summary>
        private bool doSave()
        {
            bool ret = myObject.Save(this);

            myObject.LoadRights();
            doLoadTabRights();
            doRead();

            doLoadDataset();
            doInitializeTree();
            doInitializeGrid();

            return ret;
        }

        /// <summary>
        /// After deleting, the key is reset and the lists are reloaded without the row. The form is
        /// then cleared without defaults, so no stale values remain.
        /// </summary>
        private void doDelete()
        {

            myObject.Delete();
            myObject.ResetPK();
            doLoadDataset();
            doInitializeTree();
            doInitializeGrid();

            doClear(false);

        }

        /// <summary>
        /// Loads the list table only when it is missing, then rebinds the grid's data source. With
        /// SQL paging the grid also needs the total row count to draw its pager.
        /// </summary>
        private void doBindGrid()
        {
            if (myObject.Dataset.Tables["List"] == null)
                myObject.LoadGridTable();

            // The data source is set only when the grid is shown and the table exists.
            if (myObject.myConfigure.Form.F_ShowGrid && myObject.Dataset.Tables["List"] != null)
                myGrid2.DataSource = myObject.Dataset.Tables["List"];

            if (Bramero.Base.Configuration.Configure.AllowSQLPaging)
            {
                myGrid2.ARxTotalRows = myObject.TotalRows;
            }
        }

        /// <summary>
        /// Sets up the grid from configuration and state. Visibility follows F_ShowGrid, or the
        /// popup copy in the popup. Sort, page, selection and quick filters come from myObject. The
        /// columns are rebuilt from the grid column list on each call, then the grid is bound.
        /// </summary>
        private void doInitializeGrid()
        {
            if (myObject.myConfigure.Form == null) return;

            if (isPopUp)
                myGrid2.Visible = myObject.myConfigure.Form.F_ShowGrid_;
            else
                myGrid2.Visible = myObject.myConfigure.Form.F_ShowGrid;
            if (myGrid2.Visible)
            {
                // Keeps the data-spy list in step with the spy stored in myObject.
                ddlDataSpy.SelectedValue = myObject.DataspyKey;

                myGrid2.ARxAlowQuickFilter = myObject.myConfigure.Form.F_AllowQuickFilter;
                if (myGrid2.ARxAlowQuickFilter) 
                {
                    myGrid2.ARxShowQuickFilter = myObject.ShowQuickFilter;
                }
                // The custom record-count prompt, when set, replaces the default; {0} is the place
                // for the count.
                myGrid2.ARxRecordCountPrompt = myObject.myConfigure.Form.F_AltRecCountPrompt != null && myObject.myConfigure.Form.F_AltRecCountPrompt != "" ? myObject.myConfigure.Form.F_AltRecCountPrompt : "Rekordów {0}";
                myGrid2.ARxSortExpression = myObject.OrderBy;
                myGrid2.ARxSortDirection = myObject.OrderByDirection;
                myGrid2.ARxTotalRows = myObject.TotalRows;
                myGrid2.ARxRemoveHTMLTag = myObject.myConfigure.Form.F_RemHTMLTag;
                // Stored quick filters are put back only when the grid shows them and has none of
                // its own, so filters the user just typed are not overwritten.
                if (myObject.CurremtQuickFilter != null && myGrid2.ARxShowQuickFilter && myGrid2.quickFilters.Length == 0 && myObject.CurremtQuickFilter.Length > 0)
                {
                    myGrid2.quickFilters = myObject.CurremtQuickFilter;
                }

                if (myObject.myConfigure.Form.F_AllowExcelExport)
                {
                    myGrid2.ARxExportPage = "ExportEx.aspx?FID=" + Uri.EscapeDataString(FormID);
                }

                if (myObject.myConfigure.Form.F_AllowPagging)
                {
                    myGrid2.ARxPageIndex = myObject.CurrentPage;
                    myGrid2.ARxAllowPaging = true;
                    // A page size of 0 means 50 rows.
                    myGrid2.ARxPageSize = myObject.myConfigure.Form.F_PageSize == 0 ? 50 : myObject.myConfigure.Form.F_PageSize;
                }
                myGrid2.SelectedKeyValue = myObject.CurrentSelectedKey;
                // A negative width fills the container at 100%, 0 gives 400 pixels, and any other
                // value is used in pixels; height follows the same rule with 300 for 0.
                if (myObject.myConfigure.Form.F_GridWidth < 0)
                    myGrid2.ARxWidth = new Unit(100, UnitType.Percentage);
                else
                    myGrid2.ARxWidth = myObject.myConfigure.Form.F_GridWidth == 0 ? 400 : myObject.myConfigure.Form.F_GridWidth;

                if (myObject.myConfigure.Form.F_GridHeight < 0)
                    myGrid2.ARxHeight = new Unit(100, UnitType.Percentage);
                else
                    myGrid2.ARxHeight = myObject.myConfigure.Form.F_GridHeight == 0 ? 300 : myObject.myConfigure.Form.F_GridHeight;
                myGrid2.ARxMultiSelect = myObject.myConfigure.Form.F_MultiSelect;
                if (myObject.Dataset.Tables.Count > 0)
                {
                    // Columns are cleared before the loop so repeated calls do not add the same
                    // columns twice.
                    myGrid2.ClearColumns();
                    if (myObject.myConfigure.Form.F_GridHeaderHeight > 1)
                        myGrid2.ARxHeaderHeight = myObject.myConfigure.Form.F_GridHeaderHeight;

                    // The key fields are the primary-key list, so SelectedKeyValue holds
                    // ';'-separated key values in that order.
                    myGrid2.KeyField = myObject.PKLists;
                    myGrid2.DataSource = null;
                    // The data source is set to null first so the grid takes the current list
                    // table again.
                    myGrid2.DataSource = myObject.Dataset.Tables["List"];

                    if (myObject.myConfigure.GridColumns.Length > 0)
                    {
                        foreach (dtVS_FormFields r in myObject.myConfigure.GridColumns)
                        {
                            ARxGridColumn c = new ARxGridColumn();
                            c.FieldName = r.F_FieldName;
                            c.AllowFilter = r.F_AllowFilter;
                            c.AllowSorting = r.F_AllowSort;
                            // The grid caption falls back to the field caption, and a zero column
                            // width falls back to the caption width.
                            c.HeaderText = r.F_GridColCaption != null && r.F_GridColCaption != "" ? r.F_GridColCaption : r.F_Caption;
                            c.HeaderWidth = r.F_GridColWidth == 0 ? r.F_CaptionWidth : r.F_GridColWidth;
                            c.DataFormatString = r.F_DisplayGridFormat;
                            c.ColumnIndex = r.F_GridColIndex;
                            c.Align = r.F_GridAllign_;
                            c.FieldType = r.F_ControlType;
                            myGrid2.AddColumn(c);
                        }
                    }
                    myGrid2.DataBind();
                }
            }
        }

        /// <summary>
        /// Loads only the tables for the views the form shows: list, tree and timeline.
        /// </summary>
        private void doLoadDataset()
        {
            if (myObject == null || myObject.myConfigure.Form == null) return;
            if (myObject.myConfigure.Form.F_ShowGrid) myObject.LoadGridTable();
            if (myObject.myConfigure.Form.F_ShowTree) myObject.LoadTreeTable();
            if (myObject.myConfigure.Form.F_ShowTLine) myObject.LoadTLTable();
        }

        private void doBindTree()
        {
        }


        /// <summary>
        /// Sets up the tree from configuration and loads its top level. Missing parent, key or
        /// description settings are recorded as errors but do not stop the build, and a failure
        /// while loading nodes is recorded under doBindTree.
        /// </summary>
        private void doInitializeTree()
        {
            if (myObject.myConfigure.Form == null) return;

            // In the popup the tree follows the popup copy of the show flag set by isPopUpCheck.
            if (isPopUp)
                myTree.Visible = myObject.myConfigure.Form.F_ShowTree_;
            else
                myTree.Visible = myObject.myConfigure.Form.F_ShowTree;

            if (myTree.Visible)
            {

                if (myObject.myConfigure.Form.F_TreeWidth < 0)
                    myTree.ARxWidth = new Unit(100, UnitType.Percentage);
                else
                    myTree.ARxWidth = myObject.myConfigure.Form.F_TreeWidth == 0 ? 400 : myObject.myConfigure.Form.F_TreeWidth;

                if (myObject.myConfigure.Form.F_TreeHeight < 0)
                    myTree.ARxHeight = new Unit(100, UnitType.Percentage);
                else
                    myTree.ARxHeight = myObject.myConfigure.Form.F_TreeHeight == 0 ? 300 : myObject.myConfigure.Form.F_TreeHeight;
                myTree.ARxScrollBars = ScrollBars.Auto;
                myTree.ShowLines = true;

                // With a grid, node keys are the tree ID alone, so selecting a node filters the
                // grid. Without a grid, node keys are the primary keys, so selecting a node loads
                // that row.
                if (myObject.myConfigure.Form.F_ShowGrid)
                    myTree.ARxPKList = myObject.myConfigure.Form.F_FieldTreeID + ";";
                else
                    myTree.ARxPKList = myObject.PKLists;

                myTree.Nodes.Clear();

                if (myObject.myConfigure.Form.F_FieldTreeParentID == "") myObject.myError.Add(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsgError_TreeMustHaveParentSettings), "doBindTree");
                if (myObject.myConfigure.Form.F_FieldTreeID == "") myObject.myError.Add(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsgError_TreeMustHaveKeySettings), "doBindTree");
                if (myObject.myConfigure.Form.F_FieldTreeDescription == "") myObject.myError.Add(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.UserMsgError_TreeMustHaveDescriptionSettings), "doBindTree");

                try
                {
                    doLoadChilds(null);
                }
                catch (Exception e)
                {
                    myObject.myError.Add(e, "doBindTree");
                }
            }
        }

        /// <summary>
        /// Adds one level of nodes from the loaded Tree table. With no node, the roots are read and
        /// the tree is cleared; otherwise the given node's children replace its current children.
        /// </summary>
        private void doLoadChilds(ARxTreeNode n)
        {
            DataRow[] drs;
            if (n == null)
            {
                // Roots are the rows whose parent field is NULL, or equal to F_TreeNullValue when
                // that is set. That value is inserted as written, so F_TreeNullValue "0" gives
                // "PARENT=0".
                drs = myObject.Dataset.Tables["Tree"].Select(myObject.myConfigure.Form.F_FieldTreeParentID + (myObject.myConfigure.Form.F_TreeNullValue == "" || myObject.myConfigure.Form.F_TreeNullValue == null ? " IS NULL" : "=" + myObject.myConfigure.Form.F_TreeNullValue));
                myTree.Nodes.Clear();
            }
            else
            {
                // Single quotes in the parent value are doubled for the filter, so O'Hara is
                // matched as 'O''Hara'.
                drs = myObject.Dataset.Tables["Tree"].Select(myObject.myConfigure.Form.F_FieldTreeParentID + " = '" + n.Value.ToString().Replace("'", "''") + "'");
                n.ChildNodes.Clear();
            }

            foreach (DataRow r in drs)
            {
                ARxTreeNode nr = new ARxTreeNode();
                nr.ARxItemKey = getKeyValue(r);
                nr.Value = r[myObject.myConfigure.Form.F_FieldTreeID].ToString();
                nr.Text = r[myObject.myConfigure.Form.F_FieldTreeDescription].ToString();
                if (n == null)
                    myTree.Nodes.Add(nr);
                else
                    n.ChildNodes.Add(nr);
                // Each new node is expanded; its own children are added only when it is selected.
                nr.Expand();
            }

        }

        /// <summary>
        /// Builds a node key from the values of the ARxPKList columns, each followed by ';'. For
        /// ARxPKList "ID;" and ID 7 the key is "7;", the same format the grid uses.
        /// </summary>
        private string getKeyValue(DataRow r)
        {
            string key = "";
            string[] a = myTree.ARxPKList.Split(';');
            foreach (string b in a)
                if (b != "")
                    key += r[b].ToString() + ";";
            return key;
        }

        private void doBindTLine()
        {            
        }

        /// <summary>
        /// Sets up the timeline when the form enables it. Size follows the grid settings, the date
        /// range comes from the registered variables, and column mapping comes from the timeline
        /// field configuration. The timeline is bound to the TLine table.
        /// </summary>
        private void doInitializeTLine()
        {
            if (myObject.myConfigure.Form == null) return;

            if (myObject.myConfigure.Form.F_ShowTLine)
            {
                myTLine.Visible = true;
                // A negative width fills the container at 100% and 0 gives 400; for height, 0
                // gives 300 pixels, a positive value is used in pixels and a negative one gives
                // 100%.
                if (myObject.myConfigure.Form.F_GridWidth < 0)
                    myTLine.Width = new Unit(100, UnitType.Percentage);
                else
                    myTLine.Width = myObject.myConfigure.Form.F_GridWidth > 0 ? myObject.myConfigure.Form.F_GridWidth : 400;
                if (myObject.myConfigure.Form.F_GridHeight == 0)
                    myTLine.Height = new Unit(300, UnitType.Pixel);
                else
                    myTLine.Height = myObject.myConfigure.Form.F_GridHeight > -1 ? (Unit)myObject.myConfigure.Form.F_GridHeight : new Unit(100, UnitType.Percentage);
                if (myObject.myConfigure.Form.F_TLGroupWidth > 0)
                    myTLine.ARxGroupWidth = myObject.myConfigure.Form.F_TLGroupWidth;

                // The visible date range comes from the @RV_TLDATEFROM and @RV_TLDATETO variables;
                // an empty value falls back to a fixed built-in date.
                Bramero.Vision.Lib.Configure.sQueryStringField a = myObject.getOtherField("@RV_TLDATEFROM");
                string tmpDateFrom = a.Value.ToString();
                if (tmpDateFrom != "")
                    myTLine.ARxDateStart = DateTime.Parse(tmpDateFrom.ToString());
                else
                    myTLine.ARxDateStart = new DateTime(2008, 9, 1);

                Bramero.Vision.Lib.Configure.sQueryStringField b = myObject.getOtherField("@RV_TLDATETO");
                string tmpDateTo = b.Value.ToString();
                if (tmpDateTo != "")
                    myTLine.ARxDateEnd = DateTime.Parse(tmpDateTo.ToString());
                else
                    myTLine.ARxDateEnd = new DateTime(2008, 9, 30);

                // Each data column of the timeline is mapped only when its field is configured
                // with a field name.
                if (myObject.myConfigure.TLineFields.ItemDateFrom != null && myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldName != null)
                    myTLine.ARxFieldStart = myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldName;
                if (myObject.myConfigure.TLineFields.ItemDateTo != null && myObject.myConfigure.TLineFields.ItemDateTo.F_FieldName != null)
                    myTLine.ARxFieldEnd = myObject.myConfigure.TLineFields.ItemDateTo.F_FieldName;
                if (myObject.myConfigure.TLineFields.Description != null && myObject.myConfigure.TLineFields.Description.F_FieldName != null)
                    myTLine.ARxFieldDesc = myObject.myConfigure.TLineFields.Description.F_FieldName;

                if (myObject.myConfigure.TLineFields.ItemBGColor != null && myObject.myConfigure.TLineFields.ItemBGColor.F_FieldName != null)
                    myTLine.ARxFieldItemBGColor = myObject.myConfigure.TLineFields.ItemBGColor.F_FieldName;
                if (myObject.myConfigure.TLineFields.ItemBGColorStart != null && myObject.myConfigure.TLineFields.ItemBGColorStart.F_FieldName != null)
                    myTLine.ARxFieldItemBGColorStart = myObject.myConfigure.TLineFields.ItemBGColorStart.F_FieldName;
                if (myObject.myConfigure.TLineFields.ItemBGColorStop != null && myObject.myConfigure.TLineFields.ItemBGColorStop.F_FieldName != null)
                    myTLine.ARxFieldItemBGColorStop = myObject.myConfigure.TLineFields.ItemBGColorStop.F_FieldName;

                // The standard fields are set only when start, end and description are all
                // configured, in that order. myTLine_ItemChanged copies them back by position.
                if (myObject.myConfigure.TLineFields.Description != null && myObject.myConfigure.TLineFields.ItemDateFrom != null && myObject.myConfigure.TLineFields.ItemDateTo != null)
                {
                    sTLineItem columnFieldDescription = new sTLineItem(myObject.myConfigure.TLineFields.Description.F_FieldID);
                    columnFieldDescription.Caption = myObject.myConfigure.TLineFields.Description.F_Caption;
                    columnFieldDescription.Type = myObject.myConfigure.TLineFields.Description.F_ControlType;
                    sTLineItem[] columnFields = new sTLineItem[] {new sTLineItem(myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldID), 
                                                                    new sTLineItem(myObject.myConfigure.TLineFields.ItemDateTo.F_FieldID),
                                                                    columnFieldDescription};
                    
                    myTLine.FieldsStd = columnFields;
                }
                // The key fields are the primary-key list, matching the split done in the timeline
                // handlers.
                myTLine.KeyField = myObject.PKLists;

                if (myObject.myConfigure.TLineColumns.Length > 0)
                {
                    foreach (dtVS_FormFields r in myObject.myConfigure.TLineColumns)
                    {
                        ARxTLColumn c = new ARxTLColumn();
                        c.DataField = r.F_FieldName;
                        c.HeaderText = r.F_GridColCaption != null && r.F_GridColCaption != "" ? r.F_GridColCaption : r.F_Caption;
                        c.Width = r.F_GridColWidth == 0 ? r.F_CaptionWidth : r.F_GridColWidth;
                        // Tree-header and tree-item columns add their widths to the group width.
                        // An explicit F_TLGroupWidth is applied again after the loop, so it
                        // replaces the computed sum.
                        if (r.F_TLType_ == ARxTLColumn.eTLineFieldType.TreeViewHeader || r.F_TLType_ == ARxTLColumn.eTLineFieldType.TreeViewItem)
                            myTLine.ARxGroupWidth += c.Width.Value;
                        
                        c.DataFormatString = r.F_DisplayGridFormat;
                        c.ColumnIndex = r.F_GridColIndex;
                        c.Align = r.F_GridAllign_;
                        c.ControlType = r.F_ControlType;
                        c.FieldType = r.F_TLType_;
                        myTLine.Columns.Add(c);
                    }
                }
                if (myObject.myConfigure.Form.F_TLGroupWidth > 0)
                    myTLine.ARxGroupWidth = myObject.myConfigure.Form.F_TLGroupWidth;
                myTLine.DataSource = myObject.Dataset.Tables["TLine"];
            }
        }

        /// <summary>
        /// Maps a control type code to an empty value: "" for text and popup, 0 for int and
        /// numeric, and null for date and any other code.
        /// </summary>
        private object getDefaultValue(string type)
        {
            #region object type
            object o = null;
            switch (type)
            {
                case "TXT":
                case "PUP":
                    o = "";
                    break;
                case "int":
                    o = 0;
                    break;
                case "DTX":
                    o = null;
                    break;
                case "NTX":
                    o = 0;
                    break;
                default:
                    break;

            }
            #endregion

            return o;
        }

        /// <summary>
        /// Builds SQL parameters from myObject's sources: fields when requested, original values,
        /// registered, query-string and system variables. It then adds one for each unbound field
        /// found among the generated controls. The 'fields' flag chooses between the field source
        /// and none.
        /// </summary>
        private SqlParameter[] CreateParameters(string Query, bool fields, bool orgfields, bool unbound, bool registervariable, bool qsvariable, bool systemvariable)
        {
            SqlParameter[] p = myObject.CreateParameters(Query, fields ? Bramero.Vision.Lib.myObject.eArrSource.Fields : Bramero.Vision.Lib.myObject.eArrSource.NONE, orgfields, false, registervariable, qsvariable, systemvariable);

            for (int i = 0; i < myObject.myConfigure.Fields.Length; i++)
            {
                if (myObject.myConfigure.Fields[i].F_FieldName == "")
                {
                    // Fields with no database column whose type code does not start with "B" are
                    // read from their controls. For example, an unbound text field QTY holding 5
                    // adds @QTY with value 5, and a null value is sent as DBNull.
                    if (unbound && myObject.myConfigure.Fields[i].F_ControlType.Substring(0, 1) != "B")
                    {
                        IARxControl x = FindARxControl(myObject.myConfigure.Fields[i]);
                        if (x != null)
                        {
                            object val = (object)FindARxControl(myObject.myConfigure.Fields[i]).ARxValue;

                            // The array grows by one for each unbound parameter, so the order
                            // follows the field configuration.
                            Array.Resize(ref p, p.Length + 1);
                            p[p.Length - 1] = new SqlParameter("@" + myObject.myConfigure.Fields[i].F_FieldID, val == null ? System.DBNull.Value : val);
                        }
                    }
                }
            }
            return p;
        }

        /// <summary>
        /// Uses every parameter source, including unbound control values and original values.
        /// </summary>
        private SqlParameter[] CreateParameters(string Query)
        {
            return CreateParameters(Query, true, true, true, true, true, true);
        }

        #endregion

        /// <summary>
        /// A link filter handed over in Session as ADDWHERE is taken on the first load only and
        /// removed, so it applies to this form once and not to later pages.
        /// </summary>
        private void LinkWhereSet()
        {
            if (!IsPostBack && Page.Session["ADDWHERE"] != null)
            {
                myObject.LinkWhere = Page.Session["ADDWHERE"].ToString();
                Page.Session.Remove("ADDWHERE");
            }
        }

        /// <summary>
        /// Drops the link filter and clears the record-count label, so a search or data-spy choice
        /// replaces a filter that came from a link.
        /// </summary>
        private void LinkWhereClear()
        {
            myObject.LinkWhere = "";
            lblSRecordCount.Text = "";
            lblSRecordCount.ToolTip = "";
        }

        /// <summary>
        /// A manual search replaces any link filter. The chosen field, value and type (0 to 6 from
        /// the filter-type list) become CurrentFilter, and the list, grid and tree are reloaded.
        /// </summary>
        protected void btnSearch_Click(object sender, ImageClickEventArgs e)
        {
            LinkWhereClear();

            myObject.CurrentFilter.FieldName = ddlFilterField.SelectedValue.ToString();
            myObject.CurrentFilter.FieldValue = txtFilterValue.Text;
            myObject.CurrentFilter.Type = int.Parse(ddlFilterType.SelectedValue.ToString());

            doLoadDataset();
            doInitializeGrid();
            doInitializeTree();
        }

        /// <summary>
        /// A new spy choice replaces any link filter; an empty choice clears the spy. The list,
        /// grid and tree are then reloaded.
        /// </summary>
        protected void ddlDataSpy_SelectedIndexChanged(object sender, EventArgs e)
        {
            LinkWhereClear();
            if (ddlDataSpy.ARxValue != null && ddlDataSpy.ARxValue.ToString() != "")
            {
                myObject.DataspyKey = ddlDataSpy.ARxValue.ToString();
            }
            else
                myObject.DataspyKey = "";
            
            doLoadDataset();
            doInitializeGrid();
            doInitializeTree();

        }

        /// <summary>
        /// When the form names an update object, the saved row's key values are copied into that
        /// form's state: field values, QuickParam and the selected key. That form's row is then
        /// reloaded. The tree key is also set unless that form has F_LGT.
        /// </summary>
        public void UpdateMaster()
        {
            #region fill Master condolidated QsV
            if (myObject.myConfigure.Form.F_UpdateObject != null && myObject.myConfigure.Form.F_UpdateObject != "")
            {
                Bramero.Vision.Lib.myObject mO = (Bramero.Vision.Lib.myObject)Session[myObject.myConfigure.Form.F_UpdateObject];
                if (mO != null)
                {
                    string newPK = "";
                    // Keys are taken by the update object's primary-key names and read from this
                    // form's values under the same names. For a key list "ORDER_ID;" and ORDER_ID
                    // 42, the new key is "42;".
                    string[] keyList = mO.PKLists.Split(';');
                    foreach (string key in keyList)
                    {
                        if (key != "")
                        {
                            newPK += myObject.getValue(key).ToString() + ";";
                            mO.setValue(key, myObject.getValue(key));
                            mO.setQuickParamValue(key, myObject.getValue(key));
                        }
                    }
                    mO.CurrentSelectedKey = newPK;
                    if (!mO.myConfigure.Form.F_LGT)
                    {
                        mO.CurrentTreeSelectedKey = newPK;
                    }
                    mO.Load();
                }
            }
            #endregion
        }

        /// <summary>
        /// Resolves registered variables of type NULL. A name starting with '#' is read from
        /// another form's state, any other name is used as the literal value, and an empty name
        /// gives null. Variables of type TREE are left alone here; myTree_SelectedNodeChanged sets
        /// those.
        /// </summary>
        public void RegisterVariable()
        {
            #region fill RegV
            for (int i = 0; i < myObject.myConfigure.RegisteredVariable.Length; i++)
            {
                try
                {
                    if (myObject.myConfigure.RegisteredVariable[i].Type == Bramero.Vision.Lib.Configure.sQueryStringFieldType.NULL)
                    {
                        if (myObject.myConfigure.RegisteredVariable[i].QFieldName != "")
                        {
                            if (myObject.myConfigure.RegisteredVariable[i].QFieldName.Substring(0, 1) == "#")
                            {
                                myObject.myConfigure.RegisteredVariable[i].Value = GetValueFromObject(myObject.myConfigure.RegisteredVariable[i].QFieldName).ToString();
                            }
                            else
                                myObject.myConfigure.RegisteredVariable[i].Value = myObject.myConfigure.RegisteredVariable[i].QFieldName.ToString();
                        }
                        else
                            myObject.myConfigure.RegisteredVariable[i].Value = null;
                    }
                }
                catch (Exception)
                {
                    // A failed lookup, such as a missing form or field, leaves a NULL-type
                    // variable with null instead of an old value.
                    if (myObject.myConfigure.RegisteredVariable[i].Type == Bramero.Vision.Lib.Configure.sQueryStringFieldType.NULL)
                        myObject.myConfigure.RegisteredVariable[i].Value = null;
                }
            }
            #endregion
        }


    }
}
