/*
 * Lets a logged-in user build, save, copy, delete and run ad-hoc report queries made from four
 * text boxes holding the select, from, where and order by parts. The first request translates
 * captions and fills the report, table, field and parameter lists. Every request then rebuilds
 * input controls from {TYP;name;...} placeholders in the where text, because those controls are
 * created in code and must exist again before event handlers read them. Running a report swaps
 * each placeholder for its control's posted value and executes the query with user, group and
 * language parameters. The result is stored as an HTML table in Session, and a popup window is
 * opened.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Bramero.Vision.Lib.Data;
using Bramero.Base.Controls;
using Bramero.Tools.DataAccess;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Text;
using Bramero.Base.Configuration;

namespace Bramero.Vision
{
    public partial class UserReports : VisionBasePage
    {

        #region #FormParams

        private void addFormParams(ref SqlParameter[] sp)
        {

            #region #Update:2011-07-08
            sp[0] = new SqlParameter("@_UserID", base.LoginUser.UserID);
            sp[1] = new SqlParameter("@_GroupID", base.LoginUser.GroupID);
            sp[2] = new SqlParameter("@_LangID", base.LoginUser.LangID);
            #endregion

        }

        #endregion

        #region #Events

        /// <summary>
        /// Runs before any button or list event handler. Because of that, the parameter controls
        /// rebuilt at the end are already in place when getWhereValue looks them up.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                #region #Update:2011-06-27
                doTranslate();
                #endregion


                // The report list must be filled before doLoadReport, which reads
                // ddlReports.SelectedValue; on the first request the selection is the leading item
                // whose value is empty.
                doLoadddlReports();

                doLoadReport();

                // Loading tables also loads the fields of whichever table ends up selected.
                doLoadDdlTables();

                lblInfo.Text = "";


                // Only the login's group is upper-cased, so this matches only when AdminGroupID is
                // stored in upper case.
                if (base.LoginUser.GroupID.ToUpper() == mySettings.AdminGroupID)
                {
                    btnUserReporttables.Visible = true;
                }


                mvReport.SetActiveView(mvReportShow);
            }

            // Cleared on every request before events run, so a message set by a handler in this
            // request survives to render, but old messages never carry over.
            lblInfo.Text = "";

            // Dynamically added controls are not kept between requests, so they are recreated from
            // the current where text on each request. On a first request that finds a report, this
            // runs a second time after doLoadReport has already built them.
            createParamFields();
        }

        /// <summary>
        /// Every caption and tooltip is looked up in the login's language through GetCustomMsg. The
        /// parameter-type list is also filled here, so it is filled only on the first request.
        /// </summary>
        private void doTranslate()
        {
            btnReportShow.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.Intro_Caption163); //"Pokaż/Ukryj raport"
            btnReportShow.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip1); //"Pokazuje/Ukrywa raport [ALT+R]"

            btnRunSQL.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption1); //"Wykonaj Zapytanie";
            btnRunSQL.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip2); //"Wykonuje kod SQL na bazie danych [CTRL+SHIFT+ENTER]"

            btnLoadReport.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.Caption_Activate); //"Aktywuj"
            btnLoadReport.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip3);  //"Ładuje wybrany raport  [ALT+F]"

            btnAddReport.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption2); //"Nowy raport"
            btnAddReport.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip4);  //"Nowy raport użytkownika [ALT+N]"


            txtReportID.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip5); //"Identyfikator raportu [ALT+I]"

            rfvtxtReportID.ErrorMessage = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip6); // Podaj dane;

            txtReportName.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip7); //"Opis raportu [ALT+O]"


            txtSQLSelect.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption3); //Instrukcja 'select'"
            btnInsertTableToSelect.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption4); //"Tabelę";
            btnInsertTableToSelect.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip10);  //"Wstawia wybraną tabelę do instrukcji 'Select'"
            btnInsertFieldToSelect.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption5); //"Pole";
            btnInsertFieldToSelect.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip11);  //"Wstawia wybrane pole do instrukcji 'Select'"
            btnInsertSqlToSelect.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption6); //"SQL";
            btnInsertSqlToSelect.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip12); //"Wstawia wybraną słowo kluczowe do instrukcji Select"


            ddlTables.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip13); //Wybór tabeli
            ddlFields.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip14);  //"Wybór pola tabeli"
            ddlParams.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip17);  //"Wybór typu parametru"
            ddlSqlValues.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip18); //"Wstaw pole instrukcj"
            doLoadDdlParams();

            txtSQLFrom.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption7); //"Instrukcja 'from'"
            btnInsertTableToFrom.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption8); //"Tabelę";
            btnInsertTableToFrom.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip19); //"Wstawia wybraną tabelę do instrukcji 'From'"

            txtSQLWhere.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption9); //"Instrukcja 'where'"
            btnInsertFieldToWhere.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption10); //"Pole";
            btnInsertFieldToWhere.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip22); //"Wstawia wybrane pole do instrukcji 'Where'"
            btnInsertParam.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption11); //"Parametr";
            btnInsertParam.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip23); //"Wstawia wybrany parametr do instrukcji 'Where'"
            btnInsertSqlToWhere.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption12); //"SQL";
            btnInsertSqlToWhere.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip24); //"Wstawia wybraną słowo kluczowe do instrukcji Select"


            txtSQLOrderBy.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption13); //"Instrukcja 'order by'"
            btnInsertFieldToOrderby.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption14); //"Pole";
            btnInsertFieldToOrderby.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip26); //"Wstawia wybrane pole do instrukcji 'Where'"
            btnInsertSqlToOrderby.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption15); //"SQL";
            btnInsertSqlToOrderby.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip27); //"Wstawia wybraną słowo kluczowe do instrukcji Select"


            chkIsPublic.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption16); //"Publiczny"
            chkIsPublic.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip28); //"Raport widoczny dla wszystkich użytkowników"


            btnSaveReport.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption17); //"Zapisz raport";
            btnSaveReport.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip29); //"Zapisz na stałe raport"

            btnDeleteReport.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption18); //"Usuń raport";
            btnDeleteReport.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip30); //"Usuwa raport"

            btnCopyReport.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption19); //"Kopiuj raport";
            btnCopyReport.ToolTip = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Tip31);  //"Kopiuje aktualny raport"
        }

        /// <summary>
        /// Rebuilds the report picker with a leading empty-valued entry that means no report is
        /// selected. Each other entry shows "name - ID [owner]" with the report ID as its value;
        /// for example name "Sales", ID "R1" and owner "jk" give "Sales - R1 [jk]". btnRunSQL_Click
        /// later takes the text up to the first space as the report heading.
        /// </summary>
        protected void doLoadddlReports()
        {
            ddlReports.Items.Clear();
            ddlReports.Items.Add(new ListItem(mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.Common_SelectData)/*"Wybierz dane"*/, ""));

            dtVS_Reports[] Reports = dtVS_Reports.DB_GetByUserID(base.LoginUser.UserID);

            if (Reports.Length > 0)
            {
                foreach (dtVS_Reports Report in Reports)
                {
                    ddlReports.Items.Add(new ListItem(Report.F_ReportName + " - " + Report.F_ReportID + " [" + Report.F_UserID + "]", Report.F_ReportID));
                }
            }
        }

        /// <summary>
        /// Copies the selected report into the editor and rebuilds its parameter controls. When no
        /// report matches, it empties the editor and removes all parameter controls instead.
        /// </summary>
        private void doLoadReport()
        {
            dtVS_Reports Report = dtVS_Reports.DB_GetByID(ddlReports.SelectedValue);

            if (Report != null)
            {
                txtReportID.Text = Report.F_ReportID;
                txtReportName.Text = Report.F_ReportName;
                txtSQLFrom.Text = Report.F_SQLFrom;
                txtSQLOrderBy.Text = Report.F_SQLOrderBy;
                txtSQLSelect.Text = Report.F_SQLSelect;
                txtSQLWhere.Text = Report.F_SQLWhere;
                chkIsPublic.Checked = Report.F_IsPublic;

                // Saving and deleting stay enabled only for the report's owner or a login in group
                // "SA"; everyone else can view and run the report but not change it.
                if (Report.F_UserID != base.LoginUser.UserID && base.LoginUser.GroupID != "SA")
                {
                    btnSaveReport.Enabled = false;
                    btnDeleteReport.Enabled = false;
                }
                else
                {
                    btnSaveReport.Enabled = true;
                    btnDeleteReport.Enabled = true;
                }

                createParamFields();

                // The return skips the clearing below, which is only for the case where no report
                // was found.
                return;
            }

            doClearReport();
            phrParams.Controls.Clear();
        }

        /// <summary>
        /// The first column of each returned row serves as both text and value. After the list is
        /// refilled its first table is selected, so doLoadDdlFields loads that table's fields. When
        /// no table data comes back, the field list is left untouched.
        /// </summary>
        private void doLoadDdlTables()
        {
            ddlTables.Items.Clear();

            DataTable dTable = dtVS_Reporttables.DB_GetTables();

            if (dTable != null)
            {
                foreach (DataRow dRow in dTable.Rows)
                {
                    ddlTables.Items.Add(new ListItem(dRow[0].ToString(), dRow[0].ToString()));
                }

                doLoadDdlFields();
            }

        }

        /// <summary>
        /// Lists the fields registered for the table currently selected in ddlTables; both text and
        /// value are the field name.
        /// </summary>
        private void doLoadDdlFields()
        {
            ddlFields.Items.Clear();

            dtVS_Reporttables[] tblReportTables = dtVS_Reporttables.DB_GetByTableName(ddlTables.SelectedValue);

            if (tblReportTables.Length > 0)
            {
                foreach (dtVS_Reporttables tblReportTable in tblReportTables)
                {
                    ddlFields.Items.Add(new ListItem(tblReportTable.F_FieldName, tblReportTable.F_FieldName));
                }
            }
        }

        /// <summary>
        /// Saves the editor contents under the ID typed in txtReportID and records the logged-in
        /// user's ID with them, not the ID of the previous owner.
        /// </summary>
        protected void btnSaveReport_Click(object sender, EventArgs e)
        {
            try
            {
                dtVS_Reports.DB_Update(txtReportID.Text, txtReportName.Text, txtSQLSelect.Text,
                                        txtSQLFrom.Text, txtSQLWhere.Text, txtSQLOrderBy.Text,
                                        base.LoginUser.UserID,
                                        chkIsPublic.Checked);

                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.Common_DataSaved); // Dane zapisano.
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            finally
            {
                // Runs whether or not the save succeeded, so a newly created ID appears in the
                // picker.
                doLoadddlReports();
            }


            try
            {
                // Setting SelectedValue to a value missing from the list throws
                // ArgumentOutOfRangeException, so this is wrapped to leave the selection unchanged
                // when the save failed.
                ddlReports.SelectedValue = txtReportID.Text;
            }
            catch (Exception)
            {
            }

            createParamFields();
        }

        /// <summary>
        /// Deletes the report whose ID is in the editor. A report that exists may be removed only
        /// by its owner or by a login in group "SA"; otherwise the thrown message ends up in
        /// lblInfo through the catch below.
        /// </summary>
        protected void btnDeleteReport_Click(object sender, EventArgs e)
        {
            try
            {
                dtVS_Reports ReportToRemove = dtVS_Reports.DB_GetByID(txtReportID.Text);
                if (ReportToRemove != null && ReportToRemove.F_UserID != base.LoginUser.UserID && base.LoginUser.GroupID != "SA")
                {
                    throw new Exception("Brak uprawnień.");
                }
                dtVS_Reports.DB_Remove(txtReportID.Text);
                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = "Usunięto dane.";
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            finally
            {
                // These run even when the delete failed: the picker is refilled, the editor is
                // emptied, and createParamFields, now reading an empty where text, removes every
                // parameter control.
                doLoadddlReports();
                doClearReport();
                createParamFields();
            }
        }

        /// <summary>
        /// Starts a new report by emptying the editor and selecting the leading empty entry;
        /// chkIsPublic keeps its previous state because doClearReport does not touch it.
        /// </summary>
        protected void btnAddReport_Click(object sender, EventArgs e)
        {
            doClearReport();

            try
            {
                ddlReports.SelectedValue = "";
            }
            catch (Exception)
            {
            }

            lblInfo.Text = "";
        }

        protected void btnLoadReport_Click(object sender, EventArgs e)
        {
            doLoadReport();

            lblInfo.Text = "";
        }

        /// <summary>
        /// Appends the bare table name with no separator, so the user supplies commas and spaces.
        /// </summary>
        protected void btnInsertTableToSelect_Click(object sender, EventArgs e)
        {
            txtSQLSelect.Text += ddlTables.SelectedItem.Text;
            FocusCtr(txtSQLSelect.ClientID);
        }

        protected void btnInsertFieldToSelect_Click(object sender, EventArgs e)
        {
            // Appends "table.field, ", which always ends in a comma. The user must remove the last
            // one before running, or the select list ends in a dangling comma. The code assumes
            // both lists have a selected item.
            txtSQLSelect.Text += ddlTables.SelectedItem.Text + "." + ddlFields.SelectedItem.Text + ", ";
            FocusCtr(txtSQLSelect.ClientID);
        }

        /// <summary>
        /// Switches the report editor between shown and hidden and changes the button caption to
        /// match.
        /// </summary>
        protected void btnReportShow_Click(object sender, EventArgs e)
        {
            if (mvReport.Visible)
            {
                mvReport.Visible = false;
                btnReportShow.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.Intro_Caption163); //"Pokaż/Ukryj raport"
            }
            else
            {
                mvReport.Visible = true;
                btnReportShow.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.Common_Back); //"Wróć";
            }
        }

        protected void btnInsertTableToFrom_Click(object sender, EventArgs e)
        {
            txtSQLFrom.Text += ddlTables.SelectedItem.Text;
            FocusCtr(txtSQLFrom.ClientID);
        }

        protected void btnInsertFieldToWhere_Click(object sender, EventArgs e)
        {
            // Where and order by insertions add no separator or operator; the user types them
            // around the inserted name.
            txtSQLWhere.Text += ddlTables.SelectedItem.Text + "." + ddlFields.SelectedItem.Text;
            FocusCtr(txtSQLWhere.ClientID);
        }

        protected void btnInsertFieldToOrderby_Click(object sender, EventArgs e)
        {
            txtSQLOrderBy.Text += ddlTables.SelectedItem.Text + "." + ddlFields.SelectedItem.Text;
            FocusCtr(txtSQLOrderBy.ClientID);
        }

        /// <summary>
        /// Inserts the value of the selected keyword entry followed by a space.
        /// </summary>
        protected void btnInsertSqlToSelect_Click(object sender, EventArgs e)
        {
            txtSQLSelect.Text += ddlSqlValues.SelectedValue + " ";
            FocusCtr(txtSQLSelect.ClientID);
        }

        protected void btnInsertSqlToWhere_Click(object sender, EventArgs e)
        {
            txtSQLWhere.Text += ddlSqlValues.SelectedValue + " ";
            FocusCtr(txtSQLWhere.ClientID);
        }

        protected void btnInsertSqlToOrderby_Click(object sender, EventArgs e)
        {
            txtSQLOrderBy.Text += ddlSqlValues.SelectedValue + " ";
            FocusCtr(txtSQLOrderBy.ClientID);
        }

        /// <summary>
        /// Appends a placeholder for the chosen type, numbered one past how many placeholders of
        /// that type already exist. For example, with one TXT placeholder present, getParamIndex
        /// returns 2 and '{TXT;param2;SQL=SELECT ''}' is appended. TXT, DTX and DDL are wrapped in
        /// single quotes so the substituted value becomes a SQL string literal; NTX is left bare
        /// for numbers. The part after the second ';' gives the default value: a SQL=query, or for
        /// DDL a quoted default value followed by a query returning value and text columns.
        /// </summary>
        protected void btnInsertParam_Click(object sender, EventArgs e)
        {
            switch (ddlParams.SelectedValue)
            {
                case "TXT":
                    txtSQLWhere.Text += "'{TXT;param" + getParamIndex("TXT") + ";SQL=SELECT ''}'";
                    break;
                case "NTX":
                    txtSQLWhere.Text += "{NTX;param" + getParamIndex("NTX") + ";SQL=SELECT 0}";
                    break;
                case "DTX":
                    txtSQLWhere.Text += "'{DTX;param" + getParamIndex("DTX") + ";SQL=SELECT getDate()}'";
                    break;
                case "DDL":
                    txtSQLWhere.Text += "'{DDL;param" + getParamIndex("DDL") + ";'value1';Select 'value1' value, 'text1' text Union Select 'value2' value, 'text2' text}'";
                    break;
                default:
                    break;
            }

            // Rebuilds the parameter controls at once so the new placeholder gets its input
            // control in this response.
            createParamFields();

            FocusCtr(txtSQLWhere.ClientID);
        }

        /// <summary>
        /// Builds the statement as SELECT … FROM … [WHERE …] [ORDER BY …], leaving out empty
        /// clauses. For example, select "a.x", from "a", where "a.n = {NTX;param1;SQL=SELECT 0}"
        /// with 5 typed into the param1 box, and no order by, give "SELECT a.x FROM a WHERE a.n =
        /// 5".
        /// </summary>
        protected void btnRunSQL_Click(object sender, EventArgs e)
        {
            lblInfo.Text = "";

            string vWhere = getWhereValue(txtSQLWhere.Text.Trim() != "" ? txtSQLWhere.Text : "");

            string vSQL = "SELECT " + txtSQLSelect.Text + " FROM " + txtSQLFrom.Text +
                (vWhere.Trim() != "" ? " WHERE " + vWhere : "") +
                (txtSQLOrderBy.Text.Trim() != "" ? " ORDER BY " + txtSQLOrderBy.Text : "");


            DataSet dsReport = new DataSet();

            try
            {
                // Exactly three slots, matching what addFormParams fills.
                SqlParameter[] Params = new SqlParameter[3];
                addFormParams(ref Params);


                // Results go into a table named "t"; only Tables[0] is read below.
                SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, vSQL, dsReport, new string[] { "t" }, Params);


                StringBuilder sb = new StringBuilder();

                // The heading is the picker text up to its first space, which is the first word of
                // the report name. If the selected text has no space, IndexOf returns -1,
                // Substring throws, and the catch shows that message instead of opening the
                // result.
                sb.Append("<h3>").Append(ddlReports.SelectedItem.Text.Substring(0, ddlReports.SelectedItem.Text.IndexOf(" "))).Append("</h3> Wybranych rekordów ").Append(dsReport.Tables[0].Rows.Count).Append(".<br /><br />");


                sb.AppendLine("<table border=\"1\" class=\"ARxListLight\">");

                sb.AppendLine("<tr>");
                // LP is a running row number starting at 1, added before the query's own columns.
                sb.AppendLine("<th>LP</th>");
                for (int i = 0; i < dsReport.Tables[0].Columns.Count; i++)
                {
                    sb.AppendLine("<th>" + HttpUtility.HtmlEncode(dsReport.Tables[0].Columns[i].ColumnName.ToString()) + "</th>");
                }
                sb.AppendLine("</tr>");

                for (int i = 0; i < dsReport.Tables[0].Rows.Count; i++)
                {
                    sb.AppendLine("<tr>");
                    sb.Append("<td>").Append(i + 1).Append("</td>");
                    for (int j = 0; j < dsReport.Tables[0].Columns.Count; j++)
                    {
                        // Column names and cell values are HTML-encoded before being placed in the
                        // markup. DefaultView has no sort or filter here, so its row order is the
                        // row order of the query result.
                        sb.AppendLine("<td>" + HttpUtility.HtmlEncode(dsReport.Tables[0].DefaultView[i][j].ToString()) + "</td>");
                    }
                    sb.AppendLine("</tr>");
                }
                sb.AppendLine("</table>");

                // The finished markup is stored under this key in Session, and the popup page
                // opened next is given only its URL.
                Session["tmpSqlResult"] = sb.ToString();


                openNewWindow("UserReportResult.aspx", "950", "700");
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message; 
            }


        }

        /// <summary>
        /// Saves the editor contents under the current ID with "_KOPIA" appended and the logged-in
        /// user as owner. Copying "R1" gives "R1_KOPIA", and copying that gives "R1_KOPIA_KOPIA".
        /// The copy is then selected and loaded so the editor shows it.
        /// </summary>
        protected void btnCopyReport_Click(object sender, EventArgs e)
        {
            try
            {
                dtVS_Reports.DB_Update(txtReportID.Text + "_KOPIA", txtReportName.Text, txtSQLSelect.Text,
                                        txtSQLFrom.Text, txtSQLWhere.Text, txtSQLOrderBy.Text,
                                        base.LoginUser.UserID,
                                        chkIsPublic.Checked);

                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Caption20); // "Raport skopiowano."
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            finally
            {
                doLoadddlReports();
            }

            try
            {
                // Throws when the copy failed and the ID is not in the list, so the exception is
                // ignored and the previous selection stays.
                ddlReports.SelectedValue = txtReportID.Text + "_KOPIA";
            }
            catch (Exception)
            {
            }

            doLoadReport();
        }

        protected void ddlReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            doLoadReport();
            lblInfo.Text = "";
        }

        /// <summary>
        /// Changing the table refreshes the field list, because the insert buttons combine the
        /// selected table and field names.
        /// </summary>
        protected void ddlTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            doLoadDdlFields();
            lblInfo.Text = "";
        }

        #endregion

        #region #Methods

        /// <summary>
        /// Empties the report ID, name and four SQL text boxes; chkIsPublic and the enabled state
        /// of the save and delete buttons are left unchanged.
        /// </summary>
        private void doClearReport()
        {
            txtReportID.Text = "";
            txtReportName.Text = "";
            txtSQLSelect.Text = "";
            txtSQLFrom.Text = "";
            txtSQLWhere.Text = "";
            txtSQLOrderBy.Text = "";
        }

        /// <summary>
        /// Scans the where text from left to right. For every placeholder it adds one table row
        /// holding a label and a control chosen by the three-letter type code at positions 1 to 3.
        /// Parts that contain characters outside the regex classes, such as '.', '&gt;' or '*', do
        /// not match and stay as plain text with no control. A default value that cannot be
        /// computed is swallowed, and the control is left empty.
        /// </summary>
        private void createParamFields()
        {
            string s = txtSQLWhere.Text;
            bool bFinish = false;
            int posStart = 0;

            phrParams.Controls.Clear();

            Regex reg = new Regex(@"\{[a-zA-Z]{3}\;[a-zA-Z0-9_\s]+[\;]?[a-żA-Ż0-9_\s\=\(\)\[\]\,\'\-]*[\;]?[a-żA-Ż0-9_\s\=\(\)\[\]\,\'\-]*[\;]?\}", RegexOptions.None);

            while (bFinish == false)
            {
                Match m = reg.Match(s, posStart);

                if (m.Success)
                {
                    string vCtrID;

                    // The name starts at index 5, after "{", the type code and ";", and runs to
                    // the next ';' or '}'. For example, "{TXT;param 2;SQL=SELECT ''}" gives "param
                    // 2", and removing whitespace makes "param2", so the control ID becomes
                    // "txtparam2". getWhereValue derives the same ID to find the control again.
                    vCtrID = m.ToString().Substring(5, m.ToString().Substring(5).Contains(";") ? m.ToString().Substring(5).IndexOf(";") : m.ToString().Substring(5).IndexOf("}"));
                    vCtrID = Regex.Replace(vCtrID, @"[\s]+", "");


                    Literal lTmp = new Literal();  //tr
                    // The label cell shows the name with its whitespace intact; dropdown rows get
                    // a fixed height and the other types get no cell padding.
                    lTmp.Text = "<tr><td style=\"font-size:11px;\">" + m.ToString().Substring(5, m.ToString().Substring(5).Contains(";") ? m.ToString().Substring(5).IndexOf(";") : m.ToString().Substring(5).IndexOf("}")) +
                                                "</td><td colspan=\"3\"" + (m.ToString().Substring(1, 3) == "DDL" ? " style=\"height:26px;\"" : " style=\"padding:0px;\"") + ">";
                    phrParams.Controls.Add(lTmp);


                    string where = "";

                    switch (m.ToString().Substring(1, 3))
                    {

                        case "TXT":
                            ARxTextBox txt = new ARxTextBox();
                            txt.ID = "txt" + vCtrID;
                            txt.Width = 420;
                            txt.ARxRequire = true;
                            txt.ARxBGColorRequire = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor); //"#FFFFCC";
                            txt.ARxRequireMsg = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.Common_ReqFieldData); // Podaj dane;

                            where = "";
                            // The default part is everything after the ';' that follows the name,
                            // including the closing '}'. For "{TXT;p;SQL=SELECT ''}" that is
                            // "SQL=SELECT ''}".
                            if (m.ToString().Substring(5).Contains(";"))
                            {
                                where = m.ToString().Substring(5).Substring(m.ToString().Substring(5).IndexOf(";") + 1);
                            }

                            if (where != "" && where.Length >= 3)
                            {
                                if (where.TrimStart(new char[0]).StartsWith("SQL="))
                                {
                                    DataSet dsValue = new DataSet();
                                    // The query runs from after "SQL=" up to the next ';' or '}',
                                    // so "SQL=SELECT ''}" runs "SELECT ''". The first cell of the
                                    // first row becomes the text, and any error leaves the box
                                    // empty.
                                    string vSQL = where.Substring(4, (where.Contains(";") ? where.IndexOf(";") : where.IndexOf("}")) - 4);
                                    try
                                    {
                                        SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, vSQL, dsValue, new string[] { "t" });
                                        txt.Text = dsValue.Tables[0].DefaultView[0][0].ToString();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                else
                                {
                                    // Without SQL= the default is the text between the first and
                                    // last single quote, so "'abc'}" gives "abc"; the default must
                                    // be quoted.
                                    txt.Text = where.Substring(where.IndexOf("'") + 1, where.LastIndexOf("'") - where.IndexOf("'") - 1);
                                }
                            }
                            else
                            {
                                txt.Text = "";
                            }


                            phrParams.Controls.Add(txt);

                            break;
                        case "NTX":
                            ARxTextBox ntx = new ARxTextBox();
                            ntx.Width = 50;
                            ntx.ID = "ntx" + vCtrID;
                            ntx.ARxRequire = true;
                            ntx.ARxBGColorRequire = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor); //"#FFFFCC";
                            ntx.ARxRequireMsg = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.Common_ReqFieldData); // Podaj dane;
                            // Number parameters accept only one or more digits, with no sign and
                            // no decimal point.
                            ntx.ARxValidateReq = @"^\d+$";
                            ntx.ARxValidateMsg = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_IncorrectData1); // "Nieprawidłowe dane";

                            where = "";
                            if (m.ToString().Substring(5).Contains(";"))
                            {
                                where = m.ToString().Substring(5).Substring(m.ToString().Substring(5).IndexOf(";") + 1);
                            }

                            if (where != "" && where.Length >= 2)
                            {
                                if (where.TrimStart(new char[0]).StartsWith("SQL="))
                                {
                                    DataSet dsValue = new DataSet();
                                    string vSQL = where.Substring(4, (where.Contains(";") ? where.IndexOf(";") : where.IndexOf("}")) - 4);
                                    try
                                    {
                                        SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, vSQL, dsValue, new string[] { "t" });
                                        ntx.Text = dsValue.Tables[0].DefaultView[0][0].ToString();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                else
                                {
                                    // A literal number default is read up to the next ';' or '}',
                                    // so "5}" gives "5"; unlike TXT and DTX it is not quoted.
                                    ntx.Text = where.Trim().Substring(0, where.Trim().Contains(";") ? where.Trim().IndexOf(";") : where.Trim().IndexOf("}"));
                                }
                            }
                            else
                            {
                                ntx.Text = "";
                            }

                            phrParams.Controls.Add(ntx);

                            break;
                        case "DTX":
                            ARxDateEdit dtx = new ARxDateEdit();
                            dtx.ID = "dtx" + vCtrID;
                            dtx.ARxRequire = true;
                            dtx.ARxWidth = Unit.Pixel(100);
                            dtx.ARxBGColorRequire = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor); //"#FFFFCC";
                            dtx.ARxRequireMsg = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.Common_ReqFieldData); // Podaj dane;
                            // Dates must be typed as yyyy-MM-dd; for example, 2020-01-31 passes
                            // and 31.01.2020 fails.
                            dtx.ARxValidateReq = @"^\d\d\d\d-\d\d-\d\d$";
                            dtx.ARxValidateMsg = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_IncorrectData2); //Nieprawidłowe dane;

                            where = "";
                            if (m.ToString().Substring(5).Contains(";"))
                            {
                                where = m.ToString().Substring(5).Substring(m.ToString().Substring(5).IndexOf(";") + 1);
                            }

                            if (where != "")
                            {
                                if (where.TrimStart(new char[0]).StartsWith("SQL="))
                                {
                                    DataSet dsValue = new DataSet();
                                    string vSQL = where.Substring(4, (where.Contains(";") ? where.IndexOf(";") : where.IndexOf("}")) - 4);
                                    try
                                    {
                                        SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, vSQL, dsValue, new string[] { "t" });
                                        // Only the first 10 characters of the query result's
                                        // string form are kept, so the default depends on how that
                                        // value turns into a string under the current culture.
                                        dtx.Text = dsValue.Tables[0].DefaultView[0][0].ToString().Substring(0, 10);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                else
                                {
                                    dtx.Text = where.Substring(where.IndexOf("'") + 1, where.LastIndexOf("'") - where.IndexOf("'") - 1);
                                }
                            }
                            else
                            {
                                dtx.Text = "";
                            }

                            phrParams.Controls.Add(dtx);

                            break;

                        // The dropdown's default part is a quoted selected value, then ';', then a
                        // query whose column 0 gives item values and column 1 gives item texts. No
                        // required or format checks are set for this type.
                        case "DDL":
                            ARxDropDownList ddl = new ARxDropDownList();
                            ddl.ID = "ddl" + vCtrID;

                            where = "";
                            if (m.ToString().Substring(5).Contains(";"))
                            {
                                where = m.ToString().Substring(5).Substring(m.ToString().Substring(5).IndexOf(";") + 1);
                            }

                            if (where != "")
                            {
                                DataSet dsValue = new DataSet();

                                // For "'value1';Select … text}", vSQL1 is everything after the
                                // first ';' and vSQL2 cuts it at the next ';' or '}', leaving only
                                // the list query.
                                string vSQL1 = where.Substring(where.IndexOf(";") + 1);
                                string vSQL2 = vSQL1.Substring(0, (vSQL1.Contains(";") ? vSQL1.IndexOf(";") : vSQL1.IndexOf("}")));

                                try
                                {
                                    SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, vSQL2, dsValue, new string[] { "t" });

                                    for (int i = 0; i < dsValue.Tables[0].Rows.Count; i++)
                                    {
                                        ddl.Items.Add(new ListItem(dsValue.Tables[0].DefaultView[i][1].ToString(), dsValue.Tables[0].DefaultView[i][0].ToString()));
                                    }

                                    // Takes the characters between the leading quote at index 0
                                    // and the next quote, so "'value1';…" selects "value1". If
                                    // that value is not in the list, the exception is swallowed
                                    // and the items added above remain.
                                    ddl.SelectedValue = where.Substring(1, where.Substring(1).IndexOf("'"));
                                }
                                catch (Exception)
                                {
                                }

                            }


                            phrParams.Controls.Add(ddl);
                            break;

                        default:
                            break;
                    }



                    Literal lTmp1 = new Literal();  //tr
                    lTmp1.Text = "</td></tr>";
                    phrParams.Controls.Add(lTmp1);


                    // The next search starts right after this match, so each placeholder produces
                    // exactly one row.
                    posStart = m.Index + m.Length;
                    m = reg.Match(s, posStart);
                }
                else
                {
                    bFinish = true;
                }

            }
        }

        /// <summary>
        /// Counts placeholders of the given type code in the where text and returns that count plus
        /// one. Two DTX placeholders already present give 3, so the next one is named param3. The
        /// code is joined straight into the pattern, and callers pass only the four fixed codes.
        /// </summary>
        private int getParamIndex(string vType)
        {
            string s = txtSQLWhere.Text;
            bool bFinish = false;
            int posStart = 0;
            int result = 1;

            Regex reg = new Regex(@"\{" + vType + @"\;[a-zA-Z0-9_\s]+[\;]?[a-żA-Ż0-9_\s\=\(\)\[\]\,\'\-]*[\;]?[a-żA-Ż0-9_\s\=\(\)\[\]\,\'\-]*[\;]?\}", RegexOptions.None);

            while (bFinish == false)
            {
                Match m = reg.Match(s, posStart);

                if (m.Success)
                {
                    result++;

                    posStart = m.Index + m.Length;
                    m = reg.Match(s, posStart);
                }
                else
                {
                    bFinish = true;
                }

            }

            return result;
        }

        /// <summary>
        /// Each pass searches from the start of the string again, because the previous replacement
        /// has already removed the placeholder it found. String.Replace swaps every identical copy
        /// of the matched placeholder text at once. With "a.t = '{TXT;p1;SQL=SELECT ''}'" and "abc"
        /// posted for txtp1, the result is "a.t = 'abc'". Controls must already have been rebuilt
        /// in this request, which Page_Load does before any event runs.
        /// </summary>
        private string getWhereValue(string vWhere)
        {
            string s = vWhere;
            bool bFinish = false;

            Regex reg = new Regex(@"\{[a-zA-Z]{3}\;[a-zA-Z0-9_\s]+[\;]?[a-żA-Ż0-9_\s\=\(\)\[\]\,\'\-]*[\;]?[a-żA-Ż0-9_\s\=\(\)\[\]\,\'\-]*[\;]?\}", RegexOptions.None);


            while (bFinish == false)
            {
                Match m = reg.Match(s);

                if (m.Success)
                {
                    string vCtrID;

                    vCtrID = m.ToString().Substring(5, m.ToString().Substring(5).Contains(";") ? m.ToString().Substring(5).IndexOf(";") : m.ToString().Substring(5).IndexOf("}"));
                    vCtrID = Regex.Replace(vCtrID, @"[\s]+", "");

                    // The control ID is the type code plus the whitespace-free name, the same rule
                    // createParamFields uses when it creates the control.
                    Control c = phrParams.FindControl(m.ToString().Substring(1, 3) + vCtrID);
                    string ctrName = c.UniqueID;

                    // The raw posted form value is read by the control's UniqueID rather than from
                    // the control's own property, and it is inserted as text into the where
                    // clause.
                    s = s.Replace(m.ToString(), Request.Form[ctrName]);

                    m = reg.Match(s);
                }
                else
                {
                    bFinish = true;
                }

            }

            return s;
        }

        /// <summary>
        /// Opens a fixed 450 by 200 popup through a client script block registered against
        /// UpdatePanel1.
        /// </summary>
        private void openNewWindow(string url)
        {
            ScriptManager.RegisterClientScriptBlock(UpdatePanel1, UpdatePanel1.GetType(), "newWindow",
                    "window.open('" + url + "','','top=300 left=300 width=450 height=200,scrollbars=yes,menubar=no,resizable=yes');", true);

        }

        /// <summary>
        /// Builds a startup script that opens the URL in a popup centred on screen. For width "950"
        /// on a screen 1920 pixels wide, the left edge is (1920-950)/2 = 485. A size of "0" uses
        /// the full screen width or height in the settings string. The call is deferred through
        /// setTimeout, and registering against UpdatePanel1 makes the script go out with that
        /// panel's partial update.
        /// </summary>
        private void openNewWindow(string url, string width, string height)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("window.setTimeout('NewWindow()', 1);");
            sb.AppendLine("function NewWindow(){ ");
            sb.AppendLine("var win= null; ");
            sb.AppendLine("var winl = (screen.width-" + width + ")/2; ");
            sb.AppendLine("var wint = (screen.height-" + height + ")/2; ");
            // Width and height are inserted as raw script text, so callers pass digit strings.
            sb.AppendLine("var settings ='height='+" + (height == "0" ? "screen.height" : height) + "+','; ");
            sb.AppendLine("settings +='width='+" + (width == "0" ? "screen.width" : width) + "+','; ");
            sb.AppendLine("settings +='top='+wint+','; ");
            sb.AppendLine("settings +='left='+winl+','; ");
            sb.AppendLine("settings +='scrollbars=yes,'; ");
            sb.AppendLine("settings +='resizable=yes'; ");
            sb.AppendLine("win=window.open('" + url + "','',settings); }");


            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "newWindow", sb.ToString(), true);

        }

        /// <summary>
        /// After a postback, moves the caret to the end of the given text box so the user can keep
        /// typing after inserted text. The call is deferred by setTimeout until the page is ready.
        /// </summary>
        private void FocusCtr(string vCtrlClientID)
        {

            #region #Update:2011-06-13
            string sr = "window.setTimeout('DoFocus()', 1);";
            sr += "function DoFocus()  { ";

            sr += "try { ";
            // $get is the ASP.NET AJAX shorthand for looking up an element by ID. Only browsers
            // that expose createTextRange move the caret; elsewhere nothing happens, and errors
            // are swallowed by the try block.
            sr += "var textInput = $get('" + vCtrlClientID + "'); ";
            sr += "if (textInput.createTextRange) { ";
            sr += "var range = textInput.createTextRange(); ";
            sr += "range.moveStart('character', (textInput.value.length)); ";
            sr += "range.collapse(); ";
            sr += "range.select(); ";
            sr += " } ";

            sr += "} catch (ex) {}";

            sr += " } ";

            ScriptManager.RegisterStartupScript(this, this.GetType(), "DoFocus", sr, true);
            #endregion //#Update:2011-06-13

        }

        /// <summary>
        /// The four values TXT, DTX, NTX and DDL are the type codes that btnInsertParam_Click and
        /// createParamFields switch on; only the displayed texts are translated.
        /// </summary>
        private void doLoadDdlParams()
        {
            ddlParams.Items.Clear();

            ddlParams.Items.Add(new ListItem(mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Param1), "TXT"));  // Tekst
            ddlParams.Items.Add(new ListItem(mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Param2), "DTX"));  // Data
            ddlParams.Items.Add(new ListItem(mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Param3), "NTX"));  // Liczba
            ddlParams.Items.Add(new ListItem(mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.UserReports_Param4), "DDL"));  // Lista

        }

        #endregion //#Methods

    }
}
