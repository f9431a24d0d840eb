/*
 * Maps form field definitions onto ARx input controls and copies their values back. setControl
 * applies a field's fixed settings, setControlInRead applies per-record overrides and the current
 * value, and setControlInWrite copies the control value back into the field. On a drop-down or
 * checkbox postback, doWrite runs unless pWrite is set, the field's on-change SQL runs, then
 * rights reload and controls are read again. doLoad follows the same reload path and then rebuilds
 * the child form held by the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;

using Bramero.Vision;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using Bramero.Base.Controls;
using Bramero.Base.Controls.Support;

namespace Bramero.Vision
{
    public partial class Simple3 : VisionBaseControl, ISimple
    {
        /// <summary>
        /// event for ddl and checkbox auto postback
        /// </summary>
        private void Autopostback_event(object sender, EventArgs e)
        {
            // Unless pWrite is already set, doWrite runs first, so the on-change SQL and the
            // reread below come after a write.
            if (!pWrite) doWrite();

            if (sender is ARxDropDownList || sender is ARxCheckBox || sender is ARxCheckBoxList)
            {
                string _id = ((System.Web.UI.Control)sender).ID;
                // The first three characters of the control ID are dropped to get the field ID, so
                // an ID like "ddlCity" looks up field "City"; an ID shorter than three characters
                // makes Substring throw.
                dtVS_FormFields fi = myObject.getField(_id.Substring(3));
                if (fi != null && fi.F_OnChange != null && fi.F_OnChange.Length > 0)
                {
                    this.doExecuteSQL(fi.F_OnChange, _id + "(autopostback)");
                }

            }

            // Rights and tab rights are reloaded after the on-change SQL, and doRead then
            // refreshes the controls from the fields.
            myObject.LoadRights();
            doLoadTabRights();
            doRead();
        }

        /// <summary>
        /// set property to asp.net control with asp.net part only
        /// </summary>
        /// <param name="c">controll instance</param>
        /// <param name="f">Form field instance</param>
        private void setControl(IARxControl c, dtVS_FormFields f)
        {
            if (c == null) return;

            // Both colors are parsed from HTML color strings in the settings.
            c.ARxBGColorRequire = ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
            c.ARxBGColorReadonly = ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
            c.ARxReadOnly = f.F_ReadOnly;
            c.ARxVisible = f.F_Visible;
            c.ARxWidth = f.F_ControlWidth;
            // A height of zero or less leaves the control's own height in place.
            if (f.F_ControlHeight > 0) c.ARxHeight = f.F_ControlHeight;
            c.ARxMaxLength = f.F_Length;
            c.ARxTooltip = f.F_Tooltip;
            c.ARxRequire = f.F_Require;
            // The form's alternate prompt wins when it is non-empty; otherwise the localized
            // require message for the logged-in user is used.
            c.ARxRequireMsg = (myObject.myConfigure.Form.F_AltRequirePrompt != null && myObject.myConfigure.Form.F_AltRequirePrompt != "" ? myObject.myConfigure.Form.F_AltRequirePrompt : mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.constRequirePrompt));
            // Parses by enum name, so the text of F_TextTransform must match a member name of
            // ARxControlTextCase or Enum.Parse throws.
            c.ARxFontCase = (ARxControlTextCase)System.Enum.Parse(typeof(ARxControlTextCase), f.F_TextTransform.ToString());
            // Using the form ID as the validation group makes all fields of one form validate
            // together.
            c.ARxValidateGroup = f.F_FormID;
            if (f.F_ValidateQuery != "")
            {
                c.ARxValidateReq = f.F_ValidateQuery;
                c.ARxValidateMsg = (f.F_ValidateErrMessage != "" ? f.F_ValidateErrMessage : mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.constValidateErrMessage));
            }
            if (f.F_CallbackQuery != "")
            {
                c.ARxCallbackQuery = f.F_CallbackQuery;
                c.ARxCallbackMessage = f.F_CallbackMessage;
                // At bind time, c_BindParams supplies the SQL parameters for this control's
                // callback query.
                c.BindParams += new EventHandler(c_BindParams);//each control bind this
            }
            // Autocomplete is set up only when CUSTOMER_RESELLER is 0 and the field enables it;
            // the context key is "formID;fieldID".
            if (mySettings.CUSTOMER_RESELLER == 0 && f.F_ACEnable)
            {
                c.ARxACEnable = f.F_ACEnable;
                c.ARxACContextKey = f.F_FormID + ";" + f.F_FieldID;
                if (f.F_ServicePath != "")
                {
                    c.ARxACServicePath = f.F_ServicePath;
                }
                if (f.F_ServiceMethod != "")
                {
                    c.ARxACServiceMethod = f.F_ServiceMethod;
                }
                if (f.F_MinimumPrefixLength > 0)
                {
                    c.ARxACMinPrefixLength = f.F_MinimumPrefixLength;
                }
                else
                {
                    // A non-positive prefix length falls back to 1.
                    c.ARxACMinPrefixLength = 1;
                }
                if (f.F_CompletionSetCount > 0)
                {
                    c.ARxACCompletionSetCount = f.F_CompletionSetCount;
                }
                else
                {
                    // A non-positive completion count falls back to 20.
                    c.ARxACCompletionSetCount = 20;
                }

            }
        }
        /// <summary>
        /// Takes the form ID from before the first ';'. If no form is found, the size stays 300 by
        /// 600. Otherwise, a form with grid height 0, a visible filter and grid width 500 gives
        /// height 300+70+50=420 and width 550.
        /// </summary>
        private void getPopupSize(string popupsource, out int rheight, out int rwidth)
        {
            rheight = 300;
            rwidth = 600;
            string[] s1 = popupsource.Split(';');
            dtVS_Forms frm1 = dtVS_Forms.DB_GetByID(s1[0]);
            if (frm1 != null)
            {
                rheight = (frm1.F_GridHeight < 1 ? 300 : frm1.F_GridHeight) + (frm1.F_ShowFilter ? 70 : 0) + 50;
                rwidth = (frm1.F_GridWidth < 1 ? 400 : frm1.F_GridWidth) + 50;
            }
        }
        /// <summary>
        /// Builds SQL parameters from the current state, after doWrite unless pWrite is set, and
        /// hands them to the calling control. In debug mode they are traced under the control ID
        /// plus "_CallBack".
        /// </summary>
        private void c_BindParams(object sender, EventArgs e)
        {
            if (!pWrite) doWrite();
            IARxControl c1 = (IARxControl)sender;

            System.Data.SqlClient.SqlParameter[] params1 = this.CreateParameters();
            if (myObject.myConfigure.InDebug)
            {
                myObject.Tracer.Add(params1, c1.ARxCallbackQuery, ((System.Web.UI.Control)c1).ID + "_CallBack");
            }
            c1.ARxBindedParams = params1;

        }
        /// <summary>
        /// Resets read-only and require from the definition, then applies the Custom overrides: -1
        /// keeps the definition, 0 means false, and any other value means true.
        /// </summary>
        private void setControlInRead(IARxControl c, Label l, dtVS_FormFields f)
        {
            if (c == null) return;

            c.ARxReadOnly = f.F_ReadOnly;//set global
            c.ARxRequire = f.F_Require;
            if (f.CustomVisible > -1)
            {
                c.ARxVisible = (f.CustomVisible == 0 ? false : true);
                // The label, when given, follows the control's custom visibility.
                if (l != null) l.Visible = c.ARxVisible;
            }
            if (f.CustomReadOnly > -1)
            {
                c.ARxReadOnly = (f.CustomReadOnly == 0 ? false : true);
            }
            if (f.CustomRequire > -1)
            {
                c.ARxRequire = (f.CustomRequire == 0 ? false : true);
            }

            // The value is pushed only for a DB field that is not a filter, or for a filter that
            // is not a DB field.
            if (!f.F_IsFilter && f.IsDBField || f.F_IsFilter && !f.IsDBField)
            {
                c.ARxValue = f.Value;
            }

            // Without a current row, non-filter fields are forced read-only, whatever any custom
            // override set.
            if (!f.F_IsFilter && !myObject.IsRow)
            {
                c.ARxReadOnly = true;
            }
        }
        private void setControlInWrite(IARxControl c, dtVS_FormFields f)
        {
            // The control value is copied back into the field.
            f.Value = c.ARxValue;
        }


        /// <summary>
        /// load DDL filter type with localized message
        /// </summary>
        private void doLoadDdlFilterType()
        {
            // Keeps the current selection, rebuilds the seven filter types with localized texts
            // under values "0" to "6", then restores it.
            string v = ddlFilterType.SelectedValue.ToString();

            ddlFilterType.Items.Clear();
            ddlFilterType.Items.Add(new ListItem("=", "0"));
            ddlFilterType.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.constFilterContain), "1"));
            ddlFilterType.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.constFilterNoContain), "2"));
            ddlFilterType.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.constFilterBegin), "3"));
            ddlFilterType.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.constFilterEnd), "4"));
            ddlFilterType.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.constFilterRegExp), "5"));
            ddlFilterType.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.constFilterSQLExp), "6"));

            ddlFilterType.SelectedValue = v;
        }
        /// <summary>
        /// Initial for the SessionState
        /// </summary>
        public void doLoad()
        {
            // Popups return at once without loading.
            if (isPopUp) return;//popup's SFDM
            if (myObject.myConfigure.Form == null) return;

            myObject.Load();
            doRefreshForm();
        }

        private void doRefreshForm()
        {
            myObject.LoadRights();
            doLoadTabRights();
            doRead();
            doRefreshChild();
        }
        private void doRefreshChild()
        {
            // The child form is refreshed only when the timeline is hidden and a child name is
            // set.
            if (!myObject.myConfigure.Form.F_ShowTLine && myObject.myConfigure.Form.F_Child != null && myObject.myConfigure.Form.F_Child != "")
            {
                IARTabPage2 frm = (IARTabPage2)this.Page;
                Simple3 c = frm.mySimple2;

                if (c != null)
                {
                    // Clears quick params and resets the selection to no key and index -1. The
                    // child then clears, registers variables, loads its dataset, initializes its
                    // grid and loads, in that order.
                    c.myObject.myConfigure.QuickParam.Clear();
                    c.myObject.SelectedKey = "";
                    c.myObject.SelectedIndex = -1;
                    c.doClear(false);
                    c.RegisterVariable();
                    c.doLoadDataset();
                    c.doInitializeGrid();
                    c.doLoad();
                }
            }
        }
        /// <summary>
        /// used to load tab rights with blue background
        /// </summary>
        private void doLoadTabRights()
        {
            // Tab rights apply only on IARTabPage2 pages, where TabSet receives the rights loaded
            // for TabGroup.
            if (this.Page is IARTabPage2)
            {
                IARTabPage2 p = (IARTabPage2)this.Page;
                if (p != null)
                    p.TabSet(myObject.LoadRightsTab(TabGroup));
            }
        }
    }
}
