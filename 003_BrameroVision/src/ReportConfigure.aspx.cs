/*
 * Runs an admin page for report definitions: report groups, reports, the SQL selects of each
 * report and its filter fields. They are shown together in one tree and edited in four views of a
 * MultiView. Every change goes through the dt* data classes, and after each change the tree is
 * rebuilt from the database. Selection survives postbacks through CurrentTab, a pipe-joined path
 * such as group|report|tnSelects|table that the tree loaders compare against to reselect and
 * expand nodes. Selecting a node dispatches on its depth to the matching loader, and save handlers
 * rewrite CurrentTab so the rebuilt tree opens on the saved item.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Bramero.Tools.DataAccess;
using Bramero.Base.Configuration;
using Bramero.Base.Controls;
using Bramero.Base.Data;
using Bramero.Vision.Lib.Data;
using System.IO;
using AjaxControlToolkit;
using Bramero.Crystal.Reports;
using System.Drawing;
using System.Text.RegularExpressions;

namespace Bramero.Vision
{
    public partial class ReportConfigure : VisionAdminBasePage
    {
        #region Properties

        /// <summary>
        /// Path of the tree node to restore after the tree is rebuilt, kept in ViewState across
        /// postbacks. It has up to four parts: "G1" for a group, "G1|R5" for a report, and
        /// "G1|R5|tnSelects|T1" or "G1|R5|tnFields|F2" for a select or a field. The tree loaders
        /// select the node whose path equals it exactly and expand every node whose path is a
        /// prefix of it.
        /// </summary>
        private string CurrentTab
        {
            get
            {
                // An unset key yields "" rather than null, so the StartsWith and equality checks
                // in the tree loaders can call methods on the value without a null test.
                if (ViewState["CurrentTab"] != null) return ViewState["CurrentTab"].ToString();
                return "";
            }
            set
            {
                ViewState["CurrentTab"] = value;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// On Page Load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            // All initial loading happens on the first request only; on postbacks the controls
            // keep their state through ViewState and the handlers below reload only what they
            // change.
            if (!IsPostBack)
            {
                // Translation runs first because doTranslate also fills ddlFFieldType, which later
                // loaders set values on.
                doTranslate();

                mvMain.SetActiveView(mvReportGroups);

                // The group list must exist before doLoadTreeView reads
                // ddlReportGroups.SelectedValue. Nothing is selected yet, so that value is the
                // first item, "%".
                doLoadDdlReportGroups();

                // A REP query value preselects a report. It becomes the tree filter text, and
                // CurrentTab becomes group|report, for example "G1|R5". This is set before
                // doLoadTreeView so that the rebuild already expands that group and report.
                if (Request.QueryString["REP"] != null)
                {
                    dtSYReports r = dtSYReports.DB_GetByID(Request.QueryString["REP"].ToString());
                    if (r != null)
                    {
                        txtFiltr.Text = Request.QueryString["REP"].ToString();
                        CurrentTab = r.F_ReportGroupID + "|" + Request.QueryString["REP"].ToString();
                    }
                }

                // Starting link for the condition dialog with an empty DATA value;
                // doLoadReportSelect replaces it with the stored condition once a select is
                // opened.
                ibtnConditionWhere.ARxModalFormLink = "ConditionConfig.aspx?FID=&TYPE=CW&DATA=";

                doLoadTreeView();
                doLoadChooseRGroups();
                doLoadDdlReports();
                doLoadDdlFReports();
                lblReportInfo.Text = "";
                doLoadDdlSheet();

                // Runs last because it needs the tree built above; a missing or empty REP makes it
                // do nothing.
                doSelectReport(Request.QueryString["REP"]);

            }
        }

        /// <summary>
        /// Selects the report node whose value equals vReportID and runs the node-change handler
        /// directly, with null sender and args, so the report view is filled as if it had been
        /// clicked. Only the children of the first root node are searched, and those exist only
        /// when doLoadTreeView loaded them because CurrentTab pointed into that group.
        /// </summary>
        private void doSelectReport(string vReportID)
        {
            if (vReportID != null && vReportID != "")
            {
                foreach (TreeNode n in trvReports.Nodes[0].ChildNodes)
                {
                    if (n.Value == vReportID)
                    {
                        n.Select();
                        trvReports_SelectedNodeChanged(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces control captions, required-field messages and confirm texts with admin messages
        /// for the logged-in user. Each call passes the control's current text, or a literal, as
        /// the third argument next to the message key.
        /// </summary>
        private void doTranslate()
        {
            btnReportGroups.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnReportGroups, btnReportGroups.Text);
            btnReports.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnReports, btnReports.Text);
            btnReportSelects.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnReportSelects, btnReportSelects.Text);
            btnReportFields.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnReportFields, btnReportFields.Text);

            btnLoadReportGroup.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnLoadReportGroup, btnLoadReportGroup.Text);

            txtReportGroupID.ARxRequireMsg = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_txtReportGroupID, txtReportGroupID.ARxRequireMsg);
            txtOrderByClause.ARxRequireMsg = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_txtOrderByClause, txtOrderByClause.ARxRequireMsg);
            chkVisible.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_chkVisible, chkVisible.Text);
            btnSaveReportGroup.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnSaveReportGroup, btnSaveReportGroup.Text);
            btnDeleteReportGroup.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnDeleteReportGroup, btnDeleteReportGroup.Text);
            // The returned confirm result decides whether the button posts back: Cancel makes the
            // client click return false, and the delete handler does not run.
            btnDeleteReportGroup.OnClientClick = "return confirm('" + mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_Vat_msgSaveDelete, "Czy napewno chcesz usunąć grupę?") + "');";

            btnLoadDefault.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnLoadDefault, btnLoadDefault.Text);
            btnLoadDefault.ToolTip = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnLoadDefaultTip, btnLoadDefault.ToolTip);
            txtROrderByClause.ARxRequireMsg = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_txtROrderByClause, txtROrderByClause.ARxRequireMsg);
            chkRVisible.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_chkRVisible, chkRVisible.Text);
            chkFileInDB.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_chkFileInDB, chkFileInDB.Text);

            btnSaveReport.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnSaveReport, btnSaveReport.Text);
            btnDeleteReport.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnDeleteReport, btnDeleteReport.Text);
            btnDeleteReport.OnClientClick = "return confirm('" + mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnDeleteReportConf, "Czy napewno chcesz usunąć raport?") + "');";

            txtTableName.ARxRequireMsg = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_txtTableName, txtTableName.ARxRequireMsg);
            chkBLeft.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_chkBLeft, chkBLeft.Text);
            chkBRight.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_chkBRight, chkBRight.Text);
            chkBTop.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_chkBTop, chkBTop.Text);
            chkBBottom.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_chkBBottom, chkBBottom.Text);
            chkGlobalSett.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_chkGlobalSett, chkGlobalSett.Text);
            txtSelectOrderBy.ARxRequireMsg = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_txtSelectOrderBy, txtSelectOrderBy.ARxRequireMsg);
            chkDynamic.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_chkDynamic, chkDynamic.Text);
            btnSaveReportSelect.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnSaveReportSelect, btnSaveReportSelect.Text);
            btnDeleteReportSelect.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnDeleteReportSelect, btnDeleteReportSelect.Text);
            btnDeleteReportSelect.OnClientClick = "return confirm('" + mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnDeleteReportSelectConf, "Czy napewno chcesz usunąć zapytanie?") + "');";
            btnExMapsConfigure.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnExMapsConfigure, btnExMapsConfigure.Text);

            txtFFieldID.ARxRequireMsg = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_txtFFieldID, txtFFieldID.ARxRequireMsg);

            // The field-type list is rebuilt here because its item texts are translated messages
            // too.
            doLoadDdlFFieldType();

            chkFAllowEmpty.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_chkFAllowEmpty, chkFAllowEmpty.Text);

            btnFExecuteSQL.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnFExecuteSQL, btnFExecuteSQL.Text);
            btnSaveReportField.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnSaveReportField, btnSaveReportField.Text);
            btnDeleteReportField.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnDeleteReportField, btnDeleteReportField.Text);
            btnDeleteReportField.OnClientClick = "return confirm('" + mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_btnDeleteReportFieldConf, "Czy napewno chcesz usunąć polę?") + "');";

            chkFNoUsed.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_Vat_chkNoUsed, chkFNoUsed.Text);
            chkSNoUsed.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.RaportConfiguration_chkSNoUsed, chkSNoUsed.Text);
            lblForeColor.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_Vat_lblForeColor, "Kolor czcionki");
            lblForeColorAlt.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_Vat_lblForeColorAlt, "alternatywny");
            lblFont.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_Vat_lblFont, "Czcionka");
            lblFontSize.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_Vat_lblFontSize, "rozmiar");
            lblBGColor.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_Vat_lblBGColor, "Kolor tła");
            lblBGColorAlt.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_Vat_lblBGColorAlt, "alternatywny");

            lblCReportID.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_lblRReportID, "ID raportu");
            lblCNewReportID.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_lblCNewReportID, "ID kopii");
            lblCReportGroups.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_lblCReportGroups, "Grupa raportów");

            lblCSTableName.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_lblCSTableName, "Nazwa tabeli");
            lblCSNewTableName.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_lblCSNewTableName, "Nazwa kopii tabeli");
            lblCSReportID.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_lblCSReportID, "ID raportu");
            lblCSNewReports.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_lblCSNewReports, "ID nowego raportu");

            lblCFFieldID.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_lblCFFieldID, "Nazwa pola");
            lblCFNewFieldID.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_lblCFNewFieldID, "Nazwa kopii pola");
            lblCFReportID.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_lblCFReportID, "ID raportu");
            lblCFNewReports.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_lblCFReportID, "ID nowego raportu");


            lblReportGroupID.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_lblReportGroupID, "Kod grupy");
            lblReportGroupName.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_lblReportGroupName, "Nazwa grupy");
            lblOrderByClause.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_lblOrderByClause, "Kolejność");
            lblDefaultReport.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_Symbols_lblDefaultReport, "Domyślny raport");
            lblFile.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_lblFile, "Import pliku");
            lblRReportID.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_lblRReportID, "ID raportu");
        }

        /// <summary>
        /// Fills the field-type list with one-letter codes that are stored as F_FieldType: D, L, C,
        /// T, B, M and N. createReportFields writes "T" or "C" directly, so those two codes must
        /// stay in this list.
        /// </summary>
        private void doLoadDdlFFieldType()
        {
            ddlFFieldType.Items.Clear();
            ddlFFieldType.Items.Add(new ListItem(mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_s_Reports_ddlFFieldType_D, "Pole daty"), "D"));
            ddlFFieldType.Items.Add(new ListItem(mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_s_Reports_ddlFFieldType_L, "Label"), "L"));
            ddlFFieldType.Items.Add(new ListItem(mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_s_Reports_ddlFFieldType_C, "Pole listy rozwijanej"), "C"));
            ddlFFieldType.Items.Add(new ListItem(mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_s_Reports_ddlFFieldType_T, "Pole tekstowe"), "T"));
            ddlFFieldType.Items.Add(new ListItem(mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_ddlFFieldType_B, "Checkbox lista"), "B"));
            ddlFFieldType.Items.Add(new ListItem(mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_ddlFFieldType_M, "Pole wieloliniowe"), "M"));
            ddlFFieldType.Items.Add(new ListItem(mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_ddlFFieldType_N, "Pole numeryczne"), "N"));

        }

        /// <summary>
        /// Fills the default-report list of the group view with the group's reports, filtered by
        /// the tree filter text. The first item "&lt;...&gt;" has value "", so a group with no
        /// default report still has a matching item.
        /// </summary>
        private void doLoadDdlDefaultReport(string vReportGroup)
        {
            ddlDefaultReport.Items.Clear();
            ddlDefaultReport.Items.Add(new ListItem("<...>", ""));
            dtSYReports[] list = dtSYReports.DB_GetByReportGroupID(vReportGroup, txtFiltr.Text);
            if (list.Length > 0)
            {
                foreach (dtSYReports l in list)
                {
                    ddlDefaultReport.Items.Add(new ListItem("[" + l.F_ReportID + "] - " + l.F_ReportName, l.F_ReportID));
                }
            }
        }

        /// <summary>
        /// Load report groups to ddllist.
        /// </summary>
        private void doLoadDdlReportGroups()
        {
            // Two fixed entries come before the real groups. "%" (all reports) is sent to
            // DB_GetGroupsByID like a group ID, while "" makes doLoadTreeView build a single node
            // for ungrouped reports. btnLoadReportGroup_Click skips loading a group for either
            // value.
            ddlReportGroups.Items.Clear();
            ddlReportGroups.Items.Add(new ListItem("[Wszystkie raporty]", "%"));
            ddlReportGroups.Items.Add(new ListItem("[Raporty nieprzypisane do grup]", ""));
            dtSYReportGroup[] list = dtSYReportGroup.DB_Get();
            foreach (dtSYReportGroup l in list)
            {
                ddlReportGroups.Items.Add(new ListItem("[" + l.F_ReportGroupId + "] - " + l.F_ReportGroupName, l.F_ReportGroupId));
            }
        }


        /// <summary>
        /// Load report groups data to panel.
        /// </summary>
        private void doLoadReportGroup(string vReportGroupID)
        {
            // Fills the group view from the stored group and makes that group the CurrentTab. When
            // no group has this ID the fields are left unchanged.
            dtSYReportGroup r = dtSYReportGroup.DB_GetByID(vReportGroupID);
            if (r != null)
            {
                txtReportGroupID.Text = r.F_ReportGroupId;
                CurrentTab = r.F_ReportGroupId;
                txtReportGroupName.Text = r.F_ReportGroupName;
                txtOrderByClause.Text = r.F_OrderByClause.ToString();
                chkVisible.Checked = r.F_IsVisible;

                // The default-report list has to be rebuilt for this group before its stored value
                // is applied, since ARxValue can only pick an item that is already in the list.
                doLoadDdlDefaultReport(vReportGroupID);
                ddlDefaultReport.ARxValue = r.F_DefaultReport;


            }
        }

        /// <summary>
        /// Load treeview.
        /// </summary>
        private void doLoadTreeView()
        {
            // Rebuilds the whole tree from the database. Only the groups, and within them the
            // reports, lying on the CurrentTab path get child nodes; the other group nodes stay
            // without children until one of them is selected.
            trvReports.Nodes.Clear();
            if (ddlReportGroups.Items.Count > 0)
            {

                // The "unassigned reports" entry has value "". Its single root node has value "",
                // so doLoadChilds asks for reports whose group ID is empty.
                if (ddlReportGroups.SelectedValue == "")
                {
                    ARxTreeNode n = new ARxTreeNode();
                    n.Text = "<span style=\"text-decoration:underline; font-style:italic;\">Raporty nieprzypisane do grup</span>";
                    n.Value = "";
                    trvReports.Nodes.Add(n);
                    n.Expand();
                    doLoadChilds(n, "");
                }
                else
                {
                    // The filter text limits which groups are returned, as it limits reports in
                    // doLoadChilds.
                    dtSYReportGroup[] list = dtSYReportGroup.DB_GetGroupsByID(ddlReportGroups.SelectedValue, txtFiltr.Text);

                    if (list.Length > 0)
                    {
                        foreach (dtSYReportGroup l in list)
                        {
                            ARxTreeNode n = new ARxTreeNode();
                            n.Text = l.F_ReportGroupId + " - <span style=\"text-decoration:underline; font-style:italic;\">" + l.F_ReportGroupName + "</span>";
                            n.Value = l.F_ReportGroupId;
                            n.ToolTip = "ID grupy: " + l.F_ReportGroupId;
                            n.ToolTip += "\r\nNazwa grupy: " + l.F_ReportGroupName;
                            n.ToolTip += "\r\nDomyślny raport: " + l.F_DefaultReport;
                            trvReports.Nodes.Add(n);



                            // An exact match means the group itself was the last selection. A
                            // prefix match, such as node "G1" against CurrentTab
                            // "G1|R5|tnFields|F2", only expands the group so deeper nodes can be
                            // reselected inside doLoadChilds.
                            if (n.Value == CurrentTab)
                            {
                                n.Select();
                                n.Expand();
                                doLoadChilds(n, l.F_DefaultReport);
                            }

                            else if (CurrentTab.StartsWith(n.Value))
                            {
                                n.Expand();
                                doLoadChilds(n, l.F_DefaultReport);
                            }
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Adds a node for each report of group tn, filtered by the tree filter text, under the
        /// given group node. The group's default report is shown bold. A report node is selected or
        /// expanded by comparing "group|report" with CurrentTab; for CurrentTab "G1|R5", report R5
        /// under group G1 is selected and its selects and fields are loaded. An empty result leaves
        /// the node's existing children in place.
        /// </summary>
        private void doLoadChilds(ARxTreeNode tn, string vDefaultReport)
        {
            dtSYReports[] list = dtSYReports.DB_GetByReportGroupID(tn.Value, txtFiltr.Text);
            if (list.Length > 0)
            {
                tn.ChildNodes.Clear();
                for (int i = 0; i < list.Length; i++)
                {
                    ARxTreeNode n = new ARxTreeNode();
                    n.Text = (list[i].F_ReportID == vDefaultReport ? "<span style=\"text-decoration:underline; font-weight:bold;\">" + list[i].F_ReportID + "</span>" : list[i].F_ReportID) + " - <span style=\"text-decoration:underline; font-style:italic;\">" + list[i].F_ReportName + "</span>";
                    n.Value = list[i].F_ReportID;
                    n.ToolTip = "ID raportu: " + list[i].F_ReportID;
                    n.ToolTip += "\r\nNazwa raportu: " + list[i].F_ReportName;


                    tn.ChildNodes.Add(n);

                    // The comparison key repeats the CurrentTab format: the parent group value, a
                    // pipe, then the report ID.
                    if (tn.Value + "|" + n.Value == CurrentTab)
                    {
                        n.Select();
                        n.Expand();
                        doLoadRepChilds(n);
                    }
                    else if (CurrentTab.StartsWith(tn.Value + "|" + n.Value))
                    {
                        n.Expand();
                        doLoadRepChilds(n);
                    }

                }
            }
        }

        /// <summary>
        /// Builds the selects and filters branches under report node tn. Each branch header, with
        /// value "tnSelects" or "tnFields", is added only when the report has at least one such
        /// row. tn must already hang under a group node, because the comparison keys read
        /// tn.Parent.Value.
        /// </summary>
        private void doLoadRepChilds(ARxTreeNode tn)
        {
            tn.ChildNodes.Clear();

            dtSYReportSelects[] listSelects = dtSYReportSelects.DB_GetByReportID(tn.Value);
            if (listSelects.Length > 0)
            {

                ARxTreeNode nSelct = new ARxTreeNode();
                nSelct.Text = "-> Zapytania";
                nSelct.Value = "tnSelects";
                tn.ChildNodes.Add(nSelct);

                if (nSelct.Value == CurrentTab)
                {
                    nSelct.Select();
                    nSelct.Expand();
                }

                for (int i = 0; i < listSelects.Length; i++)
                {
                    ARxTreeNode n = new ARxTreeNode();
                    // Select nodes show the table name struck through when F_NoUsed is set,
                    // followed by the report ID and the sort order in red as [O=n].
                    n.Text = (listSelects[i].F_NoUsed ? "<span style=\"text-decoration:line-through;\">" + listSelects[i].F_TableName + "</span>" : listSelects[i].F_TableName) + " - <span style=\"text-decoration:underline;\">" + listSelects[i].F_ReportID + "</span> <span style=\"color:red;\">[O=" + listSelects[i].F_OrderBy + "]";
                    // The table name is the node value, and doLoadReportSelect uses it with the
                    // report ID as the key for the select.
                    n.Value = listSelects[i].F_TableName;
                    n.ToolTip = "ID raportu: " + listSelects[i].F_ReportID;
                    n.ToolTip += "\r\nNazwa tabeli: " + listSelects[i].F_TableName;
                    n.ToolTip += "\r\nKolejność: " + listSelects[i].F_OrderBy;
                    n.ToolTip += "\r\nArkusz: " + listSelects[i].F_Sheet + "[" + listSelects[i].F_SheetName + "]";
                    n.ToolTip += "\r\nOpis: " + listSelects[i].F_Description;

                    nSelct.ChildNodes.Add(n);

                    // A select is reselected when "group|report|tnSelects|table" equals
                    // CurrentTab, which is the string doSaveReportSelect and the node-change
                    // handler build.
                    if (tn.Parent.Value + "|" + tn.Value + "|tnSelects|" + n.Value == CurrentTab)
                    {
                        nSelct.Expand();
                        n.Select();
                    }
                }
            }

            dtSYReportFields[] listFields = dtSYReportFields.DB_GetByReportID(tn.Value);
            if (listFields.Length > 0)
            {

                ARxTreeNode nFlds = new ARxTreeNode();
                nFlds.Text = "-> Filtry";
                nFlds.Value = "tnFields";
                tn.ChildNodes.Add(nFlds);

                if (nFlds.Value == CurrentTab)
                {
                    nFlds.Select();
                    nFlds.Expand();
                }
                for (int i = 0; i < listFields.Length; i++)
                {
                    ARxTreeNode n = new ARxTreeNode();
                    n.Text = (listFields[i].F_NoUsed ? "<span style=\"text-decoration:line-through;\">" + listFields[i].F_FieldID + "</span>" : listFields[i].F_FieldID) + " - <span style=\"text-decoration:underline;\">" + listFields[i].F_ReportID + "</span> <span style=\"color:red;\">[O=" + listFields[i].F_OrderByClause + "]";
                    // The field ID is the node value, and doLoadReportField reads it back from the
                    // selected node.
                    n.Value = listFields[i].F_FieldID;
                    n.ToolTip = "ID raportu: " + listFields[i].F_ReportID;
                    n.ToolTip += "\r\nID filtru: " + listFields[i].F_FieldID;
                    n.ToolTip += "\r\nKolejność: " + listFields[i].F_OrderByClause;

                    nFlds.ChildNodes.Add(n);
                    // Matches the "group|report|tnFields|field" form that doSaveReportField writes
                    // into CurrentTab.
                    if (tn.Parent.Value + "|" + tn.Value + "|tnFields|" + n.Value == CurrentTab)
                    {
                        n.Select();
                        nFlds.Expand();
                    }
                }
            }
        }

        /// <summary>
        /// Load report groups to ddllist for choosing.
        /// </summary>
        private void doLoadChooseRGroups()
        {
            // The report view's group picker and the copy dialog's target-group picker get the
            // same groups. A leading empty item lets a report be saved or copied without a group.
            ddlChooseRGroups.Items.Clear();
            ddlChooseRGroups.Items.Add(new ListItem("", ""));
            ddlCReportGroups.Items.Clear();
            ddlCReportGroups.Items.Add(new ListItem("", ""));
            dtSYReportGroup[] list = dtSYReportGroup.DB_Get();
            foreach (dtSYReportGroup l in list)
            {
                ddlChooseRGroups.Items.Add(new ListItem("[" + l.F_ReportGroupId + "] - " + l.F_ReportGroupName, l.F_ReportGroupId));
                ddlCReportGroups.Items.Add(new ListItem("[" + l.F_ReportGroupId + "] - " + l.F_ReportGroupName, l.F_ReportGroupId));

            }
        }


        /// <summary>
        /// Load report data to panel.
        /// </summary>
        private void doLoadReport()
        {

            // The selected node is a report node here; its value is the report ID.
            dtSYReports r = dtSYReports.DB_GetByID(trvReports.SelectedValue.ToString());
            if (r != null)
            {
                txtRReportID.Text = r.F_ReportID;
                txtRReportName.Text = r.F_ReportName;
                // A null or empty stored group both map to the blank first entry of
                // ddlChooseRGroups.
                if (r.F_ReportGroupID == "" || r.F_ReportGroupID == null)
                {
                    ddlChooseRGroups.ARxValue = "";
                }
                else
                {
                    ddlChooseRGroups.ARxValue = r.F_ReportGroupID;
                }
                txtRReportCaption.Text = r.F_ReportCaption;
                txtROrderByClause.Text = r.F_OrderByClause.ToString();
                chkRVisible.Checked = r.F_IsVisible;
                chkFileInDB.Checked = r.F_FileInDB;
                // Called directly so that the file controls match the loaded flag: the stored-file
                // picker when it is set, the path box and browse button otherwise.
                chkFileInDB_CheckedChanged(null, null);
                txtVisibilityFlags.Text = r.F_VisibilityFlags;

                // F_ReportType is a string of letters, one for each enabled type: R report, T
                // text, E Excel, P PDF, X XML. Contains ignores their order, so "ER" checks the
                // same boxes as "RE"; doSaveReport writes them back in the fixed order R, T, E, P,
                // X.
                if (r.F_ReportType.Contains("R"))
                {
                    chkTypeReport.Checked = true;
                }
                else
                {
                    chkTypeReport.Checked = false;
                }

                if (r.F_ReportType.Contains("T"))
                {
                    chkTypeExportTXT.Checked = true;
                }
                else
                {
                    chkTypeExportTXT.Checked = false;
                }

                if (r.F_ReportType.Contains("E"))
                {
                    chkTypeExportExcel.Checked = true;
                }
                else
                {
                    chkTypeExportExcel.Checked = false;
                }

                if (r.F_ReportType.Contains("P"))
                {
                    chkTypeExportAcrobatReader.Checked = true;
                }
                else
                {
                    chkTypeExportAcrobatReader.Checked = false;
                }

                if (r.F_ReportType.Contains("X"))
                {
                    chkTypeExportXml.Checked = true;
                }
                else
                {
                    chkTypeExportXml.Checked = false;
                }

                txtReportType.Text = r.F_ReportType;
                txtDescAdmin.Text = r.F_DescAdmin;
                txtDescUser.Text = r.F_DescUser;
                ddlRConnType.ARxValue = r.F_ConnType;

                // The stored file is looked up by its second ID, and the picker shows it only when
                // the file row still exists.
                if (r.F_RptFileID2 != null)
                {
                    dtSYFiles f = dtSYFiles.DB_GetByID2(r.F_RptFileID2);
                    if (f != null)
                    {
                        file.ARxValue = f.F_FileID2;
                    }
                }

                // Once a report is stored with its file in the database, the checkbox is locked so
                // the report cannot be switched back to a file path from this view.
                chkFileInDB.Enabled = !(r.F_FileInDB);
                // A report without a stored output type is shown as PDF.
                ddlOutputType.ARxValue = (r.F_OutputType == null ? "PDF" : r.F_OutputType);

            }
        }

        /// <summary>
        /// Load reports to ddllists.
        /// </summary>
        private void doLoadDdlReports()
        {
            // The select view's report list and the two copy-dialog target lists get the same
            // items, built from one query.
            ddlReports.Items.Clear();
            ddlCSNewReports.Items.Clear();
            ddlCFNewReports.Items.Clear();
            dtSYReports[] list = dtSYReports.DB_Get();
            foreach (dtSYReports l in list)
            {
                ddlReports.Items.Add(new ListItem("[" + l.F_ReportID + "] - " + l.F_ReportName, l.F_ReportID));
                ddlCSNewReports.Items.Add(new ListItem("[" + l.F_ReportID + "] - " + l.F_ReportName, l.F_ReportID));
                ddlCFNewReports.Items.Add(new ListItem("[" + l.F_ReportID + "] - " + l.F_ReportName, l.F_ReportID));

            }
        }

        /// <summary>
        /// Load reports to ddllist for choosing.
        /// </summary>
        private void doLoadDdlFReports()
        {
            ddlFReports.Items.Clear();
            dtSYReports[] list = dtSYReports.DB_Get();
            foreach (dtSYReports l in list)
            {
                ddlFReports.Items.Add(new ListItem("[" + l.F_ReportID + "] - " + l.F_ReportName, l.F_ReportID));
            }
        }


        /// <summary>
        /// Load report select data to panel.
        /// </summary>
        private void doLoadReportSelect()
        {
            doLoadDdlReports();
            // The selected node is a select node; its grandparent is the report node. Selects are
            // keyed by report ID and table name, in that order.
            dtSYReportSelects r = dtSYReportSelects.DB_GetByID(trvReports.SelectedNode.Parent.Parent.Value, trvReports.SelectedNode.Value);
            if (r != null)
            {

                // Shows or hides the type-specific rows for the report's output type before the
                // values are filled in. The column-map row is then hidden again when the select
                // has no SQL text.
                IsPlnXLSVisible(r.F_ReportID);
                if (trExMapsConfigure.Visible && r.F_SQLStmt.Trim() == "")
                {
                    trExMapsConfigure.Visible = false;
                }
                btnXmlMapsConfigure.ARxOnClick = "modal('XmlMapsConfigure.aspx?REP=" + r.F_ReportID + "&TAB=" + r.F_TableName + "', 800, 600);";



                // The report must be selected before doLoadDdlMainObject runs, because that method
                // lists the tables of whichever report ddlReports currently shows.
                ddlReports.SelectedValue = r.F_ReportID;
                doLoadDdlMainObject();
                txtTableName.Text = r.F_TableName;
                txtSQLStmt.Text = r.F_SQLStmt;
                // ddlSheet only holds 1 to 40 from doLoadDdlSheet, so the stored sheet number has
                // to be one of those values for this assignment to take.
                ddlSheet.SelectedValue = r.F_Sheet.ToString();
                chkGlobalSett.Checked = r.F_GlobalSett;
                chkBLeft.Checked = r.F_BLeft;
                chkBRight.Checked = r.F_BRight;
                chkBTop.Checked = r.F_BTop;
                chkBBottom.Checked = r.F_BBottom;
                txtForeColor.Text = r.F_ForeColor;
                txtForeColorAlt.Text = r.F_ForeColorAlt;
                txtFont.Text = r.F_Font;
                txtFontSize.Text = r.F_FontSize.ToString();
                txtBGColor.Text = r.F_BGColor;
                txtBGColorAlt.Text = r.F_BGColorAlt;
                txtSheetName.Text = r.F_SheetName;
                txtSeparator.Text = r.F_DynamicStartPos;
                chkDynamic.Checked = r.F_Dynamic;
                txtSelectOrderBy.Text = r.F_OrderBy.ToString();
                ddlMainObject.ARxValue = r.F_MainObject;
                txtSDescription.Text = r.F_Description;

                ddlBBottomWeight.ARxValue = r.F_BBottomWeight;
                ddlBLeftWeight.ARxValue = r.F_BLeftWeight;
                ddlBRightWeight.ARxValue = r.F_BRightWeight;
                ddlBTopWeight.ARxValue = r.F_BTopWeight;
                ddlBRightLineStyle.ARxValue = r.F_BRightLineStyle;
                ddlBTopLineStyle.ARxValue = r.F_BTopLineStyle;
                ddlBLeftLineStyle.ARxValue = r.F_BLeftLineStyle;
                ddlBBottomLineStyle.ARxValue = r.F_BBottomLineStyle;

                txtTextQuantifier.Text = r.F_TextQuantifier;

                chkSNoUsed.Checked = r.F_NoUsed;

                txtHostFieldName.Text = r.F_HostFieldName;

                txtConditionWhere.Text = r.F_ConditionWhere;
                txtConditionReplace.Text = r.F_ConditionReplace;

                // The stored condition goes into the dialog link URL-encoded, with any apostrophes
                // left after encoding escaped by a backslash; a null condition leaves DATA empty.
                ibtnConditionWhere.ARxModalFormLink = "ConditionConfig.aspx?FID=&TYPE=CW&DATA=" + (r.F_ConditionWhere == null ? "" : System.Web.HttpUtility.UrlEncode(r.F_ConditionWhere).Replace("'", @"\'"));
                ibtnConditionReplace.ARxModalFormLink = "ConditionConfig.aspx?FID=&TYPE=CW&DATA=" + (r.F_ConditionReplace == null ? "" : System.Web.HttpUtility.UrlEncode(r.F_ConditionReplace).Replace("'", @"\'"));

            }
        }

        /// <summary>
        /// Load report field data to panel.
        /// </summary>
        private void doLoadReportField()
        {
            doLoadDdlFReports();
            // Unlike selects, fields are looked up with the field ID first and the report ID (from
            // the grandparent node) second.
            dtSYReportFields r = dtSYReportFields.DB_GetByID(trvReports.SelectedNode.Value, trvReports.SelectedNode.Parent.Parent.Value);
            if (r != null)
            {
                txtFFieldID.Text = r.F_FieldID;
                txtFCaption.Text = r.F_Caption;
                txtFOrderByClause.Text = r.F_OrderByClause.ToString();
                txtFHostFieldName.Text = r.F_HostFieldName;
                txtFDefaultValue.Text = r.F_DefaultValue;
                txtFRowSQL.Text = r.F_RowSQL;
                ddlFFieldType.ARxValue = r.F_FieldType;
                // Running the row SQL first refills the display and key column lists, so the
                // stored column names below have items to match. A query of one character or less
                // is not run and both lists stay empty.
                if (txtFRowSQL.Text.Trim().Length > 1) executeSQL();

                chkFAllowEmpty.Checked = r.F_AllowEmpty;
                ddlFReports.SelectedValue = r.F_ReportID;

                if (r.F_SQLFieldToDisp != "" || r.F_SQLFieldToDisp != null)
                {
                    ddlFSQLFieldToDisp.ARxValue = r.F_SQLFieldToDisp;
                }

                if (r.F_SQLFieldToKey != "" || r.F_SQLFieldToKey != null)
                {
                    ddlFSQLFieldToKey.ARxValue = r.F_SQLFieldToKey;
                }

                chkFNoUsed.Checked = r.F_NoUsed;
                txtFDescription.Text = r.F_Description;
                chkFAutoPostback.Checked = r.F_Autopostback;
            }
        }

        /// <summary>
        /// Sheet numbers 1 to 40, text and value alike.
        /// </summary>
        private void doLoadDdlSheet()
        {
            ddlSheet.Items.Clear();
            for (int i = 1; i < 41; i++)
            {
                ddlSheet.Items.Add(new ListItem(i.ToString(), i.ToString()));
            }
        }

        /// <summary>
        /// Lists the table names of all selects of the report chosen in ddlReports, after a "--
        /// BRAK --" entry with value "". Apostrophes in the report ID are doubled, so an ID like
        /// O'Neil stays inside the SQL string literal.
        /// </summary>
        private void doLoadDdlMainObject()
        {
            ddlMainObject.Items.Clear();
            ddlMainObject.Items.Add(new ListItem("-- BRAK --", ""));

            DataSet ds = new DataSet();
            SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, "SELECT TableName FROM SYReportSelects WHERE ReportID = '" + ddlReports.SelectedValue.Replace("'", "''") + "'", ds, new string[] { "t" });

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                ddlMainObject.Items.Add(new ListItem(ds.Tables[0].DefaultView[i][0].ToString(), ds.Tables[0].DefaultView[i][0].ToString()));
            }
        }
        #endregion

        #region Events

        protected void btnReportGroups_Click(object sender, EventArgs e)
        {
            // Switches to an empty group form for a new group; the default-report list gets only
            // its placeholder because no group is chosen yet.
            mvMain.SetActiveView(mvReportGroups);
            doClearReportGroup();
            ddlDefaultReport.Items.Clear();
            ddlDefaultReport.Items.Add(new ListItem("<...>", ""));
            lblRGroupInfo.Text = "";
        }

        protected void btnReports_Click(object sender, EventArgs e)
        {
            mvMain.SetActiveView(mvReports);
            doLoadChooseRGroups();
            doClearReport();
            lblReportInfo.Text = "";

            // Whatever node is selected, the loop of Parent checks climbs to its root group node
            // and preselects that group for the new report: a group node gives its own value, a
            // report its parent, a branch header its grandparent and a select or field its
            // great-grandparent.
            if (trvReports.SelectedNode != null)
            {
                if (trvReports.SelectedNode.Parent == null) ddlChooseRGroups.ARxValue = trvReports.SelectedNode.Value;
                else if (trvReports.SelectedNode.Parent.Parent == null) ddlChooseRGroups.ARxValue = trvReports.SelectedNode.Parent.Value;
                else if (trvReports.SelectedNode.Parent.Parent.Parent == null)
                    ddlChooseRGroups.ARxValue = trvReports.SelectedNode.Parent.Parent.Value;
                else if (trvReports.SelectedNode.Parent.Parent.Parent.Parent == null)
                    ddlChooseRGroups.ARxValue = trvReports.SelectedNode.Parent.Parent.Parent.Value;
            }
            // Re-enables the output type that setOutputType disables.
            ddlOutputType.Enabled = true;
        }

        protected void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies a report under a new ID into the chosen group; a missing group choice
                // becomes "".
                dtSYReports.DB_CopyReport(txtCReportID.Text, txtCNewReportID.Text, (ddlCReportGroups.ARxValue == null ? "" : ddlCReportGroups.ARxValue.ToString()));
                lblReportInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblReportInfo.Text = "Raport skopiowany pomyślnie.";

            }
            catch (Exception ex)
            {
                lblReportInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                // The first line of the exception message is matched as a code. "1" is turned into
                // a message naming the new report ID as already taken; any other message is shown
                // as it is. The tree is rebuilt in every case.
                switch (ex.Message.Split('\n')[0])
                {
                    case "1":
                        lblReportInfo.Text = "Istnieje już raport o ID " + txtCNewReportID.Text;
                        break;
                    default:
                        lblReportInfo.Text = ex.Message;
                        break;

                }
            }
            finally
            {
                doLoadTreeView();
            }
        }

        protected void btnCCopySelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies a select, named by table and report, under a new table name into the
                // report chosen in ddlCSNewReports.
                dtSYReports.DB_CopySelect(txtCSTableName.Text, txtCSNewTableName.Text, txtCSReportID.Text, (ddlCSNewReports.ARxValue == null ? "" : ddlCSNewReports.ARxValue.ToString()));
                lblRSelectInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblRSelectInfo.Text = "Zapytanie skopiowano pomyślnie.";

            }
            catch (Exception ex)
            {
                lblRSelectInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                // Code "1" in the first message line produces a message naming the table and
                // target report as already existing; other messages are shown unchanged.
                switch (ex.Message.Split('\n')[0])
                {
                    case "1":
                        lblRSelectInfo.Text = "Istnieje już zapytanie o nazwie " + txtCSNewTableName.Text + " dla raportu " + (ddlCSNewReports.ARxValue == null ? "" : ddlCSNewReports.ARxValue.ToString());
                        break;
                    default:
                        lblRSelectInfo.Text = ex.Message;
                        break;

                }
            }
            finally
            {
                doLoadTreeView();
            }
        }

        protected void btnCCopyField_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies a filter field, named by field and report, under a new field ID into the
                // report chosen in ddlCFNewReports.
                dtSYReports.DB_CopyField(txtCFFieldID.Text, txtCFNewFieldID.Text, txtCFReportID.Text, (ddlCFNewReports.ARxValue == null ? "" : ddlCFNewReports.ARxValue.ToString()));
                lblRFieldInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblRFieldInfo.Text = "Pole skopiowano pomyślnie.";
            }
            catch (Exception ex)
            {
                lblRFieldInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                switch (ex.Message.Split('\n')[0])
                {
                    case "1":
                        lblRFieldInfo.Text = "Istnieje już pole o ID " + txtCFNewFieldID.Text + " dla raportu " + (ddlCFNewReports.ARxValue == null ? "" : ddlCFNewReports.ARxValue.ToString());
                        break;
                    default:
                        lblRFieldInfo.Text = ex.Message;
                        break;

                }
            }
            finally
            {
                doLoadTreeView();
            }
        }

        /// <summary>
        /// Opens an empty select form. The report list is preset from the selected node: a report
        /// node gives itself, a branch header its parent, a select or field its grandparent. A
        /// selected group node presets nothing.
        /// </summary>
        protected void btnReportSelects_Click(object sender, EventArgs e)
        {
            mvMain.SetActiveView(mvReportSelects);
            doLoadDdlReports();
            doClearReportSelect();
            lblRSelectInfo.Text = "";

            if (trvReports.SelectedNode != null && trvReports.SelectedNode.Parent != null)
            {
                if (trvReports.SelectedNode.Parent.Parent == null) ddlReports.ARxValue = trvReports.SelectedNode.Value;
                else if (trvReports.SelectedNode.Parent.Parent.Parent == null)
                    ddlReports.ARxValue = trvReports.SelectedNode.Parent.Value;
                else if (trvReports.SelectedNode.Parent.Parent.Parent.Parent == null)
                    ddlReports.ARxValue = trvReports.SelectedNode.Parent.Parent.Value;
            }
            // The table list and the type-dependent rows follow the preset report. The column-map
            // row is hidden because a new select has not been saved yet.
            doLoadDdlMainObject();
            IsPlnXLSVisible(ddlReports.SelectedValue);
            trExMapsConfigure.Visible = false;
        }

        protected void btnReportFields_Click(object sender, EventArgs e)
        {
            mvMain.SetActiveView(mvReportFields);
            doClearReportFields();
            lblRFieldInfo.Text = "";
            lblInfo.Text = "";
            // Presets the report of a new filter field the same way as for selects, climbing from
            // the selected node to its report node.
            if (trvReports.SelectedNode != null && trvReports.SelectedNode.Parent != null)
            {
                if (trvReports.SelectedNode.Parent.Parent == null) ddlFReports.ARxValue = trvReports.SelectedNode.Value;
                else if (trvReports.SelectedNode.Parent.Parent.Parent == null)
                    ddlFReports.ARxValue = trvReports.SelectedNode.Parent.Value;
                else if (trvReports.SelectedNode.Parent.Parent.Parent.Parent == null)
                    ddlFReports.ARxValue = trvReports.SelectedNode.Parent.Parent.Value;


            }

        }

        protected void btnSaveReportGroup_Click(object sender, EventArgs e)
        {
            // doSaveReportGroup sets CurrentTab to the group ID only when the save succeeds, so
            // after the lists are rebuilt the group filter and the tree return to that group.
            // After a failed save the previous CurrentTab is used.
            doSaveReportGroup();
            doLoadDdlReportGroups();
            ddlReportGroups.ARxValue = CurrentTab;
            doLoadChooseRGroups();
            doLoadTreeView();
        }

        protected void btnDeleteReportGroup_Click(object sender, EventArgs e)
        {
            // The form is cleared only after the delete, because doDeleteReportGroup reads the
            // group ID from txtReportGroupID.
            doDeleteReportGroup();
            doClearReportGroup();
            doLoadDdlReportGroups();
            doLoadTreeView();
        }

        protected void btnLoadReportGroup_Click(object sender, EventArgs e)
        {
            // Clearing CurrentTab means the rebuilt tree selects nothing. A real group choice also
            // loads that group into the form, which sets CurrentTab to it again.
            CurrentTab = "";
            mvMain.SetActiveView(mvReportGroups);
            if (ddlReportGroups.SelectedValue != "%" && ddlReportGroups.SelectedValue != "") doLoadReportGroup(ddlReportGroups.SelectedValue);
            doLoadTreeView();
            lblInfo.Text = "";
            lblReportInfo.Text = "";
            lblRFieldInfo.Text = "";
            lblRGroupInfo.Text = "";
            lblRSelectInfo.Text = "";
        }

        protected void btnSaveReport_Click(object sender, EventArgs e)
        {
            // The tree is rebuilt whether the save worked or not; a successful save has already
            // pointed CurrentTab at group|report.
            doSaveReport();
            doLoadTreeView();
        }

        protected void btnDeleteReport_Click(object sender, EventArgs e)
        {
            // The delete reads txtRReportID, so clearing the form has to come after it.
            doDeleteReport();
            doClearReport();
            doLoadTreeView();
        }
        protected void btnSaveReportSelect_Click(object sender, EventArgs e)
        {
            doSaveReportSelect();
            doLoadTreeView();
        }

        protected void btnDeleteReportSelect_Click(object sender, EventArgs e)
        {
            // Deletes by the report and table shown in the form, then clears it.
            doDeleteReportSelect();
            doClearReportSelect();
            doLoadTreeView();
        }

        protected void btnSaveReportField_Click(object sender, EventArgs e)
        {
            lblInfo.Text = "";
            doSaveReportField();
            doLoadTreeView();
        }

        protected void btnDeleteReportField_Click(object sender, EventArgs e)
        {
            // Deletes by the field ID and report shown in the form, then clears it.
            doDeleteReportField();
            doClearReportFields();
            doLoadTreeView();
        }

        protected void btnFExecuteSQL_Click(object sender, EventArgs e)
        {
            executeSQL();
        }

        protected void btnFile_Click(object sender, EventArgs e)
        {
            // Opens GetFile2.aspx in a 500x120 pop-up, naming txtFile in its query string.
            openNewWindow("GetFile2.aspx?co=" + "txtFile", "500", "120");
        }

        protected void btnExMapsConfigure_Click(object sender, EventArgs e)
        {
            // The column-map editor comes in two pages chosen by the reseller setting, each with
            // its own window size. Both get the current report and table name.
            if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.E2k)
            {
                openNewWindow("ExMapsConfigure.aspx?rep=" + ddlReports.SelectedValue + "&tab=" + txtTableName.Text, "830", "600");
            }
            else
            {
                openNewWindow("ExMapsConfigure2.aspx?rep=" + ddlReports.SelectedValue + "&tab=" + txtTableName.Text, "1000", "600");
            }
        }

        protected void btnSetAsDefault_Click(object sender, EventArgs e)
        {
            try
            {
                // Makes the report in the form the default of the group chosen in
                // ddlChooseRGroups; the tree is rebuilt so the new default shows in bold.
                dtSYReportGroup.DB_SetDefaultReport(ddlChooseRGroups.SelectedValue, txtRReportID.Text);
                lblReportInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblReportInfo.Text = "Ustawiono raport jako domyślny.";
                doLoadTreeView();
            }

            catch (Exception ex)
            {
                lblReportInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblReportInfo.Text = ex.Message;
            }
        }

        protected void btnFiltr_Click(object sender, EventArgs e)
        {
            // A new filter invalidates the remembered node, so the tree is rebuilt with nothing
            // selected.
            CurrentTab = "";
            doLoadTreeView();
        }
        #endregion

        #region Metody

        /// <summary>
        /// Saves the group from the form. An empty order becomes 0; text that double.Parse cannot
        /// read throws, and the catch shows the message in the group label.
        /// </summary>
        private void doSaveReportGroup()
        {
            try
            {
                dtSYReportGroup.DB_Update(txtReportGroupID.Text, txtReportGroupName.Text, "", txtOrderByClause.Text.Trim() == "" ? 0 : double.Parse(txtOrderByClause.Text), "", chkVisible.Checked, ddlDefaultReport.SelectedValue);
                lblRGroupInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblRGroupInfo.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_msgSaveGroupOk, "Zapisano dane.");
                CurrentTab = txtReportGroupID.Text;
            }
            catch (Exception ex)
            {
                lblRGroupInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblRGroupInfo.Text = ex.Message;

            }


        }

        /// <summary>
        /// Saves the report in one of two ways, depending on chkFileInDB. The type string is
        /// rebuilt from the checkboxes in the order R, T, E, P, X; for example report plus Excel
        /// gives "RE". An empty output type choice is derived from the template's extension: rpt
        /// and pdf give PDF, anything else gives XLS.
        /// </summary>
        private void doSaveReport()
        {
            string vOutputType = (ddlOutputType.ARxValue != null ? ddlOutputType.ARxValue.ToString() : "");
            string vReportType = "";
            if (chkTypeReport.Checked) vReportType += "R";
            if (chkTypeExportTXT.Checked) vReportType += "T";
            if (chkTypeExportExcel.Checked) vReportType += "E";
            if (chkTypeExportAcrobatReader.Checked) vReportType += "P";
            if (chkTypeExportXml.Checked) vReportType += "X";

            // Stored-file branch: a file must be chosen. The file row is linked to this report by
            // setting its table name to SYReports and its ID to the report ID, and both file IDs
            // are then saved on the report.
            if (chkFileInDB.Checked)
            {
                try
                {
                    // Stops before anything is written and tells the user to choose a template or
                    // clear the file-in-database option.
                    if (file.ARxValue == null || file.ARxValue.ToString() == "")
                    {
                        lblReportInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                        lblReportInfo.Text = "Wskaż plik szablonu lub odznacz 'Plik w bazie', jeśli nie chcesz go podawać.";
                        return;
                    }
                    dtSYFiles f = dtSYFiles.DB_GetByID2(file.ARxValue.ToString());
                    if (f != null)
                    {
                        f.F_TableName = "SYReports";
                        f.F_ID = txtRReportID.Text;
                        f.DB_Update2();
                        if (vOutputType == "")
                        {
                            // The extension is the text after the last dot. A name with no dot
                            // gives LastIndexOf -1, so the whole name is compared and the default
                            // XLS is used; for example "sales.rpt" gives PDF and "book.xlsx" gives
                            // XLS.
                            switch (f.F_FileName.Substring(f.F_FileName.LastIndexOf(".") + 1).ToLower())
                            {
                                case "rpt":
                                    vOutputType = "PDF";
                                    break;
                                case "pdf":
                                    vOutputType = "PDF";
                                    break;
                                default:
                                    vOutputType = "XLS";
                                    break;

                            }
                        }
                    }
                    // With no type box checked in this branch, the free-text type box is used
                    // instead. The path branch below saves an empty type string as it is.
                    if (vReportType == "") vReportType = txtReportType.Text;
                    dtSYReports.DB_Update(txtRReportID.Text, ddlChooseRGroups.SelectedValue, txtRReportName.Text, txtVisibilityFlags.Text, txtROrderByClause.Text.Trim() == "" ? 0 : double.Parse(txtROrderByClause.Text), txtRReportCaption.Text, chkRVisible.Checked, vReportType, txtDescAdmin.Text, txtDescUser.Text, ddlRConnType.SelectedValue, f.F_FileID, chkFileInDB.Checked, vOutputType, f.F_FileID2);
                    lblReportInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                    lblReportInfo.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_msgSaveReportOk, "Zapisano dane.");
                    // Points the tree at the saved report as group|report, using the group chosen
                    // in the form.
                    CurrentTab = ddlChooseRGroups.SelectedValue + "|" + txtRReportID.Text;

                }
                catch (Exception ex)
                {
                    lblReportInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                    lblReportInfo.Text = ex.Message;

                }

            }
            else
            {
                // Path branch: the template named in txtFile is copied into RPTPath under its own
                // file name, overwriting any file of that name. Any error in copying or in
                // deriving the output type is swallowed, so the report row is saved either way.
                try
                {
                    try
                    {
                        FileInfo f = new FileInfo(txtFile.Text);
                        f.CopyTo(mySettings.RPTPath + "\\" + Path.GetFileName(txtFile.Text), true);

                        if (vOutputType == "")
                        {
                            switch (txtFile.Text.Substring(txtFile.Text.LastIndexOf(".") + 1).ToLower())
                            {
                                case "rpt":
                                    vOutputType = "PDF";
                                    break;
                                case "pdf":
                                    vOutputType = "PDF";
                                    break;
                                default:
                                    vOutputType = "XLS";
                                    break;

                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // In this branch the report is saved with file ID 0 and a null second file ID,
                    // so it no longer points to any stored file.
                    dtSYReports.DB_Update(txtRReportID.Text, ddlChooseRGroups.SelectedValue, txtRReportName.Text, txtVisibilityFlags.Text, txtROrderByClause.Text.Trim() == "" ? 0 : double.Parse(txtROrderByClause.Text), txtRReportCaption.Text, chkRVisible.Checked, vReportType, txtDescAdmin.Text, txtDescUser.Text, ddlRConnType.SelectedValue, 0, chkFileInDB.Checked, vOutputType, null);
                    lblReportInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                    lblReportInfo.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_msgSaveReportOk, "Zapisano dane.");
                    CurrentTab = ddlChooseRGroups.SelectedValue + "|" + txtRReportID.Text;
                }
                catch (Exception ex)
                {
                    lblReportInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                    lblReportInfo.Text = ex.Message;

                }
            }
        }



        /// <summary>
        /// Saves a select in two steps. First its SQL is test-run, and any error is kept in err
        /// instead of stopping the save. Then the row is written, and the message says whether the
        /// SQL test failed.
        /// </summary>
        private void doSaveReportSelect()
        {
            string err = "";
            //Checking
            try
            {
                DataSet ds = new DataSet();
                string vStmt = txtSQLStmt.Text;

                // Each @ followed by letters, digits or underscores is a parameter name and is
                // replaced with NULL. The statement is then wrapped so that only its column shape
                // is checked: "SELECT x FROM t WHERE d > @From" becomes "SELECT TOP 0 * FROM
                // (SELECT x FROM t WHERE d > NULL) a".
                Regex regex = new Regex(@"[@]{1}[A-Za-z0-9_]{1,}");
                vStmt = regex.Replace(vStmt, "NULL");
                vStmt = "SELECT TOP 0 * FROM (" + vStmt + ") a";
                SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, vStmt, ds, new string[] { "t" });
            }
            catch (Exception bex)
            {
                err = bex.Message;
            }
            try
            {

                // int.Parse on the sheet, font size and order values throws on text that is not a
                // number; the outer catch shows that message and nothing is saved. Empty font size
                // and order become 0, and unset border choices are sent as "".
                dtSYReportSelects selects = dtSYReportSelects.DB_Update(ddlReports.SelectedValue, txtTableName.Text, txtSQLStmt.Text, txtHostFieldName.Text, int.Parse(ddlSheet.SelectedValue), chkGlobalSett.Checked, chkBLeft.Checked, chkBTop.Checked, chkBBottom.Checked, chkBRight.Checked, txtForeColor.Text, txtForeColorAlt.Text, txtFont.Text, txtFontSize.Text.Trim() == "" ? 0 : int.Parse(txtFontSize.Text), txtBGColor.Text, txtBGColorAlt.Text, txtSheetName.Text, ddlMainObject.SelectedValue, txtSelectOrderBy.Text.Trim() == "" ? 0 : int.Parse(txtSelectOrderBy.Text), chkDynamic.Checked, txtSeparator.Text, txtSDescription.Text, ddlBLeftWeight.ARxValue == null ? "" : ddlBLeftWeight.ARxValue.ToString(), ddlBTopWeight.ARxValue == null ? "" : ddlBTopWeight.ARxValue.ToString(), ddlBBottomWeight.ARxValue == null ? "" : ddlBBottomWeight.ARxValue.ToString(), ddlBRightWeight.ARxValue == null ? "" : ddlBRightWeight.ARxValue.ToString(), ddlBLeftLineStyle.ARxValue == null ? "" : ddlBLeftLineStyle.ARxValue.ToString(), ddlBTopLineStyle.ARxValue == null ? "" : ddlBTopLineStyle.ARxValue.ToString(), ddlBBottomLineStyle.ARxValue == null ? "" : ddlBBottomLineStyle.ARxValue.ToString(), ddlBRightLineStyle.ARxValue == null ? "" : ddlBRightLineStyle.ARxValue.ToString(), txtTextQuantifier.Text, chkSNoUsed.Checked, txtConditionWhere.Text, txtConditionReplace.Text);
                // The XML-map dialog link is rebuilt from the saved row's report and table.
                btnXmlMapsConfigure.ARxOnClick = "modal('XmlMapsConfigure.aspx?REP=" + selects.F_ReportID + "&TAB=" + selects.F_TableName + "', 800, 600);";
                if (err != "")
                {
                    lblRSelectInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                    lblRSelectInfo.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.RaportConfiguration_doSaveReportSelect_ErrorSaving, "Dane zapisano z błędem") + ": " + err;
                }
                else
                {
                    lblRSelectInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                    lblRSelectInfo.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_msgSaveSelectOk, "Zapisano dane.");
                }
                dtSYReports p = dtSYReports.DB_GetByID(ddlReports.SelectedValue);
                // Points CurrentTab at group|report|tnSelects|table so the rebuilt tree reselects
                // this select; a report that cannot be found gives an empty group part.
                CurrentTab = (p == null ? "" : p.F_ReportGroupID) + "|" + ddlReports.SelectedValue + "|tnSelects|" + txtTableName.Text;
                // The table list is rebuilt so that a newly added table appears. Setting the saved
                // main object may fail when its value is not in the list, and that failure is
                // ignored.
                doLoadDdlMainObject();
                try
                {
                    ddlMainObject.SelectedValue = selects.F_MainObject;
                }
                catch (Exception)
                {
                }

                // The column-map row is shown again only for reports whose XLS panel is visible,
                // since a new select now exists to map.
                if (trPupXLSPanel.Visible) trExMapsConfigure.Visible = true;
            }
            catch (Exception ex)
            {
                lblRSelectInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblRSelectInfo.Text = ex.Message;

            }
        }

        /// <summary>
        /// Saves the field from the form. An empty order becomes 0, and the zero and empty
        /// arguments fill columns this form does not edit. On success CurrentTab becomes
        /// group|report|tnFields|field.
        /// </summary>
        private void doSaveReportField()
        {
            try
            {
                dtSYReportFields.DB_Update(ddlFReports.SelectedValue, txtFFieldID.Text, txtFCaption.Text, ddlFFieldType.SelectedValue, txtFRowSQL.Text, chkFAllowEmpty.Checked, "", (txtFOrderByClause.Text.Trim() == "" ? 0 : double.Parse(txtFOrderByClause.Text)), 0, 0, ddlFSQLFieldToDisp.SelectedValue, ddlFSQLFieldToKey.SelectedValue, txtFHostFieldName.Text, txtFDefaultValue.Text, 0, chkFNoUsed.Checked, txtFDescription.Text, chkFAutoPostback.Checked);
                lblRFieldInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblRFieldInfo.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_msgSaveFieldOk, "Zapisano dane.");

                dtSYReports p = dtSYReports.DB_GetByID(ddlFReports.SelectedValue);
                CurrentTab = (p == null ? "" : p.F_ReportGroupID) + "|" + ddlFReports.SelectedValue + "|tnFields|" + txtFFieldID.Text;

            }
            catch (Exception ex)
            {
                lblRFieldInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblRFieldInfo.Text = ex.Message;

            }
        }

        /// <summary>
        /// Removes the group, then moves its reports to no group by clearing their group ID one by
        /// one. The reports are fetched with the current filter text, as in the tree.
        /// </summary>
        private void doDeleteReportGroup()
        {
            try
            {
                dtSYReportGroup.DB_Remove(txtReportGroupID.Text);
                dtSYReports[] list = dtSYReports.DB_GetByReportGroupID(txtReportGroupID.Text, txtFiltr.Text);
                for (int i = 0; i < list.Length; i++)
                {
                    list[i].F_ReportGroupID = "";
                    list[i].DB_Update();
                }


                lblRGroupInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblRGroupInfo.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_msgDeleteGroupOk, "Usunięto dane.");

            }
            catch (Exception ex)
            {
                lblRGroupInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblRGroupInfo.Text = ex.Message;

            }
        }

        /// <summary>
        /// Removes a report together with what hangs off it, in this order: its stored template
        /// file (only if the report row is found), its column maps, its selects, its fields and
        /// finally the report row. The first failure stops the sequence and its message is shown.
        /// </summary>
        private void doDeleteReport()
        {
            try
            {
                dtSYReports report = dtSYReports.DB_GetByID(txtRReportID.Text);
                if (report != null)
                {
                    dtSYFiles.DB_Remove(report.F_RptFileID);
                } dtSYExMaps.DB_RemoveByRepID(txtRReportID.Text);
                dtSYReportSelects.DB_RemoveByReportID(txtRReportID.Text);
                dtSYReportFields.DB_RemoveByReportID(txtRReportID.Text);
                dtSYReports.DB_Remove(txtRReportID.Text);

                lblReportInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblReportInfo.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_msgDeleteReportOk, "Usunięto dane.");

            }
            catch (Exception ex)
            {
                lblReportInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblReportInfo.Text = ex.Message;

            }
        }

        private void doDeleteReportSelect()
        {
            try
            {
                // Column maps of the select are removed before the select itself, both keyed by
                // report ID and table name.
                dtSYExMaps.DB_RemoveByRepIDTabName(ddlReports.SelectedValue, txtTableName.Text);

                dtSYReportSelects.DB_Remove(ddlReports.SelectedValue, txtTableName.Text);


                lblRSelectInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblRSelectInfo.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_msgDeleteSelectOk, "Usunięto dane.");

            }
            catch (Exception ex)
            {
                lblRSelectInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblRSelectInfo.Text = ex.Message;

            }
        }

        private void doDeleteReportField()
        {
            try
            {
                // Unlike the other deletes, neither branch sets the label colour, so the label
                // keeps whatever colour it had before.
                dtSYReportFields.DB_Remove(txtFFieldID.Text, ddlFReports.SelectedValue);
                lblRFieldInfo.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.platnosci_reportGroups_msgDeleteFieldOk, "Usunięto dane.");

            }
            catch (Exception ex)
            {
                lblRFieldInfo.Text = ex.Message;

            }
        }

        private void doClearReportGroup()
        {
            txtReportGroupID.Text = "";
            txtReportGroupName.Text = "";
            txtOrderByClause.Text = "";
            // A new group starts out visible.
            chkVisible.Checked = true;
        }

        /// <summary>
        /// Resets the report form to its new-report state: visible, no types, and file-in-database
        /// mode with the stored-file picker shown, matching the checked branch of
        /// chkFileInDB_CheckedChanged.
        /// </summary>
        private void doClearReport()
        {
            txtRReportID.Text = "";
            txtRReportName.Text = "";
            txtRReportCaption.Text = "";
            txtROrderByClause.Text = "";
            chkRVisible.Checked = true;
            chkTypeExportAcrobatReader.Checked = false;
            chkTypeExportExcel.Checked = false;
            chkTypeExportTXT.Checked = false;
            chkTypeExportXml.Checked = false;
            chkTypeReport.Checked = false;
            txtVisibilityFlags.Text = "";
            txtReportType.Text = "";
            txtDescAdmin.Text = "";
            txtDescUser.Text = "";
            file.ARxValue = 0;
            chkFileInDB.Enabled = true;
            chkFileInDB.Checked = true;
            file.Visible = true;
            txtFile.Visible = false;
            btnFile.Visible = false;
            ddlOutputType.SelectedIndex = 0;
        }

        private void doClearReportSelect()
        {
            txtTableName.Text = "";
            txtSQLStmt.Text = "";
            ddlSheet.SelectedIndex = 0;
            chkGlobalSett.Checked = false;
            chkBLeft.Checked = false;
            chkBRight.Checked = false;
            chkBTop.Checked = false;
            chkBBottom.Checked = false;
            txtForeColor.Text = "";
            txtForeColorAlt.Text = "";
            txtFont.Text = "";
            txtFontSize.Text = "";
            txtBGColor.Text = "";
            txtBGColorAlt.Text = "";
            chkDynamic.Checked = false;
            txtSeparator.Text = "";

            // All type-dependent rows are hidden until IsPlnXLSVisible shows the ones for the
            // report's output type.
            trPupXLSPanel.Visible = false;
            trSheet.Visible = false;
            trMainObject.Visible = false;
            plnRSelectTXT.Visible = false;
            trExMapsConfigure.Visible = false;
            trXmlMapsConfigure.Visible = false;
            trHostFieldName.Visible = false;

            txtHostFieldName.Text = "";
            txtSheetName.Text = "";
            txtSelectOrderBy.Text = "";
            txtSDescription.Text = "";
            ddlBRightWeight.SelectedIndex = 0;
            ddlBTopWeight.SelectedIndex = 0;
            ddlBLeftWeight.SelectedIndex = 0;
            ddlBBottomWeight.SelectedIndex = 0;
            ddlBRightLineStyle.SelectedIndex = 0;
            ddlBTopLineStyle.SelectedIndex = 0;
            ddlBLeftLineStyle.SelectedIndex = 0;
            ddlBBottomLineStyle.SelectedIndex = 0;
            txtTextQuantifier.Text = "";
            chkSNoUsed.Checked = false;

            txtConditionWhere.Text = "";
            txtConditionReplace.Text = "";

        }

        private void doClearReportFields()
        {
            txtFFieldID.Text = "";
            txtFCaption.Text = "";
            txtFDefaultValue.Text = "";
            txtFHostFieldName.Text = "";
            txtFOrderByClause.Text = "";
            txtFRowSQL.Text = "";
            chkFAllowEmpty.Checked = false;
            chkFNoUsed.Checked = false;
            ddlFSQLFieldToDisp.Items.Clear();
            ddlFSQLFieldToKey.Items.Clear();
            // Rebuilding the report list also drops its previous selection.
            doLoadDdlFReports();
            txtFDescription.Text = "";
            chkFAutoPostback.Checked = false;
        }

        #endregion





        #region Events
        /// <summary>
        /// Runs on a tree click, and directly from doSelectReport. It clears all messages,
        /// collapses the tree and decides by node depth what the node is: group (0), report (1),
        /// branch header (2) or select or field (3). It then stores the node's path in CurrentTab,
        /// opens the matching view and loads it. Finally it expands the path back down to the node.
        /// </summary>
        protected void trvReports_SelectedNodeChanged(object sender, EventArgs e)
        {
            lblReportInfo.Text = "";
            lblRGroupInfo.Text = "";
            lblInfo.Text = "";
            lblRFieldInfo.Text = "";
            lblRSelectInfo.Text = "";

            // Collapsing first means only the path to the new selection stays open after
            // expandParents.
            trvReports.CollapseAll();

            if (trvReports.SelectedNode.Parent == null)
            {

                CurrentTab = trvReports.SelectedNode.Value;

                mvMain.SetActiveView(mvReportGroups);
                // The group is loaded before its reports because doLoadReportGroup fills
                // ddlDefaultReport, whose value doLoadChilds uses to mark the default report in
                // bold.
                doLoadReportGroup(CurrentTab);
                doLoadChilds((ARxTreeNode)trvReports.SelectedNode, ddlDefaultReport.ARxValue == null ? "" : ddlDefaultReport.ARxValue.ToString());

            }
            else if (trvReports.SelectedNode.Parent.Parent == null)
            {
                CurrentTab = trvReports.SelectedNode.Parent.Value + "|" + trvReports.SelectedNode.Value;
                mvMain.SetActiveView(mvReports);
                doLoadReport();
                // The report's select and filter branches are rebuilt, so rows added elsewhere
                // appear under it.
                doLoadRepChilds((ARxTreeNode)trvReports.SelectedNode);
            }
            else if (trvReports.SelectedNode.Parent.Parent.Parent == null)
            {
                // A branch header only updates CurrentTab; the active view and form stay as they
                // were.
                CurrentTab = trvReports.SelectedNode.Parent.Parent.Value + "|" + trvReports.SelectedNode.Parent.Value + "|" + trvReports.SelectedNode.Value;


            }
            else if (trvReports.SelectedNode.Parent.Parent.Parent.Parent == null)
            {
                // For a select or field node CurrentTab becomes its full four-part path, for
                // example "G1|R5|tnFields|F2". The header value then decides between the select
                // view and the field view.
                CurrentTab = trvReports.SelectedNode.Parent.Parent.Parent.Value + "|" + trvReports.SelectedNode.Parent.Parent.Value + "|" + trvReports.SelectedNode.Parent.Value + "|" + trvReports.SelectedNode.Value;

                if (trvReports.SelectedNode.Parent.Value.EndsWith("tnSelects"))
                {
                    mvMain.SetActiveView(mvReportSelects);
                    doLoadReportSelect();
                }
                else if (trvReports.SelectedNode.Parent.Value.EndsWith("tnFields"))
                {
                    mvMain.SetActiveView(mvReportFields);
                    // The column lists are emptied so that a field with no row SQL does not keep
                    // the columns of the field shown before.
                    ddlFSQLFieldToDisp.Items.Clear();
                    ddlFSQLFieldToKey.Items.Clear();
                    doLoadReportField();
                }
            }

            expandParents(trvReports.SelectedNode);
        }

        /// <summary>
        /// Expands tn and, recursively, each parent up to the root; a null node does nothing.
        /// </summary>
        private void expandParents(TreeNode tn)
        {
            if (tn != null)
            {
                tn.Expand();
                if (tn.Parent != null)
                {
                    expandParents(tn.Parent);
                }
            }



        }

        /// <summary>
        /// Runs the field's row SQL from txtFRowSQL and lists the columns of its first result table
        /// in both the display and the key column lists. Any error from the query goes to lblInfo
        /// and leaves both lists empty.
        /// </summary>
        private void executeSQL()
        {
            ddlFSQLFieldToDisp.Items.Clear();
            ddlFSQLFieldToKey.Items.Clear();
            lblInfo.Text = "";
            DataSet ds = new DataSet();
            try
            {
                SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, txtFRowSQL.Text, ds, new string[] { "t" });

                for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
                {

                    ddlFSQLFieldToDisp.Items.Add(new ListItem(ds.Tables[0].Columns[i].ColumnName.ToString(), ds.Tables[0].Columns[i].ColumnName.ToString()));
                    ddlFSQLFieldToKey.Items.Add(new ListItem(ds.Tables[0].Columns[i].ColumnName.ToString(), ds.Tables[0].Columns[i].ColumnName.ToString()));


                }
            }
            catch (Exception ex)
            {
                lblInfo.Text = ex.Message;

            }






        }



        /// <summary>
        /// Fills the report ID, name, output type and type text from the chosen template's file
        /// name.
        /// </summary>
        protected void btnLoadDefault_Click(object sender, EventArgs e)
        {
            if (chkFileInDB.Checked)
            {
                // In stored-file mode the ID and name are the text before the first dot and the
                // type is the text after the last dot, so "Sales.Q1.rpt" gives ID "Sales" and type
                // "rpt".
                dtSYFiles f = dtSYFiles.DB_GetByID2(file.ARxValue.ToString());

                if (f != null)
                {
                    txtRReportID.Text = f.F_FileName.Substring(0, f.F_FileName.IndexOf("."));
                    txtRReportName.Text = f.F_FileName.Substring(0, f.F_FileName.IndexOf("."));
                    setOutputType(f.F_FileName.Substring(f.F_FileName.LastIndexOf(".") + 1));
                    txtReportType.Text = f.F_FileName.Substring(f.F_FileName.LastIndexOf(".") + 1);
                }
            }
            else
            {
                // In path mode the ID and name are the text between the last backslash and the
                // last dot, so a path ending in "\Sales.Q1.rpt" gives "Sales.Q1". This is longer
                // than in stored-file mode.
                txtRReportID.Text = txtFile.Text.Substring(txtFile.Text.LastIndexOf("\\") + 1, txtFile.Text.LastIndexOf(".") - txtFile.Text.LastIndexOf("\\") - 1);
                txtRReportName.Text = txtFile.Text.Substring(txtFile.Text.LastIndexOf("\\") + 1, txtFile.Text.LastIndexOf(".") - txtFile.Text.LastIndexOf("\\") - 1);
                setOutputType(txtFile.Text.Substring(txtFile.Text.LastIndexOf(".") + 1));
                txtReportType.Text = txtFile.Text.Substring(txtFile.Text.LastIndexOf(".") + 1);

            }


        }

        /// <summary>
        /// Maps an extension to an output type: rpt and pdf give PDF, txt gives TXT, anything else
        /// XLS. The choice is locked afterwards; btnReports_Click unlocks it again for a new
        /// report.
        /// </summary>
        private void setOutputType(string vExt)
        {
            switch (vExt.ToLower())
            {
                case "rpt":
                    ddlOutputType.ARxValue = ("PDF");
                    break;
                case "pdf":
                    ddlOutputType.ARxValue = ("PDF");
                    break;
                case "txt":
                    ddlOutputType.ARxValue = ("TXT");
                    break;
                default:
                    ddlOutputType.ARxValue = ("XLS");
                    break;

            }
            ddlOutputType.Enabled = false;

        }


        /// <summary>
        /// Switches the template input: the stored-file picker when checked, the path text box with
        /// its browse button otherwise. doLoadReport and doClearReport rely on this for their
        /// display state.
        /// </summary>
        protected void chkFileInDB_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFileInDB.Checked)
            {
                file.Visible = true;
                txtFile.Visible = false;
                btnFile.Visible = false;
            }
            else
            {
                file.Visible = false;
                txtFile.Visible = true;
                btnFile.Visible = true;
            }
        }

        /// <summary>
        /// Registers a startup script that opens url in a centred, scrollable and resizable window.
        /// The one-millisecond timeout defers the open until the page has loaded. Width 800 on a
        /// 1920-pixel screen gives left = (1920-800)/2 = 560. A size of "0" makes the window take
        /// the full screen width or height.
        /// </summary>
        private void openNewWindow(string url, string width, string height)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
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
            // url goes into a single-quoted script string, so it must not contain an apostrophe.
            sb.AppendLine("win=window.open('" + url + "','',settings); }");
            ScriptManager.RegisterStartupScript(this, this.GetType(), "newWindow", sb.ToString(), true);
        }

        /// <summary>
        /// Creates filter fields from a stored template's parameters. The template bytes are
        /// written into a new folder under RPTPath, named with a fresh GUID so concurrent runs do
        /// not share a file. createReportFields reads that copy, and the file and folder are then
        /// deleted. Only files ending in "rpt" are handled; others do nothing.
        /// </summary>
        protected void btnCreateDefaultFields_Click(object sender, EventArgs e)
        {


            //open Crystal file from Database
            dtSYFiles f = dtSYFiles.DB_GetByID2(file.ARxValue.ToString());
            if (f != null && f.F_FileName.Substring(f.F_FileName.LastIndexOf(".") + 1).ToLower() == "rpt")
            {
                Guid g = Guid.NewGuid();
                String subPath = g.ToString();
                DirectoryInfo di = new DirectoryInfo(mySettings.RPTPath + "\\" + subPath + "\\");
                if (!di.Exists)
                {
                    di.Create();
                }
                FileInfo fi = new FileInfo(mySettings.RPTPath + "\\" + subPath + "\\" + f.F_FileName);

                FileStream fs = fi.OpenWrite();
                byte[] data = f.F_img;
                fs.Write(f.F_img, 0, data.Length);
                fs.Close();
                //create report fields
                createReportFields(fi.FullName);


                //drop crystal file
                fi.Delete();
                di.Delete();
            }
        }

        /// <summary>
        /// Creates one filter field for each parameter of the template at path, under the report ID
        /// in txtRReportID. A default value split by ";" into more than one entry becomes a
        /// drop-down field ("C") fed by a UNION of literals; otherwise the field is a text field
        /// ("T"). The first entry is always the field's default value.
        /// </summary>
        private void createReportFields(string path)
        {
            Bramero.Crystal.Reports.Report r = new Bramero.Crystal.Reports.Report();
            r.FilePath = path;

            try
            {

                Bramero.Crystal.Reports.Report.Param[] params2 = r.GetParameterNames();
                foreach (Bramero.Crystal.Reports.Report.Param p in params2)
                {
                    string ErSQL = "";
                    string HostFN = "";
                    string Def = "";
                    string FType = "T";
                    string[] rescol = null;
                    string Er = "";
                    if (!(p.DefaultValue == null))
                    {
                        // Empty entries are dropped, so "A;;B" gives the two entries A and B.
                        rescol = p.DefaultValue.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                        Er = rescol.Length > 0 ? rescol[0] : "";
                        if (rescol.Length > 1)
                        {

                            HostFN = "col1";
                            Def = "col1";
                            FType = "C";
                            for (int i = 0; i < rescol.Length; i++)
                            {
                                // Builds one SELECT for each entry, joined by UNION, all under the
                                // column name col1, with apostrophes doubled. "A;B" gives "SELECT
                                // 'A' col1 UNION SELECT 'B' col1 ", and col1 then serves as both
                                // the display and the key column.
                                ErSQL += (i + 1) == rescol.Length ? ("SELECT '" + rescol[i].Replace("'", "''") + "' col1 ") : ("SELECT '" + rescol[i].Replace("'", "''") + "' col1 UNION ");
                            }
                            try
                            {
                                // The list query is run once as a check; if it fails, the field
                                // falls back to a plain text field with no SQL.
                                SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL, CommandType.Text, ErSQL);
                            }
                            catch (Exception)
                            {
                                ErSQL = "";
                                HostFN = "";
                                Def = "";
                                FType = "T";

                            }

                        }
                    }
                    // Def and HostFN go into the display and key column slots, the same positions
                    // doSaveReportField fills from its two column lists, and Er goes into the
                    // default-value slot.
                    dtSYReportFields.DB_Update(txtRReportID.Text, p.ParamFieldName, p.ParamPrompt, FType, ErSQL, false, "", 0, 0, 0, Def, HostFN, "", Er, 0, false, "", false);

                }
            }
            catch (Exception)
            {
                // Exceptions are rethrown to btnCreateDefaultFields_Click, which does not catch
                // them.
                throw;

            }
        }

        protected void ddlReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A report change only refreshes the type-dependent rows; the main-object list is not
            // rebuilt here.
            IsPlnXLSVisible(ddlReports.SelectedValue);
        }

        /// <summary>
        /// Shows the rows of the select form that fit the report's output type. XLS shows the XLS
        /// panel, sheet, main object and column-map rows. TXT shows only the text panel. XML shows
        /// sheet, main object, XML-map and host-field rows. PDF and any other value hide them all.
        /// An unknown report ID leaves the rows as they are.
        /// </summary>
        private void IsPlnXLSVisible(string vReportID)
        {
            dtSYReports r = dtSYReports.DB_GetByID(vReportID);
            if (r != null)
            {


                switch (r.F_OutputType)
                {
                    case "XLS":
                        {
                            trPupXLSPanel.Visible = true;
                            trSheet.Visible = true;
                            trMainObject.Visible = true;
                            trExMapsConfigure.Visible = true;
                            plnRSelectTXT.Visible = false;
                            trXmlMapsConfigure.Visible = false;
                            trHostFieldName.Visible = false;

                            break;
                        }
                    case "TXT":
                        {
                            trPupXLSPanel.Visible = false;
                            trSheet.Visible = false;
                            trMainObject.Visible = false;
                            trExMapsConfigure.Visible = false;
                            plnRSelectTXT.Visible = true;
                            trXmlMapsConfigure.Visible = false;
                            trHostFieldName.Visible = false;
                            break;
                        }
                    case "XML":
                        {
                            trPupXLSPanel.Visible = false;
                            trSheet.Visible = true;
                            trMainObject.Visible = true;
                            trExMapsConfigure.Visible = false;
                            plnRSelectTXT.Visible = false;
                            trXmlMapsConfigure.Visible = true;
                            trHostFieldName.Visible = true;
                            break;
                        }
                    case "PDF":
                        {
                            trPupXLSPanel.Visible = false;
                            trSheet.Visible = false;
                            trMainObject.Visible = false;
                            trExMapsConfigure.Visible = false;
                            plnRSelectTXT.Visible = false;
                            trXmlMapsConfigure.Visible = false;
                            trHostFieldName.Visible = false;
                            break;
                        }
                    default:
                        {
                            trPupXLSPanel.Visible = false;
                            trSheet.Visible = false;
                            trMainObject.Visible = false;
                            trExMapsConfigure.Visible = false;
                            plnRSelectTXT.Visible = false;
                            trXmlMapsConfigure.Visible = false;
                            trHostFieldName.Visible = false;
                            break;
                        }
                }
            }

        }
        #endregion
    }
}
