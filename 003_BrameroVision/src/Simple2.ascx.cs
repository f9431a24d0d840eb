/*
 * Runs one data-entry form identified by FormID and shows it through a grid, a tree, a timeline
 * and a DayPilot scheduler. Page_Load checks that the form definition exists and works out the
 * admin and debug flags. It then attaches the grid, tree and timeline event handlers. On the first
 * request it reads filters and the query string, loads data, initializes the views and runs
 * startup commands; on postbacks it rebinds the tree and grid instead. The scheduler handlers
 * select a record by key, load it, copy the new values into the timeline fields, save, reload and
 * refresh. Nearly all state is shared through myObject and myObject.myConfigure, so the order of
 * calls matters.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using System.Diagnostics;
using Bramero.Base.Configuration;
using System.Data.SqlClient;
using Bramero.Vision.Lib;
using AjaxControlToolkit;
using Bramero.Vision.Lib.Data;
using Bramero.Base.Controls;
using Configure = Bramero.Base.Configuration.Configure;

namespace Bramero.Vision
{
    [Serializable]
    public partial class Simple2 : VisionBaseControl, Bramero.Vision.Lib.ISimple, ICallbackEventHandler
    {
        #region Console

        private bool pWrite = false;

        #endregion

        #region isPopUp

        protected bool pisPopUp = false;
        /// <summary>
        /// Set to true only by isPopUpCheck, when the request path is one of the two popup pages.
        /// Page_Load reads it afterwards to pick the grid's double-click script.
        /// </summary>
        protected bool isPopUp
        {
            get
            {
                return pisPopUp;
            }
            set
            {
                pisPopUp = value;
            }
        }

        #endregion

        /// <summary>
        /// Set in Page_Load from myConfigure.InDebug. In a MASTER application it is set only for
        /// admin users; in any other application type it is set for every user.
        /// </summary>
        private bool lDebug = false;
        /// <summary>
        /// True when the user's group ID, upper-cased, equals mySettings.AdminGroupID. Because only
        /// the user's side is upper-cased, an AdminGroupID containing lowercase letters never
        /// matches.
        /// </summary>
        private bool lIsSA = false;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        /// <summary>
        /// Each step depends on the earlier ones. isPopUpCheck must run before the isPopUp block,
        /// and the handlers must be attached before control events fire. On the first request,
        /// filters and the query string are read before doLoad and the initializers run.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // With no FormID the method returns at once, so no handlers are attached and no
            // headers are set.
            if (FormID == "")
            {
                return;
            }

            // With no form definition, the error is recorded in myObject.myError, the grid, tree
            // and edit buttons are hidden, and nothing else runs.
            if (myObject._FormID == null)
            {
                myObject.myError.Add("Brak definicji obiektu " + FormID, "PAGE_LOAD");
                myGrid2.Visible = false;
                myTree.Visible = false;
                btnAddNew.Visible = false;
                btnSave.Visible = false;
                btnDelete.Visible = false;
                return;
            }

            if (base.LoginUser != null && base.LoginUser.GroupID != null && base.LoginUser.GroupID.ToUpper() == mySettings.AdminGroupID)
            {
                lIsSA = true;
            }

            // Example: a MASTER application with InDebug on and a non-admin user leaves lDebug
            // false. A SLAVE application with InDebug on sets lDebug true for everyone.
            if (mySettings.APP_TYPE == mySettings.eAppType.MASTER)
            {
                if (lIsSA)
                {
                    if (myObject.myConfigure.InDebug)
                    {
                        lDebug = true;
                    }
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

            // The returned script calls back into this control (an ICallbackEventHandler). It
            // passes the client variable p as the argument, "resultCallback" as the completion
            // function and x as the context. createJs places this call inside the client script.
            lCallBackReference = Page.ClientScript.GetCallbackEventReference(this, "p", "resultCallback", "x");
            createJs(lCallBackReference);

            // A user agent containing "MSIE 7" or "MSIE 6" gets the div-based scheduler layout;
            // every other browser gets the table-based one.
            if (Request.UserAgent.IndexOf("MSIE 7") != -1 || Request.UserAgent.IndexOf("MSIE 6") != -1)
            {
                myDayPilot.Layout = DayPilot.Web.Ui.Enums.LayoutEnum.DivBased;
            }
            else
            {
                myDayPilot.Layout = DayPilot.Web.Ui.Enums.LayoutEnum.TableBased;
            }

            doLoadDdlFilterType();

            // Absolute positioning is applied only when the control's ID is exactly "Simple2".
            if (((Control)this).ID == "Simple2")
            {
                pnlAdmin.Attributes.Add("style", "position:absolute; top:25px; left:5px; z-index: 1000000;");
            }

            // These three headers together tell the browser not to reuse a cached copy of the
            // page.
            Response.CacheControl = "no-cache";
            Response.AddHeader("Pragma", "No-Cache");
            Response.Expires = -1;

            // Message labels and OperationInfo are reset on each request, so messages from an
            // earlier postback are not shown again.
            lblError.Text = "";
            lblOperationInfo.Text = "";
            myObject.OperationInfo = new StringBuilder();

            // In a SLAVE application the admin panel follows InDebug. Otherwise it is only ever
            // switched on, for the admin group, and for other users it keeps its markup default.
            if (mySettings.APP_TYPE == mySettings.eAppType.SLAVE)
            {
                pnlAdmin.Visible = myObject.myConfigure.InDebug;
            }
            else if (base.LoginUser != null)
            {
                if (base.LoginUser.GroupID != null && base.LoginUser.GroupID.ToUpper() == mySettings.AdminGroupID)
                {
                    pnlAdmin.Visible = true;
                }
            }

            LinkWhereSet();

            // The reset button appears in debug mode or when the query string has a RESET key,
            // whatever its value.
            if (myObject.myConfigure.InDebug)
            {
                btnReset.Visible = true;
            }
            else if (Request.QueryString["RESET"] != null)
            {
                btnReset.Visible = true;
            }

            // The application-level flag is consumed by the first request that sees it. That
            // request clears its own session and view state and then nulls the flag, so other
            // sessions are not cleared.
            if (Application["RESET"] != null)
            {
                Session.Clear();
                ViewState.Clear();
                Application["RESET"] = null;
            }

            isPopUpCheck();

            // Event subscriptions are not kept across requests in ASP.NET, so they are attached
            // again on every load, including postbacks.
            myTree.Click += new Bramero.Base.Controls.ARxTreeNodeClickHandler(myTree_Click);

            myGrid2.Click += new EventHandler(myGrid2_Click);
            myGrid2.QuickFilterClick += new EventHandler(myGrid2_QuickFilterClick);
            myGrid2.ShowQuickFilterClick += new EventHandler(myGrid2_ShowQuickFilterClick);
            myGrid2.PageChanged += new Bramero.Base.Controls.PageChangedHandler(myGrid2_PageChanged);
            myGrid2.SortChange += new EventHandler(myGrid2_SortChange);
            myGrid2.RowNumChange += new EventHandler(myGrid2_RowNumChange);
            myGrid2.ConfigureEditor += new Bramero.Base.Controls.EditControlConfigure(myGrid2_ConfigureEditor);

            myTLine.ItemChanged += new EventHandler(myTLine_ItemChanged);
            myTLine.ItemClick += new EventHandler(myTLine_ItemClick);
            myTLine.ItemAdd += new EventHandler(myTLine_ItemAdd);
            myTLine.ItemDelete += new EventHandler(myTLine_ItemDelete);
            myTLine.ViewChanged += new EventHandler(myTLine_ViewChanged);


            if (isPopUp)
            {
                string lu;
                // The lower-cased SCRIPT_NAME maps "/popup2.aspx" to 0 and "/popup3.aspx" to 1;
                // any other path gives -1 and no case runs. The match is exact, so a path such as
                // "/app/popup2.aspx" gives -1.
                switch (((lu = Request.ServerVariables["SCRIPT_NAME"].ToLower()) != null) ? (lu == "/popup2.aspx" ? 0 : (lu == "/popup3.aspx" ? 1 : -1)) : -1)
                {
                    case 0:
                        myGrid2.RowOnDblClick = "selectc();";
                        break;
                    case 1:
                        // A popup3 page runs inside the parent's iframe. It resets the parent
                        // element whose id is ParentType + "ifr" to ShowWB.aspx before calling
                        // selectc.
                        myGrid2.RowOnDblClick = "if(selectb()){parent.document.getElementById('" + ParentType + "ifr').src='ShowWB.aspx';selectc();}";
                        break;
                }
            }
            
            // On postbacks the tree and grid are rebound here. On the first request they are
            // filled later by the initializers.
            if (Page.IsPostBack)
            {
                doBindTree();
                doBindGrid();
            }
            
            RegistrQSVariable();

            // Hides this control's dpu2Master and dpu2 elements, whose ids are ClientID plus a
            // suffix, and points its iframe back to ShowWB.aspx.
            dpubc.ARxOnClick = "javascript:document.getElementById('" + ((Control)this).ClientID + "dpu2Master').style.display='none'; document.getElementById('" + ((Control)this).ClientID + "dpu2').style.display='none';document.getElementById('" + ((Control)this).ClientID + "ifr').src='ShowWB.aspx';";

            RegisterVariable();

            // The filter list is loaded only on the first request.
            if (!IsPostBack)
            {
                doLoadFilterDropDown();
            }

            CreateForm();



            // QuickParam is cleared before the query string is read, so only parameters from this
            // request drive the first doLoad. The dataset, tree and grid are initialized after
            // that load.
            if (!Page.IsPostBack)
            {
                doReadFilters();

                myObject.myConfigure.QuickParam.Clear();
                doReadQuerystring();
                                
                doLoad();                
                doLoadDataset();
                doInitializeTree();

                doInitializeGrid();
                
                // Startup commands from F_StartupCmd run in order, and the first RunCommand that
                // returns false stops the rest.
                if (myObject.myConfigure.Form != null)
                {
                    if (myObject.myConfigure.Form.F_StartupCmd != null && myObject.myConfigure.Form.F_StartupCmd != "")
                    {
                        Bramero.Vision.Lib.Data.dtVS_FormFields.sCommand[] c = myObject.myConfigure.Form.Options_GetStartupCommands();
                        for (int i = 0; i < c.Length; i++)
                        {
                            if (RunCommand(c[i]) == false)
                            {
                                break;
                            }
                        }
                    }
                }

                // Commands given through QSCommands run only when this control is not a child,
                // with the same stop-on-false rule.
                if ((QSCommands != ""))
                {
                    if ((IsChild == false))
                    {
                        Bramero.Vision.Lib.Data.dtVS_FormFields.sCommand[] c = myObject.myConfigure.Form.Options_GetStartupCommands(QSCommands);
                        for (int i = 0; i < c.Length; i++)
                        {
                            if (RunCommand(c[i]) == false)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            // The timeline, scheduler and tab rights are set up on every request, after any
            // first-request loading.
            doInitializeTLine();
            doInitializeDayPilot();



            doLoadTabRights();
        }

        /// <summary>
        /// Writes a script block into litCallback that declares the globals p and x, an empty
        /// resultCallback, and addCtrlToGroup. Example: addCtrlToGroup('F1') sets p to "addCtrl$F1"
        /// and sends that string to the server callback.
        /// </summary>
        private void createJs(string vCallBackReference)
        {
            StringBuilder js = new StringBuilder();

            js.AppendLine("<script language=\"javascript\" type=\"text/javascript\">");
            js.AppendLine("    var p;");
            js.AppendLine("    var x;");
            js.AppendLine("    function resultCallback(context) {");
            js.AppendLine("    }");
            js.AppendLine("    function addCtrlToGroup(vFieldID) {");
            js.AppendLine("        p = 'addCtrl$' + vFieldID;");
            js.AppendLine("        " + vCallBackReference + ";");
            js.AppendLine("    }");
            js.AppendLine("</script>");
            
            litCallback.Text = js.ToString();
        }

        private void doPrepareCommand(ref Bramero.Vision.Lib.Data.dtVS_FormFields.sCommand c, bool RefreshForm)
        {
            string sqlUpdate = "";

            c.ResetParam2();
            SqlParameter[] myParam = new SqlParameter[0];
            SqlParameter sqlParam;

            for (int i = 0; i <= c.param2.Length - 1; i++)
            {
                if (c.param2[i].ToLower() == "useSQL".ToLower())
                {
                    break;
                }

                if (c.param2[i].ToLower() == "useScript".ToLower())
                {
                    break;
                }

                // Output parameters are named @_P0, @_P1 and so on, in the same order as the
                // entries. This keeps myParam[i] aligned with param2[i] when results are copied
                // back.
                sqlUpdate = sqlUpdate + (sqlUpdate == "" ? "" : ", ") + "@_P" + i.ToString() + "=(" + c.param2[i] + ")";

                sqlParam = new SqlParameter("@_P" + i.ToString(), "");
                sqlParam.Direction = ParameterDirection.InputOutput;
                // Each parameter is an input/output string of size 4000, which is the space
                // available for its result.
                sqlParam.Size = 4000;

                myObject.AddToParameter(ref myParam, sqlParam);
            }

            // If param2 is empty or starts with a marker, no SQL runs and param2 is left as
            // ResetParam2 set it.
            if (sqlUpdate != "")
            {
                doExecuteSQL("SELECT " + sqlUpdate, "PrepareCommand_" + c.Command.ToString(), myParam, RefreshForm);

                for (int i = 0; i <= c.param2.Length - 1; i++)
                {
                    if (c.param2[i].ToLower() == "useSQL".ToLower())
                    {
                        break;
                    }

                    if (c.param2[i].ToLower() == "useScript".ToLower())
                    {
                        break;
                    }

                    // A NULL result becomes an empty string.
                    c.param2[i] = myParam[i].Value == DBNull.Value ? "" : myParam[i].Value.ToString();
                }
            }
        }

        /// <summary>
        /// Fills button texts and tooltips with messages for the user's language. When
        /// Configure.JQUERY_TIP is set, a tooltip is prefixed with the button text and a pipe.
        /// Example: a Save button with message M gets "Save|M"; otherwise its tooltip is just M.
        /// </summary>
        private void doTranslate()
        {
            ARxPopUpGridShow.Text = Bramero.Vision.mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.ARxMsg25);
            ARxPopUpGridShow.ToolTip = ((Configure.JQUERY_TIP) ? ARxPopUpGridShow.Text + "|" : "") + Bramero.Vision.mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.ARxMsg26);

            ARxPopUpTreeShow.Text = Bramero.Vision.mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.ARxMsg27);
            ARxPopUpTreeShow.ToolTip = ((Configure.JQUERY_TIP) ? ARxPopUpTreeShow.Text + "|" : "") + Bramero.Vision.mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.ARxMsg28);                                

            btnAddNew.ToolTip = ((Configure.JQUERY_TIP) ? btnAddNew.Text + "|" : "") + Bramero.Vision.mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.ARxMsg41);
            btnDelete.ToolTip = ((Configure.JQUERY_TIP) ? btnDelete.Text + "|" : "") + Bramero.Vision.mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.ARxMsg43);
            // The delete button asks for confirmation in the browser, and answering no cancels the
            // postback.
            btnDelete.OnClientClick = "return confirm('" + Bramero.Vision.mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.ARxMsg46) + "');";            
            btnSave.ToolTip = ((Configure.JQUERY_TIP) ? btnSave.Text + "|" : "") + Bramero.Vision.mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.ARxMsg45);            
        }

        /// <summary>
        /// Uses the same script-name mapping as Page_Load. On either popup page it sets isPopUp and
        /// shows the select and cancel buttons unless F_HidePopupButtons is set. When the form
        /// shows both a grid and a tree, a popup shows only one: the grid by default, or the tree
        /// when a showTree key is present. showGrid wins when both keys are present, because it is
        /// checked last. On other pages nothing is changed.
        /// </summary>
        private void isPopUpCheck()
        {
            string lu;
            switch (((lu = Request.ServerVariables["SCRIPT_NAME"].ToLower()) != null) ? (lu == "/popup2.aspx" ? 0 : (lu == "/popup3.aspx" ? 1 : -1)) : -1)
            {
                case 0:
                    isPopUp = true;
                    Simple_btnPopUpSelect.Visible = !myObject.myConfigure.Form.F_HidePopupButtons;
                    Simple_btnPopUpSelect.ARxText = Bramero.Vision.mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.ARxMsg38);
                    Simple_btnPopUpCancel.Visible = !myObject.myConfigure.Form.F_HidePopupButtons;
                    Simple_btnPopUpCancel.ARxText = Bramero.Vision.mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.ARxMsg39);
                    this.Simple_btnPopUpSelect.ARxOnClick = "javascript:if(selectb()){selectc();}";
                    this.Simple_btnPopUpCancel.ARxOnClick = "javascript:window.close();";
                    if (myObject.myConfigure.Form.F_ShowGrid == true && myObject.myConfigure.Form.F_ShowTree == true)
                    {
                        this.trPopUpButtons.Visible = true;
                        myObject.myConfigure.Form.F_ShowGrid_ = true;
                        myObject.myConfigure.Form.F_ShowTree_ = false;
                        if (Request.QueryString["showTree"] != null)
                        {
                            this.trPopUpButtons.Visible = true;
                            myObject.myConfigure.Form.F_ShowGrid_ = false;
                            myObject.myConfigure.Form.F_ShowTree_ = true;
                        }
                        if (Request.QueryString["showGrid"] != null)
                        {
                            this.trPopUpButtons.Visible = true;
                            myObject.myConfigure.Form.F_ShowGrid_ = true;
                            myObject.myConfigure.Form.F_ShowTree_ = false;
                        }
                    }
                    else
                    {
                        // When the form does not show both views, the per-request flags simply
                        // copy the configured ones.
                        myObject.myConfigure.Form.F_ShowGrid_ = myObject.myConfigure.Form.F_ShowGrid;
                        myObject.myConfigure.Form.F_ShowTree_ = myObject.myConfigure.Form.F_ShowTree;
                    }
                    break;
                case 1:
                    isPopUp = true;
                    Simple_btnPopUpSelect.Visible = !myObject.myConfigure.Form.F_HidePopupButtons;
                    Simple_btnPopUpSelect.ARxText = Bramero.Vision.mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.ARxMsg38);
                    Simple_btnPopUpCancel.Visible = !myObject.myConfigure.Form.F_HidePopupButtons;
                    Simple_btnPopUpCancel.ARxText = Bramero.Vision.mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.ARxMsg39);
                    // A popup3 page talks to its parent page through the id prefix ParentType.
                    // Cancel resets the parent iframe and hides the parent's dpu2Master and dpu2
                    // elements.
                    this.Simple_btnPopUpSelect.ARxOnClick = "javascript:if(selectb()){parent.document.getElementById('" + ParentType + "ifr').src='ShowWB.aspx';selectc();}";
                    this.Simple_btnPopUpCancel.ARxOnClick = "javascript:parent.document.getElementById('" + ParentType + "ifr').src='ShowWB.aspx';parent.document.getElementById('" + ParentType + "dpu2Master').style.display='none';parent.document.getElementById('" + ParentType + "dpu2').style.display='none';";
                    if (myObject.myConfigure.Form.F_ShowGrid == true && myObject.myConfigure.Form.F_ShowTree == true)
                    {
                        this.trPopUpButtons.Visible = true;
                        myObject.myConfigure.Form.F_ShowGrid_ = true;
                        myObject.myConfigure.Form.F_ShowTree_ = false;
                        if (Request.QueryString["showTree"] != null)
                        {
                            this.trPopUpButtons.Visible = true;
                            myObject.myConfigure.Form.F_ShowGrid_ = false;
                            myObject.myConfigure.Form.F_ShowTree_ = true;
                        }
                        if (Request.QueryString["showGrid"] != null)
                        {
                            this.trPopUpButtons.Visible = true;
                            myObject.myConfigure.Form.F_ShowGrid_ = true;
                            myObject.myConfigure.Form.F_ShowTree_ = false;
                        }
                    }
                    else
                    {
                        myObject.myConfigure.Form.F_ShowGrid_ = myObject.myConfigure.Form.F_ShowGrid;
                        myObject.myConfigure.Form.F_ShowTree_ = myObject.myConfigure.Form.F_ShowTree;
                    }
                    break;
            }
        }

        #region myTLineJs

        /// <summary>
        /// Fills ddlDataSpy with the user's saved data spies for this form, with a blank first item
        /// meaning none. If the user has a form profile, its default data spy becomes
        /// myObject.DataspyKey.
        /// </summary>
        private void DataSpyLoad()
        {
            ddlDataSpy.Items.Clear();
            ddlDataSpy.DataSource = Bramero.Vision.Lib.Data.dtVS_DataSpy.DB_GetByUserIDAndFormID(FormID, base.LoginUser.UserID);
            ddlDataSpy.DataTextField = "F_SpyName";
            ddlDataSpy.DataValueField = "F_DataSpyID";
            ddlDataSpy.DataBind();
            ddlDataSpy.Items.Insert(0, new ListItem("", ""));

            dtVS_FormProfiles myProfile = dtVS_FormProfiles.DB_GetByID(FormID, base.LoginUser.UserID);

            if (myProfile != null)
            {
                myObject.DataspyKey = myProfile.F_DefaultDataSpy;
            }
        }

        /// <summary>
        /// The order is fixed: select the key, then doLoad to read the record into the fields, then
        /// overwrite the dates and resource, then save. After the save, the timeline table is
        /// reloaded, the scheduler is rebound and the form is refreshed.
        /// </summary>
        private void myDayPilot_EventMove(object sender, DayPilot.Web.Ui.Events.EventMoveEventArgs e)
        {
            myObject.SetSelectedKey(e.Value, 0, false);

            doLoad();

            myObject.myConfigure.TLineFields.ItemDateTo.Value = e.NewEnd;
            myObject.myConfigure.TLineFields.ItemDateFrom.Value = e.NewStart;
            myObject.myConfigure.TLineFields.ItemResourceID.Value = e.NewResource;

            doSave();
            myObject.LoadTLTable();
            doBindDayPilot();
            doRefreshForm();

            // Only event data goes back to the client in this callback.
            myDayPilot.Update(DayPilot.Web.Ui.Enums.CallBackUpdateType.EventsOnly);
        }

        /// <summary>
        /// Works like the move handler but leaves the resource alone. After saving it reloads the
        /// whole dataset and initializes the scheduler again.
        /// </summary>
        private void myDayPilot_EventResize(object sender, DayPilot.Web.Ui.Events.EventResizeEventArgs e)
        {
            myObject.SetSelectedKey(e.Value, 0, false);

            doLoad();

            myObject.myConfigure.TLineFields.ItemDateTo.Value = e.NewEnd;
            myObject.myConfigure.TLineFields.ItemDateFrom.Value = e.NewStart;

            doSave();
            doLoadDataset();
            doInitializeDayPilot();
            doRefreshForm();

            myDayPilot.Update(DayPilot.Web.Ui.Enums.CallBackUpdateType.EventsOnly);
        }

        /// <summary>
        /// Only the description field takes the edited text; other fields keep the values loaded by
        /// doLoad.
        /// </summary>
        private void myDayPilot_EventEdit(object sender, DayPilot.Web.Ui.Events.EventEditEventArgs e)
        {
            myObject.SetSelectedKey(e.Value, 0, false);

            doLoad();

            myObject.myConfigure.TLineFields.Description.Value = e.NewText;

            doSave();
            doLoadDataset();
            doInitializeDayPilot();
            doRefreshForm();

            myDayPilot.Update(DayPilot.Web.Ui.Enums.CallBackUpdateType.EventsOnly);
        }

        /// <summary>
        /// Loads the clicked event through a quick parameter instead of a selected key. Example: if
        /// the first primary-key field is F_ID and the event value is "42", doLoad runs with only
        /// F_ID = "42".
        /// </summary>
        private void myDayPilot_EventClick(object sender, DayPilot.Web.Ui.Events.EventClickEventArgs e)
        {
            myObject.myConfigure.QuickParam.Clear();
            myObject.myConfigure.QuickParam.Add(myObject.myConfigure.PK[0].F_FieldName, e.Value);
            doLoad();
        }

        /// <summary>
        /// Delete defaults to F_ShowDeleteButton, and move and resize default to F_ShowSaveButton.
        /// A configured timeline field present in the event's Tag overrides the matching setting.
        /// The allow flags go through bool.Parse, so only "true" or "false" in any case is accepted
        /// and other text throws a FormatException. Item text is HTML-encoded before it reaches
        /// InnerHTML, while colours and the tooltip are passed on unchanged.
        /// </summary>
        private void myDayPilot_BeforeEventRender(object sender, DayPilot.Web.Ui.Events.BeforeEventRenderEventArgs e)
        {
            e.EventDeleteEnabled = myObject.myConfigure.Form.F_ShowDeleteButton;
            e.EventMoveEnabled = myObject.myConfigure.Form.F_ShowSaveButton;
            e.EventResizeEnabled = myObject.myConfigure.Form.F_ShowSaveButton;
            
            if (e.Tag != null)
            {
                if (myObject.myConfigure.TLineFields.ItemBGColor != null)
                {
                    if (e.Tag[myObject.myConfigure.TLineFields.ItemBGColor.F_FieldName] != null)
                    {
                        e.BackgroundColor = e.Tag[myObject.myConfigure.TLineFields.ItemBGColor.F_FieldName];
                    }
                }

                if (myObject.myConfigure.TLineFields.ItemDurationBGColor != null)
                {
                    if (e.Tag[myObject.myConfigure.TLineFields.ItemDurationBGColor.F_FieldName] != null)
                    {
                        e.DurationBarColor = e.Tag[myObject.myConfigure.TLineFields.ItemDurationBGColor.F_FieldName];
                    }
                }

                if (myObject.myConfigure.TLineFields.ItemDeleteAllow != null)
                {
                    if (e.Tag[myObject.myConfigure.TLineFields.ItemDeleteAllow.F_FieldName] != null)
                    {
                        e.EventDeleteEnabled = bool.Parse(e.Tag[myObject.myConfigure.TLineFields.ItemDeleteAllow.F_FieldName].ToString());
                    }
                }

                if (myObject.myConfigure.TLineFields.ItemMoveAllow != null)
                {
                    if (e.Tag[myObject.myConfigure.TLineFields.ItemMoveAllow.F_FieldName] != null)
                    {
                        e.EventMoveEnabled = bool.Parse(e.Tag[myObject.myConfigure.TLineFields.ItemMoveAllow.F_FieldName].ToString());
                    }
                }

                if (myObject.myConfigure.TLineFields.ItemResizeAllow != null)
                {
                    if (e.Tag[myObject.myConfigure.TLineFields.ItemResizeAllow.F_FieldName] != null)
                    {
                        e.EventResizeEnabled = bool.Parse(e.Tag[myObject.myConfigure.TLineFields.ItemResizeAllow.F_FieldName].ToString());
                    }
                }

                if (myObject.myConfigure.TLineFields.ItemTooltip != null)
                {
                    if (e.Tag[myObject.myConfigure.TLineFields.ItemTooltip.F_FieldName] != null)
                    {
                        e.ToolTip = e.Tag[myObject.myConfigure.TLineFields.ItemTooltip.F_FieldName];
                    }
                }

                if (myObject.myConfigure.TLineFields.ItemText != null)
                {
                    if (e.Tag[myObject.myConfigure.TLineFields.ItemText.F_FieldName] != null)
                    {
                        e.InnerHTML = HttpUtility.HtmlEncode(e.Tag[myObject.myConfigure.TLineFields.ItemText.F_FieldName]);
                    }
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

        #region myTLineEventy

        /// <summary>
        /// A non-empty timeline key selects that record and loads it. An empty key with no grid
        /// selection clears the quick parameters and the form and loads again. An empty key while
        /// the grid has a selection does nothing.
        /// </summary>
        private void myTLine_ItemClick(object sender, System.EventArgs e)
        {            
            System.Diagnostics.Trace.WriteLine("myTLine_ItemClick.SelectedKeyValue=" + myTLine.SelectedKeyValue);
            if (myObject != null && myTLine.SelectedKeyValue != "")
            {
                myObject.SetSelectedKey(myTLine.SelectedKeyValue, 0, false);
                doLoad();
            }
            else
            {
                if (myGrid2.SelectedKeyValue == "")
                {
                    myObject.myConfigure.QuickParam.Clear();
                    doClear(false);
                    doLoad();
                }
            }
        }
        #endregion
    }
}
