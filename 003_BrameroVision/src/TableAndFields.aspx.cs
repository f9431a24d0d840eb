/*
 * Popup picker that lets an admin choose a table or view name, or a column name, and send it back
 * to a field in the opener window's form. Page_Load checks access and reads type, co and FID from
 * the query string. It writes a save() script that sets the opener field named by co and closes
 * the window. It then switches the MultiView to the tables or fields view and loads that list. The
 * refresh buttons reload the lists, and the return button passes the selected drop-down value to
 * save().
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

using Bramero.Base.Configuration;
using Bramero.Tools.DataAccess;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class TableAndFields : VisionAdminBasePage
    {
        /// <summary>
        /// These hold their values only during the current request; they are set on the first load
        /// and are empty again on postbacks.
        /// </summary>
        private string type = "";
        private string co = "";
        private string FID = "";
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // In the admin application, a user outside the admin group is redirected before
            // anything else runs.
            if (mySettings.APP_TYPE == mySettings.eAppType.ADMIN
                && LoginUser.GroupID != mySettings.AdminGroupID)
            {
                Response.Redirect("AccessDenied.aspx");
            }
            if (!IsPostBack)
            {
                doTranslate();
                type = Request.QueryString["type"];
                co = Request.QueryString["co"];
                FID = Request.QueryString["FID"];
                liScript.Text = "<script type=\"text/javascript\">\r\n";
                liScript.Text += "function save(object)\r\n";
                liScript.Text += "{\r\n";
                // Every character that is not a word character or $ is stripped from co, so
                // "txt-Table 1" becomes "txtTable1"; a missing co yields an empty name.
                liScript.Text += "opener.document.forms[0]." + System.Text.RegularExpressions.Regex.Replace(co ?? "", @"[^\w$]", "") + ".value=object;\r\n";
                liScript.Text += "window.close();\r\n";
                liScript.Text += "}\r\n";
                liScript.Text += "</script>\r\n";
                switch (type)
                {
                    case "forms":
                        {
                            mvMain.SetActiveView(mvForms);
                            doLoadTable();
                            // On click, the client passes the tables drop-down's current value to
                            // save().
                            btnReturn.OnClientClick = "javascript:save(document.getElementById('ddlTables').value);";
                            break;
                        }
                    case "fields":
                        {
                            mvMain.SetActiveView(mvFields);
                            doLoadFields();
                            btnReturn.OnClientClick = "javascript:save(document.getElementById('ddlFields').value);";
                            break;
                        }
                    // Any other or missing type shows the tables view without loading its list.
                    default:
                        {
                            mvMain.SetActiveView(mvForms);
                            break;
                        }
                }
            }
        }
        // -------------------------------------------------------------------
        //  Translate
        // -------------------------------------------------------------------
        #region "Translate"
        private void doTranslate()
        {
            ibtRefreshTable.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._566_Refresh, ibtRefreshTable.ToolTip);
            ibtRefreshFields.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._569_Refresh, ibtRefreshFields.ToolTip);
            btnReturn.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._570_Wybierz, btnReturn.Text);
        }
        #endregion
        // Odśwież tabele
        protected void btnRefreshTable_Click(object sender, EventArgs e)
        {
            // Reloads using the tab value that is still in the query string.
            doLoadTable();
        }
        // Odśwież pola
        protected void btnRefreshFields_Click(object sender, EventArgs e)
        {
            doLoadFields();
        }
        // ---------------------------------------------------------------
        // Ładuje tabele
        // ---------------------------------------------------------------
        private void doLoadTable()
        {
            this.ddlTables.Items.Clear();
            // Reads the names of sysobjects rows whose xtype is 'U' or 'v', ordered by name; each
            // name serves as both the text and the value of its item.
            using (SqlDataReader myReader = SqlHelper.ExecuteReader(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, "SELECT name FROM sysobjects WHERE xtype='U' OR xtype='v' ORDER BY name"))
            if (myReader != null)
            {
                while (myReader.Read())
                {
                    ddlTables.Items.Add(new ListItem(myReader[0].ToString(), myReader[0].ToString()));
                }
            }
            try
            {
                // Preselects the table named by tab; a missing tab or a name not in the list
                // throws, the error is ignored, and the default selection stays.
                this.ddlTables.SelectedValue = Request.QueryString["tab"].ToString();
            }
            catch (Exception)
            {
            }
        }
        // ---------------------------------------------------------------
        // Ładuje pola
        // ---------------------------------------------------------------
        private void doLoadFields()
        {
            ddlFields.Items.Clear();
            DataSet ds = new DataSet();
            // The tab value is wrapped in brackets with each ']' doubled, so "my]tab" becomes
            // "[my]]tab]"; a missing tab gives "[]".
            string tableName = "[" + (Request.QueryString["tab"] ?? "").Replace("]", "]]") + "]";
            // TOP 0 returns no rows but still fills the column schema, so the table's columns
            // supply the field names.
            SqlHelper.FillDataset(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, "SELECT TOP 0 * FROM " + tableName, ds, new string[] { "t" });
            foreach (DataColumn myColumn in ds.Tables[0].Columns)
            {
                this.ddlFields.Items.Add(new System.Web.UI.WebControls.ListItem(myColumn.ColumnName, myColumn.ColumnName));
            }
            try
            {
                // Follows the same preselection rule as the tables list, using the field
                // parameter.
                this.ddlFields.SelectedValue = Request.QueryString["field"].ToString();
            }
            catch (Exception)
            {
            }
        }
    }
}
