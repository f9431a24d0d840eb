/*
 * An admin page that picks a user table, lets the user tick which of its columns to audit, stores
 * those flags and builds INSERT, UPDATE and DELETE triggers on the table that write changes into
 * VS_Audit. Page_Load fills the table list and the column checkboxes. btnAddFields_Click saves one
 * flag per column and then calls createTriggers, which drops and recreates the three triggers from
 * blocks made by createTriggerFields and createFieldInsert. btnRemoveFields_Click deletes the
 * table's flags and drops the triggers. Key columns are passed between methods only as the "
 * [KLUCZ]" suffix on checkbox text, and lblInfo is written by every step, so the last write is
 * what the user sees.
 */
using System;
using System.Data;
using System.Web;
using System.Text;
using System.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Collections;
using System.Drawing;

using AjaxControlToolkit;
using Bramero.Base.Configuration;
using Bramero.Base.Controls;
using Bramero.Base.Data;
using Bramero.Tools.DataAccess;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
  /// <summary>
  /// Every handler works on the table currently selected in ddlTables and rereads its columns from
  /// the database afterwards, so the checkbox list always mirrors the stored flags after a save or
  /// removal.
  /// </summary>
  public class AuditConfig : VisionAdminBasePage
  {
    protected HtmlForm form1;
    protected ToolkitScriptManager ScriptManager1;
    protected UpdatePanel UpdatePanel1;
    protected ARxDropDownList ddlTables;
    protected HtmlInputCheckBox chkCheckAll;
    protected Panel plnFields;
    protected CheckBoxList chkBoxFields;
    protected ARxButton btnAddFields;
    protected ARxButton btnRemoveFields;
    protected Label lblInfo;

    /// <summary>
    /// Desktop installs let only the admin group in; Response.Redirect with one argument ends the
    /// request, so nothing below runs for other users.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      // Strefa uprawnień:
      if (mySettings.APP_TYPE == mySettings.eAppType.Desktop &&
        LoginUser.GroupID != mySettings.AdminGroupID)
        Response.Redirect("AccessDenied.aspx");
      
      // Controls keep their items in view state across postbacks, so the lists are built only on
      // the first request.
      if (!IsPostBack)
      {
        doTranslate();
        doLoadDdlTables();

        // The TAB query value preselects a table; if it is not one of the loaded items the setter
        // throws, the exception is ignored and the list keeps its default first item.
        try
        {
          ddlTables.SelectedValue = Request.QueryString["TAB"];          
        }
        catch (Exception) {}
        // This must follow the table selection, because doLoadFields reads
        // ddlTables.SelectedValue.
        doLoadFields();
      }
    }

    /// <summary>
    /// Button captions are replaced by the user's language text, with the current caption passed in
    /// as the fallback.
    /// </summary>
    private void doTranslate()
    {
      btnAddFields.Text = mySettings.GetAdminMsg(LoginUser,
          dtVS_LangMsgsAdmin.eMsg.WPSSConfigAudit_btnAddfields, btnAddFields.Text);
      btnRemoveFields.Text = mySettings.GetAdminMsg(LoginUser,
          dtVS_LangMsgsAdmin.eMsg.WPSSConfigAudit_btnRemoveFields, btnRemoveFields.Text);                  
    }

    /// <summary>
    /// xtype 'U' limits sysobjects to user tables; each name serves as both text and value, so the
    /// names later passed to quoteName are the raw table names.
    /// </summary>
    private void doLoadDdlTables()
    {
        ddlTables.Items.Clear();
        // Załaduj tabele:
        SqlDataReader dr = SqlHelper.ExecuteReader(Configure.ConnectionStringMSSQL,
            CommandType.Text,
            "SELECT name FROM sysobjects WHERE xtype='U' ORDER BY name");
        // The reader is closed only when it was returned and after all rows have been read.
        if (dr != null)
        {
            while (dr.Read())            
                ddlTables.Items.Add(new ListItem(dr[0].ToString(), dr[0].ToString()));            
            dr.Close();
        }
    }

    /// <summary>
    /// Doubles every apostrophe so the value can sit inside a '...' T-SQL literal; null becomes an
    /// empty string, e.g. O'Hara becomes O''Hara.
    /// </summary>
    private static string quoteLiteral(string value)
    {
      return (value ?? "").Replace("'", "''");
    }

    /// <summary>
    /// Wraps the value in brackets and doubles any closing bracket, so it is read as one
    /// identifier: a]b becomes [a]]b].
    /// </summary>
    private static string quoteName(string value)
    {
      return "[" + (value ?? "").Replace("]", "]]") + "]";
    }
    
    /// <summary>
    /// Fills chkBoxFields with every column of the selected table in column order, marks key
    /// columns and ticks columns whose audit flag is stored as enabled.
    /// </summary>
    private void doLoadFields()
    {
      StringBuilder sql = new StringBuilder();
      sql.AppendLine("SELECT c.name as ColumnName ");
      sql.AppendLine("FROM sysindexkeys k ");
      sql.AppendLine("INNER JOIN syscolumns c ON c.id=k.id AND c.colid=k.colid ");
      sql.AppendLine("INNER JOIN sysindexes i ON i.id=k.id AND i.indid=k.indid ");
      // The join on i.name=p.name keeps only index keys whose index shares its name with an object
      // in sysobjects, which is how primary-key and unique constraints appear, so plain indexes do
      // not mark a column as a key.
      sql.AppendLine("INNER JOIN sysobjects p ON i.name=p.name ");
      sql.AppendLine("INNER JOIN sysobjects t ON i.id=t.id AND t.xtype='U' ");
      // The name is bracketed first and then apostrophe-doubled, because object_id receives it
      // inside an N'...' literal; a table named a'b becomes N'[a''b]'.
      sql.AppendLine("WHERE t.id = object_id(N'" + quoteLiteral(quoteName(ddlTables.SelectedValue)) +
        "') AND OBJECTPROPERTY(t.id, N'IsUserTable') = 1 ");
      
      DataSet ds = new DataSet();

      SqlHelper.FillDataset(Configure.ConnectionStringMSSQL,
        CommandType.Text,
        sql.ToString(),
        ds, new string[] { "t" });

      chkBoxFields.Items.Clear();

      DataSet dsFields = new DataSet();

      // TOP 0 returns no rows but still yields the column schema, so the column names come out in
      // table order without reading any data.
      SqlHelper.FillDataset(Configure.ConnectionStringMSSQL,
        CommandType.Text,
       "SELECT TOP 0 * FROM " + quoteName(ddlTables.SelectedValue),
        dsFields, new string[] { "t" });

      // Items are added in the same order as the columns after Clear, so Items[i] below is the
      // item just added for column i.
      for (int i = 0; i < dsFields.Tables[0].Columns.Count; i++)
      {
        bool blnKey = false;
                
        // Plain linear scan of the key list; a match stops at the first equal name.
        for (int j = 0; j < ds.Tables[0].Rows.Count; j++)        
          if (ds.Tables[0].DefaultView[j]["ColumnName"].ToString() ==
            dsFields.Tables[0].Columns[i].ColumnName)
          {
            blnKey = true;
            break;
          }
        
        // The visible text gets the " [KLUCZ]" marker while the value stays the bare column name,
        // and btnAddFields_Click finds key columns by that marker.
        chkBoxFields.Items.Add(
          new ListItem(dsFields.Tables[0].Columns[i].ColumnName +
            (blnKey ? " [KLUCZ]" : ""), dsFields.Tables[0].Columns[i].ColumnName));
        
        // A missing audit record or a false flag leaves the column unticked.
        dtVS_AuditConfig dtAudit = dtVS_AuditConfig.DB_GetByID(
          dsFields.Tables[0].Columns[i].ColumnName.ToString(),
          ddlTables.SelectedValue);
        
        if (dtAudit != null)          
          if (dtAudit.F_EnableAudit == true)
            chkBoxFields.Items[i].Selected = true;
      }      
    }

    /// <summary>
    /// Rebuilds the column list for the new table and clears the status text and the check-all box
    /// left from the previous table.
    /// </summary>
    protected void ddlTables_SelectedIndexChanged(object sender, EventArgs e)
    {
      doLoadFields();

      lblInfo.Text = "";
      chkCheckAll.Checked = false;
    }
    
    /// <summary>
    /// Saves the ticked state of every column, collects the ticked and key column names, then
    /// regenerates all three triggers from them.
    /// </summary>
    protected void btnAddFields_Click(object sender, EventArgs e)
    {
      ArrayList arrFields = new ArrayList(); // Pola
      ArrayList arrPKFields = new ArrayList(); // Key Pola

      // Each column is saved in its own try, so one failing update does not stop the others; the
      // label is overwritten on each pass, so after the loop it shows the result of the last
      // column.
      for (int i = 0; i < chkBoxFields.Items.Count; i++)
      {
        try
        {
          // The unticked state is written as well, so columns that were unticked are stored as
          // disabled rather than left as they were.
          dtVS_AuditConfig.DB_Update(ddlTables.SelectedValue,
            chkBoxFields.Items[i].Value, chkBoxFields.Items[i].Selected);

          if (chkBoxFields.Items[i].Selected)
            arrFields.Add(chkBoxFields.Items[i].Value);

          // Key columns are collected whether or not they are ticked, because every audit row
          // needs the row key.
          if (chkBoxFields.Items[i].Text.Contains("[KLUCZ]"))
            arrPKFields.Add(chkBoxFields.Items[i].Value);

          lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
          lblInfo.Text = mySettings.GetAdminMsg(LoginUser,
            dtVS_LangMsgsAdmin.eMsg.WPSSConfigAudit_OK_Saved, "Zapisano dane.");
        }
        catch (Exception ex)
        {
          lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
          lblInfo.Text = ex.Message;
        }
      }

      // Called even when nothing is ticked; the triggers are then recreated with no audit blocks
      // in their bodies.
      createTriggers(ddlTables.SelectedValue, arrFields, arrPKFields);

      // Reloading reads the flags back from the database, so the checkboxes show what was actually
      // stored.
      doLoadFields();
    }
        
    /// <summary>
    /// Removes the stored flags for the whole table and drops its three triggers.
    /// </summary>
    protected void btnRemoveFields_Click(object sender, EventArgs e)
    {
      try
      {
        // dropTriggers catches its own exceptions, so this catch sees only failures from
        // DB_RemoveByTableName and the success text can replace an error written by a drop.
        dtVS_AuditConfig.DB_RemoveByTableName(ddlTables.SelectedValue);

        // Usuń powiązane triggery
        dropTriggers(ddlTables.SelectedValue);

        lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
        lblInfo.Text = mySettings.GetAdminMsg(LoginUser,
          dtVS_LangMsgsAdmin.eMsg.WPSSConfigAudit_OK_Removed, "Usunięto dane.");
      }
      catch (Exception ex)
      {
        lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
        lblInfo.Text = ex.Message;
      }
      finally
      {
        // Runs whether removal succeeded or not, so the checkbox list always shows the flags left
        // in the database.
        doLoadFields();
        // Zresetuj checkbox:
        chkCheckAll.Checked = false;
      }                                   
    }
    
    /// <summary>
    /// Builds and runs six statements in a fixed order: drop then create for the INSERT, UPDATE and
    /// DELETE triggers, each in its own try, so a failure is shown in lblInfo and the next
    /// statement still runs.
    /// </summary>
    private void createTriggers(string vTableName, ArrayList vFields, ArrayList vPKFields)
    {
      String Pre = Request.QueryString["PRE"];

      // PK
      String FIELDS = "SELECT ";
      // The key expression glues every key column, as text, with a trailing ';'. With key columns A and B
      // this gives "SELECT CAST([A] AS NVARCHAR(MAX)) + ';' + CAST([B] ...) + ';'", and the caller adds " FROM inserted" or " FROM
      // deleted". With no key column it is just "SELECT ", so the generated trigger has no RowID
      // expression and its CREATE fails.
      for (int i = 0; i < vPKFields.Count; i++)
        FIELDS += (i != 0 ? " + " : "") + "CAST(" + quoteName(vPKFields[i].ToString()) + " AS NVARCHAR(MAX)) + ';'";
      // Koniec PK

      // Drop INSERT
      StringBuilder sql_drop_insert = new StringBuilder();
      // The trigger name is TGR_ plus the table name plus the event, e.g. table Orders gives
      // [TGR_Orders_INSERT]; the IF EXISTS guard makes the drop a no-op when the trigger is
      // absent, so CREATE TRIGGER after it does not fail on an existing name.
      sql_drop_insert.AppendLine("IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = object_id(N'"+
        quoteLiteral(quoteName("TGR_" + vTableName + "_INSERT")) + "') AND OBJECTPROPERTY(id, N'IsTrigger') = 1) ");
      sql_drop_insert.AppendLine("DROP TRIGGER " + quoteName("TGR_" + vTableName + "_INSERT") + " ");
      try
      {
        SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL,
          CommandType.Text,
          sql_drop_insert.ToString());
      }
      catch (Exception ex)
      {
        lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
        lblInfo.Text = ex.Message;
      }
      // Koniec DROP
      
      // ------- INSERT ---------
      StringBuilder sql_insert = new StringBuilder();
      // The trigger body is one batch in which every ticked column adds its own block after the
      // shared @UserID lookup.
      sql_insert.AppendLine("CREATE TRIGGER " + quoteName("TGR_" + vTableName + "_INSERT") + " ");
      sql_insert.AppendLine("ON " + quoteName(vTableName) + " ");
      sql_insert.AppendLine("FOR INSERT ");
      sql_insert.AppendLine("AS ");
      sql_insert.AppendLine("BEGIN ");
      sql_insert.AppendLine("DECLARE @UserID nvarchar(20) ");
      // @@spid is the session that fired the trigger, so the user comes from that session's
      // SYUserActivity row; if no row matches, the SELECT assigns nothing and @UserID stays NULL.
      sql_insert.AppendLine("SELECT @UserID = isnull(UserID,'') " +
        "FROM dbo.SYUserActivity WHERE lSid=@@spid ");
      // The column index i is passed on so each block can declare its own numbered variables;
      // repeating a DECLARE of the same name in one batch would fail.
      for (int i = 0; i < vFields.Count; i++)
        sql_insert.Append(createTriggerFields(vTableName,
          vFields[i].ToString(), i, FIELDS, "INSERT"));
      sql_insert.AppendLine("END ");
      try
      {
        SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL,
          CommandType.Text,
          sql_insert.ToString());
      }
      catch (Exception ex)
      {
        lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
        lblInfo.Text = ex.Message;
      }
      // --------- KONIEC INSERT -----------

      // Drop UPDATE
      StringBuilder sql_drop_update = new StringBuilder();
      // Same drop-then-create sequence for the UPDATE trigger, with the same FIELDS key
      // expression.
      sql_drop_update.AppendLine("IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = object_id(N'" +
        quoteLiteral(quoteName("TGR_" + vTableName + "_UPDATE")) + "') AND OBJECTPROPERTY(id, N'IsTrigger') = 1) ");
      sql_drop_update.AppendLine("DROP TRIGGER " + quoteName("TGR_" + vTableName + "_UPDATE") + " ");
      try
      {
        SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL,
          CommandType.Text,
          sql_drop_update.ToString());
      }
      catch (Exception ex)
      {
        lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
        lblInfo.Text = ex.Message;
      }
      // Koniec DROP

      // ------- UPDATE ---------
      StringBuilder sql_update = new StringBuilder();
      // In UPDATE blocks the RowID is read from deleted, so the key recorded is the key value
      // before the update.
      sql_update.AppendLine("CREATE TRIGGER " + quoteName("TGR_" + vTableName + "_UPDATE") + " ");
      sql_update.AppendLine("ON " + quoteName(vTableName) + " ");
      sql_update.AppendLine("FOR UPDATE ");
      sql_update.AppendLine("AS ");
      sql_update.AppendLine("BEGIN ");
      sql_update.AppendLine("DECLARE @UserID nvarchar(20) ");
      sql_update.AppendLine("SELECT @UserID = isnull(UserID,'') " +
        "FROM dbo.SYUserActivity WHERE lSid=@@spid ");
      for (int i = 0; i < vFields.Count; i++)
        sql_update.Append(createTriggerFields(vTableName,
          vFields[i].ToString(), i, FIELDS, "UPDATE"));
      sql_update.AppendLine("END ");
      try
      {
        SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL,
          CommandType.Text,
          sql_update.ToString());
      }
      catch (Exception ex)
      {
        lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
        lblInfo.Text = ex.Message;
      }
      // --------- KONIEC UPDATE ------------
      
      // Drop DELETE
      StringBuilder sql_drop_delete = new StringBuilder();
      // Same drop-then-create sequence for the DELETE trigger, where only deleted holds rows and
      // NewValue is written as null.
      sql_drop_delete.AppendLine("IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = object_id(N'" +
        quoteLiteral(quoteName("TGR_" + vTableName + "_DELETE")) + "') AND OBJECTPROPERTY(id, N'IsTrigger') = 1) ");
      sql_drop_delete.AppendLine("DROP TRIGGER " + quoteName("TGR_" + vTableName + "_DELETE") + " ");
      try
      {
        SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL,
          CommandType.Text,
          sql_drop_delete.ToString());
      }
      catch (Exception ex)
      {
        lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
        lblInfo.Text = ex.Message;
      }
      // Koniec DROP

      // ------- DELETE ---------
      StringBuilder sql_delete = new StringBuilder();
      sql_delete.AppendLine("CREATE TRIGGER " + quoteName("TGR_" + vTableName + "_DELETE") + " ");
      sql_delete.AppendLine("ON " + quoteName(vTableName) + " ");
      sql_delete.AppendLine("FOR DELETE ");
      sql_delete.AppendLine("AS ");
      sql_delete.AppendLine("BEGIN ");
      sql_delete.AppendLine("DECLARE @UserID nvarchar(20) ");
      sql_delete.AppendLine("SELECT @UserID = isnull(UserID,'') " +
        "FROM dbo.SYUserActivity WHERE lSid=@@spid ");
      for (int i = 0; i < vFields.Count; i++)
        sql_delete.Append(createTriggerFields(vTableName,
          vFields[i].ToString(), i, FIELDS, "DELETE"));
      sql_delete.AppendLine("END ");
      try
      {
        SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL,
          CommandType.Text,
          sql_delete.ToString());
      }
      catch (Exception ex)
      {
        lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
        lblInfo.Text = ex.Message;
      }
      // --------- KONIEC DELETE ------------
    }

    /// <summary>
    /// Drops the three triggers of the table under the same names createTriggers uses; each drop is
    /// guarded by IF EXISTS and has its own try, so a missing trigger is not an error.
    /// </summary>
    private void dropTriggers(String vTableName)
    {
      StringBuilder sql_drop_insert = new StringBuilder();
      sql_drop_insert.AppendLine("IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = object_id(N'" +
        quoteLiteral(quoteName("TGR_" + vTableName + "_INSERT")) + "') AND OBJECTPROPERTY(id, N'IsTrigger') = 1) ");
      sql_drop_insert.AppendLine("DROP TRIGGER " + quoteName("TGR_" + vTableName + "_INSERT") + " ");
      try
      {
        SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL,
          CommandType.Text,
          sql_drop_insert.ToString());
      }
      catch (Exception ex)
      {
        lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
        lblInfo.Text = ex.Message;
      }

      StringBuilder sql_drop_update = new StringBuilder();
      sql_drop_update.AppendLine("IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = object_id(N'" +
        quoteLiteral(quoteName("TGR_" + vTableName + "_UPDATE")) + "') AND OBJECTPROPERTY(id, N'IsTrigger') = 1) ");
      sql_drop_update.AppendLine("DROP TRIGGER " + quoteName("TGR_" + vTableName + "_UPDATE") + " ");
      try
      {
        SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL,
          CommandType.Text,
          sql_drop_update.ToString());
      }
      catch (Exception ex)
      {
        lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
        lblInfo.Text = ex.Message;
      }

      StringBuilder sql_drop_delete = new StringBuilder();
      sql_drop_delete.AppendLine("IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = object_id(N'" +
        quoteLiteral(quoteName("TGR_" + vTableName + "_DELETE")) + "') AND OBJECTPROPERTY(id, N'IsTrigger') = 1) ");
      sql_drop_delete.AppendLine("DROP TRIGGER " + quoteName("TGR_" + vTableName + "_DELETE") + " ");
      try
      {
        SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL,
          CommandType.Text,
          sql_drop_delete.ToString());
      }
      catch (Exception ex)
      {
        lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
        lblInfo.Text = ex.Message;
      }
    }

    /// <summary>
    /// Looks up the column's SQL type name and returns the T-SQL block that writes its audit row
    /// for the given event, or an empty string for types that are not audited.
    /// </summary>
    private string createTriggerFields(String vTableName, String vField,
      int i, String vPKFields, String type)
    {
      StringBuilder sql_sel = new StringBuilder();
      sql_sel.AppendLine("DECLARE @TableID int ");
      // The table is found by its plain name in sysobjects, then the column's type is taken from
      // systypes by matching both xtype and xusertype.
      sql_sel.AppendLine("SELECT @TableID=id FROM dbo.sysobjects WHERE name='" + quoteLiteral(vTableName) + "' ");
      sql_sel.AppendLine("SELECT typ.name FROM dbo.sysobjects tbl ");
      sql_sel.AppendLine("LEFT JOIN dbo.syscolumns col ON tbl.id=col.id ");
      sql_sel.AppendLine("LEFT JOIN dbo.systypes typ ON col.xtype=typ.xtype " +
        "AND col.xusertype=typ.xusertype ");
      // Only the first returned row's type name is used below.
      sql_sel.AppendLine("WHERE tbl.id=@TableID AND col.name = '" + quoteLiteral(vField) + "' ");
      DataSet dsD = new DataSet();

      try
      {
        SqlHelper.FillDataset(Configure.ConnectionStringMSSQL,
          CommandType.Text,
          sql_sel.ToString(),
          dsD, new string[] { "t" });
      }
      catch (Exception ex)
      {
        lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
        lblInfo.Text = ex.Message;
      }

      // The literals go inside '...' as the TableName and FieldName values, while the bracketed
      // column name is used in the SELECTs.
      String tableLiteral = quoteLiteral(vTableName);
      String fieldLiteral = quoteLiteral(vField);
      String column = quoteName(vField);

      StringBuilder sql = new StringBuilder();
      // The branch is picked by the SQL type name of the column. Types listed above the default go
      // through createFieldInsert, which converts the value into nvarchar(200) variables.
      // timestamp, image, text, ntext, binary and varbinary produce no audit SQL at all, so such a column
      // stays unaudited even when it is ticked.
      switch (dsD.Tables[0].DefaultView[0]["name"].ToString())
      {
        case "numeric":
          sql.Append(createFieldInsert(vTableName, vField, i, vPKFields, type));
          break;
        case "decimal":
          sql.Append(createFieldInsert(vTableName, vField, i, vPKFields, type));
          break;
        case "float":
          sql.Append(createFieldInsert(vTableName, vField, i, vPKFields, type));
          break;
        case "real":
          sql.Append(createFieldInsert(vTableName, vField, i, vPKFields, type));
          break;
        case "int":
          sql.Append(createFieldInsert(vTableName, vField, i, vPKFields, type));
          break;
        case "smallint":
          sql.Append(createFieldInsert(vTableName, vField, i, vPKFields, type));
          break;
        case "tinyint":
          sql.Append(createFieldInsert(vTableName, vField, i, vPKFields, type));
          break;
        case "bit":
          sql.Append(createFieldInsert(vTableName, vField, i, vPKFields, type));
          break;
        case "datetime":
          sql.Append(createFieldInsert(vTableName, vField, i, vPKFields, type));
          break;
        case "smalldatetime":
          sql.Append(createFieldInsert(vTableName, vField, i, vPKFields, type));
          break;
        case "uniqueidentifier":
          sql.Append(createFieldInsert(vTableName, vField, i, vPKFields, type));
          break;
        case "money":
          sql.Append(createFieldInsert(vTableName, vField, i, vPKFields, type));
          break;
        case "timestamp":
          // Nie dodawaj na liste !!! 
          break;
        case "image":
          break;
        case "text":
          break;
        case "ntext":
          break;
        case "binary":
          break;
        case "varbinary":
          break;
        default:
          // Types without a case, such as character types, are written straight into the audit row
          // without a conversion variable.
          if (type == "UPDATE")
          {
            // For UPDATE an audit row is written in three cases: both values present and
            // different, old value null and new value set, or old value set and new value null;
            // when both are null or they are equal, nothing is written.
            sql.AppendLine("IF ((SELECT " + column + " FROM deleted) is not null AND " +
              "(SELECT " + column + " FROM inserted) is not null) ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("IF ((SELECT " + column + " FROM deleted) " +
              "<> (SELECT " + column + " FROM inserted))");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("INSERT INTO VS_Audit(AuditID, TableName, FieldName, RowID, " +
              "UserID, OldValue, NewValue, DateWhen) ");
            sql.AppendLine("SELECT newID() AS AuditID, '" + tableLiteral + "' AS TableName, '" +
              fieldLiteral + "' AS FieldName, (" + vPKFields + " FROM " +
              (type == "INSERT" ? "inserted" : "deleted") + ") AS RowID, " +
              "@UserID AS UserID, " + (type == "INSERT" ? "null" :
              "(SELECT " + column + " FROM deleted)") + " AS OldValue, " +
              (type == "DELETE" ? "null" : "(SELECT " + column +
              " FROM inserted)") + " AS NewValue, getDate() AS DateWhen ");
            sql.AppendLine("END ");
            sql.AppendLine("END ");
            // These ELSE IF branches are reached only when the first condition is false, so the
            // changed-value test above does not fall through to them.
            sql.AppendLine("ELSE ");
            sql.AppendLine("IF ((SELECT " + column + " FROM deleted) is null AND " +
              "(SELECT " + column + " FROM inserted) is not null)");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("INSERT INTO VS_Audit(AuditID, TableName, FieldName, RowID, " +
              "UserID, OldValue, NewValue, DateWhen) ");
            sql.AppendLine("SELECT newID() AS AuditID, '" + tableLiteral + "' AS TableName, '" + fieldLiteral +
              "' AS FieldName, (" + vPKFields + " FROM " + (type == "INSERT" ?
              "inserted" : "deleted") + ") AS RowID, @UserID AS UserID, " +
              (type == "INSERT" ? "null" : "(SELECT " + column + " FROM deleted)") +
              " AS OldValue, " + (type == "DELETE" ? "null" : "(SELECT " +
              column + " FROM inserted)") + " AS NewValue, getDate() AS DateWhen ");
            sql.AppendLine("END ");
            sql.AppendLine("ELSE ");
            sql.AppendLine("IF ((SELECT " + column + " FROM deleted) is not null AND " +
              "(SELECT " + column + " FROM inserted) is null)");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("INSERT INTO VS_Audit(AuditID, TableName, FieldName, RowID, " +
              "UserID, OldValue, NewValue, DateWhen) ");
            sql.AppendLine("SELECT newID() AS AuditID, '" + tableLiteral + "' AS TableName, '" + fieldLiteral +
              "' AS FieldName, (" + vPKFields + " FROM " + (type == "INSERT" ? "inserted" :
              "deleted") + ") AS RowID, @UserID AS UserID, " + (type == "INSERT" ? "null" :
              "(SELECT " + column + " FROM deleted)") + " AS OldValue, " +
              (type == "DELETE" ? "null" : "(SELECT " + column +
              " FROM inserted)") + " AS NewValue, getDate() AS DateWhen ");
            sql.AppendLine("END ");
          }
          else
          {
            // INSERT reads the RowID and NewValue from inserted with OldValue null; DELETE reads
            // the RowID and OldValue from deleted with NewValue null.
            sql.AppendLine("INSERT INTO VS_Audit(AuditID, TableName, FieldName, RowID, " +
              "UserID, OldValue, NewValue, DateWhen) ");
            sql.AppendLine("SELECT newID() AS AuditID, '" + tableLiteral + "' AS TableName, '" + fieldLiteral +
              "' AS FieldName, (" + vPKFields + " FROM " + (type == "INSERT" ? "inserted" :
              "deleted") + ") AS RowID, @UserID AS UserID, " + (type == "INSERT" ? "null" :
              "(SELECT " + column + " FROM deleted)") + " AS OldValue, " + (type == "DELETE" ?
              "null" : "(SELECT " + column + " FROM inserted)") + " AS NewValue, getDate() AS DateWhen ");
          }
          break;
      }

      return sql.ToString();
    }

    /// <summary>
    /// Same audit row as the default branch of createTriggerFields, but the old and new values are
    /// first assigned into nvarchar(200) variables, so the value stored is the converted text of
    /// the column.
    /// </summary>
    private string createFieldInsert(String vTableName, String vField, int i,
      String vPKFields, String type)
    {
      StringBuilder sql = new StringBuilder();
      String tableLiteral = quoteLiteral(vTableName);
      String fieldLiteral = quoteLiteral(vField);
      String column = quoteName(vField);

      if (type == "UPDATE")
      {
        // Declared once before the IF chain, with the index suffix, so each column's block in the
        // shared trigger batch has distinct names such as @OldValue0 and @NewValue0.
        sql.AppendLine("DECLARE @OldValue" + i.ToString() + " nvarchar(200) ");
        sql.AppendLine("DECLARE @NewValue" + i.ToString() + " nvarchar(200) ");

        // The three branches match the UPDATE cases of the default branch: both set and different,
        // only the new value set, or only the old value set.
        sql.AppendLine("IF ((SELECT " + column + " FROM deleted) is not null AND " +
          "(SELECT " + column + " FROM inserted) is not null) ");
        sql.AppendLine("BEGIN ");
        sql.AppendLine("IF ((SELECT " + column + " FROM deleted) <> " +
          "(SELECT " + column + " FROM inserted))");
        sql.AppendLine("BEGIN ");
        // Inside the UPDATE branch type is never INSERT or DELETE, so these ternaries always read
        // the old value from deleted and the new value from inserted.
        sql.AppendLine("SELECT @OldValue" + i.ToString() + " = " + (type == "INSERT" ?
          "null" : column + " FROM deleted"));
        sql.AppendLine("SELECT @NewValue" + i.ToString() + " = " + (type == "DELETE" ?
          "null" : column + " FROM inserted"));
        sql.AppendLine("INSERT INTO VS_Audit(AuditID, TableName, FieldName, RowID, " +
          "UserID, OldValue, NewValue, DateWhen) ");
        sql.AppendLine("SELECT newID() AS AuditID, '" + tableLiteral + "' AS TableName, '" + fieldLiteral +
          "' AS FieldName, (" + vPKFields + " FROM " + (type == "INSERT" ? "inserted" : "deleted") +
          ") AS RowID, @UserID AS UserID, @OldValue" + i.ToString() + " AS OldValue, @NewValue" +
          i.ToString() + " AS NewValue, getDate() AS DateWhen ");
        sql.AppendLine("END ");
        sql.AppendLine("END ");
        sql.AppendLine("ELSE ");
        sql.AppendLine("IF ((SELECT " + column + " FROM deleted) is null AND " +
          "(SELECT " + column + " FROM inserted) is not null)");
        sql.AppendLine("BEGIN ");
        sql.AppendLine("SELECT @OldValue" + i.ToString() + " = " +
          (type == "INSERT" ? "null" : column + " FROM deleted"));
        sql.AppendLine("SELECT @NewValue" + i.ToString() + " = " +
          (type == "DELETE" ? "null" : column + " FROM inserted"));
        sql.AppendLine("INSERT INTO VS_Audit(AuditID, TableName, FieldName, RowID, UserID, " +
          "OldValue, NewValue, DateWhen) ");
        sql.AppendLine("SELECT newID() AS AuditID, '" + tableLiteral + "' AS TableName, '" + fieldLiteral +
          "' AS FieldName, (" + vPKFields + " FROM " + (type == "INSERT" ? "inserted" : "deleted") +
          ") AS RowID, @UserID AS UserID, @OldValue" + i.ToString() + " AS OldValue, @NewValue" +
          i.ToString() + " AS NewValue, getDate() AS DateWhen ");
        sql.AppendLine("END ");
        sql.AppendLine("ELSE ");
        sql.AppendLine("IF ((SELECT " + column + " FROM deleted) is not null AND " +
          "(SELECT " + column + " FROM inserted) is null)");
        sql.AppendLine("BEGIN ");
        sql.AppendLine("SELECT @OldValue" + i.ToString() + " = " +
          (type == "INSERT" ? "null" : column + " FROM deleted"));
        sql.AppendLine("SELECT @NewValue" + i.ToString() + " = " +
          (type == "DELETE" ? "null" : column + " FROM inserted"));
        sql.AppendLine("INSERT INTO VS_Audit(AuditID, TableName, FieldName, RowID, UserID, " +
          "OldValue, NewValue, DateWhen) ");
        sql.AppendLine("SELECT newID() AS AuditID, '" + tableLiteral + "' AS TableName, '" + fieldLiteral +
          "' AS FieldName, (" + vPKFields + " FROM " + (type == "INSERT" ? "inserted" : "deleted") +
          ") AS RowID, @UserID AS UserID, @OldValue" + i.ToString() + " AS OldValue, @NewValue" +
          i.ToString() + " AS NewValue, getDate() AS DateWhen ");
        sql.AppendLine("END ");
      }
      else // "INSERT" or "DELETE"
      {
        // For INSERT the old value variable is set to null and the new one from inserted; for
        // DELETE the reverse, so each event logs one side only.
        sql.AppendLine("DECLARE @OldValue" + i.ToString() + " nvarchar(200) ");
        sql.AppendLine("SELECT @OldValue" + i.ToString() + " = " + (type == "INSERT" ?
          "null" : column + " FROM deleted"));

        sql.AppendLine("DECLARE @NewValue" + i.ToString() + " nvarchar(200) ");
        sql.AppendLine("SELECT @NewValue" + i.ToString() + " = " + (type == "DELETE" ?
          "null" : column + " FROM inserted"));

        sql.AppendLine("INSERT INTO VS_Audit(AuditID, TableName, FieldName, RowID, UserID, " +
          "OldValue, NewValue, DateWhen) ");
        // RowID comes from the same table as the row that exists for the event: inserted for
        // INSERT and deleted for DELETE.
        sql.AppendLine("SELECT newID() AS AuditID, '" + tableLiteral + "' AS TableName, '" + fieldLiteral +
          "' AS FieldName, (" + vPKFields + " FROM " + (type == "INSERT" ? "inserted" : "deleted") +
          ") AS RowID, @UserID AS UserID, @OldValue" + i.ToString() + " AS OldValue, @NewValue" +
          i.ToString() + " AS NewValue, getDate() AS DateWhen ");
      }      

      return sql.ToString();
    }
  }
}
