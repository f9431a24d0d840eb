/*
 * Holds the client callback hook, the DayPilot timeline setup, the search and filter handlers and
 * the master/child link logic of the form control. The timeline path reads the form configuration
 * and the register variables for the date range, view type and size, then binds the "Tree" table
 * as a resource hierarchy and the "TLine" table as events. The search handlers reset paging,
 * selection and filter state on myObject before reloading the dataset, grid and tree in a fixed
 * order. The link methods read a one-shot "ADDWHERE" session value on first load and push this
 * object's key values into a master object held in session.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using Bramero.Vision.Lib;
using static Bramero.Vision.Lib.Configure;
using Bramero.Vision.Lib.Data;
using Bramero.Base.Controls;
using Bramero.Tools;

using DayPilot.Web.Ui.Events;
using DayPilot.Web.Ui.Events.Menu;
using DayPilot.Web.Ui.Events.Scheduling;
using DayPilot.Web.Ui.Resources;
using DayPilot.Web.Ui.Enums;

namespace Bramero.Vision
{
    public partial class Simple2 : VisionBaseControl, ISimple, System.Web.UI.ICallbackEventHandler
    {
        #region Fields
        StringBuilder sbStart = new StringBuilder();

        private string lCallBackReference = "";
        public string tmpFormID = "";

        private string tmp_UpdateSysProperty = "";
        private string tmp_UpdateSysValue = "";

        #endregion

        #region Time line

        /// <summary>
        /// The argument is split on '$' and its first token picks the command, so
        /// "addCtrl$foo.ascx" adds "foo.ascx"; any other command is ignored. The session key
        /// combines wName and FormID, so each form instance keeps its own list.
        /// </summary>
        public void RaiseCallbackEvent(String eventArgument)
        {
            switch (eventArgument.Split('$')[0])
            {
                case "addCtrl":

                    String FileName = eventArgument.Split('$')[1];
                    ArrayList myCustomItems;
                    if (Session["Custom" + wName + FormID + "Custom"] != null)
                        myCustomItems = (ArrayList)Session["Custom" + wName + FormID + "Custom"];

                    else
                        myCustomItems = new ArrayList();

                    // The Contains check keeps each file name in the list only once.
                    if (!myCustomItems.Contains(FileName))
                        myCustomItems.Add(FileName);
                    // The list is written back every time so that a list created on first use is
                    // stored in session.
                    Session["Custom" + wName + FormID + "Custom"] = myCustomItems;
                    break;
            }
        }

        /// <summary>
        /// Called by ASP.NET after RaiseCallbackEvent; it returns whatever callbackStr holds at
        /// that point.
        /// </summary>
        public string GetCallbackResult()
        {
            return callbackStr;
        }
        string callbackStr = "";

        /// <summary>
        /// When a "Tree" table exists, the resource hierarchy is rebuilt from its roots before the
        /// "TLine" rows are bound. A DataBind failure is recorded in myObject.myError under
        /// "InitializeDayPilot" and is not rethrown.
        /// </summary>
        private void doBindDayPilot()
        {
            if (myObject.Dataset.Tables["Tree"] != null)
            {
                doLoadResource(null);
            }

            myDayPilot.DataSource = myObject.Dataset.Tables["TLine"];
            try
            {
                myDayPilot.DataBind();
            }
            catch (System.Exception err)
            {
                myObject.myError.Add(err, "InitializeDayPilot");
            }
        }

        /// <summary>
        /// Nothing is set up without a form definition or when F_ShowDayPilot is off.
        /// </summary>
        private void doInitializeDayPilot()
        {

            if (myObject.myConfigure.Form == null)
                return;

            if (myObject.myConfigure.Form.F_ShowDayPilot)
            {
                // The row header width is only overridden by a positive configured value, so zero
                // or negative keeps the control's own width.
                if (myObject.myConfigure.Form.F_TLGroupWidth > 0)
                {
                    myDayPilot.RowHeaderWidth = myObject.myConfigure.Form.F_TLGroupWidth;
                }

                // Handlers are attached on each call, so this method is meant to run once per
                // request.
                myDayPilot.BeforeEventRender += new DayPilot.Web.Ui.Events.BeforeEventRenderEventHandler(myDayPilot_BeforeEventRender);
                myDayPilot.EventClick += new DayPilot.Web.Ui.Events.EventClickEventHandler(myDayPilot_EventClick);
                myDayPilot.EventEdit += new EventEditEventHandler(myDayPilot_EventEdit);
                myDayPilot.EventResize += new EventResizeEventHandler(myDayPilot_EventResize);
                myDayPilot.EventMove += new EventMoveEventHandler(myDayPilot_EventMove);
                myDayPilot.BeforeCellRender += new BeforeCellRenderEventHandler(myDayPilot_BeforeCellRender);

                // A missing tree field name is only logged, and setup goes on with the empty name.
                if (myObject.myConfigure.Form.F_FieldTreeParentID == "")
                {
                    myObject.myError.Add(mySettings.GetCustomMsg(this.LoginUser, dtVS_LangMsgs.eMsg.eF_TreeSelectD), "doBindDayPilot");
                }

                if (myObject.myConfigure.Form.F_FieldTreeID == "")
                {
                    myObject.myError.Add(mySettings.GetCustomMsg(this.LoginUser, dtVS_LangMsgs.eMsg.eF_TreeSelectV), "doBindDayPilot");
                }

                if (myObject.myConfigure.Form.F_FieldTreeDescription == "")
                {
                    myObject.myError.Add(mySettings.GetCustomMsg(this.LoginUser, dtVS_LangMsgs.eMsg.eF_TreeSelectT), "doBindDayPilot");
                }

                object vval;
                //Start date

                sQueryStringField f = myObject.getOtherField("@RV_" + sSystemRegisterVar.StartDate.ToString());
                // The start date comes from the StartDate register variable, and falls back to the
                // first day of the current month when it has no value.
                vval = f.Value;

                if (vval != DBNull.Value && vval != null && vval != "")
                {
                    myDayPilot.StartDate = DateTime.Parse(vval.ToString());
                }
                else
                {
                    myDayPilot.StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                }

                ///// END DATE
                sQueryStringField e = myObject.getOtherField("@RV_" + sSystemRegisterVar.EndDate.ToString());
                vval = e.Value;

                if (vval != DBNull.Value && vval != null && vval != "")
                {
                    // Days counts both ends, so a start of the 1st and an end of the 3rd give a
                    // difference of 2 days and Days = 3. TimeSpan.Days drops any partial day.
                    TimeSpan difDate = DateTime.Parse(vval.ToString()) - myDayPilot.StartDate;
                    myDayPilot.Days = difDate.Days + 1;
                }
                else
                {
                    // With no end date the timeline shows a single day.
                    myDayPilot.Days = 1;
                }


                //Fixed values
                if (myObject.myConfigure.TLineFields.ItemDateFrom != null && myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldName != null)
                    myDayPilot.DataStartField = myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldName;
                // Each data field is mapped only when the timeline configuration names it,
                // otherwise the control keeps its previous setting.
                if (myObject.myConfigure.TLineFields.ItemDateTo != null && myObject.myConfigure.TLineFields.ItemDateTo.F_FieldName != null)
                    myDayPilot.DataEndField = myObject.myConfigure.TLineFields.ItemDateTo.F_FieldName;

                if (myObject.myConfigure.TLineFields.Description != null && myObject.myConfigure.TLineFields.Description.F_FieldName != null)
                    myDayPilot.DataTextField = myObject.myConfigure.TLineFields.Description.F_FieldName;

                if (myObject.myConfigure.TLineFields.ItemResourceID != null && myObject.myConfigure.TLineFields.ItemResourceID.F_FieldName != null)
                    myDayPilot.DataResourceField = myObject.myConfigure.TLineFields.ItemResourceID.F_FieldName;

                // Only the first primary key field is used as the event value. When ItemBGColor is
                // configured, the tag fields start with that value followed by the configured
                // field list.
                if (myObject.myConfigure.PK.Length > 0)
                    myDayPilot.DataValueField = myObject.myConfigure.PK[0].F_FieldName;

                //Optional Values
                if (myObject.myConfigure.TLineFields.ItemBGColor != null)
                    myDayPilot.DataTagFields = myDayPilot.DataValueField + ", " + myObject.myConfigure.TLineFields.getFieldsStr();

                // The view type is parsed by enum name from the TLView register variable and
                // defaults to month view.
                vval = myObject.getOtherField("@RV_" + sSystemRegisterVar.TLView.ToString()).Value;
                eTLViewType tlt;
                if (vval != DBNull.Value && vval != null && vval.ToString() != "")
                {
                    tlt = (eTLViewType)Enum.Parse(typeof(eTLViewType), vval.ToString());
                }
                else
                {
                    tlt = eTLViewType.eMonth;
                }
                // CellDuration is in minutes: day view uses 1-minute cells, week view 60 grouped
                // by hour, and month view 1440 (one day) grouped by day. Any other enum value
                // leaves both settings unchanged.
                switch (tlt)
                {
                    case eTLViewType.eDay:
                        myDayPilot.CellGroupBy = GroupByEnum.None;
                        myDayPilot.CellDuration = 1;
                        break;

                    case eTLViewType.eWeek:
                        myDayPilot.CellGroupBy = GroupByEnum.Hour;
                        myDayPilot.CellDuration = 60;
                        break;

                    case eTLViewType.eMonth:
                        myDayPilot.CellGroupBy = GroupByEnum.Day;
                        myDayPilot.CellDuration = 1440;
                        break;

                }

                myDayPilot.Visible = true;

                // A value of -1 or less leaves the timeline visible, 0 hides it, and any other
                // value shows it.
                if (myObject.myConfigure.Form.CustomDPilotVisible > -1 && myDayPilot != null)
                {
                    myDayPilot.Visible = myObject.myConfigure.Form.CustomDPilotVisible == 0 ? false : true;
                }

                // The timeline menu is shown or hidden together with the timeline.
                myDPMenu.Visible = myDayPilot.Visible;

                // A negative width means 100 percent, zero falls back to 400 pixels, and a
                // positive value is used as pixels; for example 0 gives 400px.
                if (myObject.myConfigure.Form.F_DayPilotWidth < 0)
                {
                    myDayPilot.Width = new Unit(100, UnitType.Percentage);
                }
                else
                {
                    myDayPilot.Width = myObject.myConfigure.Form.F_DayPilotWidth == 0 ? 400 : myObject.myConfigure.Form.F_DayPilotWidth;
                }

                // Height follows the same rule as width, with 300 pixels as the zero default.
                if (myObject.myConfigure.Form.F_DayPilotHeight < 0)
                {
                    myDayPilot.Height = new Unit(100, UnitType.Percentage);
                }
                else
                {
                    myDayPilot.Height = myObject.myConfigure.Form.F_DayPilotHeight == 0 ? 300 : myObject.myConfigure.Form.F_DayPilotHeight;
                }

                // Binding runs last so it uses the field mappings and date range set above.
                doBindDayPilot();
            }
        }

        /// <summary>
        /// Builds the resource tree recursively and depth first. A null node loads the root rows,
        /// whose parent is IS NULL when F_TreeNullValue is empty, or equals that value unquoted,
        /// e.g. "ParentID=0". A given node loads the rows whose parent equals its quoted value,
        /// with single quotes doubled.
        /// </summary>
        private void doLoadResource(DayPilot.Web.Ui.Resource n)
        {
            DataRow[] rows;


            if (n == null)
            {
                rows = myObject.Dataset.Tables["Tree"].Select(myObject.myConfigure.Form.F_FieldTreeParentID +
                   (myObject.myConfigure.Form.F_TreeNullValue == "" || myObject.myConfigure.Form.F_TreeNullValue == null ? " IS NULL" : "=" + myObject.myConfigure.Form.F_TreeNullValue));
                // Clearing before adding keeps a rebuild from duplicating the root resources.
                myDayPilot.Resources.Clear();
            }
            else
            {
                rows = myObject.Dataset.Tables["Tree"].Select(myObject.myConfigure.Form.F_FieldTreeParentID + " = '" + n.Value.ToString().Replace("'", "''") + "'");
                // Children are cleared for the same reason before this node's rows are added.
                n.Children.Clear();
            }
            DayPilot.Web.Ui.Resource aux;

            foreach (DataRow dr in rows)
            {
                aux = new DayPilot.Web.Ui.Resource();
                aux.Value = dr[myObject.myConfigure.Form.F_FieldTreeID].ToString();
                aux.Name = dr[myObject.myConfigure.Form.F_FieldTreeDescription].ToString();

                if (n == null)
                {
                    myDayPilot.Resources.Add(aux);
                }
                else
                {
                    n.Children.Add(aux);
                }
                // Each new resource loads its own children before the loop moves to the next
                // sibling.
                doLoadResource(aux);
                // F_AddNewIfEmpty decides whether every loaded resource starts expanded.
                if (myObject.myConfigure.Form.F_AddNewIfEmpty)
                {
                    aux.Expanded = true;
                }
            }

        }

        #endregion

        #region Form

        /// <summary>
        /// Maps a field type code to an empty value: "" for TXT and PUP, 0 for int and NTX, and
        /// null for DTX and for any unknown code.
        /// </summary>
        private object getDefaultValue(string type)
        {
            object val = null;
            switch (type)
            {
                case "TXT":
                    val = "";
                    break;

                case "int":
                    val = 0;
                    break;

                case "DTX":
                    val = null;
                    break;

                case "NTX":
                    val = 0;
                    break;

                case "PUP":
                    val = "";
                    break;
            }

            return val;
        }


        #region Parameters

        /// <summary>
        /// Create parameter for a command
        /// </summary>
        private System.Data.SqlClient.SqlParameter[] CreateParameters(string Query, bool fields, bool orgfields, bool unbound, bool registervariable, bool qsvariable, bool systemvariable)
        {

            // Delegates to myObject.CreateParameters with the VSOBJECT source and the given source
            // flags.
            System.Data.SqlClient.SqlParameter[] spr = myObject.CreateParameters(Query, Bramero.Vision.Lib.myObject.eArrSource.VSOBJECT, orgfields, unbound, registervariable, qsvariable, systemvariable);
            return spr;

        }

        /// <summary>
        /// Builds parameters with every source flag enabled.
        /// </summary>
        private System.Data.SqlClient.SqlParameter[] CreateParameters(string Query)
        {
            return CreateParameters(Query, true, true, true, true, true, true);
        }

        #endregion

        /// <summary>
        /// Runs only on the first load and consumes "ADDWHERE" once by removing it. When LoadParent
        /// is "1" the value is treated as object:condition pairs for parent objects, otherwise it
        /// becomes this object's link filter.
        /// </summary>
        private void LinkWhereSet()
        {
            if (!IsPostBack && Page.Session["ADDWHERE"] != null)
            {
                if (LoadParent == "1")
                {
                    LoadParentObject(Page.Session["ADDWHERE"].ToString());
                }
                else
                {
                    myObject.LinkWhere = Page.Session["ADDWHERE"].ToString();
                }
                Page.Session.Remove("ADDWHERE");
            }
        }

        /// <summary>
        /// Drops the link filter and the record count label together, since that count belongs to
        /// the linked result.
        /// </summary>
        private void LinkWhereClear()
        {
            myObject.LinkWhere = "";
            lblSRecordCount.Text = "";
            lblSRecordCount.ToolTip = "";
        }

        /// <summary>
        /// The link filter and multiselect are cleared and the filter is written before paging and
        /// selection are reset. The new filter is taken from the controls, with the type parsed by
        /// int.Parse, and the data is reloaded before the grid, tree and tab rights are rebuilt.
        /// </summary>
        protected void btnSearch_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            LinkWhereClear();
            myGrid2.ClearMultiselect = true;
            doWriteFilter();

            myObject.CurrentPage = 0;
            myObject.CurrentSelectedKey = "";
            myObject.CurrentTreeSelectedKey = "";
            myObject.CurrentFilter.FieldName = ddlFilterField.SelectedValue.ToString();
            myObject.CurrentFilter.FieldValue = txtFilterValue.Text;
            myObject.CurrentFilter.Type = int.Parse(ddlFilterType.SelectedValue.ToString());

            myGrid2.ClearMultiselect = true;
            doLoadDataset();
            doInitializeGrid();
            doInitializeTree();
            doLoadTabRights();
        }

        /// <summary>
        /// Restores the default filter: the form's default field or "", an empty value and type 2,
        /// with the dropdown index set to 2 to match. IsLoadFilterDef is reset before doReadFilters
        /// runs.
        /// </summary>
        protected void btnSearchClear_Click(object sender, ImageClickEventArgs e)
        {

            myObject.ClearFilter();

            myObject.CurrentPage = 0;
            myObject.CurrentSelectedKey = "";
            myObject.CurrentTreeSelectedKey = "";
            myObject.CurrentFilter.FieldName = (myObject.myConfigure.Form.F_DefFField != null ? myObject.myConfigure.Form.F_DefFField : "");
            myObject.CurrentFilter.FieldValue = "";
            myObject.CurrentFilter.Type = 2;
            txtFilterValue.Text = "";
            ddlFilterField.SelectedValue = myObject.CurrentFilter.FieldName;
            ddlFilterType.SelectedIndex = 2;
            myGrid2.ClearMultiselect = true;
            myObject.IsLoadFilterDef = false;

            doReadFilters();

            doLoadDataset();
            myGrid2.ClearMultiselect = true;
            doInitializeGrid();
            doInitializeTree();
        }

        /// <summary>
        /// An empty or null DataSpy selection clears DataspyKey, so the dataset reloads without a
        /// data spy.
        /// </summary>
        protected void ddlDataSpy_SelectedIndexChanged(object sender, EventArgs e)
        {
            LinkWhereClear();
            myGrid2.ClearMultiselect = true;
            if (ddlDataSpy.ARxValue != null && ddlDataSpy.ARxValue.ToString() != "")
            {
                myObject.DataspyKey = ddlDataSpy.ARxValue.ToString();
            }
            else
            {
                myObject.DataspyKey = "";
            }

            doLoadDataset();
            doInitializeGrid();
            doInitializeTree();
            doLoadTabRights();
        }

        /// <summary>
        /// Points the help page at this form through the OBJ query value.
        /// </summary>
        protected string getHelpLink()
        {
            return "SimpleForm.aspx?FID=SYS_HELP&OBJ=" + FormID;
        }

        protected string getSuppEmail()
        {
            return mySettings.SUPPORT_EMAIL;
        }

        /// <summary>
        /// The current URL is URL-encoded so it can be placed inside another link's query string.
        /// </summary>
        protected string getURL()
        {
            return HttpUtility.UrlEncode(Request.Url.ToString());
        }

        /// <summary>
        /// Returns a CSS visibility value, "hidden" when there is no form definition or help is
        /// turned off.
        /// </summary>
        protected string getVisiblity()
        {
            if (myObject.myConfigure.Form != null)
            {
                if (myObject.myConfigure.Form.F_ShowHelp == false)
                    return "hidden";
                else
                    return "visible";
            }
            return "hidden";
        }

        #endregion

        #region Master/Child Link

        /// <summary>
        /// Looks up the master named by F_UpdateObject in session under wName plus its id, and
        /// builds it with myObjectMaster when it is absent and F_LoadUpdateObject is set. Each key
        /// in the master's ';'-separated PKLists whose value is found here is copied into the
        /// master, so PKLists "ID;Line;" with values 5 and 2 gives the selected key "5;2;". The
        /// master reloads only when at least one value was found.
        /// </summary>
        public void UpdateMaster()
        {
            if (myObject.myConfigure.Form.F_UpdateObject != null && myObject.myConfigure.Form.F_UpdateObject != "")
            {
                myObject tmpObject = (myObject)Session[wName + myObject.myConfigure.Form.F_UpdateObject];
                if (tmpObject == null && myObject.myConfigure.Form.F_LoadUpdateObject)
                {
                    tmpObject = myObjectMaster(myObject.myConfigure.Form.F_UpdateObject);
                }

                if (tmpObject != null)
                {
                    string ss = "";
                    string[] keys = tmpObject.PKLists.Split(';');
                    foreach (string s in keys)
                    {
                        if (s != "")
                        {
                            object val = myObject.getValue(s);
                            if (val != null)
                            {
                                ss += val.ToString() + ";";

                                tmpObject.setValue(s, val);
                                tmpObject.setQuickParamValue(s, val);
                            }
                        }
                    }

                    if (ss != "")
                    {
                        tmpObject.CurrentSelectedKey = ss;
                        tmpObject.Load();
                    }
                }
                // Register variables are refreshed whenever F_UpdateObject is set, even if no
                // master object was found.
                RegisterVariable();
            }
        }

        /// <summary>
        /// Expects "object:condition" entries separated by ';'. An entry with an empty object name
        /// uses F_UpdateObject, so ":ID=5" loads that object with the condition "ID=5".
        /// </summary>
        private void LoadParentObject(string strObjects)
        {
            string[] object_value;
            string[] OV = strObjects.Split(';');
            foreach (string s in OV)
            {
                object_value = (s.Split(':'));
                if (object_value[0] == "" && myObject.myConfigure.Form.F_UpdateObject != null)
                    object_value[0] = myObject.myConfigure.Form.F_UpdateObject;
                LoadObject(object_value[0], object_value[1]);
            }
        }

        /// <summary>
        /// The condition is set as LinkWhere before loading, so both the grid table and the first
        /// record are read under it.
        /// </summary>
        private void LoadObject(string ObjectID, string condition)
        {
            myObject tmpObject = myObjectMaster(ObjectID);
            if (tmpObject != null)
            {
                tmpObject.LinkWhere = condition;
                tmpObject.LoadGridTable();
                tmpObject.LoadFirst();
            }
        }

        /// <summary>
        /// Passes this object and control to Common.RegisterVariable.
        /// </summary>
        public void RegisterVariable()
        {
            Common.RegisterVariable(this.myObject, this);
        }
        #endregion
    }

}
