/*
 * Runs a grid-based layout editor for the fields of one form: the user places fields into the
 * cells of several panels and edits each field's column span, caption or control type. On every
 * request, load() and loadPH() rebuild one table of cell controls per panel. Then read() writes
 * each field from the session-held myObject into its cell, so handlers can find cells by ID and
 * child index. Fields move in three ways: by clicking an occupied cell and then an empty one
 * (b_Click), by a client callback (RaiseCallbackEvent), or by a posted target prefixed with k. Row
 * insert, row delete and section moves shift F_NoRow values and rebuild the grids. Edits stay in
 * the Session entry keyed by FormID until ARxButton1_Click writes the form and its fields and
 * drops that entry.
 */
namespace Bramero.Vision {
    using Bramero.Base;
    using Bramero.Tools;
    using Bramero.Vision.Lib;
    using Bramero.Vision.Lib.Data;
    using DayPilot.Web.Ui.Enums;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public partial class FieldDesign : VisionBasePage, IPostBackEventHandler, ICallbackEventHandler {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;
        protected Bramero.Base.Controls.ARxButton ARxButton1;
        protected Bramero.Base.Controls.ARxDropDownList ddlEditorType;
        protected Bramero.Base.Controls.ARxCheckBox chkV2;
        protected System.Web.UI.WebControls.Label lbl;
        protected System.Web.UI.WebControls.Panel pnlMain;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl pnlControls;
        protected Bramero.Base.Controls.ARxButtonHTML btnclose;
        protected Bramero.Base.Controls.ARxDropDownList ddlControl;
        protected Bramero.Base.Controls.ARxButtonHTML btnMove;
        protected Bramero.Base.Controls.ARxButtonHTML btnMove2;
        protected System.Web.UI.HtmlControls.HtmlGenericControl pnlMoveControls;
        protected Bramero.Base.Controls.ARxButtonHTML btnCloseMoveControls;
        protected Bramero.Base.Controls.ARxDropDownList ddlSections;
        protected Bramero.Base.Controls.ARxButton btnMoveControls;
        protected System.Web.UI.WebControls.HiddenField hfFromSection;
        protected Bramero.Base.Controls.ARxTextBox txtSectionNames;
        protected System.Web.UI.HtmlControls.HtmlTableRow tr1;
        protected Bramero.Base.Controls.ARxImagePopup ibtSectionsName0;
        protected System.Web.UI.WebControls.Label lblSectionsName0;
        protected Bramero.Base.Controls.ARxButtonHTML btnMoveCtrls0;
        protected System.Web.UI.HtmlControls.HtmlTableRow tr2;
        protected System.Web.UI.WebControls.PlaceHolder ph0;
        protected Bramero.Base.Controls.ARxImagePopup ibtSectionsNameA;
        protected System.Web.UI.WebControls.Label lblSectionsNameA;
        protected Bramero.Base.Controls.ARxButtonHTML btnMoveCtrlsA;
        protected System.Web.UI.WebControls.PlaceHolder phA;
        protected System.Web.UI.HtmlControls.HtmlTableRow tr3;
        protected Bramero.Base.Controls.ARxImagePopup ibtSectionsNameF;
        protected System.Web.UI.WebControls.Label lblSectionsNameF;
        protected Bramero.Base.Controls.ARxButtonHTML btnMoveCtrlsF;
        protected System.Web.UI.HtmlControls.HtmlTableRow tr4;
        protected System.Web.UI.WebControls.PlaceHolder phF;
        protected Bramero.Base.Controls.ARxImagePopup ibtSectionsNameA2;
        protected System.Web.UI.WebControls.Label lblSectionsNameA2;
        protected Bramero.Base.Controls.ARxButtonHTML btnMoveCtrlsA2;
        protected System.Web.UI.WebControls.PlaceHolder phA2;
        protected Bramero.Base.Controls.ARxImagePopup ibtSectionsNameB;
        protected System.Web.UI.WebControls.Label lblSectionsNameB;
        protected Bramero.Base.Controls.ARxButtonHTML btnMoveCtrlsB;
        protected System.Web.UI.WebControls.PlaceHolder phB;
        protected Bramero.Base.Controls.ARxImagePopup ibtSectionsNameC;
        protected System.Web.UI.WebControls.Label lblSectionsNameC;
        protected Bramero.Base.Controls.ARxButtonHTML btnMoveCtrlsC;
        protected System.Web.UI.WebControls.PlaceHolder phC;
        protected Bramero.Base.Controls.ARxImagePopup ibtSectionsNameD;
        protected System.Web.UI.WebControls.Label lblSectionsNameD;
        protected Bramero.Base.Controls.ARxButtonHTML btnMoveCtrlsD;
        protected System.Web.UI.WebControls.PlaceHolder phD;
        protected Bramero.Base.Controls.ARxImagePopup ibtSectionsNameE;
        protected System.Web.UI.WebControls.Label lblSectionsNameE;
        protected Bramero.Base.Controls.ARxButtonHTML btnMoveCtrlsE;
        protected System.Web.UI.WebControls.PlaceHolder phE;

        /// <summary>
        /// Spare rows and columns added past a panel's used size, so there are empty cells to drop
        /// fields into. With RowsCountA at 7, panel A gets 12 rows.
        /// </summary>
        int wid = 5;
        public string tmpFormID = "";

        protected void Page_Load(object sender, EventArgs e) {
            // Called only to register the __doPostBack client function that the page scripts use;
            // the returned string is discarded.
            this.Page.ClientScript.GetPostBackEventReference(this, string.Empty);

            if (this.IsPostBack) {
                string eventTarget = this.Request["__EVENTTARGET"] == null ? string.Empty : this.Request["__EVENTTARGET"];

                // A target such as kA2_3_4 moves the field named in the event argument to panel
                // A2, stored row 4, column 5. The zero-based row and column in the ID become
                // 1-based values.
                if (eventTarget.Length > 0 && eventTarget.Substring(0, 1) == "k") {
                    eventTarget = eventTarget.Substring(1);
                    string eventArgument = this.Request["__EVENTARGUMENT"] == null ? string.Empty : this.Request["__EVENTARGUMENT"];

                    dtVS_FormFields _fld = myObject.getField(eventArgument);
                    if (_fld != null) {
                        _fld.F_PanelGroup = eventTarget.Split('_')[0];
                        _fld.F_NoRow = int.Parse(eventTarget.Split('_')[1]) + 1;
                        _fld.F_NoColumn = int.Parse(eventTarget.Split('_')[2]) + 1;
                        myObject.myConfigure.CalculateRowCol();
                    }
                }
                // Copies the posted section string into the form before load() runs. load()
                // reloads txtSectionNames from the form, so without this step an edit made in the
                // text box would be overwritten.
                myObject.myConfigure.Form.F_SectionName = txtSectionNames.Text;
            }
            // Cell-button scripts and btnMove2 open pnlControls; this only hides it again.
            btnclose.ARxOnClick = "javascript:" +
                "document.getElementById('" + pnlControls.ClientID + "').style.display = 'none'";
            // The client variable ccur holds the client ID of the empty cell button that opened
            // the panel. The chosen field ID is written into that button and sent as
            // "ccur$fieldID" to RaiseCallbackEvent, and the reply goes to the client function xx.
            btnMove2.ARxOnClick = "javascript:" +
                "javascript:" +
                "document.getElementById('" + pnlControls.ClientID + "').style.display = 'none';" +
                "document.getElementById(ccur).value = document.getElementById('" + ddlControl.ClientID + "').value;" +
                this.Page.ClientScript.GetCallbackEventReference(this, "ccur+'$'+document.getElementById('" + ddlControl.ClientID + "').value", "xx", "x");
            btnCloseMoveControls.ARxOnClick = "javascript:" +
                "document.getElementById('" + pnlMoveControls.ClientID + "').style.display = 'none'";
            // The grids are rebuilt on every request, postbacks included. The dynamic buttons must
            // exist again with the same IDs before their Click handlers can be raised, and read()
            // must run after load() because it indexes into the tables load() builds.
            load();
            read();
        }
        /// <summary>
        /// Only the part of FID before the first semicolon counts. FID=17;abc gives "17", and a
        /// missing FID gives an empty string.
        /// </summary>
        public string FormID {
            get {
                if (Request.QueryString["FID"] != null)
                    return Request.QueryString["FID"].ToString().Split(';')[0].ToString();
                else
                    return "";
            }
        }


        /// <summary>
        /// Read only when myObject is first built, and applied only when the app type is mes.
        /// </summary>
        public string TabGroup {
            get {
                if (Request.QueryString["TGR"] != null)
                    return Request.QueryString["TGR"].ToString();
                else
                    return "";
            }
        }
        /// <summary>
        /// The selected index picks what each cell edits: 0 edits the column span, 1 the caption, 2
        /// and above the control type. At index 3 and above, cells get no "..." confirm button.
        /// </summary>
        private int ViewType {
            get {
                return ddlEditorType.SelectedIndex;
            }
        }

        /// <summary>
        /// Lazily creates the working copy of the form in Session under FormID and returns the same
        /// instance on later requests. Every page that opens the same FID therefore shares one set
        /// of unsaved edits until the save button clears the entry.
        /// </summary>
        public myObject myObject {
            get {
                myObject _obj;
                if (Session[this.FormID] == null) {
                    _obj = new myObject(new Configure(this.FormID, this.LoginUser == null ? "" : this.LoginUser.UserID));
                    if (mySettings.APP_TYPE == mySettings.eAppType.mes) {
                        _obj.TabGroup = this.TabGroup;
                    }
                    _obj.UserID = this.LoginUser.UserID;
                    _obj.GroupID = this.LoginUser.GroupID;
                    Session[this.FormID] = _obj;
                }
                else
                    _obj = (myObject)Session[this.FormID];

                return _obj;
            }
            set {
                Session[this.FormID] = value;
            }
        }
        /// <summary>
        /// Field ID picked by the first click in b_Click, kept in ViewState across postbacks. It is
        /// an empty string when no field has been picked.
        /// </summary>
        private string current {
            get {
                string _current = (string)ViewState["current"];
                if (_current != null)
                    return _current;
                else
                    return "";
            }
            set {
                ViewState["current"] = value;
            }
        }

        /// <summary>
        /// Rebuilds every panel grid. Each panel's size is its default, or the configured count
        /// plus wid once that count reaches the default.
        /// </summary>
        private void load() {
            int r = 4;
            int c = 5;

            //Jesli form posiada stworzone juz pola to zwieksz zakres
            txtSectionNames.Text = myObject.myConfigure.Form.F_SectionName;
            // Entries have the form key=label separated by semicolons, for example A=Main. Unknown
            // keys are ignored, and a later entry with the same key overwrites the label. The A2=
            // test is separate because A= does not match an A2 entry.
            string[] _SectionNames = myObject.myConfigure.Form.F_SectionName.Split(';');

            for (int i = 0; i < _SectionNames.Length; i++) {
                if (_SectionNames[i].StartsWith("0=")) {
                    this.lblSectionsName0.Text = _SectionNames[i].Substring(2);
                }
                if (_SectionNames[i].StartsWith("A=")) {
                    this.lblSectionsNameA.Text = _SectionNames[i].Substring(2);
                }
                if (_SectionNames[i].StartsWith("F=")) {
                    this.lblSectionsNameF.Text = _SectionNames[i].Substring(2);
                }
                if (_SectionNames[i].StartsWith("A2=")) {
                    this.lblSectionsNameA2.Text = _SectionNames[i].Substring(3);
                }
                if (_SectionNames[i].StartsWith("B=")) {
                    this.lblSectionsNameB.Text = _SectionNames[i].Substring(2);
                }
                if (_SectionNames[i].StartsWith("C=")) {
                    this.lblSectionsNameC.Text = _SectionNames[i].Substring(2);
                }
                if (_SectionNames[i].StartsWith("D=")) {
                    this.lblSectionsNameD.Text = _SectionNames[i].Substring(2);
                }
                if (_SectionNames[i].StartsWith("E=")) {
                    this.lblSectionsNameE.Text = _SectionNames[i].Substring(2);
                }
            }
            // Each section icon opens the same modal with the whole section string URL-encoded, so
            // any section label can be edited from any of them.
            ibtSectionsName0.ARxModalFormLink = "SectionNames.aspx?Data=" + HttpUtility.UrlEncode( myObject.myConfigure.Form.F_SectionName);
            ibtSectionsNameA.ARxModalFormLink = "SectionNames.aspx?Data=" + HttpUtility.UrlEncode(myObject.myConfigure.Form.F_SectionName);
            ibtSectionsNameF.ARxModalFormLink = "SectionNames.aspx?Data=" + HttpUtility.UrlEncode(myObject.myConfigure.Form.F_SectionName);
            ibtSectionsNameA2.ARxModalFormLink ="SectionNames.aspx?Data=" + HttpUtility.UrlEncode(myObject.myConfigure.Form.F_SectionName);
            ibtSectionsNameB.ARxModalFormLink = "SectionNames.aspx?Data=" + HttpUtility.UrlEncode(myObject.myConfigure.Form.F_SectionName);
            ibtSectionsNameC.ARxModalFormLink = "SectionNames.aspx?Data=" + HttpUtility.UrlEncode(myObject.myConfigure.Form.F_SectionName);
            ibtSectionsNameD.ARxModalFormLink = "SectionNames.aspx?Data=" + HttpUtility.UrlEncode(myObject.myConfigure.Form.F_SectionName);
            ibtSectionsNameE.ARxModalFormLink = "SectionNames.aspx?Data=" + HttpUtility.UrlEncode(myObject.myConfigure.Form.F_SectionName);

            // Nagl (0)
            if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.one) {
                r = 4;
                c = 5;
                // Example: RowsCount0 of 3 keeps 4 rows, while RowsCount0 of 6 gives 11 rows.
                if (myObject.myConfigure.RowsCount0 >= r)
                    r = myObject.myConfigure.RowsCount0 + wid;
                if (myObject.myConfigure.ColumnCount0 >= c)
                    c = myObject.myConfigure.ColumnCount0 + wid;

                loadPH(ref ph0, r, c, "0");

                r = 4;
                c = 5;
            }


            //Panel1
            if (myObject.myConfigure.RowsCountA >= r)
                r = myObject.myConfigure.RowsCountA + wid;
            if (myObject.myConfigure.ColumnCountA >= c)
                c = myObject.myConfigure.ColumnCountA + wid;

            loadPH(ref phA, r, c, "A");

            //Panel2            
            if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.one) {
                r = 4;
                c = 5;


                if (myObject.myConfigure.RowsCountF >= r)
                    r = myObject.myConfigure.RowsCountF + wid;
                if (myObject.myConfigure.ColumnCountF >= c)
                    c = myObject.myConfigure.ColumnCountF + wid;

                loadPH(ref phF, r, c, "F");
            }

