/*
 * Lets an admin edit per-field map settings (disabled, fixed column, fixed row) for one report
 * table, chosen by the REP and TAB query values. Loading runs the report's SQL with its parameters
 * set to NULL and TOP 0, which yields just the column list. It then merges those columns with the
 * saved dtSYExMaps rows and binds the result to the repeater. Saving walks the repeater rows,
 * removing or upserting each map, and keeps the header checkbox states in ViewState. It then
 * reloads, and ItemDataBound restores those header states on the fresh binding.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Bramero.Vision;
using Bramero.Vision.Lib.Data;
using Bramero.Base.Data;
using Bramero.Base.Controls;
using Bramero.Base.Configuration;
using Bramero.Base.BaseClass;
using Bramero.Tools.DataAccess;

namespace Bramero.Vision
{
    public partial class XmlMapsConfigure : VisionAdminBasePage
    {
        /// <summary>
        /// Returns "" when REP is absent; the value keys both the lookup and any new map rows.
        /// </summary>
        public string ReportID
        {
            get
            {
                if (Request.QueryString["REP"] != null)
                {
                    return Request.QueryString["REP"].ToString();
                }

                return "";
            }
        }

        public string TableName
        {
            get
            {
                if (Request.QueryString["TAB"] != null)
                {
                    return Request.QueryString["TAB"].ToString();
                }

                return "";
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // In the demo app type only members of the admin group may use the page;
            // Response.Redirect(string) ends the request, so nothing below runs for anyone else.
            if (mySettings.APP_TYPE == mySettings.eAppType.DEMO && LoginUser.GroupID != mySettings.AdminGroupID)
            {
                Response.Redirect("AccessDenied.aspx");
            }

            // Attached on every request because a page instance is rebuilt each time, and the
            // rebind after saving also needs the handler.
            repXmlMaps.ItemDataBound += new RepeaterItemEventHandler(repXmlMaps_ItemDataBound);

            if (!IsPostBack)
            {
                doLoadXmlMaps();
            }
        }

        private void doLoadXmlMaps()
        {
            // When no report select matches, nothing is bound and the repeater stays as it was.
            dtSYReportSelects rSel = dtSYReportSelects.DB_GetByIDToUse(ReportID, TableName);

            if (rSel != null)
            {
                DataSet dsData = new DataSet();

                string dsSQLStmt = rSel.F_SQLStmt;
                // Replaces each '@' plus one or more letters, digits or underscores with NULL,
                // e.g. "WHERE id = @RepId" becomes "WHERE id = NULL". The TOP 0 wrapper then
                // returns columns but no rows.
                System.Text.RegularExpressions.Regex regExp = new System.Text.RegularExpressions.Regex("[@]{1}[A-Za-z0-9_]{1,}");
                dsSQLStmt = regExp.Replace(dsSQLStmt, "NULL");
                dsSQLStmt = "SELECT TOP 0 * FROM (" + dsSQLStmt + ") a";

                // If the query fails, dsData has no table, the Tables[0] access below throws into
                // a swallowed catch, and the stored maps are bound without any new columns.
                try
                {
                    SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, dsSQLStmt, dsData, new string[] { "t" });
                }
                catch (Exception)
                {
                }

                string[] columnsNames = new string[] { };
                // columnsNames collects the field names of every saved map so that result columns
                // can be checked against them.
                dtSYExMaps[] rExMaps = dtSYExMaps.DB_GetByRepIDTabName(ReportID, TableName);

                try
                {
                    foreach (dtSYExMaps em in rExMaps)
                    {
                        // A saved field that no longer appears among the result columns is flagged
                        // toDeleted so its row shows as pending removal.
                        DataColumn dataField = dsData.Tables[0].Columns[em.F_FieldName];
                        if(dataField == null) em.toDeleted = true;
                        else em.toDeleted = false;

                        // Grows the array by one per map; both branches of the conditional give
                        // Length + 1.
                        Array.Resize(ref columnsNames, columnsNames.Length == 0 ? 1 : columnsNames.Length + 1);
                        columnsNames[(columnsNames.Length - 1)] = em.F_FieldName;
                    }

                    // Each result column missing from the saved names becomes a new map with every
                    // flag false and no F_MapID. Example: result columns Name, Date, Total with
                    // saved Name, Date adds one entry for Total. The name comparison is
                    // case-sensitive.
                    for (int i = 0; i < dsData.Tables[0].Columns.Count; i++)
                    {
                        bool addNew = true;
                        for (int k = 0; k < columnsNames.Length; k++)
                        {
                            if (dsData.Tables[0].Columns[i].ColumnName == columnsNames[k])
                            {
                                addNew = false;
                            }
                        }

                        if (addNew)
                        {
                            Array.Resize(ref rExMaps, rExMaps.Length == 0 ? 1 : rExMaps.Length + 1);
                            dtSYExMaps ExMapNew = new dtSYExMaps();
                            ExMapNew.F_FieldName = dsData.Tables[0].Columns[i].ColumnName;
                            ExMapNew.F_ReportID = ReportID;
                            ExMapNew.F_TableName = TableName;
                            ExMapNew.F_IsFixedColumn = false;
                            ExMapNew.F_IsFixedRow = false;
                            ExMapNew.F_IsDisable = false;
                            rExMaps[rExMaps.Length - 1] = ExMapNew;
                        }
                    }
                }
                catch (Exception)
                {
                }

                // Rows appear as saved maps first, then the new columns, in array order.
                repXmlMaps.DataSource = rExMaps;
                repXmlMaps.DataBind();
            }
        }

        /// <summary>
        /// Only the header row is handled: its four check-all boxes are set from ViewState,
        /// defaulting to unchecked when nothing has been stored yet.
        /// </summary>
        void repXmlMaps_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Header)
            {
                ((ARxCheckBox)e.Item.FindControl("chkCheckIsDisable")).Checked = ViewState["CheckIsDisable"] != null ? (bool) ViewState["CheckIsDisable"] : false;
                ((ARxCheckBox)e.Item.FindControl("chkCheckIsFixedColumn")).Checked = ViewState["CheckIsFixedColumn"] != null ? (bool) ViewState["CheckIsFixedColumn"] : false;
                ((ARxCheckBox)e.Item.FindControl("chkCheckIsFixedRow")).Checked = ViewState["CheckIsFixedRow"] != null ? (bool) ViewState["CheckIsFixedRow"] : false;
                ((ARxCheckBox)e.Item.FindControl("chkSetToDeleted")).Checked = ViewState["SetToDeleted"] != null ? (bool) ViewState["SetToDeleted"] : false;
            }
        }

        /// <summary>
        /// Header states are captured before anything else, because the final reload rebuilds the
        /// header controls. For each data row, a ticked delete box removes the map by its hidden
        /// id. Otherwise the map is loaded by id, or created with a new GUID when not found, as
        /// happens for rows added at load. All its fields are then overwritten and saved. An
        /// exception stops the loop, leaves already-processed rows saved and shows its message. The
        /// reload runs either way and recomputes the flags and new columns.
        /// </summary>
        protected void btnSaveXmlMaps_Click(object sender, EventArgs e)
        {
            try
            {
                setViewStates();

                foreach (RepeaterItem ri in repXmlMaps.Items)
                {
                    if (ri.ItemType == ListItemType.Item || ri.ItemType == ListItemType.AlternatingItem)
                    {
                        HiddenField MapID = (HiddenField)ri.FindControl("hfMapID");
                        Label FieldName = (Label)ri.FindControl("lblFieldName");
                        ARxCheckBox IsDisable = (ARxCheckBox)ri.FindControl("chkIsDisable");
                        ARxCheckBox IsFixedColumn = (ARxCheckBox)ri.FindControl("chkIsFixedColumn");
                        ARxCheckBox IsFixedRow = (ARxCheckBox)ri.FindControl("chkIsFixedRow");
                        ARxCheckBox toDeleted = (ARxCheckBox)ri.FindControl("chkToDeleted");

                        if (toDeleted.Checked)
                        {
                            dtSYExMaps.DB_Remove(MapID.Value);
                        }
                        else
                        {
                            dtSYExMaps rExMaps = dtSYExMaps.DB_GetByID(MapID.Value);
                            if (rExMaps == null)
                            {
                                rExMaps = new dtSYExMaps();
                                rExMaps.F_MapID = Guid.NewGuid().ToString();
                            }

                            rExMaps.F_ReportID = ReportID;
                            rExMaps.F_TableName = TableName;
                            rExMaps.F_FieldName = FieldName.Text;
                            rExMaps.F_IsDisable = IsDisable.Checked;
                            rExMaps.F_IsFixedColumn = IsFixedColumn.Checked;
                            rExMaps.F_IsFixedRow = IsFixedRow.Checked;

                            rExMaps.DB_Update();
                        }
                    }
                }

                lblSaveXmlMapsInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                lblSaveXmlMapsInfo.Text = "Zapisano dane.";
            }
            catch (Exception ex)
            {
                lblSaveXmlMapsInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblSaveXmlMapsInfo.Text = ex.Message;
            }

            doLoadXmlMaps();
        }

        /// <summary>
        /// Reads the header checkboxes by position, so it relies on the header item being the
        /// repeater's first child.
        /// </summary>
        private void setViewStates()
        {
            ViewState["CheckIsDisable"] = ((ARxCheckBox)repXmlMaps.Controls[0].Controls[0].FindControl("chkCheckIsDisable")).Checked;
            ViewState["CheckIsFixedColumn"] = ((ARxCheckBox)repXmlMaps.Controls[0].Controls[0].FindControl("chkCheckIsFixedColumn")).Checked;
            ViewState["CheckIsFixedRow"] = ((ARxCheckBox)repXmlMaps.Controls[0].Controls[0].FindControl("chkCheckIsFixedRow")).Checked;
            ViewState["SetToDeleted"] = ((ARxCheckBox)repXmlMaps.Controls[0].Controls[0].FindControl("chkSetToDeleted")).Checked;
        }
    }
}
