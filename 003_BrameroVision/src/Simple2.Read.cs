/*
 * Fills the controls of a configured form with the current record for reading. For each field
 * definition in myObject.myConfigure.Controls, it finds the page control whose ID is a type prefix
 * plus the trimmed field id. It copies in the value, tooltip and read-only, require and visible
 * overrides, and for some types first loads a list, a scalar or repeater rows from SQL Server. A
 * second pass does the same for myObject.myConfigure.Buttons and builds client-side onclick script
 * for report and redirect buttons. Last, the New, Save and Delete buttons, the placeholder panels
 * and the optional grid, tree, timeline and day-pilot controls follow myObject.IsRow and the
 * form-level Custom* settings. Database errors go to myObject.myError, so one failing field does
 * not stop the rest.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Security.Principal;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing.Drawing2D;

using Bramero.Base.Configuration;
using Bramero.Base.BaseClass;
using Bramero.Tools.DataAccess;
using Bramero.Base.Controls;

using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using Configure = Bramero.Base.Configuration.Configure;
using Shareds = Bramero.Base.BaseClass.Shareds;

namespace Bramero.Vision
{
    #region Class Simple2
    public partial class Simple2 : VisionBaseControl, ISimple, System.Web.UI.ICallbackEventHandler
    {
        #region ReadMethod
        /// <summary>
        /// Returns false at once, touching no control, when isPopUp is set. Otherwise it runs four
        /// steps in order: title, grid rights, the field pass, the button pass, and then the
        /// form-level button and panel state. It returns true when all of them finish. Later steps
        /// overwrite what earlier ones set: the per-field table visibility runs after each control
        /// case, and the form-level Custom* overrides run after the IsRow defaults. Reordering
        /// these blocks changes which setting wins.
        /// </summary>
        private bool doRead()
        {
            // Visibility flag. It is reset to false for every field and only the RepeaterTaks and
            // Chart cases assign it, from F_Visible or CustomVisible.
            bool v;
            v = false;
            if (isPopUp)
                return false;
            //Read Title
            doReadTitle();
            // Button Right
            doReadGridRights();
            //Loop Fields Controls and Buttons
            Label hblab;
            // hblab and hpic are looked up again for every field, so a field without a caption
            // label or help image gets null here rather than the previous field's control. Every
            // use below checks for null.
            System.Web.UI.WebControls.Image hpic;
            // Working copies of the tooltip and help tooltip. Dynamic evaluation and the help swap
            // change these locals, not the field definition, so a later read starts again from the
            // configured text.
            string TTdesc;
            string TThdesc;
            // Fields are handled in the order of the Controls collection. Each iteration is
            // independent except for the reused locals declared above.
            foreach (dtVS_FormFields dt in myObject.myConfigure.Controls)
            {
                // Fields flagged F_ExFromWhere are skipped completely. Their control gets no value
                // or tooltip, and their "tab" table keeps whatever visibility it already had.
                if (dt.F_ExFromWhere == true)
                {
                    continue;
                }
                // Cleared here so a Repeater or Chart field never inherits the visibility computed
                // for an earlier field.
                v = false;
                // Start from the configured texts. The dynamic-tooltip and help-swap steps below
                // may replace them before any control receives them.
                TTdesc = dt.F_Tooltip;
                TThdesc = dt.F_TooltipHelp;

                // Control IDs are a fixed prefix plus the trimmed field id, so padded ids still
                // match. For example, F_FieldID "Price  " looks up "hblPrice" for the caption
                // label and "hmgPrice" for the help image.
                hblab = (Label)this.FindControl("hbl" + dt.F_FieldID.Trim());
                hpic = (System.Web.UI.WebControls.Image)this.FindControl("hmg" + dt.F_FieldID.Trim());
                // Check for Dynamic Caption
                if (dt.F_DynCaption > 0)
                {
                    // F_DynCaption picks how the caption text is evaluated. A value of 1 flags the
                    // command as SQL and 2 flags it as script; any other positive value builds a
                    // command with neither flag set. The raw caption goes in param, and after
                    // doPrepareCommand the first entry of param2 is taken as the caption.
                    dtVS_FormFields.sCommand tsCom = new dtVS_FormFields.sCommand();
                    if (dt.F_DynCaption == 2)
                    {
                        tsCom.useScript = true;
                    }
                    if (dt.F_DynCaption == 1)
                    {
                        tsCom.useSQL = true;
                    }
                    tsCom.param = dt.F_Caption;
                    // Passed by ref, so the evaluated output is read back from this same tsCom
                    // variable on the next lines. The false argument is passed the same way for
                    // every caption and tooltip evaluation in this method.
                    doPrepareCommand(ref tsCom, false);
                    if (hblab != null)
                    {
                        // Only the label text changes. The configured F_Caption stays as it was,
                        // so each read evaluates it again.
                        hblab.Text = tsCom.param2[0].ToString();
                    }
                }
                if (dt.F_DynTooltip > 0)
                {
                    // Same evaluation as the caption, using the working tooltip. The result
                    // replaces TTdesc, which the control cases later assign only when F_DynTooltip
                    // is positive or when they hand it to setControlInRead.
                    dtVS_FormFields.sCommand tsCom = new dtVS_FormFields.sCommand();
                    if (dt.F_DynTooltip == 2)
                    {
                        tsCom.useScript = true;
                    }
                    if (dt.F_DynTooltip == 1)
                    {
                        tsCom.useSQL = true;
                    }
                    tsCom.param = TTdesc;
                    doPrepareCommand(ref tsCom, false);
                    TTdesc = tsCom.param2[0].ToString();
                }
                // When help is switched on but no help text is configured, the ordinary tooltip
                // moves to the help image and the control's own tooltip is emptied. Example:
                // F_Tooltip "Customer code", F_TooltipHelp "" and F_TooltipHelpOn true give
                // TThdesc "Customer code" and TTdesc "". This runs after dynamic evaluation, so
                // the evaluated text is what moves.
                if (dt.F_TooltipHelpOn && TThdesc == "")
                {
                    TThdesc = TTdesc;
                    TTdesc = "";
                }
                // Each case looks up the control by its own prefix, and a missing control is
                // tolerated. Several cases pass everything to setControlInRead; the rest apply
                // value, read-only and colours inline. Control types with no case here only get
                // the table visibility handling after the switch.
                switch (dt.F_ControlType_)
                {
                    case dtVS_FormFields.eControlType.Label:
                        // A label shows the record value when the field is bound to a database
                        // column. Otherwise it shows the F_ControlSource text itself. No read-only
                        // or require state applies, and the tooltip is set only for a dynamic
                        // tooltip.
                        ARxLabel lbb = (ARxLabel)this.FindControl("lbb" + dt.F_FieldID.Trim());
                        if (lbb != null)
                        {
                            if (dt.IsDBField)
                            {
                                lbb.ARxValue = dt.Value;
                            }
                            else
                            {
                                lbb.ARxValue = dt.F_ControlSource;
                            }
                            if (dt.F_DynTooltip > 0)
                            {
                                lbb.ToolTip = TTdesc;
                            }
                            if (hpic != null)
                            {
                                hpic.ToolTip = TThdesc;
                            }
                        }
                        break;
                    case dtVS_FormFields.eControlType.TextBoxRO:
                        ARxTextBox lbt = (ARxTextBox)this.FindControl("lbt" + dt.F_FieldID.Trim());
                        // setControlInRead runs first, then the value is assigned again and
                        // ARxReadOnly is forced to true. Whatever read-only state that call chose
                        // is therefore replaced, and this box always ends up read-only.
                        setControlInRead(lbt, hblab, hpic, dt, TTdesc, TThdesc);
                        if (lbt != null)
                        {
                            if (dt.IsDBField)
                            {
                                lbt.ARxValue = dt.Value;
                            }
                            else
                            {
                                lbt.ARxValue = dt.F_ControlSource;
                            }
                            lbt.ARxReadOnly = true;
                            if (hpic != null)
                            {
                                hpic.ToolTip = TThdesc;
                            }
                        }
                        break;
                    case dtVS_FormFields.eControlType.TextBoxROSQL:
                        // Shows a value computed by SQL in the "lbc" label. When F_ControlSource
                        // is empty, no query runs and the label keeps its current text.
                        ARxLabel lb = (ARxLabel)this.FindControl("lbc" + dt.F_FieldID.Trim());
                        if (lb != null)
                        {
                            if (dt.F_ControlSource != "")
                            {
                                string sQuery = "";
                                try
                                {
                                    // With F_ReadOnly set, F_ControlSource is run as a complete
                                    // query. Otherwise it is wrapped as a single expression:
                                    // source "GETDATE()" becomes "SELECT (GETDATE()) as x".
                                    if (dt.F_ReadOnly)
                                    {
                                        sQuery = dt.F_ControlSource;
                                    }
                                    else
                                    {
                                        sQuery = "SELECT (" + ((dt.F_ControlSource != "") ? dt.F_ControlSource : "''") + ") as x";
                                    }
                                    // Parameters are built from the final query text, so they
                                    // match whichever form was chosen above. The trace records the
                                    // parameters, the query and a tag of "lbc" + id + "_ReLoad",
                                    // but only in debug mode.
                                    SqlParameter[] c = CreateParameters(sQuery);
                                    if (myObject.myConfigure.InDebug)
                                    {
                                        myObject.Tracer.Add(c, sQuery, "lbc" + dt.F_FieldID.Trim() + "_ReLoad");
                                    }
                                    // ExecuteScalar returns the first column of the first row, and
                                    // null when there are no rows. In that case the label keeps
                                    // its previous text. A database NULL comes back as DBNull,
                                    // whose ToString gives an empty string.
                                    object objs = (object)SqlHelper.ExecuteScalar(Configure.ConnectionStringMSSQL, CommandType.Text, sQuery, c);
                                    if (objs != null)
                                    {
                                        lb.Text = objs.ToString();
                                    }
                                }
                                catch (Exception e)
                                {
                                    // The error is recorded under the field id plus "_ReLoad" and
                                    // processing continues. The tooltip below is still applied.
                                    myObject.myError.Add(e, dt.F_FieldID.Trim() + "_ReLoad");
                                }
                            }
                            if (dt.F_DynTooltip > 0)
                            {
                                lb.ToolTip = TTdesc;
                            }
                        }
                        break;
                    case dtVS_FormFields.eControlType.TextBox:
                        // Plain input types such as text, numeric, date, drop-down, popup,
                        // multi-line, check box, file, mask and HTML editor take value, state,
                        // tooltip and label handling from setControlInRead alone.
                        ARxTextBox txt = (ARxTextBox)this.FindControl("txt" + dt.F_FieldID.Trim());
                        setControlInRead(txt, hblab, hpic, dt, TTdesc, TThdesc);
                        break;
                    case dtVS_FormFields.eControlType.NumericBox:
                        ARxNumericBox ntx = (ARxNumericBox)this.FindControl("ntx" + dt.F_FieldID.Trim());
                        setControlInRead(ntx, hblab, hpic, dt, TTdesc, TThdesc);
                        break;
                    case dtVS_FormFields.eControlType.DateTimeEdit:
                        ARxDateTimeEdit dtj = (ARxDateTimeEdit)this.FindControl("dtj" + dt.F_FieldID.Trim());
                        setControlInRead(dtj, hblab, hpic, dt, TTdesc, TThdesc);
                        break;
                    case dtVS_FormFields.eControlType.DateEdit:
                        ARxDateEdit dtx = (ARxDateEdit)this.FindControl("dtx" + dt.F_FieldID.Trim());
                        setControlInRead(dtx, hblab, hpic, dt, TTdesc, TThdesc);
                        break;
                    case dtVS_FormFields.eControlType.DateEditStd:
                        // The standard date edit is handled inline instead of through
                        // setControlInRead.
                        ARxDateEditStd dts = (ARxDateEditStd)this.FindControl("dts" + dt.F_FieldID.Trim());
                        if (dts != null)
                        {
                            // Clearing the colour first means a colour set on an earlier read does
                            // not linger when no custom override applies this time.
                            dts.BackColor = Color.Empty;
                            dts.ReadOnly = dt.F_ReadOnly;
                            // A CustomReadOnly above -1 overrides F_ReadOnly: 0 makes the box
                            // editable and any other value read-only. Either way the read-only
                            // background colour is applied.
                            if (dt.CustomReadOnly > -1)
                            {
                                dts.ReadOnly = (dt.CustomReadOnly == 0) ? false : true;
                                // FromHtml parses the configured HTML colour string, such as
                                // "#FFFFE0", into a Color.
                                dts.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                            }
                            // Any CustomRequire above -1 paints the require colour, even when it
                            // is 0. Because it runs after the read-only block, the require colour
                            // wins when both are set.
                            if (dt.CustomRequire > -1)
                            {
                                dts.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                            }
                            dts.ARxValue = dt.Value;
                            // This runs last, so without a current row the box is read-only even
                            // if CustomReadOnly is 0. Example: CustomReadOnly 0 and IsRow false
                            // leave ReadOnly true.
                            if (!myObject.IsRow)
                            {
                                dts.ReadOnly = true;
                            }
                            if (dt.F_DynTooltip > 0)
                            {
                                dts.ToolTip = TTdesc;
                            }
                            if (hpic != null)
                            {
                                hpic.ToolTip = TThdesc;
                            }
                        }
                        break;
                    case dtVS_FormFields.eControlType.DDLookup:
                        ARxDropDownList ddl = (ARxDropDownList)this.FindControl("ddl" + dt.F_FieldID.Trim());
                        // The required validator is found by the same id with "rv" appended. It is
                        // looked up before setControlInRead, but its state is decided afterwards,
                        // so it reflects the list's final Visible, ARxRequire and ARxReadOnly
                        // values.
                        RequiredFieldValidator ddlrev = (RequiredFieldValidator)this.FindControl("ddl" + dt.F_FieldID.Trim() + "rv");
                        setControlInRead(ddl, hblab, hpic, dt, TTdesc, TThdesc);
                        if (ddl != null && ddlrev != null)
                        {
                            // The validator is enabled only when the list is visible, required and
                            // editable. Example: a visible, required but read-only list gets a
                            // disabled validator, so an empty locked list does not fail page
                            // validation.
                            if ((ddl.Visible == true) && (ddl.ARxRequire == true) && (ddl.ARxReadOnly == false))
                            {
                                ddlrev.Enabled = true;
                            }
                            else
                            {
                                ddlrev.Enabled = false;
                            }
                        }
                        break;
                    case dtVS_FormFields.eControlType.DDLookupOI:
                        ARxDropDown d2l = (ARxDropDown)this.FindControl("d2l" + dt.F_FieldID.Trim());
                        setControlInRead(d2l, hblab, hpic, dt, TTdesc, TThdesc);
                        break;
                    case dtVS_FormFields.eControlType.DDDataSet:
                        ARxDropDownList ddd = (ARxDropDownList)this.FindControl("ddd" + dt.F_FieldID.Trim());
                        setControlInRead(ddd, hblab, hpic, dt, TTdesc, TThdesc);
                        // Same validator rule as the lookup list. Both the list and its "rv"
                        // validator must exist before the validator state is touched.
                        RequiredFieldValidator dddrev = (RequiredFieldValidator)this.FindControl("ddd" + dt.F_FieldID.Trim() + "rv");
                        if (ddd != null && dddrev != null)
                        {
                            if ((ddd.Visible == true) && (ddd.ARxRequire == true) && (ddd.ARxReadOnly == false))
                            {
                                dddrev.Enabled = true;
                            }
                            else
                            {
                                dddrev.Enabled = false;
                            }
                        }
                        break;
                    case dtVS_FormFields.eControlType.DDDataSetOI:
                        ARxDropDown d2d = (ARxDropDown)this.FindControl("d2d" + dt.F_FieldID.Trim());
                        setControlInRead(d2d, hblab, hpic, dt, TTdesc, TThdesc);
                        break;
                    case dtVS_FormFields.eControlType.CheckBoxList:
                        // The check box list is handled inline, including loading its items from
                        // SQL.
                        ARxCheckBoxList chl = (ARxCheckBoxList)this.FindControl("chl" + dt.F_FieldID.Trim());
                        if (chl != null)
                        {
                            // Read-only is first set from the filter flag or the presence of a
                            // current row.
                            if (dt.IsFilterField)
                            {
                                chl.ARxReadOnly = false;
                            }
                            else
                            {
                                chl.ARxReadOnly = (!myObject.IsRow);
                            }
                            // The effective read-only state is F_ReadOnly, or CustomReadOnly when
                            // that is above -1 (0 editable, anything else read-only).
                            chl.ARxReadOnly = dt.F_ReadOnly;
                            if (dt.CustomReadOnly > -1)
                            {
                                chl.ARxReadOnly = (dt.CustomReadOnly == 0) ? false : true;
                            }
                            // A CustomRequire above -1 sets the require flag directly: 0 not
                            // required, anything else required.
                            if (dt.CustomRequire > -1)
                            {
                                chl.ARxRequire = (dt.CustomRequire == 0) ? false : true;
                            }
                            if (dt.F_ControlSource != "")
                            {
                                // The items are reloaded on every read when F_ControlSource is
                                // non-empty. Results fill a table named "t", which is then read as
                                // Tables[0].
                                DataSet ds = new DataSet();
                                try
                                {
                                    SqlParameter[] c = CreateParameters(dt.F_ControlSource);
                                    if (myObject.myConfigure.InDebug)
                                    {
                                        myObject.Tracer.Add(c, dt.F_ControlSource, dt.F_FieldID.Trim() + "_ReLoadList");
                                    }
                                    // The trace is tagged with the field id plus "_ReLoadList".
                                    // The parameters come from the list query text.
                                    SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, dt.F_ControlSource, ds, new string[] { "t" }, c);
                                    chl.DataSource = ds.Tables[0];
                                    // Items are cleared before binding, so repeated reads replace
                                    // the list instead of appending to it.
                                    chl.Items.Clear();
                                    // With two or more columns, the first is the value and the
                                    // second the text, and any further columns are ignored.
                                    // Example: "SELECT Id, Name FROM ..." binds value Id and text
                                    // Name. With a single column, the same column serves as both.
                                    // A result with no columns throws, which is logged below.
                                    if (ds.Tables[0].Columns.Count > 1)
                                    {
                                        chl.DataValueField = ds.Tables[0].Columns[0].ColumnName;
                                        chl.DataTextField = ds.Tables[0].Columns[1].ColumnName;
                                    }
                                    else
                                    {
                                        chl.DataValueField = ds.Tables[0].Columns[0].ColumnName;
                                        chl.DataTextField = ds.Tables[0].Columns[0].ColumnName;
                                    }
                                    chl.DataBind();
                                }
                                catch (Exception e)
                                {
                                    myObject.myError.Add(e, dt.F_FieldID.Trim() + "_ReLoadList");
                                }
                            }
                            // The value is applied after binding, so the stored selection can be
                            // matched against the freshly loaded items. It is still applied when
                            // the load failed.
                            chl.ARxValue = dt.Value;
                            if (dt.F_DynTooltip > 0)
                            {
                                chl.ToolTip = TTdesc;
                            }
                            if (hpic != null)
                            {
                                hpic.ToolTip = TThdesc;
                            }
                        }
                        break;
                    case dtVS_FormFields.eControlType.MiniPopup:
                        ARxTextBoxPopup pu2 = (ARxTextBoxPopup)this.FindControl("pu2" + dt.F_FieldID.Trim());
                        setControlInRead(pu2, hblab, hpic, dt, TTdesc, TThdesc);
                        break;
                    case dtVS_FormFields.eControlType.Popup:
                        ARxTextBoxPopup pup = (ARxTextBoxPopup)this.FindControl("pup" + dt.F_FieldID.Trim());
                        setControlInRead(pup, hblab, hpic, dt, TTdesc, TThdesc);
                        break;
                    case dtVS_FormFields.eControlType.TextBoxMulti:
                        ARxTextMulti mtx = (ARxTextMulti)this.FindControl("mtx" + dt.F_FieldID.Trim());
                        setControlInRead(mtx, hblab, hpic, dt, TTdesc, TThdesc);
                        break;
                    case dtVS_FormFields.eControlType.CheckBox:
                        ARxCheckBox chk = (ARxCheckBox)this.FindControl("chk" + dt.F_FieldID.Trim());
                        setControlInRead(chk, hblab, hpic, dt, TTdesc, TThdesc);
                        break;
                    case dtVS_FormFields.eControlType.WORDEDITOR:
                        FredCK.FCKeditorV2.FCKeditor wrd = (FredCK.FCKeditorV2.FCKeditor)this.FindControl("wrd" + dt.F_FieldID.Trim());
                        if (wrd != null)
                        {
                            // null and DBNull both become an empty string for the editor. Any
                            // other value is shown as its ToString text.
                            wrd.Value = ((dt.Value == null || dt.Value == DBNull.Value) ? "" : dt.Value.ToString());
                        }
                        break;
                    case dtVS_FormFields.eControlType.FileUpload:
                        // The "fib" file upload is handled inline.
                        ARxFile fib = (ARxFile)this.FindControl("fib" + dt.F_FieldID.Trim());
                        if (fib != null)
                        {
                            // The background colour is cleared first so only this read's override
                            // shows. Only CustomReadOnly affects its state here; F_ReadOnly and
                            // IsRow are not consulted.
                            fib.BackColor = Color.Empty;
                            if (dt.CustomReadOnly > -1)
                            {
                                fib.ARxReadOnly = (dt.CustomReadOnly == 0) ? false : true;
                                fib.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                            }
                            // The record value, and the tooltips when set, are applied after the
                            // read-only state.
                            fib.ARxValue = dt.Value;
                            if (dt.F_DynTooltip > 0)
                            {
                                fib.ToolTip = TTdesc;
                            }
                            if (hpic != null)
                            {
                                hpic.ToolTip = TThdesc;
                            }
                        }
                        break;
                    case dtVS_FormFields.eControlType.FileUpload2:
                        ARxFile2 fi2 = (ARxFile2)this.FindControl("fi2" + dt.F_FieldID.Trim());
                        setControlInRead(fi2, hblab, hpic, dt, TTdesc, TThdesc);
                        break;
                    case dtVS_FormFields.eControlType.FileUpload3:
                        ARxFile3 fi3 = (ARxFile3)this.FindControl("fi3" + dt.F_FieldID.Trim());
                        setControlInRead(fi3, hblab, hpic, dt, TTdesc, TThdesc);
                        break;
                    case dtVS_FormFields.eControlType.TextBoxHidden:
                        ARxHiddenField htx = (ARxHiddenField)this.FindControl("htx" + dt.F_FieldID.Trim());
                        setControlInRead(htx, hblab, hpic, dt, TTdesc, TThdesc);
                        // The caption of a hidden field is hidden even if setControlInRead showed
                        // it. The table step after the switch hides it again for the same type.
                        if (hblab != null)
                        {
                            hblab.Visible = false;
                        }
                        break;
                    case dtVS_FormFields.eControlType.Time:
                        ARxMaskBox tme = (ARxMaskBox)this.FindControl("tme" + dt.F_FieldID.Trim());
                        setControlInRead(tme, hblab, hpic, dt, TTdesc, TThdesc);
                        break;
                    case dtVS_FormFields.eControlType.RepeaterTaks:
                        // The repeater is shown only when visible and given a source, and its rows
                        // are loaded from SQL.
                        ARxRepeater rpr = (ARxRepeater)this.FindControl("rpr" + dt.F_FieldID.Trim());
                        if (rpr != null)
                        {
                            // CustomVisible above -1 overrides F_Visible: 0 hides the repeater and
                            // any other value shows it.
                            v = dt.F_Visible;
                            if (dt.CustomVisible > -1)
                            {
                                v = (dt.CustomVisible == 0) ? false : true;
                            }
                            if (v)
                            {
                                if (dt.F_ControlSource != "")
                                {
                                    setVisible(rpr);
                                    rpr.Visible = v;
                                    if (hblab != null)
                                    {
                                        hblab.Visible = rpr.Visible;
                                    }
                                    // F_ControlSource is parsed into repeater options. These
                                    // provide the data query in SQLQuery and an optional
                                    // configuration query in SQLQueryConfig.
                                    ARxRepeaterOption lar1 = new ARxRepeaterOption(dt.F_ControlSource);
                                    DataSet ds = new DataSet();
                                    DataSet ds2 = new DataSet();
                                    try
                                    {
                                        // One parameter array, built from the data query text, is
                                        // passed to both queries. The debug traces log
                                        // F_ControlSource rather than the query actually run.
                                        SqlParameter[] c1 = CreateParameters(lar1.SQLQuery);
                                        if (myObject.myConfigure.InDebug)
                                        {
                                            myObject.Tracer.Add(c1, dt.F_ControlSource, "rpr" + dt.F_FieldID.Trim() + "_ReLoad");
                                        }
                                        SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, lar1.SQLQuery, ds, new string[] { "t" }, c1);
                                        // The configuration query has its own try block. If it
                                        // fails, the error is logged under "_ReLoadConfig" and the
                                        // repeater is still configured and bound with the options
                                        // as parsed.
                                        try
                                        {
                                            if (lar1.SQLQueryConfig != "")
                                            {
                                                if (myObject.myConfigure.InDebug)
                                                {
                                                    myObject.Tracer.Add(c1, dt.F_ControlSource, "rpr" + dt.F_FieldID.Trim() + "_ReLoadConfig");
                                                }
                                                SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, lar1.SQLQueryConfig, ds2, new string[] { "t" }, c1);
                                                // The configuration rows are applied to the options
                                                // before rpr.Configure, so they take effect on this
                                                // bind.
                                                lar1.DynamicConfig(ds2.Tables[0]);
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            myObject.myError.Add(e, dt.F_FieldID.Trim() + "_ReLoadConfig");
                                        }
                                        // Configure has to come before DataBind so the options
                                        // shape the bound rows.
                                        rpr.Configure(lar1);
                                        rpr.DataSource = ds.Tables[0];
                                        rpr.DataBind();
                                        rpr.Visible = true;
                                        if (hblab != null)
                                        {
                                            hblab.Visible = rpr.Visible;
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // A failure in the data query or binding is logged under
                                        // "_ReLoad". The repeater's visibility is still set from v
                                        // below.
                                        myObject.myError.Add(e, dt.F_FieldID.Trim() + "_ReLoad");
                                    }
                                }
                            }
                            // The final visibility follows v in every path. A visible repeater
                            // with an empty source, or whose query failed, is shown without rows,
                            // and its caption label follows it.
                            rpr.Visible = v;
                            if (hblab != null)
                            {
                                hblab.Visible = rpr.Visible;
                            }
                        }
                        break;
                    case dtVS_FormFields.eControlType.Chart:
                        // A chart is shown with a data URL and, when visible, a client-side load
                        // call.
                        OpenFlashChart.OpenFlashChartControl cha = (OpenFlashChart.OpenFlashChartControl)this.FindControl("cha" + dt.F_FieldID.Trim());
                        if (cha != null)
                        {
                            // Same visibility rule as the repeater: CustomVisible above -1
                            // overrides F_Visible, with 0 meaning hidden.
                            v = dt.F_Visible;
                            if (dt.CustomVisible > -1)
                            {
                                v = (dt.CustomVisible == 0) ? false : true;
                            }
                            // The data URL carries the form id, wName and the field id. The w part
                            // is a JavaScript fragment that closes and reopens a single-quoted
                            // string, so it only yields the client time when the chart writes
                            // DataFile inside such a string. The server Ticks value also makes
                            // each URL distinct between reads.
                            cha.DataFile = "~/chd.aspx?FID=" + FormID + "&wnp=" + wName + "&FLD=" + dt.F_FieldID + "&w='+(new Date()).getTime()+'&t=" + DateTime.Now.Ticks.ToString();
                            if (v)
                            {
                                setVisible(cha);
                                cha.Visible = v;
                                if (hblab != null)
                                {
                                    hblab.Visible = cha.Visible;
                                }
                                // The startup script is keyed by the chart's ClientID, so it is
                                // registered once per chart per response. It calls the client
                                // function named ClientID + "_load", and only for visible charts.
                                System.Web.UI.ScriptManager.RegisterStartupScript(cha, typeof(System.Web.UI.Page), cha.ClientID, cha.ClientID + "_load();", true);
                            }
                            // Visibility is assigned again after the branch, so a hidden chart and
                            // its caption label end up hidden.
                            cha.Visible = v;
                            if (hblab != null)
                            {
                                hblab.Visible = cha.Visible;
                            }
                        }
                        break;
                    case dtVS_FormFields.eControlType.ColorPicker:
                        // The colour picker shows the stored value, which can be replaced by a SQL
                        // result.
                        Bramero.Base.Controls.ARxColorPicker cor = (Bramero.Base.Controls.ARxColorPicker)this.FindControl("cor" + dt.F_FieldID.Trim());
                        if (cor != null)
                        {
                            // The record value is set first. With F_CustomLoadValue and a
                            // non-empty source, it is replaced by the scalar result of
                            // F_ControlSource, which runs as written, unwrapped. A null result or
                            // a failed query keeps the record value.
                            cor.ARxValue = dt.Value;
                            if (dt.F_DynTooltip > 0)
                            {
                                cor.ToolTip = TTdesc;
                            }
                            if (hpic != null)
                            {
                                hpic.ToolTip = TThdesc;
                            }
                            if (dt.F_CustomLoadValue)
                            {
                                if (dt.F_ControlSource != "")
                                {
                                    string sQuery = "";
                                    try
                                    {
                                        sQuery = dt.F_ControlSource;
                                        SqlParameter[] c = CreateParameters(sQuery);
                                        if (myObject.myConfigure.InDebug)
                                        {
                                            myObject.Tracer.Add(c, sQuery, "cor" + dt.F_FieldID.Trim() + "_ReLoad");
                                        }
                                        object objs = (object)SqlHelper.ExecuteScalar(Configure.ConnectionStringMSSQL, CommandType.Text, sQuery, c);
                                        if (objs != null)
                                        {
                                            // The scalar is converted to text, so a DBNull result
                                            // sets an empty value.
                                            cor.ARxValue = objs.ToString();
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        myObject.myError.Add(e, dt.F_FieldID.Trim() + "_ReLoad");
                                    }
                                }
                            }
                        }
                        break;
                    case dtVS_FormFields.eControlType.HTML:
                        ARxHTMLEditor htm = (ARxHTMLEditor)this.FindControl("htm" + dt.F_FieldID.Trim());
                        setControlInRead(htm, hblab, hpic, dt, TTdesc, TThdesc);
                        break;
                }
                // Runs after the switch for every non-excluded field, so it overrides label
                // visibility set in the cases above. CustomVisible above -1 wins (0 hidden);
                // otherwise F_Visible applies. Example: F_Visible true and CustomVisible 0 hide
                // both the "tab" table and the caption label. Labels of hidden text fields stay
                // hidden either way.
                Table tab = (Table)this.FindControl("tab" + dt.F_FieldID.Trim());
                if (tab != null)
                {
                    if (dt.CustomVisible > -1)
                    {
                        tab.Visible = (dt.CustomVisible == 0) ? false : true;
                        if (hblab != null)
                        {
                            hblab.Visible = (dt.CustomVisible == 0) ? false : true;
                            if (dt.F_ControlType_ == dtVS_FormFields.eControlType.TextBoxHidden)
                            {
                                hblab.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        tab.Visible = dt.F_Visible;
                        if (hblab != null)
                        {
                            hblab.Visible = dt.F_Visible;
                            if (dt.F_ControlType_ == dtVS_FormFields.eControlType.TextBoxHidden)
                            {
                                hblab.Visible = false;
                            }
                        }
                    }
                }
            }
            // For buttons, TTd holds the tooltip and TTh the caption passed to setButtonInRead.
            string TTd;
            string TTh;
            // Buttons have no F_ExFromWhere check, so every configured button is processed. Their
            // caption label uses the "lbl_" prefix instead of "hbl".
            foreach (var dt in myObject.myConfigure.Buttons)
            {
                TTd = dt.F_Tooltip;
                TTh = dt.F_Caption;
                hblab = (Label)this.FindControl("lbl_" + dt.F_FieldID.Trim());
                // Check for Dynamic Caption
                if (dt.F_DynCaption > 0)
                {
                    // A dynamic button caption is evaluated with the same mode flags as a field
                    // caption (1 SQL, 2 script).
                    dtVS_FormFields.sCommand tsCom = new dtVS_FormFields.sCommand();
                    if (dt.F_DynCaption == 2)
                    {
                        tsCom.useScript = true;
                    }
                    if (dt.F_DynCaption == 1)
                    {
                        tsCom.useSQL = true;
                    }
                    // The parameter joins caption and tooltip with ":=". Example: caption "Print"
                    // and tooltip "Print order" give "Print:=Print order". The evaluated result
                    // goes only to the label; TTh keeps the configured caption for
                    // setButtonInRead.
                    tsCom.param = dt.F_Caption + ":=" + TTd;
                    doPrepareCommand(ref tsCom, false);
                    // As in the field loop, the caption is set only when a label named "lbl_" +
                    // field id exists in the markup.
                    if (hblab != null)
                    {
                        hblab.Text = tsCom.param2[0].ToString();
                    }
                }
                if (dt.F_DynTooltip > 0)
                {
                    // A dynamic tooltip is evaluated into TTd, which setButtonInRead receives.
                    // Buttons have no help-image swap like fields.
                    dtVS_FormFields.sCommand tsCom = new dtVS_FormFields.sCommand();
                    if (dt.F_DynTooltip == 2)
                    {
                        tsCom.useScript = true;
                    }
                    if (dt.F_DynTooltip == 1)
                    {
                        tsCom.useSQL = true;
                    }
                    tsCom.param = TTd;
                    doPrepareCommand(ref tsCom, false);
                    TTd = tsCom.param2[0].ToString();
                }

                // Every case passes the control found by its prefix, possibly null, to
                // setButtonInRead together with the caption label and texts. Report and redirect
                // buttons then also get their onclick script.
                switch (dt.F_ControlType_)
                {
                    case dtVS_FormFields.eControlType.Button:
                        ARxButton btn = (ARxButton)this.FindControl("btn" + dt.F_FieldID.Trim());
                        setButtonInRead(btn, hblab, dt, TTh, TTd);
                        break;
                    case dtVS_FormFields.eControlType.ImageButton:
                        ARxImageButton imn = (ARxImageButton)this.FindControl("imn" + dt.F_FieldID.Trim());
                        setButtonInRead(imn, hblab, dt, TTh, TTd);
                        break;
                    case dtVS_FormFields.eControlType.ButtonHTML:
                        ARxButtonHTML btf = (ARxButtonHTML)this.FindControl("btf" + dt.F_FieldID.Trim());
                        setButtonInRead(btf, hblab, dt, TTh, TTd);
                        break;
                    case dtVS_FormFields.eControlType.ButtonHTMLFile:
                        ARxButtonHTML bff = (ARxButtonHTML)this.FindControl("bff" + dt.F_FieldID.Trim());
                        setButtonInRead(bff, hblab, dt, TTh, TTd);
                        break;
                    case dtVS_FormFields.eControlType.ImageButtonHTML:
                        ARxImageButtonHTML imf = (ARxImageButtonHTML)this.FindControl("imf" + dt.F_FieldID.Trim());
                        setButtonInRead(imf, hblab, dt, TTh, TTd);
                        break;
                    case dtVS_FormFields.eControlType.ImageButtonHTMLFile:
                        ARxImageButtonHTML iff = (ARxImageButtonHTML)this.FindControl("iff" + dt.F_FieldID.Trim());
                        setButtonInRead(iff, hblab, dt, TTh, TTd);
                        break;
                    case dtVS_FormFields.eControlType.ButtonReport:
                        // The report button opens SimpleReport.aspx through the client function
                        // named this.ClientID + "popUp", in a 650 by 400 popup. The URL carries
                        // the window name, FormID and field id, with the control source
                        // Base64-encoded in R. A non-empty F_ValidateErrMessage wraps the call in
                        // a confirm prompt that must be accepted.
                        ARxButtonHTML btr = (ARxButtonHTML)this.FindControl("btr" + dt.F_FieldID.Trim());
                        setButtonInRead(btr, hblab, dt, TTh, TTd);
                        if (btr != null)
                        {
                            if (dt.F_ValidateErrMessage != "")
                            {
                                btr.ARxOnClick = "if(confirm('" + dt.F_ValidateErrMessage + "')){" + this.ClientID + "popUp('SimpleReport.aspx?WHO='+window.name+'" + this.FormID + "&FLD=" + dt.F_FieldID + "&R=" + Shareds.Base64Encode(dt.F_ControlSource) + "',650,400);}";
                            }
                            else
                            {
                                btr.ARxOnClick = this.ClientID + "popUp('SimpleReport.aspx?WHO='+window.name+'" + this.FormID + "&FLD=" + dt.F_FieldID + "&R=" + Shareds.Base64Encode(dt.F_ControlSource) + "',650,400);";
                            }
                        }
                        break;
                    case dtVS_FormFields.eControlType.ImageButtonReport:
                        // Same report popup script as the report button, on an image button.
                        ARxImageButtonHTML imr = (ARxImageButtonHTML)this.FindControl("imr" + dt.F_FieldID.Trim());
                        setButtonInRead(imr, hblab, dt, TTh, TTd);
                        if (imr != null)
                        {
                            if (dt.F_ValidateErrMessage != "")
                            {
                                imr.ARxOnClick = "if(confirm('" + dt.F_ValidateErrMessage + "')){" + this.ClientID + "popUp('SimpleReport.aspx?WHO='+window.name+'" + this.FormID + "&FLD=" + dt.F_FieldID + "&R=" + Shareds.Base64Encode(dt.F_ControlSource) + "',650,400);}";
                            }
                            else
                            {
                                imr.ARxOnClick = this.ClientID + "popUp('SimpleReport.aspx?WHO='+window.name+'" + this.FormID + "&FLD=" + dt.F_FieldID + "&R=" + Shareds.Base64Encode(dt.F_ControlSource) + "',650,400);";
                            }
                        }
                        break;
                    case dtVS_FormFields.eControlType.ButtonHTMLRedirect:
                        // The redirect button opens a URL with window.open.
                        ARxButtonHTML bth = (ARxButtonHTML)this.FindControl("bth" + dt.F_FieldID.Trim());
                        setButtonInRead(bth, hblab, dt, TTh, TTd);
                        if (bth != null)
                        {
                            // The URL comes from the control source when it is non-empty. With
                            // F_CustomLoadValue, "SELECT (source) as x" is run and the result
                            // JavaScript-encoded; otherwise the source text is used as written.
                            if (dt.F_ControlSource != "")
                            {
                                string dS = "";
                                if (dt.F_CustomLoadValue)
                                {
                                    string sQuery = "";
                                    try
                                    {
                                        sQuery = "SELECT (" + ((dt.F_ControlSource != "") ? dt.F_ControlSource : "''") + ") as x";
                                        SqlParameter[] c = CreateParameters(sQuery);
                                        if (myObject.myConfigure.InDebug)
                                        {
                                            myObject.Tracer.Add(c, sQuery, "bth" + dt.F_FieldID.Trim() + "_ReLoad");
                                        }
                                        object obs = (object)SqlHelper.ExecuteScalar(Configure.ConnectionStringMSSQL, CommandType.Text, sQuery, c);
                                        if (obs != null)
                                        {
                                            // A null result or a failed query leaves dS empty, so
                                            // the click opens window.open('').
                                            dS = HttpUtility.JavaScriptStringEncode(obs.ToString());
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        myObject.myError.Add(e, dt.F_FieldID.Trim() + "_ReLoad");
                                    }
                                }
                                else
                                {
                                    dS = dt.F_ControlSource;
                                }
                                if (dt.F_ValidateErrMessage != "")
                                {
                                    bth.ARxOnClick = "if(confirm('" + dt.F_ValidateErrMessage + "')){window.open('" + dS + "');}";
                                }
                                else
                                {
                                    bth.ARxOnClick = "window.open('" + dS + "');";
                                }
                            }
                            else if ((dt.Value != null) && (dt.Value.ToString() != ""))
                            {
                                if (dt.F_ValidateErrMessage != "")
                                {
                                    bth.ARxOnClick = "if(confirm('" + dt.F_ValidateErrMessage + "')){window.open('" + HttpUtility.JavaScriptStringEncode(dt.Value.ToString()) + "');}";
                                }
                                else
                                {
                                    bth.ARxOnClick = "window.open('" + HttpUtility.JavaScriptStringEncode(dt.Value.ToString()) + "');";
                                }
                            }
                        }
                        break;
                    case dtVS_FormFields.eControlType.ImageButtonHTMLRedirect:
                        // Same URL selection and onclick building as the redirect button, with the
                        // "imh" prefix and trace tag.
                        ARxImageButtonHTML imh = (ARxImageButtonHTML)this.FindControl("imh" + dt.F_FieldID.Trim());
                        setButtonInRead(imh, hblab, dt, TTh, TTd);
                        if (imh != null)
                        {
                            if (dt.F_ControlSource != "")
                            {
                                string dS = "";
                                if (dt.F_CustomLoadValue)
                                {
                                    string sQuery = "";
                                    try
                                    {
                                        // Example: a source of Name whose value is "abc" runs
                                        // "SELECT (Name) as x" and opens 'abc'.
                                        sQuery = "SELECT (" + ((dt.F_ControlSource != "") ? dt.F_ControlSource : "''") + ") as x";
                                        SqlParameter[] c = CreateParameters(sQuery);
                                        if (myObject.myConfigure.InDebug)
                                        {
                                            myObject.Tracer.Add(c, sQuery, "imh" + dt.F_FieldID.Trim() + "_ReLoad");
                                        }
                                        object objs = (object)SqlHelper.ExecuteScalar(Configure.ConnectionStringMSSQL, CommandType.Text, sQuery, c);
                                        if (objs != null)
                                        {
                                            dS = HttpUtility.JavaScriptStringEncode(objs.ToString());
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        myObject.myError.Add(e, dt.F_FieldID.Trim() + "_ReLoad");
                                    }
                                }
                                else
                                {
                                    dS = dt.F_ControlSource;
                                }
                                if (dt.F_ValidateErrMessage != "")
                                {
                                    imh.ARxOnClick = "if(confirm('" + dt.F_ValidateErrMessage + "')){window.open('" + dS + "');}";
                                }
                                else
                                {
                                    imh.ARxOnClick = "window.open('" + dS + "');";
                                }
                            }
                            else if ((dt.Value != null) && (dt.Value.ToString() != ""))
                            {
                                if (dt.F_ValidateErrMessage != "")
                                {
                                    imh.ARxOnClick = "if(confirm('" + dt.F_ValidateErrMessage + "')){window.open('" + HttpUtility.JavaScriptStringEncode(dt.Value.ToString()) + "');}";
                                }
                                else
                                {
                                    imh.ARxOnClick = "window.open('" + HttpUtility.JavaScriptStringEncode(dt.Value.ToString()) + "');";
                                }
                            }
                        }
                        break;
                    case dtVS_FormFields.eControlType.ButtonCall:
                        // Call and wiki buttons only need setButtonInRead; no extra script is
                        // built here.
                        ARxButton btc = (ARxButton)this.FindControl("btc" + dt.F_FieldID.Trim());
                        setButtonInRead(btc, hblab, dt, TTh, TTd);
                        break;
                    case dtVS_FormFields.eControlType.ImageButtonCall:
                        ARxImageButton imc = (ARxImageButton)this.FindControl("imc" + dt.F_FieldID.Trim());
                        setButtonInRead(imc, hblab, dt, TTh, TTd);
                        break;
                    case dtVS_FormFields.eControlType.ButtonHTMLCall:
                        ARxButtonHTML bti = (ARxButtonHTML)this.FindControl("bti" + dt.F_FieldID.Trim());
                        setButtonInRead(bti, hblab, dt, TTh, TTd);
                        break;
                    case dtVS_FormFields.eControlType.ImageButtonHTMLCall:
                        ARxImageButtonHTML imi = (ARxImageButtonHTML)this.FindControl("imi" + dt.F_FieldID.Trim());
                        setButtonInRead(imi, hblab, dt, TTh, TTd);
                        break;
                    case dtVS_FormFields.eControlType.ImageButtonHTMLFileCall:
                        ARxImageButtonHTML ifi = (ARxImageButtonHTML)this.FindControl("ifi" + dt.F_FieldID.Trim());
                        setButtonInRead(ifi, hblab, dt, TTh, TTd);
                        break;
                    case dtVS_FormFields.eControlType.ButtonHTMLFileCall:
                        ARxButtonHTML bfi = (ARxButtonHTML)this.FindControl("bfi" + dt.F_FieldID.Trim());
                        setButtonInRead(bfi, hblab, dt, TTh, TTd);
                        break;
                    case dtVS_FormFields.eControlType.ButtonWiki:
                        ARxButton btm = (ARxButton)this.FindControl("btm" + dt.F_FieldID.Trim());
                        setButtonInRead(btm, hblab, dt, TTh, TTd);
                        break;
                    case dtVS_FormFields.eControlType.ImageButtonWiki:
                        ARxImageButton imm = (ARxImageButton)this.FindControl("imm" + dt.F_FieldID.Trim());
                        setButtonInRead(imm, hblab, dt, TTh, TTd);
                        break;
                }
                // For buttons only CustomVisible is applied to the surrounding "tab" table.
                // F_Visible is not consulted here, unlike the field pass.
                Table tab2 = (Table)this.FindControl("tab" + dt.F_FieldID.Trim());
                if (tab2 != null)
                {
                    if (dt.CustomVisible > -1)
                    {
                        tab2.Visible = (dt.CustomVisible == 0) ? false : true;
                    }
                }
            }
            // Button New and Save and Delete state
            if (!myObject.IsRow)
            {
                // By default New is always enabled, and Save and Delete are enabled only when a
                // current row exists.
                btnAddNew.Enabled = true;
                btnSave.Enabled = false;
                btnDelete.Enabled = false;
            }
            else
            {
                btnAddNew.Enabled = true;
                btnSave.Enabled = true;
                btnDelete.Enabled = true;
            }
            // A form-level ReadOnly override above -1 is inverted: 0 enables the button and any
            // other value disables it. It can enable Save or Delete even without a row. Example:
            // CustomSAVEReadOnly 0 with IsRow false leaves Save enabled.
            if (myObject.myConfigure.Form.CustomNEWReadOnly > -1)
            {
                btnAddNew.Enabled = (myObject.myConfigure.Form.CustomNEWReadOnly == 0) ? true : false;
            }
            // A Visible override above -1 uses 0 for hidden and any other value for shown. At -1
            // the button keeps its current visibility.
            if (myObject.myConfigure.Form.CustomNEWVisible > -1)
            {
                btnAddNew.Visible = (myObject.myConfigure.Form.CustomNEWVisible == 0) ? false : true;
            }
            if (myObject.myConfigure.Form.CustomDELETEReadOnly > -1)
            {
                btnDelete.Enabled = (myObject.myConfigure.Form.CustomDELETEReadOnly == 0) ? true : false;
            }
            if (myObject.myConfigure.Form.CustomDELETEVisible > -1)
            {
                btnDelete.Visible = (myObject.myConfigure.Form.CustomDELETEVisible == 0) ? false : true;
            }
            if (myObject.myConfigure.Form.CustomSAVEReadOnly > -1)
            {
                btnSave.Enabled = (myObject.myConfigure.Form.CustomSAVEReadOnly == 0) ? true : false;
            }
            if (myObject.myConfigure.Form.CustomSAVEVisible > -1)
            {
                btnSave.Visible = (myObject.myConfigure.Form.CustomSAVEVisible == 0) ? false : true;
            }
            //  Hide\UnHide Panel Properties
            if (myObject.myConfigure.Form.Custom0Visible > -1)
            {
                // Each placeholder panel takes its own Custom*Visible setting (0 hidden, other
                // shown, -1 unchanged). CustomC maps to phMain and CustomC2 to phMain2.
                ph0.Visible = (myObject.myConfigure.Form.Custom0Visible == 0) ? false : true;
            }
            if (myObject.myConfigure.Form.Custom02Visible > -1)
            {
                ph02.Visible = (myObject.myConfigure.Form.Custom02Visible == 0) ? false : true;
            }
            if (myObject.myConfigure.Form.CustomAVisible > -1)
            {
                phA.Visible = (myObject.myConfigure.Form.CustomAVisible == 0) ? false : true;
            }
            if (myObject.myConfigure.Form.CustomA1Visible > -1)
            {
                phA1.Visible = (myObject.myConfigure.Form.CustomA1Visible == 0) ? false : true;
            }
            if (myObject.myConfigure.Form.CustomA2Visible > -1)
            {
                phA2.Visible = (myObject.myConfigure.Form.CustomA2Visible == 0) ? false : true;
            }
            if (myObject.myConfigure.Form.CustomA3Visible > -1)
            {
                phA3.Visible = (myObject.myConfigure.Form.CustomA3Visible == 0) ? false : true;
            }
            if (myObject.myConfigure.Form.CustomBVisible > -1)
            {
                phB.Visible = (myObject.myConfigure.Form.CustomBVisible == 0) ? false : true;
            }
            if (myObject.myConfigure.Form.CustomCVisible > -1)
            {
                phMain.Visible = (myObject.myConfigure.Form.CustomCVisible == 0) ? false : true;
            }
            if (myObject.myConfigure.Form.CustomC2Visible > -1)
            {
                phMain2.Visible = (myObject.myConfigure.Form.CustomC2Visible == 0) ? false : true;
            }
            if (myObject.myConfigure.Form.CustomDVisible > -1)
            {
                phD.Visible = (myObject.myConfigure.Form.CustomDVisible == 0) ? false : true;
            }
            if (myObject.myConfigure.Form.CustomD2Visible > -1)
            {
                phD2.Visible = (myObject.myConfigure.Form.CustomD2Visible == 0) ? false : true;
            }
            if (myObject.myConfigure.Form.CustomEVisible > -1)
            {
                phE.Visible = (myObject.myConfigure.Form.CustomEVisible == 0) ? false : true;
            }
            if (myObject.myConfigure.Form.CustomE2Visible > -1)
            {
                phE2.Visible = (myObject.myConfigure.Form.CustomE2Visible == 0) ? false : true;
            }
            if (myObject.myConfigure.Form.CustomFVisible > -1)
            {
                phF.Visible = (myObject.myConfigure.Form.CustomFVisible == 0) ? false : true;
            }
            //  Hide\UnHide Secondaly Grid and Tree
            if ((myObject.myConfigure.Form.CustomGridVisible > -1) && (myGrid2 != null))
            {
                // These controls may not exist, so each is only touched when both the setting is
                // above -1 and the control reference is not null.
                myGrid2.Visible = (myObject.myConfigure.Form.CustomGridVisible == 0) ? false : true;
            }
            if ((myObject.myConfigure.Form.CustomTreeVisible > -1) && (myTree != null))
            {
                myTree.Visible = (myObject.myConfigure.Form.CustomTreeVisible == 0) ? false : true;
            }
            if ((myObject.myConfigure.Form.CustomTLineVisible > -1) && (myTLine != null))
            {
                myTLine.Visible = (myObject.myConfigure.Form.CustomTLineVisible == 0) ? false : true;
            }
            if ((myObject.myConfigure.Form.CustomDPilotVisible > -1) && (myDayPilot != null))
            {
                myDayPilot.Visible = (myObject.myConfigure.Form.CustomDPilotVisible == 0) ? false : true;
            }
            // This is the only path that returns true. Reaching it means both passes and all
            // form-level overrides have been applied.
            return true;
        }
        #endregion
    }
    #endregion
}
