/*
 * An admin page for choosing which columns of which database tables and views are available to
 * user reports. The dropdown lists every user table and view from sysobjects. For the selected
 * one, the columns are read through an empty query and shown as checkboxes, ticked where a
 * dtVS_Reporttables record exists. Add and Remove write or delete one record per ticked column and
 * report the last outcome in lblInfo. A select-all box ticks or clears every column.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using Bramero.Tools.DataAccess;
using Bramero.Base.Configuration;
using Bramero.Vision.Lib.Data;
using System.Drawing;

namespace Bramero.Vision
{
    public partial class UserReporttables : VisionBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Users outside the admin group are redirected before any query runs.
            if (this.LoginUser.GroupID != mySettings.AdminGroupID)
                Response.Redirect("AccessDenied.aspx");

            if (!this.IsPostBack)
            {
                // Captions and the table list are loaded only on the first request.
                this.chkCheckedAll.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DoReportTableCheckedAll);
                this.btnAddFields.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DoReportTableAdd);
                this.btnRemoveFields.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DoReportTableRemove);
                
                this.doLoadDdlTables();
            }
        }

        private void doLoadDdlTables()
        {
            this.ddlTables.Items.Clear();
            // The xtype values 'U' and 'V' select user tables and views, ordered by name.
            SqlDataReader dr = SqlHelper.ExecuteReader(Configure.ConnectionStringMSSQL, CommandType.Text, "SELECT name FROM sysobjects WHERE xtype='U' OR xtype='V' ORDER BY name");
            if (dr != null)
            {
                while (dr.Read())
                {
                    this.ddlTables.Items.Add(new ListItem(dr[0].ToString(), dr[0].ToString()));
                }

                // Loads the columns of the table now selected, which is the first in the list
                // after a fresh fill; when no reader is returned, no columns are loaded.
                this.doLoadFields();
            }
        }

        private void doLoadFields()
        {
            chkboxFields.Items.Clear();

            DataSet ds = new DataSet();
            // "TOP 0" returns the column schema with no rows. The name is bracketed with "]"
            // doubled, so a]b becomes [a]]b].
            SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, "SELECT TOP 0 * FROM [" + this.ddlTables.Text.Replace("]", "]]") + "]", ds, new[] { "t" } );
            for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
            {
                chkboxFields.Items.Add(new ListItem(ds.Tables[0].Columns[i].ColumnName, ds.Tables[0].Columns[i].ColumnName));
               
                // Checkbox index i matches column i because both are added in the same order; a
                // stored record for this column and table ticks the box.
                dtVS_Reporttables t = dtVS_Reporttables.DB_GetByID(ds.Tables[0].Columns[i].ColumnName, ddlTables.SelectedItem.Text);
                if (t != null)
                {
                    chkboxFields.Items[i].Selected = true;
                }
            }
        }

        protected void ddlTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.doLoadFields();
            this.lblInfo.Text = "";
            chkCheckedAll.Checked = false;
        }

        /// <summary>
        /// Each ticked column is saved in its own try, so one failure does not stop the others;
        /// lblInfo shows only the last column's outcome.
        /// </summary>
        protected void btnAddFields_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkboxFields.Items.Count; i++)
            {
                if (chkboxFields.Items[i].Selected)
                {
                    try
                    {
                        dtVS_Reporttables.DB_Update(ddlTables.SelectedItem.Text, chkboxFields.Items[i].Value, "");
                        lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                        lblInfo.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DoReportTableColumnAdded);
                    }
                    catch (Exception ex)
                    {
                        lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                        lblInfo.Text = ex.Message;
                    }
                }
            }

            // Reloads the list so the ticks reflect the stored records.
            doLoadFields();
        }

        /// <summary>
        /// Deletes the record for each ticked column, again reporting only the last outcome in
        /// lblInfo.
        /// </summary>
        protected void btnRemoveFields_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chkboxFields.Items.Count; i++)
            {
                if (chkboxFields.Items[i].Selected)
                {
                    try
                    {
                        dtVS_Reporttables.DB_Remove(chkboxFields.Items[i].Value, ddlTables.SelectedItem.Text);
                        lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                        lblInfo.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DoReportTableColumnRemoved);
                    }
                    catch (Exception ex)
                    {
                        lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                        lblInfo.Text = ex.Message;
                    }
                    finally
                    {
                        // The tick is cleared whatever the outcome; since the list is not
                        // reloaded, no column stays ticked after a removal.
                        chkboxFields.Items[i].Selected = false;
                    }
                }
            }

            chkCheckedAll.Checked = false;
        }

        /// <summary>
        /// Ticks or clears every column to match the select-all box.
        /// </summary>
        protected void chkCheckedAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCheckedAll.Checked)
            {
                for (int i = 0; i < chkboxFields.Items.Count; i++)
                {
                    chkboxFields.Items[i].Selected = true;
                }
            }
            else
            {
                for (int i = 0; i < chkboxFields.Items.Count; i++)
                {
                    chkboxFields.Items[i].Selected = false;
                }
            }
        }
    }
}
