/*
 * Hosts one data-entry form, chosen by form code, with a record editor and optional grid, tree,
 * timeline, filter bar and admin panel. Page_Load translates captions, stops when there is no form
 * code, wires the navigation events on every request, then builds the form, loads data and sets up
 * the navigation controls. On the first request it reads the query string, opens the first record
 * and may run startup commands. Each navigation event turns the chosen key into QuickParam entries
 * and calls doLoad. All of this state lives in one myObject2 kept in Session under the form code,
 * and errors collected during the request are shown in OnPreRender.
 */
using Bramero.Base.BaseClass;
using Bramero.Vision.Lib.Data;
using Bramero.Vision.Lib;

using System.Web;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using Bramero.Base.Controls;
using Bramero.Base.Controls.Support;
using System.ComponentModel;
using AjaxControlToolkit;
using System.Collections;
using Shareds = Bramero.Base.BaseClass.Shareds;

namespace Bramero.Vision
{
    public partial class Simple3 : VisionBaseControl, ISimple
    {

        bool pWrite;
        /// <summary>
        /// Set to true by isPopUpCheck only when the page script is popup2.aspx or popup3.aspx;
        /// Page_Load then makes a grid row double-click call the client function selectc().
        /// </summary>
        protected bool isPopUp = false;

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
        protected ModalPopupExtender ModalPopupExtender1;
        protected HtmlTableRow trPopUpButtons;
        protected ARxButton ARxPopUpGridShow;
        protected ARxButton ARxPopUpTreeShow;
        protected UpdatePanel up0;
        protected PlaceHolder ph0;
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
        protected UpdatePanel up3;
        protected ARxDropDownList ddlFilterField;
        protected UpdatePanel up4;
        protected ARxDropDownList ddlFilterType;
        protected UpdatePanel up5;
        protected ARxTextBox txtFilterValue;
        protected UpdatePanel up;
        protected ImageButton btnSearch;
        protected ImageButton btnSearchClear;
        protected UpdateProgress UpdateProgress3;
        protected UpdatePanel upF;
        protected PlaceHolder phF;
        protected UpdateProgress UpdateProgress1;
        protected UpdateProgress UpdateProgress2;
        protected UpdatePanel upNav;
        protected ARxTree myTree;
        protected ARxTimeLine myTLine;
        public ARxGridGV2 myGrid2;
        protected UpdatePanel upA2;
        protected PlaceHolder phA2;
        protected UpdatePanel upError;
        protected Label lblError;
        protected UpdatePanel upB;
        protected ARxButton btnAddNew;
        protected ARxButton btnDelete;
        protected ARxButton btnSave;
        protected Label lblOperationInfo;
        protected PlaceHolder phB;
        protected PlaceHolder phDebugB;
        protected Panel pnlScroll;
        protected UpdatePanel upMain;
        protected PlaceHolder phMain;
        protected PlaceHolder phD;
        protected PlaceHolder phE;
        protected PlaceHolder phDebug;
        protected Literal litJavaScriptPnlScrollHeight;

