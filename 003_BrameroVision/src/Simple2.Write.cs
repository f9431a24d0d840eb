/*
 * Part of the Simple2 form control that moves values between configured field definitions and the
 * page's input controls. The read side walks the filter field list, evaluates dynamic captions and
 * tooltips, then sets each control's value, visibility, read-only and required state, and reloads
 * labels and lists from SQL. The error side writes a status code into the hidden __sstate field
 * and fills message templates from myObject.OperationInfo and myObject.myError.Message. The write
 * side walks the write field list and copies each control's current value back into its field
 * definition. Every control is found by a three-letter type prefix plus the trimmed F_FieldID, so
 * the controls must have been created with those same IDs.
 */
using System;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Drawing;
using System.Web.UI;
using System.Drawing.Imaging;

using System.Security.Cryptography.X509Certificates;
using System.Net.Mail;

using System.Security.Cryptography;

using System.Xml.Serialization;


using Bramero.Base.Controls;
using Bramero.Tools.DataAccess;
using Bramero.Vision;

namespace Bramero.Vision
{
    public partial class Simple2 : Bramero.Vision.VisionBaseControl, Bramero.Vision.Lib.ISimple, ICallbackEventHandler
    {
        #region SYSTEM
        /// <summary>
        /// Makes a control visible, first making any hidden ancestor visible, working from the top
        /// down. In ASP.NET a child reports Visible as false while any ancestor is hidden, so
        /// setting only the child would leave it unrendered.
        /// </summary>
        private void setVisible(Control c)
        {
            // The recursion stops at the first parent that reports itself visible, or at the root
            // where Parent is null.
            if (c.Parent != null && !c.Parent.Visible)
            {
                setVisible(c.Parent);
            }
            c.Visible = true;
        }
        #endregion
        #region READ
        /// <summary>
        /// Pushes filter field values and display settings into the filter controls. Returns false
        /// without touching any control when the form is shown as a pop-up and pop-up editing is
        /// not allowed. Otherwise it returns true, even when individual lookups or reload queries
        /// fail.
        /// </summary>
        private bool doReadFilters()
        {
            // This check comes before LoadDefaultsFilter, so a blocked pop-up also skips loading
            // the defaults.
            if (isPopUp && !myObject.myConfigure.Form.F_AllowEditPopUp)
            {
                return false;
            }

            // Runs before the loop, so any values it assigns to the filter fields are the ones the
            // controls below receive.
            myObject.LoadDefaultsFilter();

            // Declared outside the loop but reassigned for every visible field, so a field never
            // uses the label of an earlier field. It can still be null when no "hbl" control
            // exists for the current field.
            var lblLabel = default(Label);
            System.Web.UI.WebControls.Image imgHelp;
            string myToolTip;
            string myToolTipHelp;

            foreach (Lib.Data.dtVS_FormFields fld in myObject.myConfigure.Filters)
            {

                if (fld.F_Visible)
                {
                    // The caption label uses the "hbl" prefix and the help image uses "hmg".
                    // FindControl returns null when no such control exists.
                    lblLabel = (Label)this.FindControl("hbl" + fld.F_FieldID.Trim());
                    imgHelp = (System.Web.UI.WebControls.Image)this.FindControl("hmg" + fld.F_FieldID.Trim());
                    myToolTip = fld.F_Tooltip;
                    myToolTipHelp = fld.F_TooltipHelp;
                    // F_DynCaption selects how the caption text is evaluated: 2 runs it as a
                    // script and 1 as SQL. For any other positive value neither flag is set, and
                    // doPrepareCommand still runs with both flags off.
                    if (fld.F_DynCaption > 0)
                    {
                        Lib.Data.dtVS_FormFields.sCommand sc = new Lib.Data.dtVS_FormFields.sCommand();
                        if (fld.F_DynCaption == 2)
                        {
                            sc.useScript = true;
                        }
                        if (fld.F_DynCaption == 1)
                        {
                            sc.useSQL = true;
                        }
                        sc.param = fld.F_Caption;
                        // doPrepareCommand fills sc.param2, and its first entry replaces the label
                        // text. The label is updated only when an "hbl" label exists.
                        doPrepareCommand(ref sc, false);
                        if (lblLabel != null)
                        {
                            lblLabel.Text = sc.param2[0].ToString();
                        }
                    }
                    // Uses the same 1 = SQL, 2 = script coding as the caption. The evaluated
                    // result replaces the local tooltip used by the control calls below.
                    if (fld.F_DynTooltip > 0)
                    {
                        Lib.Data.dtVS_FormFields.sCommand sc = new Lib.Data.dtVS_FormFields.sCommand();
                        if (fld.F_DynTooltip == 2)
                        {
                            sc.useScript = true;
                        }
                        if (fld.F_DynTooltip == 1)
                        {
                            sc.useSQL = true;
                        }
                        sc.param = myToolTip;
                        doPrepareCommand(ref sc, false);
                        myToolTip = sc.param2[0].ToString();
                    }

                    // When help tooltips are on and no help text is configured, the ordinary
                    // tooltip becomes the help text and is cleared. For example, tooltip "Enter
                    // code" with empty help gives help "Enter code" and tooltip "".
                    if (fld.F_TooltipHelpOn && myToolTipHelp == "")
                    {
                        myToolTipHelp = myToolTip;
                        myToolTip = "";
                    }
                    // Password, hidden, HTML editor, word editor, dynamic table and map fields are
                    // skipped on the read side. Types with no case here, such as TEXT or DATETIME,
                    // pass through the switch with no change.
                    switch (fld.F_ControlType_)
                    {
                        case Lib.Data.dtVS_FormFields.eControlType.PASSWORD:
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.HIDDENFORM:
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.HTMLEDITOR:
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.WORDEDITOR:
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.DINAMICTABLE:
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.MAP:
                            continue;

                        case Lib.Data.dtVS_FormFields.eControlType.MESSAGE:
                            // A message field writes its value into an ARxLabel found with the
                            // "lbb" prefix. It has no read-only or required handling.
                            ARxLabel lblMsg = (ARxLabel)this.FindControl("lbb" + fld.F_FieldID.Trim());
                            if (lblMsg == null)
                            {
                                continue;
                            }
                            // A Custom* value of -1 means no override. 0 sets false and any other
                            // value sets true. With CustomVisible = 0, both the control and its
                            // caption label are hidden.
                            if (fld.CustomVisible > -1)
                            {
                                lblMsg.Visible = (fld.CustomVisible == 0 ? false : true);
                                if (lblLabel != null)
                                {
                                    lblLabel.Visible = lblMsg.Visible;
                                }
                            }
                            // Database-bound fields show their loaded value. Other fields show the
                            // literal F_ControlSource text.
                            if (fld.IsDBField)
                            {
                                lblMsg.ARxValue = fld.Value;
                            }
                            else
                            {
                                lblMsg.ARxValue = fld.F_ControlSource;
                            }
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.LABEL:
                            // setControlInRead runs before the null check, so the common read
                            // settings are applied before a missing "lbt" control ends this case.
                            ARxTextBox txtLabel = (ARxTextBox)this.FindControl("lbt" + fld.F_FieldID.Trim());
                            setControlInRead(txtLabel, lblLabel, imgHelp, fld, myToolTip, myToolTipHelp);
                            if (txtLabel == null)
                            {
                                continue;
                            }
                            if (fld.IsDBField)
                            {
                                txtLabel.ARxValue = fld.Value;
                            }
                            else
                            {
                                txtLabel.ARxValue = fld.F_ControlSource;
                            }
                            // A label-type text box is always made read-only, whatever F_ReadOnly
                            // says.
                            txtLabel.ARxReadOnly = true;
                            continue;

                        case Lib.Data.dtVS_FormFields.eControlType.RELOADLABEL:
                            // A reload label shows the result of evaluating F_ControlSource as a
                            // SQL expression at read time.
                            ARxLabel um = (ARxLabel)this.FindControl("lbc" + fld.F_FieldID.Trim());
                            if (um == null)
                            {
                                continue;
                            }
                            if (fld.CustomVisible > -1)
                            {
                                um.Visible = (fld.CustomVisible == 0 ? false : true);
                                if (lblLabel != null)
                                {
                                    lblLabel.Visible = um.Visible;
                                }
                            }
                            if (fld.F_ControlSource != "")
                            {
                                try
                                {
                                    // The expression is wrapped in a one-column SELECT, so
                                    // "GETDATE()" becomes "SELECT (GETDATE()) as x". Parameters
                                    // are built from that SQL text by CreateParameters.
                                    string myUpSQL = "SELECT (" + (fld.F_ControlSource != "" ? fld.F_ControlSource : "''") + ") as x";
                                    SqlParameter[] myUpParms = CreateParameters(myUpSQL);
                                    // In debug mode the parameters and source expression are
                                    // traced under the control's ID with "_ReLoad" appended.
                                    if (myObject.myConfigure.InDebug)
                                    {
                                        myObject.Tracer.Add(myUpParms, fld.F_ControlSource, "lbc" + fld.F_FieldID.Trim() + "_ReLoad");
                                    }
                                    ((Label)um).Text = SqlHelper.ExecuteScalar(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, myUpSQL, myUpParms).ToString()??"";
                                }
                                catch (Exception er1)
                                {
                                    // A failed query is recorded in myObject.myError under the
                                    // field ID plus "_ReLoad". The label keeps its previous text
                                    // and the loop moves on.
                                    this.myObject.myError.Add(er1, fld.F_FieldID.Trim() + "_ReLoad");
                                }
                            }
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.STRING:
                            ARxTextBox txt1 = (ARxTextBox)this.FindControl("txt" + fld.F_FieldID.Trim());
                            setControlInRead(txt1, lblLabel, imgHelp, fld, myToolTip, myToolTipHelp);
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.INTEGER:
                            ARxNumericBox nbox = (ARxNumericBox)this.FindControl("ntx" + fld.F_FieldID.Trim());
                            setControlInRead(nbox, lblLabel, imgHelp, fld, myToolTip, myToolTipHelp);
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.DATE1:
                            ARxDateEdit dobox = (ARxDateEdit)this.FindControl("dtx" + fld.F_FieldID.Trim());
                            setControlInRead(dobox, lblLabel, imgHelp, fld, myToolTip, myToolTipHelp);
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.DATESTD:
                            // The standard date box is handled inline rather than through
                            // setControlInRead. Its back color is reset first, so colors from an
                            // earlier pass do not carry over.
                            ARxDateEditStd dsbox = (ARxDateEditStd)this.FindControl("dts" + fld.F_FieldID.Trim());
                            dsbox.BackColor = Color.Empty;
                            dsbox.ReadOnly = fld.F_ReadOnly;
                            if (fld.CustomVisible > -1)
                            {
                                dsbox.Visible = (fld.CustomVisible == 0 ? false : true);
                                if (lblLabel != null)
                                {
                                    lblLabel.Visible = dsbox.Visible;
                                }
                            }
                            // The required check runs after the read-only check. When both
                            // overrides are set, the required color replaces the read-only color.
                            if (fld.CustomReadOnly > -1)
                            {
                                dsbox.ReadOnly = (fld.CustomReadOnly == 0 ? false : true);
                                dsbox.BackColor = ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                            }
                            if (fld.CustomRequire > -1)
                            {
                                dsbox.BackColor = ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
                            }
                            dsbox.ARxValue = fld.Value;
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.COMBO:
                            // The plain combo gets read-only from F_ReadOnly, then any Custom*
                            // overrides, then its value. Its items are not reloaded here.
                            ARxDropDownList dlst = (ARxDropDownList)this.FindControl("ddl" + fld.F_FieldID.Trim());
                            if (dlst == null)
                            {
                                continue;
                            }

                            dlst.ARxReadOnly = fld.F_ReadOnly;
                            if (fld.CustomVisible > -1)
                            {
                                dlst.Visible = (fld.CustomVisible == 0 ? false : true);
                                if (lblLabel != null)
                                {
                                    lblLabel.Visible = dlst.Visible;
                                }
                            }
                            if (fld.CustomReadOnly > -1)
                            {
                                dlst.ARxReadOnly = (fld.CustomReadOnly == 0 ? false : true);
                            }
                            if (fld.CustomRequire > -1)
                            {
                                dlst.ARxRequire = (fld.CustomRequire == 0 ? false : true);
                            }
                            dlst.ARxValue = fld.Value;
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.COMBOAJAX:
                            // Same handling as the plain combo, applied to the AJAX drop-down
                            // found with the "d2l" prefix.
                            ARxDropDownListAJAX dlx = (ARxDropDownListAJAX)this.FindControl("d2l" + fld.F_FieldID.Trim());
                            if (dlx == null)
                            {
                                continue;
                            }
                            dlx.ARxReadOnly = fld.F_ReadOnly;
                            if (fld.CustomVisible > -1)
                            {
                                dlx.Visible = (fld.CustomVisible == 0 ? false : true);
                                if (lblLabel != null)
                                {
                                    lblLabel.Visible = dlx.Visible;
                                }
                            }
                            if (fld.CustomReadOnly > -1)
                            {
                                dlx.ARxReadOnly = (fld.CustomReadOnly == 0 ? false : true);
                            }
                            if (fld.CustomRequire > -1)
                            {
                                dlx.ARxRequire = (fld.CustomRequire == 0 ? false : true);
                            }
                            dlx.ARxValue = fld.Value;
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.COMBODYNAMIC:
                            // The dynamic combo is refilled from the query in F_ControlSource on
                            // every read, and then its value is set.
                            ARxDropDownList ddd = (ARxDropDownList)this.FindControl("ddd" + fld.F_FieldID.Trim());
                            if (ddd == null)
                            {
                                continue;
                            }

                            ddd.ARxReadOnly = fld.F_ReadOnly;
                            if (fld.CustomVisible > -1)
                            {
                                ddd.Visible = (fld.CustomVisible == 0 ? false : true);
                                if (lblLabel != null)
                                {
                                    lblLabel.Visible = ddd.Visible;
                                }
                            }
                            if (fld.CustomReadOnly > -1)
                            {
                                ddd.ARxReadOnly = (fld.CustomReadOnly == 0 ? false : true);
                            }
                            if (fld.CustomRequire > -1)
                            {
                                ddd.ARxRequire = (fld.CustomRequire == 0 ? false : true);
                            }
                            if(fld.F_ControlSource != "")
                            {
                                // The query result is loaded into a table named "t", and the list
                                // is bound from the first table in the set.
                                DataSet myu = new DataSet();
                                try
                                {
                                    SqlParameter[] myUpParms = CreateParameters(fld.F_ControlSource);
                                    if (myObject.myConfigure.InDebug)
                                    {
                                        myObject.Tracer.Add(myUpParms, fld.F_ControlSource, fld.F_FieldID.Trim() + "_ReLoadList");
                                    }
                                    SqlHelper.FillDataset(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, fld.F_ControlSource,  myu, new string[] { "t" }, myUpParms);
                                    ddd.DataSource = myu.Tables[0];
                                    ddd.Items.Clear();
                                    // A localized empty entry with value "" comes first, so the
                                    // list always has a "no selection" choice.
                                    ddd.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, Lib.Data.dtVS_LangMsgs.eMsg.VC_EMPTYITEM), ""));
                                    foreach (DataRow dtr in myu.Tables[0].Rows)
                                    {
                                        ListItem dTItem = null;
                                        if (dtr.ItemArray.Length > 1)
                                        {
                                            // Column 0 is the item value and column 1, if present,
                                            // is the display text. A row (5, "Red") gives text
                                            // "Red" with value "5". A single-column row uses its
                                            // one value for both.
                                            dTItem = new ListItem(dtr[1].ToString(), dtr[0].ToString());
                                        }
                                        else
                                        {
                                            dTItem = new ListItem(dtr[0].ToString(), dtr[0].ToString());
                                        }
                                        // An optional third column becomes an inline style on the
                                        // item. DBNull and null values are ignored.
                                        if (dtr.ItemArray.Length > 2 && dtr[2] != System.DBNull.Value && dtr[2] != null)
                                        {
                                            dTItem.Attributes.Add("style", dtr[2].ToString());
                                        }
                                        ddd.Items.Add(dTItem);
                                    }
                                }
                                catch (Exception er1)
                                {
                                    // A failed reload is logged under the field ID plus
                                    // "_ReLoadList". The list keeps whatever items it had before
                                    // the failure point.
                                    this.myObject.myError.Add(er1, fld.F_FieldID.Trim() + "_ReLoadList");
                                }
                            }
                            // The value is assigned after the list is rebuilt. It is also assigned
                            // when there is no source or the reload failed.
                            ddd.ARxValue = fld.Value;
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.COMBODYNAMICAJAX:
                            // Same reload-and-assign sequence as the dynamic combo, applied to the
                            // AJAX drop-down found with the "d2d" prefix.
                            ARxDropDownListAJAX d2d = (ARxDropDownListAJAX)this.FindControl("d2d" + fld.F_FieldID.Trim());
                            if (d2d == null)
                            {
                                continue;
                            }

                            d2d.ARxReadOnly = fld.F_ReadOnly;
                            if (fld.CustomVisible > -1)
                            {
                                d2d.Visible = (fld.CustomVisible == 0 ? false : true);
                                if (lblLabel != null)
                                {
                                    lblLabel.Visible = d2d.Visible;
                                }
                            }
                            if (fld.CustomReadOnly > -1)
                            {
                                d2d.ARxReadOnly = (fld.CustomReadOnly == 0 ? false : true);
                            }
                            if (fld.CustomRequire > -1)
                            {
                                d2d.ARxRequire = (fld.CustomRequire == 0 ? false : true);
                            }
                            if (fld.F_ControlSource != "")
                            {
                                DataSet myu = new DataSet();
                                try
                                {
                                    SqlParameter[] myUpParms = CreateParameters(fld.F_ControlSource);
                                    if (myObject.myConfigure.InDebug)
                                    {
                                        myObject.Tracer.Add(myUpParms, fld.F_ControlSource, fld.F_FieldID.Trim() + "_ReLoadList");
                                    }
                                    SqlHelper.FillDataset(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, fld.F_ControlSource, myu, new string[] { "t" }, myUpParms);
                                    d2d.DataSource = myu.Tables[0];
                                    d2d.Items.Clear();
                                    d2d.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, Lib.Data.dtVS_LangMsgs.eMsg.VC_EMPTYITEM), ""));
                                    foreach (DataRow dtr in myu.Tables[0].Rows)
                                    {
                                        ListItem dTItem = null;
                                        if (dtr.ItemArray.Length > 1)
                                        {
                                            dTItem = new ListItem(dtr[1].ToString(), dtr[0].ToString());
                                        }
                                        else
                                        {
                                            dTItem = new ListItem(dtr[0].ToString(), dtr[0].ToString());
                                        }
                                        if (dtr.ItemArray.Length > 2 && dtr[2] != System.DBNull.Value && dtr[2] != null)
                                        {
                                            dTItem.Attributes.Add("style", dtr[2].ToString());
                                        }
                                        d2d.Items.Add(dTItem);
                                    }
                                }
                                catch (Exception er1)
                                {
                                    this.myObject.myError.Add(er1, fld.F_FieldID.Trim() + "_ReLoadList");
                                }
                            }
                            d2d.ARxValue = fld.Value;
                            continue;

                        case Lib.Data.dtVS_FormFields.eControlType.LISTBOX:
                            // The check-box list follows the dynamic combo sequence, with two
                            // differences: it gets no empty entry and no per-item styles.
                            ARxCheckBoxList chl = (ARxCheckBoxList)this.FindControl("chl" + fld.F_FieldID.Trim());
                            if (chl == null)
                            {
                                continue;
                            }

                            chl.ARxReadOnly = fld.F_ReadOnly;
                            if (fld.CustomVisible > -1)
                            {
                                chl.Visible = (fld.CustomVisible == 0 ? false : true);
                                if (lblLabel != null)
                                {
                                    lblLabel.Visible = chl.Visible;
                                }
                            }
                            if (fld.CustomReadOnly > -1)
                            {
                                chl.ARxReadOnly = (fld.CustomReadOnly == 0 ? false : true);
                            }
                            if (fld.CustomRequire > -1)
                            {
                                chl.ARxRequire = (fld.CustomRequire == 0 ? false : true);
                            }
                            if (fld.F_ControlSource != "")
                            {
                                DataSet myu = new DataSet();
                                try
                                {
                                    SqlParameter[] myUpParms = CreateParameters(fld.F_ControlSource);
                                    if (myObject.myConfigure.InDebug)
                                    {
                                        myObject.Tracer.Add(myUpParms, fld.F_ControlSource, fld.F_FieldID.Trim() + "_ReLoadList");
                                    }
                                    SqlHelper.FillDataset(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, fld.F_ControlSource, myu, new string[] { "t" }, myUpParms);
                                    chl.DataSource = myu.Tables[0];
                                    chl.Items.Clear();
                                    // A check-box list needs no placeholder item, so rows are
                                    // added directly. Column 0 is the value and column 1, when
                                    // present, is the text.
                                    foreach (DataRow dtr in myu.Tables[0].Rows)
                                    {
                                        if (dtr.ItemArray.Length > 1)
                                        {
                                            chl.Items.Add(new ListItem(dtr[1].ToString(), dtr[0].ToString()));
                                        }
                                        else
                                        {
                                            chl.Items.Add(new ListItem(dtr[0].ToString(), dtr[0].ToString()));
                                        }
                                    }
                                }
                                catch (Exception er1)
                                {
                                    this.myObject.myError.Add(er1, fld.F_FieldID.Trim() + "_ReLoadList");
                                }
                            }
                            chl.ARxValue = fld.Value;
                            // When myObject.IsRow is set, the list keeps the read-only state
                            // computed above. Otherwise it is forced read-only through the
                            // ReadOnly property.
                            if (myObject.IsRow)
                            {
                                continue;
                            }
                            chl.ReadOnly = true;
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.POPUPKEY:
                            // Pop-up key, check-box and masked fields use only the shared
                            // setControlInRead handling.
                            ARxTextBoxPopup ptxt = (ARxTextBoxPopup)this.FindControl("pup" + fld.F_FieldID.Trim());
                            setControlInRead(ptxt, lblLabel, imgHelp, fld, myToolTip, myToolTipHelp);
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.BOOLEAN:
                            ARxCheckBox chk = (ARxCheckBox)this.FindControl("chk" + fld.F_FieldID.Trim());
                            setControlInRead(chk, lblLabel, imgHelp, fld, myToolTip, myToolTipHelp);
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.MASKEDPIECES:
                            ARxMaskBox tme = (ARxMaskBox)this.FindControl("tme" + fld.F_FieldID.Trim());
                            setControlInRead(tme, lblLabel, imgHelp, fld, myToolTip, myToolTipHelp);
                            continue;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the client-side ID of the hidden __sstate field, which doReadError fills with
        /// the 0–3 status code.
        /// </summary>
        public string GetStateControlID()
        {
            return __sstate.ClientID;
        }

        /// <summary>
        /// Publishes the current operation and error status and fills the message labels from the
        /// error field list. Returns true once at least one message label has been found and
        /// formatted.
        /// </summary>
        private bool doReadError()
        {

            bool bRet = false;
            try
            {

                // The code adds 1 for a non-empty operation info and 2 for a non-empty error
                // message. With both present the state is "3", with only an error "2", and with
                // neither "0".
                __sstate.Value = ((myObject.OperationInfo.Length > 0 ? 1 : 0) + (myObject.myError.Message.Length > 0 ? 2 : 0)).ToString();

                Label lblLabel = null;
                foreach (Lib.Data.dtVS_FormFields fld in myObject.myConfigure.Errors)
                {
                    if (fld.F_Visible)
                    {
                        lblLabel = (Label)this.FindControl("hbl" + fld.F_FieldID.Trim());
                        // Only MESSAGE fields go on to the code below. Every other type, including
                        // labels, is skipped.
                        switch (fld.F_ControlType_)
                        {
                            case Lib.Data.dtVS_FormFields.eControlType.MESSAGE:
                                break;
                            case Lib.Data.dtVS_FormFields.eControlType.LABEL:
                                continue;
                            case Lib.Data.dtVS_FormFields.eControlType.RELOADLABEL:
                                continue;
                            default:
                                continue;
                        }
                        ARxLabel lblMsg = (ARxLabel)this.FindControl("lbb" + fld.F_FieldID.Trim());
                        if (lblMsg != null)
                        {
                            // F_FieldName is a format template: {0} receives the operation info
                            // and {1} receives the error message. A template such as "Saved: {0}"
                            // becomes "Saved: OK".
                            lblMsg.ARxValue = string.Format(fld.F_FieldName, myObject.OperationInfo, myObject.myError.Message);
                            // Set as soon as a message label is filled, even if the rules below
                            // then hide it.
                            bRet = true;
                            // A message is hidden when the text one of its placeholders needs is
                            // empty. For example, "Error: {1}" with no error message is hidden.
                            if ((fld.F_FieldName.IndexOf("{0}") > -1 && myObject.OperationInfo.ToString() == "") ||
                                (fld.F_FieldName.IndexOf("{1}") > -1 && myObject.myError.Message == "")
                                )
                            {
                                if (lblLabel != null)
                                {
                                    lblLabel.Visible = false;
                                }
                                lblMsg.Visible = false;
                                continue;
                            }
                            else if (fld.F_FieldName.IndexOf("{0}") > -1 && myObject.myError.Message != "")
                            {
                                if (lblLabel != null)
                                {
                                    lblLabel.Visible = false;
                                }
                                lblMsg.Visible = false;
                                continue;
                            }
                            else
                            {
                                // In every other case the message and its caption label are shown,
                                // which resets any hiding from an earlier pass.
                                if (lblLabel != null)
                                {
                                    lblLabel.Visible = true;
                                }
                                lblMsg.Visible = true;
                            }
                        }
                    }
                }
            }
            catch { }
            // Any exception, such as a FormatException from a bad template, is swallowed. The
            // method then returns whatever bRet had reached.
            return bRet;
        }
        #endregion
        #region WRITE
        /// <summary>
        /// Copies the user's input back from each visible control into fld.Value for every field in
        /// the write list. Each value is either read directly from the control's ARxValue or Value,
        /// or handed to setControlInWrite.
        /// </summary>
        private void doWrite()
        {
            foreach (Lib.Data.dtVS_FormFields fld in myObject.myConfigure.ToWrite)
            {
                if (fld.F_Visible)
                {
                    switch (fld.F_ControlType_)
                    {
                        // Password, hidden, dynamic table, map, reload-label and label fields are
                        // never written back. Their values stay as they were.
                        case Lib.Data.dtVS_FormFields.eControlType.PASSWORD:
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.HIDDENFORM:
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.DINAMICTABLE:
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.MAP:
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.RELOADLABEL:
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.LABEL:
                            continue;
                        // break here behaves like continue, because nothing follows the switch
                        // inside the loop.
                        case Lib.Data.dtVS_FormFields.eControlType.STRING:
                            ARxTextBox txt1 = (ARxTextBox)this.FindControl("txt" + fld.F_FieldID.Trim());
                            setControlInWrite(txt1, fld);
                            break;
                        case Lib.Data.dtVS_FormFields.eControlType.INTEGER:
                            ARxNumericBox nbox = (ARxNumericBox)this.FindControl("ntx" + fld.F_FieldID.Trim());
                            setControlInWrite(nbox, fld);
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.DATETIME:
                            ARxDateTimeEdit djbox = (ARxDateTimeEdit)this.FindControl("dtj" + fld.F_FieldID.Trim());
                            setControlInWrite(djbox, fld);
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.DATE1:
                            ARxDateEdit dobox = (ARxDateEdit)this.FindControl("dtx" + fld.F_FieldID.Trim());
                            setControlInWrite(dobox, fld);

                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.DATESTD:
                            ARxDateEditStd dsbox = (ARxDateEditStd)this.FindControl("dts" + fld.F_FieldID.Trim());
                            // The standard date box is read directly into fld.Value. Unlike the
                            // read side, it does not go through a shared helper.
                            fld.Value = dsbox.ARxValue;
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.COMBO:
                            ARxDropDownList dlst = (ARxDropDownList)this.FindControl("ddl" + fld.F_FieldID.Trim());
                            // The selected list value is read through Common.ListValue. Whatever
                            // that returns replaces fld.Value, including when nothing is selected.
                            fld.Value = Common.ListValue(dlst);

                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.COMBOAJAX:
                            ARxDropDown dlx = (ARxDropDown)this.FindControl("d2l" + fld.F_FieldID.Trim());
                            // A read-only AJAX combo is skipped, so fld.Value keeps its previously
                            // loaded value and is not replaced from the control.
                            if(dlx.ARxReadOnly)
                            {
                                continue;
                            }
                            fld.Value = Common.ListValue(dlx);
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.COMBODYNAMIC:
                            ARxDropDownList ddd = (ARxDropDownList)this.FindControl("ddd" + fld.F_FieldID.Trim());
                            fld.Value = Common.ListValue(ddd);
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.COMBODYNAMICAJAX:
                            ARxDropDown d2d = (ARxDropDown)this.FindControl("d2d" + fld.F_FieldID.Trim());
                            fld.Value = Common.ListValue(d2d);
                            continue;

                        case Lib.Data.dtVS_FormFields.eControlType.LISTBOX:
                            ARxCheckBoxList chl = (ARxCheckBoxList)this.FindControl("chl" + fld.F_FieldID.Trim());
                            // The check-box list, check box, file, hidden and color controls each
                            // copy their own ARxValue straight into fld.Value.
                            fld.Value = chl.ARxValue;
                            continue;

                        case Lib.Data.dtVS_FormFields.eControlType.POPUP:
                            ARxTextBoxPopup ptxt2 = (ARxTextBoxPopup)this.FindControl("pu2" + fld.F_FieldID.Trim());
                            setControlInWrite(ptxt2, fld);
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.POPUPKEY:
                            ARxTextBoxPopup ptxt = (ARxTextBoxPopup)this.FindControl("pup" + fld.F_FieldID.Trim());
                            setControlInWrite(ptxt, fld);
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.TEXT:
                            ARxTextMulti multi = (ARxTextMulti)this.FindControl("mtx" + fld.F_FieldID.Trim());
                            setControlInWrite(multi, fld);
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.BOOLEAN:
                            ARxCheckBox chk = (ARxCheckBox)this.FindControl("chk" + fld.F_FieldID.Trim());
                            fld.Value = chk.ARxValue;
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.WORDEDITOR:
                            // The word editor is looked up with the "wrd" prefix, and its raw
                            // Value becomes the field value.
                            FredCK.FCKeditorV2.FCKeditor WordED = (FredCK.FCKeditorV2.FCKeditor)this.FindControl("wrd" + fld.F_FieldID.Trim());
                            fld.Value = WordED.Value;
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.FILE1:
                            ARxFile FldFile = (ARxFile)this.FindControl("fib" + fld.F_FieldID.Trim());
                            fld.Value = FldFile.ARxValue;
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.FILE2:
                            ARxFile2 FldFile2 = (ARxFile2)this.FindControl("fi2" + fld.F_FieldID.Trim());
                            fld.Value = FldFile2.ARxValue;
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.FILE3:
                            ARxFile3 FldFile3 = (ARxFile3)this.FindControl("fi3" + fld.F_FieldID.Trim());
                            fld.Value = FldFile3.ARxValue;
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.HIDDENFORM2:
                            ARxHiddenField Hidden = (ARxHiddenField)this.FindControl("htx" + fld.F_FieldID.Trim());
                            fld.Value = Hidden.ARxValue;
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.MASKEDPIECES:
                            ARxMaskBox tme = (ARxMaskBox)this.FindControl("tme" + fld.F_FieldID.Trim());
                            setControlInWrite(tme, fld);
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.COLOR:
                            ARxColorPicker cor = (ARxColorPicker)this.FindControl("cor" + fld.F_FieldID.Trim());
                            fld.Value = cor.ARxValue;
                            continue;
                        case Lib.Data.dtVS_FormFields.eControlType.HTMLEDITOR:
                            ARxHTMLEditor ptxtHTML = (ARxHTMLEditor)this.FindControl("htm" + fld.F_FieldID.Trim());
                            setControlInWrite(ptxtHTML, fld);
                            continue;
                        // Any control type not listed above, including MESSAGE, is left unchanged.
                        default:
                            continue;
                    }
                }
            }
        }
        #endregion
    }
}
