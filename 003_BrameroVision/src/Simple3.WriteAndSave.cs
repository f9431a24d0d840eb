/*
 * Moves values in both directions between configured form fields and the web controls that show
 * them. Each control is found by a three-letter prefix plus the trimmed field ID. doReadFilters
 * fills the filter controls from field values, applying per-field visibility, read-only and
 * required overrides. For calculated and dependent-list fields it runs the field's SQL with
 * parameters from CreateParameters. doWrite and doWriteFilter copy control values back into the
 * ToWrite and Filters fields, and doReadError shows error text in labels. doSave, doDelete and
 * doClear call myObject's save, delete or reset, then reload rights, re-read the form and reload
 * the dataset, tree and grid; doBindGrid binds the "List" table to the grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Web.UI.WebControls;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using Bramero.Base.Controls.Support;
using Bramero.Base.Controls;
using Bramero.Base.Configuration;
using Bramero.Tools.DataAccess;
using AjaxControlToolkit;
using Configure = Bramero.Base.Configuration.Configure;

namespace Bramero.Vision {
    public partial class Simple3 : VisionBaseControl, ISimple {

        #region Private Form
        /// <summary>
        /// Returns false at once when isPopUp is set, touching no control; otherwise walks the
        /// filter fields and returns true. Fields with F_Visible false are skipped. A failing SQL
        /// lookup is logged in myObject.Error and the loop goes on with the next field.
        /// </summary>
        private bool doReadFilters() {
            if (isPopUp) {
                return false;
            }
                        
            // Control IDs are the prefix for the control type plus the trimmed field ID: a Number
            // field with ID " Price " is looked up as "ntxPrice".
            foreach (dtVS_FormFields field in myObject.myConfigure.Filters) {
                if (field.F_Visible) {
                    // The caption label "lbl" + ID may be absent. Every branch checks it for null
                    // before copying the control's Visible state to it.
                    Label lbl = (Label)FindControl("lbl" + field.F_FieldID.Trim());

                    // The Custom* overrides use -1 for "not set". Any larger value applies, with 0
                    // meaning false and any other value true: CustomVisible 0 hides the control
                    // and its caption, while 1 or 2 shows both.
                    switch (field.F_ControlType_) {
                        case dtVS_FormFields.eControlType.File:
                        case dtVS_FormFields.eControlType.HTML:
                        case dtVS_FormFields.eControlType.Undefining:
                        case dtVS_FormFields.eControlType.Warning:
                            // File, HTML, Undefining and Warning fields have nothing to display in
                            // filter mode, so they are passed over.
                            break;
                        case dtVS_FormFields.eControlType.Lebel:
                            ARxLabel lbb = (ARxLabel)FindControl("lbb" + field.F_FieldID.Trim());
                            if (lbb == null) {
                                // continue goes straight to the next field, skipping the rest of
                                // this field's handling.
                                continue;
                            }
                            if (field.CustomVisible > -1) {
                                lbb.Visible = field.CustomVisible == 0 ? false : true;
                                if (lbl != null) {
                                    lbl.Visible = lbb.Visible;
                                }
                            }
                            // A database field shows its stored value. Any other label shows the
                            // F_ControlSource text itself as fixed content.
                            if (field.IsDBField) {
                                lbb.ARxValue = field.Value;
                            }
                            else {
                                lbb.ARxValue = field.F_ControlSource;
                            }
                            break;
                        case dtVS_FormFields.eControlType.String:
                            ARxTextBox lbt = (ARxTextBox)FindControl("lbt" + field.F_FieldID.Trim());
                            // setControlInRead is called before the null check, so it is passed
                            // lbt even when no control was found. The value assignment below only
                            // runs for a found control.
                            setControlInRead(lbt, lbl, field);
                            if (lbt == null) {
                                continue;
                            }
                            if (field.IsDBField) {
                                lbt.ARxValue = field.Value;
                            }
                            else {
                                lbt.ARxValue = field.F_ControlSource;
                            }
                            // ARxReadOnly is set last, so a string filter box is read-only after
                            // this whatever setControlInRead did.
                            lbt.ARxReadOnly = true;
                            break;
                        case dtVS_FormFields.eControlType.Calculated:
                            ARxLabel lbc = (ARxLabel)FindControl("lbc" + field.F_FieldID.Trim());
                            if (lbc == null) {
                                continue;
                            }
                            if (field.CustomVisible > -1) {
                                lbc.Visible = field.CustomVisible == 0 ? false : true;
                                if (lbl != null) {
                                    lbl.Visible = lbc.Visible;
                                }
                            }
                            // For a calculated field, F_ControlSource holds an SQL expression. It
                            // is wrapped as a one-column query, so a source of "GETDATE()" runs as
                            // "SELECT (GETDATE()) as x". An empty source leaves the label text as
                            // it was.
                            if (field.F_ControlSource != "") {
                                try {
                                    SqlParameter[] myParms = CreateParameters();
                                    // In debug mode the parameters and SQL are recorded by the
                                    // Tracer under the control ID plus "_ReLoad", before the query
                                    // runs.
                                    if (myObject.myConfigure.InDebug) {
                                        myObject.Tracer.Add(myParms, field.F_ControlSource, "lbc" + field.F_FieldID.Trim() + "_ReLoad");
                                    }
                                    string ctrlText = "SELECT ("
                                            + (field.F_ControlSource != "" ? field.F_ControlSource : "''")
                                            + ") as x";
                                    // The scalar result is turned into text with ToString. Any
                                    // exception from building, running or converting the query is
                                    // caught below and logged under the field ID plus "_ReLoad",
                                    // and the label keeps its old text.
                                    lbc.Text = SqlHelper.ExecuteScalar(Configure.ConnectionStringMSSQL, CommandType.Text, ctrlText, myParms).ToString();
                                }
                                catch (Exception ex) {
                                    myObject.Error.Add(ex, field.F_FieldID.Trim() + "_ReLoad");
                                }
                            }
                            break;
                        case dtVS_FormFields.eControlType.Text:
                            ARxTextBox txt = (ARxTextBox)FindControl("txt" + field.F_FieldID.Trim());
                            setControlInRead(txt, lbl, field);
                            break;
                        case dtVS_FormFields.eControlType.Number:
                            ARxNumericBox ntx = (ARxNumericBox)FindControl("ntx" + field.F_FieldID.Trim());
                            setControlInRead(ntx, lbl, field);
                            break;
                        case dtVS_FormFields.eControlType.CalendarControl:
                            ARxDateEdit dtx = (ARxDateEdit)FindControl("dtx" + field.F_FieldID.Trim());
                            setControlInRead(dtx, lbl, field);
                            break;
                        case dtVS_FormFields.eControlType.CalendarExtender:
                            ARxDateEditStd dts = (ARxDateEditStd)FindControl("dts" + field.F_FieldID.Trim());
                            // The background is reset to Color.Empty first, so a colour set on an
                            // earlier pass does not carry over. F_ReadOnly is the baseline before
                            // the overrides.
                            dts.BackColor = Color.Empty;
                            dts.ReadOnly = field.F_ReadOnly;
                            if (field.CustomVisible > -1) {
                                dts.Visible = field.CustomVisible == 0 ? false : true;
                                if (lbl != null) {
                                    lbl.Visible = dts.Visible;
                                }
                            }
                            // Whenever CustomReadOnly is set, even to 0, the read-only colour is
                            // applied. If CustomRequire is also set, the require colour is
                            // assigned afterwards and wins.
                            if (field.CustomReadOnly > -1) {
                                dts.ReadOnly = field.CustomReadOnly == 0 ? false : true;
                                // The colour comes from an HTML colour string in the settings,
                                // such as "#EEEEEE", parsed by ColorTranslator.FromHtml.
                                dts.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                            }
                            if (field.CustomRequire > -1) {
                                dts.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                            }
                            dts.ARxValue = field.Value;
                            break;
                        case dtVS_FormFields.eControlType.ComboList:
                            ARxDropDownList ddl = (ARxDropDownList)FindControl("ddl" + field.F_FieldID.Trim());
                            if (ddl == null) {
                                continue;
                            }
                            // F_ReadOnly sets the baseline, and the overrides below can replace
                            // it. The value is assigned last, so it picks from the items the list
                            // already holds.
                            ddl.ARxReadOnly = field.F_ReadOnly;
                            if (field.CustomVisible > -1) {
                                ddl.Visible = field.CustomVisible == 0 ? false : true;
                                if (lbl != null) {
                                    lbl.Visible = ddl.Visible;
                                }
                            }
                            if (field.CustomReadOnly > -1) {
                                ddl.ARxReadOnly = field.CustomReadOnly == 0 ? false : true;
                            }
                            if (field.CustomRequire > -1) {
                                ddl.ARxRequire = field.CustomRequire == 0 ? false : true;
                            }
                            ddl.ARxValue = field.Value;
                            break;
                        case dtVS_FormFields.eControlType.ComboListDepended:
                            ARxDropDownList ddd = (ARxDropDownList)FindControl("ddd" + field.F_FieldID.Trim());
                            if (ddd == null) {
                                continue;
                            }
                            ddd.ARxReadOnly = field.F_ReadOnly;
                            if (field.CustomVisible > -1) {
                                ddd.Visible = field.CustomVisible == 0 ? false : true;
                                if (lbl != null) {
                                    lbl.Visible = ddd.Visible;
                                }
                            }
                            if (field.CustomReadOnly > -1) {
                                ddd.ARxReadOnly = field.CustomReadOnly == 0 ? false : true;
                            }
                            if (field.CustomRequire > -1) {
                                ddd.ARxRequire = field.CustomRequire == 0 ? false : true;
                            }
                            // The dependent list is rebuilt from the F_ControlSource query on each
                            // read. With an empty source the existing items stay.
                            if (field.F_ControlSource != "") {
                                DataSet dsData = new DataSet();
                                try {
                                    SqlParameter[] myParms = CreateParameters();
                                    if (myObject.myConfigure.InDebug) {
                                        myObject.Tracer.Add(myParms, field.F_ControlSource, field.F_FieldID.Trim() + "_ReLoadList");
                                    }
                                    Bramero.Tools.DataAccess.SqlHelper.FillDataset(
                                        Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, field.F_ControlSource,
                                        dsData, new string[] { "t" }, myParms);
                                    ddd.DataSource = dsData.Tables[0];
                                    ddd.Items.Clear();
                                    // The first item is the localized "select a value" prompt with
                                    // an empty value, so having no choice maps to "".
                                    ddd.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.Select_Value), ""));
                                    foreach (DataRow myRow in dsData.Tables[0].Rows) {
                                        // A row with two or more columns uses column 1 as the text
                                        // and column 0 as the value: a row (5, "Red") gives text
                                        // "Red" and value "5". A single-column row uses column 0
                                        // for both.
                                        if (myRow.ItemArray.Length > 1) {
                                            ddd.Items.Add(new ListItem(myRow[1].ToString(), myRow[0].ToString()));
                                        }
                                        else {
                                            ddd.Items.Add(new ListItem(myRow[0].ToString(), myRow[0].ToString()));
                                        }
                                    }
                                }
                                catch (Exception ex) {
                                    // A failed query is logged under the field ID plus
                                    // "_ReLoadList". Execution then goes on to assign the field
                                    // value to the list.
                                    myObject.Error.Add(ex, field.F_FieldID.Trim() + "_ReLoadList");
                                }
                            }
                            // The value is assigned after the items are rebuilt, so it can match
                            // one of the new items.
                            ddd.ARxValue = field.Value;
                            break;
                        case dtVS_FormFields.eControlType.CheckBoxList:
                            ARxCheckBoxList chl = (ARxCheckBoxList)FindControl("chl" + field.F_FieldID.Trim());
                            if (chl == null) {
                                continue;
                            }
                            chl.ARxReadOnly = field.F_ReadOnly;
                            if (field.CustomVisible > -1) {
                                chl.Visible = field.CustomVisible == 0 ? false : true;
                                if (lbl != null) {
                                    lbl.Visible = chl.Visible;
                                }
                            }
                            if (field.CustomReadOnly > -1) {
                                chl.ARxReadOnly = field.CustomReadOnly == 0 ? false : true;
                            }
                            if (field.CustomRequire > -1) {
                                chl.ARxRequire = field.CustomRequire == 0 ? false : true;
                            }
                            // The checkbox list is filled the same way as the dependent list, but
                            // without a prompt item, since having no box ticked already means no
                            // choice.
                            if (field.F_ControlSource != "") {
                                DataSet dsData = new DataSet();
                                try {
                                    SqlParameter[] myParms = CreateParameters();
                                    if (myObject.myConfigure.InDebug) {
                                        myObject.Tracer.Add(myParms, field.F_ControlSource, field.F_FieldID.Trim() + "_ReLoadList");
                                    }
                                    Bramero.Tools.DataAccess.SqlHelper.FillDataset(
                                        Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, field.F_ControlSource,
                                        dsData, new string[] { "t" }, myParms);
                                    chl.DataSource = dsData.Tables[0];
                                    chl.Items.Clear();
                                    foreach (DataRow myRow in dsData.Tables[0].Rows) {
                                        if (myRow.ItemArray.Length > 1) {
                                            chl.Items.Add(new ListItem(myRow[1].ToString(), myRow[0].ToString()));
                                        }
                                        else {
                                            chl.Items.Add(new ListItem(myRow[0].ToString(), myRow[0].ToString()));
                                        }
                                    }
                                }
                                catch (Exception ex) {
                                    myObject.Error.Add(ex, field.F_FieldID.Trim() + "_ReLoadList");
                                }
                            }
                            chl.ARxValue = field.Value;
                            // When myObject has no current row (IsRow false), the list is forced
                            // read-only after its value is set, whatever the overrides above gave.
                            if (!myObject.IsRow) {
                                chl.ReadOnly = true;
                            }
                            break;
                        case dtVS_FormFields.eControlType.PopUp:
                            ARxTextBoxPopup pup = (ARxTextBoxPopup)FindControl("pup" + field.F_FieldID.Trim());
                            setControlInRead(pup, lbl, field);
                            break;
                        case dtVS_FormFields.eControlType.MultiText:
                            ARxTextMulti mtx = (ARxTextMulti)FindControl("mtx" + field.F_FieldID.Trim());
                            setControlInRead(mtx, lbl, field);
                            break;
                        case dtVS_FormFields.eControlType.CheckBox:
                            ARxCheckBox chk = (ARxCheckBox)FindControl("chk" + field.F_FieldID.Trim());
                            setControlInRead(chk, lbl, field);
                            break;
                        case dtVS_FormFields.eControlType.EDitor:
                            FredCK.FCKeditorV2.FCKeditor wrd = (FredCK.FCKeditorV2.FCKeditor)FindControl("wrd" + field.F_FieldID.Trim());
                            if (wrd == null) {
                                continue;
                            }
                            if (field.CustomVisible > -1) {
                                wrd.Visible = field.CustomVisible == 0 ? false : true;
                                if (lbl != null) {
                                    lbl.Visible = wrd.Visible;
                                }
                            }
                            // null and DBNull both become an empty string. Any other value is
                            // shown through ToString.
                            wrd.Value = (field.Value == null || field.Value == DBNull.Value) ? "" : field.Value.ToString();
                            break;
                        case dtVS_FormFields.eControlType.FileBrowse:
                            ARxFile fib = (ARxFile)FindControl("fib" + field.F_FieldID.Trim());
                            if (fib == null) {
                                continue;
                            }
                            // The background is reset first. The read-only colour is applied
                            // whenever CustomReadOnly is set, as for the date control.
                            fib.BackColor = Color.Empty;
                            if (field.CustomVisible > -1) {
                                fib.Visible = field.CustomVisible == 0 ? false : true;
                                if (lbl != null) {
                                    lbl.Visible = fib.Visible;
                                }
                            }
                            if (field.CustomReadOnly > -1) {
                                fib.ARxReadOnly = field.CustomReadOnly == 0 ? false : true;
                                fib.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                            }
                            fib.ARxValue = field.Value;
                            break;
                        case dtVS_FormFields.eControlType.HideField:
                            ARxHiddenField htx = (ARxHiddenField)FindControl("htx" + field.F_FieldID.Trim());
                            setControlInRead(htx, lbl, field);
                            // The caption of a hidden field is always hidden when present. When it
                            // is absent, continue ends this field just as break would.
                            if (lbl == null) {
                                continue;
                            }
                            lbl.Visible = false;
                            break;
                        case dtVS_FormFields.eControlType.Time:
                            ARxMaskBox tme = (ARxMaskBox)FindControl("tme" + field.F_FieldID.Trim());
                            setControlInRead(tme, lbl, field);
                            break;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Writes error text into each visible Lebel field in the Errors set. F_FieldName is used
        /// as a composite format string, with {0} as OperationInfo and {1} as the error message:
        /// "Step {0} failed: {1}" gives "Step Save failed: timeout". Returns true if at least one
        /// label was found. Any exception, including a FormatException from a bad placeholder, is
        /// swallowed, and the result reached so far is returned.
        /// </summary>
        private bool doReadError() {
            bool errorCought = false;
            try {
                foreach (dtVS_FormFields field in myObject.myConfigure.Errors) {
                    if (field.F_Visible) {
                        Label lbl = (Label)FindControl("lbl" + field.F_FieldID.Trim());
                        switch (field.F_ControlType_) {
                            case dtVS_FormFields.eControlType.Lebel:
                                ARxLabel lbb = (ARxLabel)FindControl("lbb" + field.F_FieldID.Trim());
                                if (lbb != null) {
                                    lbb.ARxValue = string.Format(field.F_FieldName, myObject.OperationInfo, myObject.Error.Message);
                                    errorCought = true;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch {
            }
            return errorCought;
        }

        /// <summary>
        /// The reverse of the read pass: copies control values into field.Value for every visible
        /// field in the ToWrite set. Text-like controls go through setControlInWrite, while the
        /// others assign the control's value directly. Field types with no case here, such as
        /// Lebel, String and Calculated, are not written back.
        /// </summary>
        private void doWrite() {
            foreach (dtVS_FormFields field in myObject.myConfigure.ToWrite) {
                if (field.F_Visible) {
                    switch (field.F_ControlType_) {
                        case dtVS_FormFields.eControlType.File:
                        case dtVS_FormFields.eControlType.Warning:
                        case dtVS_FormFields.eControlType.HTML:
                            break;
                        case dtVS_FormFields.eControlType.Text:
                            // Each branch uses the control returned by FindControl with no null
                            // check, so every visible field in this set needs its control on the
                            // page.
                            ARxTextBox txt = (ARxTextBox)FindControl("txt" + field.F_FieldID.Trim());
                            setControlInWrite(txt, field);
                            break;
                        case dtVS_FormFields.eControlType.Number:
                            ARxNumericBox ntx = (ARxNumericBox)FindControl("ntx" + field.F_FieldID.Trim());
                            setControlInWrite(ntx, field);
                            break;
                        case dtVS_FormFields.eControlType.CalendarControl:
                            ARxDateEdit dtx = (ARxDateEdit)FindControl("dtx" + field.F_FieldID.Trim());
                            setControlInWrite(dtx, field);
                            break;
                        case dtVS_FormFields.eControlType.CalendarExtender:
                            ARxDateEditStd dts = (ARxDateEditStd)FindControl("dts" + field.F_FieldID.Trim());
                            field.Value = dts.ARxValue;
                            break;
                        case dtVS_FormFields.eControlType.ComboList:
                            ARxDropDownList ddl = (ARxDropDownList)FindControl("ddl" + field.F_FieldID.Trim());
                            // Both list types are read through Common.ListValue when writing a
                            // record. The filter pass below reads ARxValue directly instead.
                            field.Value = Common.ListValue(ddl);
                            break;
                        case dtVS_FormFields.eControlType.ComboListDepended:
                            ARxDropDownList ddd = (ARxDropDownList)FindControl("ddd" + field.F_FieldID.Trim());
                            field.Value = Common.ListValue(ddd);
                            break;
                        case dtVS_FormFields.eControlType.CheckBoxList:
                            ARxCheckBoxList chl = (ARxCheckBoxList)FindControl("chl" + field.F_FieldID.Trim());
                            field.Value = chl.ARxValue;
                            break;
                        case dtVS_FormFields.eControlType.Undefining:
                            // Undefining fields are written from a control with the "pu2" prefix.
                            // The filter pass skips this type entirely.
                            ARxTextBoxPopup pu2 = (ARxTextBoxPopup)FindControl("pu2" + field.F_FieldID.Trim());
                            setControlInWrite(pu2, field);
                            break;
                        case dtVS_FormFields.eControlType.PopUp:
                            ARxTextBoxPopup pup = (ARxTextBoxPopup)FindControl("pup" + field.F_FieldID.Trim());
                            setControlInWrite(pup, field);
                            break;
                        case dtVS_FormFields.eControlType.MultiText:
                            ARxTextMulti mtx = (ARxTextMulti)FindControl("mtx" + field.F_FieldID.Trim());
                            setControlInWrite(mtx, field);
                            break;
                        case dtVS_FormFields.eControlType.CheckBox:
                            ARxCheckBox chk = (ARxCheckBox)FindControl("chk" + field.F_FieldID.Trim());
                            field.Value = chk.ARxValue;
                            break;
                        case dtVS_FormFields.eControlType.EDitor:
                            FredCK.FCKeditorV2.FCKeditor wrd = (FredCK.FCKeditorV2.FCKeditor)FindControl("wrd" + field.F_FieldID.Trim());
                            field.Value = wrd.Value;
                            break;
                        case dtVS_FormFields.eControlType.FileBrowse:
                            ARxFile fib = (ARxFile)FindControl("fib" + field.F_FieldID.Trim());
                            field.Value = fib.ARxValue;
                            break;
                        case dtVS_FormFields.eControlType.HideField:
                            ARxHiddenField htx = (ARxHiddenField)FindControl("htx" + field.F_FieldID.Trim());
                            field.Value = htx.ARxValue;
                            break;
                        case dtVS_FormFields.eControlType.Time:
                            ARxMaskBox tme = (ARxMaskBox)FindControl("tme" + field.F_FieldID.Trim());
                            setControlInWrite(tme, field);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Same copy from controls into fields, but over the Filters set, for the filter values. As
        /// in doWrite, the controls must exist, and Lebel, String and Calculated filter fields are
        /// not copied back.
        /// </summary>
        private void doWriteFilter() {
            foreach (dtVS_FormFields field in myObject.myConfigure.Filters) {
                if (field.F_Visible) {
                    switch (field.F_ControlType_) {
                        case dtVS_FormFields.eControlType.File:
                        case dtVS_FormFields.eControlType.Warning:
                        case dtVS_FormFields.eControlType.HTML:
                        case dtVS_FormFields.eControlType.Undefining:
                            break;
                        case dtVS_FormFields.eControlType.Text:
                            ARxTextBox txt = (ARxTextBox)FindControl("txt" + field.F_FieldID.Trim());
                            setControlInWrite(txt, field);
                            break;
                        case dtVS_FormFields.eControlType.Number:
                            ARxNumericBox ntx = (ARxNumericBox)FindControl("ntx" + field.F_FieldID.Trim());
                            setControlInWrite(ntx, field);
                            break;
                        case dtVS_FormFields.eControlType.CalendarControl:
                            ARxDateEdit dtx = (ARxDateEdit)FindControl("dtx" + field.F_FieldID.Trim());
                            setControlInWrite(dtx, field);
                            break;
                        case dtVS_FormFields.eControlType.CalendarExtender:
                            ARxDateEditStd dts = (ARxDateEditStd)FindControl("dts" + field.F_FieldID.Trim());
                            field.Value = dts.ARxValue;
                            break;
                        case dtVS_FormFields.eControlType.ComboList:
                            ARxDropDownList ddl = (ARxDropDownList)FindControl("ddl" + field.F_FieldID.Trim());
                            // Filter lists give ARxValue as it stands, without passing through
                            // Common.ListValue.
                            field.Value = ddl.ARxValue;
                            break;
                        case dtVS_FormFields.eControlType.ComboListDepended:
                            ARxDropDownList ddd = (ARxDropDownList)FindControl("ddd" + field.F_FieldID.Trim());
                            field.Value = ddd.ARxValue;
                            break;
                        case dtVS_FormFields.eControlType.CheckBoxList:
                            ARxCheckBoxList chl = (ARxCheckBoxList)FindControl("chl" + field.F_FieldID.Trim());
                            field.Value = chl.ARxValue;
                            break;
                        case dtVS_FormFields.eControlType.PopUp:
                            ARxTextBoxPopup pup = (ARxTextBoxPopup)FindControl("pup" + field.F_FieldID.Trim());
                            setControlInWrite(pup, field);
                            break;
                        case dtVS_FormFields.eControlType.MultiText:
                            ARxTextMulti mtx = (ARxTextMulti)FindControl("mtx" + field.F_FieldID.Trim());
                            setControlInWrite(mtx, field);
                            break;
                        case dtVS_FormFields.eControlType.CheckBox:
                            ARxCheckBox chk = (ARxCheckBox)FindControl("chk" + field.F_FieldID.Trim());
                            field.Value = chk.ARxValue;
                            break;
                        case dtVS_FormFields.eControlType.EDitor:
                            FredCK.FCKeditorV2.FCKeditor wrd = (FredCK.FCKeditorV2.FCKeditor)FindControl("wrd" + field.F_FieldID.Trim());
                            field.Value = wrd.Value;
                            break;
                        case dtVS_FormFields.eControlType.FileBrowse:
                            ARxFile fib = (ARxFile)FindControl("fib" + field.F_FieldID.Trim());
                            field.Value = fib.ARxValue;
                            break;
                        case dtVS_FormFields.eControlType.HideField:
                            ARxHiddenField htx = (ARxHiddenField)FindControl("htx" + field.F_FieldID.Trim());
                            field.Value = htx.ARxValue;
                            break;
                        case dtVS_FormFields.eControlType.Time:
                            ARxMaskBox tme = (ARxMaskBox)FindControl("tme" + field.F_FieldID.Trim());
                            setControlInWrite(tme, field);
                            break;
                    }
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds the control ID from the lower-cased F_ControlType text plus the trimmed field ID,
        /// so a type "TXT" with ID "Name" gives "txtName". Returns null when no control has that ID
        /// or the control does not implement IARxControl.
        /// </summary>
        private IARxControl FindARxControl(dtVS_FormFields f) {
            IARxControl myControl = null;
            object o = FindControl(f.F_ControlType.ToLower() + f.F_FieldID.Trim());
            if (o != null && o is IARxControl) {
                myControl = (IARxControl)o;
            }
            return myControl;
        }

        /// <summary>
        /// With withDefaults true, default values are loaded and IsRow is set, so the form stands
        /// for a row to be filled in. With false, Value and ValueOrg are set to null for every
        /// field that is not a filter, so the filter values survive the clear.
        /// </summary>
        private void doClear(bool withDefaults) {
            if (withDefaults) {
                myObject.LoadDefaults();
                myObject.IsRow = true;
            }
            else {
                foreach (dtVS_FormFields field in myObject.myConfigure.Fields) {
                    if (!withDefaults && !field.F_IsFilter) {
                        field.Value = null;
                        field.ValueOrg = null;
                    }
                }
            }
            // Both paths then reload rights and tab rights before doRead, so the re-read controls
            // reflect the current permissions.
            myObject.LoadRights();
            doLoadTabRights();
            doRead();
        }

        /// <summary>
        /// Returns the result of myObject.Save. The refresh steps below run whether or not the save
        /// succeeded, so the form always shows the state after the attempt.
        /// </summary>
        private bool doSave() {
            bool Res = myObject.Save(this);
            myObject.LoadRights();
            doLoadTabRights();
            doRead();
            // The dataset is reloaded before the tree and grid are set up, since they draw on it.
            // The child views are refreshed last.
            doLoadDataset();
            doInitializeTree();
            doInitializeGrid();
            doRefreshChild();
            return Res;
        }

        /// <summary>
        /// Deletes the current record, then resets the primary key so no key refers to the deleted
        /// row. The dataset, tree and grid are reloaded next.
        /// </summary>
        private void doDelete() {
            myObject.Delete();
            myObject.ResetPK();
            doLoadDataset();
            doInitializeTree();
            doInitializeGrid();
            // doClear(false) empties the non-filter fields, keeping the filters, and also reloads
            // rights and re-reads the form. The child views are refreshed after that.
            doClear(false);
            doRefreshChild();
        }

        #endregion

        /// <summary>
        /// Returns early when myObject, its configuration or its form settings are missing.
        /// </summary>
        private void doBindGrid() {
            if (myObject == null || myObject.myConfigure == null || myObject.myConfigure.Form == null) {
                return;
            }

            // The "List" table is loaded only when the dataset does not hold it yet, so repeated
            // calls reuse the loaded table.
            if (myObject.Dataset.Tables["List"] == null) {
                myObject.LoadGridTable();
            }
            // The grid gets the table as its data source only when the form has F_ShowGrid set.
            // This method assigns the source but does not call a binding method.
            if (myObject.myConfigure.Form.F_ShowGrid && myObject.Dataset.Tables["List"] != null) {
                myGrid2.DataSource = myObject.Dataset.Tables["List"];
            }
            // With SQL paging on, the total row count is passed to the grid whether or not the
            // grid is shown, so paging can count rows beyond the page loaded.
            if (Bramero.Base.Configuration.Configure.AllowSQLPaging) {
                myGrid2.ARxTotalRows = myObject.TotalRows;
            }
        }

    }
}