        /// <summary>
        /// The order of steps matters: handlers must be attached before postback events fire, and
        /// the form and dataset must exist before the grid, tree and timeline are set up or the
        /// first record is loaded.
        /// </summary>
        protected new void Page_Load(object sender, System.EventArgs e)
        {

            // Asking for a postback reference makes the page emit its client postback script even
            // when no other control requires it.
            Page.ClientScript.GetPostBackEventReference(this, string.Empty);

            // Captions are translated before the form-code check, so the buttons have text even
            // when the method returns early.
            doTranslate();
            // FormID is empty when there is no FID parameter and tmpFormID is empty, or when a
            // child control's parent has no child form; in the second case the getter also hides
            // the control.
            if (FormID == "")
                return;

            doLoadDdlFilterType();

            // Only the instance whose ID is exactly "Simple3" gets the absolutely positioned admin
            // panel.
            if (this.ID == "Simple3")
                pnlAdmin.Attributes.Add("style", "position:absolute; top:25px; left:5px; z-index: 1000000;");

            // These headers stop the browser from caching the page, so Back or Refresh requests it
            // again.
            Response.CacheControl = "no-cache";
            Response.AddHeader("Pragma", "No-Cache");
            Response.Expires = -1;

            // Both labels are cleared on every request so a message from an earlier postback is
            // not shown again.
            lblError.Text = "";
            lblOperationInfo.Text = "";

            myObject.OperationInfo = new System.Text.StringBuilder();
            // In SLAVE apps the admin panel follows the debug flag; otherwise it is shown to users
            // whose upper-cased group matches AdminGroupID, and for everyone else it keeps its
            // markup or ViewState visibility.
            if (mySettings.APP_TYPE == mySettings.eAppType.SLAVE)
                pnlAdmin.Visible = myObject.myConfigure.InDebug;
            else if (this.LoginUser.GroupID.ToUpper() == mySettings.AdminGroupID)
                pnlAdmin.Visible = true;

            LinkWhereSet();

            if (myObject.myConfigure.InDebug)
            {
                lblAQueryString.Text = "QUERYSTRING = " + Request.QueryString.ToString();
                btnReset.Visible = true;
            }
            else if (Request.QueryString["RESET"] != null)
            {
                btnReset.Visible = true;
            }
            // The application-wide RESET flag is consumed by the first request that sees it: that
            // session and ViewState are cleared and the flag is removed, so only one session is
            // reset. Clearing Session also drops this form's myObject2, and the next read of
            // myObject builds a new one.
            if (Application["RESET"] != null)
            {
                Session.Clear();
                ViewState.Clear();
                Application["RESET"] = null;
            }
            // Runs after the reset so the popup flags are written onto the object that the rest of
            // the request uses.
            isPopUpCheck();

            //Add Events Handles
            myTree.SelectedNodeChanged += new EventHandler(myTree_SelectedNodeChanged);
            // Event wiring is not kept between requests, so the grid and timeline handlers are
            // attached again on every load before events are raised.
            myGrid2.Click += new EventHandler(myGrid2_Click);
            myGrid2.QuickFilterClick += new EventHandler(myGrid2_QuickFilterClick);
            myGrid2.ShowQuickFilterClick += new EventHandler(myGrid2_ShowQuickFilterClick);
            myGrid2.PageChanged += new PageChangedHandler(myGrid2_PageChanged);
            myGrid2.SortChange += new EventHandler(myGrid2_SortChange);

            myTLine.ItemChanged += new EventHandler(myTLine_ItemChanged);
            myTLine.ItemClick += new EventHandler(myTLine_ItemClick);
            myTLine.ItemAdd += new EventHandler(myTLine_ItemAdd);
            // In popup pages a row double-click calls selectc() on the client instead of only
            // selecting the row.
            if (isPopUp)
                myGrid2.RowOnDblClick = "selectc();";

            // On postback the grid is bound to its stored data before the form is rebuilt, so grid
            // events raised later in the request can find their rows.
            if (IsPostBack)
                doBindGrid();

            if (!IsPostBack)
                doLoadFilterDropDown();
            // Query-string and registered variables are set up before CreateForm and the data
            // load, which may read them.
            RegistrQSVariable();
            RegisterVariable();
            CreateForm();
            doReadFilters();
            doLoadDataset();
            doInitializeTree();
            doInitializeGrid();
            doInitializeTLine();
            if (!IsPostBack)
            {
                // QuickParam may still hold keys from an earlier visit to the same form in this
                // session, so it is emptied before the query string is read.
                myObject.myConfigure.QuickParam.Clear();
                doReadQuerystring();

                // Forms that show a grid open their record through the same path as a user
                // clicking a grid row; other forms load directly.
                if (myObject.myConfigure.Form != null && myObject.myConfigure.Form.F_ShowGrid) 
                    myGrid2_Click(myGrid2, EventArgs.Empty);
                else
                    doLoad();

                if (myObject.myConfigure.Form != null && myObject.myConfigure.Form.F_StartupCmd != null && myObject.myConfigure.Form.F_StartupCmd!="")
                {
                    // execute startup cmd...
                    dtVS_FormFields.sCommand[] cmds = myObject.myConfigure.Form.Options_GetStartupCommands();
                    // Startup commands run in their listed order, and the first one for which
                    // RunCommand returns false stops the rest and ends Page_Load.
                    for (int i = 0; i < cmds.Length; i++)
                    {
                        if (!RunCommand(cmds[i]))
                            return;
                    }
                }
            }

        }

