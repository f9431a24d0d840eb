/*
 * Lets an administrator compose the link text for a menu entry in txtFormTypeCust and, on first
 * load, rebuild the editor state from an existing link passed in the DATA query parameter. The
 * target page chosen in ddlFormType picks a view in mvMain and fills the drop-downs that view
 * needs from dtVS_Tabs, dtVS_Forms and dtSYDocListSQL. creLink or createMainListLink then writes
 * the link from the current selections. doLoadLink works in the other direction: it splits the
 * decoded link into the qss array, which getQSValue reads, and selects the matching type, view and
 * items. List links nest a second target inside their RED parameter and write its inner separators
 * as %26 so they stay part of that value. The other handlers rebuild the link from the drop-downs,
 * except chkResetSession_CheckedChanged, which edits the current text in place.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Base.BaseClass;
using Bramero.Base.Data;
using Bramero.Vision.Lib.Data;
using Bramero.Base.Controls;

namespace Bramero.Vision {
    public partial class MenuLinkCreator : VisionAdminBasePage {
        /// <summary>
        /// Page_Load()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e) {
            //---------------------------------------
            if (mySettings.APP_TYPE == mySettings.eAppType.eAdministration) {
                // In the administration build only members of the configured admin group may use
                // the page. Response.Redirect with just a URL ends the current response, so
                // nothing below runs for other users.
                if (LoginUser.GroupID != mySettings.AdminGroupID) {
                    Response.Redirect("AccessDenied.aspx");
                }
            }
            // On postbacks nothing here runs, so the drop-downs are not refilled and the event
            // handlers work on the items they already hold.
            if (!IsPostBack) {
                // doTranslate also fills ddlFormType and ddlRedType, so it must come before the
                // change handler, which reads ddlFormType.SelectedValue.
                doTranslate();
                // Called directly with null arguments to show the view and build a link for the
                // first entry of ddlFormType, which is "Tabs3.aspx" when nothing is selected yet.
                // The handler does not use its arguments.
                ddlFormType_SelectedIndexChanged(null, null);
                // Runs last so that a link passed in DATA overrides the default selection and link
                // made just above; without DATA it changes nothing.
                doLoadLink();
            }
        }

        /// <summary>
        /// doTranslate()
        /// </summary>
        private void doTranslate() {
            // The two type lists are filled here because their captions also come from the
            // translated admin messages.
            doLoadDdlFormType();
            doLoadDdlRedType();
            //---------------------------------------
            btnCancel.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._773_Anuluj, btnCancel.Text);
            btnTabConfigure.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._989_Konfiguruj, btnTabConfigure.Text);
            btnAutoCreate.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._990_Automatyczne_tworzenie_formatki, btnAutoCreate.Text);
            btnAdmin.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._991_Administracja, btnAdmin.Text);
            ibtFormsRefresh.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._1003_Odswiez, ibtFormsRefresh.ToolTip);
            ibtTabGroupsNRefresh.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._1004_Odswiez, ibtTabGroupsNRefresh.ToolTip);
            chkResetSession.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._1006_Reset_sesji, chkResetSession.Text);
            //---------------------------------------
            lblFormType.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._751_Wybierz_typ, "Wybierz typ:");
            lblTabs.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._758_Wybierz_zakladke, "Domyślna zakładka:");
            lblForms.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._759_Wybierz_formatke, "Wybierz formatkę:");
            lblLightLists.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._760_Wybierz_liste, "Wybierz listę:");
            lblRedType.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._761_Wybierz_typ, "Wybierz typ:");
            lblLTabs.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._766_Wybierz_zakladke, "Wybierz zakładkę:");
            lblListTabGroups.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._767_Wybierz_grupe, "Wybierz grupę:");
            lblListTabs.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._768_Wybierz_zakladke, "Wybierz zakładkę:");
            lblListForms.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._769_Wybierz_formatke, "Wybierz formatkę:");
            lblTabGroupsN.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._770_Wybierz_grupe, "Wybierz grupę:");
            lblTabsN.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._771_Wybierz_zakladke, "Wybierz zakładkę:");
        }

        /// <summary>
        /// ddlFormType_SelectedIndexChanged()
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        protected void ddlFormType_SelectedIndexChanged(object s, EventArgs e) {
            // The value switched on is the whole target string of the entry, so
            // "Tabs.aspx?MID=&TAB=" reaches its own case rather than the "Tabs.aspx" case. The
            // empty last entry matches no case and leaves the view and link as they were.
            switch (ddlFormType.SelectedValue) {
                case "Tabs.aspx": {
                        mvMain.SetActiveView(vTabs);
                        doLoadDdlTabs();
                        creLink();
                        break;
                    }
                // Tabs2.aspx and Tabs3.aspx share the vTabs2 view and its group and tab lists;
                // creLink differs only in the page name it writes.
                case "Tabs2.aspx": {
                        mvMain.SetActiveView(vTabs2);
                        doLoadDdlTabGroupsNew();
                        creLink();
                        break;
                    }
                case "Tabs3.aspx": {
                        mvMain.SetActiveView(vTabs2);
                        doLoadDdlTabGroupsNew();
                        creLink();
                        break;
                    }
                // Every simple-form style target (this one, TabC, TabH and the three popup pages)
                // shows vSimpleForm with ddlForms, and creLink decides the link format per page.
                case "Tabs.aspx?MID=&TAB=": {
                        mvMain.SetActiveView(vSimpleForm);
                        doLoadDdlForms();
                        creLink();
                        break;
                    }
                case "LogOff.aspx": {
                        mvMain.SetActiveView(vLogOff);
                        creLink();
                        break;
                    }
                // The list target needs all four list drop-downs filled before createMainListLink
                // reads them, and it calls that builder directly.
                case "MainList.aspx": {
                        mvMain.SetActiveView(vMainList);
                        doLoadDdlLightLists();
                        doLoadDdlLTabs();
                        doLoadDdlListTabGroups();
                        doLoadDdlListForms();
                        createMainListLink();
                        break;
                    }
                case "UserReports.aspx": {
                        mvMain.SetActiveView(vUserReports);
                        creLink();
                        break;
                    }
                case "TabC.aspx": {
                        mvMain.SetActiveView(vSimpleForm);
                        doLoadDdlForms();
                        creLink();
                        break;
                    }
                case "TabH.aspx": {
                        mvMain.SetActiveView(vSimpleForm);
                        doLoadDdlForms();
                        creLink();
                        break;
                    }
                case "SimpleForm.aspx": {
                        mvMain.SetActiveView(vSimpleForm);
                        doLoadDdlForms();
                        creLink();
                        break;
                    }
                case "SimpleFormCalendar.aspx": {
                        mvMain.SetActiveView(vSimpleForm);
                        doLoadDdlForms();
                        creLink();
                        break;
                    }
                case "SimpleFormScheduler.aspx": {
                        mvMain.SetActiveView(vSimpleForm);
                        doLoadDdlForms();
                        creLink();
                        break;
                    }
            }
        }

        /// <summary>
        /// doLoadDdlFormType()
        /// </summary>
        private void doLoadDdlFormType() {
            // Each value serves as a case label in ddlFormType_SelectedIndexChanged and creLink
            // and as the page name doLoadLink matches, so a new entry needs matching cases in all
            // three.
            ddlFormType.Items.Clear();
            // Tabs3.aspx is listed first, so it is the default type on a first load without DATA.
            ddlFormType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._1182_Formatka_z_zakladkami_3, "Formatka z zakładkami 3"), "Tabs3.aspx"));
            ddlFormType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._762_Formatka_z_zakladkami, "Formatka z zakładkami"), "Tabs.aspx"));
            ddlFormType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._762_Formatka_z_zakladkami, "Formatka z zakładkami 2"), "Tabs2.aspx"));
            // Here the inner parameters use a plain '&', because this link is the whole menu link,
            // unlike the %26 form used in ddlRedType.
            ddlFormType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._754_Formatka_bez_zakladek, "Formatka bez zakładek"), "Tabs.aspx?MID=&TAB="));
            ddlFormType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._755_Wylogowanie, "Wylogowanie"), "LogOff.aspx"));
            ddlFormType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._757_Raporty_uzytkownika, "Raporty użytkownika"), "UserReports.aspx"));
            ddlFormType.Items.Add(new ListItem("Popup", "SimpleForm.aspx"));
            ddlFormType.Items.Add(new ListItem("Kalendarz", "TabC.aspx"));
            ddlFormType.Items.Add(new ListItem("Scheduler", "TabH.aspx"));
            ddlFormType.Items.Add(new ListItem("Popup Calendar", "SimpleFormCalendar.aspx"));
            ddlFormType.Items.Add(new ListItem("Popup Scheduler", "SimpleFormScheduler.aspx"));
            ddlFormType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._760_Wybierz_liste, "Lista"), "MainList.aspx"));
            // A blank entry that matches no case in either switch.
            ddlFormType.Items.Add(new ListItem("", ""));
        }

        /// <summary>
        /// doLoadDdlRedType()
        /// </summary>
        private void doLoadDdlRedType() {
            // These are the targets a list row can open; createMainListLink appends the chosen
            // value after "RED=/" inside a MainList.aspx link.
            ddlRedType.Items.Clear();
            ddlRedType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._762_Formatka_z_zakladkami, "Formatka z zakładkami"), "Tabs.aspx"));
            // %26 is the URL-encoded '&', so MID and TAB stay inside the RED value instead of
            // becoming parameters of MainList.aspx itself. createMainListLink and doLoadLink
            // compare against this exact string.
            ddlRedType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._764_Formatka_bez_zakladek, "Formatka bez zakładek"), "Tabs.aspx?MID=%26TAB="));
            ddlRedType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._762_Formatka_z_zakladkami, "Formatka z zakładkami 2"), "Tabs2.aspx"));
            // Report.aspx and the three entries below have no case of their own in
            // createMainListLink and fall to its default branch, which adds no target parameters.
            ddlRedType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._765_Grupa_raportow, "Grupa raportów"), "Report.aspx"));
            ddlRedType.Items.Add(new ListItem("Popup", "SimpleForm.aspx"));
            ddlRedType.Items.Add(new ListItem("Kalendarz", "TabC.aspx"));
            ddlRedType.Items.Add(new ListItem("Scheduler", "TabH.aspx"));
        }

        /// <summary>
        /// doLoadLink()
        /// </summary>
        private void doLoadLink() {
            try {
                // Without a DATA parameter, or with an empty one, the page keeps the default link
                // built in Page_Load.
                if (Request.QueryString["DATA"] != null && Request.QueryString["DATA"] != "") {
                    // Request.QueryString already returns a decoded value, and this decodes it a
                    // second time.
                    string actLink = HttpUtility.UrlDecode(Request.QueryString["DATA"].ToString());

                    // IndexOf returns -1 when there is no '?', so the +1 makes the whole link be
                    // treated as parameters.
                    string actParams = actLink.Substring(actLink.IndexOf("?") + 1);
                    //-------------------------------------------------
                    string[] arrParams = actParams.Split('&');
                    // Reset before each parse. The field belongs to this request's page instance,
                    // so it holds data only during a first load that carries DATA.
                    qss = new sQS[0];
                    // Example: "/SimpleForm.aspx?FID=12|800|600" gives one entry with QSName
                    // "FID", QSValue "12", WinWidth "800" and WinHeight "600".
                    // "/Tabs.aspx?MID=3&TAB=A&" gives MID and TAB, and the empty part after the
                    // last '&' is skipped.
                    for(int i = 0; i < arrParams.Length; i++) {
                        if(arrParams[i] != "") {
                            sQS qs = new sQS();
                            // Only the text between the first and second '=' becomes the value. A
                            // part with no '=' throws here, and the outer catch ends the whole
                            // restore.
                            qs.QSName = arrParams[i].Split('=')[0];
                            // The pipe form is what creLink writes for popup pages. It needs three
                            // pipe-separated fields; with only two, reading the height throws.
                            if(arrParams[i].Split('=')[1].Contains("|")) {
                                qs.QSValue = arrParams[i].Split('=')[1].Split('|')[0];
                                qs.WinWidth = arrParams[i].Split('=')[1].Split('|')[1];
                                qs.WinHeight = arrParams[i].Split('=')[1].Split('|')[2];
                            } else {
                                qs.QSValue = arrParams[i].Split('=')[1];
                            }
                            // The array grows by one slot per parameter and keeps the link's
                            // order, which matters for getQSValue's first-match rule.
                            Array.Resize(ref qss, qss.Length + 1);
                            qss[qss.Length - 1] = qs;
                        }
                    }
                    //-------------------------------------------------
                    txtFormTypeCust.Text = actLink;
                    // Either the plain or the %26-encoded reset flag ticks the box, so both
                    // top-level links and links with a nested list target are recognized.
                    if(actLink.Contains("&R=1") || actLink.Contains("%26R=1")) {
                        chkResetSession.Checked = true;
                    } else {
                        chkResetSession.Checked = false;
                    }
                    // chkAddMenuID is only ever ticked here and never cleared, so a link without
                    // MID leaves the box in its markup state.
                    if (getQSValue("MID") != "") {
                        chkAddMenuID.Checked = true;
                    }

                    // Each page is matched with or without a leading "/" or "~/". The comparison
                    // is by prefix and is case-sensitive.
                    if(actLink.StartsWith("LogOff.aspx") || actLink.StartsWith("/LogOff.aspx") || actLink.StartsWith("~/LogOff.aspx")) {
                        mvMain.SetActiveView(vLogOff);
                        ddlFormType.SelectedValue = "LogOff.aspx";
                    } else if(actLink.StartsWith("UserReports.aspx") || actLink.StartsWith("/UserReports.aspx") || actLink.StartsWith("~/UserReports.aspx")) {
                        ddlFormType.SelectedValue = "UserReports.aspx";
                        mvMain.SetActiveView(vUserReports);
                    } else if(actLink.StartsWith("~/MainList.aspx") || actLink.StartsWith("/MainList.aspx") || actLink.StartsWith("MainList.aspx")) {
                        // The four list drop-downs are filled before the selections below are
                        // restored into them.
                        ddlFormType.SelectedValue = "MainList.aspx";
                        //----------------
                        mvMain.SetActiveView(vMainList);
                        doLoadDdlLightLists();
                        doLoadDdlLTabs();
                        doLoadDdlListTabGroups();
                        doLoadDdlListForms();
                        //----------------
                        string actMainListLink = actLink.Substring(21);
                        try {
                            // The list type runs up to the first '&'. A missing '&' makes
                            // Substring throw, as does a value the list rejects, and the empty
                            // catch keeps the current selection.
                            ddlLightLists.SelectedValue = actMainListLink.Substring(0, actMainListLink.IndexOf("&"));
                        } catch(Exception ex) {
                        }
                        //----------------
                        string actMainListTypeLink = actMainListLink.Substring(actMainListLink.IndexOf("/") + 1);
                        string tmpActMainListType;
                        // The simple-form target is recognized by its full prefix, because cutting
                        // at '?' would give "Tabs.aspx" and mistake it for the tabbed target.
                        if (actMainListTypeLink.StartsWith("Tabs.aspx?MID=%26TAB=%26FID=")) {
                            tmpActMainListType = "Tabs.aspx?MID=%26TAB=%26FID=";
                        } else {
                            // For the other targets the page name ends at '?'. With no '?',
                            // Substring throws and the outer catch ends the restore.
                            tmpActMainListType = actMainListTypeLink.Substring(0, actMainListTypeLink.IndexOf("?"));
                        }
                        switch(tmpActMainListType) {
                            case "Tabs.aspx?MID=%26TAB=%26FID=": {
                                    ddlRedType.SelectedValue = "Tabs.aspx?MID=%26TAB=";
                                    vMainListMain.SetActiveView(vListSimpleForm);
                                    // The form id is everything after "FID=" up to the next %26,
                                    // so "Tabs.aspx?MID=%26TAB=%26FID=7%26R=1" yields "7".
                                    string tmpFormID = actMainListTypeLink.Substring(actMainListTypeLink.IndexOf("FID=") + 4);
                                    try {
                                        ddlForms.SelectedValue = tmpFormID.Contains("%26") ? tmpFormID.Substring(0, tmpFormID.IndexOf("%26")) : tmpFormID;
                                    } catch(Exception exForms) {
                                    }
                                    break;
                                }
                            // For the tabbed, Tabs2 and report targets only the type and the
                            // sub-view are restored. The tab and group drop-downs stay as the
                            // loaders above left them.
                            case "Tabs.aspx": {
                                    ddlRedType.SelectedValue = "Tabs.aspx";
                                    vMainListMain.SetActiveView(vListTabs);
                                    break;
                                }
                            case "Tabs2.aspx": {
                                    ddlRedType.SelectedValue = "Tabs2.aspx";
                                    vMainListMain.SetActiveView(vListTabs2);
                                    break;
                                }
                            case "Report.aspx": {
                                    ddlRedType.SelectedValue = "Report.aspx";
                                    vMainListMain.SetActiveView(vListDefault);
                                    break;
                                }
                        }
                    } else if(actLink.StartsWith("/Tabs2.aspx") || actLink.StartsWith("Tabs2.aspx") || actLink.StartsWith("~/Tabs2.aspx")) {
                        ddlFormType.SelectedValue = "Tabs2.aspx";
                        mvMain.SetActiveView(vTabs2);
                        doLoadDdlTabGroupsNew();
                        // doLoadDdlTabsNew runs between the two assignments and reads
                        // ddlTabGroupsN.SelectedValue, so the tab list it builds follows whatever
                        // the TGR assignment leaves selected before TAB is assigned.
                        ddlTabGroupsN.ARxValue = getQSValue("TGR");
                        doLoadDdlTabsNew();
                        ddlTabsN.ARxValue = getQSValue("TAB");
                    } else if (actLink.StartsWith("/Tabs3.aspx") || actLink.StartsWith("Tabs3.aspx") || actLink.StartsWith("~/Tabs3.aspx")) {
                        ddlFormType.SelectedValue = "Tabs3.aspx";
                        mvMain.SetActiveView(vTabs2);
                        doLoadDdlTabGroupsNew();
                        ddlTabGroupsN.ARxValue = getQSValue("TGR");
                        doLoadDdlTabsNew();
                        ddlTabsN.ARxValue = getQSValue("TAB");
                    } else if(actLink.StartsWith("/Tabs.aspx?MID=&TAB=") || actLink.StartsWith("Tabs.aspx?MID=&TAB=") || actLink.StartsWith("~/Tabs.aspx?MID=&TAB=")) {
                        ddlFormType.SelectedValue = "Tabs.aspx?MID=&TAB=";
                        mvMain.SetActiveView(vSimpleForm);
                        doLoadDdlForms();
                        ddlForms.ARxValue = getQSValue("FID");
                    } else if(actLink.StartsWith("/Tabs.aspx") || actLink.StartsWith("Tabs.aspx") || actLink.StartsWith("~/Tabs.aspx")) {
                        ddlFormType.SelectedValue = "Tabs.aspx";
                        mvMain.SetActiveView(vTabs);
                        doLoadDdlTabs();
                        // MID and TAB are joined with ';' to match the value format doLoadDdlTabs
                        // gives each item, for example "10;Main".
                        ddlTabs.ARxValue = getQSValue("MID") + ";" + getQSValue("TAB");
                    } else if(actLink.StartsWith("/TabC.aspx") || actLink.StartsWith("TabC.aspx") || actLink.StartsWith("~/TabC.aspx")) {
                        ddlFormType.SelectedValue = "TabC.aspx";
                        mvMain.SetActiveView(vSimpleForm);
                        doLoadDdlForms();
                        ddlForms.ARxValue = getQSValue("FID");
                    } else if(actLink.StartsWith("/TabH.aspx") || actLink.StartsWith("TabH.aspx") || actLink.StartsWith("~/TabH.aspx")) {
                        ddlFormType.SelectedValue = "TabH.aspx";
                        mvMain.SetActiveView(vSimpleForm);
                        doLoadDdlForms();
                        ddlForms.ARxValue = getQSValue("FID");
                    } else if(actLink.StartsWith("/SimpleForm.aspx") || actLink.StartsWith("SimpleForm.aspx") || actLink.StartsWith("~/SimpleForm.aspx")) {
                        ddlFormType.SelectedValue = "SimpleForm.aspx";
                        mvMain.SetActiveView(vSimpleForm);
                        doLoadDdlForms();
                        ddlForms.ARxValue = getQSValue("FID");
                        // Width and height come from the pipe fields stored with FID, so
                        // "FID=12|800|600" fills in 800 and 600. When FID had no pipe, these parts
                        // were never set.
                        txtWinWidth.Text = getQSValue("FID", eQSType.eWinWidth);
                        txtWinHeight.Text = getQSValue("FID", eQSType.eWinHeight);
                    } else if(actLink.StartsWith("/SimpleFormCalendar.aspx") || actLink.StartsWith("SimpleFormCalendar.aspx") || actLink.StartsWith("~/SimpleFormCalendar.aspx")) {
                        ddlFormType.SelectedValue = "SimpleFormCalendar.aspx";
                        mvMain.SetActiveView(vSimpleForm);
                        doLoadDdlForms();
                        ddlForms.ARxValue = getQSValue("FID");
                        txtWinWidth.Text = getQSValue("FID", eQSType.eWinWidth);
                        txtWinHeight.Text = getQSValue("FID", eQSType.eWinHeight);
                    } else if(actLink.StartsWith("/SimpleFormScheduler.aspx") || actLink.StartsWith("SimpleFormScheduler.aspx") || actLink.StartsWith("~/SimpleFormScheduler.aspx")) {
                        ddlFormType.SelectedValue = "SimpleFormScheduler.aspx";
                        mvMain.SetActiveView(vSimpleForm);
                        doLoadDdlForms();
                        ddlForms.ARxValue = getQSValue("FID");
                        txtWinWidth.Text = getQSValue("FID", eQSType.eWinWidth);
                        txtWinHeight.Text = getQSValue("FID", eQSType.eWinHeight);
                    } else {
                        mvMain.SetActiveView(vTabs);
                        doLoadDdlTabs();
                        txtFormTypeCust.Text = "/Tabs.aspx?MID=" + (ddlTabs.Items.Count > 0 ? ddlTabs.SelectedValue.Substring(0, ddlTabs.SelectedValue.IndexOf(" - ")) : "") + "&TAB=" + (ddlTabs.Items.Count > 0 ? ddlTabs.SelectedItem.Text.Substring(0, ddlTabs.SelectedItem.Text.IndexOf(" - ")) : "") + "&FID=" + (ddlTabs.Items.Count > 0 ? ddlTabs.SelectedItem.Text.Substring(ddlTabs.SelectedItem.Text.IndexOf("[") + 1, ddlTabs.SelectedItem.Text.IndexOf("]") - ddlTabs.SelectedItem.Text.IndexOf("[") - 1) : "") + (chkResetSession.Checked ? "&R=1" : "");
                    }
                }
            } catch(Exception ex) {
            }
        }

        /// <summary>
        /// Parameters of the link from DATA, in link order. doLoadLink fills it and both getQSValue
        /// overloads read it; it stays empty until doLoadLink parses a link.
        /// </summary>
        private sQS[] qss = new sQS[0];

        /// <summary>
        /// Returns the value of the first parameter with this exact, case-sensitive name, or ""
        /// when none matches. A repeated name therefore keeps its first value.
        /// </summary>
        private string getQSValue(string vQSName) {
            string toReturn = "";
            for(int i = 0; i < qss.Length; i++) {
                if(qss[i].QSName == vQSName) {
                    toReturn = qss[i].QSValue;
                    break;
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Uses the same first-match search but returns the requested part. WinWidth and WinHeight
        /// are null for a parameter written without pipes, and an eType outside the three named
        /// values falls back to the value.
        /// </summary>
        private string getQSValue(string vQSName, eQSType eType) {
            string toReturn = "";
            for(int i = 0; i < qss.Length; i++) {
                if(qss[i].QSName == vQSName) {
                    switch(eType) {
                        case eQSType.eQSValue: { toReturn = qss[i].QSValue; break; }
                        case eQSType.eWinWidth: { toReturn = qss[i].WinWidth; break; }
                        case eQSType.eWinHeight: { toReturn = qss[i].WinHeight; break; }
                        default: { toReturn = qss[i].QSValue; break; }

                    }
                    break;
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Selects which part of a parsed parameter the two-argument getQSValue returns.
        /// </summary>
        private enum eQSType {
            eQSValue,
            eWinWidth,
            eWinHeight
        }

        /// <summary>
        /// One parsed query parameter. WinWidth and WinHeight are filled only from the
        /// "value|width|height" form used by popup links.
        /// </summary>
        private struct sQS {
            public string QSName;
            public string QSValue;
            public string WinWidth;
            public string WinHeight;
        }

        /// <summary>
        /// doLoadDdlLightLists()
        /// </summary>
        private void doLoadDdlLightLists() {
            // Each entry shows caption and document type, and its value is the document type
            // alone, which createMainListLink writes after TYPE=.
            ddlLightLists.Items.Clear();
            //---------------------------------------
            dtSYDocListSQL[] spListSQLs = dtSYDocListSQL.DB_Get();
            foreach(dtSYDocListSQL r in spListSQLs) {
                ddlLightLists.Items.Add(new ListItem(r.F_Caption + " - " + r.F_DocType, r.F_DocType));
            }
        }

        /// <summary>
        /// doLoadDdlLTabs()
        /// </summary>
        private void doLoadDdlLTabs() {
            // Text and value are built so createMainListLink can take them apart again. Example:
            // TabName "Main", MenuID "10" and FormID "5" give text "Main - 10 [5]" and value "10 -
            // Main", from which it reads MID 10, TAB Main and FID 5. A " - " inside the tab name
            // would move the split.
            ddlLTabs.Items.Clear();
            //---------------------------------------
            dtVS_Tabs[] tabs = dtVS_Tabs.DB_GetVisible();
            if(tabs.Length > 0) {
                foreach(dtVS_Tabs r in tabs) {
                    ddlLTabs.Items.Add(new ListItem(r.F_TabName + " - " + r.F_MenuID + " [" + r.F_FormID + "]", r.F_MenuID + " - " + r.F_TabName));
                }
            }
        }

        /// <summary>
        /// doLoadDdlTabs()
        /// </summary>
        private void doLoadDdlTabs() {
            // For MenuID 10, TabName Main and FormID 5 this gives text "[10] - Main (5)" and value
            // "10;Main". creLink reads MID and TAB from the value around ';' and FID from between
            // the first '(' and ')' of the text, producing "/Tabs.aspx?MID=10&TAB=Main&FID=5&".
            ddlTabs.Items.Clear();
            //---------------------------------------
            dtVS_Tabs[] tabs = dtVS_Tabs.DB_GetVisible();
            if(tabs.Length > 0) {
                foreach(dtVS_Tabs r in tabs) {
                    ddlTabs.Items.Add(new ListItem("[" + r.F_MenuID + "] - " + r.F_TabName + " (" + r.F_FormID + ")", r.F_MenuID + ";" + r.F_TabName));
                }
            }
        }

        /// <summary>
        /// doLoadDdlTabGroupsNew()
        /// </summary>
        private void doLoadDdlTabGroupsNew() {
            // Groups come from DB_GetGroup with an empty argument. Each value is the group's
            // MenuID, which Tabs2 and Tabs3 links write as TGR.
            this.ddlTabGroupsN.Items.Clear();
            dtVS_Tabs[] tgs = dtVS_Tabs.DB_GetGroup("");
            if(tgs.Length > 0) {
                foreach(dtVS_Tabs r in tgs) {
                    this.ddlTabGroupsN.Items.Add(new ListItem("[" + r.F_MenuID + "] - " + r.F_TabCaption, r.F_MenuID));

                }
                // The tab list is reloaded only when some group exists; with no groups, ddlTabsN
                // keeps whatever items it had.
                doLoadDdlTabsNew();
            }
        }

        /// <summary>
        /// doLoadDdlTabsNew()
        /// </summary>
        private void doLoadDdlTabsNew() {
            ddlTabsN.Items.Clear();
            //---------------------------------------
            dtVS_Tabs[] tabs = dtVS_Tabs.DB_GetVisibleByMenuID(ddlTabGroupsN.SelectedValue, LoginUser.GroupID, LoginUser.LangID);
            if(tabs.Length > 0) {
                foreach(dtVS_Tabs r in tabs) {
                    // Rows with an empty TabName are skipped here, while doLoadDdlListTabGroups
                    // offers such rows as groups. Each remaining value is the TabName that creLink
                    // writes as TAB.
                    if (r.F_TabName != "") {
                        ddlTabsN.Items.Add(new ListItem("[" + r.F_TabName + "] - " + r.F_TabCaption + " (" + r.F_FormID + ")", r.F_TabName));
                    }
                }
            }
        }

        /// <summary>
        /// doLoadDdlListTabGroups()
        /// </summary>
        private void doLoadDdlListTabGroups() {
            // Groups are taken from all visible tab rows: a row whose TabName is empty is offered
            // as a group, keyed by its MenuID.
            ddlListTabGroups.Items.Clear();
            //---------------------------------------
            dtVS_Tabs[] tgs = dtVS_Tabs.DB_GetVisible();
            if(tgs.Length > 0) {
                foreach(dtVS_Tabs r in tgs) {
                    if(r.F_TabName == "") {
                        ddlListTabGroups.Items.Add(new ListItem(r.F_TabCaption + " - " + r.F_MenuID, r.F_MenuID));
                    }
                }
                // After a reload the list-tab drop-down follows the first group. It is left
                // untouched when there are no visible rows.
                doLoadDdlListTabs();
            }
        }

        /// <summary>
        /// doLoadDdlListTabs()
        /// </summary>
        private void doLoadDdlListTabs() {
            ddlListTabs.Items.Clear();
            //---------------------------------------
            dtVS_Tabs[] tabs = dtVS_Tabs.DB_GetVisibleByMenuID(ddlListTabGroups.SelectedValue, LoginUser.GroupID, LoginUser.LangID);
            if(tabs.Length > 0) {
                foreach(dtVS_Tabs r in tabs) {
                    if (r.F_TabName != "") {
                        ddlListTabs.Items.Add(new ListItem(r.F_TabCaption + " - " + r.F_TabName + " [" + r.F_FormID + "]", r.F_TabName));   
                    }
                }
            }
        }


        /// <summary>
        /// doLoadDdlForms()
        /// </summary>
        private void doLoadDdlForms() {
            // The text is "[id] - title" with HTML tags stripped from the title, and the value is
            // the FormID that links write as FID.
            ddlForms.Items.Clear();
            //---------------------------------------
            dtVS_Forms[] forms = dtVS_Forms.DB_Get();
            if(forms.Length > 0) {
                foreach(dtVS_Forms r in forms) {
                    ddlForms.Items.Add(new ListItem("[" + r.F_FormID + "] - " + Shareds.RemoveHtmlTags(r.F_Title), r.F_FormID));
                }
            }
        }

        /// <summary>
        /// doLoadDdlListForms()
        /// </summary>
        private void doLoadDdlListForms() {
            // The same forms as ddlForms, shown as "title - id", for the list target that opens a
            // simple form.
            ddlListForms.Items.Clear();
            //---------------------------------------
            dtVS_Forms[] forms = dtVS_Forms.DB_Get();
            if(forms.Length > 0) {
                foreach(dtVS_Forms r in forms) {
                    ddlListForms.Items.Add(new ListItem(Shareds.RemoveHtmlTags(r.F_Title) + " - " + r.F_FormID, r.F_FormID));
                }
            }
        }

        /// <summary>
        /// MenuID
        /// </summary>
        public string MenuID {
            // The MID parameter of this page's own request, or "" when absent. creLink copies it
            // into Tabs2 and Tabs3 links when chkAddMenuID is ticked.
            get {
                return (Request.QueryString["MID"] == null ? "" : Request.QueryString["MID"].ToString());
            }
        }

        /// <summary>
        /// creLink()
        /// </summary>
        private void creLink() {
            // Rebuilds txtFormTypeCust from the current selections and discards hand edits. An
            // empty ddlFormType value matches no case and leaves the text unchanged. Tabbed links
            // end in "&R=1" when reset is ticked and otherwise in a bare "&", the pair
            // chkResetSession_CheckedChanged swaps.
            switch(ddlFormType.SelectedValue) {
                case "Tabs.aspx": {
                        // The Items.Count guards make an empty ddlTabs yield
                        // "/Tabs.aspx?MID=&TAB=&FID=&". See doLoadDdlTabs for how the three ids
                        // are cut from the selected item.
                        txtFormTypeCust.Text = "/Tabs.aspx?MID=" + (ddlTabs.Items.Count > 0 ? ddlTabs.SelectedValue.Substring(0, ddlTabs.SelectedValue.IndexOf(";")) : "") + "&TAB=" + (ddlTabs.Items.Count > 0 ? ddlTabs.SelectedValue.Substring(ddlTabs.SelectedValue.IndexOf(";") + 1) : "") + (ddlTabs.Items.Count > 0 ? "&FID=" + ddlTabs.SelectedItem.Text.Substring(ddlTabs.SelectedItem.Text.IndexOf("(") + 1, ddlTabs.SelectedItem.Text.IndexOf(")") - ddlTabs.SelectedItem.Text.IndexOf("(") - 1) : "&FID=") + (chkResetSession.Checked ? "&R=1" : "&");
                        break;
                    }
                case "TabC.aspx": {
                        // Calendar and scheduler tabs carry empty MID and TAB and only the
                        // selected form id, for example "/TabC.aspx?MID=&TAB=&FID=7&".
                        txtFormTypeCust.Text = "/TabC.aspx?MID=&TAB=&FID=" + (ddlForms.Items.Count > 0 ? ddlForms.SelectedValue : "") + (chkResetSession.Checked ? "&R=1" : "&");
                        break;
                    }
                case "TabH.aspx": {
                        txtFormTypeCust.Text = "/TabH.aspx?MID=&TAB=&FID=" + (ddlForms.Items.Count > 0 ? ddlForms.SelectedValue : "") + (chkResetSession.Checked ? "&R=1" : "&");
                        break;
                    }
                case "SimpleForm.aspx": {
                        // Popup links pack the window size into the FID value as
                        // "id|width|height", for example "/SimpleForm.aspx?FID=7|800|600", which
                        // doLoadLink splits back. They get no reset flag here.
                        txtFormTypeCust.Text = "/SimpleForm.aspx?FID=" + (ddlForms.Items.Count > 0 ? ddlForms.SelectedValue : "") + "|" + txtWinWidth.Text + "|" + txtWinHeight.Text;
                        break;
                    }
                case "SimpleFormCalendar.aspx": {
                        txtFormTypeCust.Text = "/SimpleFormCalendar.aspx?FID=" + (ddlForms.Items.Count > 0 ? ddlForms.SelectedValue : "") + "|" + txtWinWidth.Text + "|" + txtWinHeight.Text;
                        break;
                    }
                case "SimpleFormScheduler.aspx": {
                        txtFormTypeCust.Text = "/SimpleFormScheduler.aspx?FID=" + (ddlForms.Items.Count > 0 ? ddlForms.SelectedValue : "") + "|" + txtWinWidth.Text + "|" + txtWinHeight.Text;
                        break;
                    }
                case "Tabs2.aspx": {
                        // With chkAddMenuID ticked the page's own MID comes first, for example
                        // "/Tabs2.aspx?MID=4&TGR=10&TAB=Main&"; unticked, the link starts at TGR.
                        txtFormTypeCust.Text = "/Tabs2.aspx?" + (chkAddMenuID.Checked ? "MID=" + MenuID + "&" : "") + "TGR=" + (ddlTabGroupsN.Items.Count > 0 ? ddlTabGroupsN.SelectedValue : "") + "&TAB=" + (ddlTabsN.Items.Count > 0 ? ddlTabsN.SelectedValue : "") + (chkResetSession.Checked ? "&R=1" : "&");
                        break;
                    }
                case "Tabs3.aspx": {
                        txtFormTypeCust.Text = "/Tabs3.aspx?" + (chkAddMenuID.Checked ? "MID=" + MenuID + "&" : "") + "TGR=" + (ddlTabGroupsN.Items.Count > 0 ? ddlTabGroupsN.SelectedValue : "") + "&TAB=" + (ddlTabsN.Items.Count > 0 ? ddlTabsN.SelectedValue : "") + (chkResetSession.Checked ? "&R=1" : "&");
                        break;
                    }
                case "Tabs.aspx?MID=&TAB=": {
                        txtFormTypeCust.Text = "/Tabs.aspx?MID=&TAB=&FID=" + (ddlForms.Items.Count > 0 ? ddlForms.SelectedValue : "") + (chkResetSession.Checked ? "&R=1" : "&");
                        break;
                    }
                case "LogOff.aspx": {
                        // Log-off and user-report links carry no ids.
                        txtFormTypeCust.Text = "logOff.aspx";
                        break;
                    }
                case "MainList.aspx": {
                        createMainListLink();
                        break;
                    }
                case "UserReports.aspx": {
                        // Gives "UserReports.aspx?" without reset and "UserReports.aspx?R=1" with
                        // it, so the text always has a '?' after which
                        // chkResetSession_CheckedChanged can append.
                        txtFormTypeCust.Text = "UserReports.aspx" + (chkResetSession.Checked ? "" : "?") + (chkResetSession.Checked ? "?R=1" : "");
                        break;
                    }
            }
        }

        /// <summary>
        /// ddlLightLists_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlLightLists_SelectedIndexChanged(object sender, EventArgs e) {
            // A new list type changes only the TYPE part, but the whole list link is rebuilt.
            createMainListLink();
        }

        /// <summary>
        /// ddlRedType_SelectedIndexChanged()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlRedType_SelectedIndexChanged(object sender, EventArgs e) {
            // Rebuilding also switches vMainListMain to the sub-view that fits the new target.
            createMainListLink();
        }

        /// <summary>
        /// ddlLTabs_SelectedIndexChanged()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlLTabs_SelectedIndexChanged(object sender, EventArgs e) {
            createMainListLink();
        }

        /// <summary>
        /// ddlTabs_SelectedIndexChanged()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlTabs_SelectedIndexChanged(object sender, EventArgs e) {
            creLink();
        }

        protected void chkResetSession_CheckedChanged(object sender, EventArgs e) {
            // Edits the current text instead of rebuilding it, so hand edits in the box survive a
            // toggle. Replace acts on every occurrence. Example: "/TabC.aspx?MID=&TAB=&FID=7&R=1"
            // becomes "/TabC.aspx?MID=&TAB=&FID=7&" when unticked.
            if(txtFormTypeCust.Text.Contains("&R=1") || txtFormTypeCust.Text.Contains("%26R=1")) {
                if(!chkResetSession.Checked) {
                    txtFormTypeCust.Text = txtFormTypeCust.Text.Replace("&R=1", "&");
                    txtFormTypeCust.Text = txtFormTypeCust.Text.Replace("%26R=1", "%26");
                }
            } else {
                if(chkResetSession.Checked) {
                    if(ddlFormType.SelectedValue == "MainList.aspx") {
                        // Appends "R=1", adding a separator only when the link does not already
                        // end in one.
                        txtFormTypeCust.Text += (chkResetSession.Checked ? (txtFormTypeCust.Text.EndsWith("%26") ? "" : "%26") + "R=1" : "");
                    } else {
                        // Example: "/TabC.aspx?MID=&TAB=&FID=7&" becomes
                        // "/TabC.aspx?MID=&TAB=&FID=7&R=1", and "UserReports.aspx?" becomes
                        // "UserReports.aspx?R=1". A popup link ending "FID=7|800|600" gets "&R=1"
                        // added.
                        txtFormTypeCust.Text += (chkResetSession.Checked ? (txtFormTypeCust.Text.EndsWith("&") || txtFormTypeCust.Text.EndsWith("?") ? "" : "&") + "R=1" : "");
                    }
                }
            }
        }

        /// <summary>
        /// ddlTabGroupsN_SelectedIndexChanged()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlTabGroupsN_SelectedIndexChanged(object sender, EventArgs e) {
            // The tab list is reloaded for the new group first, so the TAB written by creLink
            // belongs to that group.
            doLoadDdlTabsNew();
            creLink();
        }

        /// <summary>
        /// ddlTabsN_SelectedIndexChanged()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlTabsN_SelectedIndexChanged(object sender, EventArgs e) {
            creLink();
        }

        /// <summary>
        /// ddlListTabGroups_SelectedIndexChanged()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlListTabGroups_SelectedIndexChanged(object sender, EventArgs e) {
            // Same order for the list target: reload its tabs, then rebuild. creLink hands list
            // types on to createMainListLink.
            doLoadDdlListTabs();
            creLink();
        }

        /// <summary>
        /// ddlListTabs_SelectedIndexChanged()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlListTabs_SelectedIndexChanged(object sender, EventArgs e) {
            creLink();
        }

        /// <summary>
        /// ddlForms_SelectedIndexChanged()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlForms_SelectedIndexChanged(object sender, EventArgs e) {
            creLink();
        }

        /// <summary>
        /// btnRefreshLink_Click()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnRefreshLink_Click(object sender, EventArgs e) {
            // Lets the user discard hand edits and regenerate the link from the drop-downs.
            creLink();
        }

        /// <summary>
        /// ddlListForms_SelectedIndexChanged()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlListForms_SelectedIndexChanged(object sender, EventArgs e) {
            creLink();
        }

        protected void chkAddMenuID_CheckedChanged(object sender, EventArgs e) {
            // Only Tabs2 and Tabs3 links use the checkbox, but creLink rebuilds whatever type is
            // selected.
            creLink();
        }

        /// <summary>
        /// createMainListLink()
        /// </summary>
        private void createMainListLink() {
            // The link has two levels: MainList.aspx parameters joined with '&', and the target
            // page after "RED=/" whose own parameters use %26 so they stay inside RED. Example:
            // type INV with the simple-form target and form 5 gives
            // "~/MainList.aspx?TYPE=INV&RED=/Tabs.aspx?MID=%26TAB=%26FID=5".
            txtFormTypeCust.Text = "~/MainList.aspx";
            txtFormTypeCust.Text += "?TYPE=" + (ddlLightLists.Items.Count > 0 ? ddlLightLists.SelectedValue : "");
            txtFormTypeCust.Text += "&RED=/" + ddlRedType.SelectedValue;
            switch(ddlRedType.SelectedValue) {
                case "Tabs.aspx": {
                        // Each branch also switches vMainListMain to the drop-downs that target
                        // needs, so the sub-view follows ddlRedType whichever handler called this.
                        vMainListMain.SetActiveView(vListTabs);
                        txtFormTypeCust.Text += "?MID=" + (ddlLTabs.Items.Count > 0 ? ddlLTabs.SelectedValue.Substring(0, ddlLTabs.SelectedValue.IndexOf(" - ")) : "");
                        txtFormTypeCust.Text += "%26TAB=" + (ddlLTabs.Items.Count > 0 ? ddlLTabs.SelectedItem.Text.Substring(0, ddlLTabs.SelectedItem.Text.IndexOf(" - ")) : "");
                        txtFormTypeCust.Text += "%26FID=" + (ddlLTabs.Items.Count > 0 ? ddlLTabs.SelectedItem.Text.Substring(ddlLTabs.SelectedItem.Text.IndexOf("[") + 1, ddlLTabs.SelectedItem.Text.IndexOf("]") - ddlLTabs.SelectedItem.Text.IndexOf("[") - 1) : "");
                        // The literal "{0}" is written into the link as the ID value; nothing here
                        // replaces it.
                        txtFormTypeCust.Text += "%26ID={0}";
                        txtFormTypeCust.Text += (chkResetSession.Checked ? "%26R=1" : "");
                        break;
                    }
                case "Tabs2.aspx": {
                        vMainListMain.SetActiveView(vListTabs2);
                        txtFormTypeCust.Text += "?TGR=" + (ddlListTabGroups.Items.Count > 0 ? ddlListTabGroups.SelectedValue : "");
                        txtFormTypeCust.Text += "%26TAB=" + (ddlListTabs.Items.Count > 0 ? ddlListTabs.SelectedValue : "");
                        txtFormTypeCust.Text += "%26ID={0}";
                        txtFormTypeCust.Text += (chkResetSession.Checked ? "%26R=1" : "");
                        break;
                    }
                // The selected value already ends in "?MID=%26TAB=", so only FID and the reset
                // flag are added.
                case "Tabs.aspx?MID=%26TAB=": {
                        vMainListMain.SetActiveView(vListSimpleForm);
                        txtFormTypeCust.Text += "%26FID=" + (ddlListForms.Items.Count > 0 ? ddlListForms.SelectedValue : "");
                        txtFormTypeCust.Text += (chkResetSession.Checked ? "%26R=1" : "");
                        break;
                    }
                // Report.aspx, SimpleForm.aspx, TabC.aspx and TabH.aspx land here. The reset flag
                // follows the page name directly, for example "RED=/Report.aspx%26R=1".
                default: {
                        vMainListMain.SetActiveView(vListDefault);
                        txtFormTypeCust.Text += (chkResetSession.Checked ? "%26R=1" : "");
                        break;
                    }
            }
        }

        /// <summary>
        /// btnFormsRefresh_Click()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnFormsRefresh_Click(object sender, EventArgs e) {
            // Rereads the forms so new ones appear without leaving the page, then rebuilds the
            // link for the fresh selection.
            doLoadDdlForms();
            creLink();
        }

        /// <summary>
        /// btnTabGroupsNRefresh_Click()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnTabGroupsNRefresh_Click(object sender, EventArgs e) {
            // Reloads the groups and, through doLoadDdlTabGroupsNew, the tabs of the first group,
            // so the selection returns to the first group.
            doLoadDdlTabGroupsNew();
            creLink();
        }

    }
}
