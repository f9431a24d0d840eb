/*
 * Code-behind for a control that hosts one configurable form, together with its grid, tree,
 * timeline and action buttons. It works out which form to show from the query string or, in child
 * mode, from the parent tab page's configuration. It keeps that form's state object in session
 * under wName plus the form id, so the state survives postbacks. Grid, tree and timeline handlers
 * turn the user's selection into QuickParam key/value pairs on that object, then call doLoad,
 * doBindGrid and doLoadTabRights to refresh. Button clicks go through ButtonOrImage_Click, which
 * dispatches on the field's control type. OnPreRender shows any collected error and then clears
 * it, so an error is shown for one request only.
 */
using System;
using System.Collections;

using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;

using System.Data.SqlClient;

using Bramero;
using Bramero.Base.Controls;
using Bramero.Base.Controls.Support;
using Bramero.Vision;
using Bramero.Vision.Lib;
using Bramero.Base;
using Data = Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    /// <summary>
    /// Holder >Simple< aplikacie
    /// </summary>
    public partial class Simple2 : VisionBaseControl, Bramero.Vision.Lib.ISimple, System.Web.UI.ICallbackEventHandler
    {
       #region Support_PropertyAndMethod

        /// <summary>
        /// Pority sa umiestnujú podľa nastaveného controlu
        /// </summary>
        /// <returns></returns>
        public Unit ControlsPlaceHeight
        {
            // Falls back to 300 pixels when there is no state object, configuration or form
            // definition; otherwise it uses the form's F_EditAreaHeight.
            get 
            {
                double aWH = 300;
                if (myObject!=null && myObject.myConfigure!=null && myObject.myConfigure.Form!=null)
                {
                    aWH = myObject.myConfigure.Form.F_EditAreaHeight;
                }
                return new Unit(aWH, UnitType.Pixel ); 
            }
        }

        public bool IsChild
        {
            // A missing "ISC" entry reads as false, so the control is not a child until the setter
            // has stored true in ViewState.
            get { return (ViewState["ISC"] != null && (bool)ViewState["ISC"]); }
            set { ViewState["ISC"] = value; }
        }
        
        /// <summary>
        /// Readonly
        /// Prefix - prečítané z query stringu "QSC" - zakódované
        /// Platí len pri otvorení Simple okna cez uchop na webu
        /// Prename =  $$QS_QSC$$;[commands], suffix = $$12313;4324;432;5555$$
        /// </summary>
        public string QSCommands
        {
            get 
            {
                // An absent "QSC" parameter yields an empty string rather than null, so callers
                // can compare against "" without a null check.
                if (Request.QueryString["QSC"] == null)
                {
                    return "";
                }
                else
                {
                    // The parameter is passed through Base64Decode before it is returned; the raw
                    // query value is never handed out.
                    return Bramero.Base.BaseClass.Shareds.Base64Decode(Request.QueryString["QSC"].ToString());
                }
            }
        }

        /// <summary>
        /// Readonly
        /// </summary>
        public string LoadParent
        {
            get
            {
                // Returned exactly as posted, with no decoding, and as an empty string when "LP"
                // is absent.
                if (Request.QueryString["LP"] != null)
                {
                    return Request.QueryString["LP"];
                }
                else
                {
                    return "";
                }
            }
        }
        
        /// <summary>
        /// Readonly, prečítané z query stringu "FID" ( FormID )
        /// </summary>
        public string FormID
        {
            get 
            {
                // Three sources are checked in order: child mode, then the "FID" query parameter,
                // then tmpFormID.
                if (IsChild)
                {
                    // Child mode needs the hosting page to be an IARTabPage, because the id is
                    // taken from that page's mySimple1 configuration.
                    IARTabPage myIARTabPage = (IARTabPage)this.Page;
                    // The parent's F_Child is used only when the parent hides its timeline
                    // (F_ShowTLine false) and F_Child is non-empty.
                    if (myIARTabPage != null && myIARTabPage.mySimple1 != null && myIARTabPage.mySimple1.myObject != null &&
                        myIARTabPage.mySimple1.myObject.myConfigure.Form != null && !myIARTabPage.mySimple1.myObject.myConfigure.Form.F_ShowTLine &&
                        myIARTabPage.mySimple1.myObject.myConfigure.Form.F_Child != null && myIARTabPage.mySimple1.myObject.myConfigure.Form.F_Child != "")
                    {
                        return myIARTabPage.mySimple1.myObject.myConfigure.Form.F_Child;
                    }
                    else
                    {
                        // Reading this property has a side effect: when no child form applies, the
                        // whole control is hidden and an empty id is returned. Every caller that
                        // reads FormID can therefore hide the control.
                        this.Visible = false;
                        return "";
                    }
                }
                else if (Request.QueryString["FID"] != null)
                {
                    // "FID" may carry several ids separated by ';'; only the first is used, so
                    // "F1;F2" yields "F1".
                    return Request.QueryString["FID"].Split(';')[0].ToString();
                }
                return tmpFormID; // v prípade TabLine, pri inicializácií page sa nepozná ObjectID objektu
            }
        }


        /// <summary>
        /// Readonly
        /// </summary>
        public string FormID2
        {
            // Yields the same session key that myObject uses; for example, wName "W" and FormID
            // "F1" give "WF1".
            get { return wName + FormID; }
        }


        /// <summary>
        /// Readonly, prečítané z query stringu "TabGroup" <- "TGR"
        /// </summary>
        public string TabGroup
        {
            get
            {
                // An empty result means myObject leaves its own TabGroup unchanged.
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

        /// <summary>
        /// Readonly Vráti Aplication ID / query stringu "A"
        /// </summary>
        public string A
        {
            get
            {
                // Returns the raw "A" query value, or an empty string when it is absent.
                if (Request.QueryString["A"] != null)
                {
                    return Request.QueryString["A"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        private string ParentType
        {
            get
            {
                // Returns the raw "T" query value, or an empty string when it is absent.
                if (Request.QueryString["T"] != null)
                {
                    return Request.QueryString["T"];
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Polym SIMPLE
        /// Ak neexistuje konfigurácia pre formulár prečítanú myObject v session "XxxSimple", založí sa nové ConfigSQL a naplní vlastnosti pre dané UserID
        /// </summary>
        public myObject myObject
        {
            get
            {
                // Every access re-reads FormID, which can hide the control in child mode, and then
                // looks up the session under wName plus that id. Each form id therefore gets its
                // own state object per session.
                myObject o = null;
                if (!(Session[wName + FormID] is myObject))
                {
                    // When nobody is logged in, the configuration is built with an empty user id
                    // and the rights fields below stay unset.
                    o = new myObject(new Configure(FormID, LoginUser == null ? "" : LoginUser.UserID));
                    if (TabGroup != "")
                    {
                        o.TabGroup = TabGroup;
                    }
                    if (LoginUser != null)
                    {
                        // inicializácia práv
                        o.UserID = LoginUser.UserID;
                        o.GroupID = LoginUser.GroupID;
                        o.DepID = LoginUser.DepID;
                        o.SecID = LoginUser.SecID;
                    }
                    // The object goes into the session before RegistrQSVariable runs, so any read
                    // of myObject made during that call finds this instance instead of building
                    // another.
                    Session[wName + FormID] = o;
                    try
                    {
                        // A failure here is written into the response and not rethrown; the new
                        // object stays in session and is reused on later requests.
                        RegistrQSVariable();
                    }
                    catch (Exception err)
                    {
                        this.Response.Write("[myObject.get]" + err.Message);
                    }
                    // The debug error handler is attached only when the object is created. Because
                    // the object then lives in session, the handler is attached once per object,
                    // not once per request.
                    if (mySettings.IsDebugMode > 0) o.myError.ErrorVisionHandler += new EventHandler(Error_Error);
                }
                else
                {
                    o = (myObject)Session[wName + FormID];
                }
                return o;
            }

            set
            {
                // Storing null, or anything that is not a myObject, makes the next read build a
                // fresh object.
                Session[wName + FormID] = value;
            }
        }

        /// <summary>
        /// PolyM Simple myObject, pre REGMasters
        /// Ak neexistuje konfigurácia pre formulár prečítanú myObject v session "XxxSimple_M", založí sa nové ConfigSQL a naplní vlastnosti pre dané UserID
        /// </summary>
        public myObject myObjectMaster(string ObjectID)
        {
            // Same lazy session pattern as myObject, keyed by wName plus the given ObjectID. It
            // returns null for a null or empty id and does not call RegistrQSVariable.
            if (ObjectID == null || ObjectID == "")
            {
                return null;
            }
            myObject o;
            if (!(Session[wName + ObjectID] is myObject))
            {
                o = new myObject(new Configure(ObjectID, (LoginUser == null ? "" : LoginUser.UserID)));
                if (TabGroup != "")
                {
                    o.TabGroup = TabGroup;
                }
                if (LoginUser != null)
                {
                    // inicializácia práv
                    o.UserID = LoginUser.UserID;
                    o.GroupID = LoginUser.GroupID;
                    o.DepID = LoginUser.DepID;
                    o.SecID = LoginUser.SecID;
                }
                Session[wName + ObjectID] = o;
                if (mySettings.IsDebugMode > 0) o.myError.ErrorVisionHandler += new EventHandler(Error_Error);
            }
            else
            {
                o = (myObject)Session[wName + ObjectID];
            }
            return o;
        }

        private void Error_Error(object sender, EventArgs e)
        {
            // The sender must be the raising myError, because it is cast directly before being
            // recorded against the current session.
            mySettings.Error_Add((myError)sender, Session);
        }

        /// <summary>
        /// Return UserID from QueryString FieldName = QueryStringFieldUserID from current Zakla, UserID
        /// </summary>
        private string UserID(myObject o)
        {
            // The form's F_QueryStringFieldUserID names the query parameter to read. The result is
            // empty when the form definition is missing or that parameter is absent.
            if (o.myConfigure.Form == null) return "";
            if (Request.QueryString[o.myConfigure.Form.F_QueryStringFieldUserID]!=null)
            {
                return Request.QueryString[o.myConfigure.Form.F_QueryStringFieldUserID].ToString();
            }
            return "";
        }
        #endregion

        #region Events Page
        protected override void OnPreRender(EventArgs e)
        {
            // Nothing is reported when FormID is empty, which includes a hidden child control.
            if(FormID!="")
            {
                // A false result from doReadError is treated as "there is an error to show": the
                // checklist label turns red and the message is displayed.
                if (doReadError()==false)
                {
                    lblACheckList.ForeColor = System.Drawing.Color.Red;
                    this.lblError.Text = myObject.myError.Message;
                    this.lblError.Visible = true;
                }
                // Errors are cleared after rendering so they do not carry over to the next
                // request.
                myObject.myError.Clear();
            }
            base.OnPreRender(e);
        }
        #endregion

        #region Events Controls
        
        private void myTLine_ItemChanged(object sender, EventArgs e)
        {
            myObject.myError.Clear();
            // The form is reloaded only when the timeline points at a different record than the
            // one already loaded.
            if (myTLine.SelectedKeyValue != myObject.CurrentKey)
            {
                // ak je to nový kľúč, tak nahratím formulára vymažem predošlé informácie
                myObject.myConfigure.QuickParam.Clear();
                // Key parts line up by position with PKLists. For example, PKLists "ID;LINE" and
                // key "5;" give only ID=5, because empty parts are skipped.
                string[] keyValues = myTLine.SelectedKeyValue.Split(';');
                for (int i = 0; i < keyValues.Length; i++)
                {
                    if (keyValues[i] != "")
                    {
                        myObject.myConfigure.QuickParam.Add(myObject.PKLists.Split(';')[i], keyValues[i]);
                    }
                }
                doLoad();
            }
            // uloz timeline...
            foreach (sTLineItem ti in myTLine.FieldsStd)
            {
                myObject.getField(ti.FieldID).Value = ti.Value;
            }
            doSave();

            // The timeline message is the error text with HTML stripped and " !!!" appended.
            // Otherwise it is the form's alternative save prompt, or the localized Save message
            // when that prompt is empty.
            if (myObject.myError.IsError)
            {
                myTLine.ARxReturnMessage = Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(myObject.myError.Message) + " !!!";
            }
            else
            {
                myTLine.ARxReturnMessage = (myObject.myConfigure.Form.F_AltSavePrompt != null && myObject.myConfigure.Form.F_AltSavePrompt != "") ? myObject.myConfigure.Form.F_AltSavePrompt : mySettings.GetCustomMsg(LoginUser, Data.dtVS_LangMsgs.eMsg.Save);
            }
            // Dataset and timeline are rebuilt only when the timeline asks for a postback refresh.
            if (myTLine.EnablePostbackChange)
            {
                doLoadDataset();
                doInitializeTLine();
            }
        }
        private void myTLine_ItemAdd(object sender, EventArgs e)
        {
            // A new row is prepared and saved first; the dataset and timeline are then reloaded so
            // the new row appears.
            doAddNewButton();
            doSave();

            doLoadDataset();
            doInitializeTLine();
        }
        private void myTLine_ItemDelete(object sender, EventArgs e)
        {
            // reload params
            if (myObject!=null && myTLine.SelectedKeyValue!="")
            {
                myObject.SetSelectedKey(myTLine.SelectedKeyValue, 0, false);
                doLoad();
            }

            doDelete();
            doLoadDataset(); // v prípade setupnutia parametrov
            doInitializeTLine();
        }
        private void myTLine_ViewChanged(object sender, EventArgs e)
        {
            // Only tab rights are refreshed; no data is reloaded.
            doLoadTabRights();
        }
        private void myGrid2_ShowQuickFilterClick(object sender, EventArgs e)
        {
            // The grid's quick-filter visibility is kept on the session object so it survives
            // postbacks.
            myObject.ShowQuickFilter = myGrid2.ARxShowQuickFilter;
            doLoadTabRights();
        }
        private void myGrid2_QuickFilterClick(object sender, EventArgs e)
        {
            // The active quick filters are stored on the session object before rights are
            // refreshed.
            myObject.CurremtQuickFilter = myGrid2.quickFilters;
            doLoadTabRights();
        }

        private void myGrid2_Click(object sender, EventArgs e)
        {
            try
            {
                // When an error is already pending, the handler returns at once, skipping even the
                // rights refresh.
                if (myObject.myError.IsError) return;
                if (myObject != null && myGrid2.SelectedKeyValue!="")
                {
                    // Sorting is stored first, so the record load and any later grid reload keep
                    // the user's order.
                    myObject.OrderBy = myGrid2.ARxSortExpression;
                    myObject.OrderByDirection = myGrid2.ARxSortDirection;

                    // priradenie nexKey prevKey pre button navigáciu
                    if (myGrid2.ARxSelectedIndex - 1 > -1)
                    {
                        myObject.PrevKey = myGrid2.Keys[myGrid2.ARxSelectedIndex - 1];
                    }
                    else
                    {
                        myObject.PrevKey = "";
                    }
                    if (myGrid2.ARxSelectedIndex + 1 < myGrid2.Keys.Length)
                    {
                        myObject.NextKey = myGrid2.Keys[myGrid2.ARxSelectedIndex + 1];
                    }
                    else
                    {
                        myObject.NextKey = "";
                    }
                    // The grid page index is stored with the key so the same page is shown after
                    // reloading.
                    myObject.SetSelectedKey(myGrid2.SelectedKeyValue, myGrid2.ARxPageIndex, true);
                    doLoad();
                }
                else if (myGrid2.SelectedKeyValue == "")
                {
                    // An empty selection resets RowNum to -1, drops the key parameters and clears
                    // the form before loading, which leaves a blank record.
                    myObject.RowNum = -1;
                    myObject.myConfigure.QuickParam.Clear();
                    doClear(false);
                    doLoad();
                }
                doLoadTabRights();
            }
            catch (Exception err)
            {
                // The exception is recorded on the session object and then rethrown, so it still
                // reaches the page.
                myObject.myError.Add(err, "Grid_OnClick");
                throw;
            }
        }
        private void myGrid2_ConfigureEditor(object sender, GridCtrlEventArg e)
        {
            // The inline grid editor is set up from the metadata of the field named in the event,
            // and is always made visible.
            Data.dtVS_FormFields myGridField = myObject.getField2(e.FieldName);

            setControl(e.control, myGridField);
            e.control.ARxVisible = true;
        }
        private void myGrid2_SortChange(object sender, EventArgs e)
        {
          // change page number on first
            myObject.CurrentPage = 0;
            myGrid2.ARxPageIndex = 0;
          // change sorting
            myObject.OrderBy = myGrid2.ARxSortExpression;
            myObject.OrderByDirection = myGrid2.ARxSortDirection;
            // The grid table is reloaded with the new order before binding; binding alone would
            // show the old order.
            myObject.LoadGridTable();
          // bind grid
            doBindGrid();
            doLoadTabRights();
        }
        private void myGrid2_RowNumChange(object sender, EventArgs e)
        {
            // Only the row number is recorded; nothing is reloaded.
            myObject.RowNum = myGrid2.ARxRowNum;
        }

        private void myGrid2_PageChanged(object sender, PageEventArg e)
        {
            // The new page is stored before reloading so LoadGridTable fetches that page.
            myObject.CurrentPage = e.NewPage;
            myObject.LoadGridTable();
            doBindGrid();
            doLoadTabRights();
        }

        protected void myTree_SelectedNodeChanged(object sender, EventArgs e)
        {
            // Set Query String Params
            if (myTree.ARxPKList != "")
            {
                foreach (string s in myTree.ARxPKList.Split(';'))
                {
                    for (int i = 0; i < myObject.myConfigure.RegisteredVariable.Length; i++)
                    {
                        try
                        {
                            if (myObject.myConfigure.RegisteredVariable[i].Type == Configure.sQueryStringFieldType.FromQS && myObject.myConfigure.RegisteredVariable[i].QFieldName == s)
                            {
                                myObject.myConfigure.RegisteredVariable[i].Value = myTree.SelectedValue.Split(';')[Array.IndexOf(myTree.ARxPKList.Split(';'), s)];
                            }
                        }
                        catch (Exception)
                        {
                            // When the selected value has too few parts, the lookup throws and the
                            // variable is set to null instead.
                            myObject.myConfigure.RegisteredVariable[i].Value = null;
                        }
                    }
                }
            }
            if (myObject != null)
            {
                if (myObject.myConfigure.Form.F_ShowGrid)
                {
                    // The whole selected tree value becomes the only key parameter, under the
                    // form's F_FieldTreeID field.
                    myObject.myConfigure.QuickParam.Clear();
                    myObject.myConfigure.QuickParam.Add(myObject.myConfigure.Form.F_FieldTreeID, myTree.SelectedValue.ToString());
                    myObject.LoadGridTable();
                    doBindGrid();
                    doLoad();
                    doLoadChilds((ARxTreeNode)myTree.SelectedNode);
                }
                else
                {
                    // Without a grid, an empty tree selection leaves the form as it is.
                    if (myTree.SelectedValue != "")
                    {
                        myObject.myConfigure.QuickParam.Clear();
                        myObject.myConfigure.QuickParam.Add(myObject.myConfigure.Form.F_FieldTreeID, myTree.SelectedValue.ToString());
                        doLoad();
                        doLoadChilds((ARxTreeNode)myTree.SelectedNode);
                    }
                }
            }
        }
        private void myTree_Click(object sender, ARxTreeNodeEventArg e)
        {
            // Set Query String Params
            if (myTree.ARxPKList != "")
            {
                // A null event argument takes the key parts from the loaded record's CurrentKey,
                // then restores the tree selection from CurrentTreeSelectedKey.
                if (e == null)
                {
                    foreach (string s in myTree.ARxPKList.Split(';'))
                    {
                        for (int i = 0; i < myObject.myConfigure.RegisteredVariable.Length; i++)
                        {
                            try
                            {
                                if (myObject.myConfigure.RegisteredVariable[i].Type == Configure.sQueryStringFieldType.FromQS && myObject.myConfigure.RegisteredVariable[i].QFieldName == s)
                                {
                                    myObject.myConfigure.RegisteredVariable[i].Value = myObject.CurrentKey.Split(';')[Array.IndexOf(myTree.ARxPKList.Split(';'), s)];
                                }
                            }
                            catch (Exception)
                            {
                                myObject.myConfigure.RegisteredVariable[i].Value = null;
                            }
                        }
                    }
                    myTree.ARxSelectedKeyValue = myObject.CurrentTreeSelectedKey;
                }
                else
                {
                    foreach (string s in myTree.ARxPKList.Split(';'))
                    {
                        for (int i = 0; i < myObject.myConfigure.RegisteredVariable.Length; i++)
                        {
                            try
                            {
                                if (myObject.myConfigure.RegisteredVariable[i].Type == Configure.sQueryStringFieldType.FromQS && myObject.myConfigure.RegisteredVariable[i].QFieldName == s)
                                {
                                    myObject.myConfigure.RegisteredVariable[i].Value = myTree.SelectedValue.Split(';')[Array.IndexOf(myTree.ARxPKList.Split(';'), s)];
                                }
                            }
                            catch (Exception)
                            {
                                myObject.myConfigure.RegisteredVariable[i].Value = null;
                            }
                        }
                    }
                }
            }
            if (myObject != null)
            {
                if (myObject.myConfigure.Form.F_ShowGrid)
                {
                    // Any grid selection is cleared because the grid is refilled for the new tree
                    // node.
                    myGrid2.SelectedKeyValue = "";
                    myObject.myConfigure.QuickParam.Clear();
                    myObject.myConfigure.QuickParam.Add(myObject.myConfigure.Form.F_FieldTreeID, myTree.SelectedValue.ToString());
                    myObject.LoadGridTable();
                    doBindGrid();
                    doLoad();
                    doLoadChilds((ARxTreeNode)myTree.SelectedNode);
                }
                else
                {
                    if (myTree.SelectedValue != "")
                    {
                        myObject.myConfigure.QuickParam.Clear();
                        myObject.myConfigure.QuickParam.Add(myObject.myConfigure.Form.F_FieldTreeID, myTree.SelectedValue.ToString());
                        doLoad();
                        doLoadChilds((ARxTreeNode)myTree.SelectedNode);
                    }
                }
                // Unlike SelectedNodeChanged, this handler also refreshes tab rights after
                // loading.
                doLoadTabRights();
            }
        }
        #endregion

        #region Support_Share
        private void InjectLoadEvent()
        {
            // The doubled braces escape String.Format. {0} and {1} both become the tree's client
            // id, which is used first as a prefix for the hidden selected-node field and then as a
            // script variable. Any script error is swallowed.
            string sScript = @"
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
            // Registered under the key "LoadEvent", so a second call on the same page adds no
            // second copy.
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "LoadEvent", Bramero.Base.BaseClass.Shareds.JSCompress(String.Format(sScript, myTree.ClientID, myTree.ClientID)), true);
        }
        
        private void doLoadFilterDropDown()
        {
            // The dropdown is built only when a form definition exists, filtering is enabled, and
            // a grid or tree is shown.
            if(myObject==null) return;
            if(myObject.myConfigure.Form==null) return;
            if(!myObject.myConfigure.Form.F_ShowFilter) return;
            if (!myObject.myConfigure.Form.F_ShowGrid && !myObject.myConfigure.Form.F_ShowTree) return;

            ArrayList myList = new ArrayList();
            ddlFilterField.Items.Clear();
            // The first entry is the localized prompt with an empty value, meaning "no filter
            // field".
            ddlFilterField.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, Data.dtVS_LangMsgs.eMsg.ListFilter), ""));
            foreach (Data.dtVS_FormFields drField in myObject.myConfigure.GridColumns)
            {
                if (drField.F_AllowFilter)
                {
                    // Captions have HTML stripped before display; the field id is the item value.
                    myList.Add(new ListItem(Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(drField.F_Caption), drField.F_FieldID));
                }
            }
            Common.SortList(ref myList);
            for (int i = 0; i < myList.Count; i++)
            {
                ddlFilterField.Items.Add(new ListItem(((ListItem)myList[i]).Text, ((ListItem)myList[i]).Value));
            }
            // Because the prompt is always present, the filter row appears only when at least one
            // column allows filtering.
            if (ddlFilterField.Items.Count > 1)
            {
                this.trFilter.Visible = true;
                // The saved filter field, type and value are written back so the filter survives
                // postbacks.
                this.ddlFilterField.SelectedValue = myObject.CurrentFilter.FieldName;
                this.ddlFilterType.SelectedValue = myObject.CurrentFilter.Type.ToString();
                this.txtFilterValue.Text = myObject.CurrentFilter.FieldValue;
                if (myObject.myConfigure.Form.F_ShowDataSpy)
                {
                    tdDataspy1.Visible = true;
                    tdDataspy2.Visible = true;
                    // The third dataspy cell appears when the form allows editing dataspies or the
                    // user belongs to the admin group.
                    if (myObject.myConfigure.Form.F_EditDataspy || LoginUser.GroupID == mySettings.AdminGroupID) tdDataspy3.Visible = true;
                    DataSpyLoad();
                }
            }
        }
        #endregion

        protected void btnPopUpGridShow_Click(object sender, EventArgs e)
        {
            // Any showTree or showGrid flag is removed before showGrid=1 is appended, so only one
            // view flag remains. For example, "?FID=F1&showTree=1" becomes "?FID=F1&showGrid=1".
            // The redirect ends the current request.
            Response.Redirect(Request.ServerVariables["SCRIPT_NAME"] + "?" + Request.QueryString.ToString().Replace("&showTree=1", "").Replace("&showGrid=1", "") + "&showGrid=1");
        }

        protected void btnPopUpTreeShow_Click(object sender, EventArgs e)
        {
            // Mirror of the grid button: the view flags are removed and showTree=1 is appended.
            Response.Redirect(Request.ServerVariables["SCRIPT_NAME"] + "?" + Request.QueryString.ToString().Replace("&showTree=1", "").Replace("&showGrid=1", "") + "&showTree=1");
        }

        #region ButtonClick

        private void img_Click(object sender, ImageClickEventArgs e)
        {
            // Image buttons and plain buttons share one dispatcher keyed by the sender's ID; tab
            // rights are refreshed after it returns.
            string ID = ((ARxImageButton)sender).ID;
            ButtonOrImage_Click(ID);
            doLoadTabRights();
        }
        private void btn_Click(object sender, EventArgs e)
        {
            string ID = ((Button)sender).ID;
            bool isPost = Page.IsPostBack;
            ButtonOrImage_Click(ID);
            doLoadTabRights();
        }

        private void ButtonOrImage_Click(string ID)
        {
            string s = ID;

            // When pWrite is false, doWrite runs before the field is looked up, so the action sees
            // whatever doWrite applies.
            if (!pWrite)
            {
                doWrite();
            }

            // The field id is the control ID minus its first three characters, so an ID such as
            // "btnX1" maps to field "X1".
            Data.dtVS_FormFields drField = myObject.getField(s.Substring(3));

            switch (drField.F_ControlType_)
            {
                case Data.dtVS_FormFields.eControlType.Function:
                case Data.dtVS_FormFields.eControlType.Function21:

                    // The SQL is tagged with the control ID plus "(postback)". The record is
                    // reloaded only for autopostback fields, and the return skips the trailing
                    // rights reload and doRead.
                    doExecuteSQL(drField.F_ControlSource, s + " (postback)");
                    if (drField.F_Autopostback)
                    {
                        doLoad();
                    }
                    return;
                case Data.dtVS_FormFields.eControlType.MButton:
                  // Commands run in order; the first one that returns false stops the rest.
                  foreach(Data.dtVS_FormFields.sCommand command in drField.Options_GetCommands())
                  {
                      if (!RunCommand(command)) return;
                  }
                  return;
                case Data.dtVS_FormFields.eControlType.Execute4Grid:
                    string myKey = myObject.CurrentKey;
                    // The hidden field "<grid client id>_m" holds the selected rows' key parts,
                    // separated by ';' and flattened row after row, each part Base64 encoded.
                    string xmy = Request.Form[myGrid2.ClientID + "_m"];
                    int j = 0;
                    if (xmy != null && xmy != "")
                    {
                        string[] Ky = xmy.Split(';');
                        for (int i = 0; i < Ky.Length; i++)
                        {
                            Ky[i] = Bramero.Base.BaseClass.Shareds.Base64Decode(Ky[i]);
                        }
                        // Each pass consumes PK.Length parts as one row. With two PK columns and
                        // parts "a;b;c;d", the passes load (a,b) and then (c,d); j reaches 2, 3<4
                        // continues, then j reaches 4, 5<4 stops.
                        do
                        {
                            myObject.myConfigure.QuickParam.Clear();
                            for (int k = 0; k < myObject.myConfigure.PK.Length; k++)
                            {
                                j = j + 1;
                                if (Ky[j - 1] != "")
                                {
                                    myObject.myConfigure.QuickParam.Add(myObject.PKLists.Split(';')[k], Ky[j - 1]);
                                }
                            }
                            doLoad();
                            try
                            {
                                doExecuteSQL(drField.F_ControlSource, drField.ClientID + "(multi)");
                            }
                            catch (Exception err)
                            {
                                // A failure on one row is recorded and the loop continues with the
                                // next row.
                                myObject.myError.Add(err, "MultiExecute");
                            }
                        } while (j + 1 < Ky.Length);
                        // The summary is the form's alternative save prompt, or "OK" when that
                        // prompt is empty. When doReadError returns true, the method returns
                        // before the summary is shown in the label.
                        myObject.OperationInfo.Append((myObject.myConfigure.Form.F_AltSavePrompt != "" ? myObject.myConfigure.Form.F_AltSavePrompt : "OK"));
                        if (doReadError()) return;
                        lblOperationInfo.Text = myObject.OperationInfo.ToString();
                    }
                    return;
                case Data.dtVS_FormFields.eControlType.Execute21:
                    foreach (Data.dtVS_FormFields.sCommand command in drField.Options_GetCommands())
                    {
                        // Commands run until the first one returns false. Any script collected in
                        // sbStart is then registered through ScriptManager, so it also runs after
                        // a partial postback.
                        if(!RunCommand(command))break;
                    }
                    if (sbStart.Length > 0)
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "sb", sbStart.ToString(), true);
                    }
                    return;
                case Data.dtVS_FormFields.eControlType.Execute:
                    string myKey21 = myObject.CurrentKey;
                    // Same multi-row loop as Execute4Grid, except that the posted key parts are
                    // used as they are, without Base64 decoding.
                    string xmy21 = Request.Form[myGrid2.ClientID + "_m"];
                    int j21 = 0;
                    if (xmy21 != null && xmy21 != "")
                    {
                        string[] Ky = xmy21.Split(';');
                        do
                        {
                            myObject.myConfigure.QuickParam.Clear();
                            for (int k = 0; k < myObject.myConfigure.PK.Length; k++)
                            {
                                j21 = j21 + 1;
                                if (Ky[j21 - 1] != "")
                                {
                                    myObject.myConfigure.QuickParam.Add(myObject.PKLists.Split(';')[k], Ky[j21 - 1]);
                                }
                            }
                            doLoad();
                            try
                            {
                                doExecuteSQL(drField.F_ControlSource, drField.ClientID + "(multi)");
                            }
                            catch (Exception err)
                            {
                                myObject.myError.Add(err, "MultiExecute");
                            }
                        } while (j21 + 1 < Ky.Length);
                        myObject.OperationInfo.Append((myObject.myConfigure.Form.F_AltSavePrompt != "" ? myObject.myConfigure.Form.F_AltSavePrompt : "OK"));
                        if (doReadError()) return;
                        lblOperationInfo.Text = myObject.OperationInfo.ToString();
                    }
                    return;
                case Data.dtVS_FormFields.eControlType.Button:
                case Data.dtVS_FormFields.eControlType.ImageButton:
                case Data.dtVS_FormFields.eControlType.ImageDB:
                case Data.dtVS_FormFields.eControlType.FileDB:
                case Data.dtVS_FormFields.eControlType.LinkButton:
                case Data.dtVS_FormFields.eControlType.HyperLinkButton:
                    if (drField!=null && drField.F_OnChange!=null && drField.F_OnChange.Length>0)
                    {
                        // An OnChange text that contains the command separator is parsed into
                        // commands, and every command runs whatever the previous one returned. Any
                        // other OnChange text is run as SQL tagged with the control and field ids.
                        if (drField.F_OnChange.IndexOf(AppConstans.COMMANDSEPARATORSTR) > -1)
                        {
                            // OnChange Commands
                            foreach (Data.dtVS_FormFields.sCommand command in Shareds.ParseCommands(drField.F_OnChange))
                            {
                                RunCommand(command);
                            }
                        }
                        else
                        {
                            // vykonaj OnChange sql
                            doExecuteSQL(drField.F_OnChange, s + "(onchange_" + drField.F_FieldID + ")");
                        }
                    }
                    // Only these button types fall through to the trailing refresh of rights, tabs
                    // and the record itself. Every other case has already returned.
                    break;
                default:
                    return;
            }

            myObject.LoadRights();
            doLoadTabRights();
            // The record is read again after the action, so fields changed by the command or SQL
            // are shown.
            doRead(); // Načitame pre istotu samotný záznam
        }
        #endregion
   }
}
