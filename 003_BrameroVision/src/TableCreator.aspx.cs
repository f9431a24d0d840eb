/*
 * Runs an admin page for designing a new SQL Server table: the user adds, edits and removes column
 * definitions, then creates the table in the configured database. Column definitions live in a
 * DataTable that is kept in ViewState between postbacks. doSave writes the form into that table
 * and on_Command reads a row back into the form, while doLoad rebinds the repeater, resets the
 * form and validates the table. btnSaveTable_Click builds a CREATE TABLE statement and description
 * commands from the rows and optional audit columns, and panelShow switches between the column
 * panel, the table-name panel and the result panel.
 */
using System;
using System.Data;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Bramero.Base.Configuration;
using Bramero.Tools.DataAccess;
using System.Data.SqlClient;
using Bramero.Base.Controls;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class TableCreator : VisionAdminBasePage
    {
        /// <summary>
        /// Column definitions kept in ViewState under key "T", so they survive postbacks until the
        /// table is created or the page session ends; each row has the columns set up in
        /// CreateDatatable.
        /// </summary>
        public DataTable DT
        {
            get
            {
                // The first read creates an empty table and stores it, so callers never get null.
                // Assigning DT already stores it through the setter, and the final return reads it
                // back from ViewState.
                if (ViewState["T"] == null)
                {
                    DT = CreateDatatable();
                    this.ViewState["T"] = DT;
                    return DT;
                }
                else
                    return (DataTable)(this.ViewState["T"]);

            }
            set
            {
                this.ViewState["T"] = value;
            }
        }

        
        protected void Page_Load(object sender, EventArgs e)
        {
            // In the Standard application type only members of the admin group may use the page;
            // everyone else is sent to the access-denied page before any other work.
            if (mySettings.APP_TYPE == mySettings.eAppType.Standard && LoginUser.GroupID != mySettings.AdminGroupID)
                Response.Redirect("AccessDenied.aspx");

            

            // The handler is attached on every request, postbacks included, because event
            // subscriptions are not kept between requests and the repeater may rebind during a
            // postback.
            this.rpList.ItemDataBound += new RepeaterItemEventHandler(rpList_ItemDataBound);

            pnlTableAdd.ARxHeaderText = mySettings.GetAdminMsg
                    (LoginUser, dtVS_LangMsgsAdmin.eMsg.ADD_NEW_WALUE, pnlTableAdd.ARxHeaderText);
            pnlRecordAdd.ARxHeaderText = mySettings.GetAdminMsg
                   (LoginUser, dtVS_LangMsgsAdmin.eMsg.ADD_NEW_WALUE, pnlRecordAdd.ARxHeaderText);

            // Translations and the initial empty bind run only on the first request; on postbacks
            // the controls keep their state and the event handlers rebind as needed.
            if (!IsPostBack)
            {
                
                doTranslate();

                doLoad();
            }
        }

        /// <summary>
        /// Poprawa interf. użytkownika
        /// </summary>
        private void doTranslate()
        {
            pnlTableAdd.ARxHeaderText = mySettings.GetAdminMsg
                    (LoginUser, dtVS_LangMsgsAdmin.eMsg.ADD_NEW_WALUE, pnlTableAdd.ARxHeaderText);
            pnlRecordAdd.ARxHeaderText = mySettings.GetAdminMsg
                   (LoginUser, dtVS_LangMsgsAdmin.eMsg.ADD_NEW_WALUE, pnlRecordAdd.ARxHeaderText);

            chbRSTATUS.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.AD_RSTAUTS, chbRSTATUS.Text);
            chbCREDATE.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.AD_CREDATE, chbCREDATE.Text);
            chbCREUSER.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.AD_CREUSER, chbCREUSER.Text);
            chbUPDDATE.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.AD_UPDDATE, chbUPDDATE.Text);
            chbUPDUSER.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.AD_UPDUSER, chbUPDUSER.Text);

            pnlResult.ARxHeaderText = mySettings.GetAdminMsg
                (LoginUser, dtVS_LangMsgsAdmin.eMsg.RESULT, pnlResult.ARxHeaderText);

            // Assigned after the header set a few lines above, so the CREATE_COLUMN text is the
            // one that stays on the column panel.
            pnlRecordAdd.ARxHeaderText = mySettings.GetAdminMsg
                (LoginUser, dtVS_LangMsgsAdmin.eMsg.CREATE_COLUMN, pnlRecordAdd.ARxHeaderText);

            txtCustomField.ToolTip = mySettings.GetAdminMsg
                (LoginUser, dtVS_LangMsgsAdmin.eMsg.CUSTOMTYPEITEM, txtCustomField.ToolTip);
            
            chbNullable.Text = mySettings.GetAdminMsg
                (LoginUser, dtVS_LangMsgsAdmin.eMsg.NULLABLE_ITEM, chbNullable.Text);

            chbPrimaryKey.Text = mySettings.GetAdminMsg
                (LoginUser, dtVS_LangMsgsAdmin.eMsg.KEY_ITEM, chbPrimaryKey.Text);

            btnSave.Text = mySettings.GetAdminMsg
                (LoginUser, dtVS_LangMsgsAdmin.eMsg.ADDTABLECOLUMN, btnSave.Text);

            btnSaveTable.Text = mySettings.GetAdminMsg
                (LoginUser, dtVS_LangMsgsAdmin.eMsg.CREATE_THIS_TABLE, btnSaveTable.Text);
            btnSaveTableCancel.Text = mySettings.GetAdminMsg
                (LoginUser, dtVS_LangMsgsAdmin.eMsg.ADDNEXT_COLUMN, btnSaveTableCancel.Text);

        }
        /// <summary>
        /// Translates the edit and remove buttons of each repeater row; header, footer and
        /// separator items are skipped because they do not contain these buttons.
        /// </summary>
        void rpList_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Make sure that this is a data item (item or alternating item) in the repeater.
            if (e.Item.ItemType == ListItemType.Item ||
                           e.Item.ItemType == ListItemType.AlternatingItem)
            {

                ARxButton btn = (ARxButton)e.Item.FindControl ("btnEdit");
          
                btn.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.EDIT_THIS_COLUMN, btn.Text);
                btn.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.EDIT_THIS_COLUMN_TT, btn.ToolTip);

                ARxButton btnRemove = (ARxButton)e.Item.FindControl("btnRemove");

                btnRemove.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DELETE_THIS_COLUMN, btnRemove.Text);
                btnRemove.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DELETE_THIS_COLUMN_TT, btnRemove.ToolTip);

                
            }
        }

        #region Load & Save

        /// <summary>
        /// Defines the schema of the column-definition table. Length and Default are kept as text
        /// because they are pasted into the SQL as typed, for example "18,2" for a decimal.
        /// </summary>
        private DataTable CreateDatatable()
        {
            DataTable dt = new DataTable();
            DataColumn col = new DataColumn("ColName", System.Type.GetType("System.String")); 
            dt.Columns.Add(col);
            col = new DataColumn("Type", System.Type.GetType("System.String"));
            dt.Columns.Add(col);
            col = new DataColumn("Length", System.Type.GetType("System.String"));
            dt.Columns.Add(col);
            col = new DataColumn("Nullable", System.Type.GetType("System.Boolean")); 
            dt.Columns.Add(col);
            col = new DataColumn("PrimaryKey", System.Type.GetType("System.Boolean"));
            dt.Columns.Add(col);
            col = new DataColumn("Default", System.Type.GetType("System.String"));
            dt.Columns.Add(col);
            col = new DataColumn("ColDesc", System.Type.GetType("System.String"));
            dt.Columns.Add(col);
            return dt;
        }
        
        /// <summary>
        /// Refreshes the page after every change to the definitions: rebinds the list, clears the
        /// form, and reruns the table-level checks.
        /// </summary>
        private void doLoad()
        {
            rpList.DataSource = DT;
            rpList.DataBind();
            

            txtColName.Text = "";
            ddlType.SelectedIndex = 0;
            chbNullable.Checked = true;
            chbPrimaryKey.Checked = false;
            txtDefault.Text = "";
            txtTypeLength.Text = "";
            txtColDesc.Text = "";
            // Clearing the hidden row index means the next save adds a new row instead of editing
            // one.
            txtID.Text = "";

            lblError.Text = tableValidator();

            // The create button is disabled while any validation message exists, so a table with
            // duplicate names or a nullable key cannot be submitted.
            if (lblError.Text != "")
                btnSaveTable.Enabled = false;
            else
                btnSaveTable.Enabled = true;

            // With no columns defined there is nothing to create, so the button is hidden instead
            // of just disabled.
            if (rpList.Items.Count == 0)
                btnSaveTable.Visible = false;
            else
                btnSaveTable.Visible = true;

        }
        /// <summary>
        /// Returns HTML text with one message per problem, or an empty string when the definitions
        /// are consistent.
        /// </summary>
        private string tableValidator()
        {
            string result = "";
            foreach (DataRow row in DT.Rows)
            {
                // Counts rows with the same name; single quotes are doubled for the filter
                // expression. Because every row is checked, two rows named "ID" produce the
                // duplicate message twice, once for each.
                if (DT.Select("ColName = '" + row["ColName"].ToString().Replace("'", "''") + "'").Length > 1)
                    result += "Wykryto wielokrotne wystapienie kolumny [" + row["ColName"].ToString() + "] <br />";
                
                // A key column must be NOT NULL, so a row marked both ways is reported.
                if ((bool)row["PrimaryKey"] && (bool)row["Nullable"])
                    result += "Kolumna [" + row["ColName"].ToString() + "] nie może być jednocześnie kluczem i przybierać wartość [null]<br />";
            }

            return result;
        }


        /// <summary>
        /// Edycja danej komórki w tabeli pomocniczej
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // reqType runs after the save so the length box and its validator match the selected
            // type again after doLoad resets the dropdown.
            doSave();
            reqType();
        }
        
        /// <summary>
        /// Dodanie nowej kolumny do tabeli pomocniczej
        /// </summary>
        private void doSave()
        {
            // Rejects the same key/null combination at entry time, before the row reaches the
            // table, and keeps the form contents so the user can correct them.
            if (chbPrimaryKey.Checked && chbNullable.Checked)
            {
                lblError.ForeColor = System.Drawing.ColorTranslator.FromHtml(
                                           mySettings.COLORERROR);
                lblError.Text = "Pole nie może być jednocześnie kluczem i przyjmować NULL";

                return;
            }

            // ntext columns cannot be part of a key, so this combination is refused here instead
            // of failing later in CREATE TABLE.
            if (chbPrimaryKey.Checked && ddlType.SelectedValue == "ntext")
            {
                lblError.ForeColor = System.Drawing.ColorTranslator.FromHtml(
                                           mySettings.COLORERROR);
                lblError.Text = "Pole o typie danych NTEXT nie może być kluczem";

                return;
            }
           
            string length = "";

          

            // Only these four types keep the entered length or precision; for every other type
            // Length is stored empty, so no parentheses are added when the SQL is built.
            switch (ddlType.SelectedValue)
            {
                case "nvarchar":
                    length = txtTypeLength.Text;
                    break;
                case "varchar":
                    length = txtTypeLength.Text;
                    break;
                case "numeric":
                    length = txtTypeLength.Text;
                    break;
                case "decimal":
                    length = txtTypeLength.Text;
                    break;
                default:
                    break;
            }

            // An empty txtID means a new column; otherwise txtID holds the index of the row loaded
            // by the edit command, and int.Parse throws if it is not a number.
            if (txtID.Text == "")
            {                               

                DataRow r = DT.NewRow();
                r["ColName"] = txtColName.Text;
                // For "custom" the type name is taken from the free-text field, so any SQL type
                // text can be stored.
                r["Type"] = ddlType.SelectedValue.ToString() == "custom" ? txtCustomField.Text : ddlType.SelectedValue;
                r["Length"] = length;
                r["Nullable"] = chbNullable.Checked;
                r["PrimaryKey"] = chbPrimaryKey.Checked;
                r["Default"] = txtDefault.Text;
                r["ColDesc"] = txtColDesc.Text;

                DT.Rows.Add(r);
            }
            else
            {
                int id = int.Parse(txtID.Text);

                // Overwrites the existing row in place, so its position in the list and its index
                // stay the same.
                DataRow r = DT.Rows[id];
                
                r["ColName"] = txtColName.Text;
                r["Type"] = ddlType.SelectedValue.ToString() == "custom" ? txtCustomField.Text : ddlType.SelectedValue;
                r["Length"] = length;
                r["Nullable"] = chbNullable.Checked;
                r["PrimaryKey"] = chbPrimaryKey.Checked;
                r["Default"] = txtDefault.Text;
                r["ColDesc"] = txtColDesc.Text;
                
            }

            // Rebinds and revalidates, which also clears txtID and ends edit mode.
            doLoad();
        }
        
        /// <summary>
        /// Wykonanie akcji związanych z zarządeniem danymi w tabeli pomocniczej
        /// </summary>
        protected void on_Command(object sender, CommandEventArgs e)
        {
            // CommandArgument is parsed as the index of the row in DT.Rows for both commands.
            switch (e.CommandName)
            {
                case "E":
                    {
                        int id = int.Parse(e.CommandArgument.ToString());
                        DataRow r = DT.Rows[id];

                        // Storing the index switches doSave from adding to updating this row.
                        txtID.Text = id.ToString();

                        txtColName.Text = r["ColName"].ToString();
                        string type = r["Type"].ToString();
                        // A stored type that is not one of the dropdown values must have come from
                        // the custom field, so the dropdown is set to "custom" and the text goes
                        // back into that field.
                        if (ddlType.Items.FindByValue(type) != null)
                            ddlType.SelectedValue = type;
                        else
                        {
                            ddlType.SelectedValue = "custom";
                            txtCustomField.Text = type;
                        }
                        txtTypeLength.Text = r["Length"].ToString();
                        chbNullable.Checked = (bool)r["Nullable"];
                        chbPrimaryKey.Checked = (bool)r["PrimaryKey"];
                        txtDefault.Text = r["Default"].ToString();
                        txtColDesc.Text = r["ColDesc"].ToString();

                        break;
                    }
                case "D":
                    {
                        int i = int.Parse(e.CommandArgument.ToString());
                        DataRow r = DT.Rows[i];
                        // Deleting the row and rebinding at once keeps the indexes used by the
                        // repeater buttons in line with the table; doLoad also clears any edit
                        // that was in progress.
                        r.Delete();
                        doLoad();
                    
                        break;
                    }
                default:
                    break;
            }
            // Reapplies the length-field rules for the type now shown, whether it was just loaded
            // by the edit command or left after a delete.
            reqType();

        }
        /// <summary>
        /// Dodanie tabeli do bazy danych
        /// </summary>
        protected void btnSaveTable_Click(object sender, EventArgs e)
        {

            // The first click, while the column panel is visible, only moves to the panel for the
            // table name and prefix; the table is created by a second click from that panel.
            if (pnlRecordAdd.Visible)
            {
                panelShow(pnlTableAdd);
                btnSaveTableCancel.Visible = true;
                doLoad();
                return;
            }


            string sqlQuery = "";
            System.Collections.ArrayList spCommand = new System.Collections.ArrayList();
            
            // The table name is placed in brackets with any "]" doubled; the statement is then
            // built piece by piece, each column ending with ", ".
            sqlQuery += "CREATE TABLE [" + txtTableName.Text.Replace("]", "]]") + "] (";


            foreach (DataRow r in DT.Rows)
            {
                //zbieranie informacji o kolumnach w tabeli pomocniczej

                string length = "";

                if (r["Length"].ToString().Length > 0)
                    length = "(" + r["Length"].ToString() + ")";

                // The prefix and an underscore are put before every column name; for example
                // prefix "ABC" and column "Name" give "ABC_Name", which is used both in the SQL
                // and in the description property.
                string colName = (txtTablePrefix.Text != "" ? txtTablePrefix.Text + "_" : "") + r["ColName"].ToString();
                
                sqlQuery += "[" + colName.Replace("]", "]]") + "] ";

                // Length is added in parentheses right after the type, for example nvarchar with
                // "50" becomes "nvarchar(50)".
                sqlQuery += (r["Type"].ToString() + length + " ");

                sqlQuery += ((bool)r["Nullable"] ? "NULL" : "NOT NULL" ) + " ";

                // The default text is wrapped as DEFAULT (value) exactly as entered, so string
                // defaults need their own quotes.
                sqlQuery += (r["Default"].ToString() == "" ? "" : "DEFAULT (" + r["Default"].ToString() + ")") + " ";

                sqlQuery += ", ";

                // Column descriptions cannot be set inside CREATE TABLE, so each one is queued as
                // a separate sp_addextendedproperty call on the dbo schema, to run after the table
                // exists.
                if ((r["ColDesc"].ToString().Length > 0))
                {
                    spCommand.Add("EXEC sp_addextendedproperty @name=N'MS_Description', @value=N'" + r["ColDesc"].ToString().Replace("'", "''")
                    + "' , @level0type=N'SCHEMA',@level0name=N'dbo', @level1type=N'TABLE',@level1name=N'" + txtTableName.Text.Replace("'", "''")
                    + "', @level2type=N'COLUMN',@level2name=N'" + colName.Replace("'", "''") + "'");
                }
            }

            // The optional audit and tracking columns below are added after the user columns, all
            // nullable and with the same prefix rule.
            if (chbRSTATUS.Checked)
            {
                sqlQuery += "[" + (txtTablePrefix.Text != "" ? txtTablePrefix.Text.Replace("]", "]]") + "_" : "") + "RSTATUS] Int NULL, ";
            }

            if (chbCREDATE.Checked)
            {
                sqlQuery += "[" + (txtTablePrefix.Text != "" ? txtTablePrefix.Text.Replace("]", "]]") + "_" : "") + "CREDATE] DateTime NULL, ";
            }

            if (chbCREUSER.Checked)
            {
                sqlQuery += "[" + (txtTablePrefix.Text != "" ? txtTablePrefix.Text.Replace("]", "]]") + "_" : "") + "CREUSER] NVarChar(50) NULL, ";
            }

            if (chbUPDDATE.Checked)
            {
                sqlQuery += "[" + (txtTablePrefix.Text != "" ? txtTablePrefix.Text.Replace("]", "]]") + "_" : "") + "UPDDATE] DateTime NULL, ";
            }

            if (chbUPDUSER.Checked)
            {
                sqlQuery += "[" + (txtTablePrefix.Text != "" ? txtTablePrefix.Text.Replace("]", "]]") + "_" : "") + "UPDUSER] NVarChar(50) NULL, ";
            }

            if (chkDEPID.Checked)
            {
                sqlQuery += "[" + (txtTablePrefix.Text != "" ? txtTablePrefix.Text.Replace("]", "]]") + "_" : "") + "DepartmentID] NVarChar(50) NULL, ";
            }
            
            if (chkTSTAMP.Checked)
            {
                sqlQuery += "[" + (txtTablePrefix.Text != "" ? txtTablePrefix.Text.Replace("]", "]]") + "_" : "") + "TStamp] timestamp NULL, ";
            }
            
            DataRow[] rows;
            //Dodanie klucza głównego
            rows = DT.Select("PrimaryKey = 1");
            // Key columns are gathered into one named NONCLUSTERED primary key constraint; spaces
            // in the table name become underscores in the constraint name.
            if (rows.Length > 0)
            {
                sqlQuery += "CONSTRAINT [PK_" + txtTableName.Text.Replace (" ", "_").Replace("]", "]]") + "] PRIMARY KEY NONCLUSTERED ( ";

                for (int i = 0; i < rows.Length; i++)
                {
                    sqlQuery += "[" + ((txtTablePrefix.Text != "" ? txtTablePrefix.Text + "_" : "") + rows[i]["ColName"].ToString()).Replace("]", "]]") + "], ";
                }
            
                // Removes the ", " after the last key column before closing the key list. The ", "
                // left by the last column definition before the constraint stays, because it
                // separates the constraint from the columns.
                sqlQuery = sqlQuery.Substring(0, sqlQuery.Length - 2);
                
                sqlQuery += ") ";
            }
            else if (DT.Rows.Count > 0)
                sqlQuery = sqlQuery.Substring(0, sqlQuery.Length - 2);

            sqlQuery += ")";
            try
            {
                // The table is created first; if this throws, no description command is run and
                // the catch shows the SQL.
                SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL, CommandType.Text, sqlQuery);

                // Each description runs as its own command in list order; a failure here also goes
                // to the catch, after the table has already been created.
                for (int i = 0; i < spCommand.Count; i++)
                {
                    SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL, CommandType.Text, spCommand[i].ToString());
                }

                litResult.Text = String.Format(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.TABLE_ADD,"Tabela [{0}] została utworzona."),this.txtTableName.Text);

            
                // After success the definitions are cleared and rebound, so the page is ready for
                // a new table.
                DT.Clear();
                doLoad();

                pnlTable.Visible = false;
            }
            catch(Exception err)
            {
                // Shows the generated statement together with the server message so the user can
                // see which part was rejected.
                litResult.Text = sqlQuery + "<br /><br /><b class=\"error\">" + err.Message + "</b>";
            }
            panelShow (pnlResult);

            
        }

        /// <summary>
        /// Returns from the table-name step to editing columns, keeping all definitions.
        /// </summary>
        protected void btnSaveTableCancel_Click(object sender, EventArgs e)
        {
            panelShow(pnlRecordAdd);
            btnSaveTableCancel.Visible = false;
            doLoad();
        }

        /// <summary>
        /// Hides the three panels and then shows the one given, so exactly one of them is visible
        /// afterwards.
        /// </summary>
        private void panelShow(ARxPanel p)
        {
            pnlRecordAdd.Visible = false;
            pnlTableAdd.Visible = false; 
            pnlResult.Visible = false;

            p.Visible = true;
            
        }
        
        /// <summary>
        /// Reports whether the column editor panel is currently shown.
        /// </summary>
        protected bool isEnabled()
        {
            return pnlRecordAdd.Visible;
        }

        #endregion

        protected void ddlType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            reqType();
        }
        /// <summary>
        /// Sets the length field for the selected type. Types that take a length or precision
        /// enable the box and put its validator in group "newRow". Types without one clear and
        /// disable the box and move the validator to "newRow2". Values not listed here, such as
        /// "custom", leave the current state unchanged.
        /// </summary>
        private void reqType()
        {
            switch (this.ddlType.ARxValue.ToString())
            {
                    
                case "nvarchar":
                    txtTypeLength.Enabled = true;
                    rfvTypeLength.ValidationGroup = "newRow";
                    break;

                case "varchar":
                    txtTypeLength.Enabled = true;
                    rfvTypeLength.ValidationGroup = "newRow";
                    break;

                case "ntext":
                    txtTypeLength.Enabled = false; txtTypeLength.Text = "";
                    rfvTypeLength.ValidationGroup = "newRow2";
                    break;

                case "numeric":
                    txtTypeLength.Enabled = true;
                    rfvTypeLength.ValidationGroup = "newRow";
                    break;

                case "int":
                    txtTypeLength.Enabled = false; txtTypeLength.Text = "";
                    rfvTypeLength.ValidationGroup = "newRow2";
                    break;

                case "datetime":
                    txtTypeLength.Enabled = false; txtTypeLength.Text = "";
                    rfvTypeLength.ValidationGroup = "newRow2";
                    break;

                case "bit":
                    txtTypeLength.Enabled = false; txtTypeLength.Text = "";
                    rfvTypeLength.ValidationGroup = "newRow2";
                    break;

                case "decimal":
                    txtTypeLength.Enabled = true;
                    rfvTypeLength.ValidationGroup = "newRow";
                    break;

                case "image":
                    txtTypeLength.Enabled = false; txtTypeLength.Text = "";
                    rfvTypeLength.ValidationGroup = "newRow2";
                    break;

                case "money":
                    txtTypeLength.Enabled = false; txtTypeLength.Text = "";
                    rfvTypeLength.ValidationGroup = "newRow2";
                    break;

            }

    

        }
    }
}
