/*
 * Drives part of the form-designer admin page: toolbar buttons that navigate away or open centered
 * popups, tab buttons that switch views in the form and control MultiViews, fillers for the page's
 * drop-down lists, and the reset and checkbox handlers. The tab handlers record the chosen tab in
 * CurrentTabForm as a view name or in CurrentTabControl as an index, and setCurrentTabControl
 * later applies that index back to mvCTab. Popups are opened by openNewWindow, which emits a
 * startup script instead of navigating, so the page keeps its state. Values a popup page needs
 * travel in its query string or, for the chart editor, in the session.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Bramero.Base.BaseClass;
using Bramero.Base.Configuration;
using Bramero.Tools.DataAccess;
using Bramero.Base.Controls;
using Bramero.Vision.Lib.Data;
using Bramero.Crystal;

namespace Bramero.Vision
{
    #region Public Classes
    public partial class Admin : VisionAdminBasePage
    {
        #region Private Methods
        /// <summary>
        /// Refills the four tree-field lists with identical options and then applies the four given
        /// values as their selections. With no tree query typed, the options are the current form's
        /// fields sorted by FieldID, shown as "[FieldID] - caption" with the bare FieldID as value.
        /// Otherwise the options are the columns of the query's result. Clearing first and adding a
        /// "&lt;...&gt;" item with an empty value keeps a blank choice at the top, so an empty
        /// selection value has an item to match.
        /// </summary>
        private void doLoadDDLs(string ddlFFieldTreeIDSelected, string ddlFFieldTreeParentIDSelected, string ddlFFieldTreeDescriptionSelected, string ddlFFieldTreeTooltipIDSelected)
        {
            //ładujemy ddlFFieldTreeID
            this.ddlFFieldTreeID.Items.Clear();
            this.ddlFFieldTreeParentID.Items.Clear();
            this.ddlFFieldTreeDescription.Items.Clear();
            this.ddlFFieldTreeTooltipID.Items.Clear();

            this.ddlFFieldTreeID.Items.Add(new ListItem("<...>", ""));
            this.ddlFFieldTreeParentID.Items.Add(new ListItem("<...>", ""));
            this.ddlFFieldTreeDescription.Items.Add(new ListItem("<...>", ""));
            this.ddlFFieldTreeTooltipID.Items.Add(new ListItem("<...>", ""));

            if (this.txtFSQLTreeSelect.Text == "")
            {
                //pobieramy wszelkie dane z tabeli pomocniczej Administratora (FormObjects)
                dtVS_FormFields[] vTmpList = dtVS_FormFields.DB_GetByFormIDSort(this.CurrentForm, "FieldID", "");
                foreach (dtVS_FormFields vTmp in vTmpList)
                {
                    this.ddlFFieldTreeID.Items.Add(new ListItem("[" + vTmp.F_FieldID + "] - " + Shareds.RemoveHtmlTags(vTmp.F_Caption), vTmp.F_FieldID));
                    this.ddlFFieldTreeParentID.Items.Add(new ListItem("[" + vTmp.F_FieldID + "] - " + Shareds.RemoveHtmlTags(vTmp.F_Caption), vTmp.F_FieldID));
                    this.ddlFFieldTreeDescription.Items.Add(new ListItem("[" + vTmp.F_FieldID + "] - " + Shareds.RemoveHtmlTags(vTmp.F_Caption), vTmp.F_FieldID));
                    this.ddlFFieldTreeTooltipID.Items.Add(new ListItem("[" + vTmp.F_FieldID + "] - " + Shareds.RemoveHtmlTags(vTmp.F_Caption), vTmp.F_FieldID));
                }
            }
            else
            {
                //pobieramy wszelkie kolumny wg zdefiniowanej kwerendy SQL
                try
                {
                    DataSet dsT = new DataSet();

                    // Only the shape of the result is needed, so the typed query is rewritten to
                    // return no rows: parameters become NULL and the text is wrapped as a derived
                    // table under top 0.
                    string mySQLComande = this.txtFSQLTreeSelect.Text;
                    //Zastępujemy istniejące parametry wartością NULL (bez tego nie będzie możliwe pobranie struktury wyniku kwerendy)
                    System.Text.RegularExpressions.Regex reParams = new System.Text.RegularExpressions.Regex(@"[@]{1}[A-Za-z0-9_]{1,}");
                    mySQLComande = reParams.Replace(mySQLComande, "NULL");

                    if (mySQLComande.ToLower().Contains("order by"))
                    {
                        //bez order by
                        mySQLComande = "Select top 0 * FROM (" + System.Text.RegularExpressions.Regex.Replace(mySQLComande, "order by", "/*", System.Text.RegularExpressions.RegexOptions.IgnoreCase) + "*/) a";
                    }
                    else
                    {
                        mySQLComande = "Select top 0 * FROM (" + mySQLComande + ") a";
                    }

                    // The empty result is loaded into a table named t, and only its column list is
                    // read; each column name serves as both the bracketed text and the value.
                    SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, mySQLComande, dsT, new string[] { "t" });
                    foreach (DataColumn vCol in dsT.Tables[0].Columns)
                    {
                        this.ddlFFieldTreeID.Items.Add(new ListItem("[" + vCol.ColumnName + "]", vCol.ColumnName));
                        this.ddlFFieldTreeParentID.Items.Add(new ListItem("[" + vCol.ColumnName + "]", vCol.ColumnName));
                        this.ddlFFieldTreeDescription.Items.Add(new ListItem("[" + vCol.ColumnName + "]", vCol.ColumnName));
                        this.ddlFFieldTreeTooltipID.Items.Add(new ListItem("[" + vCol.ColumnName + "]", vCol.ColumnName));
                    }
                }
                catch (Exception)
                {
                    //do nothing
                }
            }

            // Selections are applied after the lists are rebuilt, so they can only match options
            // in the new items. If the query failed, the "<...>" item is the only one left.
            this.ddlFFieldTreeID.ARxValue = ddlFFieldTreeIDSelected;
            this.ddlFFieldTreeParentID.ARxValue = ddlFFieldTreeParentIDSelected;
            this.ddlFFieldTreeDescription.ARxValue = ddlFFieldTreeDescriptionSelected;
            this.ddlFFieldTreeTooltipID.ARxValue = ddlFFieldTreeTooltipIDSelected;
        }
        #endregion

        #region Przyciski podstawowe toolbara
        protected void btnAdminmenu_Click(object sender, EventArgs e)
        {
            // Response.Redirect ends the current response, so nothing after it runs in this
            // request.
            this.Response.Redirect("AdminMenu.aspx");
        }

        protected void btnManager_Click(object sender, EventArgs e)
        {
            this.Response.Redirect("Manager.aspx");
        }

        protected void btnFilters_Click(object sender, EventArgs e)
        {
            // Opens the filters page in a 950 by 500 popup through a startup script instead of
            // leaving the designer.
            openNewWindow("Filters.aspx?FID=" + this.CurrentForm.ToString(), "950", "500");
        }

        protected void btnRights_Click(object sender, EventArgs e)
        {
            // Unlike the other targets, this path is resolved from the application root with ~/.
            this.Response.Redirect("~/Rights.aspx?FID=" + this.CurrentForm.ToString());
        }

        protected void btnRightsTab_Click(object sender, EventArgs e)
        {
            this.Response.Redirect("RightsTab.aspx?FID=" + this.CurrentForm.ToString());
        }

        protected void btnLangMsgsConfig_Click(object sender, EventArgs e)
        {
            // LANGID is empty when no user is logged in. OBJTYPE is FIELD plus an FD parameter
            // when a control is selected, otherwise FORM. For example, control Name on form 12
            // gives LangMsgsConfig.aspx?FID=12&LANGID=<lang>&OBJTYPE=FIELD&FD=Name.
            openNewWindow("LangMsgsConfig.aspx?FID=" + this.CurrentForm.ToString() + "&LANGID=" + ((this.LoginUser == null) ? "" : this.LoginUser.LangID) + "&OBJTYPE=" + ((this.CurrentControl.ToString() != "") ? "FIELD&FD=" + this.CurrentControl.ToString() : "FORM"), "900", "465");
        }
        #endregion

        #region Zakładki karty formatki
        protected void btnFTabForm_Click(object sender, EventArgs e)
        {
            // Each form-tab handler stores the same name as its view field in CurrentTabForm, so
            // the strings here must stay in step with the view names.
            this.mvFTab.SetActiveView(this.vFTabForm);
            this.CurrentTabForm = "vFTabForm";
        }

        protected void btnFTabGetData_Click(object sender, EventArgs e)
        {
            this.mvFTab.SetActiveView(this.vFTabGetData);
            this.CurrentTabForm = "vFTabGetData";
        }

        protected void btnFTabSaveAndDelete_Click(object sender, EventArgs e)
        {
            this.mvFTab.SetActiveView(this.vFTabSaveAndDelete);
            this.CurrentTabForm = "vFTabSaveAndDelete";
        }

        protected void btnFTabGridTree_Click(object sender, EventArgs e)
        {
            this.mvFTab.SetActiveView(this.vFTabGridTree);
            this.CurrentTabForm = "vFTabGridTree";
        }

        protected void btnFTabTree_Click(object sender, EventArgs e)
        {
            this.mvFTab.SetActiveView(this.vFTabTree);
            this.CurrentTabForm = "vFTabTree";
        }

        protected void btnFTabDayPilot_Click(object sender, EventArgs e)
        {
            this.mvFTab.SetActiveView(this.vFTabDayPilot);
            this.CurrentTabForm = "vFTabDayPilot";
        }

        protected void btnFTabButtons_Click(object sender, EventArgs e)
        {
            this.mvFTab.SetActiveView(this.vFTabButtons);
            this.CurrentTabForm = "vFTabButtons";
        }

        protected void btnFTabOthers_Click(object sender, EventArgs e)
        {
            this.mvFTab.SetActiveView(this.vFTabOthers);
            this.CurrentTabForm = "vFTabOthers";
        }

        #endregion

        #region Zakładki karty kontrolki
        protected void btnCTabControl_Click(object sender, EventArgs e)
        {
            this.mvCTab.SetActiveView(this.vCTabControl);
            // Control tabs are remembered by number, and setCurrentTabControl restores them
            // through ActiveViewIndex. Each number here must therefore equal the view's position
            // in mvCTab, from 0 for vCTabControl to 6 for vCTabOthers.
            this.CurrentTabControl = 0;
        }

        protected void btnCTabBase_Click(object sender, EventArgs e)
        {
            this.mvCTab.SetActiveView(this.vCTabBase);
            this.CurrentTabControl = 1;
        }

        protected void btnCTabList_Click(object sender, EventArgs e)
        {
            this.mvCTab.SetActiveView(this.vCTabList);
            this.CurrentTabControl = 2;
        }

        protected void btnCTabLocation_Click(object sender, EventArgs e)
        {
            this.mvCTab.SetActiveView(this.vCTabLocation);
            this.CurrentTabControl = 3;
        }

        protected void btnCTabValidation_Click(object sender, EventArgs e)
        {
            this.mvCTab.SetActiveView(this.vCTabValidation);
            this.CurrentTabControl = 4;
        }

        protected void btnCTabAC_Click(object sender, EventArgs e)
        {
            this.mvCTab.SetActiveView(this.vCTabAC);
            this.CurrentTabControl = 5;
        }

        protected void btnCTabOthers_Click(object sender, EventArgs e)
        {
            this.mvCTab.SetActiveView(this.vCTabOthers);
            this.CurrentTabControl = 6;
        }

        #region Przycisk kontrolki 
        protected void btnControlSource3_Click(object sender, EventArgs e)
        {
            // The control source text is handed over through session key tmpChartQS, because the
            // ChartConfig.aspx URL carries no parameters; a later click overwrites it.
            this.Session["tmpChartQS"] = this.txtControlSource.Text;
            openNewWindow("ChartConfig.aspx", "1070", "740");
        }
        #endregion

        #endregion

        #region Private Methods
        /// <summary>
        /// Puts the caret at the end of the text in the element with the given client ID, using a
        /// script run at page startup. The script is registered under key DoFocus, and
        /// ScriptManager keeps only the first script per type and key in a request, so only one
        /// call per postback has any effect.
        /// </summary>
        private void FocusCtr(string vCtrlClientID)
        {
            string strJavascript;


            // The 1 ms timeout runs DoFocus after the current script block has finished. Because
            // DoFocus is a global function declaration, the string that setTimeout evaluates can
            // find it.
            strJavascript = "window.setTimeout('DoFocus()', 1);";
            strJavascript += "function DoFocus()  { ";
            strJavascript += "try { ";
            strJavascript += "var textInput = $get('" + vCtrlClientID + "'); ";
            // createTextRange is the legacy Internet Explorer text-range API; in browsers without
            // it nothing happens. Any script error is swallowed by the catch.
            strJavascript += "if (textInput.createTextRange) { ";
            strJavascript += "var range = textInput.createTextRange(); ";
            // Moving the start by the value's length and collapsing the range leaves the caret
            // after the last character without selecting any text.
            strJavascript += "range.moveStart('character', (textInput.value.length)); ";
            strJavascript += "range.collapse(); ";
            strJavascript += "range.select(); ";
            strJavascript += " } ";
            strJavascript += "} catch (ex) {}";
            strJavascript += " } ";

            //fokus na wskazanej kontrolce
            ScriptManager.RegisterStartupScript(this, this.GetType(), "DoFocus", strJavascript, true);
        }

        /// <summary>
        /// Emits a startup script that opens url in a new, scrollable, resizable window of the
        /// given size, centered on the screen. width and height are pasted into the script as text,
        /// so they must be numeric strings; "0" makes that dimension the full screen size. The
        /// script key is newWindow, and ScriptManager keeps only the first registration per type
        /// and key, so a second call in the same postback opens nothing.
        /// </summary>
        private void openNewWindow(string url, string width, string height)
        {
            System.Text.StringBuilder strT = new System.Text.StringBuilder();
            strT.AppendLine("window.setTimeout('NewWindow()', 1);");
            strT.AppendLine("function NewWindow(){ ");
            strT.AppendLine("var win= null; ");
            // Left and top are half of the free space: a width of 950 on a 1920-pixel screen gives
            // (1920-950)/2 = 485.
            strT.AppendLine("var winl = (screen.width-" + width + ")/2; ");
            strT.AppendLine("var wint = (screen.height-" + height + ")/2; ");
            strT.AppendLine("var settings ='height='+" + ((height == "0") ? "screen.height" : height) + "+','; ");
            strT.AppendLine("settings +='width='+" + ((width == "0") ? "screen.width" : width) + "+','; ");
            strT.AppendLine("settings +='top='+wint+','; ");
            strT.AppendLine("settings +='left='+winl+','; ");
            strT.AppendLine("settings +='scrollbars=yes,'; ");
            strT.AppendLine("settings +='resizable=yes'; ");
            strT.AppendLine("win=window.open('" + url + "','',settings); }");

            ScriptManager.RegisterStartupScript(this, this.GetType(), "newWindow",
               strT.ToString(), true);
        }

        /// <summary>
        /// Gives "Active" when the MultiView and the View both report Visible, and an empty string
        /// otherwise, so a hidden MultiView yields "" for every one of its views.
        /// </summary>
        protected string isActive(MultiView mv, View v)
        {
            return (mv.Visible && v.Visible) ? "Active" : "";
        }

        private void setCurrentTabControl()
        {
            // Restores the remembered control tab by its index, as described for the tab handlers,
            // and switches mvMain to the control card.
            this.mvCTab.ActiveViewIndex = CurrentTabControl;
            mvMain.SetActiveView(mvControl);
        }
        #endregion

        #region Inne przyciski
        protected void btnResetForm_Click(object sender, EventArgs e)
        {
            // COLOROK is an HTML colour string converted with ColorTranslator.FromHtml, so both
            // info labels switch to that colour whatever they showed before.
            this.lblFormInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
            this.lblControlInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
            // Cached session entries are dropped only when a form is selected. The first is keyed
            // by wName plus the form; the second by FormID between "Custom" and "Custom".
            if (this.CurrentForm != "")
            {
                Session[wName + this.CurrentForm] = null;
                Session["Custom" + this.FormID + "Custom"] = null;
            }
            // The two checks are independent, so the message goes to the label of each card that
            // is visible.
            if (mvForm.Visible) this.lblFormInfo.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mZresetFormatka, "Zresetowano bieżącą formatkę.");
            if (mvControl.Visible) this.lblControlInfo.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mZresetFormatka, "Zresetowano bieżącą formatkę.");
            // doLoadTree runs last, after the session entries have been cleared.
            doLoadTree();
        }
        #endregion

        #region Sterowanie kartą Sortowanie
        /// <summary>
        /// The values FieldID, Caption, FieldName and ControlType have the same form as the
        /// "FieldID" sort key that doLoadDDLs passes to DB_GetByFormIDSort. The empty value stands
        /// for the default, position.
        /// </summary>
        private void doLoadDdlSortType()
        {
            this.ddlSortType.Items.Clear();
            this.ddlSortType.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mPołożeniePodomyślnie, "Położenie (Domyślnie)"), ""));
            this.ddlSortType.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mKodKontrolki, "Kod kontrolki"), "FieldID"));
            this.ddlSortType.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mOpisKontrolki, "Opis kontrolki"), "Caption"));
            this.ddlSortType.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mNazwaPolaWBazie, "Nazwa pola w bazie"), "FieldName"));
            this.ddlSortType.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mTypKontrolki, "Typ kontrolki"), "ControlType"));
        }
        #endregion

        #region Sterowanie kartą Formatka
        private void doLoadDdlFType()
        {
            // Filling ddlFType is left to Common.doPopulateFormType, which receives the list by
            // reference together with the login user.
            Common.doPopulateFormType(ref this.ddlFType, this.LoginUser);
        }
        #endregion

        #region Sterowanie kartą Base
        /// <summary>
        /// Values are the keywords left, right and center, with an empty value for none. The labels
        /// come from mySettings.GetAdminMsg for the login user.
        /// </summary>
        private void doLoadDdlCaptionAlign()
        {
            this.ddlCaptionAlign.Items.Clear();
            this.ddlCaptionAlign.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mBrak, "<BRAK>"), ""));
            this.ddlCaptionAlign.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mDoLewej, "do lewej"), "left"));
            this.ddlCaptionAlign.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mDoPrawej, "do prawej"), "right"));
            this.ddlCaptionAlign.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mWyśrodkowanie, "wyśrodkowanie"), "center"));
        }

        private void doLoadDdlCaptionVAlign()
        {
            this.ddlCaptionVAlign.Items.Clear();
            this.ddlCaptionVAlign.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mBrak2, "<BRAK>"), ""));
            this.ddlCaptionVAlign.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mDoGóry, "do góry"), "top"));
            this.ddlCaptionVAlign.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mDoDołu, "do dołu"), "bottom"));
            this.ddlCaptionVAlign.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mWyśrodkowanie2, "wyśrodkowanie"), "center"));
        }

        /// <summary>
        /// Unlike the alignment lists, this one stores numeric codes 0 to 4, in label order: none,
        /// lower case, upper case, password masking and title case.
        /// </summary>
        private void doLoadDdlTextTransform()
        {
            this.ddlTextTransform.Items.Clear();
            this.ddlTextTransform.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mBrak3, "<BRAK>"), "0"));
            this.ddlTextTransform.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mMaleLitery, "małe litery"), "1"));
            this.ddlTextTransform.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mWielkieLitery, "WIELKIE LITERY"), "2"));
            this.ddlTextTransform.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mHasłoxxxxx, "Hasło (*****)"), "3"));
            this.ddlTextTransform.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mJakWTytule, "Jak W Tytule"), "4"));
        }
        #endregion

        #region Sterowanie kartą ListControl
        /// <summary>
        /// Values match the CSS text-align keywords, including justify, with an empty value for
        /// none.
        /// </summary>
        private void doLoadDdlGridAllign()
        {
            this.ddlGridAllign.Items.Clear();
            this.ddlGridAllign.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mBrak4, "<BRAK>"), ""));
            this.ddlGridAllign.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mDoLewej2, "Do lewej"), "left"));
            this.ddlGridAllign.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mDoŚrodka, "Do środka"), "center"));
            this.ddlGridAllign.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mDoPrawej2, "Do prawej"), "right"));
            this.ddlGridAllign.Items.Add(new ListItem(mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.mWyjustowanie, "Wyjustowanie"), "justify"));
        }
        #endregion

        /// <summary>
        /// ExFromWhere and IfFilter are kept mutually exclusive: checking one clears the other and
        /// hides its design button. btnFieldName is shown only while the box that just changed is
        /// unchecked. Setting Checked in code does not raise CheckedChanged, so the other handler
        /// does not then run.
        /// </summary>
        protected void chkExFromWhere_CheckedChanged(object sender, EventArgs e)
        {
            //nalezy przelaczyc 
            this.btnFieldName.Visible = !this.chkExFromWhere.Checked;
            this.btnExFromWhereDesign.Visible = this.chkExFromWhere.Checked;

            this.btnIsFilterDesign.Visible = false;
            this.chkIfFilter.Checked = false;
        }
        /// <summary>
        /// Mirrors chkExFromWhere_CheckedChanged: here btnExFromWhereDesign is always hidden and
        /// btnIsFilterDesign follows chkIfFilter. For example, unchecking leaves btnFieldName
        /// visible and both design buttons hidden.
        /// </summary>
        protected void chkIsFilter_CheckedChanged(object sender, EventArgs e)
        {
            //nalezy przelaczyc 
            this.btnFieldName.Visible = !this.chkIfFilter.Checked;
            this.btnExFromWhereDesign.Visible = false;

            this.btnIsFilterDesign.Visible = this.chkIfFilter.Checked;
            this.chkExFromWhere.Checked = false;
        }
    }
    #endregion
}
