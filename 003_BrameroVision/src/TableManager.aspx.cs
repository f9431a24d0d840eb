/*
 * Provides an admin page for inspecting and changing the schema of the tables in the SQL Server
 * database named by Configure.ConnectionStringMSSQL. On the first request it fills the table
 * drop-down from sysobjects; doLoadTree then lists the chosen table's columns, marking key
 * columns, and doLoadColumnDetails copies the selected column's type, size, nullability, key flag,
 * default and description into the edit controls. The button handlers build T-SQL batches as text
 * to add or retype a column, drop a column or table, add stock audit columns, or create a view.
 * Each handler runs its batch through SqlHelper, shows the outcome in lblInfo and mostly reloads
 * the tree so the controls match the new schema. Before concatenation, identifiers pass through
 * sqlName, quoted literals through sqlText, and typed sizes through sqlLength.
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
using AjaxControlToolkit;
using Bramero.Base.Configuration;
using Bramero.Vision.Lib.Data;
using Bramero.Tools.DataAccess;
using Bramero.Base.Controls;

namespace Bramero.Vision
{
    public partial class TableManager : VisionAdminBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The group check applies only in WebApp mode. Users outside the admin group are sent
            // away, and the one-argument Redirect ends the response, so none of the loading below
            // runs for them.
            if (mySettings.APP_TYPE == mySettings.eAppType.WebApp
                && this.LoginUser.GroupID != mySettings.AdminGroupID)
            {
                Response.Redirect("AccessDenied.aspx");
            }

            // Controls are filled only on the first request; on postbacks they keep their view
            // state and the handlers call doLoadTree when they need fresh data. The drop-down must
            // be filled before doLoadTree, because that method reads ddlTables.Text.
            if (!IsPostBack)
            {
                doTranslate();
                doLoadDdlTables();
                doLoadTree();
            }
        }

        /// <summary>
        /// Translate
        /// </summary>
        private void doTranslate()
        {
            // Each caption is looked up for the logged-in user's language, and the control's
            // current text or tooltip is passed in as the fallback.
            this.btnLoadFields.Text = mySettings.GetAdminMsg( this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Load, this.btnLoadFields.Text );
            this.btnAddColumn.Text =  mySettings.GetAdminMsg( this.LoginUser, dtVS_LangMsgsAdmin.eMsg.AddCol, this.btnAddColumn.Text );

            this.chkAllowNull.Text = mySettings.GetAdminMsg( this.LoginUser, dtVS_LangMsgsAdmin.eMsg.NULL, this.chkAllowNull.Text ); 
            this.chkPrimaryKey.Text = mySettings.GetAdminMsg( this.LoginUser, dtVS_LangMsgsAdmin.eMsg.PK, this.chkPrimaryKey.Text ); 
            
            this.btnSaveColumn.Text = mySettings.GetAdminMsg( this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Save, this.btnSaveColumn.Text );
            this.btnSaveColumn.ToolTip = mySettings.GetAdminMsg( this.LoginUser, dtVS_LangMsgsAdmin.eMsg.SaveTip, this.btnSaveColumn.ToolTip );
            this.btnDeleteColumn.Text = mySettings.GetAdminMsg( this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Delete, this.btnDeleteColumn.Text );
            this.btnDeleteColumn.ToolTip = mySettings.GetAdminMsg( this.LoginUser, dtVS_LangMsgsAdmin.eMsg.DelTip, this.btnDeleteColumn.ToolTip );

            // The client-side confirm runs before the postback, and a false answer cancels the
            // click, so btnDeleteTable_Click never runs.
            this.btnDeleteTable.OnClientClick = "return confirm('" + mySettings.GetAdminMsg( this.LoginUser, dtVS_LangMsgsAdmin.eMsg.SelTable1, "Czy napewno chcesz usun" + Convert.ToChar(261) + Convert.ToChar(263) + @" tabel" + Convert.ToChar(281) + @"?" ) + "');";

            this.btnDeleteTable.Text = mySettings.GetAdminMsg( this.LoginUser, dtVS_LangMsgsAdmin.eMsg.vv20, this.btnDeleteTable.Text );
            this.btnDeleteTable.ToolTip = mySettings.GetAdminMsg( this.LoginUser, dtVS_LangMsgsAdmin.eMsg.vv20_Tip, this.btnDeleteTable.ToolTip );
        }

        /// <summary>
        /// Load DDL
        /// </summary>
        private void doLoadDdlTables()
        {
            // An optional TAB query-string value names the table to preselect.
            string tabName = Request.QueryString["TAB"];
            ddlTables.Items.Clear();

            // xtype 'U' limits the list to user tables, sorted by name, and each item uses the
            // name as both its text and its value.
            SqlDataReader r = SqlHelper.ExecuteReader(Configure.ConnectionStringMSSQL, CommandType.Text,
                @"SELECT name 
                    FROM sysobjects 
                   WHERE xtype='U' 
                   ORDER BY name");
            if(r != null)
            {
                while(r.Read())
                {
                    ddlTables.Items.Add(new ListItem(r[0].ToString(), r[0].ToString()));
                }
            }
            // If the list has no item with the requested name, the setter throws; the empty catch
            // then keeps the default first item selected.
            if(tabName != null && tabName != "")
            {
                try
                {
                    ddlTables.SelectedValue = tabName;
                }
                catch(Exception) { }
            }
        }
        /// <summary>
        /// Load Tree
        /// </summary>
        private void doLoadTree()
        {
            // The browse popup and the caption follow the current selection before any columns are
            // read.
            this.imgDataBrowse.ARxModalFormLink = "SQLResult.aspx?Q=" + ddlTables.Text;
            this.lblTableToView.Text = ddlTables.Text;
            this.trvColumns.Nodes.Clear();
            DataSet ds = new DataSet();
            // TOP 0 returns no rows but the full column schema, so the DataSet gets one DataColumn
            // per table column, in table order. sqlName keeps a bracket in the name inside the
            // identifier; for example, a]b becomes [a]]b].
            SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, 
                "SELECT TOP 0 * FROM [" + sqlName(this.ddlTables.Text) + "]", ds, new string[] { "t" });
            DataSet pkDs = new DataSet();
            // sp_pkeys returns one row per primary-key column, with its name in COLUMN_NAME. The
            // null owner and qualifier arguments leave those filters unset.
            SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, "sp_Pkeys",
                pkDs, new string[] { "t" }, 
                new SqlParameter("@table_name", ddlTables.Text),
                new SqlParameter("@table_owner", null),
                new SqlParameter("@table_qualifier", null) );
            // Each column becomes a root node. Its text carries a red [PK] prefix for key columns,
            // and its value is the plain column name that doLoadColumnDetails and the save code
            // later read.
            foreach(DataColumn dc in ds.Tables[0].Columns)
            {
                ARxTreeNode root = new ARxTreeNode((isPK(ref pkDs, dc.ColumnName) ? "<b style=\"color:red;\">[PK]</b> " : "") + "[" + dc.ColumnName + "]", dc.ColumnName);
                trvColumns.Nodes.Add(root);
            }
            if (trvColumns.Nodes.Count > 0)
            {
                // colName is empty
                if (txtColumnName.Text.Trim() == "")
                {
                    // The box is empty on first load and after Add column cleared it, so the first
                    // column is chosen.
                    txtColumnName.Text = trvColumns.Nodes[0].Value; // set first column
                }
                // search for colName selection
                foreach(ARxTreeNode n in this.trvColumns.Nodes)
                {
                    // This reselects the column named in the edit box, so after a save, or after
                    // switching to a table with a column of the same name, the user stays on that
                    // column.
                    if(n.Value == txtColumnName.Text)
                    {
                        n.Select();
                    }
                }
                // If no node matched, for example right after that column was dropped, the first
                // column is used. This step ensures SelectedNode is set before doLoadColumnDetails
                // reads it.
                if (trvColumns.SelectedNode == null)
                {
                    trvColumns.Nodes[0].Select();
                }
                doLoadColumnDetails();
            }
        }
        /// <summary>
        /// Is PK
        /// </summary>
        private bool isPK(ref DataSet d, string vColumn)
        {
            // A linear scan over the sp_pkeys rows that stops at the first exact, case-sensitive
            // COLUMN_NAME match. A table without a key has no rows, so the result is false.
            bool result = false;
            foreach(DataRow rr in d.Tables[0].Rows)
            {
                if(rr["COLUMN_NAME"].ToString() == vColumn)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Load Details
        /// </summary>
        private void doLoadColumnDetails()
        {
            // One batch returns four result sets, which are read by index below. Tables[0] holds
            // type name, prec, scale and isnullable; Tables[1] holds a single 'TAK' or 'NIE' key
            // flag; Tables[2] holds the default-constraint text; Tables[3] holds the column's
            // extended-property value.
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.AppendLine("DECLARE @TableId int "); 
            sbSQL.AppendLine("SELECT @TableId=id FROM dbo.sysobjects WHERE name='" + sqlText(ddlTables.SelectedValue) + "' ");
            sbSQL.AppendLine("SELECT typ.name, col.prec, col.scale, col.isnullable FROM dbo.sysobjects tbl ");
            sbSQL.AppendLine("LEFT JOIN dbo.syscolumns col ON tbl.id=col.id ");
            // Joining on both xtype and xusertype resolves the column to a single systypes row.
            sbSQL.AppendLine("LEFT JOIN dbo.systypes typ ON col.xtype=typ.xtype AND col.xusertype=typ.xusertype ");
            sbSQL.AppendLine("WHERE tbl.id=@TableId AND col.name = '" + sqlText(trvColumns.SelectedNode.Value) + "' ");
            // The column gets 'TAK' if it belongs to any index whose name also appears in
            // sysobjects. That holds for indexes that back constraints. p.xtype is selected but
            // not filtered on.
            sbSQL.AppendLine("IF EXISTS (SELECT c.name as ColumnName, p.xtype as IsPk ");
            sbSQL.AppendLine("FROM sysindexkeys k ");
            sbSQL.AppendLine("INNER JOIN syscolumns c ON c.id=k.id AND c.colid=k.colid ");
            sbSQL.AppendLine("INNER JOIN sysindexes i ON i.id=k.id AND i.indid=k.indid ");
            sbSQL.AppendLine("INNER JOIN sysobjects p ON i.name=p.name ");
            sbSQL.AppendLine("INNER JOIN sysobjects t ON i.id=t.id AND t.xtype='U' ");
            sbSQL.AppendLine("WHERE t.id = @TableId and c.name='" + sqlText(trvColumns.SelectedNode.Value) + "') ");
            sbSQL.AppendLine("SELECT 'TAK' ");
            sbSQL.AppendLine("ELSE ");
            sbSQL.AppendLine("SELECT 'NIE' ");
            // Default-constraint objects have xtype 'D'. Their definition text comes from
            // syscomments as stored, including its enclosing parentheses.
            sbSQL.AppendLine("SELECT dbo.syscomments.text AS DefValue ");
            sbSQL.AppendLine("FROM dbo.sysconstraints INNER JOIN ");
            sbSQL.AppendLine("dbo.sysobjects ON dbo.sysconstraints.constid = dbo.sysobjects.id INNER JOIN ");
            sbSQL.AppendLine("dbo.syscomments ON dbo.sysobjects.id = dbo.syscomments.id INNER JOIN ");
            sbSQL.AppendLine("dbo.syscolumns ON dbo.sysconstraints.id = dbo.syscolumns.id AND dbo.sysconstraints.colid = dbo.syscolumns.colid ");
            sbSQL.AppendLine("WHERE (dbo.sysconstraints.id = "); 
            sbSQL.AppendLine("(SELECT [id] FROM sysobjects WHERE name = '" + sqlText(ddlTables.SelectedValue) + "')) AND (dbo.sysobjects.xtype = 'D') AND (dbo.syscolumns.name = '" + sqlText(trvColumns.SelectedNode.Value) + "') ");
            // Lists the extended properties attached to this column. Only the first value is shown
            // later.
            sbSQL.AppendLine("SELECT value FROM ::fn_listextendedproperty (NULL,'user','dbo','table','" + sqlText(ddlTables.SelectedValue) + "','column','" + sqlText(trvColumns.SelectedNode.Value) + "')");

            DataSet ds = new DataSet();
            SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, 
                sbSQL.ToString(), ds, new string[] { "t" });

            /// fill
            txtColumnName.Text = trvColumns.SelectedNode.Value;

            try
            {
                // If the type name is not an item of ddlType, the assignment throws, and the
                // previous selection is kept.
                ddlType.Text = ds.Tables[0].DefaultView[0][0].ToString();
            }
            catch(Exception) { }

            // The size box shows prec for character types, for example nvarchar(50) shows 50, and
            // "prec,scale" for numeric and decimal, for example decimal(18,2) shows 18,2. Every
            // other type clears and disables the box, the same rule ddlType_SelectedIndexChanged
            // applies.
            switch(ds.Tables[0].DefaultView[0][0].ToString())
            {
                case "nvarchar":
                    this.txtTypeLength.Text = ds.Tables[0].DefaultView[0][1].ToString();
                    this.txtTypeLength.Enabled = true;
                    break;
                case "varchar":
                    this.txtTypeLength.Text = ds.Tables[0].DefaultView[0][1].ToString();
                    this.txtTypeLength.Enabled = true;
                    break;
                case "numeric":
                    this.txtTypeLength.Text =
                        ds.Tables[0].DefaultView[0][1].ToString() + "," +
                        ds.Tables[0].DefaultView[0][2].ToString();
                    this.txtTypeLength.Enabled = true;
                    break;
                case "decimal":
                    this.txtTypeLength.Text =
                        ds.Tables[0].DefaultView[0][1].ToString() + "," +
                        ds.Tables[0].DefaultView[0][2].ToString();
                    this.txtTypeLength.Enabled = true;
                    break;
                default:
                    this.txtTypeLength.Text = "";
                    this.txtTypeLength.Enabled = false;
                    break;
            }

            // syscolumns.isnullable is 1 for nullable columns.
            this.chkAllowNull.Checked = (ds.Tables[0].DefaultView[0][3].ToString() == "1" ? true : false);
            this.chkPrimaryKey.Checked = (ds.Tables[1].DefaultView[0][0].ToString() == "TAK" ? true : false);
            // With no default constraint, Tables[2] is empty and the box is cleared.
            this.txtDefault.Text = ds.Tables[2].Rows.Count > 0 ? ds.Tables[2].DefaultView[0][0].ToString() : "";
            if(ds.Tables[3].Rows.Count > 0)
            {
                this.txtColDesc.Text = ds.Tables[3].DefaultView[0][0].ToString();
            }
            else
            {
                this.txtColDesc.Text = "";
            }
        }

        protected void btnLoadFields_Click(object sender, EventArgs e)
        {
            doLoadTree();
        }

        protected void btnAddColumn_Click(object sender, EventArgs e)
        {
            // Only clears the form; nothing is written until Save. There, because the typed name
            // is absent from the table, the batch takes its ADD path.
            doClearTableManager();
        }

        protected void btnSaveColumn_Click(object sender, EventArgs e)
        {
            doSaveColumn();
        }

        protected void btnDeleteColumn_Click(object sender, EventArgs e)
        {
            // Before the column is dropped, a default constraint named DF_<table>_<column> is
            // removed if it exists. This is the name doSaveColumn gives defaults, and SQL Server
            // will not drop a column that still has a default bound to it. For example, table
            // Orders and column Qty give DF_Orders_Qty.
            StringBuilder sbdropNO = new StringBuilder();
            sbdropNO.AppendLine(@"IF EXISTS (SELECT name FROM sysobjects WHERE name = 'DF_" + sqlText(ddlTables.SelectedValue)  + @"_" + sqlText(txtColumnName.Text.Trim()) + @"' AND type = 'D') ");
            sbdropNO.AppendLine(@"ALTER TABLE [" + sqlName(ddlTables.SelectedValue)  + @"] DROP CONSTRAINT [DF_" + sqlName(ddlTables.SelectedValue)  + @"_" + sqlName(txtColumnName.Text.Trim()) + @"] ");
            sbdropNO.AppendLine(
                @"ALTER TABLE [" + sqlName(ddlTables.SelectedValue) + @"] DROP COLUMN [" + sqlName(txtColumnName.Text.Trim()) + "] ");

                // A server error only changes lblInfo. Either way the tree is reloaded; the
                // dropped name no longer matches any node, so the first column becomes selected.
                try
                {
                    SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL, CommandType.Text, sbdropNO.ToString());

                    this.lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                    this.lblInfo.Text = mySettings.GetAdminMsg( this.LoginUser,dtVS_LangMsgsAdmin.eMsg.Info1,"Usunięto kolumnę");
                }
                catch (Exception exc)
                {
                    this.lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                    this.lblInfo.Text = exc.Message;
                }
                finally
                {
                    doLoadTree();
                }
        }

        /// <summary>
        /// Create common fields
        /// </summary>
        protected void btnAddSpecial_Click(object sender, EventArgs e)
        {
            // Each checked box adds one column. When the prefix is not blank, it is joined to the
            // name with "_": prefix ORD gives ORD_CREDATE, and a blank prefix gives CREDATE. Each
            // call runs its own batch and reloads the tree, so lblInfo ends up showing the last
            // result.
            if (this.chkCREDATE.Checked) creSpecialField(this.txtTablePrefix.Text + (this.txtTablePrefix.Text.Trim() != "" ? "_" : "") + "CREDATE", "datetime");
            if (this.chkCREUSER.Checked) creSpecialField(this.txtTablePrefix.Text + (this.txtTablePrefix.Text.Trim() != "" ? "_" : "") + "CREUSER", "nvarchar(50)");
            if (this.chkUPDDATE.Checked) creSpecialField(this.txtTablePrefix.Text + (this.txtTablePrefix.Text.Trim() != "" ? "_" : "") + "UPDDATE", "datetime");
            if (this.chkUPDUSER.Checked) creSpecialField(this.txtTablePrefix.Text + (this.txtTablePrefix.Text.Trim() != "" ? "_" : "") + "UPDUSER", "nvarchar(50)");
            if (this.chkRSTATUS.Checked) creSpecialField(this.txtTablePrefix.Text + (this.txtTablePrefix.Text.Trim() != "" ? "_" : "") + "RSTATUS", "int");
            if (this.chkDEPID.Checked) creSpecialField(this.txtTablePrefix.Text + (this.txtTablePrefix.Text.Trim() != "" ? "_" : "") + "DepartmentID", "nvarchar(50)");
            if (this.chkSECID.Checked) creSpecialField(this.txtTablePrefix.Text + (this.txtTablePrefix.Text.Trim() != "" ? "_" : "") + "SectionID", "nvarchar(50)");
            if (this.chkTSTAMP.Checked) creSpecialField(this.txtTablePrefix.Text + (this.txtTablePrefix.Text.Trim() != "" ? "_" : "") + "TStamp", "timestamp");
        }

        /// <summary>
        /// Create simple View for current table
        /// Pattern: [TABLE][OPTID]_VV
        /// </summary>
        protected void btnCreateView_Click(object sender, EventArgs e)
        {
            // The view name is the table name plus the optional suffix plus _VV. For example,
            // table Orders with suffix 2 gives [Orders2_VV].
            string viewName = @"[" + sqlName(ddlTables.SelectedValue.ToString() + this.txtViewOptID.Text) + @"_VV]";
            StringBuilder sbSQL = new StringBuilder();
            // CREATE VIEW has to start its own batch, so it is wrapped in EXEC('...'). Everything
            // appended from here until the closing quote is inside that string literal, which is
            // why identifiers get sqlText on top of sqlName. If the view already exists, the IF
            // skips the EXEC and the view is left as it is.
            sbSQL.Append(@"IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = object_id(N'").Append(sqlText(viewName)).Append(@"') AND OBJECTPROPERTY(id, N'IsView') = 1) ");
            sbSQL.Append(@"EXEC('CREATE VIEW ").Append(sqlText(viewName)).Append(" \n");
            sbSQL.Append("AS \n");
            sbSQL.Append("SELECT \n");

            // The explicit column list is built from a TOP 0 schema read, the same as in
            // doLoadTree.
            DataSet ds = new DataSet();
            SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, 
                "SELECT TOP 0 * FROM [" + sqlName(this.ddlTables.Text) + "]", ds, new string[] { "t" });
            int cnt = 0;
            // With the box checked the view selects [table].*; otherwise it names every column as
            // [table].[column], separated by commas.
            if (this.chkViewNoFieldList.Checked)
            {
                sbSQL.Append(@"[").Append(sqlText(sqlName(ddlTables.SelectedValue))).Append("].* \n");
            }
            else
            {
                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    sbSQL.Append(cnt > 0 ? ",   \n" : "").Append(@"[").Append(sqlText(sqlName(ddlTables.SelectedValue.ToString()))).Append(@"].[").Append(sqlText(sqlName(dc.ColumnName))).Append(@"]");
                    cnt++;
                }
            }
            // Closes the EXEC literal after adding a NOLOCK table hint to the FROM clause.
            sbSQL.Append("\nFROM [").Append(sqlText(sqlName(ddlTables.SelectedValue))).Append(@"](NOLOCK)')");

            try
            {
                SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL, CommandType.Text, sbSQL.ToString());
                this.lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                this.lblInfo.Text = @"Utworzono VIEW'sa " + viewName;
            }
            catch (Exception exc)
            {
                this.lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                this.lblInfo.Text = exc.Message;
            }
        }

        /// <summary>
        /// Drop Table
        /// </summary>
        protected void btnDeleteTable_Click(object sender, EventArgs e)
        {
            StringBuilder sbSQL = new StringBuilder();
            // The existence check and the DROP both target the dbo schema and user-table type
            // only, so the IF turns a missing table into a no-op.
            sbSQL.Append("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[").Append(sqlText(sqlName(ddlTables.SelectedValue))).Append("]') AND type in (N'U')) ");
            sbSQL.Append("DROP TABLE [dbo].[").Append(sqlName(ddlTables.SelectedValue)).Append("]");

            try
            {
                SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL, CommandType.Text, sbSQL.ToString());
                this.lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                this.lblInfo.Text = "Usunięto tabelę " + ddlTables.SelectedValue;
                // After a drop, the list is rebuilt and the tree is reloaded, so the selection
                // moves to a remaining table.
                doLoadDdlTables();
                doLoadTree();
            }
            catch (Exception exc)
            {
                this.lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                this.lblInfo.Text = exc.Message;
            }
        }

        /// <summary>
        /// ddl change
        /// </summary>
        protected void ddlTables_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the columns of the newly chosen table. The column name box keeps its value,
            // so a column with the same name stays selected.
            doLoadTree();
        }

        /// <summary>
        /// Create special field in current table
        /// </summary>
        private void creSpecialField(string fieldName, string dataType)
        {
            StringBuilder sbSQL = new StringBuilder();
            // The column is added only when the table has no column of that name, so running the
            // handler again with the same box checked changes nothing. New columns are always
            // NULL, so existing rows need no value. dataType is inserted as given.
            sbSQL.Append(@"IF NOT EXISTS (Select syscolumns.id From syscolumns join systypes on systypes.xtype=syscolumns.xtype ");
            sbSQL.Append(@"where id=Object_id(N'").Append(sqlText(this.ddlTables.SelectedValue)).Append(@"') and syscolumns.name='").Append(sqlText(fieldName)).Append(@"') ");
            sbSQL.Append(@"BEGIN ");
            sbSQL.Append(@"ALTER TABLE [").Append(sqlName(this.ddlTables.SelectedValue)).Append(@"] ADD [").Append(sqlName(fieldName)).Append(@"] ").Append(dataType).Append(@" NULL ");
            sbSQL.Append(@"END ");

            try
            {
                SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL, CommandType.Text, sbSQL.ToString());

                this.lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                this.lblInfo.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.AddCol1, "Dodano kolumnę");
            }
            catch (Exception exc)
            {
                this.lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                this.lblInfo.Text = exc.Message;
            }
            finally
            {
                doLoadTree();
            }
        }

        /// <summary>
        /// Tree OnSelectChange
        /// </summary>
        protected void trvColumns_SelectedNodeChanged(object sender, EventArgs e)
        {
            // Loads the clicked column's details and clears the message from the previous action.
            doLoadColumnDetails();
            this.lblInfo.Text = "";
        }

        /// <summary>
        /// Clear field details
        /// </summary>
        private void doClearTableManager()
        {
            // Resets the form to the values for a new column: nullable, not a key, the first type,
            // and an empty, enabled size box.
            this.txtColumnName.Text = "";
            this.txtDefault.Text = "";
            this.chkAllowNull.Checked = true;
            this.chkPrimaryKey.Checked = false;
            this.ddlType.SelectedIndex = 0;
            this.txtTypeLength.Enabled = true;
            this.txtTypeLength.Text = "";
            this.txtColDesc.Text = "";
        }

        /// <summary>
        /// Save column
        /// </summary>
        private void doSaveColumn()
        {
            string isPK = "";
            // This is the name of the table's current primary-key constraint, read before any
            // change, or "" when the table has none.
            string constrainName = getConstrain();
            string vTypeLength = "";
            try
            {
                // Only the four sized types get a size suffix. sqlLength turns " 18 , 2 " into
                // "18,2", which gives "(18,2)", and "max" into "(max)". A non-numeric part throws
                // here, and the method reports it and returns before any SQL is built.
                switch (ddlType.SelectedValue)
                {
                    case "nvarchar":
                        vTypeLength = "(" + sqlLength(this.txtTypeLength.Text) + ")";
                        break;
                    case "varchar":
                        vTypeLength = "(" + sqlLength(this.txtTypeLength.Text) + ")";
                        break;
                    case "numeric":
                        vTypeLength = "(" + sqlLength(this.txtTypeLength.Text) + ")";
                        break;
                    case "decimal":
                        vTypeLength = "(" + sqlLength(this.txtTypeLength.Text) + ")";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exc)
            {
                this.lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                this.lblInfo.Text = exc.Message;
                doLoadTree();
                return;
            }

            // Generate SQL code
            StringBuilder sbSQL = new StringBuilder();

            #region IF
            // The batch has two branches. If the column is missing, it is added. If it exists, it
            // is retyped through a temporary column, unless its current type and size already
            // match the requested ones.
            sbSQL.AppendLine(@"IF NOT EXISTS (Select syscolumns.id From syscolumns join systypes on systypes.xtype=syscolumns.xtype ");
            sbSQL.AppendLine(@"where id=Object_id(N'" + sqlText(ddlTables.SelectedValue) + @"') and syscolumns.name='" + sqlText(txtColumnName.Text.Trim()) + @"') ");
            sbSQL.AppendLine("BEGIN ");
            // money is stored as numeric(19,4), and a key column is forced NOT NULL. A non-blank
            // default becomes constraint DF_<table>_<column>, which is the name btnDeleteColumn
            // looks for. For example, column Qty of type int with default 0 gives ADD [Qty] int
            // NULL CONSTRAINT [DF_Orders_Qty] DEFAULT (0).
            sbSQL.AppendLine("ALTER TABLE [" + sqlName(this.ddlTables.SelectedValue) + "] ADD [" + 
                sqlName(this.txtColumnName.Text.Trim()) + "] " +
                (this.ddlType.SelectedValue == "money" ? "numeric(19,4)" : this.ddlType.SelectedValue + vTypeLength) + 
                (this.chkPrimaryKey.Checked ? " NOT NULL " : (this.chkAllowNull.Checked ? " NULL " : " NOT NULL ")) + 
                (this.txtDefault.Text.Trim() != "" ? 
                "CONSTRAINT [DF_" + sqlName(this.ddlTables.SelectedValue) + "_" + sqlName(this.txtColumnName.Text) + "] DEFAULT (" + this.txtDefault.Text.Trim() + ") " : ""
                ) + " ");
            #region PRIMARYKEY
            // When the new column should join the key, the current key columns are saved in isPK
            // and the old constraint is dropped, so the block further down can recreate the key
            // with the new column included.
            if (chkPrimaryKey.Checked)
            {
                isPK = getPKs();
                sbSQL.AppendLine(@"IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE WHERE CONSTRAINT_NAME = '" + sqlText(constrainName) + @"') ");
                sbSQL.AppendLine(@"ALTER TABLE [" + sqlName(this.ddlTables.SelectedValue) + @"] DROP CONSTRAINT [" + sqlName(constrainName) + @"] ");
            }
            #endregion
            sbSQL.AppendLine("END ");
            #endregion
            #region ELSE
            sbSQL.AppendLine("ELSE ");
            sbSQL.AppendLine("BEGIN ");
            // The inner test compares the column's INFORMATION_SCHEMA entry with the requested
            // type. addFieldDetails supplies the size conditions and the closing parenthesis, so
            // if everything matches, the rebuild block is skipped.
            sbSQL.AppendLine(@"IF NOT EXISTS (SELECT DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE DATA_TYPE = '" + this.ddlType.SelectedValue + @"' ");
            sbSQL.AppendLine(@"AND TABLE_NAME = '" + sqlText(this.ddlTables.SelectedValue) + @"' AND COLUMN_NAME = '" + sqlText(this.txtColumnName.Text.Trim()) + @"' ");
            sbSQL.AppendLine(addFieldDetails());
            sbSQL.AppendLine("BEGIN ");
            // del PK constr
            if (chkPrimaryKey.Checked)
            {
                sbSQL.AppendLine(@"IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE WHERE CONSTRAINT_NAME = '" + sqlText(constrainName) + @"') ");
                sbSQL.AppendLine(@"ALTER TABLE [" + sqlName(this.ddlTables.SelectedValue) + @"] DROP CONSTRAINT [" + sqlName(constrainName) + @"] ");
            }
            // The column is retyped in four steps: add tmp<column>, copy the data into it with
            // CONVERT, drop the original, and rename the temporary column to the original name.
            // The UPDATE runs through EXEC so that it is compiled only after the temporary column
            // exists.
            sbSQL.AppendLine("ALTER TABLE [" + sqlName(this.ddlTables.SelectedValue) + "] ADD [tmp" +
                sqlName(this.txtColumnName.Text.Trim()) + "] " + this.ddlType.SelectedValue + vTypeLength + " ");

            // copy data to tmp field
            sbSQL.AppendLine("EXEC('UPDATE [" + sqlText(sqlName(this.ddlTables.SelectedValue)) + "] SET [tmp" +
                sqlText(sqlName(this.txtColumnName.Text.Trim())) + "] = CONVERT(" +
                (this.ddlType.SelectedValue == "money" ? "numeric(19,4)" : this.ddlType.SelectedValue + vTypeLength) + ", [" + 
                sqlText(sqlName(this.txtColumnName.Text.Trim())) + "])') ");


            // del current field
            sbSQL.AppendLine("ALTER TABLE [" + sqlName(this.ddlTables.SelectedValue) + "] DROP COLUMN [" + sqlName(this.txtColumnName.Text.Trim()) + "] ");

            // rename tmp field with origin
            sbSQL.AppendLine("EXEC sp_rename '" + sqlText(this.ddlTables.SelectedValue) + ".[tmp" + sqlText(sqlName(this.txtColumnName.Text.Trim())) + "]', '" + sqlText(this.txtColumnName.Text.Trim()) + "', 'COLUMN' ");

            sbSQL.AppendLine("END ");
            sbSQL.AppendLine("END ");
            #endregion
            #region PRIMARYKEY
            // The key is recreated only when the table now has none, that is, after one of the
            // drops above. isPK holds the old key columns, unbracketed and comma-separated, so a
            // key of Id plus column Code gives (Id, [Code]), and a table with no earlier key gives
            // ([Code]).
            if (chkPrimaryKey.Checked)
            {
                sbSQL.AppendLine(@"IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE TABLE_NAME='" + sqlText(this.ddlTables.SelectedValue) + @"' AND CONSTRAINT_TYPE='PRIMARY KEY') ");
                sbSQL.AppendLine(@"ALTER TABLE [" + sqlName(this.ddlTables.SelectedValue) + @"] ADD CONSTRAINT [PK_" + sqlName(this.ddlTables.SelectedValue) + @"] PRIMARY KEY NONCLUSTERED (" + isPK +
                    (isPK.Length > 0 ? ", [" + sqlName(this.txtColumnName.Text.Trim()) + "]" : "[" + sqlName(this.txtColumnName.Text.Trim()) + "]") + ") ");
            }
            #endregion

            #region SP_ADD_PROPERTIS
            // The description is stored as the MS_Description extended property. It is updated
            // when the column already has extended properties and added otherwise, and it runs as
            // a second batch after the schema batch.
            StringBuilder sbSQL2 = new StringBuilder();
            sbSQL2.Append(@"IF EXISTS (SELECT * FROM ::fn_listextendedproperty (NULL,'user','dbo','table','" + sqlText(this.ddlTables.SelectedValue) + @"','column','" + sqlText(this.txtColumnName.Text.Trim()) + @"')) ");
            sbSQL2.Append(@"EXEC sp_updateextendedproperty @name=N'MS_Description', @value=N'" + sqlText(this.txtColDesc.Text.Trim()) + @"' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + sqlText(this.ddlTables.SelectedValue) + @"', @level2type=N'COLUMN',@level2name=N'" + sqlText(this.txtColumnName.Text.Trim()) + @"' ");
            sbSQL2.Append(@"ELSE ");
            sbSQL2.Append(@"EXEC sp_addextendedproperty @name=N'MS_Description', @value=N'" + sqlText(this.txtColDesc.Text.Trim()) + @"' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + sqlText(this.ddlTables.SelectedValue) + @"', @level2type=N'COLUMN',@level2name=N'" + sqlText(this.txtColumnName.Text.Trim()) + @"' ");
            #endregion

            // The two batches are separate calls with no transaction around them. If the first one
            // throws, the description batch is skipped; if only the second fails, the schema
            // change stays in place while lblInfo shows the error.
            try
            {
                SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL, CommandType.Text, sbSQL.ToString());
                SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL, CommandType.Text, sbSQL2.ToString());

                this.lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                this.lblInfo.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.AddCol1, "Dodano kolumnę");
            }
            catch (Exception exc)
            {
                this.lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                this.lblInfo.Text = exc.Message;
            }
            finally
            {
                // The column name box still holds the saved name, so the reload reselects that
                // column.
                doLoadTree();
            }
        }

        protected void ddlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only nvarchar, varchar, numeric and decimal accept a size; the same four types get a
            // size suffix in doSaveColumn.
            txtTypeLength.Text = "";
            switch (ddlType.SelectedValue)
            {
                case "nvarchar":
                    txtTypeLength.Enabled = true;
                    break;
                case "varchar":
                    txtTypeLength.Enabled = true;
                    break;
                case "numeric":
                    txtTypeLength.Enabled = true;
                    break;
                case "decimal":
                    txtTypeLength.Enabled = true;
                    break;
                default:
                    txtTypeLength.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Sql selector for field details
        /// </summary>
        private string addFieldDetails()
        {
            // Returns the rest of the WHERE clause of the INFORMATION_SCHEMA.COLUMNS check in
            // doSaveColumn, including the ")" that closes its NOT EXISTS. Each case lists the size
            // metadata the column must already report for the rebuild to be skipped.
            string result = "";

            switch (ddlType.SelectedValue)
            {
                case "nvarchar":
                    // INFORMATION_SCHEMA reports -1 as the length of a max type, so a typed "max"
                    // is compared as -1, and any other size as the number itself.
                    result = "AND CHARACTER_MAXIMUM_LENGTH = " + (string.Equals(sqlLength(txtTypeLength.Text), "max", StringComparison.OrdinalIgnoreCase) ? "-1" : sqlLength(txtTypeLength.Text)) + Environment.NewLine; ;
                    result += "AND NUMERIC_PRECISION IS NULL " + Environment.NewLine;
                    result += "AND NUMERIC_SCALE IS NULL) ";
                    break;
                case "varchar":
                    result = "AND CHARACTER_MAXIMUM_LENGTH = " + (string.Equals(sqlLength(txtTypeLength.Text), "max", StringComparison.OrdinalIgnoreCase) ? "-1" : sqlLength(txtTypeLength.Text)) + Environment.NewLine; ;
                    result += "AND NUMERIC_PRECISION IS NULL " + Environment.NewLine;
                    result += "AND NUMERIC_SCALE IS NULL) ";
                    break;
                case "ntext":
                    result = "AND CHARACTER_MAXIMUM_LENGTH = 1073741823 " + Environment.NewLine; ;
                    result += "AND NUMERIC_PRECISION IS NULL " + Environment.NewLine;
                    result += "AND NUMERIC_SCALE IS NULL) ";
                    break;
                case "numeric":
                    result = "AND CHARACTER_MAXIMUM_LENGTH IS NULL " + Environment.NewLine;
                    // The text before the comma is the precision, and the text after it is the
                    // scale, or 0 when there is no comma. For example, "18,2" gives 18 and 2,
                    // while "10" gives 10 and 0.
                    result += "AND NUMERIC_PRECISION = " +
                              sqlLength(txtTypeLength.Text).Split(',')[0] + Environment.NewLine;
                    result += "AND NUMERIC_SCALE = " +
                              (sqlLength(txtTypeLength.Text).IndexOf(",") < 0 ? "0" : sqlLength(txtTypeLength.Text).Substring(sqlLength(txtTypeLength.Text).IndexOf(",") + 1)) + ") ";
                    break;
                case "decimal":
                    result = "AND CHARACTER_MAXIMUM_LENGTH IS NULL " + Environment.NewLine;
                    result += "AND NUMERIC_PRECISION = " +
                              sqlLength(txtTypeLength.Text).Split(',')[0] + Environment.NewLine;
                    result += "AND NUMERIC_SCALE = " +
                              (sqlLength(txtTypeLength.Text).IndexOf(",") < 0 ? "0" : sqlLength(txtTypeLength.Text).Substring(sqlLength(txtTypeLength.Text).IndexOf(",") + 1)) + ") ";
                    break;
                case "int":
                    result = "AND CHARACTER_MAXIMUM_LENGTH IS NULL " + Environment.NewLine;
                    result += "AND NUMERIC_PRECISION = 10 " + Environment.NewLine;
                    result += "AND NUMERIC_SCALE = 0) ";
                    break;
                case "datetime":
                    result = "AND CHARACTER_MAXIMUM_LENGTH IS NULL " + Environment.NewLine;
                    result += "AND NUMERIC_PRECISION = 23 " + Environment.NewLine;
                    result += "AND NUMERIC_SCALE = 3) ";
                    break;
                case "bit":
                    result = "AND CHARACTER_MAXIMUM_LENGTH IS NULL) ";
                    break;
                case "image":
                    result = "AND CHARACTER_MAXIMUM_LENGTH = 2147483647 " + Environment.NewLine;
                    result += "AND NUMERIC_PRECISION IS NULL " + Environment.NewLine;
                    result += "AND NUMERIC_SCALE IS NULL) ";
                    break;
                case "money":
                    result = "AND CHARACTER_MAXIMUM_LENGTH IS NULL " + Environment.NewLine;
                    result += "AND NUMERIC_PRECISION = 19 " + Environment.NewLine;
                    result += "AND NUMERIC_SCALE = 4) ";
                    break;
                default:
                    result = "AND CHARACTER_MAXIMUM_LENGTH = 50 " + Environment.NewLine; ;
                    result += "AND NUMERIC_PRECISION IS NULL " + Environment.NewLine;
                    result += "AND NUMERIC_SCALE IS NULL) ";
                    break;
            }
            return result;
        }

        private string getPKs()
        {
            // Builds a comma-separated list of the current primary-key column names in the order
            // the query returns them, such as "Id, Code". The names are not bracketed, and a table
            // without a key gives "".
            string result = "";

            StringBuilder sbSQL = new StringBuilder();
            sbSQL.AppendLine("SELECT COLUMN_NAME from INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE a, ");
            sbSQL.AppendLine("INFORMATION_SCHEMA.TABLE_CONSTRAINTS b ");
            sbSQL.AppendLine("WHERE b.CONSTRAINT_TYPE='PRIMARY KEY' AND ");
            sbSQL.AppendLine("a.CONSTRAINT_NAME = b.CONSTRAINT_NAME ");
            sbSQL.AppendLine("AND a.TABLE_NAME = '" + sqlText(ddlTables.SelectedValue) + "'");

            DataSet ds = new DataSet();
            SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, 
                sbSQL.ToString(), ds, new string[] { "t" });

            for(int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                result = result + (i == 0 ? "" : ", ") + ds.Tables[0].DefaultView[i][0].ToString();
            }

            return result;
        }

        private string getConstrain()
        {
            // When the table has no primary key, the variable stays NULL. The SELECT still returns
            // one row, and its DBNull value converts to "", so the IF EXISTS checks in
            // doSaveColumn match nothing.
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.AppendLine("DECLARE @ConstName nvarchar(50) ");
            sbSQL.AppendLine("SELECT @ConstName = CONSTRAINT_NAME FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE TABLE_NAME = '" + sqlText(ddlTables.SelectedValue) + "' AND CONSTRAINT_TYPE = 'PRIMARY KEY' ");
            sbSQL.AppendLine("SELECT @ConstName ");
            
            DataSet ds = new DataSet();
            SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, sbSQL.ToString(), ds, new string[] { "t" });
            
            return ds.Tables[0].DefaultView[0][0].ToString();
        }

        /// <summary>
        /// Escape text for a quoted SQL literal
        /// </summary>
        private static string sqlText(string value)
        {
            // Doubles each single quote so the value stays within one quoted literal; for example,
            // it's becomes it''s. A null value gives "".
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Escape text for a bracketed SQL identifier
        /// </summary>
        private static string sqlName(string value)
        {
            // Doubles each closing bracket so the value stays within one [ ] identifier; for
            // example, a]b becomes a]]b. A null value gives "".
            return value == null ? "" : value.Replace("]", "]]");
        }

        /// <summary>
        /// Normalize a type length ("n", "max" or "p,s") to its numeric parts
        /// </summary>
        private static string sqlLength(string value)
        {
            // Splits the value on commas and trims each part. Empty parts and "max" in any case
            // are kept as they are. Every other part is parsed as an int and written back in
            // invariant form, so " 18 , 02 " becomes "18,2". A part such as "1e3", or one beyond
            // the int range, throws, and doSaveColumn catches that.
            string[] parts = (value ?? "").Trim().Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                if (part.Length == 0 || string.Equals(part, "max", StringComparison.OrdinalIgnoreCase))
                {
                    parts[i] = part;
                }
                else
                {
                    parts[i] = int.Parse(part).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            return string.Join(",", parts);
        }
    }
}
