/*
 * Admin page that lists the fields of one form in a repeater. An administrator can reorder them,
 * show or hide them on the grid or form, mark them unused, read-only or required, delete them, or
 * set one property on every checked field. The first load fills the form, sort and property
 * dropdowns and binds the rows. Every later action follows the same path: countSelected copies the
 * checked field IDs into ViewState, the handler updates each checked record through
 * dtVS_FormFields, doLoadFields rebinds the repeater, and repFields_ItemDataBound re-checks the
 * rows named in that ViewState list. Each row's checkbox, label and table row are found by the IDs
 * chk, lbl and tr. The label text is the field ID used, together with ddlForms.SelectedValue, in
 * every database call.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Bramero.Vision.Lib.Data;
using Bramero.Vision;
using Bramero.Base.BaseClass;
using Bramero.Base.Controls;
using DayPilot.Web.Menu;
using System.Collections;
using System.Data.SqlClient;
using System.Web;
using System.Drawing;
using System.Web.SessionState;

namespace Bramero.Vision
{
    public partial class GridConfigure : VisionAdminBasePage
    {
        /// <summary>
        /// Form ID taken from the FID query string, but only on the first load. A new page instance
        /// is built for every request, so on postbacks this keeps its empty initial value.
        /// </summary>
        private string FID = "";
        /// <summary>
        /// Field IDs of the rows found checked by countSelected. It starts empty on every request
        /// and is handed to ViewState so that the next binding can restore the checks.
        /// </summary>
        string[] CurrentSelected = new string[] { };
        public Bramero.Base.Controls.Support.ARxStyle StyleSchema = new Base.Controls.Support.ARxStyle();

        /// <summary>
        /// Entry point for every request. The access check runs each time, but the controls are
        /// filled and bound only on the first load; postbacks rely on view state and on the
        /// handlers that rebind.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The group check applies only in the UserApplication mode. A logged-in user outside
            // the admin group is redirected to AccessDenied.aspx before any control is loaded.
            if (mySettings.APP_TYPE == mySettings.eAppType.UserApplication)
            {
                if (LoginUser.GroupID != mySettings.AdminGroupID)
                {
                    Response.Redirect("AccessDenied.aspx");
                }
            }

            // The ItemDataBound handler is attached on every request, postbacks included. Wiring
            // done in code is not kept between requests, and almost every action handler rebinds
            // the repeater and needs this handler to restore checks and advanced columns.
            repFields.ItemDataBound += new RepeaterItemEventHandler(repFields_ItemDataBound);

            // The steps run in a fixed order. The sort list must exist before doLoadFields reads
            // it. FID must be read before doLoadCombo selects it and before doLoadAdditionFilter
            // builds its session key. The additional filter must already be in its text box when
            // the fields are bound, so that it is applied and all rows get checked.
            if (!IsPostBack)
            {
                doTranslate();
                doLoadDdlSortType();
                FID = Request.QueryString["FID"];
                doLoadCombo();
                doLoadAdditionFilter();
                doLoadFields();
                // The property list is filled last. Filling it also decides which value editor is
                // visible.
                doLoadDdlTypes();
            }
        }

        /// <summary>
        /// Replaces captions and tooltips with the logged-in user's admin messages. For the buttons
        /// the text already set in markup is passed as the third argument; for the four labels a
        /// fixed Polish text is passed instead.
        /// </summary>
        private void doTranslate()
        {
            btnGridHide.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DontShowOnGrid, btnGridHide.Text);
            btnGridHide.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DontShowOnGridDesc, btnGridHide.ToolTip);
            btnGridShow.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ShowOnGrid, btnGridShow.Text);
            btnGridShow.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ShowOnGridDesc, btnGridShow.ToolTip);
            btnFormHide.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DontShowOnForm, btnFormHide.Text);
            btnFormHide.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DontShowOnFormDesc, btnFormHide.ToolTip);
            btnFormShow.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ShowOnForm, btnFormShow.Text);
            btnFormShow.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ShowOnFormDesc, btnFormShow.ToolTip);
            btnNotUse.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.NotUse, btnNotUse.Text);
            btnNotUse.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.NotUseDesc, btnNotUse.ToolTip);
            btnUse.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Use, btnUse.Text);
            btnUse.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.UseDesc, btnUse.ToolTip);
            btnReadOnly.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToReadOnly, btnReadOnly.Text);
            btnReadOnly.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToReadOnlyDesc, btnReadOnly.ToolTip);
            btnNotReadOnly.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToReadWrite, btnNotReadOnly.Text);
            btnNotReadOnly.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToReadWriteDesc, btnNotReadOnly.ToolTip);
            btnRequire.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToRequireControl, btnRequire.Text);
            btnRequire.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToRequireControlDesc, btnRequire.ToolTip);
            btnNotRequire.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToNotRequireControl, btnNotRequire.Text);
            btnNotRequire.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToNotRequireControlDesc, btnNotRequire.ToolTip);
            lblShowAdvanced.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ShowAdvanced, lblShowAdvanced.Text);
            btnLoad.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.GetFormConfig, btnLoad.Text);
            btnLoad.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.GetFormConfigDesc, btnLoad.ToolTip);
            lblForms.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Form, "Formatka:");
            lblSortType.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Sort, "Sortuj pola wg:");
            lblFiltr.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Filtr, "Filtr:");
            lblAdditionFiltr.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.AdditionFilter, "Filtr na kontrolki:");
        }

        /// <summary>
        /// Each option's value is the column name later handed to DB_GetByFormIDGridInd. The
        /// Location option has an empty value, which doLoadFields treats as the signal to call
        /// DB_GetByFormID with no sort column.
        /// </summary>
        private void doLoadDdlSortType()
        {
            ddlSortType.Items.Clear();
            ddlSortType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ListOrder, "Kolejność na liście"), "GridColIndex"));
            ddlSortType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Location, "Położenie"), ""));
            ddlSortType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.FieldCode, "Kod kontrolki"), "FieldID"));
            ddlSortType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ControlDescription, "Opis kontrolki"), "Caption"));
            ddlSortType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.FieldName, "Nazwa pola w bazie"), "FieldName"));
            ddlSortType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ControlType, "Typ kontrolki"), "ControlType"));
        }

        /// <summary>
        /// Lists every form as its ID, a dash and its title with HTML tags removed. The bare form
        /// ID is kept as the item value, which is what the database calls receive.
        /// </summary>
        private void doLoadCombo()
        {
            ddlForms.Items.Clear();
            dtVS_Forms[] vForms = dtVS_Forms.DB_Get();
            foreach (dtVS_Forms it in vForms)
            {
                ddlForms.Items.Add(new ListItem(it.F_FormID + " - " + Shareds.RemoveHtmlTags(it.F_Title), it.F_FormID));
            }
            // Setting SelectedValue to an ID that is not in the list throws. An unknown or empty
            // FID is therefore swallowed here, and the first listed form stays selected.
            try { ddlForms.SelectedValue = FID; }
            catch (Exception) { }
        }

        /// <summary>
        /// Rebuilds the additional filter text from an ArrayList kept in session under "Custom" +
        /// wName2 + FID + "Custom". Each item is followed by a semicolon, so items F1 and F2 give
        /// "F1;F2;". When the key holds null, the box is left as it is.
        /// </summary>
        private void doLoadAdditionFilter()
        {
            if (Session["Custom" + wName2 + FID + "Custom"] != null)
            {
                ArrayList AL = (ArrayList)Session["Custom" + wName2 + FID + "Custom"];
                foreach (object it in AL)
                {
                    // This appends rather than assigns, so any text already in the box stays in
                    // front of the items.
                    txtAdditionFiltr.Text += it.ToString() + ";";
                }
            }
        }

        /// <summary>
        /// Option values must match the case labels in ddlTypes_SelectedIndexChanged and doSave
        /// exactly, including the spelling GridColWitdh. A value missing from either switch shows
        /// no editor or saves nothing.
        /// </summary>
        private void doLoadDdlTypes()
        {
            ddlTypes.Items.Clear();
            ddlTypes.Items.Add(new ListItem("Wyrównanie opisu kontrolki","CaptionAlign"));
            ddlTypes.Items.Add(new ListItem("Pozwalaj sortować","AllowSort"));
            ddlTypes.Items.Add(new ListItem("Pozwalaj filtrować","AllowFilter"));
            ddlTypes.Items.Add(new ListItem("Wyrównanie tekstu na liście","GridAlign"));
            ddlTypes.Items.Add(new ListItem("Szerokość opisu","CaptionWidth"));
            ddlTypes.Items.Add(new ListItem("Szerokość kontrolki","ControlWidth"));
            ddlTypes.Items.Add(new ListItem("W ilu kolumnach","NoColspan"));
            ddlTypes.Items.Add(new ListItem("Sekcja","PanelGroup"));
            ddlTypes.Items.Add(new ListItem("Parametr w raporcie","AllowReportParam"));
            ddlTypes.Items.Add(new ListItem("Szerokość kolumny na liście","GridColWitdh"));
            ddlTypes.Items.Add(new ListItem("Formatowanie kolumny na liście","DisplayGridFormat"));
            ddlTypes.Items.Add(new ListItem("PK","PK"));
            ddlTypes.Items.Add(new ListItem("Is2dir","Is2dir"));
            ddlTypes.Items.Add(new ListItem("Do porównania", "ToCompare"));
            ddlTypes.Items.Add(new ListItem("Register JSVariable event", "JSVar"));
            // Called directly, with null arguments, so that the editor for the first option,
            // CaptionAlign, is shown and its alignment list filled before the user picks anything.
            ddlTypes_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Shows exactly one value editor for the chosen property. ddlValues serves alignments and
        /// sections, chkValue serves yes/no flags, txtValue serves widths and column counts, and
        /// txtStringValue with its image button serves the grid format. Only the three dropdown
        /// cases reload ddlValues. A value not named in the switch leaves every editor as it was.
        /// </summary>
        protected void ddlTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (ddlTypes.SelectedValue)
            {
                case "CaptionAlign":
                    ddlValues.Visible = true;
                    txtValue.Visible = false;
                    chkValue.Visible = false;
                    txtStringValue.Visible = false;
                    ibtCDisplayGridFormat.Visible = false;
                    doLoadDdlValues("CaptionAlign");
                    break;
                case "AllowSort":
                    ddlValues.Visible = false;
                    txtValue.Visible = false;
                    chkValue.Visible = true;
                    txtStringValue.Visible = false;
                    ibtCDisplayGridFormat.Visible = false;
                    break;
                case "AllowFilter":
                    ddlValues.Visible = false;
                    txtValue.Visible = false;
                    chkValue.Visible = true;
                    txtStringValue.Visible = false;
                    ibtCDisplayGridFormat.Visible = false;
                    break;
                case "GridAlign":
                    ddlValues.Visible = true;
                    txtValue.Visible = false;
                    chkValue.Visible = false;
                    txtStringValue.Visible = false;
                    ibtCDisplayGridFormat.Visible = false;
                    doLoadDdlValues("GridAlign");
                    break;
                case "CaptionWidth":
                    ddlValues.Visible = false;
                    txtValue.Visible = true;
                    chkValue.Visible = false;
                    txtStringValue.Visible = false;
                    ibtCDisplayGridFormat.Visible = false;
                    break;
                case "ControlWidth":
                    ddlValues.Visible = false;
                    txtValue.Visible = true;
                    chkValue.Visible = false;
                    txtStringValue.Visible = false;
                    ibtCDisplayGridFormat.Visible = false;
                    break;
                case "NoColspan":
                    ddlValues.Visible = false;
                    txtValue.Visible = true;
                    chkValue.Visible = false;
                    txtStringValue.Visible = false;
                    ibtCDisplayGridFormat.Visible = false;
                    break;
                case "PanelGroup":
                    ddlValues.Visible = true;
                    txtValue.Visible = false;
                    chkValue.Visible = false;
                    txtStringValue.Visible = false;
                    ibtCDisplayGridFormat.Visible = false;
                    doLoadDdlValues("PanelGroup");
                    break;
                case "AllowReportParam":
                    ddlValues.Visible = false;
                    txtValue.Visible = false;
                    chkValue.Visible = true;
                    txtStringValue.Visible = false;
                    ibtCDisplayGridFormat.Visible = false;
                    break;
                case "GridColWitdh":
                    ddlValues.Visible = false;
                    txtValue.Visible = true;
                    chkValue.Visible = false;
                    txtStringValue.Visible = false;
                    ibtCDisplayGridFormat.Visible = false;
                    break;
                // Only this case shows ibtCDisplayGridFormat next to the text box.
                case "DisplayGridFormat":
                    ddlValues.Visible = false;
                    txtValue.Visible = false;
                    chkValue.Visible = false;
                    txtStringValue.Visible = true;
                    ibtCDisplayGridFormat.Visible = true;
                    break;
                case "PK":
                    ddlValues.Visible = false;
                    txtValue.Visible = false;
                    chkValue.Visible = true;
                    txtStringValue.Visible = false;
                    ibtCDisplayGridFormat.Visible = false;
                    break;
                case "Is2dir":
                    ddlValues.Visible = false;
                    txtValue.Visible = false;
                    chkValue.Visible = true;
                    txtStringValue.Visible = false;
                    ibtCDisplayGridFormat.Visible = false;
                    break;
                case "ToCompare":
                    ddlValues.Visible = false;
                    txtValue.Visible = false;
                    chkValue.Visible = true;
                    txtStringValue.Visible = false;
                    ibtCDisplayGridFormat.Visible = false;
                    break;
                case "JSVar":
                    ddlValues.Visible = false;
                    txtValue.Visible = false;
                    chkValue.Visible = true;
                    txtStringValue.Visible = false;
                    ibtCDisplayGridFormat.Visible = false;
                    break;

            }
        }

        /// <summary>
        /// Refills ddlValues for the given property. Any other argument leaves the list empty after
        /// the Clear.
        /// </summary>
        private void doLoadDdlValues(string vValue)
        {
            ddlValues.Items.Clear();
            switch (vValue)
            {
                case "CaptionAlign":
                    // The first option has an empty value. doSave writes SelectedValue as it is,
                    // so saving with this option selected stores an empty caption alignment.
                    ddlValues.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.NotChanged, "<...>"), ""));
                    ddlValues.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToLeftAlign, "do lewej"), "left"));
                    ddlValues.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToRightAlign, "do prawej"), "right"));
                    ddlValues.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToCenterAlign, "wyśrodkowanie"), "center"));
                    break;
                case "GridAlign":
                    // Grid alignment adds justify to the three caption alignments and lists center
                    // before right.
                    ddlValues.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.NotChangedGrid, "<...>"), ""));
                    ddlValues.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToLeftAlignGrid, "Do lewej"), "left"));
                    ddlValues.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToCenterAlignGrid, "Do środka"), "center"));
                    ddlValues.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToRighttAlignGrid, "Do prawej"), "right"));
                    ddlValues.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToJustifyAlignGrid, "Wyjustowanie"), "justify"));
                    break;
                case "PanelGroup":
                    // Section "0" and section "F" are offered only when the reseller is Bramero.
                    // Other resellers get sections A to E only.
                    if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.Bramero)
                    {
                        ddlValues.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " 0", "0"));
                    }
                    ddlValues.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " A", "A"));
                    ddlValues.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " A2", "A2"));
                    ddlValues.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " B", "B"));
                    ddlValues.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " C", "C"));
                    ddlValues.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " D", "D"));
                    ddlValues.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " E", "E"));
                    if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.Bramero)
                    { ddlValues.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " F", "F")); }
                    break;
            }
        }

        /// <summary>
        /// Binds the rows of the selected form. Whenever the additional filter text is not empty,
        /// it is used instead of the normal filter. An empty sort value selects DB_GetByFormID; any
        /// other value is passed as the sort column to DB_GetByFormIDGridInd.
        /// </summary>
        private void doLoadFields()
        {
            dtVS_FormFields[] vFFields;
            if (ddlSortType.ARxValue.ToString() == "")
                vFFields = dtVS_FormFields.DB_GetByFormID(ddlForms.SelectedValue.ToString(), txtAdditionFiltr.Text != "" ? txtAdditionFiltr.Text : txtFiltr.Text);
            else
                vFFields = dtVS_FormFields.DB_GetByFormIDGridInd(ddlForms.SelectedValue.ToString(), txtAdditionFiltr.Text != "" ? txtAdditionFiltr.Text : txtFiltr.Text, ddlSortType.ARxValue.ToString());
            // Binding rebuilds every repeater row. Row checks survive only through
            // repFields_ItemDataBound and the ViewState list, or through checkAll run afterwards.
            repFields.DataSource = vFFields;
            repFields.DataBind();
            // With a non-empty additional filter, the check-all box is set and every bound row is
            // checked. Any action on this page then applies to all filtered fields.
            if (txtAdditionFiltr.Text != "")
            {
                chkCheckAll.Checked = true;
                checkAll();
            }
        }

        /// <summary>
        /// Rebinding reads txtFiltr, so applying a filter needs nothing more. countSelected is not
        /// called here, so rows are re-checked only from whatever list ViewState still holds from
        /// an earlier action.
        /// </summary>
        protected void btnFiltr_Click(object sender, EventArgs e)
        {
            doLoadFields();
        }

        /// <summary>
        /// Same as filtering: rebinds with the sort column now chosen in ddlSortType.
        /// </summary>
        protected void btnSort_Click(object sender, EventArgs e)
        {
            doLoadFields();
        }

        /// <summary>
        /// Clears the session list that feeds the additional filter, then unchecks check-all and
        /// rebinds with the normal filter. The session key uses the FID query string directly,
        /// because the FID field is empty on postbacks.
        /// </summary>
        protected void btnResetAdditionFiltr_Click(object sender, EventArgs e)
        {
            Session["Custom" + wName2 + Request.QueryString["FID"] + "Custom"] = null;
            txtAdditionFiltr.Text = "";
            chkCheckAll.Checked = false;
            doLoadFields();
        }

        /// <summary>
        /// Runs for each repeater item during DataBind. Only data rows and alternating rows are
        /// handled; header, footer and separator items are left alone.
        /// </summary>
        private void repFields_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            { 
                HtmlTableRow tr = (HtmlTableRow)e.Item.FindControl("tr");
                Label lbl = (Label)e.Item.FindControl("lbl");
                // Re-checks the row when its label text appears in the list saved by
                // countSelected. The search stops at the first match.
                if (ViewState["CurrentSelected"] != null)
                {
                    string[] CS = (string[])ViewState["CurrentSelected"];
                    for (int i = 0; i < CS.Length; i++)
                    {
                        if (lbl.Text == CS[i])
                        {
                            ARxCheckBox chk = (ARxCheckBox)e.Item.FindControl("chk");
                            chk.Checked = true;
                            break;
                        }
                    }

                }
                // The row ID becomes "tr" plus the field ID, so field NAME gives trNAME. This is
                // the ID that markCurrentRow searches for.
                tr.ID = "tr" + lbl.Text;
                // The advanced columns are shown only while chkShowAdvanced is checked. Each
                // cell's bound text is read before it is replaced.
                if (chkShowAdvanced.Checked)
                {
                    HtmlTableCell c = (HtmlTableCell)e.Item.FindControl("tdCaptionAlign");
                    c.Visible = true;
                    // The raw stored value, such as right, becomes the cell's HTML align before
                    // the text is swapped for a bold translated label. Values other than left,
                    // right and center keep their raw text.
                    c.Align = c.InnerText.Trim();
                    switch (c.InnerText.Trim())
                    {
                        case "left":
                            c.InnerHtml = "<span style=\"font-weight:bold;\">" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToLeftAlign, "do lewej") + "</span>";
                            break;
                        case "right":
                            c.InnerHtml = "<span style=\"font-weight:bold;\">" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToRightAlign, "do prawej") + "</span>";
                            break;
                        case "center":
                            c.InnerHtml = "<span style=\"font-weight:bold;\">" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToCenterAlign, "wyśrodkowanie") + "</span>";
                            break;
                    }
                    c = (HtmlTableCell)e.Item.FindControl("tdAllowSort");
                    c.Visible = true;
                    c = (HtmlTableCell)e.Item.FindControl("tdAllowFilter");
                    c.Visible = true;
                    c = (HtmlTableCell)e.Item.FindControl("tdGridAllign");
                    c.Visible = true;
                    // The grid alignment cell gets the same treatment, and it also knows justify.
                    c.Align = c.InnerText.Trim();
                    switch (c.InnerText.Trim())
                    {
                        case "left":
                            c.InnerHtml = "<span style=\"font-weight:bold;\">" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToLeftAlignGrid, "do lewej") + "</span>";
                            break;
                        case "center":
                            c.InnerHtml = "<span style=\"font-weight:bold;\">" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToCenterAlignGrid, "do środka") + "</span>";
                            break;
                        case "right":
                            c.InnerHtml = "<span style=\"font-weight:bold;\">" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToRighttAlignGrid, "do prawej") + "</span>";
                            break;
                        case "justify":
                            c.InnerHtml = "<span style=\"font-weight:bold;\">" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ToJustifyAlignGrid, "wyjustowanie") + "</span>";
                            break;
                    }
                    c = (HtmlTableCell)e.Item.FindControl("tdCaptionWidth");
                    c.Visible = true;
                    c = (HtmlTableCell)e.Item.FindControl("tdControlWidth");
                    c.Visible = true;
                    c = (HtmlTableCell)e.Item.FindControl("tdNoColspan");
                    c.Visible = true;
                    c = (HtmlTableCell)e.Item.FindControl("tdPanelGroup");
                    c.Visible = true;
                    c = (HtmlTableCell)e.Item.FindControl("tdAllowReportParam");
                    c.Visible = true;
                    c = (HtmlTableCell)e.Item.FindControl("tdJSRegVar");
                    c.Visible = true;
                    c = (HtmlTableCell)e.Item.FindControl("tdToCompare");
                    c.Visible = true;
                }
            }
        }

        /// <summary>
        /// Switching the form rebinds straight away, using the new ddlForms value for both the
        /// field list and all later database calls.
        /// </summary>
        protected void ddlForms_OnSelectedIndexChange(object sender, EventArgs e)
        {
            doLoadFields();
        }

        /// <summary>
        /// Records the checks, then passes the clicked row's CommandArgument and the selected form
        /// to DB_GridColIndexTop. It rebinds to show the result and highlights the row whose ID
        /// matches that argument. The highlight must come after the rebind, because binding
        /// recreates the rows.
        /// </summary>
        protected void btnTop_OnClick(object sender, EventArgs e)
        {
            countSelected();
            // The sender is cast through ARxButton to Button to read CommandArgument.
            dtVS_FormFields.DB_GridColIndexTop(((Button)(ARxButton)sender).CommandArgument, ddlForms.SelectedValue);
            doLoadFields();
            markCurrentRow(((Button)(ARxButton)sender).CommandArgument);
        }

        /// <summary>
        /// Same sequence as btnTop_OnClick, calling DB_GridColIndexBottom instead.
        /// </summary>
        protected void btnBottom_OnClick(object sender, EventArgs e)
        {
            countSelected();
            dtVS_FormFields.DB_GridColIndexBottom(((Button)(ARxButton)sender).CommandArgument, ddlForms.SelectedValue);
            doLoadFields();
            markCurrentRow(((Button)(ARxButton)sender).CommandArgument);
        }

        /// <summary>
        /// Same sequence as btnTop_OnClick, calling DB_GridColIndexShowHide instead.
        /// </summary>
        protected void btnVisible_OnClick(object sender, EventArgs e)
        {
            countSelected();
            dtVS_FormFields.DB_GridColIndexShowHide(((Button)(ARxButton)sender).CommandArgument, ddlForms.SelectedValue);
            doLoadFields();
            markCurrentRow(((Button)(ARxButton)sender).CommandArgument);
        }

        /// <summary>
        /// Sets grid column index 0 on every checked field. Each record is loaded and updated on
        /// its own. If one fails, the records before it stay changed, the loop stops, and the
        /// exception message replaces the status text.
        /// </summary>
        protected void btnGridHide_Click(object sender, EventArgs e)
        {
            countSelected();
            try
            {
                foreach (RepeaterItem item in repFields.Items)
                {
                    if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                    {
                        ARxCheckBox chk = (ARxCheckBox)item.FindControl("chk");
                        Label lbl = (Label)item.FindControl("lbl");
                        if (chk.Checked)
                        {
                            // A field that cannot be found returns null and is skipped without an
                            // error.
                            dtVS_FormFields vFFE = dtVS_FormFields.DB_GetByID(lbl.Text, ddlForms.SelectedValue);
                            if (vFFE != null)
                            {
                                vFFE.F_GridColIndex = 0;
                                vFFE.DB_Update();
                            }
                        }
                    }
                }
                // The status colour comes from a configured HTML colour string, converted by
                // ColorTranslator.
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.HiddenControlsGrid, "Ukryto kontrolki na liście.");
            }
            catch (System.Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            // Rebinding restores the checks from ViewState. If check-all is on, every row is then
            // checked again on top of that.
            doLoadFields();
            if (chkCheckAll.Checked) { checkAll(); }
        }

        /// <summary>
        /// Gives the checked fields consecutive grid indexes in row order, starting at 1. With rows
        /// A, B and C where only A and C are checked, A gets 1 and C gets 2.
        /// </summary>
        protected void btnGridShow_Click(object sender, EventArgs e)
        {
            countSelected();
            int i = 1;
            try
            {
                foreach (RepeaterItem item in repFields.Items)
                {
                    if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                    {
                        ARxCheckBox chk = (ARxCheckBox)item.FindControl("chk");
                        Label lbl = (Label)item.FindControl("lbl");
                        if (chk.Checked)
                        {
                            dtVS_FormFields vFFE = dtVS_FormFields.DB_GetByID(lbl.Text, ddlForms.SelectedValue);
                            if (vFFE != null)
                            {
                                // The counter advances only after a found record is updated, so a
                                // checked field whose record is missing does not use up a number.
                                vFFE.F_GridColIndex = i;
                                vFFE.DB_Update();
                                i++;
                            }
                        }
                    }
                }
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ShownControlsGrid, "Kontrolki na liście są widoczne.");
            }
            catch (System.Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            doLoadFields();
            if (chkCheckAll.Checked) { checkAll(); }
        }

        /// <summary>
        /// Sets F_Visible to false on every checked field, with the same per-record update, status
        /// message and rebind as the grid buttons.
        /// </summary>
        protected void btnFormHide_Click(object sender, EventArgs e)
        {
            countSelected();
            try
            {
                foreach (RepeaterItem item in repFields.Items)
                {
                    if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                    {
                        ARxCheckBox chk = (ARxCheckBox)item.FindControl("chk");
                        Label lbl = (Label)item.FindControl("lbl");
                        if (chk.Checked)
                        {
                            dtVS_FormFields vFFE = dtVS_FormFields.DB_GetByID(lbl.Text, ddlForms.SelectedValue);
                            if (vFFE != null)
                            {
                                vFFE.F_Visible = false;
                                vFFE.DB_Update();
                            }
                        }
                    }
                }
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.HiddenControlsForm, "Ukryto kontrolki na formatce.");
            }
            catch (System.Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            doLoadFields();
            if (chkCheckAll.Checked) { checkAll(); }
        }

        /// <summary>
        /// Sets F_Visible to true on every checked field, with the same per-record update, status
        /// message and rebind.
        /// </summary>
        protected void btnFormShow_Click(object sender, EventArgs e)
        {
            countSelected();
            try
            {
                foreach (RepeaterItem item in repFields.Items)
                {
                    if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                    {
                        ARxCheckBox chk = (ARxCheckBox)item.FindControl("chk");
                        Label lbl = (Label)item.FindControl("lbl");
                        if (chk.Checked)
                        {
                            dtVS_FormFields vFFE = dtVS_FormFields.DB_GetByID(lbl.Text, ddlForms.SelectedValue);
                            if (vFFE != null)
                            {
                                vFFE.F_Visible = true;
                                vFFE.DB_Update();
                            }
                        }
                    }
                }
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ShownControlsForm, "Kontrolki na formatce są widoczne.");
            }
            catch (System.Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            doLoadFields();
            if (chkCheckAll.Checked) { checkAll(); }
        }

        /// <summary>
        /// Sets F_NotUse to true on every checked field. A failure stops the loop, and the records
        /// already updated stay changed.
        /// </summary>
        protected void btnNotUse_Click(object sender, EventArgs e)
        {
            countSelected();
            try
            {
                foreach (RepeaterItem item in repFields.Items)
                {
                    if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                    {
                        ARxCheckBox chk = (ARxCheckBox)item.FindControl("chk");
                        Label lbl = (Label)item.FindControl("lbl");
                        if (chk.Checked)
                        {
                            dtVS_FormFields vFFE = dtVS_FormFields.DB_GetByID(lbl.Text, ddlForms.SelectedValue);
                            if (vFFE != null)
                            {
                                vFFE.F_NotUse = true;
                                vFFE.DB_Update();
                            }
                        }
                    }
                }
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.UnusedControlsForm, "Kontrolki na formatce są nieużywane.");
            }
            catch (System.Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            doLoadFields();
            if (chkCheckAll.Checked) { checkAll(); }
        }

        /// <summary>
        /// Sets F_NotUse back to false on every checked field, with the same per-record update and
        /// error handling.
        /// </summary>
        protected void btnUse_Click(object sender, EventArgs e)
        {
            countSelected();
            try
            {
                foreach (RepeaterItem item in repFields.Items)
                {
                    if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                    {
                        ARxCheckBox chk = (ARxCheckBox)item.FindControl("chk");
                        Label lbl = (Label)item.FindControl("lbl");
                        if (chk.Checked)
                        {
                            dtVS_FormFields vFFE = dtVS_FormFields.DB_GetByID(lbl.Text, ddlForms.SelectedValue);
                            if (vFFE != null)
                            {
                                vFFE.F_NotUse = false;
                                vFFE.DB_Update();
                            }
                        }
                    }
                }
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.UsedControlsForm, "Kontrolki na formatce są używane.");
            }
            catch (System.Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            doLoadFields();
            if (chkCheckAll.Checked) { checkAll(); }
        }

        /// <summary>
        /// Sets F_ReadOnly to true on every checked field, with the same per-record update and
        /// error handling.
        /// </summary>
        protected void btnReadOnly_Click(object sender, EventArgs e)
        {
            countSelected();
            try
            {
                foreach (RepeaterItem item in repFields.Items)
                {
                    if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                    {
                        ARxCheckBox chk = (ARxCheckBox)item.FindControl("chk");
                        Label lbl = (Label)item.FindControl("lbl");
                        if (chk.Checked)
                        {
                            dtVS_FormFields vFFE = dtVS_FormFields.DB_GetByID(lbl.Text, ddlForms.SelectedValue);
                            if (vFFE != null)
                            {
                                vFFE.F_ReadOnly = true;
                                vFFE.DB_Update();
                            }
                        }
                    }
                }
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ReadOnlyControlsForm, "Kontrolki na formatce są tylko do odczytu.");
            }
            catch (System.Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            doLoadFields();
            if (chkCheckAll.Checked) { checkAll(); }
        }

        /// <summary>
        /// Sets F_ReadOnly back to false on every checked field, with the same per-record update
        /// and error handling.
        /// </summary>
        protected void btnNotReadOnly_Click(object sender, EventArgs e)
        {
            countSelected();
            try
            {
                foreach (RepeaterItem item in repFields.Items)
                {
                    if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                    {
                        ARxCheckBox chk = (ARxCheckBox)item.FindControl("chk");
                        Label lbl = (Label)item.FindControl("lbl");
                        if (chk.Checked)
                        {
                            dtVS_FormFields vFFE = dtVS_FormFields.DB_GetByID(lbl.Text, ddlForms.SelectedValue);
                            if (vFFE != null)
                            {
                                vFFE.F_ReadOnly = false;
                                vFFE.DB_Update();
                            }
                        }
                    }
                }
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ReadWriteControlsForm, "Kontrolki na formatce nie są tylko do odczytu.");
            }
            catch (System.Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            doLoadFields();
            if (chkCheckAll.Checked) { checkAll(); }
        }

        /// <summary>
        /// Applies the current check-all state to every row, without recording or saving anything.
        /// </summary>
        protected void selectall_Click(object sender, EventArgs e)
        {
            checkAll();
        }

        /// <summary>
        /// Sets F_Require to true on every checked field, with the same per-record update and error
        /// handling.
        /// </summary>
        protected void btnRequire_Click(object sender, EventArgs e)
        {
            countSelected();
            try
            {
                foreach (RepeaterItem item in repFields.Items)
                {
                    if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                    {
                        ARxCheckBox chk = (ARxCheckBox)item.FindControl("chk");
                        Label lbl = (Label)item.FindControl("lbl");
                        if (chk.Checked)
                        {
                            dtVS_FormFields vFFE = dtVS_FormFields.DB_GetByID(lbl.Text, ddlForms.SelectedValue);
                            if (vFFE != null)
                            {
                                vFFE.F_Require = true;
                                vFFE.DB_Update();
                            }
                        }
                    }
                }
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.RequiredControlsForm, "Kontrolki na formatce są wymagane.");
            }
            catch (System.Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            doLoadFields();
            if (chkCheckAll.Checked) { checkAll(); }
        }

        /// <summary>
        /// Sets F_Require back to false on every checked field, with the same per-record update and
        /// error handling.
        /// </summary>
        protected void btnNotRequire_Click(object sender, EventArgs e)
        {
            countSelected();
            try
            {
                foreach (RepeaterItem item in repFields.Items)
                {
                    if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                    {
                        ARxCheckBox chk = (ARxCheckBox)item.FindControl("chk");
                        Label lbl = (Label)item.FindControl("lbl");
                        if (chk.Checked)
                        {
                            dtVS_FormFields vFFE = dtVS_FormFields.DB_GetByID(lbl.Text, ddlForms.SelectedValue);
                            if (vFFE != null)
                            {
                                vFFE.F_Require = false;
                                vFFE.DB_Update();
                            }
                        }
                    }
                }
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.NotRequiredControlsForm, "Kontrolki na formatce nie są wymagane.");
            }
            catch (System.Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            doLoadFields();
            if (chkCheckAll.Checked) { checkAll(); }
        }

        /// <summary>
        /// Calls DB_Remove for each checked field of the selected form, then rebinds so the removed
        /// rows disappear. The success text is a fixed Polish message and does not go through
        /// GetAdminMsg.
        /// </summary>
        protected void btnDeleteSelected_Click(object sender, EventArgs e)
        {
            countSelected();
            try
            {
                foreach (RepeaterItem item in repFields.Items)
                {
                    if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                    {
                        ARxCheckBox chk = (ARxCheckBox)item.FindControl("chk");
                        Label lbl = (Label)item.FindControl("lbl");
                        if (chk.Checked)
                        {
                            // No lookup is done first; the field ID and the form ID go straight to
                            // DB_Remove.
                            dtVS_FormFields.DB_Remove(lbl.Text, ddlForms.SelectedValue);
                        }
                    }
                }
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = "Usunięto kontrolki.";
            }
            catch (System.Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            doLoadFields();
            if (chkCheckAll.Checked) { checkAll(); }
        }

        /// <summary>
        /// Paints the row whose ID is "tr" plus the given text. FindControl is asked in each item,
        /// and only the item holding that row returns it.
        /// </summary>
        private void markCurrentRow(string text)
        {
            HtmlTableRow tr;
            foreach (RepeaterItem item in repFields.Items)
            {
                if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                {
                    tr = (HtmlTableRow)item.FindControl("tr" + text);
                    if (tr != null)
                    {
                        // The colour is set on the freshly bound row, so it lasts only until the
                        // next rebind.
                        tr.BgColor = "#316AC5";
                    }
                }
            }
        }

        protected void chkCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            checkAll();
        }

        /// <summary>
        /// Copies chkCheckAll's state to every row checkbox. When check-all is cleared, this
        /// unchecks every row as well.
        /// </summary>
        private void checkAll()
        {
            ARxCheckBox chk;
            foreach (RepeaterItem item in repFields.Items)
            {
                if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                {
                    chk = (ARxCheckBox)item.FindControl("chk");
                    chk.Checked = chkCheckAll.Checked;
                }
            }
        }

        /// <summary>
        /// Reloads the fields of the form now selected in ddlForms, using the current filter and
        /// sort.
        /// </summary>
        protected void btnLoad_Click(object sender, EventArgs e)
        {
            doLoadFields();
        }

        /// <summary>
        /// A rebind is needed here, because the advanced cells are made visible only inside
        /// repFields_ItemDataBound.
        /// </summary>
        protected void chkShowAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            doLoadFields();
        }

        /// <summary>
        /// Saves the chosen property on the checked rows. The finally block rebinds so the list is
        /// refreshed whether or not the save failed. The date and time appear only in the default
        /// text passed to GetAdminMsg.
        /// </summary>
        protected void btnSaveValues_Click(object sender, EventArgs e)
        {
            countSelected();
            try
            {
                doSave();
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.FormConfigSave, "Zapisano dane. " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString());
            }
            catch (System.Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            finally
            {
                doLoadFields();
                if (chkCheckAll.Checked) { checkAll(); }
            }
        }

        /// <summary>
        /// Saves without recording checks or rebinding, then redirects to JsWindowClose.aspx with
        /// O=x. If doSave throws, the page stays and shows the message.
        /// </summary>
        protected void btnSaveClose_Click(object sender, EventArgs e)
        {
            try
            {
                doSave();
                Response.Redirect("JsWindowClose.aspx?O=x");
            }
            catch (System.Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
        }

        /// <summary>
        /// Writes one property, chosen by ddlTypes, to every checked field, reading its value from
        /// the editor that ddlTypes_SelectedIndexChanged shows. Records are updated one by one, and
        /// the loop is not wrapped here; callers catch and report what it throws.
        /// </summary>
        private void doSave()
        {
            foreach (RepeaterItem item in repFields.Items)
            {
                if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                {
                    ARxCheckBox chk = (ARxCheckBox)item.FindControl("chk");
                    Label lbl = (Label)item.FindControl("lbl");
                    if (chk.Checked)
                    {
                        dtVS_FormFields vFFE = dtVS_FormFields.DB_GetByID(lbl.Text, ddlForms.SelectedValue);
                        if (vFFE != null)
                        {
                            // Case labels here must match the option values set in doLoadDdlTypes.
                            // A new property needs a case in both switches and an editor choice.
                            switch (ddlTypes.SelectedValue)
                            {
                                case "CaptionAlign":
                                    vFFE.F_CaptionAlign = ddlValues.SelectedValue;
                                    break;
                                case "AllowSort":
                                    vFFE.F_AllowSort = chkValue.Checked;
                                    break;
                                case "AllowFilter":
                                    vFFE.F_AllowFilter = chkValue.Checked;
                                    break;
                                case "GridAlign":
                                    vFFE.F_GridAllign = ddlValues.SelectedValue;
                                    break;
                                case "CaptionWidth":
                                    // Int32.Parse throws FormatException on an empty or
                                    // non-numeric box. That stops the loop at the first checked
                                    // row, while rows saved before stay saved.
                                    vFFE.F_CaptionWidth = Int32.Parse(txtValue.Text);
                                    break;
                                case "ControlWidth":
                                    vFFE.F_ControlWidth = Int32.Parse(txtValue.Text);
                                    break;
                                case "NoColspan":
                                    vFFE.F_NoColspan = Int32.Parse(txtValue.Text);
                                    break;
                                case "PanelGroup":
                                    vFFE.F_PanelGroup = ddlValues.SelectedValue;
                                    break;
                                case "AllowReportParam":
                                    vFFE.F_AllowReportParam = chkValue.Checked;
                                    break;
                                case "GridColWitdh":
                                    vFFE.F_GridColWidth = Int32.Parse(txtValue.Text);
                                    break;
                                case "DisplayGridFormat":
                                    vFFE.F_DisplayGridFormat = txtStringValue.Text;
                                    break;
                                case "PK":
                                    vFFE.F_IsPK = chkValue.Checked;
                                    break;
                                case "Is2dir":
                                    vFFE.F_Is2Dir = chkValue.Checked;
                                    break;
                                case "ToCompare":
                                    vFFE.F_ToCompare = chkValue.Checked;
                                    break;
                                case "JSVar":
                                    vFFE.F_JSRegControl = chkValue.Checked;
                                    break;
                            }
                            // DB_Update runs after the switch even when no case matched, writing
                            // the record back with no field changed.
                            vFFE.DB_Update();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends the field ID of each checked row to CurrentSelected, growing the array by one
        /// for each hit, so 0 becomes 1 and 2 becomes 3. The array starts empty on every request,
        /// so the ViewState list is replaced rather than merged. An action with no checked rows
        /// stores an empty list.
        /// </summary>
        private void countSelected()
        {
            ARxCheckBox chk;
            Label lbl;

            foreach (RepeaterItem item in repFields.Items)
            {
                if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                {
                    chk = (ARxCheckBox)item.FindControl("chk");
                    lbl = (Label)item.FindControl("lbl");
                    if (chk.Checked)
                    {
                        Array.Resize(ref CurrentSelected, CurrentSelected.Length == 0 ? 1 : CurrentSelected.Length + 1);
                        CurrentSelected[CurrentSelected.Length - 1] = lbl.Text;
                    }
                }
            }
            // Stored in ViewState so that repFields_ItemDataBound, run during the rebind later in
            // the same request, can re-check these rows.
            ViewState["CurrentSelected"] = CurrentSelected;
        }

        /// <summary>
        /// Builds a javascript: href that calls popUp with an Admin.aspx address for the form and
        /// control, plus the numbers 1070 and 630. Each value is URL-encoded and then
        /// JavaScript-string-encoded so it fits inside the single-quoted string, and null becomes
        /// an empty value. FID is set only on the first load, so links built during a postback
        /// carry an empty FID.
        /// </summary>
        public string CreateLink(string ControlID)
        {
            return @"javascript:popUp('Admin.aspx?FID=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(FID ?? ""))
                + "&FD=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(ControlID ?? "")) + "',1070,630);void(0);";
        }

        /// <summary>
        /// Value of the wnp query string, or an empty string when it is absent. It forms part of
        /// the session key read by doLoadAdditionFilter and cleared by btnResetAdditionFiltr.
        /// </summary>
        public string wName2
        {
            get
            {
                if (Request.QueryString["wnp"] != null)
                {
                    return Request.QueryString["wnp"].ToString();
                }
                else
                    return "";
            }
        }
    }
}
