/*
 * Code-behind for an admin page that edits each group's rights to one form's main elements and
 * fields, and which forms each group may open. A first request checks the user's group, fills the
 * group and form lists and, when FID is in the query string, loads that form at once.
 * btnLoad_Click reads stored rights row by row into two pairs of repeaters: a simple pair with
 * dropdowns, and an advanced pair with free-text boxes filled through SourceConfig.aspx popups.
 * The ItemDataBound handlers, wired in Page_Load on every request, fill each row's controls as it
 * binds and highlight rows named by the FD query value or the session field list. doSave writes
 * back from whichever rights view is showing, either to the selected group or to every group
 * checked in rpGroups, while the group tab shows and replaces form rights for the groups checked
 * there.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Base.Controls;
using Bramero.Base.Controls.Support;
using static Bramero.Vision.Lib.Shareds;
using Bramero.Vision.Lib.Data;


namespace Bramero.Vision
{
    public partial class Rights : VisionAdminBasePage
    {
        /// <summary>
        /// Form identifier from the FID query value, or "" when the query has none. doLoadCombos
        /// treats "" as no form to preload, and the value is also appended unchanged to the
        /// SourceConfig.aspx and Admin.aspx links built below.
        /// </summary>
        public string FormID
        {
            get
            {
                if (Request.QueryString["FID"] != null)
                    return Request.QueryString["FID"].ToString();
                else
                    return "";
            }
        }
        /// <summary>
        /// ID kontrolki na której kliknięto format z elementu Link  
        /// </summary>
        public string FieldID
        {
            get
            {
                // Compared against each bound row's ControlID only on the first request, to choose
                // which row gets the selected-row background.
                if (Request.QueryString["FD"] != null)
                    return Request.QueryString["FD"].ToString();
                else
                    return "";
            }
        }
        /// <summary>
        /// Styl strony 
        /// </summary>
        public ARxStyle ARxStyle
        {
            get
            {
                // Looks up the look-and-feel control by its ID on the page; the highlight colour
                // of every repeater row comes from its StyleShema.
                ARxLookAndFeel l = (ARxLookAndFeel)this.FindControl("ARxLookAndFeel1");

                return l.StyleShema;
            }
        }
        /// <summary>
        /// Pola formatki 
        /// </summary>
        public System.Collections.ArrayList Fields
        {
            // Reads the session again on every access, and the binding handlers call it inside
            // their loops, so each comparison uses the current entry. A missing entry yields null,
            // which turns this kind of highlighting off.
            get
            {
                // The session key wraps the window name and form ID as Simple2 writes it, for
                // example FID "12" in the main window gives "Custom12Custom".
                if (this.Session["Custom" + wName + FormID + "Custom"] == null)
                    return null;
                else
                    return (System.Collections.ArrayList)this.Session["Custom" + wName + FormID + "Custom"];
            }
        }
        /// <summary>
        /// Holds one field's rights as strings, one per rights column, with "" standing for an
        /// absent rights record.
        /// </summary>
        private class item
        {
            private string pFieldID = "";
            private string pVisible = "";
            private string pRequire = "";
            private string pReadOnly = "";
            private string pVisibleCol = "";
            private string pFieldType = "";
            private string pCaption = "";


            /// <summary>
            /// Each rights object contributes only its F_Rights value. A null object leaves the
            /// matching string as "", so a freshly built item never holds null in those four
            /// columns.
            /// </summary>
            public item(string _FieldID, Bramero.Vision.Lib.Data.dtVS_Rights _Visible,
                Bramero.Vision.Lib.Data.dtVS_Rights _ReadOnly, string _Caption,
                string _FieldType, Bramero.Vision.Lib.Data.dtVS_Rights _Require,
                Bramero.Vision.Lib.Data.dtVS_Rights _VisibleCol)
            {
                this.pFieldID = _FieldID;
                this.pVisible = _Visible == null ? "" : _Visible.F_Rights;
                this.pReadOnly = _ReadOnly == null ? "" : _ReadOnly.F_Rights;
                this.pRequire = _Require == null ? "" : _Require.F_Rights;
                this.pVisibleCol = _VisibleCol == null ? "" : _VisibleCol.F_Rights;
                this.pCaption = _Caption;
                this.pFieldType = _FieldType;
            }
            public string FieldType
            {
                get { return this.pFieldType; }
                set { this.pFieldType = value; }
            }
            public string Caption
            {
                get { return this.pCaption; }
                set { this.pCaption = value; }
            }
            public string FieldID
            {
                get { return this.pFieldID; }
                set { this.pFieldID = value; }
            }
            public string ReadOnly
            {
                get { return this.pReadOnly; }
                set { this.pReadOnly = value; }
            }
            public string Visible
            {
                get { return this.pVisible; }
                set { this.pVisible = value; }
            }
            public string Require
            {
                get { return this.pRequire; }
                set { this.pRequire = value; }
            }
            public string VisibleCol
            {
                get { return this.pVisibleCol; }
                set { this.pVisibleCol = value; }
            }
        }

        #region  Zdarzenia 

        /// <summary>
        /// Access check, event wiring and first-request setup run in this order. The handlers must
        /// be attached before doLoadCombos, because on a first request with FID it calls
        /// btnLoad_Click, whose DataBind calls raise ItemDataBound.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // In the extended application type only members of the admin group may stay.
            // Response.Redirect with a single argument ends the request, so nothing below runs for
            // other users.
            if (mySettings.APP_TYPE == mySettings.eAppType.eExtened && LoginUser.GroupID != mySettings.AdminGroupID)
                Response.Redirect("AccessDenied.aspx");

            // Wired on every request, not only the first, because postback click handlers such as
            // btnLoad_Click and btnSave_Click rebind the repeaters and need these handlers to fill
            // each row.
            this.repBTNSimple.ItemDataBound += new RepeaterItemEventHandler(repBTNSimple_ItemDataBound);
            this.repFLDSimple.ItemDataBound += new RepeaterItemEventHandler(repFLDSimple_ItemDataBound);
            this.repBTNAdvanced.ItemDataBound += new RepeaterItemEventHandler(repBTNAdvanced_ItemDataBound);
            this.repFLDAdvanced.ItemDataBound += new RepeaterItemEventHandler(repFLDAdvanced_ItemDataBound);

            if (!this.IsPostBack)
            {
                this.doTranslate();

                this.doLoadCombos();

                // Default layout: the control rights tab, with the advanced free-text rights
                // editor showing.
                this.mvMain.SetActiveView(vCtrlRights);
                this.mvRights.SetActiveView(vRightsAdvanced);
            }
        }
        /// <summary>
        /// Each caption passes the control's current text as the fallback, so the markup text stays
        /// when no admin message exists for the user's language.
        /// </summary>
        protected void doTranslate()
        {
            this.btnLoad.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_473_Wczytaj, this.btnLoad.Text);
            this.btnRightsSimple.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_474_Proste, this.btnRightsSimple.Text);
            this.btnRightsAdvanced.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_475_Zaawansowane, this.btnRightsAdvanced.Text);

            this.btnAdmin.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_533_Administracja, this.btnAdmin.Text);
            this.btnSave.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_534_Hint_Admin, this.btnSave.ToolTip);
        }
        /// <summary>
        /// Fills one button row of the simple editor while it binds: it highlights the row, builds
        /// the option lists and selects the stored values. DataItem is set only during DataBind, so
        /// this handler only works inside a bind call.
        /// </summary>
        private void repBTNSimple_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator templates carry no data item and are skipped.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                HtmlTableRow trRow = (HtmlTableRow)e.Item.FindControl("trBTN");

                // The FD highlight applies only on the first request. After a reload on postback,
                // only the session list in Fields still marks rows.
                if (!this.IsPostBack)
                {
                    sRightItemDesign rec = (sRightItemDesign)e.Item.DataItem;
                    if (rec.ControlID == FieldID)
                        trRow.Attributes.Add("style", "background-color:" + this.ARxStyle.BackgroundRowSelected + ";");
                }
                // A row whose ControlID equals any entry of the session list, compared through
                // ToString, gets the selected-row background. With three entries, each row is
                // compared three times.
                if (Fields != null)
                {
                    for (int i = 0; i < Fields.Count; i++)
                    {
                        sRightItemDesign rec = (sRightItemDesign)e.Item.DataItem;
                        if (rec.ControlID == Fields[i].ToString())
                            trRow.Attributes.Add("style", "background-color:" + this.ARxStyle.BackgroundRowSelected + ";");
                    }
                }

                ARxDropDownList ddlVis = (ARxDropDownList)e.Item.FindControl("ddlBTNSimpleVisible");
                // Options in a fixed order: an empty one, then the values "-1", "0" and "1" with
                // translated labels. The Polish texts are used when no translation is found.
                // getValue accepts the same three values.
                ddlVis.Items.Add(new ListItem("", ""));
                ddlVis.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_560_Pomin, "Pomiń"), "-1"));
                ddlVis.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_561_Nie, "Nie"), "0"));
                ddlVis.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_562_Tak, "Tak"), "1"));
                // Selects the stored value. When the list does not end up on that value, for
                // instance with text saved through the advanced editor, the raw value is handed to
                // ARxValue instead, which is also what doSave reads back.
                ddlVis.SelectedValue = ((sRightItemDesign)e.Item.DataItem).Visible;
                if (ddlVis.SelectedValue != ((sRightItemDesign)e.Item.DataItem).Visible)
                    ddlVis.ARxValue = ((sRightItemDesign)e.Item.DataItem).Visible;

                // Same option list and selection rule for the read-only setting; button rows have
                // no required or list-column dropdowns.
                ARxDropDownList ddlACC = (ARxDropDownList)e.Item.FindControl("ddlBTNSimpleReadOnly");
                ddlACC.Items.Add(new ListItem("", ""));
                ddlACC.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_560_Pomin, "Pomiń"), "-1"));
                ddlACC.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_561_Nie, "Nie"), "0"));
                ddlACC.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_562_Tak, "Tak"), "1"));
                ddlACC.SelectedValue = ((sRightItemDesign)e.Item.DataItem).ReadOnly;
                if (ddlACC.SelectedValue != ((sRightItemDesign)e.Item.DataItem).ReadOnly)
                    ddlACC.ARxValue = ((sRightItemDesign)e.Item.DataItem).ReadOnly;
            }
        }
        /// <summary>
        /// Field-row counterpart of repBTNSimple_ItemDataBound, with four dropdowns: visible,
        /// read-only, required and list column. Here GetAdminMsg is called without a fallback text
        /// for the option labels.
        /// </summary>
        private void repFLDSimple_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                HtmlTableRow trRow = (HtmlTableRow)e.Item.FindControl("trFLD");

                if (!this.IsPostBack)
                {
                    sRightItemDesign rec = (sRightItemDesign)e.Item.DataItem;
                    if (rec.ControlID == FieldID)
                        trRow.Attributes.Add("style", "background-color:" + this.ARxStyle.BackgroundRowSelected + ";");
                }
                if (Fields != null)
                {
                    for (int i = 0; i < Fields.Count; i++)
                    {
                        sRightItemDesign rec = (sRightItemDesign)e.Item.DataItem;
                        if (rec.ControlID == Fields[i].ToString())
                            trRow.Attributes.Add("style", "background-color:" + this.ARxStyle.BackgroundRowSelected + ";");
                    }
                }

                ARxDropDownList ddlVis = (ARxDropDownList)e.Item.FindControl("ddlFLDSimpleVisible");
                ddlVis.Items.Add(new ListItem("",""));
                ddlVis.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_560_Pomin), "-1"));
                ddlVis.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_561_Nie), "0"));
                ddlVis.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_562_Tak), "1"));
                ddlVis.SelectedValue = ((sRightItemDesign)e.Item.DataItem).Visible;
                if (ddlVis.SelectedValue != ((sRightItemDesign)e.Item.DataItem).Visible)
                    ddlVis.ARxValue = ((sRightItemDesign)e.Item.DataItem).Visible;

                ARxDropDownList ddlACC = (ARxDropDownList)e.Item.FindControl("ddlFLDSimpleReadOnly");
                ddlACC.Items.Add(new ListItem("", ""));
                ddlACC.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_560_Pomin), "-1"));
                ddlACC.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_561_Nie), "0"));
                ddlACC.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_562_Tak), "1"));
                ddlACC.SelectedValue = ((sRightItemDesign)e.Item.DataItem).ReadOnly;
                if (ddlACC.SelectedValue != ((sRightItemDesign)e.Item.DataItem).ReadOnly)
                    ddlACC.ARxValue = ((sRightItemDesign)e.Item.DataItem).ReadOnly;

                // Required setting, filled from the Require value, which btnLoad_Click copies for
                // buttons and fields alike; only field rows show it.
                ARxDropDownList ddlREQ = (ARxDropDownList)e.Item.FindControl("ddlFLDSimpleRequire");
                ddlREQ.Items.Add(new ListItem("", ""));
                ddlREQ.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_560_Pomin), "-1"));
                ddlREQ.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_561_Nie), "0"));
                ddlREQ.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_562_Tak), "1"));
                ddlREQ.SelectedValue = ((sRightItemDesign)e.Item.DataItem).Require;
                if (ddlREQ.SelectedValue != ((sRightItemDesign)e.Item.DataItem).Require)
                    ddlREQ.ARxValue = ((sRightItemDesign)e.Item.DataItem).Require;

                // Visibility in the list column, from the VisibleCol value that btnLoad_Click
                // copies only for fields.
                ARxDropDownList ddlCol = (ARxDropDownList)e.Item.FindControl("ddlFLDSimpleVisibleCol");
                ddlCol.Items.Add(new ListItem("", ""));
                ddlCol.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_560_Pomin), "-1"));
                ddlCol.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_561_Nie), "0"));
                ddlCol.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_562_Tak), "1"));
                ddlCol.SelectedValue = ((sRightItemDesign)e.Item.DataItem).VisibleCol;
                if (ddlCol.SelectedValue != ((sRightItemDesign)e.Item.DataItem).VisibleCol)
                    ddlCol.ARxValue = ((sRightItemDesign)e.Item.DataItem).VisibleCol;
            }
        }
        /// <summary>
        /// Advanced button rows get no dropdowns. Each row gets popups to SourceConfig.aspx that
        /// return their result into that row's own text box, found through its ClientID, which is
        /// unique per repeater item.
        /// </summary>
        private void repBTNAdvanced_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                HtmlTableRow trRow = (HtmlTableRow)e.Item.FindControl("trBTN");

                if (!this.IsPostBack)
                {
                    sRightItemDesign rec = (sRightItemDesign)e.Item.DataItem;
                    if (rec.ControlID == FieldID)
                        trRow.Attributes.Add("style", "background-color:" + this.ARxStyle.BackgroundRowSelected + ";");
                }
                if (Fields != null)
                {

                    for (int i = 0; i < Fields.Count; i++)
                    {
                        if (((sRightItemDesign)e.Item.DataItem).ControlID == Fields[i].ToString())
                            trRow.Attributes.Add("style", "background-color:" + this.ARxStyle.BackgroundRowSelected + ";");
                    }
                }

                ARxImagePopup btnEditVis = (ARxImagePopup)e.Item.FindControl("btnSQLVisible");
                // The link carries FormID from the query string, not the ddlForms selection; on a
                // request without FID the parameter is sent empty.
                btnEditVis.ARxModalFormLink = "SourceConfig.aspx?FID=" + FormID;
                btnEditVis.ARxReturnToControl = ((ARxTextMulti)e.Item.FindControl("txtVisible")).ClientID;
                // Both click hooks call the client function toogleBg on the clicked element,
                // before the popup opens and after it returns.
                btnEditVis.ARxOnClick = "toogleBg(this);";
                btnEditVis.ARxOnAfterClick = "toogleBg(this);";

                ARxImagePopup btnEditReadOnly = (ARxImagePopup)e.Item.FindControl("btnSQLReadOnly");
                btnEditReadOnly.ARxModalFormLink = "SourceConfig.aspx?FID=" + FormID;
                btnEditReadOnly.ARxReturnToControl = ((ARxTextMulti)e.Item.FindControl("txtReadOnly")).ClientID;
                btnEditReadOnly.ARxOnClick = "toogleBg(this);";
                btnEditReadOnly.ARxOnAfterClick = "toogleBg(this);";
            }
        }
        /// <summary>
        /// Field rows get four popups, one per rights column, each returning into its own text box:
        /// visible, read-only, required and list column.
        /// </summary>
        private void repFLDAdvanced_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                HtmlTableRow trRow = (HtmlTableRow)e.Item.FindControl("trFLD");

                if (!this.IsPostBack)
                {
                    sRightItemDesign rec = (sRightItemDesign)e.Item.DataItem;
                    if (rec.ControlID == FieldID)
                        trRow.Attributes.Add("style", "background-color:" + this.ARxStyle.BackgroundRowSelected + ";");
                }
                if (Fields != null)
                {
                    for (int i = 0; i < Fields.Count; i++)
                    {
                        if (((sRightItemDesign)e.Item.DataItem).ControlID == Fields[i].ToString())
                            trRow.Attributes.Add("style", "background-color:" + this.ARxStyle.BackgroundRowSelected + ";");
                    }
                }

                ARxImagePopup btnEditVis = (ARxImagePopup)e.Item.FindControl("btnSQLVisible");
                btnEditVis.ARxModalFormLink = "SourceConfig.aspx?FID=" + FormID;
                btnEditVis.ARxReturnToControl = ((ARxTextMulti)e.Item.FindControl("txtVisible")).ClientID;
                btnEditVis.ARxOnClick = "toogleBg(this);";
                btnEditVis.ARxOnAfterClick = "toogleBg(this);";

                ARxImagePopup btnEditReadOnly = (ARxImagePopup)e.Item.FindControl("btnSQLReadOnly");
                btnEditReadOnly.ARxModalFormLink = "SourceConfig.aspx?FID=" + FormID;
                btnEditReadOnly.ARxReturnToControl = ((ARxTextMulti)e.Item.FindControl("txtReadOnly")).ClientID;
                btnEditReadOnly.ARxOnClick = "toogleBg(this);";
                btnEditReadOnly.ARxOnAfterClick = "toogleBg(this);";

                // This popup's ID is btnRequire rather than the btnSQL prefix of its siblings, and
                // the markup must use exactly this ID, because FindControl returns null for an
                // unknown ID.
                ARxImagePopup btnEditReq = (ARxImagePopup)e.Item.FindControl("btnRequire");
                btnEditReq.ARxModalFormLink = "SourceConfig.aspx?FID=" + FormID;
                btnEditReq.ARxReturnToControl = ((ARxTextMulti)e.Item.FindControl("txtRequire")).ClientID;
                btnEditReq.ARxOnClick = "toogleBg(this);";
                btnEditReq.ARxOnAfterClick = "toogleBg(this);";

                ARxImagePopup btnEditCol = (ARxImagePopup)e.Item.FindControl("btnSQLVisibleCol");
                btnEditCol.ARxModalFormLink = "SourceConfig.aspx?FID=" + FormID;
                btnEditCol.ARxReturnToControl = ((ARxTextMulti)e.Item.FindControl("txtVisibleCol")).ClientID;
                btnEditCol.ARxOnClick = "toogleBg(this);";
                btnEditCol.ARxOnAfterClick = "toogleBg(this);";
            }
        }
        /// <summary>
        /// Ładuje listy 
        /// </summary>
        private void doLoadCombos()
        {
            dtVS_Groups[] Grps = dtVS_Groups.DB_Get();

            // The first group entry has value "*", labelled as the general rules. Being first, it
            // is the default selection, and btnLoad_Click and doSave pass it as the group ID like
            // any other.
            this.ddlGroups.Items.Add(new ListItem("*** Zasady ogólne ***", "*"));
            foreach (dtVS_Groups Grp in Grps)
                this.ddlGroups.Items.Add(new ListItem(Grp.F_GroupName, Grp.F_GroupID));

            //Lista grup z uprawnieniami(zakladka grupy)
            this.rpGroups.DataSource = Grps;
            // rpGroups feeds the save-to-all checkboxes read by doSave, and rpGRGroups those of
            // the group tab. Both bind the same array, so both list groups in the order DB_Get
            // returns them.
            this.rpGroups.DataBind();
            //Lista grup z uprawnieniami 
            this.rpGRGroups.DataSource = Grps;
            this.rpGRGroups.DataBind();

            //----------------------------------------------------------
            // Formatki - zakładka grupy
            //----------------------------------------------------------
            dtVS_Forms[] Frms = dtVS_Forms.DB_Get();

            this.rpGRForms.DataSource = Frms;
            // rpGRForms rows hold chkForm checkboxes. Their Text is compared to F_FormID in
            // doLoadGRForms and passed to DB_Update in btnGRSave_Click.
            this.rpGRForms.DataBind();

            // Display text is "[id] - " followed by the title after RemoveHtmlTags, so form 12
            // starts with "[12] - "; the item value stays the bare form ID.
            foreach (dtVS_Forms Frm in Frms)
                this.ddlForms.Items.Add(new ListItem(
                    "[" + Frm.F_FormID + "] - " + Base.BaseClass.Shareds.RemoveHtmlTags(Frm.F_Title), Frm.F_FormID));

            // A preset FID selects that form and loads its rights straight away. Any exception
            // from selecting or loading is caught and ignored, leaving nothing loaded. btnAdmin is
            // hidden whenever FID is present, whether or not loading worked.
            if (FormID != "")
            {
                try
                {
                    this.ddlForms.SelectedValue = FormID;
                    // Called with null arguments; btnLoad_Click does not use sender or e.
                    btnLoad_Click(null, null);
                }
                catch (Exception)
                {
                }
                this.btnAdmin.Visible = false;
            }

        }
        /// <summary>
        /// Ładuje wszystkie grupy i formy (zakladka grupy)
        /// </summary>
        private void doLoadGRForms()
        {
            // Clears the previous marking first, because the tooltip is appended to below and
            // would otherwise keep group IDs from the last run.
            foreach (RepeaterItem ri in this.rpGRForms.Items)
            {
                ARxCheckBox rfrm = ((ARxCheckBox)ri.FindControl("chkForm"));
                rfrm.Checked = false;
                rfrm.ToolTip = "";
                rfrm.Font.Bold = false;
                rfrm.ForeColor = System.Drawing.Color.Black;
            }

            // Counts the checked groups; the colour test below compares this count with the number
            // of tooltip lines.
            int i = 0;

            foreach (RepeaterItem ri in this.rpGRGroups.Items)
            {
                ARxCheckBox Grp = (ARxCheckBox)ri.FindControl("chkGroup");
                if (Grp.Checked)
                {
                    i++;
                    // The group checkbox's Text is used as the ID for the lookup.
                    dtVS_FormRights[] _Grps = dtVS_FormRights.DB_GetByUserID(Grp.Text);
                    if (_Grps != null)
                    {
                        if (_Grps.Length > 0)
                            foreach (dtVS_FormRights Grps in _Grps)
                                foreach (RepeaterItem rii in this.rpGRForms.Items)
                                {
                                    ARxCheckBox Frm = ((ARxCheckBox)rii.FindControl("chkForm"));
                                    // Matching compares the checkbox Text to F_FormID, so each
                                    // form checkbox must carry the bare form ID as its text.
                                    if (Frm.Text == Grps.F_FormID)
                                    {
                                        Frm.Checked = true;
                                        Frm.ToolTip = Frm.ToolTip + Grps.F_UserID + "\r\n";
                                    }
                                }
                    }
                }
            }
            //---------------------------------------
            foreach (RepeaterItem ri in this.rpGRForms.Items)
            {
                ARxCheckBox Frm = ((ARxCheckBox)ri.FindControl("chkForm"));
                if (Frm.Checked)
                {
                    Frm.Font.Bold = true;
                    // Example: three groups checked, and a form held by two of them, gives tooltip
                    // "G1\r\nG2\r\n". That splits into two entries, not three, so the form turns
                    // red; RemoveEmptyEntries drops the empty piece after the last line break.
                    // With no groups checked, nothing is ticked.
                    if (Frm.ToolTip.Split(new string[1] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries).Length == i)
                        Frm.ForeColor = System.Drawing.Color.Green;
                    else
                        Frm.ForeColor = System.Drawing.Color.Red;
                }
            }
        }
        protected void btnCtrlRights_Click(object sender, EventArgs e)
        {
            this.mvMain.SetActiveView(vCtrlRights);
        }
        protected void btnGroupRights_Click(object sender, EventArgs e)
        {
            this.mvMain.SetActiveView(vGroupRights);
        }
        protected void btnGRLoadForms_Click(object sender, EventArgs e)
        {
            // Reads the checkbox state posted with this request; nothing is saved.
            this.doLoadGRForms();
        }
        /// <summary>
        /// Replaces the form rights of each checked group with the set of checked forms; unchecked
        /// groups keep their rows.
        /// </summary>
        protected void btnGRSave_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (RepeaterItem ri in this.rpGRGroups.Items)
                {
                    ARxCheckBox Grp = (ARxCheckBox)ri.FindControl("chkGroup");
                    if (Grp.Checked)
                    {
                        // Every existing row of the group is removed before re-adding, so its
                        // rights end up equal to exactly the checked forms. If a call fails, the
                        // loop stops: groups handled earlier keep their new rows, and the label
                        // shows the exception message.
                        dtVS_FormRights.DB_RemoveByUserID(Grp.Text);
                        foreach (RepeaterItem rii in this.rpGRForms.Items)
                        {
                            ARxCheckBox Frm = ((ARxCheckBox)rii.FindControl("chkForm"));
                            if (Frm.Checked)
                                dtVS_FormRights.DB_Update(Grp.Text, Frm.Text);
                        }
                    }
                }
                lblGRInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                lblGRInfo.Text = "Dane zapisane.";
            }
            catch (Exception lErr)
            {
                lblGRInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblGRInfo.Text = lErr.Message;
            }
            finally
            {
                // Runs after success and failure alike, so the form list shows the state now
                // stored.
                this.doLoadGRForms();
            }
        }

        /// <summary>
        /// Po nacisnieciu przycisku 'Wczytaj' z Combem
        ///wczytuje uprawnienia danych pól i przycisków
        ///dla danej Grupy i Formatki
        /// </summary>
        protected void btnLoad_Click(object sender, EventArgs e)
        {


            System.Collections.ArrayList items = new System.Collections.ArrayList();

            // A row without a stored record keeps the defaults of sRightItemDesign.
            sRightItemDesign item = new sRightItemDesign();

            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "NEW";
            item.Desc = "Dodaj";
            item.Condition = "BTN_MAIN";
            // The lookup key is condition, control ID, form ID and group ID, in that order. doSave
            // writes with the same condition values, so a saved row is found again here. For main
            // elements, only read-only, visible and required are copied.
            dtVS_Rights vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);


            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "SAVE";
            item.Desc = "Zapisz";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "DELETE";
            item.Desc = "Usuń";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);


            // Panel entries follow, with control IDs "0", "02" and letters A to F, some with
            // numbered variants. Saved rights are stored under these exact IDs, so changing one
            // here no longer finds its stored rows.
            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "0";
            item.Desc = "Panel 0";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "02";
            item.Desc = "Panel 02";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "A";
            item.Desc = "Panel A";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "A1";
            item.Desc = "Panel A1";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "A2";
            item.Desc = "Panel A2";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "A3";
            item.Desc = "Panel A3";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "B";
            item.Desc = "Panel B";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "C";
            item.Desc = "Panel C";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "C2";
            item.Desc = "Panel C2";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "D";
            item.Desc = "Panel D";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "D2";
            item.Desc = "Panel D2";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "E";
            item.Desc = "Panel E";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "E2";
            item.Desc = "Panel E2";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "F";
            item.Desc = "Panel F";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            // Whole-view entries follow: list, tree, TLine and DayPilot.
            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "GRID";
            item.Desc = "Lista";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "TREE";
            item.Desc = "Drzewo";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "TLINE";
            item.Desc = "TLine";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);


            item = new sRightItemDesign();
            item.ObjectID = ddlForms.SelectedValue.ToString();
            item.ControlID = "DPILOT";
            item.Desc = "DayPilot";
            item.Condition = "BTN_MAIN";
            vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
            if (vgroup != null)
            {
                item.ReadOnly = vgroup.F_rReadOnly;
                item.Visible = vgroup.F_rVisible;
                item.Require = vgroup.F_rRequire;
            }
            items.Add(item);

            // The same list is bound to both editors, so either view can be saved. Each DataBind
            // raises the ItemDataBound handlers wired in Page_Load.
            this.repBTNSimple.DataSource = items;
            this.repBTNSimple.DataBind();

            this.repBTNAdvanced.DataSource = items;
            this.repBTNAdvanced.DataBind();


            // A fresh list for the fields, so the main elements do not appear again in the field
            // repeaters.
            items = new System.Collections.ArrayList();

            // Fields come with captions in the user's language; without a logged-in user, an empty
            // language ID is sent.
            dtVS_FormFields[] FF = dtVS_FormFields.DB_GetByFormIDToRights(ddlForms.SelectedValue.ToString(), this.LoginUser != null ? this.LoginUser.LangID : "");
            foreach (dtVS_FormFields f in FF)
            {
                item = new sRightItemDesign();
                item.ObjectID = ddlForms.SelectedValue.ToString();
                item.ControlID = f.F_FieldID;
                // The description joins caption and control type, for example "Name(TextBox)" for
                // a field captioned Name of type TextBox.
                item.Desc = f.F_Caption + "(" + f.F_ControlType + ")";
                item.Condition = "";
                vgroup = dtVS_Rights.DB_GetByID(item.Condition, item.ControlID, item.ObjectID, ddlGroups.SelectedValue.ToString());
                if (vgroup != null)
                {
                    item.ReadOnly = vgroup.F_rReadOnly;
                    item.Visible = vgroup.F_rVisible;
                    item.Require = vgroup.F_rRequire;
                    // Fields also carry the list-column value, unlike the main elements above.
                    item.VisibleCol = vgroup.F_rVisibleCol;
                }
                items.Add(item);
            }
            this.repFLDSimple.DataSource = items;
            this.repFLDSimple.DataBind();

            this.repFLDAdvanced.DataSource = items;
            this.repFLDAdvanced.DataBind();

            this.lblLoadInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
            // With the fallback texts, form 12 and group "*" give: Wczytane uprawnienia formatki
            // '12' dla grupy '*'.
            this.lblLoadInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_529_Wczytane, "Wczytane uprawnienia formatki '") + ddlForms.SelectedValue.ToString() + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_530_Dla, "' dla grupy '") + ddlGroups.SelectedValue.ToString() + "'";

            // Clears any earlier save message. btnSave_Click therefore sets its own message only
            // after calling this method.
            this.lblInfo.Text = "";
            // Save and save-and-close appear only once a form has been loaded.
            this.btnSave.Visible = true;
            this.btnCClose.Visible = true;
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Saves first, then reloads so both editors show what is now stored.
            this.doSave(false);

            this.btnLoad_Click(null, null);

            // Set after the reload, because btnLoad_Click clears lblInfo.
            this.lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
            this.lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_527_ZapisUprawnien, "Zapisano uprawnienia formatki '") + ddlForms.SelectedValue.ToString() + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.eMsg_528_DlaGrupy, "' dla grupy '") + ddlGroups.SelectedValue.ToString() + "'";
        }
        protected void btnCClose_Click(object sender, EventArgs e)
        {
            // No exception handling here: a failed save propagates, so the redirect to
            // JsWindowClose.aspx is not reached.
            this.doSave(false);

            Response.Redirect("JsWindowClose.aspx?O=x");
        }
        /// <summary>
        /// Writes the current editor values to every group ticked in rpGroups instead of the
        /// ddlGroups selection. It reports the exception message on failure and does not reload the
        /// editors.
        /// </summary>
        protected void btnSaveToAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.doSave(true);
                lblSaveToAllInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                lblSaveToAllInfo.Text = "Dane zapisane.";
            }
            catch (Exception lErr)
            {
                lblSaveToAllInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblSaveToAllInfo.Text = lErr.Message;
            }
        }

        /// <summary>
        /// Returns "Active" only when both the multiview and the view report visible, and ""
        /// otherwise.
        /// </summary>
        protected string isActive(MultiView mv, View v)
        {
            if (mv.Visible && v.Visible)
                return "Active";
            else
                return "";
        }
        protected void btnRightsSimple_Click(object sender, EventArgs e)
        {
            this.mvRights.SetActiveView(vRightsSimple);
        }
        protected void btnRightsAdvanced_Click(object sender, EventArgs e)
        {
            this.mvRights.SetActiveView(vRightsAdvanced);
        }
        /// <summary>
        /// Returns the chosen rights column of a row only when it is "-1", "0" or "1", the values
        /// the simple dropdowns offer. Anything else, including free text, null or an unknown type
        /// name, gives "". Example: Visible "1" returns "1", while Visible "x &gt; 0" returns "".
        /// container must be a sRightItemDesign, or the cast throws.
        /// </summary>
        protected string getValue(object container, string type)
        {
            string ret = "";

            switch (type)
            {
                case "Visible":
                    if (((sRightItemDesign)container).Visible != "-1" &&
                        ((sRightItemDesign)container).Visible != "0" &&
                        ((sRightItemDesign)container).Visible != "1")
                        ret = "";
                    else
                        ret = ((sRightItemDesign)container).Visible;
                    break;

                case "ReadOnly":
                    if (((sRightItemDesign)container).ReadOnly != "-1" &&
                        ((sRightItemDesign)container).ReadOnly != "0" &&
                        ((sRightItemDesign)container).ReadOnly != "1")
                        ret = "";
                    else
                        ret = ((sRightItemDesign)container).ReadOnly;
                    break;

                case "Require":
                    if (((sRightItemDesign)container).Require != "-1" &&
                        ((sRightItemDesign)container).Require != "0" &&
                        ((sRightItemDesign)container).Require != "1")
                        ret = "";
                    else
                        ret = ((sRightItemDesign)container).Require;
                    break;

                case "VisibleCol":
                    if (((sRightItemDesign)container).VisibleCol != "-1" &&
                        ((sRightItemDesign)container).VisibleCol != "0" &&
                        ((sRightItemDesign)container).VisibleCol != "1")
                        ret = "";
                    else
                        ret = ((sRightItemDesign)container).VisibleCol;
                    break;

            }
            return ret;
        }
        /// <summary>
        /// Builds a javascript: link that opens Admin.aspx for the current FID and the given
        /// control in a 1070 by 630 popup. FID is URL-encoded twice, so "a b" becomes "a+b" and
        /// then "a%2bb"; ControlID is inserted as it is.
        /// </summary>
        public string CreateLink(string ControlID)
        {
            return "javascript:popUp('Admin.aspx?FID=" + HttpUtility.UrlEncode(HttpUtility.UrlEncode(this.FormID)) + "&FD=" + ControlID + "',1070,630);void(0)";
        }
        /// <summary>
        /// Writes rights from one editor: the ARxValue of the simple dropdowns, or the text of the
        /// advanced boxes. With vIsAll false the target is the group in ddlGroups; with true it is
        /// every group ticked in rpGroups, and each row is written once per ticked group.
        /// </summary>
        private void doSave(bool vIsAll)
        {
            // The source follows vRightsSimple.Visible. When it is false, the advanced repeaters
            // are read instead, and the simple ones are not read.
            if (vRightsSimple.Visible)
            {
                foreach (RepeaterItem i in this.repBTNSimple.Items)
                {
                    Label lblControlID = (Label)i.FindControl("lblControlID");
                    ARxDropDownList ddlVis = (ARxDropDownList)i.FindControl("ddlBTNSimpleVisible");
                    ARxDropDownList ddlACC = (ARxDropDownList)i.FindControl("ddlBTNSimpleReadOnly");

                    if (vIsAll)
                    {
                        foreach (RepeaterItem ii in this.rpGroups.Items)
                        {
                            // The group ID is the Text of each rpGroups checkbox.
                            ARxCheckBox Grp = (ARxCheckBox)ii.FindControl("chkGroup");
                            if (Grp.Checked)
                            {
                                // Argument order is group, form, control, an empty value,
                                // condition, then read-only, visible, required and list column.
                                // Main-element rows always pass "BTN_MAIN" with empty required and
                                // list-column values, matching the key btnLoad_Click looks up.
                                dtVS_Rights.DB_Update(Grp.Text, ddlForms.SelectedValue.ToString(), lblControlID.Text, "", "BTN_MAIN",
                                    ddlACC.ARxValue == null ? "" : ddlACC.ARxValue.ToString(),
                                    ddlVis.ARxValue == null ? "" : ddlVis.ARxValue.ToString(),
                                    "", "");
                            }
                        }
                    }
                    else
                    {
                        // A null ARxValue is written as "", as it is for every dropdown here.
                        dtVS_Rights.DB_Update(ddlGroups.SelectedValue.ToString(), ddlForms.SelectedValue.ToString(), lblControlID.Text, "", "BTN_MAIN",
                            ddlACC.ARxValue == null ? "" : ddlACC.ARxValue.ToString(),
                            ddlVis.ARxValue == null ? "" : ddlVis.ARxValue.ToString(),
                            "", "");
                    }
                }
                foreach (RepeaterItem i in this.repFLDSimple.Items)
                {
                    Label lblControlID = (Label)i.FindControl("lblControlID");
                    ARxDropDownList ddlVis = (ARxDropDownList)i.FindControl("ddlFLDSimpleVisible");
                    ARxDropDownList ddlACC = (ARxDropDownList)i.FindControl("ddlFLDSimpleReadOnly");
                    ARxDropDownList ddlReq = (ARxDropDownList)i.FindControl("ddlFLDSimpleRequire");
                    ARxDropDownList ddlCol = (ARxDropDownList)i.FindControl("ddlFLDSimpleVisibleCol");

                    if (vIsAll)
                    {
                        foreach (RepeaterItem ii in this.rpGroups.Items)
                        {
                            ARxCheckBox Grp = (ARxCheckBox)ii.FindControl("chkGroup");
                            if (Grp.Checked)
                            {
                                // Field rows use an empty condition and send all four settings.
                                dtVS_Rights.DB_Update(Grp.Text, ddlForms.SelectedValue.ToString(), lblControlID.Text, "", "",
                                    ddlACC.ARxValue == null ? "" : ddlACC.ARxValue.ToString(),
                                    ddlVis.ARxValue == null ? "" : ddlVis.ARxValue.ToString(),
                                    ddlReq.ARxValue == null ? "" : ddlReq.ARxValue.ToString(),
                                    ddlCol.ARxValue == null ? "" : ddlCol.ARxValue.ToString());
                            }
                        }
                    }
                    else
                    {
                        dtVS_Rights.DB_Update(ddlGroups.SelectedValue.ToString(), ddlForms.SelectedValue.ToString(), lblControlID.Text, "", "",
                            ddlACC.ARxValue == null ? "" : ddlACC.ARxValue.ToString(),
                            ddlVis.ARxValue == null ? "" : ddlVis.ARxValue.ToString(),
                            ddlReq.ARxValue == null ? "" : ddlReq.ARxValue.ToString(),
                            ddlCol.ARxValue == null ? "" : ddlCol.ARxValue.ToString());
                    }
                }
            }
            else
            {
                // The advanced path stores text box contents unchanged, whether a dropdown value
                // or other text returned from SourceConfig.aspx. getValue shows anything outside
                // "-1", "0" and "1" as "".
                foreach (RepeaterItem i in this.repBTNAdvanced.Items)
                {
                    Label lblControlID = (Label)i.FindControl("lblControlID");
                    ARxTextMulti txtVis = (ARxTextMulti)i.FindControl("txtVisible");
                    ARxTextMulti txtACC = (ARxTextMulti)i.FindControl("txtReadOnly");

                    if (vIsAll)
                    {
                        foreach (RepeaterItem ii in this.rpGroups.Items)
                        {
                            ARxCheckBox Grp = (ARxCheckBox)ii.FindControl("chkGroup");
                            if (Grp.Checked)
                            {
                                dtVS_Rights.DB_Update(Grp.Text, ddlForms.SelectedValue.ToString(), lblControlID.Text, "", "BTN_MAIN",
                                    txtACC.Text, txtVis.Text, "", "");
                            }
                        }
                    }
                    else
                    {
                        dtVS_Rights.DB_Update(ddlGroups.SelectedValue.ToString(), ddlForms.SelectedValue.ToString(), lblControlID.Text, "", "BTN_MAIN",
                            txtACC.Text, txtVis.Text, "", "");
                    }
                }
                // Same for field rows, with the required and list-column text boxes added.
                foreach (RepeaterItem i in this.repFLDAdvanced.Items)
                {
                    Label lblControlID = (Label)i.FindControl("lblControlID");
                    ARxTextMulti txtVis = (ARxTextMulti)i.FindControl("txtVisible");
                    ARxTextMulti txtACC = (ARxTextMulti)i.FindControl("txtReadOnly");
                    ARxTextMulti txtReq = (ARxTextMulti)i.FindControl("txtRequire");
                    ARxTextMulti txtCol = (ARxTextMulti)i.FindControl("txtVisibleCol");

                    if (vIsAll)
                    {
                        foreach (RepeaterItem ii in this.rpGroups.Items)
                        {
                            ARxCheckBox Grp = (ARxCheckBox)ii.FindControl("chkGroup");
                            if (Grp.Checked)
                            {
                                dtVS_Rights.DB_Update(Grp.Text, ddlForms.SelectedValue.ToString(), lblControlID.Text, "", "",
                                    txtACC.Text, txtVis.Text, txtReq.Text, txtCol.Text);
                            }
                        }
                    }
                    else
                    {
                        dtVS_Rights.DB_Update(ddlGroups.SelectedValue.ToString(), ddlForms.SelectedValue.ToString(), lblControlID.Text, "", "",
                           txtACC.Text, txtVis.Text, txtReq.Text, txtCol.Text);
                    }
                }
            }
        }
        #endregion
    }
}
