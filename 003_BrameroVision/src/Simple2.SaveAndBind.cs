/*
 * Moves values between the form's configured fields and its web controls, and drives the record
 * lifecycle of the Simple2 control. It reads filter controls into field values, and it clears,
 * saves and deletes records through myObject. It then rebuilds the grid, tree and timeline views
 * from myObject's dataset and the form settings in myObject.myConfigure.Form. Save and delete
 * share one refresh order: reload rights, read, reload the dataset tables, re-initialise tree and
 * grid, then refresh children. For each view, a negative width or height means 100 percent and
 * zero means a fixed pixel default.
 */
#region using

using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using Bramero.Base.Configuration;
using Bramero.Base.Controls;
using Bramero.Base.Controls.Support;
using Bramero.Vision.Lib;
using static Bramero.Vision.Lib.Configure;
using Bramero.Vision.Lib.Data;
using Configure = Bramero.Base.Configuration.Configure;

#endregion

namespace Bramero.Vision
{
	public partial class Simple2 : VisionBaseControl, ISimple, ICallbackEventHandler
	{
		#region Events

		/// <summary>
		/// Copies the current input of each visible filter field's control into that field. The
		/// control is found by a three-letter prefix for its control type plus the trimmed field
		/// ID, so a dtTextBox field with ID " NAME " maps to control "txtNAME". Some types go
		/// through setControlInWrite, while others copy ARxValue, or the editor's Value, straight
		/// into f.Value. Control types without a case leave the field unchanged.
		/// </summary>
		private void doWriteFilter()
		{
			foreach (dtVS_FormFields f in myObject.myConfigure.Filters)
			{
				if (f.F_Visible)
				{
					switch (f.F_ControlType_)
					{
						// Inside the switch, continue moves on to the next field of the foreach,
						// because grid, image and split-line fields carry no filter input.
						case dtVS_FormFields.eControlType.dtGrid : continue;
						case dtVS_FormFields.eControlType.dtImage: continue;
						case dtVS_FormFields.eControlType.dtSplitLine: continue;


						// Text, popup, multi-line and masked boxes pass through setControlInWrite
						// instead of a direct ARxValue copy.
						case dtVS_FormFields.eControlType.dtTextBox:
							{
								ARxTextBox c = (ARxTextBox)this.FindControl("txt" + f.F_FieldID.Trim());
								setControlInWrite(c, f);
                                break;
							}
						case dtVS_FormFields.eControlType.dtNTextBox:
							{
								ARxNumericBox c = (ARxNumericBox)this.FindControl("ntx" + f.F_FieldID.Trim());
								setControlInWrite(c, f);
                                break;
							}
						case dtVS_FormFields.eControlType.dtDateEditor:
							{
								ARxDateEdit c = (ARxDateEdit)this.FindControl("dtx" + f.F_FieldID.Trim());
								setControlInWrite(c, f);
                                break;
							}
						case dtVS_FormFields.eControlType.dtDateEditorStd:
							{
								ARxDateEditStd c = (ARxDateEditStd)this.FindControl("dts" + f.F_FieldID.Trim());
								f.Value = c.ARxValue;
                                break;
							}
						case dtVS_FormFields.eControlType.dtDropDown:
							{
								ARxDropDownList c = (ARxDropDownList)this.FindControl("ddl" + f.F_FieldID.Trim());
								f.Value = c.ARxValue;
                                break;
							}
						case dtVS_FormFields.eControlType.dtDropDownDynamic:
							{
								ARxDropDownList c = (ARxDropDownList)this.FindControl("ddd" + f.F_FieldID.Trim());
								f.Value = c.ARxValue;
                                break;
							}
						case dtVS_FormFields.eControlType.dtCheckBoxList:
							{
								ARxCheckBoxList c = (ARxCheckBoxList)this.FindControl("chl" + f.F_FieldID.Trim());
								f.Value = c.ARxValue;
                                break;
							}
						case dtVS_FormFields.eControlType.dtPopUp:
							{
								ARxTextBoxPopup c = (ARxTextBoxPopup)this.FindControl("pup" + f.F_FieldID.Trim());
								setControlInWrite(c, f);
                                break;
							}
						case dtVS_FormFields.eControlType.dtPopUp2:
							{
								ARxTextBoxPopup c = (ARxTextBoxPopup)this.FindControl("pu2" + f.F_FieldID.Trim());
								setControlInWrite(c, f);
                                break;
							}
						case dtVS_FormFields.eControlType.dtTextMulti:
							{
								ARxTextMulti c = (ARxTextMulti)this.FindControl("mtx" + f.F_FieldID.Trim());
								setControlInWrite(c, f);
                                break;
							}
						case dtVS_FormFields.eControlType.dtCheckbox:
							{
								ARxCheckBox c = (ARxCheckBox)this.FindControl("chk" + f.F_FieldID.Trim());
								f.Value = c.ARxValue;
                                break;
							}
						case dtVS_FormFields.eControlType.dtHTMLEditor:
							{
								// The HTML editor control exposes its content through Value rather
								// than ARxValue.
								FredCK.FCKeditorV2.FCKeditor c = (FredCK.FCKeditorV2.FCKeditor)this.FindControl("wrd" + f.F_FieldID.Trim());
								f.Value = c.Value;
                                break;
							}
						case dtVS_FormFields.eControlType.dtTextMask:
							{
								ARxMaskBox c = (ARxMaskBox)this.FindControl("tme" + f.F_FieldID.Trim());
								setControlInWrite(c, f);
                                break;
							}
						case dtVS_FormFields.eControlType.dtFile:
							{
								ARxFile c = (ARxFile)this.FindControl("fib" + f.F_FieldID.Trim());
								f.Value = c.ARxValue;
                                break;
							}
						case dtVS_FormFields.eControlType.dtHiddenText:
							{
								ARxHiddenField c = (ARxHiddenField)this.FindControl("htx" + f.F_FieldID.Trim());
								f.Value = c.ARxValue;
                                break;
							}
					}
				}
			}
		}

