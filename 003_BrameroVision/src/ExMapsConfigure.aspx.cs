/*
 * Restricted to the admin group in web mode, this page lets a user configure how a report table's
 * fields and footer rows map onto spreadsheet cells, keyed by the rep and tab query values. On
 * first load it binds two repeaters. The field repeater gets stored FIELD maps reconciled with the
 * columns the report's SQL returns, and the footer repeater gets stored FOOTER maps that are also
 * kept in view state. During ItemDataBound each repeater row wires its own modal style popup. The
 * save handlers read every row's controls back by position, write one map per row, then rebind
 * both repeaters, while footer rows are added and removed one at a time by handlers that also
 * rebind.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Bramero.Tools.DataAccess;
using Bramero.Base.Data;
using Bramero.Base.Configuration;

namespace Bramero.Vision
{
    public partial class ExMapsConfigure : VisionAdminBasePage
    {       
        /// <summary>
        /// Set from the rep query value only on the first request; it is neither in view state nor
        /// set again, so it does not carry over to postbacks.
        /// </summary>
        string reportID = "";
        /// <summary>
        /// Set from the tab query value on the first request only, under the same rule as reportID.
        /// </summary>
        string tableName = "";

        protected void Page_Load(object sender, EventArgs e)
        {
           // The check runs only in web mode: a user outside the configured admin group is
           // redirected, and Response.Redirect ends the response by default, so nothing below runs
           // for them.
           if ( mySettings.APP_TYPE == mySettings.eAppType.WEB &&  this.LoginUser.GroupID != mySettings.AdminGroupID) Response.Redirect("AccessDenied.aspx");

            // These are attached on every request, not only the first, because the save, add and
            // remove handlers run after Page_Load and call DataBind. Each rebind needs these
            // handlers to rename the row popup controls again.
            repExMaps.ItemDataBound += new RepeaterItemEventHandler(repExMaps_ItemDataBound);
            repExMapsFooter.ItemDataBound += new RepeaterItemEventHandler(repExMapsFooter_ItemDataBound);

            // On postbacks the repeaters are restored from view state, so the database is read
            // here only once; after that, only the click handlers reload.
            if (!IsPostBack)
            {
                // Postback handlers read the same rep and tab values straight from
                // Request.QueryString, which stays on the page URL across postbacks.
                this.reportID = Request.QueryString["rep"];
                this.tableName= Request.QueryString["tab"];

                this.doLoadExMaps();
                this.doLoadExMapsFooter();
            }

        }

        /// <summary>
        /// Keeps the footer maps table in view state under key T, so on_Command and
        /// btnAddFooter_Click can reach the rows bound on an earlier request. A read before any
        /// assignment stores and returns an empty table with no columns, and later reads return
        /// that same stored instance.
        /// </summary>
        public DataTable DT
        {
            set { ViewState["T"] = value; }
            get
            {
                if (ViewState["T"] == null)
                {
                    DataTable outTable = new DataTable();
                    ViewState["T"] = outTable;
                    return outTable;
                }
                else return (DataTable)ViewState["T"];
            }
        }

       

        /// <summary>
        /// Gives each footer row's popup controls unique IDs suffixed with the item index, then
        /// points that row's ModalPopupExtender at them. For example, item 2 opens panel
        /// plnExMapsMoreFooter2 from button btnExMapsMoreFooter2 and closes it with
        /// btnRSelCloseFooter2.
        /// </summary>
        private void repExMapsFooter_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // Controls are found by position in the item template: index 17 is the open
                // button, and index 21 holds the panel at 1 and the extender at 3. The close
                // button is the panel's child at 1. Any change to the template's control order
                // shifts these indexes and breaks the casts.
                Bramero.Base.Controls.ARxButton btnOpenSender = (Bramero.Base.Controls.ARxButton)e.Item.Controls[17];
                ((Control)btnOpenSender).ID = "btnExMapsMoreFooter" + e.Item.ItemIndex.ToString();

                AjaxControlToolkit.ModalPopupExtender modalPopupExtender = (AjaxControlToolkit.ModalPopupExtender)e.Item.Controls[21].Controls[3];
                ((Control)modalPopupExtender).ID = "mpef" + e.Item.ItemIndex.ToString();

                Panel plnOpenSender = (Panel)e.Item.Controls[21].Controls[1];
              plnOpenSender.ID = "plnExMapsMoreFooter" + e.Item.ItemIndex.ToString();

                Bramero.Base.Controls.ARxButton btnCloseSender = (Bramero.Base.Controls.ARxButton)e.Item.Controls[21].Controls[1].Controls[1];
                ((Control)btnCloseSender).ID = "btnRSelCloseFooter" + e.Item.ItemIndex.ToString();

                // The IDs are copied only after the renames; setting these three properties first
                // would copy the template's shared IDs instead of the per-row ones.
                modalPopupExtender.PopupControlID = plnOpenSender.ID;
                modalPopupExtender.TargetControlID = ((Control)btnOpenSender).ID;
                modalPopupExtender.CancelControlID = ((Control)btnCloseSender).ID;
            }
        }

        /// <summary>
        /// Does the same popup wiring as the footer handler, but for the field repeater and with
        /// different ID prefixes. It reads the same control positions, so both templates must keep
        /// the same layout.
        /// </summary>
        private void repExMaps_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {

                Bramero.Base.Controls.ARxButton btnOpenSender = (Bramero.Base.Controls.ARxButton)e.Item.Controls[17];
                ((Control)btnOpenSender).ID = "btnExMapsMore" + e.Item.ItemIndex.ToString();

                AjaxControlToolkit.ModalPopupExtender modalPopupExtender = (AjaxControlToolkit.ModalPopupExtender)e.Item.Controls[21].Controls[3];
                ((Control)modalPopupExtender).ID = "mpe" + e.Item.ItemIndex.ToString();

                Panel plnOpenSender = (Panel)e.Item.Controls[21].Controls[1];
                plnOpenSender.ID = "plnExMapsMore" + e.Item.ItemIndex.ToString();

                Bramero.Base.Controls.ARxButton btnCloseSender = (Bramero.Base.Controls.ARxButton)e.Item.Controls[21].Controls[1].Controls[1];
                ((Control)btnCloseSender).ID = "btnRSelClose" + e.Item.ItemIndex.ToString();

                modalPopupExtender.PopupControlID = plnOpenSender.ID;
                modalPopupExtender.TargetControlID = ((Control)btnOpenSender).ID;
                modalPopupExtender.CancelControlID = ((Control)btnCloseSender).ID;
            }

        }
        #region doLoad

        private void doLoadExMapsFooter()
        {
            // Reads the FOOTER maps for the rep and tab values as a DataTable and stores it in DT
            // before binding. That keeps the bound rows in view state for on_Command and for
            // NewRow in btnAddFooter_Click.
            DT = dtSYExMaps.DBDT_GetByType(Request.QueryString["rep"], Request.QueryString["tab"], "FOOTER");

            repExMapsFooter.DataSource = DT;
            repExMapsFooter.DataBind();
        }
        /// <summary>
        /// Builds the list for the field repeater. For a static select, the SQL is run as a
        /// schema-only query and the result is reconciled with the stored FIELD maps. For a dynamic
        /// select, only the stored maps are used, with one placeholder when there are none.
        /// </summary>
        private void doLoadExMaps()
        {

            dtSYReportSelects tmp = dtSYReportSelects.DB_GetByIDToUse(Request.QueryString["rep"], Request.QueryString["tab"]);
            // When no select is found, the field repeater is not rebound and keeps whatever it
            // showed before.
            if (tmp != null)
            {
                DataSet dsX = new DataSet();
                if (!tmp.F_Dynamic)
                {
                    // Only this local copy of the SQL text is changed; the select record itself is
                    // left as it is.
                    string SQLStmt = tmp.F_SQLStmt;
                    // Every @name parameter token is replaced with NULL so the statement runs
                    // without parameter values; for example, WHERE id = @Id becomes WHERE id =
                    // NULL.
                    Regex rp = new Regex("[@]{1}[A-Za-z0-9_]{1,}");
                    SQLStmt=rp.Replace(SQLStmt, "NULL");
                    // Wrapping the statement as a derived table under TOP 0 returns its columns
                    // but no rows, so only the schema is loaded; the derived table needs the alias
                    // a.
                    SQLStmt = "SELECT TOP 0 * FROM (" + SQLStmt + ") a";

                    try
                    {
                        // If the statement fails, dsX has no tables. The empty catch lets the page
                        // go on, the first dsX.Tables[0] access below then throws into the second
                        // catch, and the stored maps are bound without their toDeleted flags being
                        // set.
                        SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, SQLStmt, dsX, new string[] { "t" });
                    }
                    catch (Exception)
                    {
                        //simple pass..
                    }
                    DataColumn key;
                    // Collects the field name of every stored map so that result columns which
                    // already have a map can be recognised in the second loop.
                    string[] columnList=new string[]{};
                    dtSYExMaps[] maps2 = dtSYExMaps.DB_GetByType(Request.QueryString["rep"], Request.QueryString["tab"], "FIELD");
                    try
                    {
                        foreach (dtSYExMaps map2 in maps2)
                        {
                            // Each stored map gets toDeleted set when the schema has no column
                            // with its name. Such a map is still listed but marked; the flag is
                            // set on the in-memory map only and is not written here.
                            key = dsX.Tables[0].Columns[map2.F_FieldName];
                            if (key == null)
                            {
                                map2.toDeleted = true;
                            }
                            else 
                            {
                                map2.toDeleted = false;
                            }

                            // Both branches of the conditional give Length + 1, so the array grows
                            // by one slot and the name goes in last.
                            Array.Resize(ref columnList, columnList.Length == 0 ? 1 : columnList.Length + 1);
                            columnList[columnList.Length - 1] = map2.F_FieldName;
                           
                        }
                        // isExist stays true while column i has no stored map; the inner loop
                        // clears it on an exact, case-sensitive name match.
                        bool isExist;
                        // Example: stored maps Name and Old with result columns Id and Name give
                        // Old toDeleted true and Name false. Id then gets a new default map
                        // appended, so three rows are bound in the order Name, Old, Id.
                        for (int i = 0; i < dsX.Tables[0].Columns.Count; i++)
                        {
                            isExist = true;
                            for (int j = 0; j < columnList.Length; j++)
                            {
                                if (dsX.Tables[0].Columns[i].ColumnName == columnList[j])
                                {
                                    isExist = false;
                                }   
                            }
                            if (isExist)
                            {
                                // Each unmapped result column gets a default map at column A, row
                                // 1, enabled, with no borders, colors or font. No map ID is set
                                // here; the save handler assigns a fresh GUID when DB_GetByID
                                // returns nothing for the row.
                                Array.Resize(ref maps2, maps2.Length == 0 ? 1 : maps2.Length + 1);
                                dtSYExMaps map = new dtSYExMaps();
                                // The map takes the result column's exact name, which is what the
                                // next load compares against to find it again.
                                map.F_FieldName = dsX.Tables[0].Columns[i].ColumnName;
                                map.F_ReportID = Request.QueryString["rep"];
                                map.F_TableName = Request.QueryString["tab"];
                                map.F_ExColumn = "A";
                                map.F_IsFixedColumn = false;
                                map.F_ExRow = "1";
                                map.F_IsFixedRow = false;
                                map.F_IsDisable = false;
                                map.F_BBottom = false;
                                map.F_BTop = false;
                                map.F_BLeft = false;
                                map.F_BRight = false;
                                map.F_BGColor = "";
                                map.F_BGColorAlt = "";
                                map.F_Font = "";
                                map.F_FontSize = 0;
                                map.F_ForeColor = "";
                                map.F_ForeColorAlt = "";
                                map.F_Type = "FIELD";
                                // The new map fills the slot just added by the resize.
                                maps2[maps2.Length - 1] = map; 
                            }
                        }
                    }
                    catch (Exception)
                    { }
                    // Binding happens even after a caught error, so the stored maps are still
                    // shown for a static select.
                    repExMaps.DataSource = maps2;
                    repExMaps.DataBind();
                }
                else
                {
                    // Dynamic selects have no fixed schema to check, so the stored FIELD maps are
                    // bound as they are.
                    dtSYExMaps[] maps = dtSYExMaps.DB_GetByType(Request.QueryString["rep"], Request.QueryString["tab"], "FIELD");
                    // With no stored maps, a single placeholder named Column is shown so there is
                    // a row to fill in; it is stored only when the save button is pressed.
                    if (maps.Length == 0)
                    {
                        dtSYExMaps map = new dtSYExMaps();
                        map.F_FieldName = "Column";
                        map.F_ReportID = Request.QueryString["rep"];
                        map.F_TableName = Request.QueryString["tab"];
                        map.F_ExColumn = "A";
                        map.F_IsFixedColumn = false;
                        map.F_ExRow = "1";
                        map.F_IsFixedRow = false;
                        map.F_IsDisable = false;
                        map.F_BBottom = false;
                        map.F_BTop = false;
                        map.F_BLeft = false;
                        map.F_BRight = false;
                        map.F_BGColor = "";
                        map.F_BGColorAlt = "";
                        map.F_Font = "";
                        map.F_FontSize = 0;
                        map.F_ForeColor = "";
                        map.F_ForeColorAlt = "";
                        map.F_Type = "FIELD";
                        // maps is empty here, so the resize gives a one-slot array for the
                        // placeholder.
                        Array.Resize(ref maps, maps.Length == 0 ? 1 : maps.Length + 1);
                        maps[maps.Length - 1] = map;
                    }
                    repExMaps.DataSource = maps;
                    repExMaps.DataBind();
                }
            }

        }
        /// <summary>
        /// Fills a column picker with spreadsheet-style labels: first each entry of
        /// dtSYExMaps.ALL_LETTERS on its own, then every ordered pair of entries. With N entries
        /// that is N + N*N items, so N = 26 gives 26 + 676 = 702. A null list is ignored, and
        /// existing items are kept, so a second call adds them all again.
        /// </summary>
        private void doLoadDropDownExColumn(Bramero.Base.Controls.ARxDropDownList de)
        {
            if (de != null)
            {
                for (int i = 0; i < dtSYExMaps.ALL_LETTERS.Length; i++)
                {
                    de.Items.Add(new ListItem(dtSYExMaps.ALL_LETTERS[i], dtSYExMaps.ALL_LETTERS[i]));
                }
                for (int i = 0; i < dtSYExMaps.ALL_LETTERS.Length; i++)
                {
                    for(int j=0; j<dtSYExMaps.ALL_LETTERS.Length; j++)
                    {
                        de.Items.Add(new ListItem(dtSYExMaps.ALL_LETTERS[i] + dtSYExMaps.ALL_LETTERS[j],
                            dtSYExMaps.ALL_LETTERS[i] + dtSYExMaps.ALL_LETTERS[j]));
                    }
                }
            }
        }
        /// <summary>
        /// Adds row numbers 1 through 100, each used as both text and value; the loop stops before
        /// 101. A null list is ignored.
        /// </summary>
        private void doLoadDropDownExRow(Bramero.Base.Controls.ARxDropDownList dee)
        {
            if (dee != null)
            {
                for (int i = 1; i < 101; i++)
                {
                    dee.Items.Add(new ListItem(i.ToString(), i.ToString()));
                }
            }
        }

        #endregion
      

        #region Actions

        /// <summary>
        /// Writes every row of the field repeater back to the database, then rebinds both repeaters
        /// whether or not an error occurred.
        /// </summary>
        protected void btnSaveExMaps_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (RepeaterItem rows in repExMaps.Items)
                {
                    if (rows.ItemType == ListItemType.Item || rows.ItemType == ListItemType.AlternatingItem)
                    {
                        // Controls are read by fixed template position, matching the indexes used
                        // in repExMaps_ItemDataBound. The style inputs sit inside the popup panel
                        // at Controls[21].Controls[1], so reordering the template breaks these
                        // casts.
                        HiddenField hdMap=(HiddenField)rows.Controls[1];
                        Label lblFieldName=(Label)rows.Controls[3];
                        Bramero.Base.Controls.ARxCheckBox chkIsDisable=(Bramero.Base.Controls.ARxCheckBox)rows.Controls[5];
                        Bramero.Base.Controls.ARxCheckBox chkIsFixedColumn=(Bramero.Base.Controls.ARxCheckBox)rows.Controls[7];
                        Bramero.Base.Controls.ARxTextBox txtExColumn=(Bramero.Base.Controls.ARxTextBox)rows.Controls[9];
                        Bramero.Base.Controls.ARxCheckBox chkIsFixedRow=(Bramero.Base.Controls.ARxCheckBox)rows.Controls[11];
                        Bramero.Base.Controls.ARxTextBox txtExRow=(Bramero.Base.Controls.ARxTextBox)rows.Controls[13];
                        Bramero.Base.Controls.ARxTextBox txtFormula=(Bramero.Base.Controls.ARxTextBox)rows.Controls[15];
                        Bramero.Base.Controls.ARxCheckBox chkRemoveMap=(Bramero.Base.Controls.ARxCheckBox)rows.Controls[19];

                        Bramero.Base.Controls.ARxCheckBox chkBLeft =(Bramero.Base.Controls.ARxCheckBox)rows.Controls[21].Controls[1].Controls[3];
                        Bramero.Base.Controls.ARxTextBox txtBLeftWeight=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[5];
                        Bramero.Base.Controls.ARxTextBox txtBLeftLineStyle=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[7];
                        Bramero.Base.Controls.ARxCheckBox chkBRight=(Bramero.Base.Controls.ARxCheckBox)rows.Controls[21].Controls[1].Controls[9];
                        Bramero.Base.Controls.ARxTextBox txtBRightWeight=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[11];
                        Bramero.Base.Controls.ARxTextBox txtBRightLineStyle=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[13];
                        Bramero.Base.Controls.ARxCheckBox chkBTop=(Bramero.Base.Controls.ARxCheckBox)rows.Controls[21].Controls[1].Controls[15];
                        Bramero.Base.Controls.ARxTextBox txtBTopWeight=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[17];
                        Bramero.Base.Controls.ARxTextBox txtBTopLineStyle=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[19];
                        Bramero.Base.Controls.ARxCheckBox chkBBottom=(Bramero.Base.Controls.ARxCheckBox)rows.Controls[21].Controls[1].Controls[21];
                        Bramero.Base.Controls.ARxTextBox txtBBottomWeight=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[23];
                        Bramero.Base.Controls.ARxTextBox txtBBottomLineStyle=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[25];
                        Bramero.Base.Controls.ARxTextBox txtForeColor=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[27];
                        Bramero.Base.Controls.ARxTextBox txtForeColorAlt=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[29];
                        Bramero.Base.Controls.ARxTextBox txtFont=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[31];
                        Bramero.Base.Controls.ARxTextBox txtFontSize=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[33];
                        Bramero.Base.Controls.ARxTextBox txtBGColor=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[35];
                        Bramero.Base.Controls.ARxTextBox txtBGColorAlt=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[37];
                        Bramero.Base.Controls.ARxTextBox txtHorizontalAlignment=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[39];
                        Bramero.Base.Controls.ARxTextBox txtVerticalAlignment=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[41];
                        Bramero.Base.Controls.ARxTextBox txtOption=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[43];
                        Bramero.Base.Controls.ARxTextBox txtColumnWidth=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[45];
                        Bramero.Base.Controls.ARxTextBox txtOrientation=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[47];
                        Bramero.Base.Controls.ARxTextBox txtNumberFormat=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[49];
                        Bramero.Base.Controls.ARxCheckBox chkBold=(Bramero.Base.Controls.ARxCheckBox)rows.Controls[21].Controls[1].Controls[51];
                        Bramero.Base.Controls.ARxCheckBox chkItalic=(Bramero.Base.Controls.ARxCheckBox)rows.Controls[21].Controls[1].Controls[53];
                        Bramero.Base.Controls.ARxCheckBox chkUnderline=(Bramero.Base.Controls.ARxCheckBox)rows.Controls[21].Controls[1].Controls[55];
                        Bramero.Base.Controls.ARxTextBox txtRowHeight=(Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[57];

                        // A ticked remove box deletes the map by its hidden ID and ignores every
                        // other input in that row.
                        if (chkRemoveMap.Checked )
                        {
                            dtSYExMaps.DB_Remove(hdMap.Value);
                        }
                        else
                        {
                            // An existing map is updated in place. When none matches the hidden
                            // ID, a new map with a fresh GUID is created, which is how the default
                            // maps added during loading are stored for the first time.
                            dtSYExMaps tmp = dtSYExMaps.DB_GetByID(hdMap.Value);
                            if (tmp == null)
                            {
                                tmp = new dtSYExMaps();
                                tmp.F_MapID = Guid.NewGuid().ToString();
                            }

                            // Report and table come from the current query string, so every saved
                            // row belongs to the rep and tab the page was opened with.
                            tmp.F_ReportID = Request.QueryString["rep"];
                            tmp.F_TableName = Request.QueryString["tab"];
                            tmp.F_FieldName = lblFieldName.Text;
                            tmp.F_IsDisable = chkIsDisable.Checked;
                            tmp.F_IsFixedColumn = chkIsFixedColumn.Checked;
                            tmp.F_ExColumn = txtExColumn.Text;
                            tmp.F_IsFixedRow = chkIsFixedRow.Checked;
                            tmp.F_ExRow = txtExRow.Text;
                            tmp.F_Formula = txtFormula.Text;

                            tmp.F_BLeft = chkBLeft.Checked;
                            tmp.F_BRight = chkBRight.Checked;
                            tmp.F_BTop = chkBTop.Checked;
                            tmp.F_BBottom = chkBBottom.Checked;

                            tmp.F_ForeColor = txtForeColor.Text;
                            tmp.F_ForeColorAlt = txtForeColorAlt.Text;
                            tmp.F_Font = txtFont.Text;
                            // int.Parse and double.Parse use the current culture and throw on
                            // empty or malformed text. The exception leaves the loop, so earlier
                            // rows have already gone through DB_Update and later rows are not
                            // written.
                            tmp.F_FontSize = int.Parse(txtFontSize.Text);
                            tmp.F_BGColor = txtBGColor.Text;
                            tmp.F_BGColorAlt = txtBGColorAlt.Text;
                            // Type is forced to FIELD for every row of this repeater.
                            tmp.F_Type ="FIELD";

                            tmp.F_HorizontalAlignment = txtHorizontalAlignment.Text;
                            tmp.F_VerticalAlignment = txtVerticalAlignment.Text;
                            tmp.F_Option = txtOption.Text;
                            tmp.F_BLeftWeight = txtBLeftWeight.Text;
                            tmp.F_BTopWeight = txtBTopWeight.Text;
                            tmp.F_BBottomWeight = txtBBottomWeight.Text;
                            tmp.F_BRightWeight = txtBRightWeight.Text;
                            tmp.F_BLeftLineStyle = txtBLeftLineStyle.Text;
                            tmp.F_BTopLineStyle = txtBTopLineStyle.Text;
                            tmp.F_BBottomLineStyle = txtBBottomLineStyle.Text;
                            tmp.F_BRightLineStyle = txtBRightLineStyle.Text;

                            tmp.F_ColumnWidth = double.Parse(txtColumnWidth.Text);
                            tmp.F_Orientation = int.Parse(txtOrientation.Text);
                            tmp.F_NumberFormat = txtNumberFormat.Text;
                            tmp.F_Bold=chkBold.Checked;
                            tmp.F_Italic=chkItalic.Checked;
                            tmp.F_Underline=chkUnderline.Checked;
                            tmp.F_RowHeight = double.Parse(txtRowHeight.Text);
                            // Each row is written by its own call; there is no single call that
                            // saves all rows together.
                            tmp.DB_Update();
                        }

                    }
                }
                // This is reached only when every row was processed without an exception.
                lblSaveExMapsInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                lblSaveExMapsInfo.Text = "Zapisano dane.";
            }
            catch (Exception ex1)
            {
                // Any exception from lookup, parsing or the database is caught and shown as its
                // message in the error color.
                lblSaveExMapsInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblSaveExMapsInfo.Text = ex1.Message;
            }
            // Rebinding after both success and failure replaces the posted inputs with what the
            // database now holds, so a partly saved grid shows its stored state.
            this.doLoadExMaps();
            this.doLoadExMapsFooter();
        }

        /// <summary>
        /// Creates an almost empty FOOTER map for the current rep and tab and saves it at once, so
        /// the new row appears after the rebind.
        /// </summary>
        protected void btnAddFooter_Click(object sender, EventArgs e)
        {
            // NewRow takes its schema from DT, so this relies on the footer table bound on an
            // earlier request still being in view state. On a table without the MapID, ReportID,
            // TableName and Type columns, these indexers throw.
            DataRow row=DT.NewRow();
            row["MapID"]="";
            row["ReportID"] =Request.QueryString["rep"];
            row["TableName"] =Request.QueryString["tab"];
            row["Type"]="FOOTER";

            // Only map ID, report, table and type are set; every other column keeps its DataRow
            // default when the row is wrapped.
            dtSYExMaps tmp = new dtSYExMaps(row);
            tmp.DB_Update();

            // The footer reload also refreshes DT so that it includes the new row.
            doLoadExMapsFooter();
            doLoadExMaps();
        }
        /// <summary>
        /// Writes every footer row back in the same way as btnSaveExMaps_Click, with two
        /// differences. The field name comes from an editable text box, and there is no remove box,
        /// because footer rows are removed through on_Command.
        /// </summary>
        protected void btnSaveExMapsFooter_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (RepeaterItem rows in repExMapsFooter.Items)
                {
                    if (rows.ItemType == ListItemType.Item || rows.ItemType == ListItemType.AlternatingItem)
                    {
                        // Positions match the field template for the shared controls; index 3 is a
                        // text box here rather than a label.
                        HiddenField hdMap = (HiddenField)rows.Controls[1];
                        Bramero.Base.Controls.ARxTextBox txtFieldName = (Bramero.Base.Controls.ARxTextBox)rows.Controls[3];
                        Bramero.Base.Controls.ARxCheckBox chkIsDisable = (Bramero.Base.Controls.ARxCheckBox)rows.Controls[5];
                        Bramero.Base.Controls.ARxCheckBox chkIsFixedColumn = (Bramero.Base.Controls.ARxCheckBox)rows.Controls[7];
                        Bramero.Base.Controls.ARxTextBox txtExColumn = (Bramero.Base.Controls.ARxTextBox)rows.Controls[9];
                        Bramero.Base.Controls.ARxCheckBox chkIsFixedRow = (Bramero.Base.Controls.ARxCheckBox)rows.Controls[11];
                        Bramero.Base.Controls.ARxTextBox txtExRow = (Bramero.Base.Controls.ARxTextBox)rows.Controls[13];
                        Bramero.Base.Controls.ARxTextBox txtFormula = (Bramero.Base.Controls.ARxTextBox)rows.Controls[15];

                        Bramero.Base.Controls.ARxCheckBox chkBLeft = (Bramero.Base.Controls.ARxCheckBox)rows.Controls[21].Controls[1].Controls[3];
                        Bramero.Base.Controls.ARxTextBox txtBLeftWeight = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[5];
                        Bramero.Base.Controls.ARxTextBox txtBLeftLineStyle = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[7];
                        Bramero.Base.Controls.ARxCheckBox chkBRight = (Bramero.Base.Controls.ARxCheckBox)rows.Controls[21].Controls[1].Controls[9];
                        Bramero.Base.Controls.ARxTextBox txtBRightWeight = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[11];
                        Bramero.Base.Controls.ARxTextBox txtBRightLineStyle = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[13];
                        Bramero.Base.Controls.ARxCheckBox chkBTop = (Bramero.Base.Controls.ARxCheckBox)rows.Controls[21].Controls[1].Controls[15];
                        Bramero.Base.Controls.ARxTextBox txtBTopWeight = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[17];
                        Bramero.Base.Controls.ARxTextBox txtBTopLineStyle = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[19];
                        Bramero.Base.Controls.ARxCheckBox chkBBottom = (Bramero.Base.Controls.ARxCheckBox)rows.Controls[21].Controls[1].Controls[21];
                        Bramero.Base.Controls.ARxTextBox txtBBottomWeight = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[23];
                        Bramero.Base.Controls.ARxTextBox txtBBottomLineStyle = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[25];
                        Bramero.Base.Controls.ARxTextBox txtForeColor = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[27];
                        Bramero.Base.Controls.ARxTextBox txtForeColorAlt = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[29];
                        Bramero.Base.Controls.ARxTextBox txtFont = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[31];
                        Bramero.Base.Controls.ARxTextBox txtFontSize = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[33];
                        Bramero.Base.Controls.ARxTextBox txtBGColor = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[35];
                        Bramero.Base.Controls.ARxTextBox txtBGColorAlt = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[37];
                        Bramero.Base.Controls.ARxTextBox txtHorizontalAlignment = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[39];
                        Bramero.Base.Controls.ARxTextBox txtVerticalAlignment = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[41];
                        Bramero.Base.Controls.ARxTextBox txtOption = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[43];
                        Bramero.Base.Controls.ARxTextBox txtColumnWidth = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[45];
                        Bramero.Base.Controls.ARxTextBox txtOrientation = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[47];
                        Bramero.Base.Controls.ARxTextBox txtNumberFormat = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[49];
                        Bramero.Base.Controls.ARxCheckBox chkBold = (Bramero.Base.Controls.ARxCheckBox)rows.Controls[21].Controls[1].Controls[51];
                        Bramero.Base.Controls.ARxCheckBox chkItalic = (Bramero.Base.Controls.ARxCheckBox)rows.Controls[21].Controls[1].Controls[53];
                        Bramero.Base.Controls.ARxCheckBox chkUnderline = (Bramero.Base.Controls.ARxCheckBox)rows.Controls[21].Controls[1].Controls[55];
                        Bramero.Base.Controls.ARxTextBox txtRowHeight = (Bramero.Base.Controls.ARxTextBox)rows.Controls[21].Controls[1].Controls[57];
                        
                            // The map is looked up by the hidden ID; a row with no stored map is
                            // created with a new GUID, as in the field save.
                            dtSYExMaps tmp = dtSYExMaps.DB_GetByID(hdMap.Value);
                            if (tmp == null)
                            {
                                tmp = new dtSYExMaps();
                                tmp.F_MapID = Guid.NewGuid().ToString();
                            }

                            tmp.F_ReportID = Request.QueryString["rep"];
                            tmp.F_TableName = Request.QueryString["tab"];
                            tmp.F_FieldName = txtFieldName.Text;
                            tmp.F_IsDisable = chkIsDisable.Checked;
                            tmp.F_IsFixedColumn = chkIsFixedColumn.Checked;
                            tmp.F_ExColumn = txtExColumn.Text;
                            tmp.F_IsFixedRow = chkIsFixedRow.Checked;
                            tmp.F_ExRow = txtExRow.Text;
                            tmp.F_Formula = txtFormula.Text;

                            tmp.F_BLeft = chkBLeft.Checked;
                            tmp.F_BRight = chkBRight.Checked;
                            tmp.F_BTop = chkBTop.Checked;
                            tmp.F_BBottom = chkBBottom.Checked;

                            tmp.F_ForeColor = txtForeColor.Text;
                            tmp.F_ForeColorAlt = txtForeColorAlt.Text;
                            tmp.F_Font = txtFont.Text;
                            // The same parsing rules apply here: empty or malformed numbers throw,
                            // and earlier footer rows stay written.
                            tmp.F_FontSize = int.Parse(txtFontSize.Text);
                            tmp.F_BGColor = txtBGColor.Text;
                            tmp.F_BGColorAlt = txtBGColorAlt.Text;
                            // Type is forced to FOOTER so these rows are read back by
                            // doLoadExMapsFooter and not by the field loader.
                            tmp.F_Type = "FOOTER";
                            tmp.F_FieldName = txtFieldName.Text;

                            tmp.F_HorizontalAlignment = txtHorizontalAlignment.Text;
                            tmp.F_VerticalAlignment = txtVerticalAlignment.Text;
                            tmp.F_Option = txtOption.Text;
                            tmp.F_BRightWeight = txtBRightWeight.Text;
                            tmp.F_BTopWeight = txtBTopWeight.Text;
                            tmp.F_BLeftWeight = txtBLeftWeight.Text;
                            tmp.F_BBottomWeight = txtBBottomWeight.Text;
                            tmp.F_BRightLineStyle = txtBRightLineStyle.Text;
                            tmp.F_BTopLineStyle = txtBTopLineStyle.Text;
                            tmp.F_BLeftLineStyle = txtBLeftLineStyle.Text;
                            tmp.F_BBottomLineStyle = txtBBottomLineStyle.Text;

                            tmp.F_ColumnWidth = double.Parse(txtColumnWidth.Text);
                            tmp.F_Orientation = int.Parse(txtOrientation.Text);
                            tmp.F_NumberFormat = txtNumberFormat.Text;
                            tmp.F_Bold = chkBold.Checked;
                            tmp.F_Italic = chkItalic.Checked;
                            tmp.F_Underline = chkUnderline.Checked;
                            tmp.F_RowHeight = double.Parse(txtRowHeight.Text);
                            tmp.DB_Update();
                     
                    }
                }
                lblSaveExMapsFooter.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                lblSaveExMapsFooter.Text = "Zapisano dane.";
            }
            catch (Exception ex1)
            {
                lblSaveExMapsFooter.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblSaveExMapsFooter.Text = ex1.Message;
            }
            // Both repeaters are rebound after success or failure so the inputs show the stored
            // values.
            this.doLoadExMaps();
            this.doLoadExMapsFooter();
           
        }

        /// <summary>
        /// These are binding helpers for an item template: each wraps the container's DataRowView
        /// row in a dtSYExMaps and returns one property. The container must be a DataRowView, as
        /// produced by binding a DataTable such as DT; any other item type fails the cast.
        /// </summary>
        protected string getMapID(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_MapID;
        }
        protected string getFieldName(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_FieldName;
        }
        /// <summary>
        /// Returned as bool, unlike the text getters, so it maps onto a check box's state.
        /// </summary>
        protected bool getIsDisable(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_IsDisable;
        }
        protected bool getIsFixedColumn(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_IsFixedColumn;
        }
        protected string getExColumn(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_ExColumn;
        }
        protected bool getIsFixedRow(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_IsFixedRow;
        }
        protected string getExRow(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_ExRow;
        }
        protected string getFormula(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_Formula;
        }

        //BLeft
        protected bool getBLeft(object container)
        {
            // The border getters come in threes per side: the flag, the weight text and the line
            // style text. They match the check box, Weight and LineStyle inputs that the save
            // handlers read back by position.
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_BLeft;
        }
        protected string getBLeftWeight(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_BLeftWeight;
        }
        protected string getBLeftLineStyle(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_BLeftLineStyle;
        }

        //BTop
        protected bool getBTop(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_BTop;
        }
        protected string getBTopWeight(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_BTopWeight;
        }
        protected string getBTopLineStyle(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_BTopLineStyle;
        }
        //BBottom
        protected bool getBBottom(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_BBottom;
        }
        protected string getBBottomWeight(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_BBottomWeight;
        }
        protected string getBBottomLineStyle(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_BBottomLineStyle;
        }
        //BRight
        protected bool getBRight(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_BRight;
        }
        protected string getBRightWeight(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_BRightWeight;
        }
        protected string getBRightLineStyle(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_BRightLineStyle;
        }
        protected string getForeColor(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_ForeColor;
        }
        protected string getForeColorAlt(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_ForeColorAlt;
        }
        protected string getFont(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_Font;
        }
        /// <summary>
        /// The number is converted with ToString in the current culture, the same culture int.Parse
        /// uses when a save handler reads the box back, so the value round-trips; 11 shows as 11
        /// and parses to 11.
        /// </summary>
        protected string getFontSize(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_FontSize.ToString();
        }
        protected string getBGColor(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_BGColor;
        }
        protected string getBGColorAlt(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_BGColorAlt;
        }

        protected string getHorizontalAlignment(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_HorizontalAlignment;
        }
        protected string getVerticalAlignment(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_VerticalAlignment;
        }
        protected string getOption(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_Option;
        }
        /// <summary>
        /// A width of 12.5 is shown as 12.5 or 12,5 depending on the current culture, and
        /// double.Parse in the save handlers reads it back with that same culture.
        /// </summary>
        protected string getColumnWidth(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_ColumnWidth.ToString();
        }
        protected string getOrientation(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
           // Orientation is an integer and round-trips through int.Parse on save.
           return tmp.F_Orientation.ToString();
        }
        protected string getNumberFormat(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
           return tmp.F_NumberFormat;
        }
        protected bool getBold(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_Bold;
        }
        protected bool getItalic(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_Italic;
        }
        protected bool getUnderline(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            return tmp.F_Underline;
        }
        protected string getRowHeight(object container)
        {
            dtSYExMaps tmp = new dtSYExMaps((DataRow)((DataRowView)container).Row);
            // Row height round-trips through double.Parse in the same way as column width.
            return tmp.F_RowHeight.ToString();
        }
        /// <summary>
        /// Removes one footer row; the command argument is the row's index in DT as bound on the
        /// last load. A non-numeric or out-of-range argument is caught and shown as an error, and
        /// the repeaters are rebound either way.
        /// </summary>
        protected void on_Command(object sender, CommandEventArgs e)
        {
            try
            {
                // Example: argument 2 picks DT.Rows[2], the third row of the table kept in view
                // state.
                DataRow MYRow = DT.Rows[Int32.Parse(e.CommandArgument.ToString())];
                // The map is removed by MapID before the DataRow is deleted, because a deleted
                // row's values can no longer be read.
                dtSYExMaps.DB_Remove(MYRow["MapID"].ToString());
                // Deleting the DataRow only marks it in the view-state table; the footer reload
                // below replaces DT with a fresh read.
                MYRow.Delete();
                lblSaveExMapsFooter.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                lblSaveExMapsFooter.Text = "Usunięto dane.";
            }
            catch (Exception ex1)
            {
                lblSaveExMapsFooter.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblSaveExMapsFooter.Text = ex1.Message;
            }
            // The footer is reloaded first so DT is refreshed before the field repeater is
            // rebound.
            this.doLoadExMapsFooter();
            this.doLoadExMaps();
        }

        #endregion

    }
}
