/*
 * Copies the values and per-record display settings held in myObject.myConfigure into the page's
 * server controls, so a loaded record is shown. Each control is found with FindControl, using a
 * prefix that depends on the control type plus the trimmed field ID. Three passes run in order:
 * visible entries of Controls, then visible entries of Buttons, then the standard add, save and
 * delete buttons. The Custom* integers use -1 for no override, 0 for false and any other value for
 * true. A few field types run SQL taken from F_ControlSource through SqlHelper, with parameters
 * from CreateParameters, and log failures to myObject.Error.
 */
using System;
using System.Data;
using Bramero.Base.Controls;
using Bramero.Tools.DataAccess;

namespace Bramero.Vision
{
    public partial class Simple3 : VisionBaseControl, Bramero.Vision.Lib.ISimple
    {
        /// <summary>
        /// Returns false at once in pop-up mode, without touching any control. Otherwise it returns
        /// true even when some queries failed, because every query failure is caught and logged
        /// inside the loop. Ordering inside each case matters: base flags come first, then Custom*
        /// overrides, then the value, then the no-row lock, so later steps win over earlier ones.
        /// </summary>
        private bool doRead()
        {
            // In pop-up mode no control is changed and the caller gets false.
            if (isPopUp) return false;
            // Fields are handled in the order of myConfigure.Controls. Each entry drives at most
            // one input control and its caption label.
            foreach (Bramero.Vision.Lib.Data.dtVS_FormFields f in myObject.myConfigure.Controls)
            {
                // Fields whose F_Visible is false are skipped. Their controls keep whatever state
                // they already had.
                if (f.F_Visible)
                {
                    // The caption label uses the "lbl" prefix and may be absent, so each use is
                    // null-checked. If a control with that ID exists but is not a Label, the
                    // explicit cast throws and the whole read stops.
                    System.Web.UI.WebControls.Label lbl1 = (System.Web.UI.WebControls.Label)FindControl("lbl" + f.F_FieldID.Trim());
                    // Inside this switch, "continue" applies to the foreach and jumps to the next
                    // field. "break" only leaves the switch, but nothing follows it in the loop
                    // body, so both move on to the next field.
                    switch (f.F_ControlType_)
                    {
                        // Layout containers carry no value, so there is nothing to load.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.PlaceHolder: continue;
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.GroupPanel: continue;
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.Tabs: continue;
                        // A Label field is shown in an ARxLabel with the "lbb" prefix. Its caption
                        // is the separate "lbl" control.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.Label:
                            // When no "lbb" control exists the field is skipped, so its caption is
                            // left unchanged as well.
                            ARxLabel r = (ARxLabel)FindControl("lbb" + f.F_FieldID.Trim());
                            if (r == null) continue;
                            // Visibility override pattern used throughout: -1 leaves Visible as it
                            // is, 0 hides the control, and any other value shows it. The caption
                            // copies the result, so a hidden control never leaves an orphan
                            // caption behind.
                            if (f.CustomVisible > -1)
                            {
                                r.Visible = f.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = r.Visible;
                            }
                            
                            // A database-bound label shows the record's value. Otherwise
                            // F_ControlSource holds the fixed text to display.
                            if (f.IsDBField)
                            {
                                r.ARxValue = f.Value;
                            }
                            else
                            {
                                r.ARxValue = f.F_ControlSource;
                            }
                            break;
                        // String fields use an ARxTextBox with the "lbt" prefix and are always
                        // shown read-only.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.String:
                            Bramero.Base.Controls.ARxTextBox t = (Bramero.Base.Controls.ARxTextBox)FindControl("lbt" + f.F_FieldID.Trim());
                            // setControlInRead gets the control before the null test. When t is
                            // null, the value and read-only steps below are skipped.
                            setControlInRead(t, lbl1, f);
                            if (t == null) continue;
                            // The value is taken in the same way as for Label: the record value
                            // for database fields, otherwise the literal text in F_ControlSource.
                            if (f.IsDBField)
                            {
                                t.ARxValue = f.Value;
                            }
                            else
                            {
                                t.ARxValue = f.F_ControlSource;
                            }
                            // Set after setControlInRead, so this field stays read-only whatever
                            // flags that call applied.
                            t.ARxReadOnly = true;
                            break;
                        // A calculation field is an ARxLabel with the "lbc" prefix. Its text is
                        // the scalar result of a SQL query run on every read.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.CalculationField:
                            ARxLabel rc = (ARxLabel)FindControl("lbc" + f.F_FieldID.Trim());
                            // With no matching label there is nowhere to show a result, so the
                            // query is not run at all.
                            if (rc == null) continue;
                            if (f.CustomVisible > -1)
                            {
                                rc.Visible = f.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = rc.Visible;
                            }
                            // An empty source means there is nothing to compute. The label keeps
                            // its previous text and no query is sent.
                            if (f.F_ControlSource == "") continue;
                            try
                            {
                                // A fresh parameter array is built for each query, so parameters
                                // used by one field's query are not reused by another's.
                                System.Data.SqlClient.SqlParameter[] parameters = CreateParameters();
                                // In debug mode the statement and its parameters are recorded
                                // under the tag "lbc<FieldID>_ReLoad".
                                if (myObject.myConfigure.InDebug) myObject.Tracer.Add(parameters, f.F_ControlSource, "lbc" + f.F_FieldID.Trim() + "_ReLoad");
                                string sqlstr = "";
                                // F_ReadOnly changes what F_ControlSource holds. When true, it is
                                // run as a complete statement. When false, it is treated as an
                                // expression and wrapped in a SELECT, for example "1+2" becomes
                                // "SELECT (1+2) as x" and the label shows "3".
                                if (f.F_ReadOnly) sqlstr = f.F_ControlSource;
                                else sqlstr = "SELECT (" + (f.F_ControlSource != "" ? f.F_ControlSource : "''") + ") as x";
                                // ExecuteScalar returns the first column of the first row. A
                                // DBNull result shows as an empty string. A null result (no rows)
                                // makes ToString throw, and that exception is handled by the catch
                                // below.
                                rc.Text = SqlHelper.ExecuteScalar(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, sqlstr, parameters).ToString();
                            }
                            catch (Exception ex)
                            {
                                // A failure is logged under "<FieldID>_ReLoad". The label keeps
                                // its earlier text and the loop carries on with the next field.
                                myObject.Error.Add(ex, f.F_FieldID.Trim() + "_ReLoad");
                            }
                            break;
                        // Edit, Numeric, Date, popup, text-area, check-box, hidden and masked
                        // fields all hand their whole read-mode setup to setControlInRead. Only
                        // the prefix and control type differ between them.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.Edit:
                            Bramero.Base.Controls.ARxTextBox t0 = (Bramero.Base.Controls.ARxTextBox)FindControl("txt" + f.F_FieldID.Trim());
                            setControlInRead(t0 , lbl1, f);
                            break;
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.Numeric:
                            Bramero.Base.Controls.ARxNumericBox n = (Bramero.Base.Controls.ARxNumericBox)FindControl("ntx" + f.F_FieldID.Trim());
                            setControlInRead(n, lbl1, f);
                            break;
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.Date:
                            Bramero.Base.Controls.ARxDateEdit t1 = (Bramero.Base.Controls.ARxDateEdit)FindControl("dtx" + f.F_FieldID.Trim());
                            setControlInRead(t1, lbl1, f);
                            break;
                        // StandartDate is set up inline. The back colour is reset first so that
                        // colours from an earlier read do not carry over, then ReadOnly starts
                        // from F_ReadOnly.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.StandartDate:
                            Bramero.Base.Controls.ARxDateEditStd d = (Bramero.Base.Controls.ARxDateEditStd)FindControl("dts" + f.F_FieldID.Trim());
                            if (d == null) continue;
                            d.BackColor = System.Drawing.Color.Empty;
                            d.ReadOnly = f.F_ReadOnly;
                            if (f.CustomVisible > -1)
                            {
                                d.Visible = f.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = d.Visible;
                            }
                            

                            // Whenever a read-only override exists, the read-only background
                            // colour is applied, whether the override value is 0 or not.
                            if (f.CustomReadOnly > -1)
                            {
                                d.ReadOnly = f.CustomReadOnly == 0 ? false : true;
                                d.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                            }
                            // The required colour is set after the read-only colour, so it wins
                            // when both overrides exist.
                            if (f.CustomRequire > -1)
                            {
                                d.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                            }
                            // When there is no current row, the date is forced read-only after the
                            // value is set. This outranks any CustomReadOnly value.
                            d.ARxValue = f.Value;
                            if (!myObject.IsRow) d.ReadOnly = true;
                            break;
                        // DropDown uses "ddl" for the list and "ddl<FieldID>rv" for its optional
                        // RequiredFieldValidator.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.DropDown:
                            Bramero.Base.Controls.ARxDropDownList dd = (Bramero.Base.Controls.ARxDropDownList)FindControl("ddl" + f.F_FieldID.Trim());
                            System.Web.UI.WebControls.RequiredFieldValidator rv = (System.Web.UI.WebControls.RequiredFieldValidator)FindControl("ddl" + f.F_FieldID.Trim() + "rv");
                            if (dd == null) continue;
                            // The base read-only and required flags come from the field
                            // definition, and the Custom* overrides below may replace them.
                            dd.ARxReadOnly = f.F_ReadOnly;
                            dd.ARxRequire = f.F_Require;
                            if (f.CustomVisible > -1)
                            {
                                dd.Visible = f.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = dd.Visible;
                            }
                            

                            if (f.CustomReadOnly > -1)
                            {
                                dd.ARxReadOnly = f.CustomReadOnly == 0 ? false : true ;
                            }

                            if (f.CustomRequire > -1)
                            {
                                dd.ARxRequire = f.CustomRequire == 0 ? false : true;
                            }

                            // The stored value is applied after the flags, and the list items
                            // loaded elsewhere are left untouched.
                            dd.ARxValue = f.Value;
                            // Without a current row, the list is locked after all overrides, so
                            // this wins over CustomReadOnly.
                            if (!myObject.IsRow) dd.ARxReadOnly = true;
                            // The validator runs only when the list is visible, required and
                            // editable. Because this check comes after the no-row lock, an empty
                            // form never demands a selection.
                            if (rv != null) {
                                if ((dd.Visible) && (dd.ARxRequire) && (!dd.ARxReadOnly))
                                {
                                    rv.Enabled = true;
                                }
                                else {
                                    rv.Enabled = false;
                                }
                            }
                            break;
                        // DynamicDropDown is like DropDown, but its items are reloaded from the
                        // F_ControlSource query on every read.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.DynamicDropDown:
                            Bramero.Base.Controls.ARxDropDownList ddd = (Bramero.Base.Controls.ARxDropDownList)FindControl("ddd" + f.F_FieldID.Trim());
                            System.Web.UI.WebControls.RequiredFieldValidator rvd = (System.Web.UI.WebControls.RequiredFieldValidator)FindControl("ddd" + f.F_FieldID.Trim() + "rv");
                            if (ddd == null) continue;
                            ddd.ARxReadOnly = f.F_ReadOnly;
                            ddd.ARxRequire = f.F_Require;
                            if (f.CustomVisible > -1)
                            {
                                ddd.Visible = f.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = ddd.Visible;
                            }
                            

                            if (f.CustomReadOnly > -1)
                            {
                                ddd.ARxReadOnly = f.CustomReadOnly == 0 ? false : true;
                            }

                            if (f.CustomRequire > -1)
                            {
                                ddd.ARxRequire = f.CustomRequire == 0 ? false : true;
                            }

                            // With an empty source the existing items stay as they are, and only
                            // the flags and value are refreshed.
                            if (f.F_ControlSource != "")
                            {
                                // A new DataSet is made for each read, so rows from an earlier
                                // load do not mix in.
                                System.Data.DataSet ds1 = new System.Data.DataSet();
                                
                                try { 
                                    System.Data.SqlClient.SqlParameter[] parameters = CreateParameters();
                                    // In debug mode the list query is traced under
                                    // "<FieldID>_ReLoadList".
                                    if (myObject.myConfigure.InDebug) myObject.Tracer.Add(parameters, f.F_ControlSource, f.F_FieldID.Trim() + "_ReLoadList");

                                    // The result is loaded into a table named "t", which is then
                                    // read back as Tables[0].
                                    SqlHelper.FillDataset(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, f.F_ControlSource, ds1, new string[] { "t" }, parameters );
                                    ddd.DataSource = ds1.Tables[0];
                                    // Old items are cleared so that repeated reads do not pile up
                                    // duplicates. The items are built by hand below, not by data
                                    // binding.
                                    ddd.Items.Clear();
                                    // The first entry is a localized "select one" prompt whose
                                    // value is the empty string, so a record with no stored value
                                    // shows the prompt.
                                    ddd.Items.Add(new System.Web.UI.WebControls.ListItem(mySettings.GetCustomMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgs.eMsg.Selectone), ""));

                                    // Each result row becomes one item. With two or more columns,
                                    // column 0 is the value and column 1 is the text, and any
                                    // further columns are ignored. For example, the row (5, "Red")
                                    // gives text "Red" and value "5". A single-column row uses the
                                    // same string for both.
                                    foreach (System.Data.DataRow dr in ds1.Tables[0].Rows)
                                    {
                                        if (dr.ItemArray.Length > 1)
                                        {
                                            ddd.Items.Add(new System.Web.UI.WebControls.ListItem(dr[1].ToString(), dr[0].ToString()));
                                        }
                                        else {
                                            ddd.Items.Add(new System.Web.UI.WebControls.ListItem(dr[0].ToString(), dr[0].ToString()));
                                        }
                                    }

                                }
                                catch (Exception ex)
                                {
                                    // If the query or the filling fails, the error is logged. The
                                    // list may already have been cleared by then and keep only the
                                    // items added so far.
                                    myObject.Error.Add(ex, f.F_FieldID.Trim() + "_ReLoadList");
                                }
                            }
                            // The value is set after the items are rebuilt, so the selection can
                            // match one of the new entries.
                            ddd.ARxValue = f.Value;
                            if (!myObject.IsRow) ddd.ARxReadOnly = true;
                            // Same validator rule as DropDown: enabled only when the list is
                            // visible, required and editable after the no-row lock.
                            if (rvd != null)
                            {
                                if ((ddd.Visible) && (ddd.ARxRequire) && (!ddd.ARxReadOnly))
                                {
                                    rvd.Enabled = true;
                                }
                                else
                                {
                                    rvd.Enabled = false;
                                }
                            }
                            break;
                        // CheckBoxList ("chl") takes its items from F_ControlSource in the same
                        // way as DynamicDropDown, but without a prompt entry. Its required flag is
                        // set only through CustomRequire, never from F_Require.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.CheckBoxList:
                            Bramero.Base.Controls.ARxCheckBoxList c = (Bramero.Base.Controls.ARxCheckBoxList)FindControl("chl" + f.F_FieldID.Trim());
                            if (c == null) continue;
                            c.ARxReadOnly = f.F_ReadOnly;
                            if (f.CustomVisible > -1)
                            {
                                c.Visible = f.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = c.Visible;
                            }
                            

                            if (f.CustomReadOnly > -1)
                            {
                                c.ARxReadOnly = f.CustomReadOnly == 0 ? false : true;
                            }

                            if (f.CustomRequire > -1)
                            {
                                c.ARxRequire = f.CustomRequire == 0 ? false : true;
                            }

                            if (f.F_ControlSource != "")
                            {
                                System.Data.DataSet ds = new System.Data.DataSet();
                                try
                                {
                                    System.Data.SqlClient.SqlParameter[] parameters = CreateParameters();
                                    if (myObject.myConfigure.InDebug) myObject.Tracer.Add(parameters, f.F_ControlSource, f.F_FieldID.Trim() + "_ReLoadList");

                                    SqlHelper.FillDataset(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, f.F_ControlSource, ds, new string[] { "t" }, parameters);
                                    // Items are rebuilt by hand below. Clearing first means a
                                    // repeated read does not duplicate the entries.
                                    c.DataSource = ds.Tables[0];
                                    c.Items.Clear();
                                    // Rows map to items exactly as for DynamicDropDown: column 0
                                    // is the value, and column 1 (when present) is the text.
                                    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                                    {
                                        if (dr.ItemArray.Length > 1)
                                        {
                                            c.Items.Add(new System.Web.UI.WebControls.ListItem(dr[1].ToString(), dr[0].ToString()));
                                        }
                                        else {
                                            c.Items.Add(new System.Web.UI.WebControls.ListItem(dr[0].ToString(), dr[0].ToString()));
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure is logged under "<FieldID>_ReLoadList". The list
                                    // keeps whatever items were added before the error.
                                    myObject.Error.Add(ex, f.F_FieldID.Trim() + "_ReLoadList");
                                }
                            }
                            // The value is applied after the items exist. When no row is loaded,
                            // the list is then set read-only through its ReadOnly property.
                            c.ARxValue = f.Value;
                            if (!myObject.IsRow) c.ReadOnly = true;
                            break;
                        // The two popup variants differ only in prefix, "pu2" or "pup". Both are
                        // handled entirely by setControlInRead.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.PopupText:
                            Bramero.Base.Controls.ARxTextBoxPopup pu = (Bramero.Base.Controls.ARxTextBoxPopup)FindControl("pu2" + f.F_FieldID.Trim());
                            setControlInRead(pu, lbl1, f);
                            break;
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.GridPopupText:
                            Bramero.Base.Controls.ARxTextBoxPopup pup = (Bramero.Base.Controls.ARxTextBoxPopup)FindControl("pup" + f.F_FieldID.Trim());
                            
                            setControlInRead(pup, lbl1, f);
                            break;
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.TextArea:
                            Bramero.Base.Controls.ARxTextMulti mt = (Bramero.Base.Controls.ARxTextMulti)FindControl("mtx" + f.F_FieldID.Trim());
                            setControlInRead(mt, lbl1, f);
                            break;
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.CheckBox:
                            Bramero.Base.Controls.ARxCheckBox ck = (Bramero.Base.Controls.ARxCheckBox)FindControl("chk" + f.F_FieldID.Trim());
                            setControlInRead(ck, lbl1, f);
                            break;
                        // The rich editor ("wrd") only gets its visibility override and its value.
                        // Read-only and required overrides are not applied to it.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.RichEditor:
                            FredCK.FCKeditorV2.FCKeditor fck = (FredCK.FCKeditorV2.FCKeditor)FindControl("wrd" + f.F_FieldID.Trim());
                            if (fck == null) continue;
                            if (f.CustomVisible > -1)
                            {
                                fck.Visible = f.CustomVisible == 0 ? false : true ;
                                if (lbl1 != null) lbl1.Visible = fck.Visible;
                            }
                            // A null or DBNull value becomes an empty string, so the editor never
                            // gets "null" text. Any other value goes in through ToString.
                            fck.Value = f.Value == null || f.Value == DBNull.Value ? "" : f.Value.ToString();
                            break;
                        // FileBrowse ("fib") resets its back colour on each read, so the read-only
                        // colour does not stick once an override is gone. The current-row state
                        // does not affect it here.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.FileBrowse:
                            Bramero.Base.Controls.ARxFile fi = (Bramero.Base.Controls.ARxFile)FindControl("fib" + f.F_FieldID.Trim());
                            if (fi == null) continue;
                            fi.BackColor = System.Drawing.Color.Empty;
                            if (f.CustomVisible > -1)
                            {
                                fi.Visible = f.CustomVisible == 0 ? false : true ;
                                if (lbl1 != null) lbl1.Visible = fi.Visible;
                            }
                            

                            // With a read-only override present, the read-only background colour
                            // is applied whether the override is 0 or not.
                            if (f.CustomReadOnly > -1)
                            {
                                fi.ARxReadOnly = f.CustomReadOnly == 0 ? false : true ;
                                fi.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                            }
                            fi.ARxValue = f.Value;
                            break;
                        // Hidden fields go through setControlInRead, and their caption is then
                        // always hidden, whatever that call did to it.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.HiddenField:
                            Bramero.Base.Controls.ARxHiddenField h = (Bramero.Base.Controls.ARxHiddenField)FindControl("htx" + f.F_FieldID.Trim());

                            setControlInRead(h, lbl1, f);
                            if (lbl1 != null) lbl1.Visible = false;
                            
                            break;
                        // Masked input ("tme") is handled entirely by setControlInRead.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.MaskedEdit:
                            Bramero.Base.Controls.ARxMaskBox m = (Bramero.Base.Controls.ARxMaskBox)FindControl("tme" + f.F_FieldID.Trim());
                            setControlInRead(m, lbl1, f);
                            break;

                    }
                }
            }

            // The second pass covers the configured buttons. Their captions use the prefix "lbl_",
            // with an underscore, which is different from the field captions.
            foreach (Bramero.Vision.Lib.Data.dtVS_FormFields b in myObject.myConfigure.Buttons)
            {
                // Buttons with F_Visible false are skipped and keep their current state.
                if (b.F_Visible)
                {
                    System.Web.UI.WebControls.Label lbl1 = (System.Web.UI.WebControls.Label)FindControl("lbl_" + b.F_FieldID.Trim());
                    switch (b.F_ControlType_)
                    {
                        // The visibility override follows the same pattern as for fields.
                        // CustomReadOnly is inverted into Enabled: 0 enables the button and any
                        // other value disables it, for example 1 gives Enabled false.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.Button:
                            Bramero.Base.Controls.ARxButton btn = (Bramero.Base.Controls.ARxButton)FindControl("btn" + b.F_FieldID.Trim());
                            if (btn == null) continue;
                            if (b.CustomVisible > -1)
                            {
                                btn.Visible = b.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = btn.Visible;
                            }
                            if (b.CustomReadOnly > -1)
                            {
                                btn.Enabled = b.CustomReadOnly == 0 ? true : false;
                            }
                            break;
                        // A report button ("btr") opens SimpleReport.aspx in a 650 by 400 pop-up
                        // through the page's client-side popUp call. The query string carries
                        // FormID, the current key and F_ControlSource as the report name.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.ButtonPrintHTML:
                            Bramero.Base.Controls.ARxButtonHTML btr = (Bramero.Base.Controls.ARxButtonHTML)FindControl("btr" + b.F_FieldID.Trim());
                            if (btr == null) continue;
                            if (b.CustomVisible > -1)
                            {
                                btr.Visible = b.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = btr.Visible;
                            }

                            if (b.CustomReadOnly > -1)
                            {
                                btr.Enabled = b.CustomReadOnly == 0 ? true : false ;
                            }
                            // Without a current key there is no record to report on, so the click
                            // is turned into a no-op.
                            if (myObject.CurrentKey != "")
                            {
                                // A non-empty F_ValidateErrMessage becomes a browser confirm
                                // prompt, and the report opens only if the user accepts it.
                                if (b.F_ValidateErrMessage != "")
                                {
                                    // The key is URL-escaped. For example, FormID 12, key "A 1"
                                    // and report "inv" give
                                    // "SimpleReport.aspx?FID=12&ID=A%201&R=inv".
                                    btr.ARxOnClick = "javascript:if(confirm('" + b.F_ValidateErrMessage + "')){popUp('SimpleReport.aspx?FID=" + FormID.ToString() + "&ID=" + Uri.EscapeDataString(myObject.CurrentKey) + "&R=" + b.F_ControlSource + "',650,400);}";
                                }
                                else
                                {
                                    btr.ARxOnClick = "javascript:popUp('SimpleReport.aspx?FID=" + FormID.ToString() + "&ID=" + Uri.EscapeDataString(myObject.CurrentKey) + "&R=" + b.F_ControlSource + "',650,400);";
                                }
                            }
                            else {
                                btr.ARxOnClick = "javascript:void(0);";
                            }
                            break;
                        // A link button ("bth") opens a new window. The address comes from
                        // F_ControlSource when it is set, and otherwise from the button's record
                        // value.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.ButtonPrintHTML2:
                            Bramero.Base.Controls.ARxButtonHTML bth = (Bramero.Base.Controls.ARxButtonHTML)FindControl("bth" + b.F_FieldID.Trim());
                            if (bth == null) continue;
                            if (b.CustomVisible > -1)
                            {
                                bth.Visible = b.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = bth.Visible;
                            }

                            if (b.CustomReadOnly > -1)
                            {
                                bth.Enabled = b.CustomReadOnly == 0 ? true : false;
                            }

                            // A fixed address in F_ControlSource takes priority over the record
                            // value.
                            if (b.F_ControlSource != "")
                            {
                                if (b.F_ValidateErrMessage != "")
                                {
                                    bth.ARxOnClick = "javascript:if(confirm('" + b.F_ValidateErrMessage + "')){window.open('" + b.F_ControlSource + "');}";
                                }
                                else
                                {
                                    bth.ARxOnClick = "javascript:window.open('" + b.F_ControlSource + "');";
                                }
                            }
                            else if ((b.Value != null) && (b.Value.ToString() != ""))
                            {
                                if (b.F_ValidateErrMessage != "")
                                {
                                    bth.ARxOnClick = "javascript:if(confirm('" + b.F_ValidateErrMessage + "')){window.open('" + System.Web.HttpUtility.JavaScriptStringEncode(b.Value.ToString()) + "');}";
                                }
                                else
                                {
                                    bth.ARxOnClick = "javascript:window.open('" + System.Web.HttpUtility.JavaScriptStringEncode(b.Value.ToString()) + "');";
                                }
                            }
                            break;
                        // The custom, find and delete buttons only take the visibility and enable
                        // overrides. Their click handling is not changed here.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.ButtonCustom:
                            Bramero.Base.Controls.ARxButton btc = (Bramero.Base.Controls.ARxButton)FindControl("btc" + b.F_FieldID.Trim());
                            if (btc == null) continue;
                            if (b.CustomVisible > -1)
                            {
                                btc.Visible = b.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = btc.Visible;
                            }

                            if (b.CustomReadOnly > -1)
                            {
                                btc.Enabled = b.CustomReadOnly == 0 ? true : false;
                            }
                            break;
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.ButtonFindHTML:
                            Bramero.Base.Controls.ARxButtonHTML btf = (Bramero.Base.Controls.ARxButtonHTML)FindControl("btf" + b.F_FieldID.Trim());
                            if (btf == null) continue;
                            if (b.CustomVisible > -1)
                            {
                                btf.Visible = b.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = btf.Visible;
                            }
                            if (b.CustomReadOnly > -1)
                            {
                                btf.Enabled = b.CustomReadOnly == 0 ? true : false;
                            }
                            break;

                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.ButtonCustom2:
                            Bramero.Base.Controls.ARxButtonHTML bti = (Bramero.Base.Controls.ARxButtonHTML)FindControl("bti" + b.F_FieldID.Trim());
                            if (bti == null) continue;
                            if (b.CustomVisible > -1)
                            {
                                bti.Visible = b.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = bti.Visible;
                            }
                            if (b.CustomReadOnly > -1)
                            {
                                bti.Enabled = b.CustomReadOnly == 0 ? true : false;
                            }
                            break;

                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.ButtonCustom3:
                            Bramero.Base.Controls.ARxButtonHTML bfi = (Bramero.Base.Controls.ARxButtonHTML)FindControl("bfi" + b.F_FieldID.Trim());
                            if (bfi == null) continue;
                            if (b.CustomVisible > -1)
                            {
                                bfi.Visible = b.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = bfi.Visible;
                            }
                            if (b.CustomReadOnly > -1)
                            {
                                bfi.Enabled = b.CustomReadOnly == 0 ? true : false;
                            }
                            break;

                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.ButtonDelete:
                            Bramero.Base.Controls.ARxButton btm = (Bramero.Base.Controls.ARxButton)FindControl("btm" + b.F_FieldID.Trim());
                            if (btm == null) continue;
                            if (b.CustomVisible > -1)
                            {
                                btm.Visible = b.CustomVisible == 0 ? false : true ;
                                if (lbl1 != null) lbl1.Visible = btm.Visible;
                            }

                            if (b.CustomReadOnly > -1)
                            {
                                btm.Enabled = b.CustomReadOnly == 0 ? true : false;
                            }
                            break;
                        // Image buttons add a colour step: a disabled button gets the read-only
                        // background colour, and an enabled one has its colour reset to empty, so
                        // the look follows the Enabled state.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.ButtonImage:
                            Bramero.Base.Controls.ARxImageButton imn = (Bramero.Base.Controls.ARxImageButton)FindControl("imn" + b.F_FieldID.Trim());
                            if (imn == null) continue;
                            if (b.CustomVisible > -1)
                            {
                                imn.Visible = b.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = imn.Visible;
                            }

                            if (b.CustomReadOnly > -1)
                            {
                                imn.Enabled = b.CustomReadOnly == 0 ? true : false;
                                if (imn.Enabled == false)
                                {
                                    imn.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                }
                                else
                                {
                                    imn.BackColor = System.Drawing.Color.Empty;
                                }
                            }
                            break;
                        // The image report button builds its click script exactly as the "btr"
                        // report button does, including the no-op when there is no current key.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.ButtonImagePrintHTML:
                            Bramero.Base.Controls.ARxImageButtonHTML imr = (Bramero.Base.Controls.ARxImageButtonHTML)FindControl("imr" + b.F_FieldID.Trim());
                            if (imr == null) continue;
                            if (b.CustomVisible > -1)
                            {
                                imr.Visible = b.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = imr.Visible;
                            }
                            
                            if (b.CustomReadOnly> -1)
                            {
                                imr.Enabled = b.CustomReadOnly == 0 ? true : false;
                                if (imr.Enabled == false)
                                {
                                    imr.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                }
                                else
                                {
                                    imr.BackColor = System.Drawing.Color.Empty;
                                }
                            }
                            if (myObject.CurrentKey != "")
                            {
                                if (b.F_ValidateErrMessage != "")
                                {
                                    imr.ARxOnClick = "javascript:if(confirm('" + b.F_ValidateErrMessage + "')){popUp('SimpleReport.aspx?FID=" + FormID.ToString() + "&ID=" + Uri.EscapeDataString(myObject.CurrentKey) + "&R=" + b.F_ControlSource + "',650,400);}";
                                }
                                else
                                {
                                    imr.ARxOnClick = "javascript:popUp('SimpleReport.aspx?FID=" + FormID.ToString() + "&ID=" + Uri.EscapeDataString(myObject.CurrentKey) + "&R=" + b.F_ControlSource + "',650,400);";
                                }
                            }
                            else
                            {
                                imr.ARxOnClick = "javascript:void(0);";
                            }
                            break;
                        // The image link button picks its address exactly as "bth" does:
                        // F_ControlSource first, then the encoded record value, otherwise the
                        // click is left unchanged.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.ButtonImagePrintHTML2:
                            Bramero.Base.Controls.ARxImageButtonHTML imh = (Bramero.Base.Controls.ARxImageButtonHTML)FindControl("imh" + b.F_FieldID.Trim());
                            if (imh == null) continue;
                            if (b.CustomVisible > -1)
                            {
                                imh.Visible = b.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = imh.Visible;
                            }

                            if (b.CustomReadOnly > -1)
                            {
                                imh.Enabled = b.CustomReadOnly == 0 ? true : false;
                                if (imh.Enabled == false)
                                {
                                    imh.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                }
                                else
                                {
                                    imh.BackColor = System.Drawing.Color.Empty;
                                }
                            }

                            if (b.F_ControlSource != "")
                            {
                                if (b.F_ValidateErrMessage != "")
                                {
                                    imh.ARxOnClick = "javascript:if(confirm('" + b.F_ValidateErrMessage + "')){window.open('" + b.F_ControlSource + "');}";
                                }
                                else
                                {
                                    imh.ARxOnClick = "javascript:window.open('" + b.F_ControlSource + "');";
                                }
                            }
                            else if ((b.Value != null) && (b.Value.ToString() != ""))
                            {
                                if (b.F_ValidateErrMessage != "")
                                {
                                    imh.ARxOnClick = "javascript:if(confirm('" + b.F_ValidateErrMessage + "')){window.open('" + System.Web.HttpUtility.JavaScriptStringEncode(b.Value.ToString()) + "');}";
                                }
                                else
                                {
                                    imh.ARxOnClick = "javascript:window.open('" + System.Web.HttpUtility.JavaScriptStringEncode(b.Value.ToString()) + "');";
                                }
                            }
                            break;
                        // The remaining image buttons take only the visibility and enable
                        // overrides, plus the colour that matches their Enabled state.
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.ButtonImageCustom:
                            Bramero.Base.Controls.ARxImageButton imc = (Bramero.Base.Controls.ARxImageButton)FindControl("imc" + b.F_FieldID.Trim());
                            if (imc == null) continue;
                            if (b.CustomVisible > -1)
                            {
                                imc.Visible = b.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = imc.Visible;
                            }

                            if (b.CustomReadOnly > -1)
                            {
                                imc.Enabled = b.CustomReadOnly == 0 ? true : false;
                                if (imc.Enabled == false)
                                {
                                    imc.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                }
                                else
                                {
                                    imc.BackColor = System.Drawing.Color.Empty;
                                }
                            }
                            break;
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.ButtonImageFindHTML:
                            Bramero.Base.Controls.ARxImageButtonHTML imf = (Bramero.Base.Controls.ARxImageButtonHTML)FindControl("imf" + b.F_FieldID.Trim());
                            if (imf == null) continue;
                            if (b.CustomVisible > -1)
                            {
                                imf.Visible = b.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = imf.Visible;
                            }

                            if (b.CustomReadOnly > -1)
                            {
                                imf.Enabled = b.CustomReadOnly == 0 ? true : false;
                                if (imf.Enabled == false)
                                {
                                    imf.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                }
                                else
                                {
                                    imf.BackColor = System.Drawing.Color.Empty;
                                }
                            }
                            break;
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.ButtonImageCustom2:
                            Bramero.Base.Controls.ARxImageButtonHTML imi = (Bramero.Base.Controls.ARxImageButtonHTML)FindControl("imi" + b.F_FieldID.Trim());
                            if (imi == null) continue;
                            if (b.CustomVisible > -1)
                            {
                                imi.Visible = b.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = imi.Visible;
                            }

                            if (b.CustomReadOnly > -1)
                            {
                                imi.Enabled = b.CustomReadOnly == 0 ? true : false;
                                if (imi.Enabled == false)
                                {
                                    imi.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                }
                                else
                                {
                                    imi.BackColor = System.Drawing.Color.Empty;
                                }
                            }
                            break;
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.ButtonImageCustom3:
                            Bramero.Base.Controls.ARxImageButtonHTML ifi = (Bramero.Base.Controls.ARxImageButtonHTML)FindControl("ifi" + b.F_FieldID.Trim());
                            if (ifi == null) continue;
                            if (b.CustomVisible > -1)
                            {
                                ifi.Visible = b.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = ifi.Visible;
                            }

                            if (b.CustomReadOnly > -1)
                            {
                                ifi.Enabled = b.CustomReadOnly == 0 ? true : false;
                                if (ifi.Enabled == false)
                                {
                                    ifi.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                }
                                else
                                {
                                    ifi.BackColor = System.Drawing.Color.Empty;
                                }
                            }
                            break;
                        case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.ButtonImageDelete:
                            Bramero.Base.Controls.ARxImageButton imm = (Bramero.Base.Controls.ARxImageButton)FindControl("imm" + b.F_FieldID.Trim());
                            if (imm == null) continue;
                            if (b.CustomVisible > -1)
                            {
                                imm.Visible = b.CustomVisible == 0 ? false : true;
                                if (lbl1 != null) lbl1.Visible = imm.Visible;
                            }

                            if (b.CustomReadOnly > -1)
                            {
                                imm.Enabled = b.CustomReadOnly == 0 ? true : false;
                                if (imm.Enabled == false)
                                {
                                    imm.BackColor = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                                }
                                else
                                {
                                    imm.BackColor = System.Drawing.Color.Empty;
                                }
                            }
                            break;
                    }
                }
            }

            // The standard buttons start from the current-row state. New is always enabled, and
            // Save and Delete are enabled only while a record is loaded.
            if (!(myObject.IsRow))
            {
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

            // Form-level overrides are applied after that default, so they win. As with field
            // buttons, a ReadOnly value of 0 enables the button and any other value disables it.
            if (myObject.myConfigure.Form.CustomNEWReadOnly > -1)
            {
                btnAddNew.Enabled = myObject.myConfigure.Form.CustomNEWReadOnly == 0 ? true : false;
            }

            // A Visible value of 0 hides the button and any other value shows it. When the value
            // is -1, visibility is left unchanged.
            if (myObject.myConfigure.Form.CustomNEWVisible > -1)
            {
                btnAddNew.Visible = myObject.myConfigure.Form.CustomNEWVisible == 0 ? false : true;
            }

            // The Delete overrides follow the same scheme, and they can enable Delete even when no
            // row is loaded.
            if (myObject.myConfigure.Form.CustomDELETEReadOnly > -1)
            {
                btnDelete.Enabled = myObject.myConfigure.Form.CustomDELETEReadOnly == 0 ? true : false;
            }

            if (myObject.myConfigure.Form.CustomDELETEVisible > -1)
            {
                btnDelete.Visible = myObject.myConfigure.Form.CustomDELETEVisible == 0 ? false : true;
            }

            // The Save overrides follow the same scheme, and they can also override the no-row
            // default.
            if (myObject.myConfigure.Form.CustomSAVEReadOnly > -1)
            {
                btnSave.Enabled = myObject.myConfigure.Form.CustomSAVEReadOnly == 0 ? true : false;
            }

            if (myObject.myConfigure.Form.CustomSAVEVisible > -1)
            {
                btnSave.Visible = myObject.myConfigure.Form.CustomSAVEVisible == 0 ? false : true;
            }

            // Reached whenever not in pop-up mode, whatever the individual field loads and queries
            // did.
            return true;

        }
    }
}
