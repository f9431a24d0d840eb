/*
 * Runs an admin page for laying out a form's fields on grids, one grid per named section, by
 * dragging fields between cells and editing each field's column span, caption or control type in
 * place. On first load it builds fifteen hidden section tables from the stored row and column
 * counts. It then places a draggable panel for each field and shows each table that holds at least
 * one. Client script emitted by createJs turns drags and edits into callback strings of the form
 * verb$arguments, which RaiseCallbackEvent routes to handlers that change the field objects kept
 * in session under wName2 + FormID. Nothing is written to storage until the save callback updates
 * the form and every field and then drops the session object, so the next request reloads it.
 */
using System;
using System.Xml.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;

using Bramero.Base.BaseClass;
using Bramero.Base.Controls;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using Shareds = Bramero.Base.BaseClass.Shareds;

namespace Bramero.Vision
{
    public partial class FieldDesign2 : VisionAdminBasePage, System.Web.UI.ICallbackEventHandler
    {
        /// <summary>
        /// Client-side script expression built on every request, including callbacks; createJs
        /// pastes it after each assignment to the JavaScript variable p.
        /// </summary>
        private string lCallBackReference = "";
        /// <summary>
        /// Section names and titles for the current request only. The array is not kept between
        /// requests, so any request that reads or writes titles must call loadSections first.
        /// </summary>
        private sSections[] sections = new sSections[0];

        /// <summary>
        /// Reply text for the current client callback. moveControl, moveControls and save set it in
        /// RaiseCallbackEvent, and ASP.NET then returns it through GetCallbackResult. Other verbs
        /// leave it as the empty string.
        /// </summary>
        private string callbackStr = "";

        /// <summary>
        /// Builds the grids only on the first request. Postbacks and callbacks reuse the field
        /// objects held in session and rebuild only the callback script.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                doTranslate();

                // The item order matters: the selected index becomes ViewType, and the client
                // script reads the same selectedIndex to choose between span, caption and control
                // type.
                ddlEditorType.Items.Clear();
                ddlEditorType.Items.Add(new ListItem("Pozycja na formatce", "0"));
                ddlEditorType.Items.Add(new ListItem("Opis kontrolki", "1"));
                ddlEditorType.Items.Add(new ListItem("Typ kontrolki", "2"));

                // Section titles must be loaded before load, because loadPH reads them through
                // getSectionTitle for each section's title box.
                loadSections();
                
                load();
                read();

            }

