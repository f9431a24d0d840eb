/*
 * Drives a metadata-built data-entry form: each field record (dtVS_FormFields) configures an ARx
 * input control or button, and the code reloads that control's state, dropdown items, value and
 * title through parameterised SQL. doLoad calls myObject.Load and then doRefreshForm, which
 * reloads rights, pushes tab rights to the hosting page, re-reads the form and refreshes a child
 * Simple2 when one is configured. setControl applies the fixed setup of a control,
 * setControlInRead re-applies read-time state, and setControlInWrite copies a value back into its
 * field. Autopostback_event and c_BindParams first call doWrite when pWrite is false, so field
 * values hold what the user typed before any SQL parameters are built from them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

using AjaxControlToolkit;


using Bramero.Base.Configuration;
using Bramero.Base.Controls;
using Bramero.Base.Controls.Support;
using Bramero.Base.Tools;
using Bramero.Tools.DataAccess;

using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using Configure = Bramero.Base.Configuration.Configure;


namespace Bramero.Vision
{
	public partial class Simple2 : VisionBaseControl, ISimple, ICallbackEventHandler
        {

        #region Utilities
        /// <summary>
        /// Registers query-string values as variables on myObject; a failure is written into the
        /// HTTP response instead of being thrown, so the page still renders.
        /// </summary>
        private void RegistrQSVariable()
        {
            try
            {
                Common.RegisterQSVariable(myObject, Request);
            }
            catch (Exception ex)
            {
                Response.Write("[RegistrQSVariable] " + ex.Message);
            }

        }

        private void doReadQuerystring()
        {
            Common.ReadQS(myObject, this);
        }

         /// <summary>
         /// Shared handler for controls that post back on change: it stores the posted values, runs
         /// the field's OnChange script, and then re-reads rights and the whole form, so the
         /// effects of that script show up in the response.
         /// </summary>
         private void Autopostback_event(object sender, System.EventArgs e)
         {
             if (!pWrite)
             {
                 doWrite();
             }

             // Only these five control types run an OnChange script; any other sender skips
             // straight to the rights reload and doRead.
             if (sender is ARxDropDownList || sender is ARxCheckBox || sender is ARxCheckBoxList || sender is ARxButton || sender is ARxDateEdit)
             {
                 // Control IDs carry a three-character prefix in front of the field ID, so for
                 // example an ID of "ddlCUSTOMER" looks up field "CUSTOMER".
                 string FieldID = ((Control)sender).ID;
                 dtVS_FormFields f = myObject.getField(FieldID.Substring(3));
                 if (f != null)
                 {
                     if (f.F_OnChange != null && f.F_OnChange.Length > 0)
                     {
                         // A script that contains the command separator or a line break is split
                         // into separate commands and run in order; a single-line script without a
                         // separator is run directly as one SQL statement, with the control ID
                         // tagged "(autopostback)" as its label.
                         if (f.F_OnChange.IndexOf(AppConstans.COMMANDSEPARATORSTR) >-1 ||f.F_OnChange.IndexOf("\n") > -1 )
                         {
                             dtVS_FormFields.sCommand[] cmds = Shareds.ParseCommands(f.F_OnChange);
                             for (int tmpint = 0; tmpint < cmds.Length; tmpint++)
                             {
                                 RunCommand(cmds[tmpint]);
                             }
                         }
                         else
                         {
                             doExecuteSQL(f.F_OnChange, FieldID + "(autopostback)");
                         }
                         
                     }

                     // For a field in panel group "Z", when a confirm field is configured, the
                     // modal popup extender of its button ("btn" + trimmed field ID + "_mex") is
                     // shown; nothing happens if no control by that name exists.
                     if (f.F_PanelGroup == "Z" && myObject.myConfigure.SYS_Confirm != null)
                     {

                         ModalPopupExtender pp = (ModalPopupExtender)this.FindControl("btn" + myObject.myConfigure.SYS_Confirm.F_FieldID.Trim() + "_mex");
                         if (pp != null)
                         {
                             pp.Show();
                         }
                     }
                 }



             }

             myObject.LoadRights();
             doLoadTabRights();

             doRead();

         }

        /// <summary>
        /// Applies the fixed, metadata-driven setup of an input control: colours, size, length,
        /// tooltip, required and validation messages, callback query, autocomplete and access key.
        /// A null control is ignored.
        /// </summary>
        private void setControl(IARxControl c, dtVS_FormFields f)
        {
            if (c == null)
                return;

            //set property
            c.ARxBGColorRequire = ColorTranslator.FromHtml(mySettings.RequireBackgroungColor);
            c.ARxBGColorReadonly  = ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
            c.ARxReadOnly = f.F_ReadOnly;
            c.ARxVisible = f.F_Visible; 

            if (f.F_WaterText != null && f.F_WaterText.Length > 0)
            {
                c.ARxWaterText = f.F_WaterText;   
            }

            c.ARxWidth = (Unit)f.F_ControlWidth; 
            if (f.F_ControlHeight > 0)
                c.ARxHeight = (Unit)f.F_ControlHeight; 

            c.ARxMaxLength = f.F_Length;

            // The static tooltip is only set here when F_DynTooltip is 0; dynamic tooltips are set
            // on each read in setControlInRead. With jQuery tips the text has the form
            // "caption|tooltip".
            if (f.F_DynTooltip == 0)
            {
                if (Configure.JQUERY_TIP)
                {
                    c.ARxTooltip = f.F_Caption + "|" + f.F_Tooltip;
                }
                else
                {
                   c.ARxTooltip = f.F_Tooltip;
                }
                
                
            }
            
            c.ARxRequire = f.F_Require;


            // The form's alternative required prompt wins when it is non-empty; otherwise the
            // user's localized "field required" message is used.
            c.ARxRequireMsg = myObject.myConfigure.Form.F_AltRequirePrompt != null   &&  myObject.myConfigure.Form.F_AltRequirePrompt != "" ? myObject.myConfigure.Form.F_AltRequirePrompt : mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.FieldRequired); 
                 
            // The text form of F_TextTransform must name (or give the number of) an
            // ARxControlTextCase member, otherwise Enum.Parse throws.
            c.ARxFontCase = (ARxControlTextCase)Enum.Parse(typeof(ARxControlTextCase),f.F_TextTransform.ToString());

            if (f.F_DisplayFieldFormat != null && f.F_DisplayFieldFormat != "")
            {
                c.ARxFormat = f.F_DisplayFieldFormat;
            }

            c.ARxStyle = f.F_CtrlStyle == null ? "" : f.F_CtrlStyle;

            // Fields in panel group "Z" get their own validation group, so for form "F1" they
            // validate as "F1Z", apart from the main fields in "F1".
            c.ARxValidateGroup = f.F_FormID + (f.F_PanelGroup == "Z" ? "Z" : "");


            if (f.F_ValidateQuery != "")
            {
                c.ARxValidateReq = f.F_ValidateQuery;
                c.ARxValidateMsg  = f.F_ValidateErrMessage != "" ? f.F_ValidateErrMessage : mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.FieldInvalid);
            }


            // A callback query makes the control call c_BindParams, which builds the query's SQL
            // parameters from the current field values.
            if (f.F_CallbackQuery != "")
            {
                c.ARxCallbackQuery = f.F_CallbackQuery;
                c.ARxCallbackMessage = f.F_CallbackMessage;
                c.BindParams += new EventHandler(c_BindParams);
            }


            if (f.F_ACEnable)
            {
                c.ARxACEnable = true;
                // The autocomplete context key is "wName;FormID;FieldID", or "FormID;FieldID" when
                // wName is empty.
                c.ARxACContextKey = (wName != "" ? wName + ";" : "") + f.F_FormID + ";" + f.F_FieldID;
                if (f.F_ServicePath != "")
                {
                    c.ARxACServicePath = f.F_ServicePath;
                }
                if (f.F_ServiceMethod != "")
                {
                    c.ARxACServiceMethod = f.F_ServiceMethod;
                }

                // When no positive value is configured, the minimum prefix defaults to 1 character
                // and the completion set defaults to 20 items.
                if (f.F_MinimumPrefixLength > 0)
                {
                    c.ARxACMinPrefixLength = f.F_MinimumPrefixLength;
                }
                else
                {
                    c.ARxACMinPrefixLength = 1;
                }

                if (f.F_CompletionSetCount > 0)
                {
                    c.ARxACCompletionSetCount = f.F_CompletionSetCount;
                }
                else
                {
                    c.ARxACCompletionSetCount = 20;
                }


            }


            // A one-character F_TableName is used as the keyboard access key of the rendered web
            // control.
            if (f.F_TableName != null && f.F_TableName.Length == 1 && c is WebControl)
            {
                    ((WebControl)c).AccessKey = f.F_TableName;
            }


        }

        /// <summary>
        /// Returns the popup size for a popup source string. Only the text before the first ';' is
        /// used, and within it the text before the first ',' is the form ID, so for example
        /// "F12,a;b" looks up form "F12". If the form is not found the size stays 300 by 600; if it
        /// is found, a stored height or width below 1 falls back to 400 or 600.
        /// </summary>
        private void getPopupSize(string popupsource, out int rheight,out int rwidth)
        {
            rheight = 300;
            rwidth = 600; 

            string s = popupsource.Split(';')[0];
            string[] pSource = s.Split(',');
           
            dtVS_Forms ff = dtVS_Forms.DB_GetByID(pSource[0]); 
            
            if (ff != null)
            {
                rheight = ff.F_pHeight < 1 ? 400 : ff.F_pHeight;
                rwidth = ff.F_pWidth < 1 ? 600 : ff.F_pWidth;
            }

        }

        /// <summary>
        /// Runs when a control with a callback query asks for its parameters. Values are written
        /// first, so the parameters reflect the current input; the parameters are then attached to
        /// the control for the callback to use.
        /// </summary>
        private void c_BindParams(object sender, System.EventArgs e)
        {
            if (!pWrite)
            {
                doWrite();
            }

            IARxControl ctrl = (IARxControl)sender;

            SqlParameter[] p = CreateParameters(ctrl.ARxCallbackQuery);

            if (myObject.myConfigure.InDebug)
            {
                myObject.Tracer.Add(p, ctrl.ARxCallbackQuery, ((Control)ctrl).ID + "_CallBack");
            }

            ctrl.ARxBindedParams = p;
        }

        /// <summary>
        /// Refreshes a button on each read: enabled state, dynamic caption, dynamic tooltip and
        /// client click script. Any exception is logged in myError and then thrown again.
        /// </summary>
        private void setButtonInRead(WebControl c, Label l, dtVS_FormFields f, string Caption, string Tooltip)
        {
            
           try
            {


            if (c == null)
                return;
   
            //custom property
            c.Enabled = !f.F_ReadOnly;  
              // CustomReadOnly of -1 or below means no override; 0 enables the button and any
              // positive value disables it. Disabled image buttons get the read-only background
              // colour, and enabled ones have it cleared.
              if (f.CustomReadOnly > -1)
              {
                   c.Enabled = (f.CustomReadOnly == 0 ? false : true) != true;
                  if (c is ARxImageButton || c is ARxImageButtonHTML)
                  {
                      if (!c.Enabled)
                      {
                          c.BackColor = ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);
                      }
                      else
                      {
                          c.BackColor = Color.Empty;
                      }
                  }
               }
           
           
           

            // The caption and tooltip passed in only replace the static ones when the field is
            // flagged dynamic (a value above 0).
            if (f.F_DynCaption > 0)
            {
                if (c is ARxButton)
                {
                    ((ARxButton)c).Text = Caption;
                }

                if (c is ARxButtonHTML)
                {
                    ((ARxButtonHTML)c).ARxText = Caption;
                }
            }

            if (f.F_DynTooltip > 0)
            {

                if (Configure.JQUERY_TIP)
                {
                    c.ToolTip = f.F_Caption + "|" + Tooltip;
                }
                else
                {
                    c.ToolTip = Tooltip;
                }
            }

        
            
            // A disabled ARxButton loses its onclick attribute, so no client script runs. An
            // enabled one gets F_JSOnClick, or an empty script when none is set.
            if (!c.Enabled && c is ARxButton)
                ((ARxButton)c).Attributes.Remove("onclick"); 
            else if (c is ARxButton)
            {
                if (f.F_JSOnClick != null && f.F_JSOnClick != "")
                {
                    ((ARxButton)c).ARxOnClick = f.F_JSOnClick;


                }
                else
                {
                    ((ARxButton)c).ARxOnClick = ""; 
                }
            }
           }
           catch (Exception ex)
           {
               myObject.myError.Add(ex, "setButtonInRead ");
               throw;
           }

        }

        /// <summary>
        /// Re-applies read-time state to an input control: tooltip, visibility (also applied to its
        /// label), read-only and required overrides, dropdown items, the bound value and client
        /// event handlers. Custom* values of -1 or below keep the field's static setting; 0 means
        /// false and any positive value means true.
        /// </summary>
        private void setControlInRead(IARxControl c, Label l, System.Web.UI.WebControls.Image i, dtVS_FormFields f, string Tooltip, string TooltipH)
        {
            if (c == null)
                return;
      
            if (f.F_DynTooltip > 0)
            {
                if (Configure.JQUERY_TIP)
                {
                    c.ARxTooltip = f.F_Caption + "|" + Tooltip;
                }
                else
                {
                    c.ARxTooltip = Tooltip;
                }

                // TooltipH goes to the help image, and only when both the image and the text are
                // present.
                if (i != null && TooltipH != "")
                    i.ToolTip = TooltipH;
            }
            else
            { 
                c.ARxTooltip = Tooltip;

                if (i != null && TooltipH != "")
                    i.ToolTip = TooltipH;
            }


            // Filter fields stay editable here, although the override checks below can still set
            // them to read-only again.
            if (f.IsFilterField)
                c.ARxReadOnly = false;

              if (f.CustomVisible > -1)
              {
                  c.ARxVisible = (f.CustomVisible == 0 ? false : true) == true;
                  if (l != null)
                  {
                      l.Visible = c.ARxVisible;
                  }

              }
              else
              {
                  c.ARxVisible = f.F_Visible;
                  if (l != null)
                  {
                      l.Visible = c.ARxVisible;
                  }
              }

              if (f.CustomReadOnly > -1)
              {
                  c.ARxReadOnly = (f.CustomReadOnly == 0 ? false : true) ==true;
              }
              else
              {
                  c.ARxReadOnly = f.F_ReadOnly;
              }

              if (f.CustomRequire > -1)
              {
                  c.ARxRequire = (f.CustomRequire == 0 ? false : true) == true;
              }
              else
              {
                  c.ARxRequire = f.F_Require;
              }

              // When there is no current row, every field that is not a filter field is forced to
              // read-only.
              if (!myObject.IsRow && !f.IsFilterField)
              {
                  c.ARxReadOnly = !myObject.IsRow;
              }


              // Dropdowns are refilled from F_ControlSource only when visible, or when
              // CustomVisible is 1. A DropDownList control is cast directly, while a DropDown uses
              // 'as' and is skipped if the cast fails.
              if (f.F_ControlType_ == dtVS_FormFields.eControlType.DropDownList || f.F_ControlType_ == dtVS_FormFields.eControlType.DropDown)
              {

                  if (c.ARxVisible || f.CustomVisible == 1)
                  {

                      if (f.F_ControlSource != "")
                      {

                          ARxDropDownList ctrl = null;
                          ARxDropDown ctrl2 = null;
                          if (f.F_ControlType_ == dtVS_FormFields.eControlType.DropDownList)
                          {
                              ctrl = (ARxDropDownList)c;
                          }

                          if (f.F_ControlType_ == dtVS_FormFields.eControlType.DropDown)
                          {
                              ctrl2 = c as ARxDropDown;
                          }

                          DataSet ds = new DataSet();

                          try
                          {
                              SqlParameter[] p = CreateParameters(f.F_ControlSource);

                              if (myObject.myConfigure.InDebug)
                              {
                                  myObject.Tracer.Add(p, f.F_ControlSource, f.F_FieldID.Trim() + "_ReLoadList");
                              }

                              SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, f.F_ControlSource, ds, new string[] { "t" }, p);

                              if (ctrl != null)
                              {
                                  ctrl.Items.Clear();
                                  // The list always starts with a "< . . . >" item whose value is
                                  // empty, so that "no selection" is a valid choice.
                                  ctrl.Items.Add(new ListItem("< . . . >", ""));
                              }

                              if (ctrl2 != null)
                              {
                                  ctrl2.Items.Clear();
                                  ctrl2.Items.Add(new ListItem("< . . . >", ""));
                              }

                              foreach (DataRow dr in ds.Tables[0].Rows)
                              {
                                  ListItem l1 = null;
                                  // Column mapping: with one column the same value is used as text
                                  // and as value; with two or more, column 1 is the text and
                                  // column 0 is the value. A non-null third column becomes the
                                  // item's inline style.
                                  if (dr.ItemArray.Length > 1)
                                      l1 = new ListItem(dr[1].ToString(), dr[0].ToString());
                                  else
                                      l1 = new ListItem(dr[0].ToString(), dr[0].ToString());


                                  if (dr.ItemArray.Length > 2 && dr[2] != System.DBNull.Value && dr[2] != null)
                                  {
                                      l1.Attributes.Add("style", dr[2].ToString());
                                  }

                                  if (ctrl != null)
                                      ctrl.Items.Add(l1);
                                  if (ctrl2 != null)
                                      ctrl2.Items.Add(l1);
                              }
                          }
                          catch (Exception ex)
                          {
                              // A failed list query is logged but not thrown, so the read goes on
                              // with whatever items were added before the failure.
                              myObject.myError.Add(ex, f.F_FieldID.Trim() + "_ReLoadList");
                          }

                      }

                      
                  } //end visible
              }


            // The field value is copied into the control for a non-filter DB field, a filter field
            // that is not a DB field, or a non-filter unbound field. This happens after the list
            // reload, so a dropdown value is applied against the new items.
            if ((!f.F_IsFilter && f.IsDBField) || (f.F_IsFilter && !f.IsDBField) || (!f.F_IsFilter && f.IsUnboundField))
            {
                  c.ARxValue = f.Value;
            }
        

            {
                // Read-only controls lose all five client event attributes, so no field script
                // runs on them.
                if (c.ARxReadOnly && c is WebControl)
                {
                    ((WebControl)c).Attributes.Remove("onkeyup");
                    ((WebControl)c).Attributes.Remove("onblur");
                    ((WebControl)c).Attributes.Remove("onclick");
                    ((WebControl)c).Attributes.Remove("onfocus");
                    ((WebControl)c).Attributes.Remove("ondblclick");

                }
                else if (c is WebControl)
                {
                    string s = "";
                    // The change-tracking call __cchange() is set up only when the form confirms
                    // changes and the field takes part in it. A key-up script takes its place with
                    // the control's own "_oku" function.
                    if (myObject.myConfigure.Form.F_ConfirmChanges && f.F_JSRegControl)
                    {
                        s = "__cchange();";
                    }

                    if (f.F_JSOnKeyUp != null && f.F_JSOnKeyUp != "")
                    {
                        s = ((WebControl)c).ClientID + "_oku();";

                    }

                    // Dropdown lists and checkbox lists report edits through onchange; every other
                    // control uses onkeyup.
                    if (f.F_ControlType_ == dtVS_FormFields.eControlType.DropDownList || f.F_ControlType_ == dtVS_FormFields.eControlType.CheckBoxList)
                    {
                        if (s != "")
                        {
                            ((WebControl)c).Attributes.Add("onchange", s);
                        }
                        else
                        {
                            ((WebControl)c).Attributes.Remove("onchange");
                        }
                    }
                    else
                    {
                        if (s != "")
                        {
                            ((WebControl)c).Attributes.Add("onkeyup", s);
                        }
                        else
                        {
                            ((WebControl)c).Attributes.Remove("onkeyup");
                        }
                    }

                    



                    // Each configured script is attached as a call to a per-control function named
                    // after ClientID plus a suffix (_obl, _ocl, _ofo, _odcl). When no script is
                    // configured, the attribute is removed, so handlers left from an earlier read
                    // do not stay.
                    if (f.F_JSOnBlur != null && f.F_JSOnBlur != "")
                    {
                        ((WebControl)c).Attributes.Add("onblur", ((WebControl)c).ClientID + "_obl();");

                    }
                    else
                    {
                        ((WebControl)c).Attributes.Remove("onblur");
                    }

                    if (f.F_JSOnClick != null && f.F_JSOnClick != "")
                    {
                        ((WebControl)c).Attributes.Add("onclick", ((WebControl)c).ClientID + "_ocl();");

                    }
                    else
                    {
                        ((WebControl)c).Attributes.Remove("onclick");
                    }

                    if (f.F_JSOnFocus != null && f.F_JSOnFocus != "")
                    {
                        ((WebControl)c).Attributes.Add("onfocus", ((WebControl)c).ClientID + "_ofo();");

                    }
                    else
                    {
                        ((WebControl)c).Attributes.Remove("onfocus");
                    }

                    if (f.F_JSOnDblClick != null && f.F_JSOnDblClick != "")
                    {
                        ((WebControl)c).Attributes.Add("ondblclick", ((WebControl)c).ClientID + "_odcl();");

                    }
                    else
                    {
                        ((WebControl)c).Attributes.Remove("ondblclick");
                    }


                }
                {
                   
                    

                   // This block runs for every control, read-only or editable. When
                   // F_CustomLoadValue is set, the scalar result of F_ControlSource replaces the
                   // bound value, but a null result leaves the value unchanged. Errors are logged
                   // under "_ReLoad".
                   if (f.F_CustomLoadValue && f.F_ControlSource != "")
                   {
                       string sqlQuery = "";


                       SqlParameter[] p;

                       object oScalar;
                       try
                       {
                           sqlQuery = f.F_ControlSource;

                           p = CreateParameters(sqlQuery);

                           if (myObject.myConfigure.InDebug)
                           {
                               myObject.Tracer.Add(p, sqlQuery, f.F_ControlType + f.F_FieldID.Trim() + "_ReLoad");
                           }

                           oScalar = SqlHelper.ExecuteScalar(Configure.ConnectionStringMSSQL, CommandType.Text, sqlQuery, p);
                           if (oScalar != null)
                           {
                               c.ARxValue = oScalar;
                           }
                       }
                       catch (Exception ex)
                       {
                           myObject.myError.Add(ex, f.F_FieldID.Trim() + "_ReLoad");
                       }

                   }



                }
            }
        }

        /// <summary>
        /// Copies the control's current value back into the field; this is the write-side
        /// counterpart of the value load in setControlInRead.
        /// </summary>
        private void setControlInWrite(IARxControl c, dtVS_FormFields f)
        {
            f.Value = c.ARxValue;
        }
       
        /// <summary>
        /// Refills the filter-type dropdown for the login user and then restores the value that was
        /// selected before.
        /// </summary>
        private void doLoadDdlFilterType()
        {
            string v = ddlFilterType.SelectedValue.ToString();
            Common.doPopulateFilterType(ref ddlFilterType, LoginUser);
            ddlFilterType.SelectedValue = v;
        }
        #endregion

        #region "public"
        
        /// <summary>
        /// Does nothing inside a popup or when no form is configured. Otherwise it loads the
        /// object's data and then refreshes rights, tabs, fields and the child form.
        /// </summary>
        public
           void doLoad()
        {
            if (isPopUp)
                return;

            if (myObject.myConfigure.Form == null)
                return;

            myObject.Load();

            doRefreshForm();

        }

         /// <summary>
         /// Rights must be loaded before doRead, so that read-only and visibility overrides are
         /// current when the controls are filled.
         /// </summary>
         private
            void doRefreshForm()
        {
           myObject.LoadRights();
           doLoadTabRights();
           doRead();

           doRefreshChild();
        }
        
         /// <summary>
         /// For a form with a child and no timeline, the page's Simple2 is fully reset and rebuilt:
         /// parameters and selected keys are cleared, its variables are registered again, and the
         /// dataset, tree, grid, timeline and day planner are reloaded before that instance runs
         /// its own doLoad.
         /// </summary>
         private void doRefreshChild()
         {
            
            if (!myObject.myConfigure.Form.F_ShowTLine && myObject.myConfigure.Form.F_Child != null && myObject.myConfigure.Form.F_Child != "")
            {
                IARTabPage pp = Page as IARTabPage;
                Simple2 ss = pp == null ? null : pp.mySimple2;
                if (ss != null)
                {
                    ss.myObject.myConfigure.QuickParam.Clear(); //reset parameter
                    ss.myObject.CurrentSelectedKey = "";
                    ss.myObject.CurrentTreeSelectedKey = "";
                    ss.doClear(false);
                    ss.RegisterVariable(); //must reload variable
                    ss.doLoadDataset();
                    ss.doInitializeTree();
                    ss.doInitializeGrid();
                    ss.doInitializeTLine();
                    ss.doInitializeDayPilot();
                    ss.doLoad();
                }
            }
         }

        /// <summary>
        /// Pushes the tab rights for TabGroup to the hosting page; pages that do not implement
        /// IARTabPage are left alone.
        /// </summary>
        private void doLoadTabRights()
        {

            if (Page is IARTabPage)
            {
                IARTabPage pp = (IARTabPage)Page;
                if (pp != null)
                {
                    pp.TabSet(myObject.LoadRightsTab(TabGroup));
                }
            }



        }


        /// <summary>
        /// Returns the page's link for the given tab index, or an empty string when the page is not
        /// an IARTabPage.
        /// </summary>
        private string getTabLink(int TabIndex)
        {
            string s = "";
            if (Page is IARTabPage)
            {
                IARTabPage pp = (IARTabPage)Page;
                if (pp != null)
                { 
                    s = pp.TabLinkToTab(TabIndex);
                }

            }

            return s;

        }

        /// <summary>
        /// Evaluates a dynamic title as SQL. F_Title is wrapped as an expression, so for example a
        /// title of 'Hello' runs "SELECT ('Hello') as x". Returns false only when the query throws;
        /// in that case the error is logged and the title is left as it was.
        /// </summary>
        private bool doReadTitle()
        {
           
                //lettura titolo dinamico

                if (!myObject.myConfigure.Form.F_HideTitle && myObject.myConfigure.Form.F_DynamicTitle && myObject.myConfigure.Form.F_Title != "")
                {
                    object oScalar;
                    string sqlQuery = "";
                    SqlParameter[] p;

                    try
                    {

                        sqlQuery = "SELECT (" + myObject.myConfigure.Form.F_Title + ") as x";

                        p = CreateParameters(sqlQuery);

                        if (myObject.myConfigure.InDebug)
                        {
                            myObject.Tracer.Add(p, sqlQuery, "Title_ReLoad");
                        }

                        oScalar = SqlHelper.ExecuteScalar(Configure.ConnectionStringMSSQL, CommandType.Text, sqlQuery, p);
                        if (oScalar != null)
                        {
                            lblATitle.Text = oScalar.ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        myObject.myError.Add(ex, "Title_ReLoad");
                        return false;
                    }
                }
            

            return true;
        }

        /// <summary>
        /// Sets the grid column widths from field rights. A CustomVisibleCol of -1 or below keeps
        /// the default width, 0 hides the column by setting the width to -1, and any positive value
        /// shows it. Grid columns without a matching field keep their width.
        /// </summary>
        private bool doReadGridRights()
        {
            if (myGrid2.Visible)
            {
                for (int iField = 0; iField < myGrid2.ColumnsGV.Length; iField++)
                {
                    dtVS_FormFields f = myObject.getField2(myGrid2.ColumnsGV[iField].FieldName);
                    if (f != null)
                    {
                        if (f.CustomVisibleCol < 0)
                        {
                            // The width is F_GridColWidth, or F_CaptionWidth when that is 0; for
                            // example a grid width of 0 and a caption width of 120 give 120.
                            myGrid2.ColumnsGV[iField].HeaderWidth = Convert.ToInt32(f.F_GridColWidth == 0 ? f.F_CaptionWidth : f.F_GridColWidth);
                        }
                        else if (f.CustomVisibleCol == 0)
                        {
                            myGrid2.ColumnsGV[iField].HeaderWidth = -1; //not visible as grid col
                        }
                        else
                        {
                            myGrid2.ColumnsGV[iField].HeaderWidth = Convert.ToInt32(f.F_GridColWidth == 0 ? f.F_CaptionWidth : f.F_GridColWidth);
                        }
                    }
                }
            }

            return true;
        }



        #endregion
    }
}