            // Tabpanel A2
            r = 10;
            c = 5;


            if (myObject.myConfigure.RowsCountA2 >= r)
                r = myObject.myConfigure.RowsCountA2 + wid;
            if (myObject.myConfigure.ColumnCountA2 >= c)
                c = myObject.myConfigure.ColumnCountA2 + wid;

            loadPH(ref phA2, r, c, "A2");

            //Tabpanel B
            r = 1;
            c = 5;


            if (myObject.myConfigure.RowsCountB >= r)
                r = myObject.myConfigure.RowsCountB + 1;
            if (myObject.myConfigure.ColumnCountB >= c)
                c = myObject.myConfigure.ColumnCountB + 1;

            loadPH(ref phB, r, c, "B");

            // Tabpanel C
            r = 10;
            c = 5;


            if (myObject.myConfigure.RowsCountC >= r)
                r = myObject.myConfigure.RowsCountC + wid;
            if (myObject.myConfigure.ColumnCountC >= c)
                c = myObject.myConfigure.ColumnCountC + wid;

            loadPH(ref phC, r, c, "C");

            //Tabpanel D
            r = 4;
            c = 5;


            if (myObject.myConfigure.RowsCountD >= r)
                r = myObject.myConfigure.RowsCountD + wid;
            if (myObject.myConfigure.ColumnCountD >= c)
                c = myObject.myConfigure.ColumnCountD + wid;

