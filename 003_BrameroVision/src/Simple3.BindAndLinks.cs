/*
 * Part of the Simple3 control that builds a grid, tree and timeline from the form configuration in
 * myObject, and rebuilds them after search, filter-clear and data-spy events. Each event handler
 * adjusts the filter or link state on myObject, then reloads the dataset tables through
 * doLoadDataset, then runs the initialize methods. Those methods read myObject.Dataset and the
 * Form settings to set sizes, keys, columns and data sources. Paging, selection, sort, filters and
 * the LinkWhere clause all live on myObject and are shared by every method here. The rest builds
 * SQL parameters from unbound controls, fills registered variables and pushes key values back into
 * a master object held in session.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;

using Bramero.Vision.Lib;
using static Bramero.Vision.Lib.Configure;
using Bramero.Vision.Lib.Data;

using Bramero.Base.Controls;
using Bramero.Base.Controls.Support;

using Bramero.Tools;


namespace Bramero.Vision
{    
    public partial class Simple3 : VisionBaseControl,ISimple
    {
        // --private
        private StringBuilder sbStart = new StringBuilder();

       
        // --public
        public string tmpFormID = "";

        #region local

            #region initialize

                #region grid

                    /// <summary>
                    /// Shows or hides the grid using the popup or the normal F_ShowGrid flag. When
                    /// the grid is visible, it copies paging, sort, selection, size and filter
                    /// state from myObject, then rebuilds the columns and binds. Binding happens
                    /// only when the dataset has at least one table, so doLoadDataset must run
                    /// first; the table bound is the one named List.
                    /// </summary>
                    private void doInitializeGrid()
                    {
                        // Without a form configuration nothing is set, and the grid keeps its
                        // previous state.
                        if (myObject.myConfigure.Form == null) return;
                        if (isPopUp)
                            myGrid2.Visible = myObject.myConfigure.Form.F_ShowGrid_;
                        else
                            myGrid2.Visible = myObject.myConfigure.Form.F_ShowGrid;


                        if (myGrid2.Visible == true)
                        {
                            // The data-spy key is pushed into the dropdown only on first load, so
                            // on postback the user's selection in the dropdown is kept.
                            if (!IsPostBack)
                                ddlDataSpy.ARxValue = myObject.DataspyKey;                            
                            myGrid2.ARxAlowQuickFilter = myObject.myConfigure.Form.F_AllowQuickFilter;

                            // ShowQuickFilter is applied only when the form allows quick filters;
                            // otherwise the grid keeps its own value.
                            if (myGrid2.ARxAlowQuickFilter)
                            {
                                myGrid2.ARxShowQuickFilter = myObject.ShowQuickFilter;
                            }

                            if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.NONE)
                            {
                                if (myObject.myConfigure.Form.F_DBTab > 0)
                                {
                                    // Double-click navigation to another tab is set only when no
                                    // customer reseller mode is active and a target tab is
                                    // configured. The page must implement IARTabPage2, or this
                                    // cast throws InvalidCastException.
                                    IARTabPage2 tmpTabPage = (IARTabPage2)Page;
                                    myGrid2.RowOnDblClick = "showWB(); window.location.href='" + tmpTabPage.TabLinkToTab(myObject.myConfigure.Form.F_DBTab) + "'";
                                }
                            }
                            // A null or empty alternative prompt falls back to the built-in
                            // prompt, whose {0} placeholder receives the record count.
                            myGrid2.ARxRecordCountPrompt = ((myObject.myConfigure.Form.F_AltRecCountPrompt != null) && (myObject.myConfigure.Form.F_AltRecCountPrompt != "")) ? myObject.myConfigure.Form.F_AltRecCountPrompt : "Rekordów {0}";
                            myGrid2.ARxSortExpression = myObject.OrderBy;
                            myGrid2.ARxSortDirection = myObject.OrderByDirection;
                            myGrid2.ARxTotalRows = myObject.TotalRows;                            
                            myGrid2.ARxRemoveHTMLTag = myObject.myConfigure.Form.F_RemHTMLTag;                            

                            // Stored quick filters are restored only when the grid shows quick
                            // filters and has none of its own, so filters already on the grid take
                            // precedence.
                            if (myObject.CurremtQuickFilter != null)
                                if ((myGrid2.ARxShowQuickFilter == true) && (myGrid2.quickFilters.Length == 0))
                                    if (myObject.CurremtQuickFilter.Length > 0)
                                        myGrid2.quickFilters = myObject.CurremtQuickFilter;
                            
                            // The export page receives this form's ID in the FID query value.
                            if (myObject.myConfigure.Form.F_AllowExcelExport)
                                myGrid2.ARxExportPage = "ExportEx.aspx?FID=" + FormID;


                            // Page index, paging and page size are set only when the form allows
                            // paging.
                            if (myObject.myConfigure.Form.F_AllowPagging == true)
                            {
                                myGrid2.ARxPageIndex = myObject.CurrentPage;
                                myGrid2.ARxAllowPaging = true;                              
                                // A page size of 0 means unset and becomes 50 rows; F_PageSize 0
                                // gives 50 and 25 gives 25.
                                myGrid2.ARxPageSize = (myObject.myConfigure.Form.F_PageSize == 0) ? 50 : myObject.myConfigure.Form.F_PageSize;
                            }                            

                            // Selected key and index come straight from myObject; the search
                            // handlers reset them to an empty key and -1.
                            myGrid2.ARxSelectedKeyValue = myObject.SelectedKey;
                            myGrid2.ARxSelectedIndex = myObject.SelectedIndex;

                            // Width rule: a negative value means 100 percent, 0 means the 400
                            // pixel default, and any positive value is used as pixels, so -1, 0
                            // and 650 give 100%, 400px and 650px.
                            if (myObject.myConfigure.Form.F_GridWidth < 0)
                                myGrid2.ARxWidth = new Unit(100, UnitType.Percentage);
                            else
                                myGrid2.ARxWidth = (myObject.myConfigure.Form.F_GridWidth == 0) ? 400 : myObject.myConfigure.Form.F_GridWidth;

                            // Height follows the same rule, with a 300 pixel default for 0.
                            if (myObject.myConfigure.Form.F_GridHeight < 0)
                                myGrid2.ARxHeight = new Unit(100, UnitType.Percentage);
                            else
                                myGrid2.ARxHeight = (myObject.myConfigure.Form.F_GridHeight == 0) ? 300 : myObject.myConfigure.Form.F_GridHeight;


                            myGrid2.ARxMultiSelect = myObject.myConfigure.Form.F_MultiSelect;

                            // When the dataset has no tables, the columns, data source and binding
                            // are left as they were after the previous call.
                            if (myObject.Dataset.Tables.Count > 0)
                            {


                                // Columns are cleared before the loop adds them again, so the
                                // repeated calls made after each search do not stack duplicate
                                // columns.
                                myGrid2.ClearColumns();
                                // Header height is applied only above 1, so 0 or 1 keeps the
                                // grid's default.
                                if (myObject.myConfigure.Form.F_GridHeaderHeight > 1)
                                    myGrid2.ARxHeaderHeight = myObject.myConfigure.Form.F_GridHeaderHeight;

                                // KeyField takes the semicolon-separated primary key list, which
                                // is the same separator UpdateMaster uses when it builds
                                // SelectedKey.
                                myGrid2.KeyField = myObject.PKLists;
                                myGrid2.DataSource = null;
                                myGrid2.DataSource =  myObject.Dataset.Tables["List"];

                                #region column list

                                    if (myObject.myConfigure.GridColumns.Length > 0)
                                    {
                                        ARxGridColumn col;
                                        foreach (dtVS_FormFields f in myObject.myConfigure.GridColumns)
                                        {
                                            col = new ARxGridColumn();
                                            col.FieldName = f.F_FieldName;
                                            col.AllowFilter = f.F_AllowFilter;
                                            col.AllowSorting = f.F_AllowSort;
                                            // A non-empty grid caption takes precedence over the
                                            // general field caption.
                                            col.HeaderText = ((f.F_GridColCaption != null) && (f.F_GridColCaption != "")) ? f.F_GridColCaption : f.F_Caption;
                                            // A grid column width of 0 falls back to the caption
                                            // width.
                                            col.HeaderWidth = (f.F_GridColWidth == 0) ? f.F_CaptionWidth : f.F_GridColWidth;
                                            col.DataFormatString = f.F_DisplayGridFormat;
                                            col.ColumnIndex = f.F_GridColIndex;
                                            col.Align = f.F_GridAllign_;
                                            col.FieldType = f.F_ControlType;
                                            col.AllowEdit = f.F_EditOnGrid;
                                            myGrid2.AddColumn(col);
                                        }
                                    }
                                
                                #endregion

                                // QuickParam is cleared right after binding, so its values affect
                                // only this one load.
                                myGrid2.DataBind();
                                myObject.myConfigure.QuickParam.Clear();
                            }
                        }
                    }

                #endregion

                #region dataset

                    /// <summary>
                    /// Loads the grid, tree and timeline tables through myObject, each only when
                    /// its non-popup F_Show flag is set. It returns without loading anything when
                    /// myObject or its Form is null.
                    /// </summary>
                    private void doLoadDataset()
                    {
                        if (myObject == null) return;
                        if (myObject.myConfigure.Form == null) return;

                        if (myObject.myConfigure.Form.F_ShowGrid)
                            myObject.LoadGridTable();

                        if (myObject.myConfigure.Form.F_ShowTree)
                            myObject.LoadTreeTable();

                        if (myObject.myConfigure.Form.F_ShowTLine)
                            myObject.LoadTLTable();

                    }

                #endregion

                #region tree

                    private void doBindTree()
                    {
                    }

                    /// <summary>
                    /// Sets tree visibility the same way as the grid, then its size, key list and
                    /// root nodes. A missing parent, key or description field name each adds an
                    /// error but does not stop loading. An exception thrown while loading nodes is
                    /// recorded rather than rethrown, and all of these errors are tagged
                    /// doBindTree.
                    /// </summary>
                    private void doInitializeTree()
                    {
                        if (myObject.myConfigure.Form == null) return;
                        if (isPopUp)
                            myTree.Visible = myObject.myConfigure.Form.F_ShowTree_;
                        else
                            myTree.Visible = myObject.myConfigure.Form.F_ShowTree;
                        

                        if (myTree.Visible)
                        {
                            // Width and height use the grid rule: negative is 100 percent, 0 gives
                            // 400 or 300 pixels, and positive is pixels.
                            if (myObject.myConfigure.Form.F_TreeWidth < 0)
                                myTree.ARxWidth = new Unit(100, UnitType.Percentage);
                            else
                                myTree.ARxWidth = (myObject.myConfigure.Form.F_TreeWidth == 0) ? 400 : myObject.myConfigure.Form.F_TreeWidth;

                            if (myObject.myConfigure.Form.F_TreeHeight < 0)
                                myTree.ARxHeight = new Unit(100, UnitType.Percentage);
                            else
                                myTree.ARxHeight = (myObject.myConfigure.Form.F_TreeHeight == 0) ? 300 : myObject.myConfigure.Form.F_TreeHeight;

                            myTree.ARxScrollBars = System.Web.UI.WebControls.ScrollBars.Auto;
                            myTree.ShowLines = true;

                            // With a grid also shown, node keys hold only the tree ID field plus a
                            // trailing semicolon, so ID becomes ID; and without a grid the full
                            // primary key list is used. getKeyValue splits this list to build each
                            // node's key.
                            if (myObject.myConfigure.Form.F_ShowGrid == true)
                            {
                                myTree.ARxPKList = myObject.myConfigure.Form.F_FieldTreeID + ";";
                            }
                            else
                            {
                                myTree.ARxPKList = myObject.PKLists;
                            }

                            myTree.Nodes.Clear();

                            if (myObject.myConfigure.Form.F_FieldTreeParentID == "")
                            {
                                myObject.Error.Add(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.TREE_NOT_PARENTKEY), "doBindTree");
                            }

                            if (myObject.myConfigure.Form.F_FieldTreeID == "")
                            {
                                myObject.Error.Add(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.TREE_NOT_KEY), "doBindTree");
                            }

                            if (myObject.myConfigure.Form.F_FieldTreeDescription == "")
                            {
                                myObject.Error.Add(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.TREE_NOT_DESCRIPTION), "doBindTree");
                            }

                            try
                            {
                                // Loading starts from the root rows even after the field checks
                                // above have recorded errors.
                                doLoadChilds(null);
                            }
                            catch (Exception ex)
                            {
                                myObject.Error.Add(ex, "doBindTree");
                            }
                        }
                    }

                    /// <summary>
                    /// Adds one level of nodes. With null it selects root rows, whose parent field
                    /// IS NULL or equals F_TreeNullValue inserted as written (PARENT_ID with 0
                    /// gives PARENT_ID=0), and replaces the top-level nodes. With a node it selects
                    /// rows whose parent equals the node Value in single quotes and replaces that
                    /// node's children. doInitializeTree calls it only with null.
                    /// </summary>
                    private void doLoadChilds(ARxTreeNode n)
                    {
                        DataRow[] rows;
                        if (n == null)
                        {
                            rows = myObject.Dataset.Tables["Tree"].Select(myObject.myConfigure.Form.F_FieldTreeParentID + ((myObject.myConfigure.Form.F_TreeNullValue == "" || myObject.myConfigure.Form.F_TreeNullValue == null) ? " IS NULL" : "=" + myObject.myConfigure.Form.F_TreeNullValue));
                            // Clearing here as well as in doInitializeTree means that a direct
                            // call also starts from an empty tree.
                            myTree.Nodes.Clear();
                        }
                        else
                        {
                            rows = myObject.Dataset.Tables["Tree"].Select(myObject.myConfigure.Form.F_FieldTreeParentID + " = '" + n.Value.ToString() + "'");
                            n.ChildNodes.Clear();
                        }


                        ARxTreeNode newNode;
                        foreach (DataRow r in rows)
                        {

                            newNode = new ARxTreeNode();
                            // Each node's key comes from getKeyValue, its Value is the tree ID and
                            // its Text is the description field.
                            newNode.ARxItemKey = getKeyValue(r);
                            newNode.Value = r[myObject.myConfigure.Form.F_FieldTreeID].ToString();
                            newNode.Text = r[myObject.myConfigure.Form.F_FieldTreeDescription].ToString();
                            
                            if (n == null)
                                myTree.Nodes.Add(newNode);
                            else
                                n.ChildNodes.Add(newNode);

                            // Each added node is expanded straight away.
                            newNode.Expand();
                        }

                    }

                    /// <summary>
                    /// Joins the row's values for each field in the tree key list, adding a
                    /// semicolon after each and skipping empty entries. The list ID;CODE; with a
                    /// row holding 7 and A gives 7;A;. A field missing from the row makes the
                    /// DataRow indexer throw, and doInitializeTree records that as an error.
                    /// </summary>
                    private string getKeyValue(DataRow r)
                    {
                        string s = "";
                        string[] pks = myTree.ARxPKList.Split(';');

                        foreach (string f in pks)
                        {
                            if (f != "")
                            {
                                s = s + r[f].ToString() + ";";

                            }
                        }

                        return s;
                    }

                #endregion

                #region timeline

                    private void doBindTLine()
                    {

                    }

                    /// <summary>
                    /// Shows the timeline only when F_ShowTLine is set, with no popup variant. It
                    /// then sets the child edit form, size, date range, scale, item field names,
                    /// columns and group width. Last, it assigns the TLine table as the data
                    /// source.
                    /// </summary>
                    private void doInitializeTLine()
                    {
                        if (myObject.myConfigure.Form == null) return;

                        if (myObject.myConfigure.Form.F_ShowTLine)
                        {
                            myTLine.Visible = true;

                            int h = 0;
                            int w = 0;

                            myTLine.ARxItemEditForm = myObject.myConfigure.Form.F_Child;

                            // The item edit form size is the child form's stored size for the
                            // current user, returned through h and w.
                            Common.getFormSize(myObject.myConfigure.Form.F_Child, LoginUser.UserID, out h, out w);
                            myTLine.ARxItemEditFormHeight = h;
                            myTLine.ARxItemEditFormWidth = w;

                            // Width, taken from the grid settings: negative is 100 percent,
                            // positive is pixels and 0 gives 400 pixels.
                            if (myObject.myConfigure.Form.F_GridWidth < 0)
                                myTLine.Width = new Unit(100, UnitType.Percentage);
                            else
                                myTLine.Width = (myObject.myConfigure.Form.F_GridWidth > 0) ? myObject.myConfigure.Form.F_GridWidth : 400;

                            // Height checks 0 first and gives 300 pixels. After that, positive
                            // values are used as pixels and any negative value means 100 percent,
                            // so 0, 500 and -1 give 300px, 500px and 100%.
                            if (myObject.myConfigure.Form.F_GridHeight == 0)
                                myTLine.Height = new Unit(300, UnitType.Pixel);
                            else
                                myTLine.Height = (myObject.myConfigure.Form.F_GridHeight > -1) ? myObject.myConfigure.Form.F_GridHeight : new Unit(100, UnitType.Percentage);

                            if (myObject.myConfigure.Form.F_TLGroupWidth > 0)
                                myTLine.ARxGroupWidth = myObject.myConfigure.Form.F_TLGroupWidth;


                            string s;

                            sQueryStringField ds;

                            // Start date, end date and multiplier come from the other-field values
                            // @RV_TLDATEFROM, @RV_TLDATETO and @RV_TLMULTIPLIER, and empty text
                            // falls back to fixed defaults (30 for the multiplier). DateTime.Parse
                            // and int.Parse use the current culture and throw on text they cannot
                            // read.
                            ds = myObject.getOtherField("@RV_TLDATEFROM");
                            s = ds.Value.ToString();


                            if (s != "")
                            {
                                myTLine.ARxDateStart = DateTime.Parse(s.ToString());
                            }
                            else
                            {
                                myTLine.ARxDateStart = new DateTime(2008, 9, 1);
                            }

                            ds = myObject.getOtherField("@RV_TLDATETO");
                            s = ds.Value.ToString();
                            if (s != "")
                            {
                                myTLine.ARxDateEnd = DateTime.Parse(s.ToString());
                            }
                            else
                            {
                                myTLine.ARxDateEnd = new DateTime(2008, 9, 30);
                            }

                            ds = myObject.getOtherField("@RV_TLMULTIPLIER");
                            s = ds.Value.ToString();
                            if (s != "")
                            {
                                myTLine.ARxMultiplier = int.Parse(s);
                            }
                            else
                            {
                                myTLine.ARxMultiplier = 30;
                            }

                            // Each timeline field name is copied only when both its descriptor and
                            // its F_FieldName are present, so an unset descriptor leaves the
                            // control's existing field name.
                            if (myObject.myConfigure.TLineFields.ItemDateFrom != null)
                            {
                                if (myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldName != null)
                                {
                                    myTLine.ARxFieldStart = myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldName;
                                }
                            }

                            if (myObject.myConfigure.TLineFields.ItemDateTo != null)
                            {
                                if (myObject.myConfigure.TLineFields.ItemDateTo.F_FieldName != null)
                                {
                                    myTLine.ARxFieldEnd = myObject.myConfigure.TLineFields.ItemDateTo.F_FieldName;
                                }
                            }

                            if (myObject.myConfigure.TLineFields.Description != null)
                            {
                                if (myObject.myConfigure.TLineFields.Description.F_FieldName != null)
                                {
                                    myTLine.ARxFieldDesc = myObject.myConfigure.TLineFields.Description.F_FieldName;
                                }
                            }

                            if (myObject.myConfigure.TLineFields.ItemBGColor != null)
                            {
                                if (myObject.myConfigure.TLineFields.ItemBGColor.F_FieldName != null)
                                {
                                    myTLine.ARxFieldItemBGColor = myObject.myConfigure.TLineFields.ItemBGColor.F_FieldName;
                                }
                            }

                            if (myObject.myConfigure.TLineFields.ItemBGColorStart != null)
                            {
                                if (myObject.myConfigure.TLineFields.ItemBGColorStart.F_FieldName != null)
                                {
                                    myTLine.ARxFieldItemBGColorStart = myObject.myConfigure.TLineFields.ItemBGColorStart.F_FieldName;
                                }
                            }

                            if (myObject.myConfigure.TLineFields.ItemBGColorStop != null)
                            {
                                if (myObject.myConfigure.TLineFields.ItemBGColorStop.F_FieldName != null)
                                {
                                    myTLine.ARxFieldItemBGColorStop = myObject.myConfigure.TLineFields.ItemBGColorStop.F_FieldName;
                                }
                            }

                            // The standard item fields are set only when Description, ItemDateFrom
                            // and ItemDateTo are all configured.
                            if (myObject.myConfigure.TLineFields.Description != null
                                && myObject.myConfigure.TLineFields.ItemDateFrom != null
                                && myObject.myConfigure.TLineFields.ItemDateTo != null)
                            {
                                // Only the description item carries a caption and control type;
                                // the two date items are built from field IDs alone. The array
                                // order is from, to, then description.
                                sTLineItem i1 = new sTLineItem(myObject.myConfigure.TLineFields.Description.F_FieldID);
                                i1.Caption = myObject.myConfigure.TLineFields.Description.F_Caption;
                                i1.Type = myObject.myConfigure.TLineFields.Description.F_ControlType;

                                sTLineItem[] items = { new sTLineItem(myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldID),
                                                       new sTLineItem(myObject.myConfigure.TLineFields.ItemDateTo.F_FieldID),
                                                       i1
                                                     };

                                myTLine.FieldsStd = items;
                            }
                            myTLine.KeyField = myObject.PKLists;
                            // Group width is reset to 0 here and rebuilt from column widths below,
                            // which replaces the earlier F_TLGroupWidth assignment until the final
                            // check.
                            myTLine.ARxGroupWidth = 0;
                            
                            if (myObject.myConfigure.TLineColumns.Length > 0)
                            {
                                ARxTLColumn col;

                                foreach (dtVS_FormFields f in myObject.myConfigure.TLineColumns)
                                {
                                    col = new ARxTLColumn();
                                    col.DataField = f.F_FieldName;
                                    col.HeaderText = ((f.F_GridColCaption != null) && (f.F_GridColCaption != "")) ? f.F_GridColCaption : f.F_Caption;
                                    col.Width = (f.F_GridColWidth == 0) ? f.F_CaptionWidth : f.F_GridColWidth;

                                    // Only GROUP_DESC and DESCRIPTION columns add to the group
                                    // width, read as a Unit value; widths 120 and 80 give 200.
                                    if ((f.F_TLType_ == ARxTLColumn.eTLineFieldType.GROUP_DESC) || (f.F_TLType_ == ARxTLColumn.eTLineFieldType.DESCRIPTION))
                                        myTLine.ARxGroupWidth += ((Unit)col.Width).Value;

                                    col.DataFormatString = f.F_DisplayGridFormat;
                                    col.ColumnIndex = f.F_GridColIndex;
                                    col.Align = f.F_GridAllign_;
                                    col.ControlType = f.F_ControlType;
                                    col.FieldType = f.F_TLType_;
                                    myTLine.Columns.Add(col);
                                }
                            }


                            // A positive configured group width overrides the summed value, so 250
                            // replaces 200 in the example above.
                            if (myObject.myConfigure.Form.F_TLGroupWidth > 0)
                                myTLine.ARxGroupWidth = myObject.myConfigure.Form.F_TLGroupWidth;

                            // Only the data source is assigned here; this method does not call
                            // DataBind.
                            myTLine.DataSource = myObject.Dataset.Tables["TLine"];
                        }
                    }


                #endregion

            #endregion

            /// <summary>
            /// Maps a control type code to an empty value. TXT and PUP give an empty string, int
            /// and NTX give 0, and DTX or any unlisted code gives null.
            /// </summary>
            private object getDefaultValue(string type)
            {
                object a = null;
                switch (type)
                {
                    case "TXT":
                        a = "";
                        break;
                    case "int":
                        a = 0;
                        break;
                    case "DTX":
                        a = null;
                        break;
                    case "NTX":
                        a = 0;
                        break;
                    case "PUP":
                        a = "";
                        break;
                }
                return a;

            }

            private SqlParameter[] CreateParameters(bool fields, bool orgfields, bool unbound, bool registervariable,bool qsvariable, bool systemvariable)
            {   
                SqlParameter[] ret = myObject.CreateParameters(myObject2.eArrSource.OTHERFILEDS, orgfields, false, registervariable, qsvariable, systemvariable);

                for (int i = 0; i < myObject.myConfigure.Fields.Length; i++)
                {
                    if (myObject.myConfigure.Fields[i].F_FieldName == "")
                    {
                        if (unbound)
                        {                                
                            // F_ControlType must hold at least one character, because Substring(0,
                            // 1) throws on an empty string.
                            if (myObject.myConfigure.Fields[i].F_ControlType.Substring(0, 1) != "B")
                            {
                                IARxControl tmp_control = FindARxControl(myObject.myConfigure.Fields[i]);
                                if (tmp_control != null)
                                {
                                    // A null control value is sent as DBNull.Value, and the array
                                    // grows by one for each appended parameter.
                                    object s = FindARxControl(myObject.myConfigure.Fields[i]).ARxValue;
                                    Array.Resize<SqlParameter>(ref ret, ret.Length + 1);
                                    ret[ret.Length - 1] = new SqlParameter("@" + myObject.myConfigure.Fields[i].F_FieldID, (s == null) ? (System.DBNull.Value) : s);
                                }
                            }

                        }
                    }
                }

                return ret;
            }

            /// <summary>
            /// creates Parameters from Controls and Variables
            /// </summary>
            /// <returns>returns array of SqlParameter</returns>
            private SqlParameter[] CreateParameters()
            {
                // Passes true for every flag, so unbound control values are included.
                return CreateParameters(true, true, true, true, true, true);
            }

            /// <summary>
            /// On first load only, moves a where clause stored in session under ADDWHERE into
            /// myObject.LinkWhere and removes the session entry. The clause is therefore picked up
            /// once, and later requests do not see it.
            /// </summary>
            private void LinkWhereSet()
            {
                if (IsPostBack == false)
                {
                    if (Page.Session["ADDWHERE"] != null)
                    {
                        myObject.LinkWhere = Page.Session["ADDWHERE"].ToString();
                        Page.Session.Remove("ADDWHERE");
                    }
                }
            }

            /// <summary>
            /// Drops the link clause and blanks the record count label and its tooltip. The search
            /// and data-spy handlers call it before they reload.
            /// </summary>
            private void LinkWhereClear()
            {
                myObject.LinkWhere = "";
                lblSRecordCount.Text = "";
                lblSRecordCount.ToolTip = "";
            }
            
        #endregion

        #region controls
            #region Buttons


            /// <summary>
            /// Applies the filter the user entered: it clears the link clause, resets to the first
            /// page with no selection (index -1) and copies field, value and type from the filter
            /// controls. It then reloads data before rebuilding the grid, tree and tab rights,
            /// because the initialize methods read the reloaded dataset.
            /// </summary>
            protected void btnSearch_Click(object sender, ImageClickEventArgs e)
            {
                LinkWhereClear();
                doWriteFilter();

                myObject.CurrentPage = 0;
                myObject.SelectedKey = "";
                myObject.SelectedIndex = -1;
                myObject.CurrentFilter.FieldName = ddlFilterField.SelectedValue.ToString();
                myObject.CurrentFilter.FieldValue = txtFilterValue.Text;
                // The filter type dropdown value must be an integer string, or int.Parse throws
                // FormatException.
                myObject.CurrentFilter.Type = int.Parse(ddlFilterType.SelectedValue.ToString());

                doLoadDataset();                
                doInitializeGrid();
                doInitializeTree();
                doLoadTabRights();
            }

            /// <summary>
            /// Resets the stored and on-screen filter, reads the filters back through
            /// doReadFilters, and reloads the grid and tree in the same order as a search. Tab
            /// rights are not reloaded here.
            /// </summary>
            protected void btnSearchClear_Click(object sender, ImageClickEventArgs e)
            {
                myObject.ClearFilter();
                myObject.CurrentPage = 0;
                myObject.SelectedKey = "";
                myObject.SelectedIndex = -1;
                myObject.CurrentFilter.FieldName = "";
                myObject.CurrentFilter.FieldValue = "";
                myObject.CurrentFilter.Type = 0;

                txtFilterValue.Text = "";
                ddlFilterField.SelectedValue = "";
                ddlFilterType.SelectedIndex = 0;

                doReadFilters();
                doLoadDataset();                
                doInitializeGrid();
                doInitializeTree();
            }                       
            #endregion

            #region dropdownlists

            /// <summary>
            /// Stores the chosen data-spy key, with null and empty selections both stored as an
            /// empty string. It clears the link clause first and reloads in the same order as a
            /// search.
            /// </summary>
            protected void ddlDataSpy_SelectedIndexChanged(object sender, EventArgs e)
            {
                LinkWhereClear();
                if (ddlDataSpy.ARxValue != null)
                {
                    if (ddlDataSpy.ARxValue.ToString() != "")
                    {
                        myObject.DataspyKey = ddlDataSpy.ARxValue.ToString();
                    }
                    else
                    {
                        myObject.DataspyKey = "";
                    }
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
            #endregion

        #endregion
        #region methods

        /// <summary>
        /// Links to the SYS_HELP form, passing this form's ID in the OBJ query value.
        /// </summary>
        protected string getHelpLink()
        {
            return "SimpleForm.aspx?FID=SYS_HELP&OBJ=" + FormID; 
        }

        /// <summary>
        /// Returns a CSS visibility value, which is visible only when a form configuration exists
        /// and F_ShowHelp is set; otherwise it is hidden.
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
            else
                return "hidden";
        }

        /// <summary>
        /// Copies this form's key values into the master object stored in session under the name in
        /// F_UpdateObject, sets its selected key and reloads it. Form must not be null, and the
        /// session entry must be a myObject2 or the cast throws. A missing entry does nothing.
        /// </summary>
        public void UpdateMaster()
        {
            if (myObject.myConfigure.Form.F_UpdateObject != null)
                if (myObject.myConfigure.Form.F_UpdateObject != "")
                {
                    myObject2 tmpObj = (myObject2)Session[myObject.myConfigure.Form.F_UpdateObject];
                    if (tmpObj != null)
                    {
                        string t="";
                        // For each of the master's key fields, sets its value and quick parameter
                        // from this form and adds the value plus a semicolon to the selected key.
                        // The keys ORDER_ID;LINE; with values 15 and 2 give 15;2;.
                        string[] c = tmpObj.PKLists.Split(';');
                        foreach (string u in c)
                        {
                            if (u != "")
                            {

                                t = t + myObject.getValue(u).ToString() + ";";
                                tmpObj.setValue(u, myObject.getValue(u));
                                tmpObj.setQuickParamValue(u, myObject.getValue(u));
                            }
                        }
                        
                        
                        tmpObj.SelectedKey = t;
                        // Load runs only after all key values and SelectedKey have been set on the
                        // master.
                        tmpObj.Load();
                        


                    }
                }
        }


        /// <summary>
        /// try to take values from form variables 
        /// </summary>
        public void RegisterVariable()
        {
            // Fills the value of each VARIABLE-type registered variable. A name starting with # is
            // resolved through GetValueFromObject, any other non-empty name is taken literally as
            // the value, and an empty name gives null. Other variable types are left untouched.
            if (myObject == null) return;

            for (int i = 0; i < myObject.myConfigure.RegisteredVariable.Length; i++)
            {
                try
                {
                    if (myObject.myConfigure.RegisteredVariable[i].Type == sQueryStringFieldType.VARIABLE)
                    {
                        if (myObject.myConfigure.RegisteredVariable[i].QFieldName != "")
                        {
                            // The empty-name case is handled by the else branch below, so the
                            // first character here always exists.
                            if (myObject.myConfigure.RegisteredVariable[i].QFieldName.Substring(0, 1) == "#")
                            {
                                myObject.myConfigure.RegisteredVariable[i].Value = GetValueFromObject(myObject.myConfigure.RegisteredVariable[i].QFieldName).ToString(); ;
                            }
                            else
                            {
                                myObject.myConfigure.RegisteredVariable[i].Value = myObject.myConfigure.RegisteredVariable[i].QFieldName.ToString();
                            }
                        }
                        else
                        {
                            myObject.myConfigure.RegisteredVariable[i].Value = null;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception while resolving one variable sets that variable to null, and
                    // the loop moves on to the next one.
                    if (myObject.myConfigure.RegisteredVariable[i].Type == sQueryStringFieldType.VARIABLE)
                    {
                        myObject.myConfigure.RegisteredVariable[i].Value = null;
                    }
                }
            }

        }
        
        #endregion
    }





}