		/// <summary>
		/// Builds the control ID from the lower-cased F_ControlType text plus the trimmed field ID,
		/// so the control type text must match the prefix the control was created with. Returns
		/// null when no control has that ID or the control found does not implement IARxControl.
		/// The is check already rejects null, so callers only need to test the result for null.
		/// </summary>
		private IARxControl FindARxControl(dtVS_FormFields f)
		{
			IARxControl result = null;
			object o = FindControl(f.F_ControlType.ToLower() + f.F_FieldID.Trim());
			if (o != null && o is IARxControl)
			{
				result = (IARxControl)o;
			}
			return result;
		}

		/// <summary>
		/// Autoclear records.
		/// </summary>
		/// <param name="withDefaults">Set defalut values after clearing</param>
		private void doClear(bool withDefaults)
		{
			// With defaults, the defaults are loaded first and IsRow is set to true. The per-field
			// clearing below is then skipped, so the loaded defaults stay in place.
			if (withDefaults)
			{
				myObject.LoadDefaults();
				myObject.IsRow = true;
			}

			foreach (dtVS_FormFields f in myObject.myConfigure.Fields)
			{
				// Without defaults, every non-filter field loses both Value and ValueOrg. Filter
				// fields keep their values, so the active filter survives the clear.
				if (!withDefaults && !f.F_IsFilter)
				{
					f.Value = null;
					f.ValueOrg = null;
				}
			}
			// The record-status and timestamp system fields are reset in both modes, whenever they
			// are configured, so no status or stamp from the previous record remains.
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

			// Rights and tab rights are reloaded before doRead runs, in the same order doSave uses
			// after a successful save.
			myObject.LoadRights();
			doLoadTabRights();
			doRead();
		}


		/// <summary>
		/// Passes this control to myObject.Save. On failure it returns false at once, leaving the
		/// dataset, tree and grid as they were. On success it reloads rights, reads, reloads the
		/// data tables, rebuilds tree and grid, and refreshes child forms.
		/// </summary>
		private bool doSave()
		{
			bool result = myObject.Save(this);
			if (!result) return result;
			myObject.LoadRights();
			doLoadTabRights();
			doRead();

			// doLoadDataset must run before the tree and grid initialisers, because they bind to
			// the freshly loaded Tree and List tables.
			doLoadDataset();
			doInitializeTree();
			doInitializeGrid();
			doRefreshChild();
			return result;
		}

		/// <summary>
		/// After a successful delete, the primary key is reset before the views reload, so no view
		/// is still keyed to the removed record. doClear(false) then empties all non-filter fields
		/// and re-reads the controls before the children refresh. It returns false without touching
		/// any view when the delete fails.
		/// </summary>
		private bool doDelete()
		{
			if (!myObject.Delete())
				return false;
			myObject.ResetPK();
			doLoadDataset();
			doInitializeTree();
			doInitializeGrid();
			doClear(false);
			doRefreshChild();
			return true;
		}
		#endregion

		#region Grid