        /// <summary>
        /// A new sort order goes back to the first page, reloads the grid table with the grid's
        /// sort expression and direction, then rebinds the grid and refreshes tab rights.
        /// </summary>
        void myGrid2_SortChange(object sender, EventArgs e)
        {
            myObject.CurrentPage = 0;
            myObject.OrderBy = myGrid2.ARxSortExpression;
            myObject.OrderByDirection = myGrid2.ARxSortDirection;
            myObject.LoadGridTable();
            doInitializeGrid();
            doLoadTabRights();
        }

        /// <summary>
        /// Sets captions and tooltips in the logged-in user's language; the delete button gets a
        /// client confirm dialog that cancels the postback when the user says no.
        /// </summary>
        private void doTranslate()
        {
           
            ARxPopUpGridShow.Text = mySettings.GetCustomMsg(this.LoginUser, dtVS_LangMsgs.eMsg.dett_row);
            ARxPopUpGridShow.ToolTip = mySettings.GetCustomMsg(this.LoginUser, dtVS_LangMsgs.eMsg.dett_row_);

            ARxPopUpTreeShow.Text = mySettings.GetCustomMsg(this.LoginUser, dtVS_LangMsgs.eMsg.dett_tree);
            ARxPopUpTreeShow.ToolTip = mySettings.GetCustomMsg(this.LoginUser, dtVS_LangMsgs.eMsg.dett_tree_);

            btnAddNew.ToolTip= mySettings.GetCustomMsg(this.LoginUser, dtVS_LangMsgs.eMsg.add_record_);
            btnDelete.ToolTip = mySettings.GetCustomMsg(this.LoginUser, dtVS_LangMsgs.eMsg.delete_record_);
            btnDelete.OnClientClick = "return confirm('" + mySettings.GetCustomMsg(this.LoginUser, dtVS_LangMsgs.eMsg.delete_question) + "');";
            btnSave.ToolTip = mySettings.GetCustomMsg(this.LoginUser, dtVS_LangMsgs.eMsg.save_record_);

        }

        /// <summary>
        /// Stores the requested page in the session object so it is kept across requests, then
        /// reloads and rebinds the grid.
        /// </summary>
        void myGrid2_PageChanged(object sender, PageEventArg e)
        {
            this.myObject.CurrentPage = e.NewPage;
            myObject.LoadGridTable();
            doInitializeGrid();
            doLoadTabRights();
        }

