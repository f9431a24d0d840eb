/*
 * Lets an administrator define document lists stored through dtSYDocListSQL, dtSYDocListSQLFD and
 * dtSYDocListFilters: each list has a SQL query built from separate SELECT, WHERE, GROUP BY and
 * ORDER BY boxes, plus per-column field settings and filters. A dropdown of lists drives a tree
 * whose root is the selected list, with "Pola" and "Filtry" group nodes holding that list's field
 * and filter entries. Selecting a node or pressing a button switches a MultiView between the list,
 * field and filter editors and fills the chosen editor from the database. Save and delete handlers
 * write the editors back, then rebuild the dropdown or tree so the page matches stored state. The
 * tree root's value is the list key for field and filter writes, so the tree must be loaded before
 * those run. Helper buttons append schema names and snippets into the query boxes, and small
 * startup scripts move the caret or open a result window.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls; 

using Bramero.Tools.DataAccess;
using Bramero.Base.Configuration;
using Bramero.Base.Data;
using Bramero.Base.Controls;

namespace Bramero.Vision 
{
    public partial class LightListConfigure : VisionBasePage
    {
        /// <summary>
        /// On Light installations only members of the admin group may stay on the page; others are
        /// redirected before any data is loaded.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (mySettings.APP_TYPE == mySettings.eAppType.Light)
            {
                if (LoginUser.GroupID != mySettings.AdminGroupID)
                    Response.Redirect("AccessDenied.aspx");
            }

            if (!IsPostBack)
            {
                // The list dropdown is filled first because doLoadListSQL and doLoadTreeView both
                // read its selected value and text.
                doLoadDDL();
                doLoadListSQL();
                // The list editor is the starting view on the first request; later requests keep
                // whatever view the postback left active.
                mvListConfigure.SetActiveView(mvDTSYDocListSQL);
                doLoadTreeView();
                // The tables dropdown is filled before the fields dropdown because the field query
                // reads the selected table name; a freshly filled dropdown selects its first
                // table.
                doLoadDdlTables();
                doLoadDdlFields();

                // The data-source pair of table and field dropdowns is filled in the same
                // table-then-field order for the filter editor.
                doLoadDdlTablesToDS();
                doLoadDdlFieldsToDS();
            }
        }
        /// <summary>
        /// Rebuilds the list dropdown from all stored lists, showing "Caption - DocType" with
        /// DocType as the value. The buttons and links that act on an existing list are enabled
        /// only when at least one list exists, so with an empty store only adding a new list is
        /// available.
        /// </summary>
        private void doLoadDDL()
        {
            ddlLists.Items.Clear();
            dtSYDocListSQL[] childs = dtSYDocListSQL.DB_Get();
            foreach (dtSYDocListSQL _item in childs)
            {
                ddlLists.Items.Add(new ListItem(_item.F_Caption + " - " + _item.F_DocType, _item.F_DocType));
            }
            if (ddlLists.Items.Count > 0)
            {
                btnLoadList.Enabled = true;
                btnAddNewFilter.Enabled = true;
                btnAddNewField.Enabled = true;
                btnDeleteList.Enabled = true;
                btnDeleteListFilter.Enabled = true;
                btnDeleteListSQLFD.Enabled = true;
                lbtnDTSYDocListFilters.Enabled = true;
                lbtnDTSYDocListSQLFD.Enabled = true;
            }
            else
            {
                btnLoadList.Enabled = false;
                btnAddNewFilter.Enabled = false;
                btnAddNewField.Enabled = false;
                btnDeleteList.Enabled = false;
                btnDeleteListFilter.Enabled = false;
                btnDeleteListSQLFD.Enabled = false;
                lbtnDTSYDocListFilters.Enabled = false;
                lbtnDTSYDocListSQLFD.Enabled = false;
            }
        }
        /// <summary>
        /// Fills ddlTables with the names of user tables (sysobjects rows with xtype 'U'), sorted
        /// alphabetically, for the query-building helper buttons.
        /// </summary>
        private void doLoadDdlTables()
        {
            ddlTables.Items.Clear();
            using (SqlDataReader tbl = SqlHelper.ExecuteReader(Configure.ConnectionStringMSSQL, CommandType.Text, "SELECT name FROM sysobjects WHERE xtype='U' ORDER BY name"))
            {
                // Nothing is added when the helper returns no reader.
                if (tbl != null)
                    while (tbl.Read())
                    {
                        ddlTables.Items.Add(new ListItem(tbl[0].ToString(), tbl[0].ToString()));
                    }
            }
        }
        /// <summary>
        /// Lists the columns of the table selected in ddlTables. "SELECT TOP 0 *" returns only the
        /// result schema with no rows, so the DataSet gets the column names without copying data.
        /// </summary>
        private void doLoadDdlFields()
        {
            ddlFields.Items.Clear();
            DataSet ds = new DataSet();
            // The table name is wrapped in brackets with any "]" doubled, so a table named a]b is
            // queried as [a]]b].
            SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, "SELECT TOP 0 * FROM [" + ddlTables.Text.Replace("]", "]]") + "]", ds, new string[] { "t" });
            foreach (DataColumn c in ds.Tables[0].Columns)
            {
                ddlFields.Items.Add(new ListItem(c.ColumnName, c.ColumnName));
            }
        }
        /// <summary>
        /// Same user-table listing as doLoadDdlTables, but for the dropdown that feeds the filter's
        /// data-source text.
        /// </summary>
        private void doLoadDdlTablesToDS()
        {
            ddlTablesToDS.Items.Clear();
            using (SqlDataReader tbl = SqlHelper.ExecuteReader(Configure.ConnectionStringMSSQL, CommandType.Text, "SELECT name FROM sysobjects WHERE xtype='U' ORDER BY name"))
            {
                if (tbl != null)
                    while (tbl.Read())
                    {
                        ddlTablesToDS.Items.Add(new ListItem(tbl[0].ToString(), tbl[0].ToString()));
                    }
            }
        }
        /// <summary>
        /// Column listing for the data-source table dropdown, using the same zero-row schema query
        /// and bracket quoting as doLoadDdlFields.
        /// </summary>
        private void doLoadDdlFieldsToDS()
        {
            ddlFieldsToDS.Items.Clear();
            DataSet ds = new DataSet();
            SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, "SELECT TOP 0 * FROM [" + ddlTablesToDS.Text.Replace("]", "]]") + "]", ds, new string[] { "t" });
            foreach (DataColumn c in ds.Tables[0].Columns)
            {
                ddlFieldsToDS.Items.Add(new ListItem(c.ColumnName, c.ColumnName));
            }
        }
        /// <summary>
        /// Loads the list whose DocType is selected in ddlLists into the list editor; when no list
        /// matches, the boxes keep their current contents.
        /// </summary>
        private void doLoadListSQL()
        {
            dtSYDocListSQL sql = dtSYDocListSQL.DB_GetByID(ddlLists.SelectedValue.ToString());
            if (sql != null)
            {
                txtDocType.Text = sql.F_DocType;
                txtCaption.Text = sql.F_Caption;
                txtDocSQL.Text = sql.F_DocSQL;
                txtDocSQLWhere.Text = sql.F_DocSQLWhere;
                txtDocSQLOrderBy.Text = sql.F_DocSQLOrderBy;
                txtDocSQLGroupBy.Text = sql.F_DocSQLGroupBy;
                txtDocSQLIDValue.Text = sql.F_DocSQLIDValue;
                txtComment.Text = sql.F_Comment;
                txtButtons.Text = sql.F_Buttons;
                chkGroupOn.Checked = sql.F_GroupOn;
                chkNotAutoLoad.Checked = sql.F_NotAutoLoad;
                chkAutoReload.Checked = sql.F_AutoReload;

                // The schema dropdowns are refreshed along with the list so the insert helpers
                // offer current tables and columns.
                doLoadDdlTables();
                doLoadDdlFields();
                // DocType is the key the list is looked up and saved by, so it is locked once an
                // existing list is shown; btnAddList_Click unlocks it for a new list.
                txtDocType.Enabled = false;
            }
        }
        /// <summary>
        /// Fills ddlFieldID with the column names returned by the list's own query, so field
        /// settings can only be attached to columns the query produces. The previously selected
        /// column is remembered and restored when it still exists after the refill.
        /// </summary>
        private void doLoadDdlFieldID()
        {
            string selField = ddlFieldID.SelectedValue;
            ddlFieldID.Items.Clear();
            DataSet ds = new DataSet();
            try
            {
                // The query is assembled in clause order, and each clause is appended only when
                // its box is not blank. For example SELECT "SELECT a FROM t", WHERE "a>1" and
                // ORDER BY "a" give "SELECT a FROM t WHERE a>1 ORDER BY a". The same assembly is
                // repeated in the save, check and test handlers.
                string SQL = "";
                SQL = txtDocSQL.Text;
                if (txtDocSQLWhere.Text.Trim() != "")
                    SQL += " WHERE " + txtDocSQLWhere.Text;
                if (txtDocSQLGroupBy.Text.Trim() != "")
                    SQL += " GROUP BY " + txtDocSQLGroupBy.Text;
                if (txtDocSQLOrderBy.Text.Trim() != "")
                    SQL += " ORDER BY " + txtDocSQLOrderBy.Text;
                // Running the full query is how the result columns are discovered; any exception
                // from building or running it is swallowed here.
                SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, SQL, ds, new string[] { "t" });
            }
            catch (Exception) { }

            if (ds != null)
            {
                for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                {
                    ddlFieldID.Items.Add(new ListItem(ds.Tables[0].Columns[j].ColumnName.ToString(), ds.Tables[0].Columns[j].ColumnName.ToString()));
                }
                // A disabled ddlFieldID means an existing field was opened from the tree, so the
                // selected "Pola" child's value (its FieldID) wins over the remembered selection.
                if (!ddlFieldID.Enabled && trvLists.SelectedNode != null && trvLists.SelectedNode.Parent != null && trvLists.SelectedNode.Parent.Text == "Pola")
                    selField = trvLists.SelectedNode.Value;
                if (ddlFieldID.Items.FindByValue(selField) != null)
                    ddlFieldID.SelectedValue = selField;
            }
        }
        /// <summary>
        /// Loads one field's settings, keyed by the list in the tree root and the column selected
        /// in ddlFieldID, into the field editor; when no record exists the editor is left as it is.
        /// </summary>
        private void doLoadListSQLFD()
        {
            dtSYDocListSQLFD sql = dtSYDocListSQLFD.DB_GetByID(trvLists.Nodes[0].Value, ddlFieldID.SelectedValue);
            if (sql != null)
            {
                txtFieldCaption.Text = sql.F_Caption;
                txtFieldWidth.Text = sql.F_Width.ToString();
                txtFieldFormat.Text = sql.F_Format;
                chkFieldVisible.Checked = sql.F_Visible;

                ddlFieldJustification.SelectedValue = sql.F_Justification;
                txtFieldCalculate.Text = sql.F_Calculate;

                ddlFieldFType.SelectedValue = sql.F_FType;
                txtFieldSumaryDisplayFormat.Text = sql.F_SumaryDisplayFormat;
                
                ddlFieldSumaryType.SelectedValue = sql.F_SumaryType.ToString();
                txtFieldRemarks.Text = sql.F_Remarks;

                txtGroupSumaryDisplayFormat.Text = sql.F_GroupSumaryDisplayFormat;
                ddlGroupSumaryType.SelectedValue = sql.F_GroupSumaryType.ToString();

                // The "column only" flag is stored as an integer, and only the value 1 counts as
                // checked.
                chkGroupSumaryColumnOnly.Checked = (sql.F_GroupSumaryColumnOnly == 1);

                nmrColOlder.Text = sql.F_ColOrder.ToString();
                nmrColTop.Text = sql.F_ColTop.ToString();
                nmrColHeight.Text = sql.F_ColHeight.ToString();
                nmrColSetNmbr.Text = sql.F_ColSetNmbr.ToString();
                chkColBold.Checked = sql.F_ColBold;
                txtColBackColor.Text = sql.F_ColBackColor;
                txtColForeColor.Text = sql.F_ColForeColor;
            }
        }
        /// <summary>
        /// Loads the filter whose FilterID is the value of the selected tree node. When none is
        /// found the filter editor is cleared instead, so stale values from another filter are not
        /// shown.
        /// </summary>
        private void doLoadListFilters()
        {
            dtSYDocListFilters flt = dtSYDocListFilters.DB_GetByID(trvLists.SelectedNode.Value);
            if (flt != null)
            {
                txtLabelText.Text = flt.F_LabelText;
                txtFilterWidth.Text = flt.F_FilterWidth.ToString();
                txtLabelWidth.Text = flt.F_LabelWidth.ToString();
                txtFilterOrder.Text = flt.F_FilterOrder.ToString();
                ddlFilterType.SelectedValue = flt.F_FilterType;
                chkFilterVisible.Checked = flt.F_Visible;
                txtDefaultValue.Text = flt.F_DefaultValue;
                txtDataSource.Text = flt.F_DataSource;
                txtRoles.Text = flt.F_Roles;

                // The data-source schema dropdowns are refreshed along with the filter so the
                // insert helpers stay current.
                doLoadDdlTablesToDS();
                doLoadDdlFieldsToDS();
            }
            else
            {
                doClearListFilters();
            }
        }
        /// <summary>
        /// Rebuilds the tree from scratch with a single root for the list currently selected in
        /// ddlLists, its text and value taken from the dropdown. With no lists the tree stays
        /// empty, and the field and filter handlers that read Nodes[0] need a non-empty tree.
        /// </summary>
        private void doLoadTreeView()
        {
            trvLists.Nodes.Clear();
            if (ddlLists.Items.Count > 0)
            {
                ARxTreeNode tn1 = new ARxTreeNode();
                tn1.Text = ddlLists.Text;
                tn1.Value = ddlLists.SelectedValue;
                trvLists.Nodes.Add(tn1);
                doLoadChilds(tn1);
            }
        }
        /// <summary>
        /// Adds a "Pola" group holding one node per stored field and a "Filtry" group holding one
        /// node per stored filter. A group is added only when it has children, so a list without
        /// fields has no "Pola" node. The group texts are what the selection, save and delete
        /// handlers compare against to tell field nodes from filter nodes.
        /// </summary>
        private void doLoadChilds(ARxTreeNode tn)
        {
            dtSYDocListSQLFD[] childs = dtSYDocListSQLFD.DB_GetByDocID(tn.Value);
            if (childs.Length > 0)
            {
                ARxTreeNode tn2;
                tn2 = new ARxTreeNode();
                tn2.Text = "Pola";

                tn.ChildNodes.Add(tn2);
                for (int i = 0; i < childs.Length; i++)
                {
                    ARxTreeNode tn3 = new ARxTreeNode();
                    // Field nodes show "Caption - FieldID" and carry FieldID as their value, which
                    // doLoadDdlFieldID uses to preselect the column.
                    tn3.Text = childs[i].F_Caption + " - " + childs[i].F_FieldID;
                    tn3.Value = childs[i].F_FieldID;
                    tn2.ChildNodes.Add(tn3);
                }
            }
            dtSYDocListFilters[] childs1 = dtSYDocListFilters.DB_GetByDocID(tn.Value);
            if (childs1.Length > 0)
            {
                ARxTreeNode tn2;
                tn2 = new ARxTreeNode();
                tn2.Text = "Filtry";

                tn.ChildNodes.Add(tn2);
                for (int i = 0; i < childs1.Length; i++)
                {
                    ARxTreeNode tn3 = new ARxTreeNode();
                    tn3.Text = childs1[i].F_LabelText;
                    // Filter nodes carry FilterID as their value, which the filter load, save and
                    // delete methods read back.
                    tn3.Value = childs1[i].F_FilterID;
                    tn2.ChildNodes.Add(tn3);
                }
            }
        }
        /// <summary>
        /// Empties the list editor and its save message, ready for entering a new list.
        /// </summary>
        private void doClearListSQL()
        {
            txtDocType.Text = "";
            txtCaption.Text = "";
            txtDocSQL.Text = "";
            txtDocSQLWhere.Text = "";
            txtDocSQLOrderBy.Text = "";
            txtDocSQLGroupBy.Text = "";
            txtDocSQLIDValue.Text = "";
            txtComment.Text = "";
            txtButtons.Text = "";
            chkGroupOn.Checked = false;
            chkNotAutoLoad.Checked = false;
            chkAutoReload.Checked = false;
            lblSaveInfo.Text = "";
        }
        /// <summary>
        /// Resets the field editor, with each dropdown going back to its first item rather than to
        /// a blank entry.
        /// </summary>
        private void doClearListSQLFD()
        {
            txtFieldCaption.Text = "";
            txtFieldWidth.Text = "";
            txtFieldFormat.Text = "";
            chkFieldVisible.Checked = false;
            ddlFieldJustification.SelectedIndex = 0;
            txtFieldCalculate.Text = "";
            ddlFieldFType.SelectedIndex = 0;
            txtFieldSumaryDisplayFormat.Text = "";
            ddlFieldSumaryType.SelectedIndex = 0;
            txtFieldRemarks.Text = "";
            txtGroupSumaryDisplayFormat.Text = "";
            ddlGroupSumaryType.SelectedIndex = 0;
            chkGroupSumaryColumnOnly.Checked = false;
            nmrColHeight.Text = "";
            nmrColOlder.Text = "";
            nmrColSetNmbr.Text = "";
            nmrColTop.Text = "";
            chkColBold.Checked = false;
            txtColBackColor.Text = "";
            txtColForeColor.Text = "";
        }
        /// <summary>
        /// Resets the filter editor and its info message; the filter type dropdown goes back to its
        /// first item.
        /// </summary>
        private void doClearListFilters()
        {
            txtLabelText.Text = "";
            txtFilterWidth.Text = "";
            txtLabelWidth.Text = "";
            txtFilterOrder.Text = "";
            ddlFilterType.SelectedIndex = 0;
            chkFilterVisible.Checked = false;
            txtDefaultValue.Text = "";
            txtDataSource.Text = "";
            txtRoles.Text = "";
            lblFInfo.Text = "";
        }
        /// <summary>
        /// Writes the list editor back under the DocType in txtDocType; the checkbox values are
        /// passed straight through as booleans.
        /// </summary>
        private void doSaveListSQL()
        {
            dtSYDocListSQL.DB_Update(
            txtDocType.Text,
            txtDocSQL.Text,
            txtDocSQLWhere.Text,
            txtDocSQLOrderBy.Text,
            txtComment.Text,
            txtDocSQLGroupBy.Text,
            txtDocSQLIDValue.Text,
            chkNotAutoLoad.Checked,
            chkAutoReload.Checked,
            txtButtons.Text,
            txtCaption.Text,
            chkGroupOn.Checked, 0);
        }
        /// <summary>
        /// Writes the field editor back for the column in ddlFieldID under the tree root's list.
        /// Empty numeric boxes get fixed defaults: order -1, top 0, height 1 and set number -1.
        /// Width has no empty default and must hold an integer, and both summary types must be
        /// integer values.
        /// </summary>
        private void doSaveListSQLFD()
        {
            dtSYDocListSQLFD.DB_Update(
                trvLists.Nodes[0].Value,
                ddlFieldID.SelectedValue.ToString(),
                txtFieldCaption.Text,
                int.Parse(txtFieldWidth.Text),
                txtFieldFormat.Text,
                chkFieldVisible.Checked,
                ddlFieldJustification.SelectedValue.ToString(),
                txtFieldCalculate.Text,
                txtFieldRemarks.Text,
                (nmrColOlder.Text == "" ? -1 : int.Parse(nmrColOlder.Text)),
                ddlFieldFType.SelectedValue.ToString(),
                (nmrColTop.Text == "" ? 0 : int.Parse(nmrColTop.Text)),
                0,
                0,
                (nmrColHeight.Text == "" ? 1 : int.Parse(nmrColHeight.Text)),
                (nmrColSetNmbr.Text == "" ? -1 : int.Parse(nmrColSetNmbr.Text)),
                txtColBackColor.Text,
                txtColForeColor.Text,
                chkColBold.Checked,
                txtFieldSumaryDisplayFormat.Text,
                int.Parse(ddlFieldSumaryType.SelectedValue.ToString()),
                txtGroupSumaryDisplayFormat.Text,
                int.Parse(ddlGroupSumaryType.SelectedValue.ToString()),
                chkGroupSumaryColumnOnly.Checked ? 1 : 0
                );
        }
        /// <summary>
        /// Saves the filter editor under the tree root's list. The filter ID is taken from the
        /// selected node only when that node sits under "Filtry"; in every other case an empty ID
        /// is passed to DB_Update.
        /// </summary>
        private void doSaveListFilters()
        {
            string id = "";
            if (trvLists.SelectedNode != null)
                if ((trvLists.SelectedNode.Parent != null) && (trvLists.SelectedNode.Parent.Text == "Filtry"))
                    id = trvLists.SelectedNode.Value;
                else
                    id = "";
            else id = "";

            // Blank width and order boxes are stored as 0, while non-blank ones must parse as
            // numbers.
            dtSYDocListFilters.DB_Update(
                id,
                trvLists.Nodes[0].Value,
                txtLabelText.Text,
                (txtLabelWidth.Text.Trim() == "" ? 0 : long.Parse(txtLabelWidth.Text)),
                ddlFilterType.SelectedValue.ToString(),
                (txtFilterWidth.Text.Trim() == "" ? 0 : long.Parse(txtFilterWidth.Text)),
                txtDefaultValue.Text,
                (txtFilterOrder.Text.Trim() == "" ? 0 : int.Parse(txtFilterOrder.Text)),
                chkFilterVisible.Checked,
                txtRoles.Text,
                txtDataSource.Text
                );
        }
        /// <summary>
        /// Removes the field settings for the column selected in ddlFieldID from the list in the
        /// tree root.
        /// </summary>
        private void doDeleteListSQLFD()
        {
            dtSYDocListSQLFD.DB_Remove(
                trvLists.Nodes[0].Value,
                ddlFieldID.SelectedValue.ToString());
        }
        /// <summary>
        /// Removes the filter whose ID comes from the selected "Filtry" child, using the same ID
        /// rules as doSaveListFilters.
        /// </summary>
        private void doDeleteListFilters()
        {
            string id = "";
            if (trvLists.SelectedNode != null)
                if ((trvLists.SelectedNode.Parent != null) && (trvLists.SelectedNode.Parent.Text == "Filtry"))
                    id = trvLists.SelectedNode.Value;
                else
                    id = "";
            else id = "";

            dtSYDocListFilters.DB_Remove(
                id
                );
        }

        #region Events
        /// <summary>
        /// Switches to the list editor without reloading it, and clears any earlier query message.
        /// </summary>
        protected void lbtnDTSYDocListSQL_OnClick(object sender, EventArgs e)
        {
            mvListConfigure.SetActiveView(mvDTSYDocListSQL);
            lblInfo.Text = "";
        }
        /// <summary>
        /// Opens the field editor for a new field. The list is reloaded first because
        /// doLoadDdlFieldID builds its query from the list boxes, and enabling ddlFieldID lets the
        /// user pick any result column.
        /// </summary>
        protected void lbtnDTSYDocListSQLFD_OnClick(object sender, EventArgs e)
        {
            mvListConfigure.SetActiveView(mvDTSYDocListSQLFD);
            doLoadListSQL();
            doClearListSQLFD();
            ddlFieldID.Enabled = true;
            doLoadDdlFieldID();
            // The tooltips give examples of format strings, both plain codes such as N2 and
            // composite ones such as {0:N2} for summary texts.
            txtFieldFormat.ToolTip =
            "N liczba np N2 -> 298,90" + Environment.NewLine + "P procent np P3 -> 3,870 %" +
            Environment.NewLine + "C waluta np C1 -> 4,5 zł" + Environment.NewLine +
            "d data krótka np -> 2004-09-22" + Environment.NewLine + "D data długa np 2004-09-22 12:34:33";
            txtFieldSumaryDisplayFormat.ToolTip =
                "Tekst formatujący ma postać:" + Environment.NewLine + "OPIS {0}" + Environment.NewLine +
                "{0} oznacza wyliczoną wartość," + Environment.NewLine + "którą można dodatkowo sformatować" +
                Environment.NewLine + "N liczba np {0:N2} -> 298,90" + Environment.NewLine +
                "P procent np {0:P3} -> 3,870 %" + Environment.NewLine + "C waluta np: {0:C1} -> 4,5 zł";
            txtGroupSumaryDisplayFormat.ToolTip =
                "Tekst formatujący ma postać:" + Environment.NewLine + "OPIS {0}" + Environment.NewLine +
                "{0} oznacza wyliczoną wartość," + Environment.NewLine + "którą można dodatkowo sformatować" +
                Environment.NewLine + "N liczba np {0:N2} -> 298,90" + Environment.NewLine +
                "P procent np {0:P3} -> 3,870 %" + Environment.NewLine + "C waluta np: {0:C1} -> 4,5 zł";
        }
        /// <summary>
        /// Shows an empty filter editor, so a save from it creates a new filter unless a "Filtry"
        /// node is still selected in the tree.
        /// </summary>
        protected void lbtnDTSYDocListFilters_OnClick(object sender, EventArgs e)
        {
            mvListConfigure.SetActiveView(mvDTSYDocListFilters);
            doClearListFilters();
        }
        /// <summary>
        /// Reloads the list chosen in the dropdown and rebuilds its tree, discarding unsaved edits
        /// in the list editor.
        /// </summary>
        protected void btnLoadList_Click(object sender, EventArgs e)
        {
            mvListConfigure.SetActiveView(mvDTSYDocListSQL);
            lblInfo.Text = "";
            doLoadListSQL();
            doLoadTreeView();
        }

        /// <summary>
        /// Starts a new list: the editor is emptied and DocType is unlocked so a new key can be
        /// typed.
        /// </summary>
        protected void btnAddList_Click(object sender, EventArgs e)
        {
            mvListConfigure.SetActiveView(mvDTSYDocListSQL);
            doClearListSQL();
            txtDocType.Enabled = true;
        }
        /// <summary>
        /// The assembled query is executed first as a check, so the list is stored only when the
        /// query runs without error. On failure the exception message is shown and nothing is
        /// saved.
        /// </summary>
        protected void btnSaveListSQL_OnClick(object sender, EventArgs e)
        {
            lblInfo.Text = "";

            try
            {
                string SQL = "";
                SQL = txtDocSQL.Text;
                if (txtDocSQLWhere.Text.Trim() != "")
                    SQL += " WHERE " + txtDocSQLWhere.Text;
                if (txtDocSQLGroupBy.Text.Trim() != "")
                    SQL += " GROUP BY " + txtDocSQLGroupBy.Text;
                if (txtDocSQLOrderBy.Text.Trim() != "")
                    SQL += " ORDER BY " + txtDocSQLOrderBy.Text;
                SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL, CommandType.Text, SQL);
                doSaveListSQL();
                lblSaveInfo.Text = "Zapisano dane.";                
             }
            catch (Exception ex)
            {
                lblSaveInfo.Text = "Zapisanie nie powiodło się! Zapytanie zwróciło błąd: " + 
                     ex.Message;
            }
            // The dropdown is rebuilt whether or not the save succeeded, and the typed DocType is
            // selected again when it exists, so the tree below shows the saved list.
            doLoadDDL();
            if (ddlLists.Items.FindByValue(txtDocType.Text) != null)
                ddlLists.SelectedValue = txtDocType.Text;
            // DocType is locked again after a save, matching the state of an existing list.
            txtDocType.Enabled = false;
            doLoadTreeView();
        }
        /// <summary>
        /// Runs the assembled query without saving anything and shows either a success message or
        /// the exception message.
        /// </summary>
        protected void btnCheckSQL_OnClick(object sender, EventArgs e)
        {
            lblInfo.Text = "";
            try
            {
                string SQL = "";
                SQL = txtDocSQL.Text;
                if (txtDocSQLWhere.Text.Trim() != "")
                    SQL += " WHERE " + txtDocSQLWhere.Text;
                if (txtDocSQLGroupBy.Text.Trim() != "")
                    SQL += " GROUP BY " + txtDocSQLGroupBy.Text;
                if (txtDocSQLOrderBy.Text.Trim() != "")
                    SQL += " ORDER BY " + txtDocSQLOrderBy.Text;
                SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL, CommandType.Text, SQL);
                lblInfo.Text = "Zapytanie zostało wykonane pomyślnie.";
            }
            catch (Exception ex)
            {
                lblInfo.Text = ex.Message;
            }
        }
        /// <summary>
        /// Runs the assembled query and renders the full result as an HTML table, with column names
        /// and cell values HTML-encoded, into the session key "tmpSqlResult". A 900 by 700 popup of
        /// UserReportResult.aspx is then opened; any error from the query or rendering only sets
        /// lblInfo.
        /// </summary>
        protected void btnTestList_OnClick(object sender, EventArgs e)
        {            
            lblInfo.Text = "";
            DataSet ds = new DataSet();
            try
            {
                string SQL = "";
                SQL = txtDocSQL.Text;
                if (txtDocSQLWhere.Text.Trim() != "")
                    SQL += " WHERE " + txtDocSQLWhere.Text;
                if (txtDocSQLGroupBy.Text.Trim() != "")
                    SQL += " GROUP BY " + txtDocSQLGroupBy.Text;
                if (txtDocSQLOrderBy.Text.Trim() != "")
                    SQL += " ORDER BY " + txtDocSQLOrderBy.Text;
                SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, SQL, ds, new string[] { "t" });

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("<table border=\"1\" class=\"ARxListLight\">");

                sb.AppendLine("<tr>");
                for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                {
                    sb.AppendLine("<th>" + HttpUtility.HtmlEncode(ds.Tables[0].Columns[j].ColumnName.ToString()) + "</th>");
                }
                sb.AppendLine("</tr>");
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    sb.AppendLine("<tr>");
                    for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                    {
                        // Cells are read through the table's DefaultView, so they follow the
                        // view's row order.
                        sb.AppendLine("<td>" + HttpUtility.HtmlEncode(ds.Tables[0].DefaultView[i][j].ToString()) + "</td>");
                    }
                    sb.AppendLine("</tr>");
                }
                sb.AppendLine("</table>");
                
                Session["tmpSqlResult"] = sb.ToString();
                openNewWindow("UserReportResult.aspx", "900", "700");

            }
            catch (Exception ex)
            {
                lblInfo.Text = ex.Message;
            }
        }
        /// <summary>
        /// Same preparation as the field link: reload the list, clear the field editor and unlock
        /// column selection for a new field.
        /// </summary>
        protected void btnAddNewField_OnClick(object sender, EventArgs e)
        {
            mvListConfigure.SetActiveView(mvDTSYDocListSQLFD);
            doLoadListSQL();
            doClearListSQLFD();
            ddlFieldID.Enabled = true;
            doLoadDdlFieldID();
        }
        /// <summary>
        /// After a save the column is locked, since the record now exists and the editor refers to
        /// it; the tree is rebuilt to show the new or renamed node.
        /// </summary>
        protected void btnSaveListSQLFD_OnClick(object sender, EventArgs e)
        {
            doSaveListSQLFD();
            doLoadTreeView();
            ddlFieldID.Enabled = false;
        }
        /// <summary>
        /// Appends the chosen snippet plus a space to the SELECT text and moves the caret to its
        /// end.
        /// </summary>
        protected void btnInsertSqlValuesToSelect_Click(object sender, EventArgs e)
        {
            txtDocSQL.Text = txtDocSQL.Text + ddlSqlValues.SelectedItem.Value + " ";
            FocusCtr(txtDocSQL.ClientID);
        }
        /// <summary>
        /// Deletes the selected column's settings, refreshes the tree and leaves an empty editor
        /// with column selection unlocked for a new field.
        /// </summary>
        protected void btnDeleteListSQLFD_OnClick(object sender, EventArgs e)
        {
            doDeleteListSQLFD();
            doLoadTreeView();
            doClearListSQLFD();
            ddlFieldID.Enabled = true;
        }
        protected void btnAddNewFilter_OnClick(object sender, EventArgs e)
        {
            mvListConfigure.SetActiveView(mvDTSYDocListFilters);
            doClearListFilters();
        }
        /// <summary>
        /// Deleting needs a selected node whose parent is the "Filtry" group; anything else shows a
        /// prompt and stops before touching the database.
        /// </summary>
        protected void btnDeleteListFilter_OnClick(object sender, EventArgs e)
        {
            lblFInfo.Text = "";
            if ((trvLists.SelectedNode == null || (trvLists.SelectedNode != null &&
                (trvLists.SelectedNode.Parent == null || trvLists.SelectedNode.Parent.Text != "Filtry"))))
            {
                lblFInfo.Text = "Zaznacz filtr, który chcesz usunąć!";
                return;
            }
            doDeleteListFilters();
            doClearListFilters();
            doLoadTreeView();
        }
        /// <summary>
        /// Saves the filter and rebuilds the tree; rebuilding clears the tree, so no node stays
        /// selected and a later save without reselecting passes an empty ID.
        /// </summary>
        protected void btnSaveListFilters_OnClick(object sender, EventArgs e)
        {
            doSaveListFilters();
            doLoadTreeView();
        }
        /// <summary>
        /// Removes the list's filters and fields, keyed by the DocType in the editor, before the
        /// list row itself, then refreshes the dropdown and tree and leaves an empty list editor
        /// ready for a new entry.
        /// </summary>
        protected void btnDeleteList_Click(object sender, EventArgs e)
        {
            dtSYDocListFilters.DB_RemoveByDocTypeID(txtDocType.Text);
            dtSYDocListSQLFD.DB_RemoveByDocID(txtDocType.Text);
            dtSYDocListSQL.DB_Remove(txtDocType.Text);
            doLoadDDL();
            doLoadTreeView();
            doClearListSQL();
            txtDocType.Enabled = true;
            mvListConfigure.SetActiveView(mvDTSYDocListSQL);
        }

        /// <summary>
        /// Loads the column list for the current query and then the settings of the selected column
        /// into the field editor.
        /// </summary>
        protected void btnLoadFields_Click(object sender, EventArgs e)
        {
            mvListConfigure.SetActiveView(mvDTSYDocListSQLFD);
            doLoadDdlFieldID();
            doLoadListSQLFD();
            txtFieldFormat.ToolTip =
            "N liczba np N2 -> 298,90" + Environment.NewLine + "P procent np P3 -> 3,870 %" +
            Environment.NewLine + "C waluta np C1 -> 4,5 zł" + Environment.NewLine +
            "d data krótka np -> 2004-09-22" + Environment.NewLine + "D data długa np 2004-09-22 12:34:33";
            txtFieldSumaryDisplayFormat.ToolTip =
               "Tekst formatujący ma postać:" + Environment.NewLine + "OPIS {0}" + Environment.NewLine +
               "{0} oznacza wyliczoną wartość," + Environment.NewLine + "którą można dodatkowo sformatować" +
               Environment.NewLine + "N liczba np {0:N2} -> 298,90" + Environment.NewLine +
               "P procent np {0:P3} -> 3,870 %" + Environment.NewLine + "C waluta np: {0:C1} -> 4,5 zł";
            txtGroupSumaryDisplayFormat.ToolTip =
                "Tekst formatujący ma postać:" + Environment.NewLine + "OPIS {0}" + Environment.NewLine +
                "{0} oznacza wyliczoną wartość," + Environment.NewLine + "którą można dodatkowo sformatować" +
                Environment.NewLine + "N liczba np {0:N2} -> 298,90" + Environment.NewLine +
                "P procent np {0:P3} -> 3,870 %" + Environment.NewLine + "C waluta np: {0:C1} -> 4,5 zł";
        }
        /// <summary>
        /// Shows the filter editor filled from the selected tree node, or cleared when that node is
        /// not a stored filter.
        /// </summary>
        protected void btnLoadFilters_Click(object sender, EventArgs e)
        {
            mvListConfigure.SetActiveView(mvDTSYDocListFilters);
            doLoadListFilters();
        }
        /// <summary>
        /// Appends the bare table name with no separator, so spacing around it is left to the user.
        /// </summary>
        protected void btnInsertTableToSelect_Click(object sender, EventArgs e)
        {
            txtDocSQL.Text += ddlTables.SelectedItem.Text;
            FocusCtr(txtDocSQL.ClientID);
        }
        /// <summary>
        /// Appends "table.column, " to the SELECT text, ready for the next column.
        /// </summary>
        protected void btnInsertFieldToSelect_Click(object sender, EventArgs e)
        {
            txtDocSQL.Text += ddlTables.SelectedItem.Text + "." + ddlFields.SelectedItem.Text + ", ";
            FocusCtr(txtDocSQL.ClientID);
        }
        /// <summary>
        /// The WHERE, ORDER BY and GROUP BY helpers append "table.column" with no trailing
        /// separator.
        /// </summary>
        protected void btnInsertFieldToWhere_Click(object sender, EventArgs e)
        {
            txtDocSQLWhere.Text += ddlTables.SelectedItem.Text + "." + ddlFields.SelectedItem.Text;
            FocusCtr(txtDocSQLWhere.ClientID);
        }
        protected void btnInsertFieldToOrderby_Click(object sender, EventArgs e)
        {
            txtDocSQLOrderBy.Text += ddlTables.SelectedItem.Text + "." + ddlFields.SelectedItem.Text;
            FocusCtr(txtDocSQLOrderBy.ClientID);
        }
        protected void btnInsertFieldToGroupby_Click(object sender, EventArgs e)
        {
            txtDocSQLGroupBy.Text += ddlTables.SelectedItem.Text + "." + ddlFields.SelectedItem.Text;
            FocusCtr(txtDocSQLGroupBy.ClientID);
        }
        /// <summary>
        /// The data-source helpers append into txtDataSource using the second pair of schema
        /// dropdowns.
        /// </summary>
        protected void btnInsertTableToDS_Click(object sender, EventArgs e)
        {
            txtDataSource.Text += ddlTablesToDS.SelectedItem.Text;
            FocusCtr(txtDataSource.ClientID);
        }
        protected void btnInsertFieldToDS_Click(object sender, EventArgs e)
        {
            txtDataSource.Text += ddlTablesToDS.SelectedItem.Text + "." + ddlFieldsToDS.SelectedItem.Text + ", ";
            FocusCtr(txtDataSource.ClientID);
        }
        protected void btnInsertSqlValuesToDS_Click(object sender, EventArgs e)
        {
            txtDataSource.Text = txtDataSource.Text + ddlSqlValuesToDS.SelectedValue + " ";
            FocusCtr(txtDataSource.ClientID);
        }
        protected void btnInsertSqlToWhere_Click(object sender, EventArgs e)
        {
            txtDocSQLWhere.Text = txtDocSQLWhere.Text + ddlSqlValues.SelectedValue + " ";
            FocusCtr(txtDocSQLWhere.ClientID);
        }
        protected void btnInsertSqlToOrderby_Click(object sender, EventArgs e)
        {
            txtDocSQLOrderBy.Text = txtDocSQLOrderBy.Text + ddlSqlValues.SelectedValue + " ";
            FocusCtr(txtDocSQLOrderBy.ClientID);
        }
        protected void btnInsertSqlToGroupby_Click(object sender, EventArgs e)
        {
            txtDocSQLGroupBy.Text = txtDocSQLGroupBy.Text + ddlSqlValues.SelectedValue + " ";
            FocusCtr(txtDocSQLGroupBy.ClientID);
        }

        /// <summary>
        /// Reloads the field editor for the current column selection.
        /// </summary>
        protected void ddlFields_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            doLoadListSQLFD();
        }
        protected void ddlFilters_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            doLoadListFilters();
        }
        /// <summary>
        /// Changing the list reloads its editor and rebuilds the tree for the new list.
        /// </summary>
        protected void ddlLists_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            doLoadListSQL();
            doLoadTreeView();
        }

        /// <summary>
        /// Keeps the column dropdown in step with the chosen table.
        /// </summary>
        protected void ddlTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            doLoadDdlFields();
        }
        protected void ddlTablesToDS_SelectedIndexChanged(object sender, EventArgs e)
        {
            doLoadDdlFieldsToDS();
        }

        /// <summary>
        /// Registers a startup script that opens url in a centred popup with scrollbars and
        /// resizing. For width "900" the left edge is (screen.width-900)/2. A size of "0" means the
        /// full screen size in that dimension, and the script runs after a 1 ms timeout.
        /// </summary>
        private void openNewWindow(string url, string width, string height)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("window.setTimeout('NewWindow()', 1);");
            sb.AppendLine("function NewWindow(){ ");
            sb.AppendLine("var win= null; ");
            sb.AppendLine("var winl = (screen.width-" + width + ")/2; ");
            sb.AppendLine("var wint = (screen.height-" + height + ")/2; ");
            sb.AppendLine("var settings ='height='+" + (height == "0" ? "screen.height" : height) + "+','; ");
            sb.AppendLine("settings +='width='+" + (width == "0" ? "screen.width" : width) + "+','; ");
            sb.AppendLine("settings +='top='+wint+','; ");
            sb.AppendLine("settings +='left='+winl+','; ");
            sb.AppendLine("settings +='scrollbars=yes,'; ");
            sb.AppendLine("settings +='resizable=yes'; ");
            sb.AppendLine("win=window.open('" + url + "','',settings); }");

            // The fixed key "newWindow" means at most one such script is registered per response.
            ScriptManager.RegisterStartupScript(this, GetType(), "newWindow", sb.ToString(), true);
            
        }

        /// <summary>
        /// Registers a startup script that puts the caret at the end of the given text box, so
        /// appended snippets can be followed by typing. It acts only where the element supports
        /// createTextRange and ignores any script error.
        /// </summary>
        private void FocusCtr(string vCtrlClientID)
        {
            string sScript = "window.setTimeout('DoFocus()', 1);";
            sScript += "function DoFocus()  { ";
            sScript += "try { ";
            sScript += "var textInput = $get('" + vCtrlClientID + "'); ";
            sScript += "if (textInput.createTextRange) { ";
            sScript += "var range = textInput.createTextRange(); ";
            sScript += "range.moveStart('character', (textInput.value.length)); ";
            sScript += "range.collapse(); ";
            sScript += "range.select(); ";
            sScript += " } ";
            sScript += "} catch (ex) {}";
            sScript += " } ";
            ScriptManager.RegisterStartupScript(this, GetType(), "DoFocus", sScript, true);
        }
        #endregion

        #region Tree View events
        /// <summary>
        /// Routes a tree click by node depth and group. The root opens the list editor, a "Pola"
        /// child opens the field editor with that column locked, and a "Filtry" child opens the
        /// filter editor. A group node such as "Pola" itself has a parent but matches neither text,
        /// so the view is left unchanged.
        /// </summary>
        protected void trvLists_SelectedNodeChanged(object sender, EventArgs e)
        {
            if (trvLists.SelectedNode.Parent == null)
            {
                mvListConfigure.SetActiveView(mvDTSYDocListSQL);
                doLoadListSQL();
                return;
            }

            if (trvLists.SelectedNode.Parent.Text == "Pola")
            {
                mvListConfigure.SetActiveView(mvDTSYDocListSQLFD);
                // The list boxes are reloaded first because doLoadDdlFieldID runs their query to
                // find the columns, and disabling ddlFieldID makes it select the clicked node's
                // column.
                doLoadListSQL();
                ddlFieldID.Enabled = false;
                doLoadDdlFieldID();
                doLoadListSQLFD();
                txtFieldFormat.ToolTip =
                "N liczba np N2 -> 298,90" + Environment.NewLine + "P procent np P3 -> 3,870 %" +
                Environment.NewLine + "C waluta np C1 -> 4,5 zł" + Environment.NewLine +
                "d data krótka np -> 2004-09-22" + Environment.NewLine + "D data długa np 2004-09-22 12:34:33";
                txtFieldSumaryDisplayFormat.ToolTip =
                    "Tekst formatujący ma postać:" + Environment.NewLine + "OPIS {0}" + Environment.NewLine +
                    "{0} oznacza wyliczoną wartość," + Environment.NewLine + "którą można dodatkowo sformatować" +
                    Environment.NewLine + "N liczba np {0:N2} -> 298,90" + Environment.NewLine +
                    "P procent np {0:P3} -> 3,870 %" + Environment.NewLine + "C waluta np: {0:C1} -> 4,5 zł";
                txtGroupSumaryDisplayFormat.ToolTip =
                    "Tekst formatujący ma postać:" + Environment.NewLine + "OPIS {0}" + Environment.NewLine +
                    "{0} oznacza wyliczoną wartość," + Environment.NewLine + "którą można dodatkowo sformatować" +
                    Environment.NewLine + "N liczba np {0:N2} -> 298,90" + Environment.NewLine +
                    "P procent np {0:P3} -> 3,870 %" + Environment.NewLine + "C waluta np: {0:C1} -> 4,5 zł";
            }

            if (trvLists.SelectedNode.Parent.Text == "Filtry")
            {
                mvListConfigure.SetActiveView(mvDTSYDocListFilters);
                doLoadListFilters();
            }
        }
        #endregion
        /// <summary>
        /// Returns "Active" only when both the MultiView and the given view are visible, and an
        /// empty string otherwise.
        /// </summary>
        protected string isActive(MultiView mv, View v)
        {
            if (mv.Visible && v.Visible)
                return "Active";
            else
                return "";
        }
    }
}