		/// <summary>
		/// Returns without work when the form configuration is missing. The List table is loaded
		/// lazily, because the DataTableCollection string indexer yields null for an absent table.
		/// Any exception is recorded in myObject.myError under BindGrid instead of propagating.
		/// </summary>
		private void doBindGrid()
		{
			try
			{
				if (myObject == null || myObject.myConfigure == null || myObject.myConfigure.Form == null)
					return;

				if (myObject.Dataset.Tables["List"] == null)
					myObject.LoadGridTable();

				// The inner if is the whole body of this unbraced if, so the grid is bound only
				// when it is shown and the List table exists.
				if (myObject.myConfigure.Form.F_ShowGrid)
					if (myObject.Dataset.Tables["List"] != null)
					{
						myGrid2.DataSource = myObject.Dataset.Tables["List"];
					}

				// With SQL paging on, the total row count is handed to the grid even when the grid
				// is not shown.
				if (Configure.AllowSQLPaging)
				{
					myGrid2.ARxTotalRows = myObject.TotalRows;
				}
			}
			catch (Exception ex)
			{
				myObject.myError.Add(ex, "BindGrid");
			}
		}

		private void doInitializeGrid()
		{
            try
            {
                if (myObject.myConfigure.Form == null)
                {
                    return;
                }

                // Popup hosts use the separate F_ShowGrid_ flag to decide visibility, and normal
                // hosts use F_ShowGrid.
                if (isPopUp)
                {
                    myGrid2.Visible = myObject.myConfigure.Form.F_ShowGrid_;
                }
                else
                {
                    myGrid2.Visible = myObject.myConfigure.Form.F_ShowGrid;
                }

                // When lIsSA is set, Alt-click on a header paints it red and calls addCtrlToGroup
                // with the {0} column placeholder. Ctrl-click opens Admin.aspx for this form and
                // column in a 1070 by 630 popup through the ClientID-prefixed popUp function. The
                // script ends in "else ", so further script must follow it.
                if (lIsSA)
                {
                    myGrid2.DebugHeaderJS = "if(event.altKey){this.style.backgroundColor = 'red';addCtrlToGroup('{0}');} else if(event.ctrlKey){ event.returnValue = false;"
                        + this.ClientID + "popUp('Admin.aspx?FID=" + FormID + "&FD={0}&T=2',1070,630);} else ";
                }

                if (myGrid2.Visible)
                {
                    // The customise page link and grid editing are configured only when
                    // CUSTOMER_RESELLER is Null.
                    if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.Null)
                    {
                        if (myObject.myConfigure.Form.F_Customize)
                        {
                            myGrid2.ARxCustomizePage = "CustomGridConfigure.aspx?FID=" + FormID;
                        }
                        myGrid2.ARxAllowEdit = myObject.myConfigure.Form.F_AllowEditGrid;
                    }

                    ddlDataSpy.ARxValue = myObject.DataspyKey;
                    myGrid2.ARxAlowQuickFilter = myObject.myConfigure.Form.F_AllowQuickFilter;
                    if (myGrid2.ARxAlowQuickFilter)
                    {
                        myGrid2.ARxShowQuickFilter = myObject.ShowQuickFilter;
                    }
                    // Double-clicking a row links to another tab only when F_DBTab is positive and
                    // the hosting page implements IARTabPage.
                    if (myObject.myConfigure.Form.F_DBTab > 0
                            && this.Page is IARTabPage)
                    {
                        IARTabPage p = (IARTabPage)this.Page;
                        myGrid2.RowOnDblClickCB = p.TabLinkToTab(myObject.myConfigure.Form.F_DBTab);
                    }
                    // A non-empty F_AltRecCountPrompt replaces the built-in record-count prompt,
                    // and both formats take the count in {0}.
                    myGrid2.ARxRecordCountPrompt = (myObject.myConfigure.Form.F_AltRecCountPrompt != null && myObject.myConfigure.Form.F_AltRecCountPrompt != "" ? myObject.myConfigure.Form.F_AltRecCountPrompt : "Rekordów {0}");
                    myGrid2.ARxSortExpression = myObject.OrderBy;
                    myGrid2.ARxSortDirection = myObject.OrderByDirection;
                    myGrid2.ARxTotalRows = myObject.TotalRows;
                    myGrid2.ARxRemoveHTMLTag = myObject.myConfigure.Form.F_RemHTMLTag;

                    // A stored quick filter is restored only when quick filters are shown, the
                    // grid holds none yet and the stored set is non-empty, so filters already on
                    // the grid take priority.
                    if (myObject.CurremtQuickFilter != null
                            && myGrid2.ARxShowQuickFilter
                            && myGrid2.quickFilters.Length == 0
                            && myObject.CurremtQuickFilter.Length > 0)
                    {
                        myGrid2.quickFilters = myObject.CurremtQuickFilter;
                    }

                    if (myObject.myConfigure.Form.F_AllowExcelExport)
                    {
                        // The export URL takes wName and FormID joined with no separator as its
                        // FID value.
                        myGrid2.ARxExportPage = "ExportEx.aspx?FID=" + wName + FormID;
                    }

                    if (myObject.myConfigure.Form.F_AllowPagging)
                    {
                        myGrid2.ARxPageIndex = myObject.CurrentPage;
                        myGrid2.ARxAllowPaging = true;
                        // A page size of 0 falls back to 50 rows per page.
                        myGrid2.ARxPageSize =
                            myObject.myConfigure.Form.F_PageSize == 0 ? 50 : myObject.myConfigure.Form.F_PageSize;
                    }

                    myGrid2.SelectedKeyValue = myGrid2.EncodeKey(myObject.CurrentSelectedKey);
                    // A width of -1 gives 100 percent, 0 gives 400 px and 650 gives 650 px. Height
                    // below follows the same rule with 300 px as its default.
                    if (myObject.myConfigure.Form.F_GridWidth < 0)
                    {
                        myGrid2.ARxWidth = new Unit(100, UnitType.Percentage);
                    }
                    else
                    {
                        myGrid2.ARxWidth =
                            (myObject.myConfigure.Form.F_GridWidth == 0 ? new Unit(400) : new Unit(myObject.myConfigure.Form.F_GridWidth));
                    }
                    if (myObject.myConfigure.Form.F_GridHeight < 0)
                    {
                        myGrid2.ARxHeight = new Unit(100, UnitType.Percentage);
                    }
                    else
                    {
                        myGrid2.ARxHeight =
                            (myObject.myConfigure.Form.F_GridHeight == 0 ? new Unit(300) : new Unit(myObject.myConfigure.Form.F_GridHeight));
                    }

                    myGrid2.ARxMultiSelect = myObject.myConfigure.Form.F_MultiSelect;

                    // Columns are rebuilt only when the dataset holds at least one table.
                    // ClearColumns runs first so repeated initialisation does not duplicate
                    // columns.
                    if (myObject.Dataset.Tables.Count > 0)
                    {
                        myGrid2.ClearColumns();
                        // Header height is applied only for values above 1, and the grid's own
                        // height is kept otherwise.
                        if (myObject.myConfigure.Form.F_GridHeaderHeight > 1)
                        {
                            myGrid2.ARxHeaderHeight = (myObject.myConfigure.Form.F_GridHeaderHeight);
                        }
                        myGrid2.KeyField = myObject.PKLists;
                        myGrid2.DataSource = null;
                        myGrid2.DataSource = myObject.Dataset.Tables["List"];
                        if (myObject.myConfigure.GridColumns.Length > 0)
                        {
                            foreach (dtVS_FormFields f in myObject.myConfigure.GridColumns)
                            {
                                ARxGridColumn c = new ARxGridColumn();
                                // A field with an empty F_FieldName becomes an unbound column
                                // keyed by its field ID instead of a data column.
                                if (f.F_FieldName == "")
                                {
                                    c.UnboundColumn = true;
                                    c.FieldName = f.F_FieldID;
                                }
                                else
                                {
                                    c.FieldName = f.F_FieldName;
                                }
                                c.AllowFilter = f.F_AllowFilter;
                                c.AllowSorting = f.F_AllowSort;
                                // An empty grid caption falls back to F_Caption, and a grid column
                                // width of 0 falls back to F_CaptionWidth.
                                c.HeaderText = f.F_GridColCaption != null && f.F_GridColCaption != "" ? f.F_GridColCaption : f.F_Caption;
                                c.HeaderWidth = (f.F_GridColWidth == 0 ? f.F_CaptionWidth : f.F_GridColWidth);
                                c.DataFormatString = f.F_DisplayGridFormat;
                                c.ColumnIndex = f.F_GridColIndex;
                                c.Align = f.F_GridAllign_;
                                if (f.F_ShowTooltip && f.F_Tooltip != "")
                                {
                                    // With JQUERY_TIP on, the tooltip is prefixed by the header
                                    // text and a "|" separator.
                                    c.Tooltip = (Configure.JQUERY_TIP ? c.HeaderText +"|" : "") + f.F_Tooltip;
                                }
                                c.FieldType = f.F_ControlType;
                                c.AllowEdit = f.F_EditOnGrid;
                                c.NoCache = true;
                                myGrid2.AddColumn(c);

                            }
                            // Column rights are read only after every configured column has been
                            // added, and only when at least one column is configured.
                            doReadGridRights();
                        }
                        myGrid2.DataBind();

                        // QuickParam is emptied after binding. The grid's OnClick is then invoked
                        // with null, just as doInitializeTree calls myTree_Click after loading
                        // nodes.
                        myObject.myConfigure.QuickParam.Clear();
                        myGrid2.OnClick(null);
                    }
                }
            }
            catch (Exception ex)
            {
                myObject.myError.Add(ex, "InitializeGrid");
            }
        }