        /// <summary>
        /// Switches on the script name in lower case, so only popup2.aspx and popup3.aspx set the
        /// popup flags; other pages leave them untouched. When the form allows both grid and tree,
        /// the grid view is the default, showTree switches to the tree, and showGrid is checked
        /// last, so a query with both shows the grid. Otherwise the runtime flags F_ShowGrid_ and
        /// F_ShowTree_ copy the form's settings.
        /// </summary>
        private void isPopUpCheck()
        {
            switch (Request.ServerVariables["SCRIPT_NAME"].ToLower())
            {
                case "/popup2.aspx":
                case "/popup3.aspx":
                    {
                        this.isPopUp = true;
                        if (myObject.myConfigure.Form.F_ShowGrid && myObject.myConfigure.Form.F_ShowTree)
                        {
                            this.trPopUpButtons.Visible = true;
                            this.myObject.myConfigure.Form.F_ShowGrid_ = true;
                            this.myObject.myConfigure.Form.F_ShowTree_ = false;
                            if (Request.QueryString["showTree"] != null) // override
                            {
                                this.trPopUpButtons.Visible = true;
                                this.myObject.myConfigure.Form.F_ShowGrid_ = false;
                                this.myObject.myConfigure.Form.F_ShowTree_ = true;
                            }
                            if (Request.QueryString["showGrid"] != null)// override
                            {
                                this.trPopUpButtons.Visible = true;
                                this.myObject.myConfigure.Form.F_ShowGrid_ = true;
                                this.myObject.myConfigure.Form.F_ShowTree_ = false;
                            }

                        }
                        else
                        {
                            this.myObject.myConfigure.Form.F_ShowGrid_ = this.myObject.myConfigure.Form.F_ShowGrid;
                            this.myObject.myConfigure.Form.F_ShowTree_ = this.myObject.myConfigure.Form.F_ShowTree;
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Fills the data spy list for this form and user, puts a blank first item at the top so no
        /// spy can be chosen, and takes the default spy from the user's form profile when one
        /// exists.
        /// </summary>
        private void DataSpyLoad()
        {
            this.ddlDataSpy.Items.Clear();
            this.ddlDataSpy.DataSource = dtVS_DataSpy.DB_GetByUserIDAndFormID(this.FormID, this.LoginUser.UserID);
            this.ddlDataSpy.DataTextField = "F_SpyName";
            this.ddlDataSpy.DataValueField = "F_DataSpyID";
            this.ddlDataSpy.DataBind();
            this.ddlDataSpy.Items.Insert(0, new ListItem("", ""));

            dtVS_FormProfiles objData = dtVS_FormProfiles.DB_GetByID(this.FormID, this.LoginUser.UserID);
            if (objData != null)
            {
                this.myObject.DataspyKey = objData.F_DefaultDataSpy;
            }
        }

        #region Tree and TLine support services

        /// <summary>
        /// The selected key is split on ';' and each non-empty part is paired by position with
        /// PKLists; for example "10;A" with PKLists "ID;CODE" gives ID=10 and CODE=A. An empty key
        /// clears QuickParam and the editor and loads with no key.
        /// </summary>
        void myTLine_ItemClick(object sender, EventArgs e)
        {
            if (myObject != null)
            {
                if (myTLine.SelectedKeyValue != "")
                {
                    this.myObject.myConfigure.QuickParam.Clear();
                    string[] arr = myTLine.SelectedKeyValue.Split(';');
                    for (int i = 0; i < arr.Length; i++)
                    {
                        if (arr[i] != "")
                            this.myObject.myConfigure.QuickParam.Add(this.myObject.PKLists.Split(';')[i], arr[i]);
                    }

                    doLoad();

                }
                else
                    if (myTLine.SelectedKeyValue == "")
                    {
                        this.myObject.myConfigure.QuickParam.Clear();
                        doClear(false);
                        doLoad();
                    }
            }
         
        }

        /// <summary>
        /// A drag or resize on the timeline is saved as an edit. If the changed item is not the
        /// current record, that record is loaded first, so the save applies to it. Each FieldsStd
        /// value is copied into the object field with the same ID, the record is saved, and any
        /// error goes back to the timeline as plain text ending in " !!!". An empty string means
        /// success.
        /// </summary>
        void myTLine_ItemChanged(object sender, EventArgs e)
        {
            this.myObject.Error.Clear();
            if (myTLine.SelectedKeyValue != myObject.CurrentKey)
            {
                this.myObject.myConfigure.QuickParam.Clear();
                string[] arr = myTLine.SelectedKeyValue.Split(';');
                for (int i = 0; i < arr.Length; i++)
                {
                    if (arr[i] != "")
                        this.myObject.myConfigure.QuickParam.Add(this.myObject.PKLists.Split(';')[i], arr[i]);
                }
                doLoad();

            }
            //FillObject Fields
            for (int c = 0; c < this.myTLine.FieldsStd.Length; c++)
            {
                sTLineItem c1 = this.myTLine.FieldsStd[c];

                var objF = this.myObject.getField(c1.FieldID);
                objF.Value = c1.Value;
            }

            doSave();

            if (this.myObject.Error.IsError)
            {
                myTLine.ARxReturnMessage = Shareds.RemoveHtmlTags(this.myObject.Error.Message) + " !!!";
            }
            else
            {
                myTLine.ARxReturnMessage = "";
            }
        }

        /// <summary>
        /// The start date is read before doAddNewButton runs. The new item is placed from one to
        /// two days after that date, so a start of day D gives D+1 to D+2, with Description set to
        /// 0. It is saved and the timeline is then rebuilt.
        /// </summary>
        void myTLine_ItemAdd(object sender, EventArgs e)
        {
            DateTime dtFrom = (DateTime)this.myObject.myConfigure.TLineFields.ItemDateFrom.Value;

            doAddNewButton();

            this.myObject.myConfigure.TLineFields.ItemDateFrom.Value = dtFrom.AddDays(1);
            this.myObject.myConfigure.TLineFields.ItemDateTo.Value = dtFrom.AddDays(2);
            this.myObject.myConfigure.TLineFields.Description.Value = 0;

            doSave();

            doInitializeTLine();
        }

        #endregion

        #region Grid and filter services

        /// <summary>
        /// The quick-filter bar state and the active quick filters are kept in the session object
        /// so they survive later requests.
        /// </summary>
        void myGrid2_ShowQuickFilterClick(object sender, EventArgs e)
        {
            this.myObject.ShowQuickFilter = myGrid2.ARxShowQuickFilter;
            doLoadTabRights();
        }

        void myGrid2_QuickFilterClick(object sender, EventArgs e)
        {
            this.myObject.CurremtQuickFilter = myGrid2.quickFilters;
            doLoadTabRights();
        }

        /// <summary>
        /// Puts the grid's selected key into QuickParam by splitting it on ';' and pairing each
        /// part with the KeyField part at the same position. Registered variables of type GRID_KEY
        /// that match a key field take that key part; any exception sets the variable to null.
        /// Page, row index and key are stored so the same row is selected again later. An empty
        /// selection resets the editor only when AutoSelectFirstRow is on. Tab rights are refreshed
        /// in every case.
        /// </summary>
        void myGrid2_Click(object sender, EventArgs e)
        {
            if (myObject != null && myGrid2.ARxSelectedKeyValue != "")
            {
                this.myObject.OrderBy = myGrid2.ARxSortExpression;
                this.myObject.OrderByDirection = myGrid2.ARxSortDirection;
                this.myObject.myConfigure.QuickParam.Clear();
                string[] arr = myGrid2.ARxSelectedKeyValue.Split(';');
                for (int i = 0; i < arr.Length; i++)
                {
                    if (arr[i] != "")
                        this.myObject.myConfigure.QuickParam.Add(myGrid2.KeyField.Split(';')[i], arr[i]);
                    // here we update Registered Variables associated to GridKey
                    for (int j = 0; j < myObject.myConfigure.RegisteredVariable.Length; j++)
                    {
                        try
                        {
                            if (myObject.myConfigure.RegisteredVariable[j].Type == Configure.sQueryStringFieldType.GRID_KEY
                                && (myObject.myConfigure.RegisteredVariable[j].QFieldName == myGrid2.KeyField.Split(';')[i]))
                            {
                                myObject.myConfigure.RegisteredVariable[j].Value = arr[i];
                            }
                        }
                        catch (Exception)
                        {
                            myObject.myConfigure.RegisteredVariable[j].Value = null;
                        }
                    }
                    
                    

                }
                this.myObject.CurrentPage = myGrid2.ARxPageIndex;
                this.myObject.SelectedIndex = myGrid2.ARxSelectedIndex;
                this.myObject.SelectedKey = myGrid2.ARxSelectedKeyValue;
                doLoad();
            }
            else if (myGrid2.ARxSelectedKeyValue == "" && myGrid2.AutoSelectFirstRow)
            {
                this.myObject.myConfigure.QuickParam.Clear();
                doClear(false);
                doLoad();
            }

            doLoadTabRights();
        }

        #endregion

        #region tree services

        /// <summary>
        /// Tree columns in ARxPKList and the parts of SelectedValue are paired by position to set
        /// GRID_KEY registered variables. When SelectedValue has fewer parts, the missing index
        /// throws and the catch sets that variable to null: "A;B" with "5" gives A=5 and B=null.
        /// QuickParam is then keyed by F_FieldTreeID with the whole selected value.
        /// </summary>
        protected void myTree_SelectedNodeChanged(object sender, EventArgs e)
        {
            if (this.myTree.ARxPKList != "")
            {
                string[] cols = this.myTree.ARxPKList.Split(';');
                string[] vals = this.myTree.SelectedValue.Split(';');
                for (int k = 0; k < cols.Length; k++)
                    for (int j = 0; j < myObject.myConfigure.RegisteredVariable.Length; j++)
                    {
                        try
                        {
                            if (myObject.myConfigure.RegisteredVariable[j].Type == Configure.sQueryStringFieldType.GRID_KEY && (myObject.myConfigure.RegisteredVariable[j].QFieldName == cols[k]))
                            {
                                myObject.myConfigure.RegisteredVariable[j].Value = vals[k];
                            }
                        }
                        catch (Exception)
                        {
                            myObject.myConfigure.RegisteredVariable[j].Value = null;
                        }
                    }
            }
            if (myObject != null)
            {
                // With a grid, the grid is reloaded and filtered by the node even when nothing is
                // selected; without one, only a non-empty selection loads a record and its
                // children.
                if (myObject.myConfigure.Form.F_ShowGrid)
                {
                    this.myObject.myConfigure.QuickParam.Clear();
                    this.myObject.myConfigure.QuickParam.Add(myObject.myConfigure.Form.F_FieldTreeID, myTree.SelectedValue.ToString());
                    myObject.LoadGridTable();
                    doBindGrid();

                    doLoad();
                    doLoadChilds((ARxTreeNode)myTree.SelectedNode);
                }
                else
                    if (myTree.SelectedValue != "")
                    {
                        this.myObject.myConfigure.QuickParam.Clear();
                        this.myObject.myConfigure.QuickParam.Add(myObject.myConfigure.Form.F_FieldTreeID, myTree.SelectedValue.ToString());
                        doLoad();
                        doLoadChilds((ARxTreeNode)myTree.SelectedNode);
                    }
            }
        }

        /// <summary>
        /// Registers a client LoadEvent function that reads the selected node's element ID from the
        /// tree's "_SelectedNode" hidden field, scrolls that node into view and resets the tree's
        /// horizontal scroll. Any script error is ignored. The braces are doubled because the
        /// script passes through string.Format.
        /// </summary>
        private void InjectLoadEvent()
        {
            string Script = @"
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
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "LoadEvent", string.Format(Script, myTree.ClientID, myTree.ClientID), true);
        }

        #endregion

        /// <summary>
        /// Builds the filter bar only for a form with filtering on that shows a grid or tree. The
        /// first item has an empty value and removes filters. The filterable grid columns follow,
        /// with HTML removed from their captions and sorted by Common.SortList.
        /// </summary>
        private void doLoadFilterDropDown()
        {
            if (this.myObject == null)
                return;
            if (this.myObject.myConfigure.Form == null)
                return;
            if (!this.myObject.myConfigure.Form.F_ShowFilter)
                return;
            if (!this.myObject.myConfigure.Form.F_ShowGrid && !this.myObject.myConfigure.Form.F_ShowTree)
                return;

            dtVS_FormFields objField;
            ArrayList arrList = new ArrayList();

            ddlFilterField.Items.Clear();
            ddlFilterField.Items.Add(new ListItem(mySettings.GetCustomMsg(this.LoginUser, dtVS_LangMsgs.eMsg.remove_filters), ""));
            foreach (dtVS_FormFields objField_ in myObject.myConfigure.GridColumns)
            {
                objField = objField_;
                if (objField.F_AllowFilter)
                {
                    arrList.Add(new ListItem(Shareds.RemoveHtmlTags(objField.F_Caption), objField.F_FieldID));
                }
            }
            Common.SortList(ref arrList);
            {
                for (int i = 0; i < arrList.Count; i++)
                {
                    ddlFilterField.Items.Add(new ListItem(((ListItem)arrList[i]).Text, ((ListItem)arrList[i]).Value));
                }

                // Count is above 1 only when at least one filterable column was added after the
                // remove-filters item. Only then is the row shown, the current filter restored
                // and, if enabled, the data spy cells filled.
                if (ddlFilterField.Items.Count > 1)
                {
                    this.trFilter.Visible = true;
                    ddlFilterField.SelectedValue = this.myObject.CurrentFilter.FieldName;
                    ddlFilterType.SelectedValue = this.myObject.CurrentFilter.Type.ToString();
                    txtFilterValue.Text = this.myObject.CurrentFilter.FieldValue;
                    if (this.myObject.myConfigure.Form.F_ShowDataSpy)
                    {
                        this.tdDataspy1.Visible = true;
                        this.tdDataspy2.Visible = true;
                        this.tdDataspy3.Visible = true;
                        this.DataSpyLoad();
                    }
                }
            }
        }

        #region Control Events
        /// <summary>
        /// Errors are shown here, after all event handlers have run. The label is used only when
        /// doReadError returns false. The error is then cleared because the session object would
        /// otherwise carry it into the next request.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            if (FormID != "")
            {
                if (this.myObject.Error.IsError)
                {
                    if (!doReadError())
                    {
                        this.lblACheckList.ForeColor = System.Drawing.Color.Red;
                        lblError.Text = myObject.Error.Message;
                        lblError.Visible = true;
                    }
                    this.myObject.Error.Clear();
                }
            }
            base.OnPreRender(e);
        }

        #endregion
        #region Properties


        /// <summary>
        /// Falls back to 300 pixels when the object, its configuration or its form is not
        /// available; otherwise uses the form's F_EditAreaHeight.
        /// </summary>
        public Unit ControlsPlaceHeight
        {

            get
            {
                double iControlsPlaceHeight = 300;
                if (myObject != null)
                {
                    if (myObject.myConfigure != null)
                    {
                        if (myObject.myConfigure.Form != null) 
                        {
                            iControlsPlaceHeight = this.myObject.myConfigure.Form.F_EditAreaHeight;
                            
                        }
                    }
                }
                return new Unit(iControlsPlaceHeight, UnitType.Pixel); 
            }
        }


        /// <summary>
        /// Kept in ViewState so the child flag survives postbacks; when it has never been set it
        /// reads as false.
        /// </summary>
        public bool IsChild
        {
            get
            {
                return ViewState["ISC"] != null && ((bool)ViewState["ISC"]);
            }
            set
            {
                ViewState["ISC"] = value;
            }
        }

        /// <summary>
        /// A child control takes its form code from F_Child on the hosting page's mySimple1, and
        /// the page must implement IARTabPage2 or the cast throws. The parent form must not show a
        /// timeline and must name a child, or this control is hidden and "" is returned. Otherwise
        /// the first ';' part of FID is used, so "ORD;X" gives "ORD", and tmpFormID is the
        /// fallback.
        /// </summary>
        public string FormID
        {
            get
            {
                if (IsChild)
                {
                    // read form code from TAB
                    IARTabPage2 tmpPage = (IARTabPage2)Page;
                    if (tmpPage != null
                        && tmpPage.mySimple1 != null
                        && tmpPage.mySimple1.myObject != null
                        && tmpPage.mySimple1.myObject.myConfigure.Form != null
                        && tmpPage.mySimple1.myObject.myConfigure.Form.F_ShowTLine == false // == Form contains a Grid...
                        && tmpPage.mySimple1.myObject.myConfigure.Form.F_Child != null
                        && tmpPage.mySimple1.myObject.myConfigure.Form.F_Child != "")
                        return (tmpPage.mySimple1.myObject.myConfigure.Form.F_Child);
                    else
                    {
                        this.Visible = false;
                        return "";
                    }
                }
                else
                    if (Request.QueryString["FID"] != null)
                        return Request.QueryString["FID"].ToString().Split(';')[0];
                    else
                        return tmpFormID;
            }

        }

        /// <summary>
        /// Returns the TGR query value, or an empty string when it is absent.
        /// </summary>
        public string TabGroup
        {
            get
            {
                if (Request.QueryString["TGR"] != null)
                    return Request.QueryString["TGR"].ToString();
                else
                    return "";
            }
        }

        /// <summary>
        /// Per-form state lives in Session keyed by FormID, so two controls showing the same form
        /// code in one session share one myObject2. When the key holds none (or Simple2's myObject), a new object is built
        /// from the current form code and user and stored through the setter before the getter
        /// reads it back.
        /// </summary>
        public myObject2 myObject
        {

            get
            {
                if (!(Session[this.FormID] is myObject2))
                {

                    this.myObject = new myObject2(new Configure(this.FormID, this.LoginUser == null ? "" : this.LoginUser.UserID));

             
                    // The tab group is copied only in BRAMERO applications; user and group IDs are
                    // always set on a new object.
                    if (mySettings.APP_TYPE == mySettings.eAppType.BRAMERO)
                        this.myObject.TabGroup = this.TabGroup;
                    this.myObject.UserID = this.LoginUser.UserID;
                    this.myObject.GroupID = this.LoginUser.GroupID;
                    

                }
                return (myObject2)Session[this.FormID];
            }
            set
            {
                Session[this.FormID] = value;
            }
        }

        /// <summary>
        /// Reads the query-string parameter whose name is the form's F_QueryStringFieldUserID,
        /// returning "" when the form or the parameter is missing.
        /// </summary>
        private string UserID(myObject2 o)
        {
            if (o.myConfigure.Form == null)
                return "";

            if (Request.QueryString[o.myConfigure.Form.F_QueryStringFieldUserID] != null)
                return Request.QueryString[o.myConfigure.Form.F_QueryStringFieldUserID].ToString();
            else
                return "";
        }

        /// <summary>
        /// Looks up another form's session object by its form code, and returns null when that form
        /// has no object in this session.
        /// </summary>
        private myObject2 FindmyObject(string vFormID)
        {
            if (Session[vFormID] == null)
                return null;
            else
                return (myObject2)Session[vFormID];
        }

        private object GetValueFromObject(string complexID)
        {
            if (complexID.Length > 2)
            {
                string sFormID = complexID.Substring(1, complexID.Length - 2);
                string sFieldName = sFormID.Split('.')[0];
                string sCallerID = sFormID.Split('.')[1];
                myObject2 o = FindmyObject(sFieldName);
                if (o != null)
                {
                    if (sCallerID.Substring(0, 1) == "@")
                    {
                        if (sCallerID.Substring(0, "@RV_".Length) == "@RV_")
                        {
                            Configure.sQueryStringField oR = o.getOtherField(sCallerID);
                            return oR.Value;
                        }
                        if (sCallerID.Substring(0, "@RV_".Length) == "@QS_")
                        {
                            Configure.sQueryStringField oR = o.getOtherField(sCallerID);
                            return oR.Value;
                        }
                        else
                            if (sCallerID.StartsWith("@_", StringComparison.Ordinal))
                                return o.getOtherField(sCallerID).Value;
                            else
                                if (sCallerID.StartsWith("@OLD_", StringComparison.Ordinal))
                                    return o.getValue(sCallerID);
                                else
                                    return null;
                    }
                    else
                        return o.getValue(sCallerID);
                }
                else
                    return null;
            }
            else
                return null;

        }

        #endregion
        #region PopUp UI Helper

        /// <summary>
        /// Reloads the same popup script with any "&amp;showTree=1" and "&amp;showGrid=1" removed
        /// and "&amp;showGrid=1" appended, so "FID=A&amp;showTree=1" becomes "FID=A&amp;showGrid=1"
        /// and isPopUpCheck then picks the grid.
        /// </summary>
        protected void btnPopUpGridShow_Click(object sender, EventArgs e)
        {

            Response.Redirect(Request.ServerVariables["SCRIPT_NAME"] + "?" + Request.QueryString.ToString().
                                                                        Replace("&showTree=1", "").
                                                                        Replace("&showGrid=1", "") + "&showGrid=1");
        }

        /// <summary>
        /// Like the grid button but appends "&amp;showTree=1", which makes isPopUpCheck show the
        /// tree view.
        /// </summary>
        protected void btnPopUpTreeShow_Click(object sender, EventArgs e)
        {
            Response.Redirect(Request.ServerVariables["SCRIPT_NAME"] + "?" + Request.QueryString.ToString().
                                                    Replace("&showTree=1", "").
                                                    Replace("&showGrid=1", "") + "&showTree=1");
        }

        #endregion

        /// <summary>
        /// The clicked control's ID is passed as the shortcut that ButtonOrImage_Click acts on, and
        /// tab rights are refreshed afterwards.
        /// </summary>
        private void img_Click(object sender, ImageClickEventArgs e)
        {
            string shortCut = ((ImageButton)sender).ID;
            this.ButtonOrImage_Click(shortCut);
            doLoadTabRights();
        }

        /// <summary>
        /// Same as the image handler but for ordinary buttons; the sender must be a Button, or the
        /// cast throws.
        /// </summary>
        private void btn_Click(object sender, System.EventArgs e)
        {
            string shortCut = ((Button)sender).ID;
            this.ButtonOrImage_Click(shortCut); 
            doLoadTabRights();
        }


    }
}