            loadPH(ref phD, r, c, "D");

            //Tabpanel E
            r = 4;
            c = 5;


            if (myObject.myConfigure.RowsCountE >= r)
                r = myObject.myConfigure.RowsCountE + wid;
            if (myObject.myConfigure.ColumnCountE >= c)
                c = myObject.myConfigure.ColumnCountE + wid;

            loadPH(ref phE, r, c, "E");

        }

        /// <summary>
        /// Builds a row-by-col table into ph. Handlers rely on each grid cell holding the cell
        /// button at index 0, the editor at index 1 and, when ViewType is below 3, the "..." button
        /// at index 2. Each row ends with one extra cell holding the + and - buttons.
        /// </summary>
        private void loadPH(ref PlaceHolder ph, int row, int col, string phname) {
            Table table = new Table();
            Boolean lightrow = false;
            table.CellPadding = 0;
            table.CellSpacing = 0;

            for (int r = 0; r < row; r++) {
                TableRow tableRow = new TableRow();
                // The flag flips before the first row, so rows 0, 2, 4 and so on are silver.
                lightrow = !lightrow;
                for (int c = 0; c < col; c++) {
                    TableCell tableCell = new TableCell();
                    tableCell.Wrap = false;
                    if (lightrow)
                        tableCell.BackColor = System.Drawing.Color.Silver;

                    Button powrot = new Button();
                    // IDs have the form panel_row_col with a zero-based row and column, for
                    // example A2_3_0. b_Click, Page_Load and RaiseCallbackEvent split this ID on
                    // underscores to recover the target cell.
                    powrot.ID = phname + "_" + r + "_" + c;
                    powrot.EnableViewState = false;
                    powrot.Width = 150;
                    powrot.Text = "";
                    powrot.CssClass = "bx";
                    powrot.ToolTip = powrot.ID;
                    powrot.Click += new EventHandler(b_Click);
                    tableCell.Controls.Add(powrot);

                    // The editor ID prefix n, t or d shows which mode built the cell.
                    if (ViewType == 0) {
                        Bramero.Base.Controls.ARxTextBox tx = new Bramero.Base.Controls.ARxTextBox();
                        tx.ID = "n" + phname + "_" + r + "_" + c;
                        tx.Width = 20;
                        tx.Text = "";
                        tx.AutoPostBack = false;
                        tableCell.Controls.Add(tx);
                    }
                    else if (ViewType == 1) {
                        Bramero.Base.Controls.ARxTextBox tx = new Bramero.Base.Controls.ARxTextBox();
                        tx.ID = "t" + phname + "_" + r + "_" + c;
                        if (ViewType == 0) {
                            tx.Width = 20;
                        }
                        else {
                            tx.Width = 150;
                        }
                        tx.Text = "";
                        tx.AutoPostBack = false;
                        tableCell.Controls.Add(tx);
                    }
                    else {
                        Bramero.Base.Controls.ARxDropDownList lst = new Bramero.Base.Controls.ARxDropDownList();
                        lst.ID = "d" + phname + "_" + r + "_" + c;
                        lst.EnableViewState = false;
                        lst.AutoPostBack = false;
                        lst.ARxReadOnly = true;
                        // The list starts read-only; read() unlocks it only in cells that hold a
                        // field.
                        Common.doPopulateControlType(ref lst, LoginUser);
                        tableCell.Controls.Add(lst);
                    }
                    if (ViewType < 3) {

                        Button bs = new Button();
                        bs.ID = "b" + phname + "_" + r + "_" + c;
                        bs.EnableViewState = false;
                        bs.Width = 20;
                        bs.Text = "...";
                        bs.CssClass = "bx";
                        bs.ToolTip = "Potwierdź zmiane wartości w polu obok";
                        bs.Click += new EventHandler(bs_Click);
                        tableCell.Controls.Add(bs);
                    }
                    // Jeśli puste to pokaż możliwość wskazania nowego pola
                    if (powrot.Text == "") {

                        powrot.OnClientClick = "javascript:if(!document.getElementById('" + chkV2.ClientID + "').checked)return true; x=" + r.ToString()
                            + ";y=" + c.ToString()
                            + ";ccur='" + powrot.ClientID + "'; document.getElementById('" + pnlControls.ClientID + "').style.display = 'block';" +
                            "document.getElementById('" + pnlControls.ClientID + "').style.top=findPosSimple(this)[1];" +
                            "document.getElementById('" + pnlControls.ClientID + "').style.left=findPosSimple(this)[0]; return false;";
                    }

                    tableRow.Controls.Add(tableCell);
                }

                // This trailing cell makes Cells.Count one more than the grid column count, which
                // the bounds checks in read() and b_Click take into account.
                TableCell tableCell2 = new TableCell();
                tableCell2.Wrap = false;
                Button badd = new Button();
                // Row buttons are named bAdd_panel_row or bDelete_panel_row. badd_Click and
                // bdel_Click read the panel from between the first and last underscore and the row
                // from after the last one.
                badd.ID = "bAdd_" + phname + "_" + r;
                badd.EnableViewState = false;
                badd.Width = 20;
                badd.Text = "+";
                badd.CssClass = "bx";
                badd.ToolTip = "Dodaj wiersz w tym miejscu";
                badd.Click += new EventHandler(badd_Click);
                tableCell2.Controls.Add(badd);
                Button bdel = new Button();
                bdel.ID = "bDelete_" + phname + "_" + r;
                bdel.EnableViewState = false;
                bdel.Width = 20;
                bdel.Text = "-";
                bdel.CssClass = "bx";
                bdel.ToolTip = "Usuń wiersz w tym miejscu";
                bdel.Click += new EventHandler(bdel_Click);
                tableCell2.Controls.Add(bdel);
                tableRow.Controls.Add(tableCell2);

                table.Rows.Add(tableRow);
            }
            // Clearing first lets load() run several times per request, for example again in
            // badd_Click, without stacking tables. read() takes Controls[0] as the table.
            ph.Controls.Clear();
            ph.Controls.Add(table);

        }

        /// <summary>
        /// Writes each field into its cell and refills ddlControl with the sorted field IDs. It
        /// only sets occupied cells and never blanks any, so a cell vacated in the same request has
        /// to be cleared by the caller.
        /// </summary>
        private void read() {
            ddlControl.Items.Clear();

            Table table;
            System.Collections.ArrayList _list = new System.Collections.ArrayList();

            for (int i = 0; i < myObject.myConfigure.Fields.Length; i++) {
                dtVS_FormFields _fld = myObject.myConfigure.Fields[i];
                // A group that is null, empty or not listed here lands in panel C.
                switch (_fld.F_PanelGroup) {
                    case "A": table = (Table)phA.Controls[0]; break;
                    case "F": table = (Table)phF.Controls[0]; break;
                    case "A2": table = (Table)phA2.Controls[0]; break;
                    case "B": table = (Table)phB.Controls[0]; break;
                    case "D": table = (Table)phD.Controls[0]; break;
                    case "E": table = (Table)phE.Controls[0]; break;
                    case "0": table = (Table)ph0.Controls[0]; break;
                    default: table = (Table)phC.Controls[0]; break;
                }
                _list.Add(new ListItem(_fld.F_FieldID));

                // Stored positions are 1-based, and 0 is treated as 1. F_NoRow 3 with F_NoColumn 0
                // maps to row index 2, column index 0.
                int _col = (_fld.F_NoColumn == 0 ? 1 : _fld.F_NoColumn) - 1,
                _row = (_fld.F_NoRow == 0 ? 1 : _fld.F_NoRow) - 1,
                _span = _fld.F_NoColspan == 0 ? 1 : _fld.F_NoColspan;


                Button b = (Button)table.Rows[_row].Cells[_col].Controls[0];
                b.Text = _fld.F_FieldID;
                // The tooltip lists control type, caption without HTML tags, visibility and the
                // not-used flag on separate lines.
                b.ToolTip = "[" + _fld.F_ControlType + "]\n\r" + Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(_fld.F_Caption) + "\n\rWidoczny:" + _fld.F_Visible + "\n\rNoUsed:" + _fld.F_NotUse;

                if (ViewType == 0) {
                    Bramero.Base.Controls.ARxTextBox tx = (Bramero.Base.Controls.ARxTextBox)table.Rows[_row].Cells[_col].Controls[1];
                    tx.ARxValue = _fld.F_NoColspan;
                    // Cells covered by a span are disabled. Because _col is zero-based,
                    // _col + 1 + j is the zero-based index of the cells right of the field:
                    // column 2 with span 3 disables cells 2 and 3.
                    if (_fld.F_NoColspan > 1) {
                        tx.BackColor = System.Drawing.Color.Yellow;
                        for (int j = 0; j < _fld.F_NoColspan - 1; j++) {
                            // Cells.Count - 1 is the number of grid columns, so the index must
                            // stay below it. With 10 columns, a span running past index 9 is cut
                            // off silently.
                            if (table.Rows[_row].Cells.Count - 1 > (_col + 1 + j)) {
                                b = (Button)table.Rows[_row].Cells[_col + 1 + j].Controls[0];
                                b.Enabled = false;
                                b = (Button)table.Rows[_row].Cells[_col + 1 + j].Controls[2];
                                b.Enabled = false;

                                if (ViewType == 2) {
                                    Bramero.Base.Controls.ARxDropDownList lst = (Bramero.Base.Controls.ARxDropDownList)table.Rows[_row].Cells[_col + 1 + j].Controls[1];
                                    lst.Enabled = false;
                                }
                                else {
                                    Bramero.Base.Controls.ARxTextBox ltx = (Bramero.Base.Controls.ARxTextBox)table.Rows[_row].Cells[_col + 1 + j].Controls[1];
                                    ltx.Enabled = false;
                                }
                            }
                        }
                    }
                }
                else if (ViewType == 1) {
                    // Filled cells are marked yellow in every mode.
                    Bramero.Base.Controls.ARxTextBox tx = (Bramero.Base.Controls.ARxTextBox)table.Rows[_row].Cells[_col].Controls[1];
                    tx.Text = _fld.F_Caption;
                    tx.BackColor = System.Drawing.Color.Yellow;
                }
                else {
                    Bramero.Base.Controls.ARxDropDownList lst = (Bramero.Base.Controls.ARxDropDownList)table.Rows[_row].Cells[_col].Controls[1];
                    lst.ARxValue = _fld.F_ControlType;
                    // Only occupied cells get an editable type list; empty cells stay read-only
                    // from loadPH.
                    lst.ARxReadOnly = false;
                    lst.BackColor = System.Drawing.Color.Yellow;
                }

            }
            Common.SortList(ref _list);
            ddlControl.Items.AddRange((ListItem[])_list.ToArray(typeof(ListItem)));


        }

        /// <summary>
        /// The first click on an occupied cell marks it red and stores its field ID. A later click
        /// on an empty cell moves that field there. Clicking another occupied cell just switches
        /// the selection.
        /// </summary>
        private void b_Click(object sender, EventArgs e) {
            Button b = (Button)sender;
            if (b.Text != "") {

                b.BackColor = System.Drawing.Color.Red;
                this.current = b.Text;
            }
            else {
                if (this.current != "") {
                    dtVS_FormFields _field = myObject.getField(this.current);
                    Table table;
                    switch (_field.F_PanelGroup) {
                        case "A": table = (Table)phA.Controls[0]; break;
                        case "F": table = (Table)phF.Controls[0]; break;
                        case "A2": table = (Table)phA2.Controls[0]; break;
                        case "B": table = (Table)phB.Controls[0]; break;
                        case "D": table = (Table)phD.Controls[0]; break;
                        case "E": table = (Table)phE.Controls[0]; break;
                        case "0": table = (Table)ph0.Controls[0]; break;
                        default: table = (Table)phC.Controls[0]; break;
                    }
                    int _col = (_field.F_NoColumn == 0 ? 1 : _field.F_NoColumn) - 1,
                    _row = (_field.F_NoRow == 0 ? 1 : _field.F_NoRow) - 1,
                    _span = _field.F_NoColspan == 0 ? 1 : _field.F_NoColspan;


                    // read() already filled the old cell earlier in this request, so the old cell
                    // is blanked here by hand before the field moves.
                    Button bn = (Button)table.Rows[_row].Cells[_col].Controls[0];
                    bn.Text = "";

                    if (ViewType == 0) {
                        Bramero.Base.Controls.ARxTextBox lbl = (Bramero.Base.Controls.ARxTextBox)table.Rows[_row].Cells[_col].Controls[1];
                        lbl.ARxValue = null;
                        lbl.BackColor = System.Drawing.Color.Empty;
                    }
                    else if (ViewType == 1) {
                        Bramero.Base.Controls.ARxTextBox tx = (Bramero.Base.Controls.ARxTextBox)table.Rows[_row].Cells[_col].Controls[1];
                        tx.ARxValue = "";
                        tx.BackColor = System.Drawing.Color.Empty;
                    }
                    else {
                        Bramero.Base.Controls.ARxDropDownList lst = (Bramero.Base.Controls.ARxDropDownList)table.Rows[_row].Cells[_col].Controls[1];
                        lst.ARxValue = "";
                        lst.ARxReadOnly = true;
                    }


                    TableCell CurrTableCell = (TableCell)bn.Parent;
                    TableRow CurrTableRow = (TableRow)CurrTableCell.Parent;
                    // The loop starts at i = 0, which includes the field's own cell, now blank. It
                    // re-enables the cells the span had disabled, but only those whose button
                    // shows no field.
                    for (int i = 0; i < _field.F_NoColspan; i++) {
                        if (CurrTableRow.Controls.Count > (_field.F_NoColumn + i)) {
                            TableCell CurrNextTableCell = (TableCell)CurrTableRow.Controls[_col + i];
                            if (CurrNextTableCell != null) {
                                Button BtnField = (Button)CurrNextTableCell.Controls[0];
                                if (BtnField.Text == "") {
                                    BtnField.Enabled = true;
                                    if (ViewType < 3) {
                                        Button btnDelete = (Button)CurrNextTableCell.Controls[2];
                                        btnDelete.Enabled = true;
                                    }
                                    if (ViewType >= 2) {
                                        Bramero.Base.Controls.ARxDropDownList lst = (Bramero.Base.Controls.ARxDropDownList)CurrNextTableCell.Controls[1];
                                        lst.Enabled = true;
                                    }
                                    else {
                                        Bramero.Base.Controls.ARxTextBox ltx = (Bramero.Base.Controls.ARxTextBox)CurrNextTableCell.Controls[1];
                                        ltx.Enabled = true;
                                    }
                                }
                            }
                        }
                    }
                    // The new panel, row and column come from the clicked button's ID, converted
                    // back to 1-based values.
                    _field.F_PanelGroup = ((Button)sender).ID.Split('_')[0];
                    switch (_field.F_PanelGroup) {
                        case "A": table = (Table)phA.Controls[0]; break;
                        case "F": table = (Table)phF.Controls[0]; break;
                        case "A2": table = (Table)phA2.Controls[0]; break;
                        case "B": table = (Table)phB.Controls[0]; break;
                        case "D": table = (Table)phD.Controls[0]; break;
                        case "E": table = (Table)phE.Controls[0]; break;
                        case "0": table = (Table)ph0.Controls[0]; break;
                        default: table = (Table)phC.Controls[0]; break;
                    }

                    _field.F_NoRow = int.Parse(((Button)sender).ID.Split('_')[1]) + 1;
                    _field.F_NoColumn = int.Parse(((Button)sender).ID.Split('_')[2]) + 1;
                    // CalculateRowCol runs before read() so the configuration reflects the new
                    // position. read() then fills the new cell, which is marked green.
                    myObject.myConfigure.CalculateRowCol();
                    read();

                    bn = (Button)table.Rows[_field.F_NoRow - 1].Cells[_field.F_NoColumn - 1].Controls[0];
                    // current is not cleared, so clicking another empty cell moves the same field
                    // again.
                    bn.BackColor = System.Drawing.Color.GreenYellow;
                }
            }
        }
        /// <summary>
        /// Applies a changed cell text box to the field in the same cell. In span mode, an empty
        /// value sets the span to 0. Otherwise the value before the first comma is parsed; if
        /// parsing fails, the old span is kept.
        /// </summary>
        private void tx_TextChanged(object sender, EventArgs e) {
            Bramero.Base.Controls.ARxTextBox tx = (Bramero.Base.Controls.ARxTextBox)sender;
            TableCell CurrTableCell = (TableCell)tx.Parent;
            Button b = (Button)CurrTableCell.Controls[0];

            dtVS_FormFields fld = myObject.getField(b.Text);
            if (fld != null) {
                if (ViewType == 0) {
                    if (tx.ARxValue.ToString() == "") {
                        fld.F_NoColspan = 0;
                    }
                    else {
                        int fsp = fld.F_NoColspan;
                        try {
                            fsp = int.Parse(tx.ARxValue.ToString().Split(',')[0]);

                        }
                        catch {
                        }
                        TableCell CurrTableCells = (TableCell)tx.Parent;
                        TableRow CurrTableRow = (TableRow)CurrTableCells.Parent;
                        // The span is cut short when a cell to its right already shows a field: if
                        // the check for step i finds one, the span becomes i + 1.
                        for (int i = 1; i < fsp; i++) {
                            if (CurrTableRow.Controls.Count > (fld.F_NoColumn + i)) {
                                TableCell x1tb = (TableCell)CurrTableRow.Controls[fld.F_NoColumn + i];
                                if (x1tb != null) {
                                    Button BtnField = (Button)x1tb.Controls[0];
                                    if (BtnField.Text != "") {
                                        fsp = i + 1;
                                        break;
                                    }
                                }
                            }
                        }
                        fld.F_NoColspan = fsp;
                        tx.ARxValue = fsp.ToString();
                    }
                }
                else {
                    fld.F_Caption = tx.Text;
                }

                read();
            }
            else {
                // A text box in an empty cell is reset, because there is no field to store the
                // value in.
                tx.Text = "";
            }

        }
        private void ddl_SelectedIndexChanged(object sender, EventArgs e) {
            Bramero.Base.Controls.ARxDropDownList ddl = (Bramero.Base.Controls.ARxDropDownList)sender;
            TableCell CurrTableCell = (TableCell)ddl.Parent;
            Button b = (Button)CurrTableCell.Controls[0];

            dtVS_FormFields fld = myObject.getField(b.Text);
            if (fld != null) {
                fld.F_ControlType = ddl.ARxValue.ToString();
                read();
            }
            else {
                ddl.ARxValue = "";
            }
        }

        /// <summary>
        /// The "..." button applies the editor in its own cell to the field shown by that cell's
        /// button. Empty cells are ignored.
        /// </summary>
        private void bs_Click(object sender, EventArgs e) {
            Button b = (Button)sender;
            TableCell CurrTableCell = (TableCell)b.Parent;
            Button btd = (Button)CurrTableCell.Controls[0];


            dtVS_FormFields fld = myObject.getField(btd.Text);
            if (fld == null)
                return;
            if (ViewType == 0) {
                Bramero.Base.Controls.ARxTextBox tx = (Bramero.Base.Controls.ARxTextBox)CurrTableCell.Controls[1];
                int _span;
                // A null or non-numeric span becomes 0, which read() treats like a span of 1.
                fld.F_NoColspan = tx.ARxValue != null && int.TryParse(tx.ARxValue.ToString(), out _span) ? _span : 0;
            }
            else if (ViewType == 1) {
                Bramero.Base.Controls.ARxTextBox tx = (Bramero.Base.Controls.ARxTextBox)CurrTableCell.Controls[1];
                fld.F_Caption = tx.ARxValue.ToString();
            }
            else {
                Bramero.Base.Controls.ARxDropDownList lst = (Bramero.Base.Controls.ARxDropDownList)CurrTableCell.Controls[1];
                fld.F_ControlType = lst.ARxValue.ToString();
            }
            read();
        }
        private void badd_Click(object sender, EventArgs e) {
            Button CtrBtn = (Button)sender;
            // Rows after the clicked one shift down by one in that panel; the ID's row is
            // zero-based, so clicking row 2 moves fields from stored row 3 on. A null or empty
            // group counts as C.
            int _row = int.Parse(CtrBtn.ID.Substring(CtrBtn.ID.LastIndexOf("_") + 1)) + 1;
            string _panel = CtrBtn.ID.Substring(CtrBtn.ID.IndexOf("_") + 1, CtrBtn.ID.LastIndexOf("_") - CtrBtn.ID.IndexOf("_") - 1);

            foreach (dtVS_FormFields fld in myObject.myConfigure.Fields) {
                // For bAdd_A_2, _row is 3, which is the clicked row's own 1-based number. Fields
                // on that row and below move down by one, leaving the clicked row blank.
                if (fld.F_NoRow >= _row) {
                    if ((string.IsNullOrEmpty(fld.F_PanelGroup) ? "C" : fld.F_PanelGroup) == _panel) {
                        fld.F_NoRow = fld.F_NoRow + 1;
                    }
                }
            }
            // Both grids are rebuilt so the extra row appears and the fields are redrawn at their
            // new rows.
            load();
            read();
        }
        /// <summary>
        /// Deletes a row only when no field sits on it in that panel. Fields below then move up
        /// one: with bDelete_A_2, a field on stored row 4 moves to 3.
        /// </summary>
        private void bdel_Click(object sender, EventArgs e) {
            Button CtrBtn = (Button)sender;
            int _row = int.Parse(CtrBtn.ID.Substring(CtrBtn.ID.LastIndexOf("_") + 1)) + 1;
            string _panel = CtrBtn.ID.Substring(CtrBtn.ID.IndexOf("_") + 1, CtrBtn.ID.LastIndexOf("_") - CtrBtn.ID.IndexOf("_") - 1);

            if (myObject.getFieldByNoRow(_row, _panel) == null) {
                foreach (dtVS_FormFields fld in myObject.myConfigure.Fields) {
                    if (fld.F_NoRow >= _row) {
                        if ((string.IsNullOrEmpty(fld.F_PanelGroup) ? "C" : fld.F_PanelGroup) == _panel) {
                            fld.F_NoRow = fld.F_NoRow - 1;
                        }
                    }
                }
                load();
                read();
            }
        }

        /// <summary>
        /// Writes the form record and then each field, then clears the Session entry. The next
        /// access to myObject therefore builds a fresh object through Configure, and the time saved
        /// is shown in the OK colour.
        /// </summary>
        protected void ARxButton1_Click(object sender, EventArgs e) {
            dtVS_Forms _form = myObject.myConfigure.Form;
            _form.DB_Update();
            foreach (dtVS_FormFields _fld in myObject.myConfigure.Fields) {

                _fld.DB_Update();
            }
            Session[this.FormID] = null;
            lbl.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
            lbl.Text = "Zapisano " + DateTime.Now.ToShortTimeString();
        }
        /// <summary>
        /// Rebuilds the grids so every cell carries the editor for the newly selected mode.
        /// </summary>
        protected void ddlEditorType_SelectedIndexChanged(object sender, EventArgs e) {
            load();
            read();
        }


        /// <summary>
        /// Appends every field of the section in hfFromSection below the last used row of the
        /// section chosen in ddlSections. If the target's highest row is 6, a field on row 2 lands
        /// on row 8. An empty target adds 0. Groups are compared exactly as stored, so an empty
        /// group does not count as C here.
        /// </summary>
        protected void btnMoveControls_Click(object sender, EventArgs e) {
            int MaxRows = 0;
            foreach (dtVS_FormFields _fld in myObject.myConfigure.Fields) {
                if ((_fld.F_PanelGroup == ddlSections.ARxValue.ToString()) && (MaxRows < _fld.F_NoRow)) {
                    MaxRows = _fld.F_NoRow;
                }
            }


            foreach (dtVS_FormFields _fld in myObject.myConfigure.Fields) {
                if (_fld.F_PanelGroup == hfFromSection.Value) {
                    _fld.F_NoRow = _fld.F_NoRow + MaxRows;
                    _fld.F_PanelGroup = ddlSections.ARxValue.ToString();
                }
            }
            myObject.myConfigure.CalculateRowCol();
            load();
            read();
        }

        protected void btnMove_Click(object sender, EventArgs e) {

        }


        #region IPostBackEventHandler Members

        public void RaisePostBackEvent(string eventArgument) {
        }

        #endregion

        #region ICallbackEventHandler Members

        /// <summary>
        /// Reply for the current callback. It stays an empty string when the field ID is not found.
        /// </summary>
        string callbackStr = "";

        public string GetCallbackResult() {
            return this.callbackStr;
        }

        /// <summary>
        /// The argument is cellID$fieldID, and the cell ID is split on underscores like a cell
        /// button ID. The reply gives the old zero-based position, then a dollar sign, then the new
        /// 1-based position. Moving a field from A row 3 column 2 to B_0_4 yields "A_2_1$Grupa: B,
        /// Wiersz: 1, Kolumna: 5".
        /// </summary>
        public void RaiseCallbackEvent(string eventArgument) {
            string id = eventArgument.Split('$')[0];
            string fldd = eventArgument.Split('$')[1];

            dtVS_FormFields _fld = myObject.getField(fldd);
            if (_fld != null) {

                // The old position is built before the field is changed, with an empty or null
                // group written as C, so the client can clear the cell the field left.
                this.callbackStr = (_fld.F_PanelGroup == "" || _fld.F_PanelGroup == null ? "C" : _fld.F_PanelGroup) + "_" + (_fld.F_NoRow - 1) + "_" + (_fld.F_NoColumn - 1);


                _fld.F_PanelGroup = id.Split('_')[0];
                _fld.F_NoRow = int.Parse(id.Split('_')[1]) + 1;
                _fld.F_NoColumn = int.Parse(id.Split('_')[2]) + 1;
                myObject.myConfigure.CalculateRowCol();

                this.callbackStr += "$Grupa: " + _fld.F_PanelGroup + ", Wiersz: " + _fld.F_NoRow + ", Kolumna: " + _fld.F_NoColumn;
            }        
        }

        #endregion
    }
}