		#endregion

		#region Tree_Method

		/// <summary>
		/// Loads only the tables that the form flags ask for. A DayPilot form needs both the Tree
		/// and TLine tables, so one of them can be loaded twice when F_ShowTree or F_ShowTLine is
		/// also set.
		/// </summary>
		private void doLoadDataset()
		{
			if (myObject == null || myObject.myConfigure.Form == null)
				return;

			if (myObject.myConfigure.Form.F_ShowGrid)
				myObject.LoadGridTable();
			if (myObject.myConfigure.Form.F_ShowTree)
				myObject.LoadTreeTable();

			if (myObject.myConfigure.Form.F_ShowTLine)
				myObject.LoadTLTable();

			if (myObject.myConfigure.Form.F_ShowDayPilot)
			{
				myObject.LoadTreeTable();
				myObject.LoadTLTable();
			}
		}

		/// <summary>
		/// Has no body. The tree is filled by doInitializeTree through doLoadChilds.
		/// </summary>
		private void doBindTree()
		{
		}

		private void doInitializeTree()
		{
			if (myObject.myConfigure.Form == null)
				return;

			if (isPopUp)
			{
				myTree.Visible = myObject.myConfigure.Form.F_ShowTree_ ;
			}
			else
			{
				myTree.Visible = myObject.myConfigure.Form.F_ShowTree;
			}
			
			if (myTree.Visible)
			{

				// With F_LGT, the selection comes from the @RV_TREE_ register variable for the
				// tree ID field. A ";" is appended to match the key format getKeyValue builds, so
				// a value of 42 becomes "42;", and a null value clears the selection.
				if (!myObject.myConfigure.Form.F_LGT)
				{
					myTree.ARxSelectedKeyValue = myObject.CurrentTreeSelectedKey;
				}
				else
				{
					string fn = "@RV_TREE_" + myObject.myConfigure.Form.F_FieldTreeID;
					object o = myObject.getOtherField(fn).Value;
					myTree.ARxSelectedKeyValue = o != null ? o.ToString() + ";" : "";
				}

				if (myObject.myConfigure.Form.F_TreeWidth < 0)
				{
					myTree.ARxWidth = new Unit(100, UnitType.Percentage);
				}
				else
				{
					myTree.ARxWidth =
						(myObject.myConfigure.Form.F_TreeWidth == 0 ? new Unit(400) : new Unit(myObject.myConfigure.Form.F_TreeWidth));
				}
				if (myObject.myConfigure.Form.F_TreeHeight < 0)
				{
					myTree.ARxHeight = new Unit(100, UnitType.Percentage);
				}
				else
				{
					myTree.ARxHeight =
						(myObject.myConfigure.Form.F_TreeHeight == 0 ? new Unit(300) : new Unit(myObject.myConfigure.Form.F_TreeHeight));
				}

				myTree.ARxScrollBars = ScrollBars.Auto;
				myTree.ShowLines = true;
				// When the grid is also shown, tree keys use the tree ID field alone. Otherwise
				// they use the form's full primary-key list, and getKeyValue relies on this list.
				if (myObject.myConfigure.Form.F_ShowGrid)
					myTree.ARxPKList = myObject.myConfigure.Form.F_FieldTreeID +";";
				else
					myTree.ARxPKList = myObject.PKLists;
				myTree.Nodes.Clear();


				// Missing parent, ID or description field names are reported as messages, but
				// loading still goes ahead and may then fail inside doLoadChilds.
				if (myObject.myConfigure.Form.F_FieldTreeParentID == "")
				{
					myObject.myError.Add(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.MSG129),
										 "doInitializeTree");
				}
				if (myObject.myConfigure.Form.F_FieldTreeID == "")
				{
					myObject.myError.Add(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.MSG130),
										 "doInitializeTree");
				}
				if (myObject.myConfigure.Form.F_FieldTreeDescription == "")
				{
					myObject.myError.Add(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.MSG131),
										 "doInitializeTree");
				}

				// Loading starts from the root rows. Any exception is recorded under
				// doInitializeTree, and myTree_Click still runs afterwards.
				try
				{
					doLoadChilds(null);
				}
				catch (Exception ex)
				{
					myObject.myError.Add(ex, "doInitializeTree");
				}
				myTree_Click(myTree, null);
			}
		}

		/// <summary>
		/// Builds tree nodes from the Tree table, starting with root rows when n is null and with
		/// the children of n otherwise. Nodes below the root level are built only when
		/// F_AddNewIfEmpty is set, because that flag alone triggers the recursion. Each node's key
		/// comes from getKeyValue, so myTree.ARxPKList must be set before the first call.
		/// </summary>
		private void doLoadChilds(ARxTreeNode n)
		{
			DataRow[] rar;
			if (n == null)
			{
				// With parent column PARENT_ID, an empty F_TreeNullValue selects "PARENT_ID IS
				// NULL". A value of 0 selects "PARENT_ID=0", with the value inserted unquoted.
				rar = myObject.Dataset.Tables["Tree"].Select(myObject.myConfigure.Form.F_FieldTreeParentID +(myObject.myConfigure.Form.F_TreeNullValue == "" || myObject.myConfigure.Form.F_TreeNullValue == null ? 	" IS NULL": "="+myObject.myConfigure.Form.F_TreeNullValue));

				myTree.Nodes.Clear();
			}
			else
			{
				// Child rows match the parent value as a quoted string with single quotes doubled,
				// so the value O'Hara gives "PARENT_ID = 'O''Hara'".
				rar = myObject.Dataset.Tables["Tree"].Select(myObject.myConfigure.Form.F_FieldTreeParentID +
														 " = '" +
														 n.Value.ToString().Replace("'", "''") + "'");

				n.ChildNodes.Clear();
			}

			foreach (DataRow r in rar)
			{
				ARxTreeNode n2 = new ARxTreeNode();
				n2.ARxItemKey = getKeyValue(r);

				n2.Value = r[myObject.myConfigure.Form.F_FieldTreeID].ToString();
				n2.Text = r[myObject.myConfigure.Form.F_FieldTreeDescription].ToString();

				if (myObject.myConfigure.Form.F_AddNewIfEmpty)
				{
					doLoadChilds(n2);
				}
				// While no node is selected, each root node added in turn overwrites the tree's
				// selected key value.
				if (n == null)
				{
					myTree.Nodes.Add(n2);
					if (myTree.SelectedNode == null)
					{
						myTree.ARxSelectedKeyValue = n2.ARxItemKey;
					}
				}
				else
					n.ChildNodes.Add(n2);

				// The node whose key equals the current record key is selected, and every node is
				// expanded as it is added.
				if (n2.ARxItemKey == myObject.CurrentKey)
				{
					n2.Select();
				}
				n2.Expand();
			}
		}

		/// <summary>
		/// Concatenates the row's values for each non-empty name in ARxPKList, each value followed
		/// by ";". With list "ID;TYPE;", ID 5 and TYPE A, the result is "5;A;". A DBNull value
		/// contributes an empty string, so a null ID gives ";A;".
		/// </summary>
		private string getKeyValue(DataRow r)
		{
			string result = "";

			string[] rk = myTree.ARxPKList.Split(';');
			foreach (string v in rk)
			{
				if (v != "")
					result += r[v].ToString() + ";";
			}

			return result;
		}

		#endregion

		#region TLine

		/// <summary>
		/// Has no body. The timeline is configured and given its data source in doInitializeTLine.
		/// </summary>
		private void doBindTLine()
		{
		}

		/// <summary>
		/// Configures the timeline only when F_ShowTLine is set. CustomTLineVisible overrides
		/// visibility when it is 0 or above: 0 hides the timeline and any positive value shows it.
		/// The item edit form is F_Child, sized for the current user by Common.getFormSize. A
		/// button's text is left empty when its show flag is off.
		/// </summary>
		private void doInitializeTLine()
		{
			if (myObject.myConfigure.Form == null)
				return;
			if (myObject.myConfigure.Form.F_ShowTLine)
			{
				myTLine.Visible = true;
				if (myObject.myConfigure.Form.CustomTLineVisible > -1 && myTLine != null)
				{
					myTLine.Visible = myObject.myConfigure.Form.CustomTLineVisible == 0 ? false : true;
				}
				int width = 0;
				int height = 0;
				myTLine.ARxItemEditForm = myObject.myConfigure.Form.F_Child;
				Common.getFormSize(myObject.myConfigure.Form.F_Child, LoginUser.UserID, out height, out width);
				myTLine.ARxItemEditFormHeight = height;
				myTLine.ARxItemEditFormWidth = width;
				myTLine.EnablePostbackChange = myObject.myConfigure.Form.F_TLinePostback;
				myTLine.ARxButtonDeleteText = myObject.myConfigure.Form.F_ShowDeleteButton ? myObject.myConfigure.Form.F_ButtonTextDelete : "";
				myTLine.ARxButtonNewText = myObject.myConfigure.Form.F_ShowNewButton ? myObject.myConfigure.Form.F_ButtonTextNew : "";
				myTLine.ARxButtonSaveText = myObject.myConfigure.Form.F_ShowSaveButton ? myObject.myConfigure.Form.F_ButtonTextSave : "";
				myTLine.ARxPreviewLink = "javascript:" + this.ClientID + "popUp('TLinePreview.aspx?FID=" + FormID + "');";

				// Uses the grid size settings: negative means 100 percent, positive means pixels,
				// and 0 falls back to 400 by 300 px.
				if (myObject.myConfigure.Form.F_GridWidth < 0)
				{
					myTLine.Width = new Unit(100, UnitType.Percentage);
				}
				else
				{
					myTLine.Width =
						(myObject.myConfigure.Form.F_GridWidth > 0 ? new Unit(myObject.myConfigure.Form.F_GridWidth) : new Unit(400));
				}
				if (myObject.myConfigure.Form.F_GridHeight < 0)
				{
					myTLine.Height = new Unit(100, UnitType.Percentage);
				}
				else
				{
					myTLine.Height =
						(myObject.myConfigure.Form.F_GridHeight > 0 ? new Unit(myObject.myConfigure.Form.F_GridHeight) : new Unit(300));
                }

                if (myObject.myConfigure.Form.F_TLGroupWidth > 0)
                    myTLine.ARxGroupWidth = myObject.myConfigure.Form.F_TLGroupWidth;

				// Register variables are looked up as "@RV_" plus the enum name. String
				// concatenation calls ToString implicitly, so the later lookups build the same
				// kind of key. Date range and multiplier fall back to fixed values, with a
				// multiplier of 30, when the variable is null or empty.
				sQueryStringField qsf =
					myObject.getOtherField("@RV_" + sSystemRegisterVar.TLINE_DATE_START.ToString());
				object o = qsf.Value;
				if (o != null && o.ToString() != "")
				{
					myTLine.ARxDateStart = DateTime.Parse(o.ToString());
				}
				else
				{
					myTLine.ARxDateStart = new DateTime(2008, 9, 1);
				}

				sQueryStringField qsf1 =
					myObject.getOtherField("@RV_" + sSystemRegisterVar.TLINE_DATE_END);
				o = qsf1.Value;
				if (o != null && o.ToString() != "")
				{
					myTLine.ARxDateEnd = DateTime.Parse(o.ToString());
				}
				else
				{
					myTLine.ARxDateEnd = new DateTime(2008, 9, 30);
				}

				sQueryStringField qsf2 =
					myObject.getOtherField("@RV_" + sSystemRegisterVar.TLINE_MULTI);
				o = qsf2.Value;
				if (o != null && o.ToString() != "")
				{
					myTLine.ARxMultiplier = Int32.Parse(o.ToString());
				}
				else
				{
					myTLine.ARxMultiplier = 30;
				}

				// View type, print and scale options are taken from register variables only on the
				// first load, so a postback keeps whatever the control already holds.
				if (!Page.IsPostBack)
				{
					sQueryStringField qsf3 =
						myObject.getOtherField("@RV_" + sSystemRegisterVar.TLINE_VIEW_TYPE);
					o = qsf3.Value;
					if (o != null && o.ToString() != "")
					{
						// Enum.Parse here matches the enum name case-sensitively. Boolean.Parse
						// below accepts true or false in any letter case.
						myTLine.ARxViewType =
							(eTLViewType)Enum.Parse(typeof(eTLViewType), o.ToString());
					}
					else
					{
						myTLine.ARxViewType = eTLViewType.Month;
					}
					sQueryStringField qsfSP =
					myObject.getOtherField("@RV_" + sSystemRegisterVar.TLINE_SHOW_PRINT);
					o = qsfSP.Value;
					if (o != null && o.ToString() != "")
					{
						myTLine.ShowPrint = Boolean.Parse(o.ToString());
					}
					else
					{
						myTLine.ShowPrint = false;
					}
					sQueryStringField qsfSS =
						myObject.getOtherField("@RV_" + sSystemRegisterVar.TLINE_SHOW_SCALE);
					o = qsfSS.Value;
					if (o != null && o.ToString() != "")
					{
						myTLine.ShowScale = Boolean.Parse(o.ToString());
					}
					else
					{
						myTLine.ShowScale = false;
					}
					

				}

				// Each data field mapping is set only when its TLineFields entry and that entry's
				// field name are both non-null.
				if (myObject.myConfigure.TLineFields.ItemDateFrom != null
					&& myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldName != null)
					myTLine.ARxFieldStart = myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldName;
				if (myObject.myConfigure.TLineFields.ItemDateTo != null
					&& myObject.myConfigure.TLineFields.ItemDateTo.F_FieldName != null)
					myTLine.ARxFieldEnd = myObject.myConfigure.TLineFields.ItemDateTo.F_FieldName;
				if (myObject.myConfigure.TLineFields.Description != null
					&& myObject.myConfigure.TLineFields.Description.F_FieldName != null)
					myTLine.ARxFieldDesc = myObject.myConfigure.TLineFields.Description.F_FieldName;

				if (myObject.myConfigure.TLineFields.ItemBGColor != null
					&& myObject.myConfigure.TLineFields.ItemBGColor.F_FieldName != null)
					myTLine.ARxFieldItemBGColor = myObject.myConfigure.TLineFields.ItemBGColor.F_FieldName;
				if (myObject.myConfigure.TLineFields.ItemBGColorStart != null
					&& myObject.myConfigure.TLineFields.ItemBGColorStart.F_FieldName != null)
					myTLine.ARxFieldItemBGColorStart = myObject.myConfigure.TLineFields.ItemBGColorStart.F_FieldName;
				if (myObject.myConfigure.TLineFields.ItemBGColorStop != null
					&& myObject.myConfigure.TLineFields.ItemBGColorStop.F_FieldName != null)
					myTLine.ARxFieldItemBGColorStop = myObject.myConfigure.TLineFields.ItemBGColorStop.F_FieldName;
				// The standard item fields are set only when Description, ItemDateFrom and
				// ItemDateTo are all configured.
				if (myObject.myConfigure.TLineFields.Description != null
					&& myObject.myConfigure.TLineFields.ItemDateFrom != null
					&& myObject.myConfigure.TLineFields.ItemDateTo != null)
				{
					sTLineItem tli = new sTLineItem(myObject.myConfigure.TLineFields.Description.F_FieldID);
					tli.Caption = myObject.myConfigure.TLineFields.Description.F_Caption;
					tli.Type = myObject.myConfigure.TLineFields.Description.F_ControlType;
					tli.ReadOnly = myObject.myConfigure.TLineFields.Description.F_ReadOnly;

					// The standard item fields are ordered start date, end date, then description,
					// and only the description carries caption, type and read-only settings.
					myTLine.FieldsStd =
						new sTLineItem[]
							{
								new sTLineItem(myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldID),
								new sTLineItem(myObject.myConfigure.TLineFields.ItemDateTo.F_FieldID), tli
							};
				}

				myTLine.KeyField = myObject.PKLists;
				// Group width is rebuilt here: it is reset to zero and then summed from the widths
				// of Group and ChangeableGroup columns. Columns of 120 and 80 px give 200, unless
				// a positive F_TLGroupWidth replaces the sum afterwards.
				myTLine.ARxGroupWidth = 0;
				if (myObject.myConfigure.TLineColumns.Length > 0)
				{
					// Existing columns are cleared only when new ones are configured. Otherwise
					// the timeline keeps the columns it already has.
					myTLine.Columns.Clear();
					foreach (dtVS_FormFields f in myObject.myConfigure.TLineColumns)
					{
						ARxTLColumn c = new ARxTLColumn();
						c.DataField = f.F_FieldName;
						c.HeaderText = (f.F_GridColCaption != null && f.F_GridColCaption != "" ? f.F_GridColCaption : f.F_Caption);
						c.Width = new Unit(f.F_GridColWidth == 0 ? f.F_CaptionWidth : f.F_GridColWidth);
						if (f.F_TLType_ == ARxTLColumn.eTLineFieldType.ChangeableGroup
							|| f.F_TLType_ == ARxTLColumn.eTLineFieldType.Group)
						{
							myTLine.ARxGroupWidth += c.Width.Value;
						}
						c.DataFormatString = f.F_DisplayGridFormat;
						c.ColumnIndex = f.F_GridColIndex;
						c.Align = f.F_GridAllign_;
						c.ControlType = f.F_ControlType;
						c.FieldType = f.F_TLType_;
						myTLine.Columns.Add(c);
					}
				}
                if (myObject.myConfigure.Form.F_TLGroupWidth > 0)
                    myTLine.ARxGroupWidth = myObject.myConfigure.Form.F_TLGroupWidth;
				// Binds to the TLine table, which doLoadDataset loads for timeline and DayPilot
				// forms.
				myTLine.DataSource = myObject.Dataset.Tables["TLine"];


			}
		}



		#endregion
	}
}