            // "p" is the client variable holding the argument, "resultCallback" is the client
            // function that receives GetCallbackResult's text, and "x" is passed as context.
            lCallBackReference = Page.ClientScript.GetCallbackEventReference(this, "p", "resultCallback", "x");
            createJs(lCallBackReference);

        }
        #region CLASS SECTION

        /// <summary>
        /// One section: its fixed code (such as "A2") and the editable title stored for it in the
        /// form's section string.
        /// </summary>
        [Serializable]
        private struct sSections
        {
            public string sectionName;
            public string sectionTitle;
        }

        #endregion

        #region PROPERTIES SECTION

        /// <summary>
        /// Returns only the text before the first ';' of the FID query value, so "12;5" gives "12".
        /// It returns "" when FID is absent.
        /// </summary>
        public string FormID
        {
            get
            {
                if (Request.QueryString["FID"] != null)
                {
                    string rFID = Request.QueryString["FID"];
                    return rFID.Split(';')[0].ToString();
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// Group taken from the TGR query value. It is copied into a new session object only when
        /// the app type is WebVision.
        /// </summary>
        public string TabGroup
        {
            get
            {
                if (Request.QueryString["TGR"] != null)
                {
                    return Request.QueryString["TGR"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Prefix of the session key, taken from the wnp query value. With wnp "w1" and FormID
        /// "12", the key is "w112".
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
                {
                    return "";
                }
            }
        }

        #region MYOBJECT SECTION

        /// <summary>
        /// Lazily creates and caches the field configuration in session, so every callback in a
        /// design session edits the same objects. Setting it to null, as save does, removes the
        /// cached copy, and the next read builds a fresh one from Configure.
        /// </summary>
        public myObject myObject
        {
            get
            {
                myObject lmyObject;
                if (Session[wName2 + FormID] == null)
                {
                    lmyObject = new myObject(new Configure(FormID, LoginUser == null ? "" : LoginUser.UserID));
                    if (mySettings.APP_TYPE == mySettings.eAppType.WebVision)
                    {
                        lmyObject.TabGroup = TabGroup;
                    }
                    lmyObject.UserID = LoginUser.UserID;
                    lmyObject.GroupID = LoginUser.GroupID;
                    Session[wName2 + FormID] = lmyObject;
                }
                else
                {
                    lmyObject = (myObject)Session[wName2 + FormID];
                }
                return lmyObject;
            }
            set
            {
                Session[wName2 + FormID] = value;
            }
        }

        #endregion 

        /// <summary>
        /// 0 = colspan boxes, 1 = caption boxes, 2 = control-type lists. The value follows the item
        /// order set in Page_Load.
        /// </summary>
        private int ViewType
        {
            get
            {
                return ddlEditorType.SelectedIndex;
            }
        }

        #endregion

        #region FUNCTIONS SECTION

        /// <summary>
        /// The first label uses the admin message lookup with a fallback text. The section label is
        /// fixed text.
        /// </summary>
        private void doTranslate()
        {
            lblEditorType.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.AdditionalOptions, "Dodatkowa opcja");
            lblSections.Text = "Przenieś do sekcji";
        }

        /// <summary>
        /// Rebuilds the fifteen sections in display order, each with an empty title, then fills
        /// titles from the form's F_SectionName string. For "A=Header;C=Details;", section A gets
        /// "Header" and section C gets "Details".
        /// </summary>
        private void loadSections()
        {
            sections = new sSections[15];

            sections[0].sectionName = "0";
            sections[0].sectionTitle = "";

            sections[1].sectionName = "02";
            sections[1].sectionTitle = "";

            sections[2].sectionName = "A";
            sections[2].sectionTitle = "";

            sections[3].sectionName = "A1";
            sections[3].sectionTitle = "";

            sections[4].sectionName = "F";
            sections[4].sectionTitle = "";

            sections[5].sectionName = "A2";
            sections[5].sectionTitle = "";

            sections[6].sectionName = "A3";
            sections[6].sectionTitle = "";

            sections[7].sectionName = "B";
            sections[7].sectionTitle = "";

            sections[8].sectionName = "C";
            sections[8].sectionTitle = "";

            sections[9].sectionName = "C2";
            sections[9].sectionTitle = "";

            sections[10].sectionName = "D";
            sections[10].sectionTitle = "";

            sections[11].sectionName = "D2";
            sections[11].sectionTitle = "";

            sections[12].sectionName = "E";
            sections[12].sectionTitle = "";

            sections[13].sectionName = "E2";
            sections[13].sectionTitle = "";

            sections[14].sectionName = "Z";
            sections[14].sectionTitle = "";

            // An empty or blank section string leaves every title empty.
            if (myObject.myConfigure.Form.F_SectionName != null && myObject.myConfigure.Form.F_SectionName.Trim().Length > 0)
            {
                string[] tSecAll = myObject.myConfigure.Form.F_SectionName.Split(';');
                for (int i = 0; i < tSecAll.Length; i++)
                {
                    // Skips empty pieces, such as the one after the trailing ';' that
                    // setMyConfigureSections always writes.
                    if (tSecAll[i].Trim().Length > 0)
                    {
                        string tSecName = tSecAll[i].Split('=')[0];
                        string tSecTitle = tSecAll[i].Split('=')[1];

                        // A name that matches none of the fifteen fixed sections is ignored.
                        for (int j = 0; j < sections.Length; j++)
                        {
                            if (tSecName == sections[j].sectionName)
                            {
                                sections[j].sectionTitle = tSecTitle;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the client functions that send design changes to the server. Each one sets p to
        /// "verb$args" and then runs the callback reference. The verbs match the cases in
        /// RaiseCallbackEvent.
        /// </summary>
        private void createJs(string vCallBackReference)
        {
            StringBuilder rStr = new StringBuilder();
            rStr.AppendLine("<script language=\"javascript\" type=\"text/javascript\">");
            rStr.AppendLine("    var p;");
            // Drop handler. It uses page-level variables this script does not declare (obj,
            // tables, table, row, cell and the *_old and *_source indexes), which describe the
            // dragged element and the cell under the pointer.
            rStr.AppendLine("    function handler_onmouseup(e){ ");
            rStr.AppendLine("        var destination_cell, source_cell;");
            rStr.AppendLine("        var destination_elements, destination_elements_length;");
            rStr.AppendLine("        mouseButton = 0;");
            // Puts the dragged element back into normal flow inside whichever cell it ends up in.
            rStr.AppendLine("        obj.style.left = 0;");
            rStr.AppendLine("        obj.style.top  = 0;");
            rStr.AppendLine("        obj.style.zIndex = 10;");
            // An index past the end of tables means the drop was not over any grid, so the element
            // returns to its starting cell.
            rStr.AppendLine("        if (table < tables.length){");
            rStr.AppendLine("            if (checkIsCanDrop(obj, table, row, cell)) {");
            rStr.AppendLine("                var lcolSpan = obj.parentNode.colSpan;");
            rStr.AppendLine("                var lncolSpan = tables[table].rows[row].cells[cell].colSpan;");
            rStr.AppendLine("                var old_row = obj.parentNode.parentNode;");
            rStr.AppendLine("                var old_cell = obj.parentNode;");
            rStr.AppendLine("                var old_table = obj.parentNode.parentNode.parentNode;");
            rStr.AppendLine("                destination_cell = tables[table].rows[row].cells[cell];");
            rStr.AppendLine("                tables[table].rows[row].cells[cell].appendChild(obj);");
            rStr.AppendLine("                tables[table].rows[row].cells[cell].style.backgroundColor = bgcolor_old;");
            // A cell that widened to fit the dragged control shrinks back to one column once it is
            // empty.
            rStr.AppendLine("                if (lcolSpan > 1 && !old_cell.hasChildNodes())");
            rStr.AppendLine("                    changeCellColspan(old_table, old_row, old_cell, 1);");
            // Dropping a wide control into a narrower cell widens that cell. Dropping it into a
            // wider cell instead takes the cell's span as the control's new colspan, updates its
            // ntx box and reports the change before the move.
            rStr.AppendLine("                if (lcolSpan > lncolSpan) {");
            rStr.AppendLine("                    changeCellColspan(tables[table], obj.parentNode.parentNode, obj.parentNode, lcolSpan);");
            rStr.AppendLine("                } else if (lcolSpan < lncolSpan) {");
            rStr.AppendLine("                    if (document.getElementById('ntx' + obj.id)) document.getElementById('ntx' + obj.id).value = lncolSpan;");
            rStr.AppendLine("                    p = 'value$colspan;' + obj.id + ';' + lncolSpan;");
            rStr.AppendLine("                    " + vCallBackReference + ";");
            rStr.AppendLine("                }");
            // The cell title is the "section_row_col" tooltip set in loadPH, for example "A_2_0".
            // The server turns this into the field's new group, row and column.
            rStr.AppendLine("                p = 'movectrl$' + tables[table].rows[row].cells[cell].title + ';' + obj.id;");
            rStr.AppendLine("                " + vCallBackReference + ";");
            rStr.AppendLine("            }");
            rStr.AppendLine("            else ");
            // A rejected drop returns the element to the cell it was dragged from.
            rStr.AppendLine("                destination_cell = tables[table_old].rows[row_old].cells[cell_old];");
            rStr.AppendLine("        }");
            rStr.AppendLine("        else ");
            rStr.AppendLine("            destination_cell = tables[table_old].rows[row_old].cells[cell_old];");
            rStr.AppendLine("        if(table_old != null && row_old != null && cell_old != null)");
            rStr.AppendLine("            tables[table_old].rows[row_old].cells[cell_old].style.backgroundColor = bgcolor_old;");
            rStr.AppendLine("        document.onmousemove = null;");
            rStr.AppendLine("        document.onmouseup   = null;");
            rStr.AppendLine("        scroll_width  = document.documentElement.scrollWidth;");
            rStr.AppendLine("        scroll_height = document.documentElement.scrollHeight;");
            rStr.AppendLine("        autoscrollX_flag = autoscrollY_flag = 0;");
            rStr.AppendLine("        table_old = row_old = cell_old = null;");
            rStr.AppendLine("        tables[table_source].rows[row_source].className = tables[table_source].rows[row_source].className;");
            rStr.AppendLine("        destination_cell.parentNode.className = destination_cell.parentNode.className;");
            rStr.AppendLine("        calculate_cells();");
            rStr.AppendLine("    }");
            // Data rows sit below two header rows, so subtracting 2 from the DOM row index gives
            // the zero-based row the server expects.
            rStr.AppendLine("    function appendRow(tID, tRow) { ");
            rStr.AppendLine("        var ad = addRow(tID, tRow);");
            rStr.AppendLine("        p = 'addrow$' + ad + ';' + (tRow-2).toString();");
            rStr.AppendLine("        " + vCallBackReference + ";");
            rStr.AppendLine("    }");
            // Removes a grid row only when it holds no controls. The last cell is skipped because
            // it holds the +/- row buttons.
            rStr.AppendLine("    function deleteRow(tID, tRow) {");
            rStr.AppendLine("        var tbl = document.getElementById(tID);");
            rStr.AppendLine("        var hasNodes = false;");
            rStr.AppendLine("        for (var i = 0; i < tbl.rows[tRow].cells.length - 1; i++) {");
            rStr.AppendLine("            if (tbl.rows[tRow].cells[i].hasChildNodes())");
            rStr.AppendLine("                hasNodes = true;");
            rStr.AppendLine("        }");
            rStr.AppendLine("        if (hasNodes == false) {");
            // The section name is taken from the first cell's tooltip, the part before '_'. The
            // message is built before deleteRow removes the row, while the cell can still be read.
            rStr.AppendLine("            p = 'delrow$' + tbl.rows[tRow].cells[0].title.split('_')[0] + ';' + (tRow-2).toString();");
            rStr.AppendLine("            tbl.deleteRow(tRow);");
            rStr.AppendLine("            setTitle(tID, tRow, false);");
            rStr.AppendLine("            " + vCallBackReference + ";");
            rStr.AppendLine("        }");
            rStr.AppendLine("        else {");
            rStr.AppendLine("            alert('Nie można usunąć wiersza, ponieważ zawiera kontrolki.');");
            rStr.AppendLine("        }");
            rStr.AppendLine("    }");
            // Passing 1 asks the server to reply "close$1" after a successful save. Any other
            // value gets a status message.
            rStr.AppendLine("    function save(param) {");
            rStr.AppendLine("        p = 'save$' + param.toString();");
            rStr.AppendLine("        " + vCallBackReference + ";");
            rStr.AppendLine("    }");
            // Handles edits in the per-field box. lType must match ViewType on the server, because
            // it decides which of colspan, caption or control type is sent.
            rStr.AppendLine("    function changeVal(tID, objParent, vFieldID, obj) {");
            rStr.AppendLine("        var vVal = obj.value;");
            rStr.AppendLine("        var lType = document.getElementById('ddlEditorType').selectedIndex;");
            rStr.AppendLine("        var tbl = document.getElementById(tID);");
            rStr.AppendLine("        var curr_cell = objParent.parentNode;");
            rStr.AppendLine("        switch (lType) {");
            rStr.AppendLine("            case 0:");
            // Empty, non-numeric or negative input shows an alert, resets the box to '0' and sends
            // nothing.
            rStr.AppendLine("                if (vVal != null) {");
            rStr.AppendLine("                    if (vVal.length > 0) {");
            rStr.AppendLine("                        if (isNaN(vVal)) {");
            rStr.AppendLine("                            alert('Wartość musi być liczbą dodatnią bądź zerem.');");
            rStr.AppendLine("                            obj.value = '0';");
            rStr.AppendLine("                            return;");
            rStr.AppendLine("                        }");
            rStr.AppendLine("                        else {");
            rStr.AppendLine("                            if (vVal < 0) {");
            rStr.AppendLine("                                alert('Wartość musi być liczbą dodatnią bądź zerem.');");
            rStr.AppendLine("                                obj.value = '0';");
            rStr.AppendLine("                                return;");
            rStr.AppendLine("                            }");
            rStr.AppendLine("                        }");
            rStr.AppendLine("                    }");
            rStr.AppendLine("                    else {");
            rStr.AppendLine("                        alert('Wartość musi być liczbą dodatnią bądź zerem.');");
            rStr.AppendLine("                        obj.value = '0';");
            rStr.AppendLine("                        return;");
            rStr.AppendLine("                    }");
            rStr.AppendLine("                }");
            // A span of 0 is treated as 1. For input "3", each control in the same cell gets 3 in
            // its ntx box and a separate colspan callback, then the cell is widened to 3.
            rStr.AppendLine("                vVal = parseInt((vVal == '0' ? '1' : vVal));");
            rStr.AppendLine("                for (var i = 0; i < curr_cell.childNodes.length; i++) {");
            rStr.AppendLine("                    eval('document.getElementById(\"ntx' + curr_cell.childNodes[i].id + '\").value = \"' + vVal + '\";');");
            rStr.AppendLine("                    p = 'value$colspan;' + curr_cell.childNodes[i].id + ';' + vVal;");
            rStr.AppendLine("                    " + vCallBackReference + ";");
            rStr.AppendLine("                }");
            rStr.AppendLine("                changeCellColspan(tbl, objParent.parentNode.parentNode, objParent.parentNode, vVal);");
            rStr.AppendLine("                break;");
            rStr.AppendLine("            case 1:");
            rStr.AppendLine("                p = 'value$caption;' + vFieldID + ';' + vVal;");
            // The panel tooltip has four lines: [type], caption, visible flag and not-used flag. A
            // caption edit replaces only the second line.
            rStr.AppendLine("                objParent.title = objParent.title.split('\\r\\n')[0] + '\\r\\n' + vVal + '\\r\\n' + objParent.title.split('\\r\\n')[2] + '\\r\\n' + objParent.title.split('\\r\\n')[3];");
            rStr.AppendLine("                " + vCallBackReference + ";");
            rStr.AppendLine("                break;");
            rStr.AppendLine("            case 2:");
            rStr.AppendLine("                p = 'value$ctrltype;' + vFieldID + ';' + vVal;");
            // A control-type edit replaces only the first line of the tooltip, keeping the square
            // brackets read sets.
            rStr.AppendLine("                objParent.title = '[' + vVal + ']\\r\\n' + objParent.title.split('\\r\\n')[1] + '\\r\\n' + objParent.title.split('\\r\\n')[2] + '\\r\\n' + objParent.title.split('\\r\\n')[3];");
            rStr.AppendLine("                " + vCallBackReference + ";");
            rStr.AppendLine("                break;");
            rStr.AppendLine("        }");
            rStr.AppendLine("    }");
            rStr.AppendLine("    function saveSectionName(vSection, vValue) {");
            rStr.AppendLine("        p = 'saveSectionName$' + vSection + ';' + vValue;");
            rStr.AppendLine("        " + vCallBackReference + ";");
            rStr.AppendLine("    }");
            // Sends the section named in hfFromSection and the section chosen in ddlSections. The
            // server moves every field of the first section into the second.
            rStr.AppendLine("    function moveCtrls() {");
            rStr.AppendLine("        p = 'movectrls$' + document.getElementById('hfFromSection').value + ';' + document.getElementById('ddlSections').value;");
            rStr.AppendLine("        " + vCallBackReference + ";");
            rStr.AppendLine("    }");
            rStr.AppendLine("</script>");

            // The script reaches the page through the literal, so it is present on every request,
            // postbacks included.
            litCallbackOnMouseUp.Text = rStr.ToString();
        }

        /// <summary>
        /// Sizes each section's grid and builds it. Rows and columns default to 4 and 5, or 10 rows
        /// for A2, C and C2. A stored count at or above the default gets 5 spare rows or columns
        /// added. For example, RowsCountA = 7 gives 12 rows, while RowsCountA = 3 keeps 4. Section
        /// B starts at 1 row and adds only 1 spare.
        /// </summary>
        private void load()
        {
            int tRow = 4;
            int tCol = 5;
            tRow = 4 ;
            tCol = 5 ;
            if (myObject.myConfigure.RowsCount0 >= tRow)
            {
                tRow = myObject.myConfigure.RowsCount0 + 5;
            }
            if (myObject.myConfigure.ColumnCount0 >= tCol)
            {
                tCol = myObject.myConfigure.ColumnCount0 + 5;
            }
            loadPH(ref ph0, tRow, tCol, "0");

            tRow = 4 ;
            tCol = 5 ;
            if (myObject.myConfigure.RowsCount02 >= tRow)
            {
                tRow = myObject.myConfigure.RowsCount02 + 5;
            }
            if (myObject.myConfigure.ColumnCount02 >= tCol)
            {
                tCol = myObject.myConfigure.ColumnCount02 + 5;
            }
            loadPH(ref ph02, tRow, tCol, "02");

            tRow = 4 ;
            tCol = 5 ;
            if (myObject.myConfigure.RowsCountA >= tRow)
            {
                tRow = myObject.myConfigure.RowsCountA + 5;
            }
            if (myObject.myConfigure.ColumnCountA >= tCol)
            {
                tCol = myObject.myConfigure.ColumnCountA + 5;
            }
            loadPH(ref phA, tRow, tCol, "A");

            tRow = 4 ;
            tCol = 5 ;
            if (myObject.myConfigure.RowsCountA1 >= tRow)
            {
                tRow = myObject.myConfigure.RowsCountA1 + 5;
            }
            if (myObject.myConfigure.ColumnCountA1 >= tCol)
            {
                tCol = myObject.myConfigure.ColumnCountA1 + 5;
            }
            loadPH(ref phA1, tRow, tCol, "A1");

            tRow = 4 ;
            tCol = 5 ;
            if (myObject.myConfigure.RowsCountF >= tRow)
            {
                tRow = myObject.myConfigure.RowsCountF + 5;
            }
            if (myObject.myConfigure.ColumnCountF >= tCol)
            {
                tCol = myObject.myConfigure.ColumnCountF + 5;
            }
            loadPH(ref phF, tRow, tCol, "F");

            tRow = 10;
            tCol = 5 ;
            if (myObject.myConfigure.RowsCountA2 >= tRow)
            {
                tRow = myObject.myConfigure.RowsCountA2 + 5;
            }
            if (myObject.myConfigure.ColumnCountA2 >= tCol)
            {
                tCol = myObject.myConfigure.ColumnCountA2 + 5;
            }
            loadPH(ref phA2, tRow, tCol, "A2");

            tRow = 4 ;
            tCol = 5 ;
            if (myObject.myConfigure.RowsCountA3 >= tRow)
            {
                tRow = myObject.myConfigure.RowsCountA3 + 5;
            }
            if (myObject.myConfigure.ColumnCountA3 >= tCol)
            {
                tCol = myObject.myConfigure.ColumnCountA3 + 5;
            }
            loadPH(ref phA3, tRow, tCol, "A3");

            tRow = 1 ;
            tCol = 5 ;
            if (myObject.myConfigure.RowsCountB >= tRow)
            {
                tRow = myObject.myConfigure.RowsCountB + 1;
            }
            if (myObject.myConfigure.ColumnCountB >= tCol)
            {
                tCol = myObject.myConfigure.ColumnCountB + 1;
            }
            loadPH(ref phB, tRow, tCol, "B");

            tRow = 10;
            tCol = 5 ;
            if (myObject.myConfigure.RowsCountC >= tRow)
            {
                tRow = myObject.myConfigure.RowsCountC + 5;
            }
            if (myObject.myConfigure.ColumnCountC >= tCol)
            {
                tCol = myObject.myConfigure.ColumnCountC + 5;
            }
            loadPH(ref phC, tRow, tCol, "C");

            tRow = 10;
            tCol = 5 ;
            if (myObject.myConfigure.RowsCountC2 >= tRow)
            {
                tRow = myObject.myConfigure.RowsCountC2 + 5;
            }
            if (myObject.myConfigure.ColumnCountC2 >= tCol)
            {
                tCol = myObject.myConfigure.ColumnCountC2 + 5;
            }
            loadPH(ref phC2, tRow, tCol, "C2");

            tRow = 4 ;
            tCol = 5 ;
            if (myObject.myConfigure.RowsCountD >= tRow)
            {
                tRow = myObject.myConfigure.RowsCountD + 5;
            }
            if (myObject.myConfigure.ColumnCountD >= tCol)
            {
                tCol = myObject.myConfigure.ColumnCountD + 5;
            }
            loadPH(ref phD, tRow, tCol, "D");

            tRow = 4 ;
            tCol = 5 ;
            if (myObject.myConfigure.RowsCountD2 >= tRow)
            {
                tRow = myObject.myConfigure.RowsCountD2 + 5;
            }
            if (myObject.myConfigure.ColumnCountD2 >= tCol)
            {
                tCol = myObject.myConfigure.ColumnCountD2 + 5;
            }
            loadPH(ref phD2, tRow, tCol, "D2");

            tRow = 4 ;
            tCol = 5 ;
            if (myObject.myConfigure.RowsCountE >= tRow)
            {
                tRow = myObject.myConfigure.RowsCountE + 5;
            }
            if (myObject.myConfigure.ColumnCountE >= tCol)
            {
                tCol = myObject.myConfigure.ColumnCountE + 5;
            }
            loadPH(ref phE, tRow, tCol, "E");

            tRow = 4 ;
            tCol = 5 ;
            if (myObject.myConfigure.RowsCountE2 >= tRow)
            {
                tRow = myObject.myConfigure.RowsCountE2 + 5;
            }
            if (myObject.myConfigure.ColumnCountE2 >= tCol)
            {
                tCol = myObject.myConfigure.ColumnCountE2 + 5;
            }
            loadPH(ref phE2, tRow, tCol, "E2");

            tRow = 4 ;
            tCol = 5 ;
            if (myObject.myConfigure.RowsCountZ >= tRow)
            {
                tRow = myObject.myConfigure.RowsCountZ + 5;
            }
            if (myObject.myConfigure.ColumnCountZ >= tCol)
            {
                tCol = myObject.myConfigure.ColumnCountZ + 5;
            }
            loadPH(ref phZ, tRow, tCol, "Z");
        }

        /// <summary>
        /// Builds one section: an anchor, a show/hide button, a hidden table and an add-row button.
        /// The table has two header rows, which read and the client row callbacks offset by 2, then
        /// one row per data row with an extra last cell for the +/- row buttons.
        /// </summary>
        private void loadPH(ref PlaceHolder ph, int row, int col, string phname)
        {
            // Clearing first lets the editor-type handler rebuild a section without leaving the
            // previous grid in place.
            ph.Controls.Clear();

            HtmlAnchor lPlhAnchor = new HtmlAnchor();
            lPlhAnchor.Name = phname;
            ph.Controls.Add(lPlhAnchor);

            
            ARxButtonHTML lPlhBtnHide = new ARxButtonHTML();
            lPlhBtnHide.ID = "btnHide" + phname;
            lPlhBtnHide.ARxText = "Rozwiń sekcję (" + phname + ")";
            lPlhBtnHide.ARxOnClick = "hideShowSection('[phname]', this);".Replace("[phname]", phname);
            lPlhBtnHide.ARxWidth = Unit.Pixel(172);
            ph.Controls.Add(lPlhBtnHide);

            Table lTab = new Table();
            // Width is 172 px per column plus 42 for the button column, so 5 columns give 902px.
            lTab.Style.Add("width", (172 * col + 42).ToString() + "px");
            lTab.ID = "tab" + phname;
            lTab.EnableViewState = false;
            // Tables start hidden. read shows a section's table only when at least one field is
            // placed in it.
            lTab.Style.Add("display", "none");
            TableRow lTabTR = new TableRow();


            TableCell lTabTC = new TableCell();
            lTabTC.CssClass = "forbid";
            lTabTC.Style.Add(HtmlTextWriterStyle.Height, "40px");
            Label lLab = new Label();
            lLab.Text = "Panel " + phname;
            if (phname == "0")
            {
                lLab.Text += " - Toolbar";
            }
            else if (phname == "F")
            {
                lLab.Text += " - Filter";
            }
            lTabTC.Controls.Add(lLab);

            
            lTabTR.Cells.Add(lTabTC);

            lTabTC = new TableCell();
            lTabTC.CssClass = "forbid";
            ARxTextBox lTbx = new ARxTextBox();
            lTbx.Text = getSectionTitle(phname);
            lTbx.Width = Unit.Pixel(150);
            lTabTC.Controls.Add(lTbx);
            ARxImageButtonHTML lImgbtn = new ARxImageButtonHTML();
            lImgbtn.ARxSrc = "Images/16x16/Save 2.png";
            lImgbtn.ARxToolTip = "Zapisz";
            // Relies on the title box rendering directly before this image button, so
            // previousSibling is the box.
            lImgbtn.ARxOnClick = "saveSectionName('[phname]', this.previousSibling.value);".Replace("[phname]", phname);
            lTabTC.Controls.Add(lImgbtn);
            lTabTR.Cells.Add(lTabTC);

            lTabTC = new TableCell();
            lTabTC.CssClass = "forbid";
            // Two fixed cells plus col - 1 spanned columns make the first header row as wide as a
            // data row's col + 1 cells.
            lTabTC.ColumnSpan = col - 1;
            ARxButtonHTML lBtn = new ARxButtonHTML();
            lBtn.ID = "btnMoveCtrls" + phname;
            lBtn.ARxText = "Przenieś kontrolki";
            lBtn.ARxToolTip = "Przenieś kontrolki do innej sekcji";
            lBtn.ARxOnClick = "showPanel(this, '[phname]');".Replace("[phname]", phname);
            lTabTC.Controls.Add(lBtn);
            lTabTR.Cells.Add(lTabTC);


            lTab.Rows.Add(lTabTR);
            lTabTR = new TableRow();
            // Second header row: zero-based column numbers, then the add-column button.
            for (int i = 0; i < col; i++)
            {
                lTabTC = new TableCell();
                lTabTC.CssClass = "forbid";
                lTabTC.Text = i.ToString();
                lTabTR.Controls.Add(lTabTC);
            }
            lTabTC = new TableCell();
            lTabTC.CssClass = "forbid";
            lTabTC.Width = Unit.Pixel(40);
            ARxButtonHTML lPlhBtnAddCol = new ARxButtonHTML();
            lPlhBtnAddCol.ID = "btnAddCol" + phname;
            lPlhBtnAddCol.ARxText = " + ";
            lPlhBtnAddCol.ARxToolTip = "Dodaj kolumnę";
            lPlhBtnAddCol.ARxOnClick = "addCell('[taID]');".Replace("[taID]",lTab.ID);
            lTabTC.Controls.Add(lPlhBtnAddCol);
            lTabTR.Controls.Add(lTabTC);


            lTab.Rows.Add(lTabTR);
            // Each data cell's tooltip "section_row_col", for example "A_0_3", is the title the
            // drop handler sends as the move target.
            for (int j = 0; j < row; j++)
            {
                lTabTR = new TableRow();
                for (int i = 0; i < col; i++)
                {
                    lTabTC = new TableCell();
                    lTabTC.Wrap = false;
                    lTabTC.ColumnSpan = 1;
                    lTabTC.ToolTip = phname + "_" + j.ToString() + "_" + i.ToString();
                    lTabTR.Controls.Add(lTabTC);
                }
                lTabTC = new TableCell();
                lTabTC.Wrap = false;
                lTabTC.CssClass = "forbid";
                lTabTC.Width = Unit.Pixel(40);

                Label lPlhPlus = new Label();
                lPlhPlus.Text = "+";
                lPlhPlus.Attributes.Add("onmouseover", "disMouseOver(this);");
                lPlhPlus.Attributes.Add("onmouseout", "disMouseOut(this);");
                // The row index passed here is the DOM index, which includes the two header rows.
                // appendRow and deleteRow subtract 2 before sending it.
                lPlhPlus.Attributes.Add("onclick", "appendRow('[tabID]', this.parentNode.parentNode.rowIndex);".Replace("[tabID]", lTab.ID));
                lTabTC.Controls.Add(lPlhPlus);
                lTabTC.Controls.Add(new LiteralControl("&nbsp;"));

                Label lPlhLess = new Label();
                lPlhLess.Text = "-";
                lPlhLess.Attributes.Add("onmouseover", "disMouseOver(this);");
                lPlhLess.Attributes.Add("onmouseout", "disMouseOut(this);");
                lPlhLess.Attributes.Add("onclick", "deleteRow('[tabID]', this.parentNode.parentNode.rowIndex);".Replace("[tabID]", lTab.ID));
                lTabTC.Controls.Add(lPlhLess);
                lTabTR.Controls.Add(lTabTC);

                lTab.Rows.Add(lTabTR);
            }

            ph.Controls.Add(lTab);

            ARxButtonHTML lPlhBtnAddRow = new ARxButtonHTML();
            lPlhBtnAddRow.ID = "btnAddRow" + phname;
            lPlhBtnAddRow.ARxText = " + ";
            lPlhBtnAddRow.ARxToolTip = "Dodaj wiersz do sekcji " + phname;
            // The current DOM row count, header rows included, is passed to the client addRow. No
            // server callback is sent from this button.
            lPlhBtnAddRow.ARxOnClick = "addRow('" + lTab.ID + "', document.getElementById('" + lTab.ID + "').rows.length.toString());";
            ph.Controls.Add(lPlhBtnAddRow);
        }

        /// <summary>
        /// Places every field as a draggable panel in its section's grid. A missing group counts as
        /// C. Stored row and column numbers are 1-based, with 0 read as 1. The grid must already
        /// have been built by load with enough rows and columns for each stored position.
        /// </summary>
        private void read()
        {
            Table lTab;
            ARxButtonHTML lBtnExpand = new ARxButtonHTML();
            for (int i = 0; i < myObject.myConfigure.Fields.Length; i++)
            {
                dtVS_FormFields lFld = myObject.myConfigure.Fields[i];
                // "C" has no case of its own, so a null group, an empty group, "C" and any
                // unlisted group all land in the default branch.
                switch (lFld.F_PanelGroup != null ? lFld.F_PanelGroup : "C")
                {
                    case "0":
                        lTab = (Table)ph0.FindControl("tab" + lFld.F_PanelGroup);
                        lBtnExpand = (ARxButtonHTML)ph0.FindControl("btnHide" + lFld.F_PanelGroup);
                        break;
                    case "02":
                        lTab = (Table)ph02.FindControl("tab" + lFld.F_PanelGroup);
                        lBtnExpand = (ARxButtonHTML)ph02.FindControl("btnHide" + lFld.F_PanelGroup);
                        break;
                    case "A":
                        lTab = (Table)phA.FindControl("tab" + lFld.F_PanelGroup);
                        lBtnExpand = (ARxButtonHTML)phA.FindControl("btnHide" + lFld.F_PanelGroup);
                        break;
                    case "A1":
                        lTab = (Table)phA1.FindControl("tab" + lFld.F_PanelGroup);
                        lBtnExpand = (ARxButtonHTML)phA1.FindControl("btnHide" + lFld.F_PanelGroup);
                        break;
                    case "F":
                        lTab = (Table)phF.FindControl("tab" + lFld.F_PanelGroup);
                        lBtnExpand = (ARxButtonHTML)phF.FindControl("btnHide" + lFld.F_PanelGroup);
                        break;
                    case "A2":
                        lTab = (Table)phA2.FindControl("tab" + lFld.F_PanelGroup);
                        lBtnExpand = (ARxButtonHTML)phA2.FindControl("btnHide" + lFld.F_PanelGroup);
                        break;
                    case "A3":
                        lTab = (Table)phA3.FindControl("tab" + lFld.F_PanelGroup);
                        lBtnExpand = (ARxButtonHTML)phA3.FindControl("btnHide" + lFld.F_PanelGroup);
                        break;
                    case "B":
                        lTab = (Table)phB.FindControl("tab" + lFld.F_PanelGroup);
                        lBtnExpand = (ARxButtonHTML)phB.FindControl("btnHide" + lFld.F_PanelGroup);
                        break;
                    case "D":
                        lTab = (Table)phD.FindControl("tab" + lFld.F_PanelGroup);
                        lBtnExpand = (ARxButtonHTML)phD.FindControl("btnHide" + lFld.F_PanelGroup);
                        break;
                    case "D2":
                        lTab = (Table)phD2.FindControl("tab" + lFld.F_PanelGroup);
                        lBtnExpand = (ARxButtonHTML)phD2.FindControl("btnHide" + lFld.F_PanelGroup);
                        break;
                    case "E":
                        lTab = (Table)phE.FindControl("tab" + lFld.F_PanelGroup);
                        lBtnExpand = (ARxButtonHTML)phE.FindControl("btnHide" + lFld.F_PanelGroup);
                        break;
                    case "E2":
                        lTab = (Table)phE2.FindControl("tab" + lFld.F_PanelGroup);
                        lBtnExpand = (ARxButtonHTML)phE2.FindControl("btnHide" + lFld.F_PanelGroup);
                        break;
                    case "C2":
                        lTab = (Table)phC2.FindControl("tab" + lFld.F_PanelGroup);
                        lBtnExpand = (ARxButtonHTML)phC2.FindControl("btnHide" + lFld.F_PanelGroup);
                        break;
                    case "Z":
                        lTab = (Table)phZ.FindControl("tab" + lFld.F_PanelGroup);
                        lBtnExpand = (ARxButtonHTML)phZ.FindControl("btnHide" + lFld.F_PanelGroup);
                        break;
                    default:
                        lTab = (Table)phC.FindControl("tabC");
                        lBtnExpand = (ARxButtonHTML)phC.FindControl("btnHideC");
                        break;
                }

                // Any section that receives a field is shown, and its button text switches to the
                // collapse wording.
                lTab.Style["display"] = "block";
                lBtnExpand.ARxText = "Zwiń sekcję (" + (lFld.F_PanelGroup != null ? lFld.F_PanelGroup : "C") + ")";
                // Example: F_NoRow 3 and F_NoColumn 2 give Rows[4].Cells[1], since the row gets 2
                // added for the header rows.
                int lCol = (lFld.F_NoColumn == 0 ? 1 : lFld.F_NoColumn) - 1;
                int lRow = (lFld.F_NoRow == 0 ? 1 : lFld.F_NoRow) - 1;
                lRow = lRow + 2;
                int lColSpan = lFld.F_NoColspan == 0 ? 1 : lFld.F_NoColspan;

                // The panel ID is the field ID. The drop handler sends it as the moved object, and
                // the ntx box ID is built from it.
                Panel lPnl = new Panel();
                lPnl.CssClass = "drag t1";
                lPnl.ID = lFld.F_FieldID;
                // Four lines split by \r\n. The client changeVal rewrites this tooltip by line
                // position, so the order must stay as is.
                lPnl.ToolTip = "[" + lFld.F_ControlType + "]\r\n" + Shareds.RemoveHtmlTags(lFld.F_Caption) + "\r\nWidoczny:" + lFld.F_Visible + "\r\nNoUsed:" + lFld.F_NotUse;

                Label lLab = new Label();
                lLab.Font.Size = FontUnit.Parse("7pt");
                lLab.Text = lFld.F_FieldID;
                lPnl.Controls.Add(lLab);

                lLab = new Label();
                lLab.Text = "<br />";
                lPnl.Controls.Add(lLab);

                switch (ViewType)
                {
                    case 0:
                        ARxTextBox lTbx = new ARxTextBox();
                        // The "ntx" prefix plus field ID is the ID the client script looks up to
                        // update a control's span box.
                        lTbx.ID = "ntx" + lFld.F_FieldID;
                        lTbx.Width = Unit.Pixel(20);
                        lTbx.Text = lFld.F_NoColspan.ToString();
                        lTbx.Attributes.Add("onchange", "changeVal('[tabID]', this.parentNode, '[fID]', this);".Replace("[tabID]", lTab.ID).Replace("[fID]", lFld.F_FieldID));
                        lPnl.Controls.Add(lTbx);
                        break;
                    case 1:
                        lTbx = new ARxTextBox();
                        lTbx.Width = Unit.Pixel(140);
                        lTbx.Text = lFld.F_Caption;
                        lTbx.Attributes.Add("onchange", "changeVal('[tabID]', this.parentNode, '[fID]', this);".Replace("[tabID]", lTab.ID).Replace("[fID]", lFld.F_FieldID));
                        lPnl.Controls.Add(lTbx);
                        break;
                    case 2:
                        ARxDropDownList lDdl = new ARxDropDownList();
                        lDdl.Width = Unit.Pixel(140);
                        lDdl.EnableViewState = false;
                        lDdl.AutoPostBack = false;
                        // The list is filled by the shared helper before its value is set, so the
                        // field's current type can be selected.
                        Common.doPopulateControlType(ref lDdl, LoginUser);
                        lDdl.ARxValue = lFld.F_ControlType;
                        lDdl.Attributes.Add("onchange", "changeVal('[tabID]', this.parentNode, '[fID]', this);".Replace("[tabID]", lTab.ID).Replace("[fID]", lFld.F_FieldID));
                        lPnl.Controls.Add(lDdl);
                        break;

                }

                // Several fields can share a cell. Each one is appended as another panel.
                lTab.Rows[lRow].Cells[lCol].Controls.Add(lPnl);

                // Widens the cell to the field's span and removes the cells it now covers, working
                // from the rightmost one. Going right to left keeps lCol + j pointing at the
                // intended cell. Removal stops at the first covered cell that already holds a
                // control. Example: span 3 at lCol 1 with current span 1 removes cells 3 then 2.
                if (lColSpan > 1 && lColSpan > lTab.Rows[lRow].Cells[lCol].ColumnSpan)
                {
                    int lCount = lColSpan - lTab.Rows[lRow].Cells[lCol].ColumnSpan;
                    lTab.Rows[lRow].Cells[lCol].ColumnSpan = lColSpan;
                    for (int j = lCount; j > 0; j--)
                    {
                        if (lTab.Rows[lRow].Cells[lCol + j].Controls.Count > 0)
                        {
                            break;
                        }
                        lTab.Rows[lRow].Cells.Remove(lTab.Rows[lRow].Cells[lCol + j]);
                    }
                }

            }

        }

        #endregion

        #region EVENTS SECTION

        /// <summary>
        /// A postback does not rebuild the grids in Page_Load, so this handler rebuilds sections,
        /// grids and panels from the session fields using the new view type.
        /// </summary>
        protected void ddlEditorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            myObject.myConfigure.CalculateRowCol();
            loadSections();
            load();
            read();
        }

        /// <summary>
        /// Returns "" when the name is not one of the loaded sections.
        /// </summary>
        private string getSectionTitle(string vSectionName)
        {
            string tRet = "";
            for (int i = 0; i < sections.Length; i++)
            {
                if (sections[i].sectionName == vSectionName)
                {
                    tRet = sections[i].sectionTitle;
                    break;
                }
            }
            return tRet;
        }

        /// <summary>
        /// Reloads sections first, since on a callback request the array is still empty. It then
        /// changes one title and writes all fifteen back to the form.
        /// </summary>
        private void setSectionTitle(string vSectionName, string vSectionTitle)
        {
            loadSections();

            for (int i = 0; i < sections.Length; i++)
            {
                if (sections[i].sectionName == vSectionName)
                {
                    sections[i].sectionTitle = vSectionTitle;
                    break;
                }
            }

            setMyConfigureSections();
        }

        /// <summary>
        /// Writes every section, empty titles included, as "name=title;", for example
        /// "0=;02=;A=Header;...". loadSections parses this format back. The change stays in session
        /// until save.
        /// </summary>
        private void setMyConfigureSections()
        {
            myObject.myConfigure.Form.F_SectionName = "";
            for (int i = 0; i < sections.Length; i++)
            {
                myObject.myConfigure.Form.F_SectionName += sections[i].sectionName + "=" + sections[i].sectionTitle + ";";
            }
        }

        #region INTERFACE IMPLEMENTATION SECTION

        public string GetCallbackResult()
        {
            return callbackStr;
        }

        /// <summary>
        /// The text before the first '$' chooses the handler, and the text between the first and
        /// second '$' is its argument. An unknown verb does nothing and the reply stays empty.
        /// </summary>
        public void RaiseCallbackEvent(string eventArgument)
        {
            string lFunc = eventArgument.Split('$')[0];
            switch (lFunc)
            {
                case "movectrl":
                    moveControl(eventArgument.Split('$')[1]);
                    break;
                case "addrow":
                    addRow(eventArgument.Split('$')[1]);
                    break;
                case "delrow":
                    deleteRow(eventArgument.Split('$')[1]);
                    break;
                case "save":
                    save(eventArgument.Split('$')[1]);
                    break;
                case "value":
                    changeVal(eventArgument.Split('$')[1]);
                    break;
                case "saveSectionName":
                    saveSectionName(eventArgument.Split('$')[1]);
                    break;
                case "movectrls":
                    moveControls(eventArgument.Split('$')[1]);
                    break;

            }
        }

        /// <summary>
        /// The first part of the argument is the target cell title ("section_row_col", zero-based),
        /// and the second is the field ID. Example: "A_2_0;FLD1" moves field FLD1 to group A, row
        /// 3, column 1. The reply text describes the old and new positions. An unknown field ID
        /// changes nothing, but CalculateRowCol is still called.
        /// </summary>
        private void moveControl(string eventArgument)
        {
            string lSrcCtrl = eventArgument.Split(';')[0];
            string lDestCtrl = eventArgument.Split(';')[1];

            dtVS_FormFields lFld = myObject.getField(lDestCtrl);
            if (lFld != null)
            {
                callbackStr = "Przeniesiono kontrolkę z " + (lFld.F_PanelGroup == "" || lFld.F_PanelGroup == null ? "C" : lFld.F_PanelGroup) + "_" + (lFld.F_NoRow - 1) + "_" + (lFld.F_NoColumn - 1);
                lFld.F_PanelGroup = lSrcCtrl.Split('_')[0];
                lFld.F_NoRow = int.Parse(lSrcCtrl.Split('_')[1]) + 1;
                lFld.F_NoColumn = int.Parse(lSrcCtrl.Split('_')[2]) + 1;
                callbackStr += " do " + lFld.F_PanelGroup + ", Wiersz: " + lFld.F_NoRow + ", Kolumna: " + lFld.F_NoColumn;
            }

            myObject.myConfigure.CalculateRowCol();
        }

        /// <summary>
        /// Appends every field of the source section below the destination's lowest used row, so
        /// the two blocks do not overlap. Example: destination rows go up to 4, so a source field
        /// on row 2 moves to row 6. An empty destination leaves rows unchanged, with 0 becoming 1.
        /// Groups are compared as stored, so a null group matches neither name. The reply
        /// "movectrls$max;src;dest" goes back to the client.
        /// </summary>
        private void moveControls(string eventArgument)
        {
            string lSrcPnl = eventArgument.Split(';')[0];
            string lDestPnl = eventArgument.Split(';')[1];

            int lDestMaxRow = 0;
            foreach (dtVS_FormFields lFld in myObject.myConfigure.Fields)
            {
                if (lFld.F_PanelGroup == lDestPnl)
                {
                    if (lDestMaxRow < (lFld.F_NoRow == 0 ? 1 : lFld.F_NoRow))
                    {
                        lDestMaxRow = (lFld.F_NoRow == 0 ? 1 : lFld.F_NoRow);
                    }
                }
            }

            foreach (dtVS_FormFields lFld in myObject.myConfigure.Fields)
            {
                if (lFld.F_PanelGroup == lSrcPnl)
                {
                    lFld.F_NoRow = (lFld.F_NoRow == 0 ? 1 : lFld.F_NoRow) + lDestMaxRow;
                    lFld.F_PanelGroup = lDestPnl;
                }
            }

            myObject.myConfigure.CalculateRowCol();

            callbackStr = "movectrls$" + lDestMaxRow.ToString() + ";" + lSrcPnl + ";" + lDestPnl;

        }

        /// <summary>
        /// The row number arrives zero-based and becomes 1-based. Fields in that section at or
        /// below the new row move down one. A null or empty group counts as C.
        /// </summary>
        private void addRow(string eventArgument)
        {
            int lRow = int.Parse(eventArgument.Split(';')[1]) + 1;
            string lPg = eventArgument.Split(';')[0];

            // Example: argument "C;3" gives row 4. Fields in C on rows 4 and 6 move to 5 and 7,
            // while row 3 stays.
            foreach (dtVS_FormFields lFld in myObject.myConfigure.Fields)
            {
                if (lFld.F_NoRow >= lRow)
                {
                    if ((string.IsNullOrEmpty(lFld.F_PanelGroup) ? "C" : lFld.F_PanelGroup) == lPg)
                    {
                        lFld.F_NoRow = lFld.F_NoRow + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors addRow: the row becomes 1-based and every field of that section at or below it
        /// moves up one. Example: "A;2" gives row 3, so a field on row 5 goes to 4. The client
        /// sends this only after finding the row empty.
        /// </summary>
        private void deleteRow(string eventArgument)
        {
            int lRow = int.Parse(eventArgument.Split(';')[1]) + 1;
            string lPg = eventArgument.Split(';')[0];

            foreach (dtVS_FormFields lFld in myObject.myConfigure.Fields)
            {
                if (lFld.F_NoRow >= lRow)
                {
                    if ((string.IsNullOrEmpty(lFld.F_PanelGroup) ? "C" : lFld.F_PanelGroup) == lPg)
                    {
                        lFld.F_NoRow = lFld.F_NoRow - 1;
                    }
                }
            }
           
        }

        /// <summary>
        /// Writes the form and then each field to the database. The session copy is cleared only
        /// after all updates succeed. If one update throws, earlier updates stay written, the
        /// session copy is kept and the error text is returned with the stmt$ prefix.
        /// </summary>
        private void save(string eventArgument)
        {
            try
            {
                dtVS_Forms lFrm = myObject.myConfigure.Form;
                lFrm.DB_Update();
                foreach (dtVS_FormFields lFld in myObject.myConfigure.Fields)
                {
                    lFld.DB_Update();
                }
                myObject = null; //czyszczu by odświeżyć dane
                callbackStr = "stmt$Dane zapisano " + DateTime.Now.ToLongTimeString();
                // Argument "1" comes from save(1) on the client and replaces the status text with
                // a close instruction.
                if (eventArgument == "1")
                {
                    callbackStr = "close$1";
                }
            }
            catch (Exception ex)
            {
                callbackStr = "stmt$Wystapil blad: " + ex.Message;
            }
        }

        /// <summary>
        /// The argument is "section;title", for example "A;Header". Text after a second ';' in the
        /// title is not kept.
        /// </summary>
        private void saveSectionName(string eventArgument)
        {
            string lSection = eventArgument.Split(';')[0];
            string lValue = eventArgument.Split(';')[1];
            setSectionTitle(lSection, lValue);
        }

        /// <summary>
        /// The argument is "kind;fieldID;value". For colspan an empty value is stored as 0. An
        /// optional fourth part lists more field IDs split by '|'. Every piece except the last gets
        /// the same span and this field's column. Changes stay in session until save.
        /// </summary>
        private void changeVal(string eventArgument)
        {
            string lType = eventArgument.Split(';')[0];
            string lID = eventArgument.Split(';')[1];
            string lVal = eventArgument.Split(';')[2];
            dtVS_FormFields lFld = myObject.getField(lID);
            switch (lType)
            {
                case "colspan":
                    int lValue = lVal == "" ? 0 : int.Parse(lVal);
                    if (eventArgument.Split(';').Length > 3)
                    {
                        string lSrc = eventArgument.Split(';')[3];
                        string[] lSrcCtrl = lSrc.Split('|');
                        for (int i = 0; i < lSrcCtrl.Length - 1; i++)
                        {
                            dtVS_FormFields lFldLoop = myObject.getField(lSrcCtrl[i]);
                            if (lFldLoop != null)
                            {
                                lFldLoop.F_NoColspan = lValue;
                                lFldLoop.F_NoColumn = lFld.F_NoColumn;
                            }
                        }
                    }
                    lFld.F_NoColspan = lValue;
                    break;
                case "caption":
                    lFld.F_Caption = lVal;
                    break;
                case "ctrltype":
                    lFld.F_ControlType = lVal;
                    break;
            }
        }


        #endregion

        #endregion
    }
}
