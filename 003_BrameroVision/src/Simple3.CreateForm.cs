/*
 * Builds the server-side control tree of a configurable data-entry form from the settings held in
 * myObject.myConfigure: admin links, title, typed input controls, action buttons and a client-side
 * getParam script. Each field and each button is wrapped in a small caption/control table inside a
 * left-floating panel. That panel is dropped into one of eight grid tables, chosen by panel group,
 * row and column. Each input control's ClientID is written back into its configuration entry, and
 * the generated script reads those IDs. Grids are attached to their placeholders only after both
 * loops finish, and any exception stops the build and is shown inside the title label.
 */
namespace Bramero.Vision
{
    using Bramero.Base.Controls;
    using Bramero.Tools;
    using Bramero.Vision.Lib;
    using Bramero.Vision.Lib.Data;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class Simple3 : VisionBaseControl, ISimple
    {
        /// <summary>
        /// The form configuration is read first, and when it is null only a message is shown. In
        /// popup mode the method only hides buttons and placeholders. Otherwise it works in a fixed
        /// order: empty grids first, then fields, then the script, then buttons, and last the grids
        /// are attached to the page. Placement indexes cells that must already exist, and the
        /// script needs each field's ClientID, which is only known once its control has been
        /// created.
        /// </summary>
        private void CreateForm()
        {
            // Collects the text of the client function getParam. It is only filled on a first
            // request; on a postback it stays empty and is never registered.
            StringBuilder builder = new StringBuilder();
            try
            {
                if (myObject.myConfigure.Form != null)
                {
                    // Decides whether the admin and debug tooling is shown. On a MASTER
                    // installation a member of the admin group or debug mode qualifies. On every
                    // other application type only debug mode does.
                    bool flag = false;
                    if (mySettings.APP_TYPE == mySettings.eAppType.MASTER)
                    {
                        if ((base.LoginUser.GroupID.ToUpper() == mySettings.AdminGroupID) || myObject.myConfigure.InDebug)
                        {
                            flag = true;
                        }
                    }
                    else if (myObject.myConfigure.InDebug)
                    {
                        flag = true;
                    }
                    if (flag)
                    {
                        // Shows the form ID to privileged users. A shift-click on btnAdminShow
                        // opens the admin popup and returns false, which cancels the postback. A
                        // plain click returns true, so the server-side click still runs.
                        this.lblAForm.Text = this.FormID;
                        this.btnAdminShow.OnClientClick = "javascript:if(event.shiftKey){popUp('Admin.aspx?FID=" + this.FormID + "',1070,630); return false;} else return true;";
                        // The first assignment replaces any earlier text in liDebug, and every
                        // later line appends one more link. Each link opens a popup for the
                        // current FormID at a fixed window size.
                        this.liDebug.Text = "<br /><br /><a href=\"javascript:void(0);\" onclick=\"javascript:popUp('Parameters.aspx?FID=" + this.FormID + "',800,630);\" >Parametry</a>";
                        this.liDebug.Text = this.liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('Admin.aspx?FID=" + this.FormID + "',1070,630);\" >Administracja</a>";
                        if (myObject.myConfigure.InDebug)
                        {
                            // The Tracer link needs debug mode itself. An admin on a MASTER
                            // installation without debug gets every other link in this list, but
                            // not this one.
                            this.liDebug.Text = this.liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('Tracer.aspx?FID=" + this.FormID + "',800,630);\" >Tracer</a>";
                        }
                        this.liDebug.Text = this.liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('ObjectMon.aspx?FID=" + this.FormID + "',800,630);\" >Monitor</a>";
                        this.liDebug.Text = this.liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('GridConfigure.aspx?FID=" + this.FormID + "',930,550);\" >Kolumny</a>";
                        this.liDebug.Text = this.liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('FieldDesign.aspx?FID=" + this.FormID + "',930,550);\" >Kontrolki</a>";
                        // The translation link passes the user's language as LANGID, or an empty
                        // value when no user is logged in, together with OBJTYPE=FORM.
                        this.liDebug.Text = this.liDebug.Text + "<br /><a href=\"javascript:void(0);\" onclick=\"javascript:popUp('LangMsgsConfig.aspx?FID=" + this.FormID + "&LANGID=" + ((base.LoginUser == null) ? "" : base.LoginUser.LangID) + "&OBJTYPE=FORM',900,465);\" >Tłumaczenie</a>";
                        this.liDebug.Text = this.liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('Rights.aspx?FID=" + this.FormID + "',1000,630);\" >Uprawnienia</a>";
                        // HttpUtility.UrlEncode leaves apostrophes unencoded. Turning them into
                        // %27 stops the current URL from closing the single-quoted string argument
                        // of popUp early.
                        this.liDebug.Text = this.liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('LinkManager.aspx?Link=" + HttpUtility.UrlEncode(base.Request.Url.ToString()).Replace("'", "%27") + "&FID=" + this.FormID + "',920,700);\" >Zarządzanie linkami</a>";
                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE)
                        {
                            // SCRIPT_NAME is lowercased before the comparison, so "/Tabs2.aspx"
                            // matches as well. The tab-rights link also passes TabGroup as TGR,
                            // and it appears only on non-SLAVE installations.
                            if ((base.Request.ServerVariables["SCRIPT_NAME"].ToLower() == "/tabs2.aspx") || (base.Request.ServerVariables["SCRIPT_NAME"].ToLower() == "/tabs3.aspx"))
                            {
                                this.liDebug.Text = this.liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('RightsTab.aspx?FID=" + this.FormID + "&TGR=" + this.TabGroup + "',1000,630);\" >Uprawnienia zakładek</a>";
                            }
                        }
                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE)
                        {
                            // Both audit links are keyed by the form's table name F_TableName
                            // rather than by FID, and neither appears on a SLAVE installation.
                            this.liDebug.Text = this.liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('AuditConfig.aspx?TAB=" + myObject.myConfigure.Form.F_TableName + "',550,445);\" >AuditConfig</a>";
                        }
                        if (mySettings.APP_TYPE != mySettings.eAppType.SLAVE)
                        {
                            this.liDebug.Text = this.liDebug.Text + "&nbsp<a href=\"javascript:void(0);\" onclick=\"javascript:popUp('Audit.aspx?TAB=" + myObject.myConfigure.Form.F_TableName + "',1000,705);\" >Audit</a>";
                        }
                        // btnReset is only ever made visible here. When the tooling is off, this
                        // method leaves it as the markup set it.
                        this.btnReset.Visible = true;
                    }
                    else
                    {
                        // The checklist label is hidden only for users without the tooling. When
                        // the flag is true, its visibility is left untouched.
                        this.lblACheckList.Visible = false;
                    }
                    // The title row is switched on only for a non-empty F_Title. With an empty
                    // title, trTitle keeps whatever visibility the markup gives it.
                    if (myObject.myConfigure.Form.F_Title != "")
                    {
                        this.trTitle.Visible = true;
                        this.lblATitle.Text = myObject.myConfigure.Form.F_Title;
                    }
                    // In popup mode the form's own buttons and most placeholders are hidden, and
                    // no grid, field, button or script is built. ph0, phA2 and phF therefore
                    // receive nothing from this method either.
                    if (this.isPopUp)
                    {
                        this.btnAddNew.Visible = false;
                        this.btnDelete.Visible = false;
                        this.btnSave.Visible = false;
                        this.phA.Visible = false;
                        this.phB.Visible = false;
                        this.phD.Visible = false;
                        this.phE.Visible = false;
                        this.phMain.Visible = false;
                    }
                    else
                    {
                        // num and num2 start as row and column loop counters. Further down they
                        // are reused to receive popup and form sizes through out parameters.
                        int num;
                        int num2;
                        // Only the header of getParam is written here. The body and the closing
                        // lines are added under the same first-request condition, so the function
                        // is always produced whole or not at all.
                        if (!base.Page.IsPostBack)
                        {
                            builder.Append("function getParam(){\n");
                            builder.Append("var s = '';\n");
                            builder.Append("var wb = null;\n");
                        }
                        // Visible-item counters per panel group: num3 for group 0, num4 for A,
                        // num5 for A2, num6 for B, num7 for D, num9 for E, num10 for F and num11
                        // for C and any other group. Fields and buttons both add to them, and a
                        // grid is attached to the page only when its counter ends above zero.
                        int num3 = 0;
                        int num4 = 0;
                        int num5 = 0;
                        int num6 = 0;
                        int num7 = 0;
                        int num8 = 0;
                        int num9 = 0;
                        int num10 = 0;
                        int num11 = 0;
                        // Giving the form's own buttons the ValidationGroup FormID ties them to
                        // the validators created below, which carry the same group. Clicking Save
                        // therefore checks only this form's required fields, never those of
                        // another form on the same page.
                        this.btnSave.ValidationGroup = this.FormID;
                        this.btnDelete.ValidationGroup = this.FormID;
                        this.btnAddNew.ValidationGroup = this.FormID;
                        // Each button's visibility comes from the form settings. A configured
                        // caption replaces the markup text only when it is neither null nor empty.
                        this.btnSave.Visible = myObject.myConfigure.Form.F_ShowSaveButton;
                        if ((myObject.myConfigure.Form.F_ButtonTextSave != null) && (myObject.myConfigure.Form.F_ButtonTextSave != ""))
                        {
                            this.btnSave.Text = myObject.myConfigure.Form.F_ButtonTextSave;
                        }
                        this.btnAddNew.Visible = myObject.myConfigure.Form.F_ShowNewButton;
                        if ((myObject.myConfigure.Form.F_ButtonTextNew != null) && (myObject.myConfigure.Form.F_ButtonTextNew != ""))
                        {
                            this.btnAddNew.Text = myObject.myConfigure.Form.F_ButtonTextNew;
                        }
                        this.btnDelete.Visible = myObject.myConfigure.Form.F_ShowDeleteButton;
                        if ((myObject.myConfigure.Form.F_ButtonTextDelete != null) && (myObject.myConfigure.Form.F_ButtonTextDelete != ""))
                        {
                            this.btnDelete.Text = myObject.myConfigure.Form.F_ButtonTextDelete;
                        }
                        // Grid for group 0, with RowsCount0 × ColumnCount0 empty cells. Placement
                        // later indexes Rows[row].Cells[column] directly. A field whose row or
                        // column lies outside these counts throws, and the outer catch then
                        // abandons the whole build. Example: with 2 rows and 3 columns there are 6
                        // cells, so a field configured for row 3 fails.
                        Table table = new Table();
                        table.CellPadding = 0;
                        table.CellSpacing = 0;
                        // In debug mode every grid gets a border and the ARxT class. Each cell
                        // gets a zero-based "group:row:column" tooltip, for example "0:1:2" for
                        // the second row and third column.
                        if (myObject.myConfigure.InDebug)
                        {
                            table.BorderWidth = (Unit)1;
                            table.CssClass = "ARxT";
                        }
                        for (num = 0; num < myObject.myConfigure.RowsCount0; num++)
                        {
                            TableRow row = new TableRow();
                            for (num2 = 0; num2 < myObject.myConfigure.ColumnCount0; num2++)
                            {
                                TableCell cell = new TableCell();
                                if (myObject.myConfigure.InDebug)
                                {
                                    cell.BorderWidth = (Unit)1;
                                    cell.ToolTip = "0" + ":" + num.ToString() + ":" + num2.ToString();
                                }
                                row.Cells.Add(cell);
                            }
                            table.Rows.Add(row);
                        }
                        // Grid for group A, sized by RowsCountA and ColumnCountA and built the
                        // same way as the group 0 grid.
                        Table table2 = new Table();
                        table2.CellPadding = 0;
                        table2.CellSpacing = 0;
                        if (myObject.myConfigure.InDebug)
                        {
                            table2.BorderWidth = (Unit)1;
                            table2.CssClass = "ARxT";
                        }
                        for (num = 0; num < myObject.myConfigure.RowsCountA; num++)
                        {
                            TableRow row2 = new TableRow();
                            for (num2 = 0; num2 < myObject.myConfigure.ColumnCountA; num2++)
                            {
                                TableCell cell2 = new TableCell();
                                if (myObject.myConfigure.InDebug)
                                {
                                    cell2.BorderWidth = (Unit)1;
                                    cell2.ToolTip = "A:" + num.ToString() + ":" + num2.ToString();
                                }
                                row2.Cells.Add(cell2);
                            }
                            table2.Rows.Add(row2);
                        }
                        // Grid for group A2, sized by RowsCountA2 and ColumnCountA2.
                        Table table3 = new Table();
                        table3.CellPadding = 0;
                        table3.CellSpacing = 0;
                        if (myObject.myConfigure.InDebug)
                        {
                            table3.BorderWidth = (Unit)1;
                            table3.CssClass = "ARxT";
                        }
                        for (num = 0; num < myObject.myConfigure.RowsCountA2; num++)
                        {
                            TableRow row3 = new TableRow();
                            for (num2 = 0; num2 < myObject.myConfigure.ColumnCountA2; num2++)
                            {
                                TableCell cell3 = new TableCell();
                                if (myObject.myConfigure.InDebug)
                                {
                                    cell3.BorderWidth = (Unit)1;
                                    cell3.ToolTip = "A2:" + num.ToString() + ":" + num2.ToString();
                                }
                                row3.Cells.Add(cell3);
                            }
                            table3.Rows.Add(row3);
                        }
                        // Grid for group B, sized by RowsCountB and ColumnCountB.
                        Table table4 = new Table();
                        table4.CellPadding = 0;
                        table4.CellSpacing = 0;
                        if (myObject.myConfigure.InDebug)
                        {
                            table4.BorderWidth = (Unit)1;
                            table4.CssClass = "ARxT";
                        }
                        for (num = 0; num < myObject.myConfigure.RowsCountB; num++)
                        {
                            TableRow row4 = new TableRow();
                            for (num2 = 0; num2 < myObject.myConfigure.ColumnCountB; num2++)
                            {
                                TableCell cell4 = new TableCell();
                                if (myObject.myConfigure.InDebug)
                                {
                                    cell4.BorderWidth = (Unit)1;
                                    cell4.ToolTip = "B:" + num.ToString() + ":" + num2.ToString();
                                }
                                row4.Cells.Add(cell4);
                            }
                            table4.Rows.Add(row4);
                        }
                        // Grid for group C, sized by RowsCountC and ColumnCountC. Fields and
                        // buttons whose panel group matches no named case also land here, so it
                        // must be large enough for them too.
                        Table table5 = new Table();
                        table5.CellPadding = 0;
                        table5.CellSpacing = 0;
                        if (myObject.myConfigure.InDebug)
                        {
                            table5.BorderWidth = (Unit)1;
                            table5.CssClass = "ARxT";
                        }
                        for (num = 0; num < myObject.myConfigure.RowsCountC; num++)
                        {
                            TableRow row5 = new TableRow();
                            for (num2 = 0; num2 < myObject.myConfigure.ColumnCountC; num2++)
                            {
                                TableCell cell5 = new TableCell();
                                if (myObject.myConfigure.InDebug)
                                {
                                    cell5.BorderWidth = (Unit)1;
                                    cell5.ToolTip = "C:" + num.ToString() + ":" + num2.ToString();
                                }
                                row5.Cells.Add(cell5);
                            }
                            table5.Rows.Add(row5);
                        }
                        // Grid for group D, sized by RowsCountD and ColumnCountD.
                        Table table6 = new Table();
                        table6.CellPadding = 0;
                        table6.CellSpacing = 0;
                        if (myObject.myConfigure.InDebug)
                        {
                            table6.BorderWidth = (Unit)1;
                            table6.CssClass = "ARxT";
                        }
                        for (num = 0; num < myObject.myConfigure.RowsCountD; num++)
                        {
                            TableRow row6 = new TableRow();
                            for (num2 = 0; num2 < myObject.myConfigure.ColumnCountD; num2++)
                            {
                                TableCell cell6 = new TableCell();
                                if (myObject.myConfigure.InDebug)
                                {
                                    cell6.BorderWidth = (Unit)1;
                                    cell6.ToolTip = "D:" + num.ToString() + ":" + num2.ToString();
                                }
                                row6.Cells.Add(cell6);
                            }
                            table6.Rows.Add(row6);
                        }
                        // Grid for group E, sized by RowsCountE and ColumnCountE.
                        Table table7 = new Table();
                        table7.CellPadding = 0;
                        table7.CellSpacing = 0;
                        if (myObject.myConfigure.InDebug)
                        {
                            table7.BorderWidth = (Unit)1;
                            table7.CssClass = "ARxT";
                        }
                        for (num = 0; num < myObject.myConfigure.RowsCountE; num++)
                        {
                            TableRow row7 = new TableRow();
                            for (num2 = 0; num2 < myObject.myConfigure.ColumnCountE; num2++)
                            {
                                TableCell cell7 = new TableCell();
                                if (myObject.myConfigure.InDebug)
                                {
                                    cell7.BorderWidth = (Unit)1;
                                    cell7.ToolTip = "E:" + num.ToString() + ":" + num2.ToString();
                                }
                                row7.Cells.Add(cell7);
                            }
                            table7.Rows.Add(row7);
                        }
                        // Grid for group F, sized by RowsCountF and ColumnCountF.
                        Table table8 = new Table();
                        table8.CellPadding = 0;
                        table8.CellSpacing = 0;
                        if (myObject.myConfigure.InDebug)
                        {
                            table8.BorderWidth = (Unit)1;
                            table8.CssClass = "ARxT";
                        }
                        for (num = 0; num < myObject.myConfigure.RowsCountF; num++)
                        {
                            TableRow row8 = new TableRow();
                            for (num2 = 0; num2 < myObject.myConfigure.ColumnCountF; num2++)
                            {
                                TableCell cell8 = new TableCell();
                                if (myObject.myConfigure.InDebug)
                                {
                                    cell8.BorderWidth = (Unit)1;
                                    cell8.ToolTip = "F:" + num.ToString() + ":" + num2.ToString();
                                }
                                row8.Cells.Add(cell8);
                            }
                            table8.Rows.Add(row8);
                        }
                        // One pass per configured field. Panels are appended to their target cell
                        // and float left, so fields sharing a cell appear in the order of the
                        // Controls array.
                        for (int i = 0; i < myObject.myConfigure.Controls.Length; i++)
                        {
                            dtVS_FormFields fields = myObject.myConfigure.Controls[i];
                            // Holds the RequiredFieldValidator for the current field. Only the
                            // date, dropdown and checkbox-list cases create one.
                            RequiredFieldValidator control = null;
                            Panel panel = new Panel();
                            // The panel is placed even when the field is invisible, so hidden
                            // fields still occupy grid positions. Width is caption plus control
                            // plus 10, for example 120 + 200 + 10 = 330 px. It is computed before
                            // the debug adjustment of F_CaptionWidth below.
                            panel.Visible = fields.F_Visible;
                            panel.Width = (Unit)(fields.F_CaptionWidth + fields.F_ControlWidth + 10);
                            // Each field gets its own one-row table: a caption cell followed by a
                            // control cell, with padding and spacing taken from mySettings.
                            Table table9 = new Table();
                            table9.CellPadding = mySettings.CellPadding;
                            table9.CellSpacing = mySettings.CellSpacing;
                            if (myObject.myConfigure.InDebug)
                            {
                                table9.BorderWidth = (Unit)1;
                                table9.CssClass = "ARxT2";
                            }
                            TableRow row9 = new TableRow();
                            TableCell cell9 = new TableCell();
                            if (myObject.myConfigure.InDebug)
                            {
                                cell9.BorderWidth = (Unit)1;
                            }
                            Label label = new Label();
                            label.Text = fields.F_Caption;
                            // The caption's ID is "lbl" plus the trimmed FieldID. Each FieldID
                            // therefore has to stay unique after trimming, or two controls in this
                            // container would share an ID.
                            label.ID = "lbl" + fields.F_FieldID.Trim();
                            // Admins get a tooltip listing the field's ID, parameter name, caption
                            // and description. Shift-click opens the field's admin page, except
                            // when the form is in translation mode (F_ToTrans), where the click is
                            // left to the translation branch.
                            if ((base.LoginUser.GroupID.ToUpper() == mySettings.AdminGroupID) && fields.F_Visible)
                            {
                                label.ToolTip = string.Concat(new object[] { "FieldID = ", fields.F_FieldID, "\nFieldName = @", fields.F_FieldName, "\nCaption = ", fields.F_Caption, "\nDescription = ", fields.F_FieldDesc });
                                if (!myObject.myConfigure.Form.F_ToTrans)
                                {
                                    label.Attributes.Add("onclick", "javascript:if(event.shiftKey)popUp('Admin.aspx?FID=" + this.FormID + "&FD=" + fields.F_FieldID + "',1070,630);");
                                }
                            }
                            // In debug mode the admin tooltip and onclick are replaced with
                            // designer versions. Shift-click opens the full admin page and a plain
                            // click opens AdminMini. The tooltip names the panel, row and column.
                            // A zero caption width becomes 1 for the label and the cell style
                            // below, but the panel width has already been computed.
                            if (myObject.myConfigure.InDebug && fields.F_Visible)
                            {
                                label.Attributes.CssStyle.Add(HtmlTextWriterStyle.BackgroundColor, "silver");
                                label.Attributes.CssStyle.Add(HtmlTextWriterStyle.ZIndex, "1");
                                label.Attributes.CssStyle.Add(HtmlTextWriterStyle.Cursor, "hand");
                                label.Attributes.Add("onclick", "javascript:if(event.shiftKey)popUp('Admin.aspx?FID=" + this.FormID + "&FD=" + fields.F_FieldID + "',1070,630); else javascript:popUp2('AdminMini.aspx?FID=" + this.FormID + "&FLD=" + fields.F_FieldID + "',300,150);");
                                label.ToolTip = fields.F_FieldID + "\nPanel: " + fields.F_PanelGroup + ", Wiersz: " + fields.F_NoRow.ToString() + ", Kolumna:" + fields.F_NoColumn.ToString();
                                if (fields.F_CaptionWidth == 0)
                                {
                                    fields.F_CaptionWidth = 1;
                                }
                            }
                            else if (myObject.myConfigure.Form.F_ToTrans)
                            {
                                label.Attributes.CssStyle.Add(HtmlTextWriterStyle.ZIndex, "1");
                                label.Attributes.CssStyle.Add(HtmlTextWriterStyle.Cursor, "hand");
                                label.Attributes.Add("onclick", "javascript:if(event.shiftKey)popUp('Admin.aspx?FID=" + this.FormID + "&FD=" + fields.F_FieldID + "',1070,630); else popUp2('Trans.aspx?FID=" + this.FormID + "&FLD=" + fields.F_FieldID + "',590,240);");
                                label.ToolTip = "Tłumaczenie dla kontrolki " + fields.F_FieldID + ".";
                            }
                            // Cell style example: caption width 120 and align "right" give
                            // "width:130px;padding-left:5px; padding-right:5px;text-align:right;".
                            // An empty F_CaptionAlign adds no alignment.
                            label.Width = (Unit)fields.F_CaptionWidth;
                            cell9.Attributes.Add("style", string.Concat(new object[] { "width:", fields.F_CaptionWidth + 10, "px;padding-left:5px; padding-right:5px;", (fields.F_CaptionAlign != "") ? ("text-align:" + fields.F_CaptionAlign + ";") : "" }));
                            cell9.Controls.Add(label);
                            row9.Cells.Add(cell9);
                            // cell9 is reused for the control cell, because the caption cell is
                            // already in row9.
                            cell9 = new TableCell();
                            if (myObject.myConfigure.InDebug)
                            {
                                cell9.BorderWidth = (Unit)1;
                            }
                            // Each case creates the control under a three-letter ID prefix plus
                            // the trimmed FieldID, adds it to the control cell and stores its
                            // ClientID back into the configuration entry. A control type with no
                            // case leaves the control cell empty, while the caption and panel are
                            // still placed.
                            switch (fields.F_ControlType_)
                            {
                                // The unbound label starts with empty text and takes no value from
                                // the database here.
                                case dtVS_FormFields.eControlType.ARX_LABEL_NOT_BOUND:
                                {
                                    ARxLabel label2 = new ARxLabel();
                                    label2.ID = "lbb" + fields.F_FieldID.Trim();
                                    label2.Width = (Unit)fields.F_ControlWidth;
                                    label2.ToolTip = fields.F_Tooltip;
                                    label2.Text = "";
                                    label2.Visible = fields.F_Visible;
                                    cell9.Controls.Add((Control)label2);
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)label2).ClientID;
                                    break;
                                }
                                // setControl is applied first, and ARxReadOnly is then forced on
                                // whatever F_ReadOnly says.
                                case dtVS_FormFields.eControlType.ARX_TEXTBOX_READONLY:
                                {
                                    ARxTextBox box = new ARxTextBox();
                                    box.ID = "lbt" + fields.F_FieldID.Trim();
                                    this.setControl(box, fields);
                                    box.ARxReadOnly = true;
                                    cell9.Controls.Add(box);
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)box).ClientID;
                                    break;
                                }
                                // The bound label's text is computed once, when the form is built.
                                // Example: source "GETDATE()" runs "SELECT (GETDATE()) as x". An
                                // empty source runs "SELECT ('') as x", which yields an empty
                                // string.
                                case dtVS_FormFields.eControlType.ARX_LABEL_BOUND:
                                {
                                    ARxLabel label3 = new ARxLabel();
                                    label3.ID = "lbc" + fields.F_FieldID.Trim();
                                    label3.Width = (Unit)fields.F_ControlWidth;
                                    label3.ToolTip = fields.F_Tooltip;
                                    // Any exception in this block is caught without being
                                    // recorded, for example a failing query or a null scalar whose
                                    // ToString throws. The label then has no text, and the build
                                    // goes on with the next steps.
                                    try
                                    {
                                        // This is the only call in this method that passes true as
                                        // the first argument to CreateParameters. The dropdown and
                                        // file cases pass false.
                                        SqlParameter[] commandParameters = this.CreateParameters(true, false, false, true, true, true);
                                        if (myObject.myConfigure.InDebug)
                                        {
                                            // In debug mode the parameters and the raw
                                            // F_ControlSource, not the wrapped SELECT, are logged
                                            // to the Tracer under "lbc<FieldID>_Load".
                                            myObject.Tracer.Add(commandParameters, fields.F_ControlSource, "lbc" + fields.F_FieldID.Trim() + "_Load");
                                        }
                                        string str = "SELECT (" + ((fields.F_ControlSource != "") ? fields.F_ControlSource : "''") + ") as x";
                                        label3.Text = Bramero.Tools.DataAccess.SqlHelper.ExecuteScalar(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, str, commandParameters).ToString();
                                    }
                                    catch
                                    {
                                    }
                                    label3.Visible = fields.F_Visible;
                                    cell9.Controls.Add((Control)label3);
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)label3).ClientID;
                                    break;
                                }
                                case dtVS_FormFields.eControlType.ARX_TEXTBOX:
                                {
                                    ARxTextBox box2 = new ARxTextBox();
                                    box2.ID = "txt" + fields.F_FieldID.Trim();
                                    this.setControl(box2, fields);
                                    cell9.Controls.Add(box2);
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)box2).ClientID;
                                    break;
                                }
                                // The numeric box keeps its own default format unless
                                // F_DisplayFieldFormat is non-empty.
                                case dtVS_FormFields.eControlType.ARX_NUMERICBOX:
                                {
                                    ARxNumericBox box3 = new ARxNumericBox();
                                    box3.ID = "ntx" + fields.F_FieldID.Trim();
                                    this.setControl(box3, fields);
                                    if ((fields.F_DisplayFieldFormat != null) && (fields.F_DisplayFieldFormat != ""))
                                    {
                                        box3.ARxFormat = fields.F_DisplayFieldFormat;
                                    }
                                    cell9.Controls.Add(box3);
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)box3).ClientID;
                                    break;
                                }
                                // For this type F_ControlSource holds a CalendarPosition name,
                                // parsed case-insensitively, so "topleft" matches TopLeft. An
                                // unknown name makes Enum.Parse throw, and the outer catch then
                                // ends the whole form build.
                                case dtVS_FormFields.eControlType.ARX_DATE_EDIT:
                                {
                                    ARxDateEdit edit = new ARxDateEdit();
                                    edit.ID = "dtx" + fields.F_FieldID.Trim();
                                    this.setControl(edit, fields);
                                    if ((fields.F_ControlSource != null) && (fields.F_ControlSource != ""))
                                    {
                                        edit.ARxPopupPosition = (AjaxControlToolkit.CalendarPosition) Enum.Parse(typeof(AjaxControlToolkit.CalendarPosition), fields.F_ControlSource, true);
                                    }
                                    cell9.Controls.Add(edit);
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)edit).ClientID;
                                    break;
                                }
                                // This date control does not use setControl; its properties are
                                // set directly. View state is off for it.
                                case dtVS_FormFields.eControlType.ARX_DATE_EDIT_STD:
                                {
                                    ARxDateEditStd std = new ARxDateEditStd();
                                    std.ID = "dts" + fields.F_FieldID.Trim();
                                    std.EnableViewState = false;
                                    std.ReadOnly = fields.F_ReadOnly;
                                    std.Width = (Unit)fields.F_ControlWidth;
                                    std.ToolTip = fields.F_Tooltip;
                                    if (fields.F_Require)
                                    {
                                        std.BackColor = ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                                    }
                                    // The read-only color is assigned after the required color, so
                                    // a field that is both required and read-only shows the
                                    // read-only background.
                                    if (fields.F_ReadOnly)
                                    {
                                        std.BackColor = ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                    }
                                    cell9.Controls.Add(std);
                                    // The validator is added only for a required, editable field.
                                    // It is placed in the same cell and carries the form's
                                    // validation group.
                                    if (fields.F_Require && !fields.F_ReadOnly)
                                    {
                                        control = new RequiredFieldValidator();
                                        control.Display = ValidatorDisplay.Dynamic;
                                        control.ControlToValidate = ((Control)std).ClientID;
                                        control.ErrorMessage = "Pole wymagane";
                                        control.ValidationGroup = this.FormID;
                                        cell9.Controls.Add(control);
                                    }
                                    std.Visible = fields.F_Visible;
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)std).ClientID;
                                    break;
                                }
                                // Dropdown filled from SQL. F_ControlSource is run as-is, and an
                                // empty source leaves the list with no items from this method.
                                case dtVS_FormFields.eControlType.ARX_DROPDOWNLIST_FETCH_SQL:
                                {
                                    ARxDropDownList list = new ARxDropDownList();
                                    list.ID = "ddl" + fields.F_FieldID.Trim();
                                    list.ARxReadOnly = fields.F_ReadOnly;
                                    list.Width = (Unit)fields.F_ControlWidth;
                                    list.ToolTip = fields.F_Tooltip;
                                    if (fields.F_ControlSource != "")
                                    {
                                        DataSet set = new DataSet();
                                        try
                                        {
                                            SqlParameter[] paramArray2 = this.CreateParameters(false, false, false, true, true, true);
                                            if (myObject.myConfigure.InDebug)
                                            {
                                                myObject.Tracer.Add(paramArray2, fields.F_ControlSource, "ddl" + fields.F_FieldID.Trim() + "_ListLoad");
                                            }
                                            // The result is loaded into a DataSet table named "t"
                                            // and read back as Tables[0]. If the query fails or
                                            // returns no result set, the exception is logged
                                            // through myObject.Error under
                                            // "ddl<FieldID>_ListLoad", and the list keeps whatever
                                            // items were added before the failure.
                                            Bramero.Tools.DataAccess.SqlHelper.FillDataset(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, fields.F_ControlSource, set, new string[] { "t" }, paramArray2);
                                            list.DataSource = set.Tables[0];
                                            // The list starts with a placeholder item whose value
                                            // is empty. A RequiredFieldValidator with its default
                                            // empty InitialValue therefore treats the placeholder
                                            // as no selection.
                                            list.Items.Clear();
                                            list.Items.Add(new ListItem("< . . . >", ""));
                                            foreach (DataRow row10 in set.Tables[0].Rows)
                                            {
                                                // With two or more columns, column 0 is the value
                                                // and column 1 the text: a row (5, "North") gives
                                                // text "North" and value "5". With a single column,
                                                // one value serves as both, and any extra columns
                                                // are ignored.
                                                if (row10.ItemArray.Length > 1)
                                                {
                                                    list.Items.Add(new ListItem(row10[1].ToString(), row10[0].ToString()));
                                                }
                                                else
                                                {
                                                    list.Items.Add(new ListItem(row10[0].ToString(), row10[0].ToString()));
                                                }
                                            }
                                        }
                                        catch (Exception exception)
                                        {
                                            myObject.Error.Add(exception, "ddl" + fields.F_FieldID.Trim() + "_ListLoad");
                                        }
                                    }
                                    list.ARxRequire = fields.F_Require;
                                    list.ARxBGColorRequire = ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                                    list.ARxBGColorReadonly = ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                    // The control is recreated on every request, so the
                                    // SelectedIndexChanged handler is attached again each time
                                    // CreateForm runs.
                                    if (fields.F_Autopostback)
                                    {
                                        list.AutoPostBack = true;
                                        list.SelectedIndexChanged += new EventHandler(this.Autopostback_event);
                                    }
                                    list.Visible = fields.F_Visible;
                                    // Turning off CausesValidation lets an automatic postback from
                                    // this list go through without running the form's validators.
                                    list.CausesValidation = false;
                                    cell9.Controls.Add(list);
                                    // This validator is added whether or not F_Require is set. Its
                                    // ID is the list ID plus "rv", for example "ddlCITY" becomes
                                    // "ddlCITYrv".
                                    control = new RequiredFieldValidator();
                                    control.ID = list.ID + "rv";
                                    control.Display = ValidatorDisplay.Dynamic;
                                    control.ControlToValidate = ((Control)list).ClientID;
                                    control.ErrorMessage = "Pole wymagane";
                                    control.ValidationGroup = this.FormID;
                                    cell9.Controls.Add(control);
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)list).ClientID;
                                    break;
                                }
                                // No items are loaded for this list type here. View state stays
                                // on, so whatever items the list holds round-trip across
                                // postbacks.
                                case dtVS_FormFields.eControlType.ARX_DROPDOWNLIST_MANUAL:
                                {
                                    ARxDropDownList list2 = new ARxDropDownList();
                                    list2.ID = "ddd" + fields.F_FieldID.Trim();
                                    list2.EnableViewState = true;
                                    list2.ARxReadOnly = fields.F_ReadOnly;
                                    list2.Width = (Unit)fields.F_ControlWidth;
                                    list2.ToolTip = fields.F_Tooltip;
                                    list2.ARxBGColorRequire = ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                                    list2.ARxBGColorReadonly = ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                    list2.ARxRequire = fields.F_Require;
                                    list2.Visible = fields.F_Visible;
                                    list2.CausesValidation = false;
                                    cell9.Controls.Add(list2);
                                    // As with the SQL-filled list, a validator with the list ID
                                    // plus "rv" is added regardless of F_Require.
                                    control = new RequiredFieldValidator();
                                    control.ID = list2.ID + "rv";
                                    control.Display = ValidatorDisplay.Dynamic;
                                    control.ControlToValidate = ((Control)list2).ClientID;
                                    control.ErrorMessage = "Pole wymagane";
                                    control.ValidationGroup = this.FormID;
                                    cell9.Controls.Add(control);
                                    if (fields.F_Autopostback)
                                    {
                                        list2.AutoPostBack = true;
                                        list2.SelectedIndexChanged += new EventHandler(this.Autopostback_event);
                                    }
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)list2).ClientID;
                                    break;
                                }
                                // Width and height go through the ARx-specific properties. As for
                                // the date control, a validator is added only for a required,
                                // editable field.
                                case dtVS_FormFields.eControlType.ARX_CHECKBOXLIST:
                                {
                                    ARxCheckBoxList list3 = new ARxCheckBoxList();
                                    list3.ID = "chl" + fields.F_FieldID.Trim();
                                    list3.EnableViewState = true;
                                    list3.ARxReadOnly = fields.F_ReadOnly;
                                    list3.ARxWidth = (Unit)fields.F_ControlWidth;
                                    list3.ARxHeight = (Unit)fields.F_ControlHeight;
                                    list3.ToolTip = fields.F_Tooltip;
                                    list3.ARxBGColorRequire = ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                                    list3.ARxBGColorReadonly = ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                    list3.ARxRequire = fields.F_Require;
                                    list3.Visible = fields.F_Visible;
                                    cell9.Controls.Add(list3);
                                    if (fields.F_Require && !fields.F_ReadOnly)
                                    {
                                        control = new RequiredFieldValidator();
                                        control.Display = ValidatorDisplay.Dynamic;
                                        control.ControlToValidate = ((Control)list3).ClientID;
                                        control.ErrorMessage = "Pole wymagane";
                                        control.ValidationGroup = this.FormID;
                                        cell9.Controls.Add(control);
                                    }
                                    if (fields.F_Autopostback)
                                    {
                                        list3.AutoPostBack = true;
                                        list3.SelectedIndexChanged += new EventHandler(this.Autopostback_event);
                                    }
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)list3).ClientID;
                                    break;
                                }
                                // F_ControlSource is split on ';'. The first segment is the
                                // target, and everything after the first ';' is passed on whole.
                                // Example: "CUSTOMERS;ID;NAME" gives "CUSTOMERS" and "ID;NAME",
                                // while "CUSTOMERS" alone gives an empty remainder. T is "S" when
                                // the page has no master page and "M" otherwise.
                                case dtVS_FormFields.eControlType.ARX_TEXTBOX_POPUP:
                                {
                                    ARxTextBoxPopup popup = new ARxTextBoxPopup();
                                    popup.ID = "pup" + fields.F_FieldID.Trim();
                                    this.setControl(popup, fields);
                                    // getPopupSize fills num2 first and num second. The script
                                    // below passes num before num2 to modal2.
                                    this.getPopupSize(fields.F_ControlSource, out num2, out num);
                                    popup.ARxOnClick = string.Concat(new object[] { "modal2('", fields.F_ControlSource.Split(new char[] { ';' })[0], "','", (fields.F_ControlSource.Length > fields.F_ControlSource.Split(new char[] { ';' })[0].Length) ? fields.F_ControlSource.Substring(fields.F_ControlSource.Split(new char[] { ';' })[0].Length + 1) : "", "', '", this.ClientID, "_", popup.ClientID, "','", this.FormID, "&T=", (base.Page.Master == null) ? "S" : "M", "',", num, ",", num2, ");" });
                                    cell9.Controls.Add(popup);
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)popup).ClientID;
                                    break;
                                }
                                // The onclick script takes the page elements dpu2, ifr and
                                // dpu2Master into variables named after this control's ClientID,
                                // then sets the iframe's src. That src is popup3.aspx with the
                                // target, the result fields as ret, and the output of getParam()
                                // appended. The box is centred: with a body width of 1200 and num
                                // = 600, left = 600 - 300 = 300.
                                case dtVS_FormFields.eControlType.ARX_TEXTBOX_POPUPIFRAME:
                                {
                                    ARxTextBoxPopup popup2 = new ARxTextBoxPopup();
                                    popup2.ID = "pu2" + fields.F_FieldID.Trim();
                                    this.setControl(popup2, fields);
                                    this.getPopupSize(fields.F_ControlSource, out num2, out num);
                                    popup2.ARxOnClick = string.Concat(new object[] { "var ", popup2.ClientID, " = document.getElementById('dpu2'); var ", popup2.ClientID, "if = document.getElementById('ifr'); var ", popup2.ClientID, "Master = document.getElementById('dpu2Master'); var ", popup2.ClientID, "src='popup3.aspx?KTO=", this.FormID, "&FID=", fields.F_ControlSource.Split(new char[] { ';' })[0], "&co=", this.ClientID, "_", popup2.ClientID, "&T=", (base.Page.Master == null) ? "S" : "M", "&ret=", (fields.F_ControlSource.Length > fields.F_ControlSource.Split(new char[] { ';' })[0].Length) ? fields.F_ControlSource.Substring(fields.F_ControlSource.Split(new char[] { ';' })[0].Length + 1) : "", "'+ getParam();", popup2.ClientID, "Master.style.display='block';", popup2.ClientID, ".style.width='", num, "px';", popup2.ClientID, ".style.height='", num2, "px';", popup2.ClientID, ".style.left=(document.body.offsetWidth/2)-(", num, "/2);", popup2.ClientID, ".style.top=(document.body.offsetHeight/2)-(", num2, "/2);", popup2.ClientID, "if.style.width='", num, "px';", popup2.ClientID, "if.style.height='", num2, "px';", popup2.ClientID, ".style.display='block'; ", popup2.ClientID, "if.src = ", popup2.ClientID, "src;" });
                                    cell9.Controls.Add(popup2);
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)popup2).ClientID;
                                    break;
                                }
                                // A multi-line box with no configured height falls back to 50.
                                case dtVS_FormFields.eControlType.ARX_MULTITEXTBOX:
                                {
                                    ARxTextMulti multi = new ARxTextMulti();
                                    multi.ID = "mtx" + fields.F_FieldID.Trim();
                                    this.setControl(multi, fields);
                                    multi.ARxHeight = fields.F_ControlHeight != 0 ? ((Unit) fields.F_ControlHeight) : ((Unit) 50);
                                    cell9.Controls.Add(multi);
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)multi).ClientID;
                                    break;
                                }
                                // The caption moves onto the checkbox itself and the separate
                                // label is emptied, so the text is not shown twice.
                                case dtVS_FormFields.eControlType.ARX_CHECKBOX:
                                {
                                    ARxCheckBox box4 = new ARxCheckBox();
                                    box4.ID = "chk" + fields.F_FieldID.Trim();
                                    box4.ARxReadOnly = fields.F_ReadOnly;
                                    box4.Text = fields.F_Caption;
                                    label.Text = "";
                                    box4.ARxWidth = (Unit)fields.F_ControlWidth;
                                    if (fields.F_Autopostback)
                                    {
                                        box4.CausesValidation = fields.F_Require;
                                        box4.AutoPostBack = true;
                                        box4.CheckedChanged += new EventHandler(this.Autopostback_event);
                                    }
                                    box4.ARxTooltip = fields.F_Tooltip;
                                    box4.Visible = fields.F_Visible;
                                    // This assignment comes after the autopostback branch, so the
                                    // checkbox always leaves this case with CausesValidation
                                    // false.
                                    box4.CausesValidation = false;
                                    cell9.Controls.Add(box4);
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)box4).ClientID;
                                    break;
                                }
                                // The HTML editor loads its files from the application root
                                // ("~/"). A submit statement registered under the key "editor"
                                // plus FieldID calls FCKUpdateLinkedField with "<form
                                // ClientID>_<editor ClientID>", so the editor's content is copied
                                // to its field before each form submit.
                                case dtVS_FormFields.eControlType.ARX_HTML_EDITOR:
                                {
                                    FredCK.FCKeditorV2.FCKeditor editor = new FredCK.FCKeditorV2.FCKeditor();
                                    editor.EnableViewState = true;
                                    editor.ID = "wrd" + fields.F_FieldID.Trim();
                                    editor.BasePath = "~/";
                                    editor.Width = (Unit)fields.F_ControlWidth;
                                    editor.Height = (Unit)fields.F_ControlHeight;
                                    editor.Visible = fields.F_Visible;
                                    cell9.Controls.Add(editor);
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)editor).ClientID;
                                    ScriptManager.RegisterOnSubmitStatement(this, ((object)editor).GetType(), "editor" + fields.F_FieldID.Trim(), "FCKUpdateLinkedField('" + this.ClientID + "_" + editor.ClientID + "');");
                                    break;
                                }
                                // Upload and download both go through GetFile.aspx, with O=E for
                                // the popup and O=G for fetching. When F_ControlSource is set, the
                                // stored path comes from running "SELECT (source) X".
                                case dtVS_FormFields.eControlType.ARX_FILE:
                                {
                                    ARxFile file = new ARxFile();
                                    file.ID = "fib" + fields.F_FieldID.Trim();
                                    file.PopupPage = "GetFile.aspx?O=E";
                                    file.GetFilePage = "GetFile.aspx?O=G";
                                    if (fields.F_ControlSource != "")
                                    {
                                        SqlParameter[] collection = this.CreateParameters(false, false, false, true, true, true);
                                        string cmdText = "SELECT (" + fields.F_ControlSource + ") X";
                                        if (myObject.myConfigure.InDebug)
                                        {
                                            myObject.Tracer.Add(collection, cmdText, "fib" + fields.F_FieldID.Trim() + "_PathGen");
                                        }
                                        try
                                        {
                                            file.ARxFilePath = Bramero.Tools.DataAccess.SqlHelper.ExecuteScalar(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, cmdText, collection).ToString();
                                        }
                                        catch (Exception exception2)
                                        {
                                            // A failing path query is logged under
                                            // "fib<FieldID>_PathGen". The build continues, and the
                                            // file control keeps no path from this step.
                                            myObject.Error.Add(exception2, "fib" + fields.F_FieldID.Trim() + "_PathGen");
                                        }
                                    }
                                    file.Visible = fields.F_Visible;
                                    file.ARxWidth = (Unit)fields.F_ControlWidth;
                                    cell9.Controls.Add(file);
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)file).ClientID;
                                    break;
                                }
                                // The hidden field hides its caption label, but its panel still
                                // takes a position in the grid.
                                case dtVS_FormFields.eControlType.ARX_HIDDENFIELD:
                                {
                                    ARxHiddenField field = new ARxHiddenField();
                                    field.ID = "htx" + fields.F_FieldID.Trim();
                                    this.setControl(field, fields);
                                    label.Visible = false;
                                    cell9.Controls.Add(field);
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)field).ClientID;
                                    break;
                                }
                                case dtVS_FormFields.eControlType.ARX_MASKBOX:
                                {
                                    ARxMaskBox box5 = new ARxMaskBox();
                                    box5.ID = "tme" + fields.F_FieldID.Trim();
                                    this.setControl(box5, fields);
                                    cell9.Controls.Add(box5);
                                    myObject.myConfigure.Controls[i].ClientID = ((Control)box5).ClientID;
                                    break;
                                }
                            }
                            // Assembles the field's row, table and panel. Floating left lets
                            // several panels in one grid cell sit side by side and wrap.
                            row9.Cells.Add(cell9);
                            table9.Rows.Add(row9);
                            panel.Controls.Add(table9);
                            panel.Attributes.Add("style", "float:left;");
                            // Row, column and colspan are configured 1-based, with 0 treated as 1.
                            // F_NoColumn of 0 or 1 gives index 0, and 3 gives index 2. A negative
                            // value gives a negative index and throws.
                            int column = ((fields.F_NoColumn == 0) ? 1 : fields.F_NoColumn) - 1;
                            int row = ((fields.F_NoRow == 0) ? 1 : fields.F_NoRow) - 1;
                            int num13 = (fields.F_NoColspan == 0) ? 1 : fields.F_NoColspan;
                            Table table10;
                            // Group names match case-sensitively, so "a" does not select grid A.
                            // Any unmatched value, including "C", an empty string and null, falls
                            // to the default grid C.
                            switch (fields.F_PanelGroup)
                            {
                                case "0":
                                case "SYS_ToolbarPanel":
                                    table10 = table;
                                    num8 = myObject.myConfigure.ColumnCount0;
                                    if (fields.F_Visible)
                                    {
                                        num3++;
                                    }
                                    break;

                                case "A":
                                    table10 = table2;
                                    num8 = myObject.myConfigure.ColumnCountA;
                                    if (fields.F_Visible)
                                    {
                                        num4++;
                                    }
                                    break;

                                case "A2":
                                    table10 = table3;
                                    num8 = myObject.myConfigure.ColumnCountA2;
                                    if (fields.F_Visible)
                                    {
                                        num5++;
                                    }
                                    break;

                                case "B":
                                    table10 = table4;
                                    num8 = myObject.myConfigure.ColumnCountB;
                                    if (fields.F_Visible)
                                    {
                                        num6++;
                                    }
                                    break;

                                case "D":
                                    table10 = table6;
                                    num8 = myObject.myConfigure.ColumnCountD;
                                    if (fields.F_Visible)
                                    {
                                        num7++;
                                    }
                                    break;

                                case "E":
                                    table10 = table7;
                                    num8 = myObject.myConfigure.ColumnCountE;
                                    if (fields.F_Visible)
                                    {
                                        num9++;
                                    }
                                    break;

                                case "F":
                                    table10 = table8;
                                    num8 = myObject.myConfigure.ColumnCountF;
                                    if (fields.F_Visible)
                                    {
                                        num10++;
                                    }
                                    break;

                                default:
                                    table10 = table5;
                                    num8 = myObject.myConfigure.ColumnCountC;
                                    if (fields.F_Visible)
                                    {
                                        num11++;
                                    }
                                    break;
                            }
                            // The panel is appended to the target cell, so several fields in the
                            // same cell stack in list order.
                            table10.Rows[row].Cells[column].Controls.Add(panel);
                            // A cell is widened only for a span above 1 that exceeds its current
                            // ColumnSpan, which starts at 0. Cells to its right are then removed
                            // from the far end inward, stopping at the first one that holds
                            // controls. Example: span 3 at column 1 removes cells 3 and 2 if both
                            // are empty. Removal shifts the rest of the row left, so later column
                            // numbers index the shortened row.
                            if ((num13 > 1) && (num13 > table10.Rows[row].Cells[column].ColumnSpan))
                            {
                                table10.Rows[row].Cells[column].ColumnSpan = num13;
                                for (int j = num13 - 1; j > 0; j--)
                                {
                                    if (table10.Rows[row].Cells[column + j].Controls.Count != 0)
                                    {
                                        break;
                                    }
                                    table10.Rows[row].Cells.Remove(table10.Rows[row].Cells[column + j]);
                                }
                            }
                            // Only on a first request and only for fields marked F_RegisterInJS.
                            // Each such field adds a lookup of the element "<form ClientID>_<field
                            // ClientID>" and appends "&name=value" to s. Example: F_JSVariable
                            // "KOD" appends "&KOD=" plus the value. An empty F_JSVariable uses the
                            // stored ClientID as the name.
                            if (!base.IsPostBack && myObject.myConfigure.Controls[i].F_RegisterInJS)
                            {
                                builder.Append("   ").Append("wb = document.getElementById('").Append(this.ClientID).Append("_").Append(myObject.myConfigure.Controls[i].ClientID).Append("');\n");
                                builder.Append("if (wb!=null)\n");
                                if (myObject.myConfigure.Controls[i].F_JSVariable != "")
                                {
                                    builder.Append("   s=s+'&").Append(myObject.myConfigure.Controls[i].F_JSVariable).Append("='+wb.value;\n\n");
                                }
                                else
                                {
                                    builder.Append("   s=s+'&").Append(myObject.myConfigure.Controls[i].ClientID).Append("='+wb.value;\n\n");
                                }
                            }
                        }
                        // The function is closed, then registered with script tags under the
                        // control's type and the key "Controls". The client script manager ignores
                        // a second block with the same type and key, so only the first such
                        // control on a page registers its getParam.
                        if (!base.IsPostBack)
                        {
                            builder.Append("return s;\n}");
                            base.Page.ClientScript.RegisterClientScriptBlock(base.GetType(), "Controls", builder.ToString(), true);
                        }
                        // Buttons follow the same grid placement rules and add to the same visible
                        // counters, so a group holding only visible buttons still has its grid
                        // attached. Unlike fields, buttons store no ClientID and add nothing to
                        // getParam.
                        foreach (dtVS_FormFields fields2 in myObject.myConfigure.Buttons)
                        {
                            Panel panel2 = new Panel();
                            Table child = new Table();
                            if (myObject.myConfigure.InDebug)
                            {
                                child.BorderWidth = (Unit)1;
                                child.CssClass = "ARxT2";
                            }
                            TableRow row11 = new TableRow();
                            if (myObject.myConfigure.InDebug)
                            {
                                row11.BorderWidth = (Unit)1;
                            }
                            TableCell cell10 = new TableCell();
                            if (myObject.myConfigure.InDebug)
                            {
                                cell10.BorderWidth = (Unit)1;
                            }
                            // As with fields, a button type with no case leaves an empty cell
                            // whose panel is still placed.
                            switch (fields2.F_ControlType_)
                            {
                                // A purely client-side button that opens F_ControlSource in a new
                                // window. A non-empty F_ValidateErrMessage becomes a confirm
                                // prompt shown first.
                                case dtVS_FormFields.eControlType.ARX_BUTTON_HTML:
                                {
                                    ARxButtonHTML html = new ARxButtonHTML();
                                    html.ID = "bth" + fields2.F_FieldID.Trim();
                                    html.ARxText = fields2.F_Caption;
                                    html.Width = (Unit)fields2.F_ControlWidth;
                                    html.Enabled = !fields2.F_ReadOnly;
                                    html.Visible = fields2.F_Visible;
                                    if (fields2.F_ValidateErrMessage != "")
                                    {
                                        html.ARxOnClick = "if (confirm('" + fields2.F_ValidateErrMessage + "')) { window.open('" + fields2.F_ControlSource + "'); return true;}";
                                    }
                                    else
                                    {
                                        html.ARxOnClick = "window.open('" + fields2.F_ControlSource + "');";
                                    }
                                    html.ToolTip = fields2.F_Tooltip;
                                    cell10.Controls.Add(html);
                                    break;
                                }
                                // The report definition F_ControlSource is Base64-encoded into R.
                                // ID takes myObject.CurrentKey as it stands while this request
                                // builds the form. The popup opens at 650 × 400.
                                case dtVS_FormFields.eControlType.ARX_BUTTON_RAPORT_HTML:
                                {
                                    ARxButtonHTML html2 = new ARxButtonHTML();
                                    html2.ID = "btr" + fields2.F_FieldID.Trim();
                                    html2.ARxText = fields2.F_Caption;
                                    html2.Width = (Unit)fields2.F_ControlWidth;
                                    html2.Enabled = !fields2.F_ReadOnly;
                                    html2.Visible = fields2.F_Visible;
                                    if (fields2.F_ValidateErrMessage != "")
                                    {
                                        html2.ARxOnClick = "javascript:if(confirm('" + fields2.F_ValidateErrMessage + "')){popUp('SimpleReport.aspx?FID=" + this.FormID + "&ID=" + myObject.CurrentKey + "&R=" + Bramero.Base.BaseClass.Shareds.Base64Encode(fields2.F_ControlSource) + "',650,400);}";
                                    }
                                    else
                                    {
                                        html2.ARxOnClick = "javascript:popUp('SimpleReport.aspx?FID=" + this.FormID + "&ID=" + myObject.CurrentKey + "&R=" + Bramero.Base.BaseClass.Shareds.Base64Encode(fields2.F_ControlSource) + "',650,400);";
                                    }
                                    html2.ToolTip = fields2.F_Tooltip;
                                    cell10.Controls.Add(html2);
                                    break;
                                }
                                // Common.getFormSize looks up the target form's size for the
                                // current user, filling num then num2. popUp receives num2 as its
                                // first size argument and num as its second.
                                case dtVS_FormFields.eControlType.ARX_BUTTON_POPUP_HTML:
                                {
                                    ARxButtonHTML html12 = new ARxButtonHTML();
                                    html12.ID = "btf" + fields2.F_FieldID.Trim();
                                    html12.ARxText = fields2.F_Caption;
                                    html12.Width = (Unit)fields2.F_ControlWidth;
                                    html12.Enabled = !fields2.F_ReadOnly;
                                    html12.Visible = fields2.F_Visible;
                                    Common.getFormSize(fields2.Options_GetFormID(), base.LoginUser.UserID, out num, out num2);
                                    if (fields2.F_ValidateErrMessage != "")
                                    {
                                        html12.ARxOnClick = "javascript:if(confirm('" + fields2.F_ValidateErrMessage + "')){popUp('SimplePopup.aspx?FID=" + fields2.Options_GetFormID() + "&ID=" + myObject.CurrentKey + "'," + num2.ToString() + "," + num.ToString() + ")};";
                                    }
                                    else
                                    {
                                        html12.ARxOnClick = "javascript:popUp('SimplePopup.aspx?FID=" + fields2.Options_GetFormID() + "&ID=" + myObject.CurrentKey + "'," + num2.ToString() + "," + num.ToString() + ");";
                                    }
                                    html12.ToolTip = fields2.F_Tooltip;
                                    cell10.Controls.Add(html12);
                                    break;
                                }
                                // If a confirm message is set and the user cancels, the onclick
                                // returns false before the overlay is opened. Otherwise the same
                                // dpu2/ifr overlay is shown with SimplePopup2.aspx, num2 as width
                                // and num as height, centred on the body.
                                case dtVS_FormFields.eControlType.ARX_BUTTON_POPUPIFRAME_HTML:
                                {
                                    ARxButtonHTML html3 = new ARxButtonHTML();
                                    html3.ID = "bff" + fields2.F_FieldID.Trim();
                                    html3.ARxText = fields2.F_Caption;
                                    html3.Width = (Unit)fields2.F_ControlWidth;
                                    html3.Enabled = !fields2.F_ReadOnly;
                                    html3.Visible = fields2.F_Visible;
                                    Common.getFormSize(fields2.Options_GetFormID(), base.LoginUser.UserID, out num, out num2);
                                    if (fields2.F_ValidateErrMessage != "")
                                    {
                                        html3.ARxOnClick = "javascript:if(!confirm('" + fields2.F_ValidateErrMessage + "'))return false;";
                                    }
                                    else
                                    {
                                        html3.ARxOnClick = "javascript:";
                                    }
                                    html3.ARxOnClick = string.Concat(new object[] { html3.ARxOnClick, "var ", html3.ClientID, " = document.getElementById('dpu2'); var ", html3.ClientID, "if = document.getElementById('ifr'); var ", html3.ClientID, "Master = document.getElementById('dpu2Master'); var ", html3.ClientID, "src='SimplePopup2.aspx?FID=", fields2.Options_GetFormID(), "&ID=", myObject.CurrentKey, "';", html3.ClientID, "Master.style.display='block';", html3.ClientID, ".style.width='", num2, "px';", html3.ClientID, ".style.height='", num, "px';", html3.ClientID, ".style.left=(document.body.offsetWidth/2)-(", num2, "/2);", html3.ClientID, ".style.top=(document.body.offsetHeight/2)-(", num, "/2);", html3.ClientID, "if.style.width='", num2, "px';", html3.ClientID, "if.style.height='", num, "px';", html3.ClientID, ".style.display='block'; ", html3.ClientID, "if.src = ", html3.ClientID, "src;" });
                                    html3.ToolTip = fields2.F_Tooltip;
                                    cell10.Controls.Add(html3);
                                    break;
                                }
                                // Opens the import page in the overlay at a fixed 610 × 250. IMP
                                // takes F_ControlSource, and the output of getParam() is appended
                                // to the URL.
                                case dtVS_FormFields.eControlType.ARX_BUTTON_IMPORTPOPUP_HTML:
                                {
                                    ARxButtonHTML html4 = new ARxButtonHTML();
                                    html4.ID = "bfi" + fields2.F_FieldID.Trim();
                                    html4.ARxText = fields2.F_Caption;
                                    html4.Width = (Unit)fields2.F_ControlWidth;
                                    html4.Enabled = !fields2.F_ReadOnly;
                                    html4.Visible = fields2.F_Visible;
                                    if (fields2.F_ValidateErrMessage != "")
                                    {
                                        html4.ARxOnClick = "javascript:if(!confirm('" + fields2.F_ValidateErrMessage + "'))return false;";
                                    }
                                    else
                                    {
                                        html4.ARxOnClick = "javascript:";
                                    }
                                    html4.ARxOnClick = string.Concat(new object[] { html4.ARxOnClick, "var ", html4.ClientID, " = document.getElementById('dpu2'); var ", html4.ClientID, "if = document.getElementById('ifr'); var ", html4.ClientID, "Master = document.getElementById('dpu2Master'); var ", html4.ClientID, "src='SimpleImport.aspx?FID=", this.FormID, "&IMP=", fields2.F_ControlSource, "' + getParam();", html4.ClientID, "Master.style.display='block';", html4.ClientID, ".style.width='", 610, "px';", html4.ClientID, ".style.height='", 250, "px';", html4.ClientID, ".style.left=(document.body.offsetWidth/2)-(", 610, "/2);", html4.ClientID, ".style.top=(document.body.offsetHeight/2)-(", 250, "/2);", html4.ClientID, "if.style.width='", 610, "px';", html4.ClientID, "if.style.height='", 250, "px';", html4.ClientID, ".style.display='block'; ", html4.ClientID, "if.src = ", html4.ClientID, "src;" });
                                    html4.ToolTip = fields2.F_Tooltip;
                                    cell10.Controls.Add(html4);
                                    break;
                                }
                                // A server-side button: clicks post back to btn_Click. Validation
                                // of the FormID group runs only when F_Require is set, and
                                // F_ValidateErrMessage becomes the confirmation text.
                                case dtVS_FormFields.eControlType.ARX_BUTTON:
                                {
                                    ARxButton button = new ARxButton();
                                    button.ID = "btn" + fields2.F_FieldID.Trim();
                                    button.ARxOneClick = true;
                                    button.Text = fields2.F_Caption;
                                    button.Width = (Unit)fields2.F_ControlWidth;
                                    button.Enabled = !fields2.F_ReadOnly;
                                    button.Visible = fields2.F_Visible;
                                    button.ARxOneClick = true;
                                    button.CausesValidation = fields2.F_Require;
                                    button.ARxConfirmMessage = fields2.F_ValidateErrMessage;
                                    button.Click += new EventHandler(this.btn_Click);
                                    button.ToolTip = fields2.F_Tooltip;
                                    button.ValidationGroup = this.FormID;
                                    cell10.Controls.Add(button);
                                    break;
                                }
                                // Built the same way as the plain server button; only the ID
                                // prefix differs ("btc" instead of "btn").
                                case dtVS_FormFields.eControlType.ARX_BUTTON_WITH_CHECKED:
                                {
                                    ARxButton button6 = new ARxButton();
                                    button6.ID = "btc" + fields2.F_FieldID.Trim();
                                    button6.ARxOneClick = true;
                                    button6.Text = fields2.F_Caption;
                                    button6.Width = (Unit)fields2.F_ControlWidth;
                                    button6.Enabled = !fields2.F_ReadOnly;
                                    button6.Visible = fields2.F_Visible;
                                    button6.CausesValidation = fields2.F_Require;
                                    button6.ARxConfirmMessage = fields2.F_ValidateErrMessage;
                                    button6.Click += new EventHandler(this.btn_Click);
                                    button6.ToolTip = fields2.F_Tooltip;
                                    button6.ValidationGroup = this.FormID;
                                    cell10.Controls.Add(button6);
                                    break;
                                }
                                // Before posting back, the onclick calls getAllChecked with the
                                // data element of myGrid2 ("<grid ClientID>_Data"). Like the other
                                // server buttons, it then posts back to btn_Click.
                                case dtVS_FormFields.eControlType.ARX_BUTTON_WITH_ALLCHECKED:
                                {
                                    ARxButton button2 = new ARxButton();
                                    button2.ID = "btm" + fields2.F_FieldID.Trim();
                                    button2.ARxOneClick = true;
                                    button2.Text = fields2.F_Caption;
                                    button2.Width = (Unit)fields2.F_ControlWidth;
                                    button2.Enabled = !fields2.F_ReadOnly;
                                    button2.Visible = fields2.F_Visible;
                                    button2.CausesValidation = fields2.F_Require;
                                    button2.ARxConfirmMessage = fields2.F_ValidateErrMessage;
                                    button2.ARxOnClick = "getAllChecked('" + this.myGrid2.ClientID + "_Data')";
                                    button2.Click += new EventHandler(this.btn_Click);
                                    button2.ToolTip = fields2.F_Tooltip;
                                    button2.ValidationGroup = this.FormID;
                                    cell10.Controls.Add(button2);
                                    break;
                                }
                                // Opens the import page directly through popUp at 610 × 250,
                                // optionally behind a confirm prompt. The output of getParam() is
                                // appended to the URL.
                                case dtVS_FormFields.eControlType.ARX_BUTTON_IMPORT_HTML:
                                {
                                    ARxButtonHTML html5 = new ARxButtonHTML();
                                    html5.ID = "bti" + fields2.F_FieldID.Trim();
                                    html5.ARxText = fields2.F_Caption;
                                    html5.Width = (Unit)fields2.F_ControlWidth;
                                    html5.Enabled = !fields2.F_ReadOnly;
                                    html5.Visible = fields2.F_Visible;
                                    if (fields2.F_ValidateErrMessage != "")
                                    {
                                        html5.ARxOnClick = new StringBuilder().Append("javascript:if(confirm('").Append(fields2.F_ValidateErrMessage).Append("')){popUp('SimpleImport.aspx?FID=").Append(this.FormID).Append("&IMP=").Append(fields2.F_ControlSource).Append("' + getParam(),").Append(610).Append(",").Append(250).Append(")};").ToString();
                                    }
                                    else
                                    {
                                        html5.ARxOnClick = "javascript:popUp('SimpleImport.aspx?FID=" + this.FormID + "&IMP=" + fields2.F_ControlSource + "' + getParam()," + 610 + "," + 250 + ");";
                                    }
                                    html5.ToolTip = fields2.F_Tooltip;
                                    cell10.Controls.Add(html5);
                                    break;
                                }
                                // For image buttons F_Caption is the image source. Width is set
                                // only when positive, so 0 keeps the control's default. Clicks
                                // post back to img_Click.
                                case dtVS_FormFields.eControlType.ARX_IMAGEBUTTON:
                                {
                                    ARxImageButton button3 = new ARxImageButton();
                                    button3.ID = "imn" + fields2.F_FieldID.Trim();
                                    button3.ARxOneClick = true;
                                    button3.ARxSrc = fields2.F_Caption;
                                    if (fields2.F_ControlWidth > 0)
                                    {
                                        button3.Width = (Unit)fields2.F_ControlWidth;
                                    }
                                    button3.Enabled = !fields2.F_ReadOnly;
                                    button3.Visible = fields2.F_Visible;
                                    button3.CausesValidation = fields2.F_Require;
                                    button3.ARxConfirmMessage = fields2.F_ValidateErrMessage;
                                    button3.Click += new ImageClickEventHandler(this.img_Click);
                                    button3.ToolTip = fields2.F_Tooltip;
                                    button3.ValidationGroup = this.FormID;
                                    cell10.Controls.Add(button3);
                                    break;
                                }
                                // A client-side image button that opens F_ControlSource in a new
                                // window, behind a confirm prompt when a message is set.
                                case dtVS_FormFields.eControlType.ARX_IMAGEBUTTON_HTML:
                                {
                                    ARxImageButtonHTML html6 = new ARxImageButtonHTML();
                                    html6.ID = "imh" + fields2.F_FieldID.Trim();
                                    html6.ARxSrc = fields2.F_Caption;
                                    if (fields2.F_ControlWidth > 0)
                                    {
                                        html6.Width = (Unit)fields2.F_ControlWidth;
                                    }
                                    html6.Enabled = !fields2.F_ReadOnly;
                                    html6.Visible = fields2.F_Visible;
                                    if (fields2.F_ValidateErrMessage != "")
                                    {
                                        html6.ARxOnClick = "if(confirm('" + fields2.F_ValidateErrMessage + "')){window.open('" + fields2.F_ControlSource + "');}";
                                    }
                                    else
                                    {
                                        html6.ARxOnClick = "window.open('" + fields2.F_ControlSource + "');";
                                    }
                                    html6.ToolTip = fields2.F_Tooltip;
                                    cell10.Controls.Add(html6);
                                    break;
                                }
                                // The image version of the report button: the Base64 report
                                // definition and CurrentKey are sent to SimpleReport.aspx at 650 ×
                                // 400.
                                case dtVS_FormFields.eControlType.ARX_IMAGEBUTTON_RAPORT_HTML:
                                {
                                    ARxImageButtonHTML html7 = new ARxImageButtonHTML();
                                    html7.ID = "imr" + fields2.F_FieldID.Trim();
                                    html7.ARxSrc = fields2.F_Caption;
                                    if (fields2.F_ControlWidth > 0)
                                    {
                                        html7.Width = (Unit)fields2.F_ControlWidth;
                                    }
                                    html7.Enabled = !fields2.F_ReadOnly;
                                    html7.Visible = fields2.F_Visible;
                                    if (fields2.F_ValidateErrMessage != "")
                                    {
                                        html7.ARxOnClick = "javascript:if(confirm('" + fields2.F_ValidateErrMessage + "')){popUp('SimpleReport.aspx?FID=" + this.FormID + "&ID=" + myObject.CurrentKey + "&R=" + Bramero.Base.BaseClass.Shareds.Base64Encode(fields2.F_ControlSource) + "',650,400);}";
                                    }
                                    else
                                    {
                                        html7.ARxOnClick = "javascript:popUp('SimpleReport.aspx?FID=" + this.FormID + "&ID=" + myObject.CurrentKey + "&R=" + Bramero.Base.BaseClass.Shareds.Base64Encode(fields2.F_ControlSource) + "',650,400);";
                                    }
                                    html7.ToolTip = fields2.F_Tooltip;
                                    cell10.Controls.Add(html7);
                                    break;
                                }
                                // Despite the iframe in its type name, this button opens
                                // SimplePopup.aspx through popUp, sized by getFormSize in the same
                                // way as the popup button.
                                case dtVS_FormFields.eControlType.ARX_IMAGEBUTTON_POPUPIFRAME_HTML:
                                {
                                    ARxImageButtonHTML html8 = new ARxImageButtonHTML();
                                    html8.ID = "imf" + fields2.F_FieldID.Trim();
                                    html8.ARxSrc = fields2.F_Caption;
                                    if (fields2.F_ControlWidth > 0)
                                    {
                                        html8.Width = (Unit)fields2.F_ControlWidth;
                                    }
                                    html8.Enabled = !fields2.F_ReadOnly;
                                    html8.Visible = fields2.F_Visible;
                                    Common.getFormSize(fields2.Options_GetFormID(), base.LoginUser.UserID, out num, out num2);
                                    if (fields2.F_ValidateErrMessage != "")
                                    {
                                        html8.ARxOnClick = "javascript:if(confirm('" + fields2.F_ValidateErrMessage + "')){popUp('SimplePopup.aspx?FID=" + fields2.Options_GetFormID() + "&ID=" + myObject.CurrentKey + "'," + num2.ToString() + "," + num.ToString() + ");}";
                                    }
                                    else
                                    {
                                        html8.ARxOnClick = "javascript:popUp('SimplePopup.aspx?FID=" + fields2.Options_GetFormID() + "&ID=" + myObject.CurrentKey + "'," + num2.ToString() + "," + num.ToString() + ");";
                                    }
                                    html8.ToolTip = fields2.F_Tooltip;
                                    cell10.Controls.Add(html8);
                                    break;
                                }
                                // The image version of the direct import button: 610 × 250, with
                                // the output of getParam() appended to the URL.
                                case dtVS_FormFields.eControlType.ARX_IMAGEBUTTON_IMPORTPOPUP_HTML:
                                {
                                    ARxImageButtonHTML html9 = new ARxImageButtonHTML();
                                    html9.ID = "imi" + fields2.F_FieldID.Trim();
                                    html9.ARxSrc = fields2.F_Caption;
                                    if (fields2.F_ControlWidth > 0)
                                    {
                                        html9.Width = (Unit)fields2.F_ControlWidth;
                                    }
                                    html9.Enabled = !fields2.F_ReadOnly;
                                    html9.Visible = fields2.F_Visible;
                                    if (fields2.F_ValidateErrMessage != "")
                                    {
                                        html9.ARxOnClick = "javascript:if(confirm('" + fields2.F_ValidateErrMessage + "')){popUp('SimpleImport.aspx?FID=" + this.FormID + "&IMP=" + fields2.F_ControlSource + "' + getParam()," + 610 + "," + 250 + ");}";
                                    }
                                    else
                                    {
                                        html9.ARxOnClick = "javascript:popUp('SimpleImport.aspx?FID=" + this.FormID + "&IMP=" + fields2.F_ControlSource + "' + getParam()," + 610 + "," + 250 + ");";
                                    }
                                    html9.ToolTip = fields2.F_Tooltip;
                                    cell10.Controls.Add(html9);
                                    break;
                                }
                                // An image server button with the same settings as the plain image
                                // button, under ID prefix "imc".
                                case dtVS_FormFields.eControlType.ARX_IMAGEBUTTON_WITH_CHECKED:
                                {
                                    ARxImageButton button4 = new ARxImageButton();
                                    button4.ID = "imc" + fields2.F_FieldID.Trim();
                                    button4.ARxOneClick = true;
                                    button4.ARxSrc = fields2.F_Caption;
                                    if (fields2.F_ControlWidth > 0)
                                    {
                                        button4.Width = (Unit)fields2.F_ControlWidth;
                                    }
                                    button4.Enabled = !fields2.F_ReadOnly;
                                    button4.Visible = fields2.F_Visible;
                                    button4.CausesValidation = fields2.F_Require;
                                    button4.ARxConfirmMessage = fields2.F_ValidateErrMessage;
                                    button4.Click += new ImageClickEventHandler(this.img_Click);
                                    button4.ToolTip = fields2.F_Tooltip;
                                    button4.ValidationGroup = this.FormID;
                                    cell10.Controls.Add(button4);
                                    break;
                                }
                                // Like the image button, but the onclick first calls getAllChecked
                                // on myGrid2's data element.
                                case dtVS_FormFields.eControlType.ARX_IMAGEBUTTON_WITH_ALLCHECKED:
                                {
                                    ARxImageButton button5 = new ARxImageButton();
                                    button5.ID = "imm" + fields2.F_FieldID.Trim();
                                    button5.ARxOneClick = true;
                                    button5.ARxSrc = fields2.F_Caption;
                                    if (fields2.F_ControlWidth > 0)
                                    {
                                        button5.Width = (Unit)fields2.F_ControlWidth;
                                    }
                                    button5.Enabled = !fields2.F_ReadOnly;
                                    button5.Visible = fields2.F_Visible;
                                    button5.CausesValidation = fields2.F_Require;
                                    button5.ARxConfirmMessage = fields2.F_ValidateErrMessage;
                                    button5.ARxOnClick = "getAllChecked('" + this.myGrid2.ClientID + "_Data')";
                                    button5.Click += new ImageClickEventHandler(this.img_Click);
                                    button5.ToolTip = fields2.F_Tooltip;
                                    button5.ValidationGroup = this.FormID;
                                    cell10.Controls.Add(button5);
                                    break;
                                }
                                // Builds the same overlay script as the iframe popup button, with
                                // SimplePopup2.aspx sized by getFormSize.
                                case dtVS_FormFields.eControlType.ARX_IMAGEBUTTON_POPUPIFRAME_HTML_REQEST_PARAMS:
                                {
                                    ARxImageButtonHTML html10 = new ARxImageButtonHTML();
                                    html10.ID = "iff" + fields2.F_FieldID.Trim();
                                    html10.ARxSrc = fields2.F_Caption;
                                    if (fields2.F_ControlWidth > 0)
                                    {
                                        html10.Width = (Unit)fields2.F_ControlWidth;
                                    }
                                    html10.Enabled = !fields2.F_ReadOnly;
                                    html10.Visible = fields2.F_Visible;
                                    Common.getFormSize(fields2.Options_GetFormID(), base.LoginUser.UserID, out num, out num2);
                                    if (fields2.F_ValidateErrMessage != "")
                                    {
                                        html10.ARxOnClick = "javascript:if(!confirm('" + fields2.F_ValidateErrMessage + "'))return false;";
                                    }
                                    else
                                    {
                                        html10.ARxOnClick = "javascript:";
                                    }
                                    html10.ARxOnClick = string.Concat(new object[] { html10.ARxOnClick, "var ", html10.ClientID, " = document.getElementById('dpu2'); var ", html10.ClientID, "if = document.getElementById('ifr'); var ", html10.ClientID, "Master = document.getElementById('dpu2Master'); var ", html10.ClientID, "src='SimplePopup2.aspx?FID=", fields2.Options_GetFormID(), "&ID=", myObject.CurrentKey, "';", html10.ClientID, "Master.style.display='block';", html10.ClientID, ".style.width='", num2, "px';", html10.ClientID, ".style.height='", num, "px';", html10.ClientID, ".style.left=(document.body.offsetWidth/2)-(", num2, "/2);", html10.ClientID, ".style.top=(document.body.offsetHeight/2)-(", num, "/2);", html10.ClientID, "if.style.width='", num2, "px';", html10.ClientID, "if.style.height='", num, "px';", html10.ClientID, ".style.display='block'; ", html10.ClientID, "if.src = ", html10.ClientID, "src;" });
                                    html10.ToolTip = fields2.F_Tooltip;
                                    cell10.Controls.Add(html10);
                                    break;
                                }
                                // Builds the same overlay script as the import popup button, at a
                                // fixed 610 × 250 with the output of getParam() appended.
                                case dtVS_FormFields.eControlType.ARX_IMAGEBUTTON_IMPORTPOPUP_HTML_RQUEST_PARAMS:
                                {
                                    ARxImageButtonHTML html11 = new ARxImageButtonHTML();
                                    html11.ID = "ifi" + fields2.F_FieldID.Trim();
                                    html11.ARxSrc = fields2.F_Caption;
                                    if (fields2.F_ControlWidth > 0)
                                    {
                                        html11.Width = (Unit)fields2.F_ControlWidth;
                                    }
                                    html11.Enabled = !fields2.F_ReadOnly;
                                    html11.Visible = fields2.F_Visible;
                                    if (fields2.F_ValidateErrMessage != "")
                                    {
                                        html11.ARxOnClick = "javascript:if(!confirm('" + fields2.F_ValidateErrMessage + "'))return false;";
                                    }
                                    else
                                    {
                                        html11.ARxOnClick = "javascript:";
                                    }
                                    html11.ARxOnClick = string.Concat(new object[] { html11.ARxOnClick, "var ", html11.ClientID, " = document.getElementById('dpu2'); var ", html11.ClientID, "if = document.getElementById('ifr'); var ", html11.ClientID, "Master = document.getElementById('dpu2Master'); var ", html11.ClientID, "src='SimpleImport.aspx?FID=", this.FormID, "&IMP=", fields2.F_ControlSource, "' + getParam();", html11.ClientID, "Master.style.display='block';", html11.ClientID, ".style.width='", 610, "px';", html11.ClientID, ".style.height='", 250, "px';", html11.ClientID, ".style.left=(document.body.offsetWidth/2)-(", 610, "/2);", html11.ClientID, ".style.top=(document.body.offsetHeight/2)-(", 250, "/2);", html11.ClientID, "if.style.width='", 610, "px';", html11.ClientID, "if.style.height='", 250, "px';", html11.ClientID, ".style.display='block'; ", html11.ClientID, "if.src = ", html11.ClientID, "src;" });
                                    html11.ToolTip = fields2.F_Tooltip;
                                    cell10.Controls.Add(html11);
                                    break;
                                }
                            }
                            row11.Cells.Add(cell10);
                            child.Rows.Add(row11);
                            panel2.Controls.Add(child);
                            panel2.Attributes.Add("style", "float:left;");
                            // Row, column and span follow the same 1-based, zero-as-one rules as
                            // for fields. The group mapping below matches the field loop, without
                            // the column count.
                            int num15 = ((fields2.F_NoColumn == 0) ? 1 : fields2.F_NoColumn) - 1;
                            int num16 = ((fields2.F_NoRow == 0) ? 1 : fields2.F_NoRow) - 1;
                            int num17 = (fields2.F_NoColspan == 0) ? 1 : fields2.F_NoColspan;
                            Table table11;
                            switch (fields2.F_PanelGroup)
                            {
                                case "0":
                                case "SYS_ToolbarPanel":
                                    table11 = table;
                                    if (fields2.F_Visible)
                                    {
                                        num3++;
                                    }
                                    break;

                                case "A":
                                    table11 = table2;
                                    if (fields2.F_Visible)
                                    {
                                        num4++;
                                    }
                                    break;

                                case "A2":
                                    table11 = table3;
                                    if (fields2.F_Visible)
                                    {
                                        num5++;
                                    }
                                    break;

                                case "B":
                                    table11 = table4;
                                    if (fields2.F_Visible)
                                    {
                                        num6++;
                                    }
                                    break;

                                case "D":
                                    table11 = table6;
                                    if (fields2.F_Visible)
                                    {
                                        num7++;
                                    }
                                    break;

                                case "E":
                                    table11 = table7;
                                    if (fields2.F_Visible)
                                    {
                                        num9++;
                                    }
                                    break;

                                case "F":
                                    table11 = table8;
                                    if (fields2.F_Visible)
                                    {
                                        num10++;
                                    }
                                    break;

                                default:
                                    table11 = table5;
                                    if (fields2.F_Visible)
                                    {
                                        num11++;
                                    }
                                    break;
                            }
                            // Same cell append and colspan widening as for fields. Removed cells
                            // shift later positions in that row for every item placed after this
                            // one.
                            table11.Rows[num16].Cells[num15].Controls.Add(panel2);
                            if ((num17 > 1) && (num17 > table11.Rows[num16].Cells[num15].ColumnSpan))
                            {
                                table11.Rows[num16].Cells[num15].ColumnSpan = num17;
                                for (int k = num17 - 1; k > 0; k--)
                                {
                                    if (table11.Rows[num16].Cells[num15 + k].Controls.Count != 0)
                                    {
                                        break;
                                    }
                                    table11.Rows[num16].Cells.Remove(table11.Rows[num16].Cells[num15 + k]);
                                }
                            }
                        }
                        // Grid 0 goes into ph0 only if it received a visible item. With a
                        // non-empty Sections["0"], for example "Filters", the output is
                        // "<fieldset><legend>Filters</legend>", then the table, then
                        // "</fieldset>".
                        if (num3 > 0)
                        {
                            Literal literal = null;
                            if ((myObject.myConfigure.Sections["0"] != null) && (myObject.myConfigure.Sections["0"].ToString().Length > 0))
                            {
                                literal = new Literal();
                                literal.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["0"].ToString() + "</legend>";
                                this.ph0.Controls.Add(literal);
                            }
                            this.ph0.Controls.Add(table);
                            // The closing literal is added only when an opening one was added, so
                            // the fieldset tags always pair up.
                            if (literal != null)
                            {
                                literal = new Literal();
                                literal.Text = "</fieldset>";
                                this.ph0.Controls.Add(literal);
                            }
                        }
                        // Grid A goes into phA, wrapped in a fieldset when Sections["A"] has text.
                        if (num4 > 0)
                        {
                            Literal literal2 = null;
                            if ((myObject.myConfigure.Sections["A"] != null) && (myObject.myConfigure.Sections["A"].ToString().Length > 0))
                            {
                                literal2 = new Literal();
                                literal2.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["A"].ToString() + "</legend>";
                                this.phA.Controls.Add(literal2);
                            }
                            this.phA.Controls.Add(table2);
                            if (literal2 != null)
                            {
                                literal2 = new Literal();
                                literal2.Text = "</fieldset>";
                                this.phA.Controls.Add(literal2);
                            }
                        }
                        // Grid A2 goes into phA2 under the same rule, using Sections["A2"].
                        if (num5 > 0)
                        {
                            Literal literal3 = null;
                            if ((myObject.myConfigure.Sections["A2"] != null) && (myObject.myConfigure.Sections["A2"].ToString().Length > 0))
                            {
                                literal3 = new Literal();
                                literal3.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["A2"].ToString() + "</legend>";
                                this.phA2.Controls.Add(literal3);
                            }
                            this.phA2.Controls.Add(table3);
                            if (literal3 != null)
                            {
                                literal3 = new Literal();
                                literal3.Text = "</fieldset>";
                                this.phA2.Controls.Add(literal3);
                            }
                        }
                        // Grid B goes into phB, using Sections["B"].
                        if (num6 > 0)
                        {
                            Literal literal4 = null;
                            if ((myObject.myConfigure.Sections["B"] != null) && (myObject.myConfigure.Sections["B"].ToString().Length > 0))
                            {
                                literal4 = new Literal();
                                literal4.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["B"].ToString() + "</legend>";
                                this.phB.Controls.Add(literal4);
                            }
                            this.phB.Controls.Add(table4);
                            if (literal4 != null)
                            {
                                literal4 = new Literal();
                                literal4.Text = "</fieldset>";
                                this.phB.Controls.Add(literal4);
                            }
                        }
                        // Grid C, which also holds every unmatched group, goes into phMain with
                        // its legend from Sections["C"].
                        if (num11 > 0)
                        {
                            Literal literal5 = null;
                            if ((myObject.myConfigure.Sections["C"] != null) && (myObject.myConfigure.Sections["C"].ToString().Length > 0))
                            {
                                literal5 = new Literal();
                                literal5.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["C"].ToString() + "</legend>";
                                this.phMain.Controls.Add(literal5);
                            }
                            this.phMain.Controls.Add(table5);
                            if (literal5 != null)
                            {
                                literal5 = new Literal();
                                literal5.Text = "</fieldset>";
                                this.phMain.Controls.Add(literal5);
                            }
                        }
                        // Grid D goes into phD, using Sections["D"].
                        if (num7 > 0)
                        {
                            Literal literal6 = null;
                            if ((myObject.myConfigure.Sections["D"] != null) && (myObject.myConfigure.Sections["D"].ToString().Length > 0))
                            {
                                literal6 = new Literal();
                                literal6.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["D"].ToString() + "</legend>";
                                this.phD.Controls.Add(literal6);
                            }
                            this.phD.Controls.Add(table6);
                            if (literal6 != null)
                            {
                                literal6 = new Literal();
                                literal6.Text = "</fieldset>";
                                this.phD.Controls.Add(literal6);
                            }
                        }
                        // Grid E goes into phE, using Sections["E"].
                        if (num9 > 0)
                        {
                            Literal literal7 = null;
                            if ((myObject.myConfigure.Sections["E"] != null) && (myObject.myConfigure.Sections["E"].ToString().Length > 0))
                            {
                                literal7 = new Literal();
                                literal7.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["E"].ToString() + "</legend>";
                                this.phE.Controls.Add(literal7);
                            }
                            this.phE.Controls.Add(table7);
                            if (literal7 != null)
                            {
                                literal7 = new Literal();
                                literal7.Text = "</fieldset>";
                                this.phE.Controls.Add(literal7);
                            }
                        }
                        // Grid F goes into phF, using Sections["F"].
                        if (num10 > 0)
                        {
                            Literal literal8 = null;
                            if ((myObject.myConfigure.Sections["F"] != null) && (myObject.myConfigure.Sections["F"].ToString().Length > 0))
                            {
                                literal8 = new Literal();
                                literal8.Text = "<fieldset><legend>" + myObject.myConfigure.Sections["F"].ToString() + "</legend>";
                                this.phF.Controls.Add(literal8);
                            }
                            this.phF.Controls.Add(table8);
                            if (literal8 != null)
                            {
                                literal8 = new Literal();
                                literal8.Text = "</fieldset>";
                                this.phF.Controls.Add(literal8);
                            }
                        }
                        // The scroll panel is shown only when grid C, D or E received a visible
                        // item. Groups 0, A, A2, B and F do not affect it.
                        if (((num11 + num7) + num9) > 0)
                        {
                            this.pnlScroll.Visible = true;
                            // A negative F_EditAreaHeight makes the panel fill the window on load:
                            // height = viewport height - panel top - 30, applied only when above
                            // 100. Example: 800 - 250 - 30 = 520. Assigning document.body.onload
                            // replaces any handler set the same way before it.
                            if (myObject.myConfigure.Form.F_EditAreaHeight < 0)
                            {
                                string s = "<script language=\"javascript\" type=\"text/javascript\">" +
                                           "document.body.onload = function simpleOnLoad() {\n" +
                                           "var i = findPosSimple(" + this.pnlScroll.ClientID + ")[1]; \n" +
                                           "if((document.documentElement.clientHeight - i - 30) > 100) \n" +
                                           "document.getElementById('" + this.pnlScroll.ClientID + "').style.height = document.documentElement.clientHeight - i - 30;\n" +
                                           "};\n" +
                                           "</script>";
                                this.litJavaScriptPnlScrollHeight.Text = s;
                            }
                            else
                            {
                                // A zero or positive F_EditAreaHeight is used as a fixed height in
                                // pixels.
                                this.pnlScroll.Height = new Unit(myObject.myConfigure.Form.F_EditAreaHeight);
                            }
                        }
                        else
                        {
                            this.pnlScroll.Visible = false;
                        }
                    }
                }
                else
                {
                    // With no form configuration nothing is built, and lblADebug shows the
                    // localized message followed by the requested FormID.
                    this.lblADebug.Text = mySettings.GetCustomMsg(base.LoginUser, dtVS_LangMsgs.eMsg.FORM_MSG_FID_NIE_ISTNIEJE) + " " + this.FormID;
                }
            }
            catch (Exception exception3)
            {
                // The exception message and stack trace are HTML-encoded, line breaks become <br
                // />, and the result is appended in red to the title label. Grids not yet attached
                // are lost, while visibility and link settings made before the failure remain in
                // place.
                this.lblATitle.Text = this.lblATitle.Text + "<span style=\"color:#FF0000; font-weight:bold;\">***CreateForm***<br />" + HttpUtility.HtmlEncode(exception3.Message) + "<br />" + HttpUtility.HtmlEncode(exception3.StackTrace).Replace("\r\n", "<br />") + "</span>";
            }
        }
    }
}
