/*
 * Handles the admin page's postbacks for editing form definitions and their field (control)
 * definitions, kept as records read and written through the dtVS_Forms and dtVS_FormFields data
 * classes. Selection is carried between requests in CurrentForm, CurrentControl and IsNewControl.
 * Those values decide whether a save edits an existing field or takes a new ID from txtFieldID.
 * Outcomes go to lblFormInfo or lblControlInfo, coloured with COLOROK or COLORERROR.
 * btnCClose_Click reads that colour afterwards to learn whether doSaveControl failed. Other
 * handlers generate and run SQL scripts, sync field rows with a query's columns, and open helper
 * windows keyed by the current form.
 */
namespace Bramero.Vision
{
    using System;
    using System.Data;

    public partial class Admin : VisionAdminBasePage
    {
        /// <summary>
        /// Copies every editor control on the field panel into one field record and stores it. The
        /// form's debug flag is written as well. Any exception aborts the rest and only shows up as
        /// an error-coloured label, which callers check by colour.
        /// </summary>
        private void doSaveControl()
        {
            try
            {
                // DB_GetByID yields null when the form has no field with this ID. A fresh object
                // is then filled, so the same code path serves both new and existing fields.
                Bramero.Vision.Lib.Data.dtVS_FormFields fields1 = Bramero.Vision.Lib.Data.dtVS_FormFields.DB_GetByID(this.CurrentControl, this.CurrentForm);
                if (fields1 == null)
                {
                    fields1 = new Bramero.Vision.Lib.Data.dtVS_FormFields();
                }
                // The form record is updated before any field value is parsed, so a later parse
                // failure still leaves the debug flag saved.
                Bramero.Vision.Lib.Data.dtVS_Forms forms1 = Bramero.Vision.Lib.Data.dtVS_Forms.DB_GetByID(this.CurrentForm);
                forms1.F_InDebug = chkDebugControl.Checked;
                forms1.DB_Update();
                fields1.F_FormID = this.CurrentForm;
                // For a new control CurrentControl is empty and the ID comes from the text box.
                // For an existing one the stored ID is kept, so editing cannot change it. Example:
                // CurrentControl "" and txtFieldID "NAME" gives F_FieldID "NAME".
                fields1.F_FieldID = (this.CurrentControl == "") ? txtFieldID.Text : this.CurrentControl;
                fields1.F_Caption = txtCaption.Text;
                // Empty numeric boxes map to 0, so "" becomes 0 and "120" becomes 120. Non-numeric
                // text such as "abc" throws FormatException, which the outer catch turns into an
                // error message, and the field record is not written.
                fields1.F_CaptionWidth = int.Parse((txtCaptionWidth.Text == "") ? "0" : txtCaptionWidth.Text);
                fields1.F_ControlSource = txtControlSource.Text;
                fields1.F_ControlWidth = int.Parse((txtControlWitdh.Text == "") ? "0" : txtControlWitdh.Text);
                fields1.F_DataTypeSQL = txtDataTypeSQL.Text;
                fields1.F_DefaultValue = txtDefaultValue.Text;
                fields1.F_FieldName = txtFieldName.Text;
                // The value stored is whatever txtFormID holds; it replaces the CurrentForm value
                // assigned a few lines earlier.
                fields1.F_FormID = txtFormID.Text;
                fields1.F_Length = int.Parse((txtLength.Text == "") ? "0" : txtLength.Text);
                fields1.F_NoColspan = int.Parse((txtNoColspan.Text == "") ? "0" : txtNoColspan.Text);
                fields1.F_NoColumn = int.Parse((txtNoColumn.Text == "") ? "0" : txtNoColumn.Text);
                fields1.F_NoRow = int.Parse((txtNoRow.Text == "") ? "0" : txtNoRow.Text);
                fields1.F_ReadOnlyQuery = txtReadOnlyQuery.Text;
                fields1.F_RequireQuery = txtRequireQuery.Text;
                fields1.F_TableName = txtShortCut.Text;
                fields1.F_TextColumns = int.Parse((txtTextColumns.Text == "") ? "0" : txtTextColumns.Text);
                fields1.F_TextRows = int.Parse((txtTextRows.Text == "") ? "0" : txtTextRows.Text);
                fields1.F_Tooltip = txtTooltip.Text;
                fields1.F_ValidateQuery = txtValidateQuery.Text;
                fields1.F_ValidateErrMessage = txtValidateQueryMessage.Text;
                fields1.F_VisibleQuery = txtVisibleQuery.Text;
                // Unlike its neighbours this box has no empty-to-zero fallback, so an empty or
                // non-numeric value throws here and the field is not saved.
                fields1.F_GridColIndex = int.Parse(txtInGrid.Text);
                fields1.F_GridColWidth = int.Parse((txtGridColWitdh.Text == "") ? "0" : txtGridColWitdh.Text);
                fields1.F_DisplayGridFormat = txtCDisplayGridFormat.Text;
                fields1.F_DisplayFieldFormat = txtCDisplayFieldFormat.Text;
                fields1.F_GridColCaption = txtCGridHeaderText.Text;
                fields1.F_ControlType = ddlControlType.SelectedValue.ToString();
                fields1.F_DataType = ddlDatatype.ARxValue.ToString();
                fields1.F_IsPK = chkPK.Checked;
                fields1.F_ReadOnly = chkReadOnly.Checked;
                fields1.F_Require = chkRequire.Checked;
                fields1.F_Visible = chkVisible.Checked;
                fields1.F_GridPk = chkGridPK.Checked;
                fields1.F_NotUse = chkNotUse.Checked;
                fields1.F_AllowFilter = chkAllowFilter.Checked;
                fields1.F_AllowSort = chkAllowSort.Checked;
                fields1.F_CallbackMessage = txtCallbackMessage.Text;
                fields1.F_CallbackQuery = txtCallbackQuery.Text;
                fields1.F_GridAllign = ddlGridAllign.SelectedValue;
                fields1.F_CaptionAlign = ddlCaptionAlign.SelectedValue;
                // A null ARxValue is stored as an empty string instead of throwing on ToString.
                fields1.F_CaptionVAlign = (ddlCaptionVAlign.ARxValue != null) ? ddlCaptionVAlign.ARxValue.ToString() : "";
                // No panel-group selection is stored as "C".
                fields1.F_PanelGroup = (ddlPanelGroup.SelectedValue == "") ? "C" : ddlPanelGroup.SelectedValue;
                fields1.F_FieldDesc = txtFieldDesc.Text;
                fields1.F_AllowReportParam = chkAllowReportParam.Checked;
                fields1.F_TextTransform = int.Parse(ddlTextTransform.SelectedValue);
                fields1.F_ControlHeight = int.Parse((txtControlHeight.Text.Trim() != "") ? txtControlHeight.Text : "0");
                fields1.F_InputMask = txtInputMask.Text;
                fields1.F_Autopostback = chkAutopostback.Checked;
                fields1.F_RegisterInJS = chkRegisterInJS.Checked;
                fields1.F_JSVariable = txtJSVariable.Text;
                // Enum.Parse looks up the selected name and throws ArgumentException for an
                // unknown one. GetHashCode on an enum whose underlying type is int returns that
                // integer, so the field stores the numeric member value.
                fields1.F_TLType = Enum.Parse(typeof(Bramero.Base.Controls.Support.ARxTLColumn.eTLineFieldType), ddlTLType.ARxValue.ToString()).GetHashCode();
                fields1.F_ExFromWhere = chkExFromWhere.Checked;
                fields1.F_TreePK = chkTreePK.Checked;
                fields1.F_IsFilter = chkIfFilter.Checked;
                fields1.F_ACEnable = chkACEnable.Checked;
                fields1.F_ServicePath = txtServicePath.Text;
                fields1.F_ServiceMethod = txtServiceMethod.Text;
                // Both auto-complete counts are written only when their boxes are non-blank. A
                // blank box leaves the loaded record's value, or the new object's default,
                // untouched.
                if (txtMinimumPrefixLength.Text.Trim() != "")
                {
                    fields1.F_MinimumPrefixLength = int.Parse(txtMinimumPrefixLength.Text.Trim());
                }
                if (txtCompletionSetCount.Text.Trim() != "")
                {
                    fields1.F_CompletionSetCount = int.Parse(txtCompletionSetCount.Text.Trim());
                }
                fields1.F_ACSql = txtACSql.Text;
                fields1.F_OnChange = txtOnChange.Text;
                fields1.F_Is2Dir = chkIs2Dir.Checked;
                fields1.F_phtml = txtpHtml.Text;
                fields1.F_shtml = txtsHtml.Text;
                fields1.F_p1 = txtCP1.Text;
                fields1.F_p2 = txtCP2.Text;
                fields1.F_b1 = chkCB1.Checked;
                fields1.F_JSRegControl = chkCB2.Checked;
                fields1.F_EditOnGrid = chkEditOnGrid.Checked;
                fields1.F_ShowTooltip = chkShowTooltip.Checked;
                // These four assignments are each wrapped so their exceptions are swallowed and
                // the save continues. For example, "x" in txtNoRowspan leaves F_NoRowspan as it
                // was instead of aborting the whole save.
                try
                {
                    fields1.F_NoCustomize = chkNoCustomize.Checked;
                }
                catch
                {
                }
                try
                {
                    fields1.F_NoUseRSTATUS = chkNoUseRSTATUS.Checked;
                }
                catch
                {
                }
                try
                {
                    fields1.F_IsComputed = chkIsComputed.Checked;
                }
                catch
                {
                }
                try
                {
                    fields1.F_NoRowspan = int.Parse((txtNoRowspan.Text == "") ? "0" : txtNoRowspan.Text);
                }
                catch
                {
                }
                fields1.F_CtrlStyle = txtCtrlStyle.Text;
                // Both dynamic settings are parsed without a fallback, so a non-numeric selected
                // value aborts the save through the outer catch.
                fields1.F_DynCaption = int.Parse(ddlDynCaption.ARxValue.ToString());
                fields1.F_DynTooltip = int.Parse(ddlDynToolTip.ARxValue.ToString());
                fields1.F_SrcTableName = txtSrcTableName.Text;
                fields1.F_SrcFieldName = txtSrcFieldName.Text;
                fields1.F_JSOnKeyUp = txtCJSKeyUp.Text;
                fields1.F_JSOnBlur = txtCJSBlur.Text;
                fields1.F_JSOnClick = txtCJSOnClick.Text;
                fields1.F_JSOnFocus = txtCJSOnFocus.Text;
                fields1.F_JSOnDblClick = txtCJSOnDblClick.Text;
                fields1.F_WorkflowType = txtCWorkflowType.Text;
                fields1.F_p5 = txtCp5.Text;
                fields1.F_p6 = txtCp6.Text;
                fields1.F_b3 = chkCb3.Checked;
                fields1.F_b4 = chkCb4.Checked;
                fields1.F_ToCompare = chkToCompare.Checked;
                // Stamps the record with the logged-in user's ID just before it is persisted.
                fields1.F__UserID = base.LoginUser.UserID;
                // The field is written only after every assignment above succeeded. The form's
                // debug flag was already stored earlier either way.
                fields1.DB_Update();
                this.lblControlInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                // The success text is the current date and long time, then a message fetched by
                // numeric ID for the user, with the literal as fallback text.
                this.lblControlInfo.Text = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " - " + mySettings.GetAdminMsg(base.LoginUser, (Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg)499, "Zapisano dane.");
            }
            catch (Exception e)
            {
                this.lblControlInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                // The exception message is appended to whatever the label already held, so earlier
                // text remains visible before it.
                this.lblControlInfo.Text = this.lblControlInfo.Text + e.Message;
            }
        }

        /// <summary>
        /// Removes the selected field and its rights entries, then always returns to the default
        /// view and rebuilds the control tree. This happens whether or not the removal succeeded.
        /// doLoadTreeControl runs while CurrentForm still names the deleted field's form; the
        /// selection is cleared only afterwards.
        /// </summary>
        private void doDeleteControl()
        {
            try
            {
                Bramero.Vision.Lib.Data.dtVS_FormFields.DB_Remove(this.CurrentControl, this.CurrentForm);
                // Rights are removed after the field row, so if the field removal throws, the
                // rights call is skipped as well.
                Bramero.Vision.Lib.Data.dtVS_Rights.DB_RemoveByControlID(this.CurrentForm, this.CurrentControl, "");
                this.lblControlInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                this.lblControlInfo.Text = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " - " + mySettings.GetAdminMsg(base.LoginUser, (Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg)500, "Usunięto kontrolkę.");
            }
            catch (Exception e)
            {
                this.lblControlInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                // Here the error replaces the label text rather than appending to it as
                // doSaveControl does.
                this.lblControlInfo.Text = e.Message;
            }
            this.mvMain.SetActiveView(this.mvDefault);
            this.doLoadTreeControl();
            this.CurrentControl = "";
            this.CurrentForm = "";
        }

        /// <summary>
        /// Rebuilds both trees, forms first and then controls, after changes that affect either.
        /// </summary>
        private void doLoadTree()
        {
            this.doLoadTreeForm();
            this.doLoadTreeControl();
        }

        /// <summary>
        /// Presets type-specific defaults when the control type changes. "NTX" gets a pattern of
        /// optional whitespace, digits, an optional comma and up to two more digits, so "12,50"
        /// fits. "DTX" gets the grid date format "yyyy-MM-dd". Any other type clears both boxes,
        /// overwriting what was typed there.
        /// </summary>
        protected void ddlControlType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ddlControlType.SelectedItem.Value.ToString() == "NTX")
            {
                this.txtValidateQuery.Text = @"(\s)*([0-9]*)(\,?)([0-9]{0,2})";
            }
            else
            {
                this.txtValidateQuery.Text = "";
            }
            if (this.ddlControlType.SelectedItem.Value.ToString() == "DTX")
            {
                this.txtCDisplayGridFormat.Text = "yyyy-MM-dd";
            }
            else
            {
                this.txtCDisplayGridFormat.Text = "";
            }
            this.IsBtnCtrSourceEnabled();
        }

        /// <summary>
        /// Reloads the form list and drops all selection state so no form or control stays current.
        /// </summary>
        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            this.doLoadDDLForms();
            this.CurrentControl = "";
            this.CurrentForm = "";
            this.ddlForms.ARxValue = "";
            this.tvObjects.Nodes.Clear();
            this.mvMain.SetActiveView(this.mvDefault);
        }

        /// <summary>
        /// Clears the form editor, shows it on its first tab and records that tab's name in
        /// CurrentTabForm for later tab restoring.
        /// </summary>
        protected void btnNewForm_Click(object sender, EventArgs e)
        {
            this.doClearForm();
            this.mvMain.SetActiveView(this.mvForm);
            this.mvFTab.SetActiveView(this.vFTabForm);
            this.CurrentTabForm = "vFTabForm";
        }

        /// <summary>
        /// Sets RequestRead and the application-wide "RESET" entry, which all sessions share. The
        /// message appears only in whichever editor view, form or control, is currently visible;
        /// nothing is reloaded here.
        /// </summary>
        protected void btnReset_Click(object sender, EventArgs e)
        {
            this.lblFormInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
            this.lblControlInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
            mySettings.RequestRead = true;
            this.Application["RESET"] = 1;
            if (this.mvForm.Visible)
            {
                this.lblFormInfo.Text = mySettings.GetAdminMsg(base.LoginUser, (Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg)501, "Zresetowano konfigurację dla całego systemu i wszystkich użytkowników.");
            }
            if (this.mvControl.Visible)
            {
                this.lblControlInfo.Text = mySettings.GetAdminMsg(base.LoginUser, (Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg)501, "Zresetowano konfigurację dla całego systemu i wszystkich użytkowników.");
            }
        }

        /// <summary>
        /// Saves, rebuilds the trees so a changed form shows up, then restores the active tab.
        /// </summary>
        protected void btnSaveForm_Click(object sender, EventArgs e)
        {
            this.doSaveForm();
            this.doLoadTree();
            this.SetCurrentTabForm();
        }

        /// <summary>
        /// Response.Redirect ends the request, so the page moves to the close page straight after
        /// doSaveForm returns.
        /// </summary>
        protected void btnFClose_Click(object sender, EventArgs e)
        {
            this.doSaveForm();
            base.Response.Redirect("JsWindowClose.aspx?O=x");
        }

        /// <summary>
        /// Saves the control and closes the window, but stays on the page when the save failed.
        /// Failure is detected only through the error colour doSaveControl leaves on the label.
        /// </summary>
        protected void btnCClose_Click(object sender, EventArgs e)
        {
            // A new control must not reuse an ID already present in the target form. On a
            // duplicate nothing is saved and the window stays open.
            if (this.IsNewControl)
            {
                // Uses the same two text boxes doSaveControl reads for a new record's IDs, because
                // CurrentControl is empty in that case.
                Bramero.Vision.Lib.Data.dtVS_FormFields fields1 = Bramero.Vision.Lib.Data.dtVS_FormFields.DB_GetByID(this.txtFieldID.Text, this.txtFormID.Text);
                if (fields1 != null)
                {
                    this.lblControlInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                    this.lblControlInfo.Text = string.Format(mySettings.GetAdminMsg(base.LoginUser, (Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg)1122, "Kontrolka {0} już istnieje."), this.txtFieldID.Text);
                    return;
                }
                // Cleared before saving, so a later retry skips the duplicate check even if this
                // save fails.
                this.IsNewControl = false;
            }
            this.doSaveControl();
            // Both sides come from ColorTranslator.FromHtml on the same setting, so they compare
            // equal exactly when doSaveControl took its error branch.
            if (this.lblControlInfo.ForeColor == System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR))
            {
                return;
            }
            base.Response.Redirect("JsWindowClose.aspx?O=x");
        }

        /// <summary>
        /// After deleting, the tree and the form list are rebuilt and the default view is shown so
        /// the removed form is no longer selectable.
        /// </summary>
        protected void btnDeleteForm_Click(object sender, EventArgs e)
        {
            this.doDeleteForm();
            this.tvObjects.Nodes.Clear();
            this.doLoadDDLForms();
            this.mvMain.SetActiveView(this.mvDefault);
        }

        /// <summary>
        /// Emptying CurrentControl makes doSaveControl take the ID from txtFieldID. IsNewControl
        /// turns on the duplicate check in btnCClose_Click.
        /// </summary>
        protected void btnFNewControl_Click(object sender, EventArgs e)
        {
            this.CurrentControl = "";
            this.IsNewControl = true;
            this.doClearControl();
            this.mvMain.SetActiveView(this.mvControl);
            this.setCurrentTabControl();
            this.IsBtnCtrSourceEnabled();
        }

        /// <summary>
        /// Creates the form's "&lt;form&gt;_Update" procedure when sysobjects has none, then fills
        /// the update SQL box if it is empty. Single quotes in the form ID are doubled to stay
        /// inside the N'' literal. The query returns one row holding 1 or 0.
        /// </summary>
        protected void btnFSQLUpdateGenProc_Click(object sender, EventArgs e)
        {
            string cmdText = "IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = object_id(N'[" + this.CurrentForm.Replace("'", "''") + "_Update]') AND OBJECTPROPERTY(id, N'IsProcedure') = 1) SELECT 1 ELSE SELECT 0";
            DataSet dataSet = new DataSet();
            Bramero.Tools.DataAccess.SqlHelper.FillDataset(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, cmdText, dataSet, new string[] { "t" });
            if (dataSet.Tables[0].DefaultView[0][0].ToString() == "0")
            {
                string text = Bramero.Vision.Lib.Data.dtVS_Forms.DB_GenerateProcUpdate(this.CurrentForm);
                // A trailing GO has no character after it, so the regex below could not match it;
                // it is cut off first.
                if (text.EndsWith("GO"))
                {
                    text = text.Substring(0, text.Length - 2);
                }
                // Each GO standing alone between non-identifier characters, including the
                // surrounding characters, becomes " GO ". Example: "END\nGO\nCREATE" becomes "END
                // GO CREATE". "GOTO" and "[GO]" stay unchanged because of the character class.
                text = System.Text.RegularExpressions.Regex.Replace(text, "[^a-zA-Z0-9_\\[\\]'-][gG][oO][^a-zA-Z0-9_\\[\\]'-]", " GO ");
                // GO is a client-side batch separator rather than T-SQL, so the script is split
                // and each batch is sent separately.
                string[] strArray = text.Split(new string[] { " GO " }, StringSplitOptions.RemoveEmptyEntries);
                bool flag = false;
                for (int i = 0; i < strArray.Length; i++)
                {
                    if (strArray[i] != "")
                    {
                        try
                        {
                            Bramero.Tools.DataAccess.SqlHelper.ExecuteNonQuery(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, strArray[i]);
                        }
                        catch (Exception exception)
                        {
                            // A failing batch is reported, but the loop continues with the
                            // remaining batches; the flag only prevents filling the text box
                            // afterwards.
                            flag = true;
                            this.lblFormInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                            this.lblFormInfo.Text = exception.Message;
                        }
                    }
                }
                if (!flag && (this.txtFSQLUpdate.Text.Trim() == ""))
                {
                    this.txtFSQLUpdate.Text = Bramero.Vision.Lib.Data.dtVS_Forms.DB_GenerateUpdateProc(this.CurrentForm);
                }
            }
            else if (this.txtFSQLUpdate.Text.Trim() == "")
            {
                this.txtFSQLUpdate.Text = Bramero.Vision.Lib.Data.dtVS_Forms.DB_GenerateUpdateProc(this.CurrentForm);
            }
            // The editor link for the procedure is set on every path, whether it was just created
            // or already existed.
            this.ibtDBEditorUpdate.ARxModalFormLink = "DBEditor.aspx?Show=0&type=P&obj=" + this.CurrentForm + "_Update";
        }

        /// <summary>
        /// Opens the update-procedure generator for the current form in a 750x580 window.
        /// </summary>
        protected void ibtFSQLUpdateGenProcNew_Click(object sender, EventArgs e)
        {
            this.openNewWindow("GenUpdate.aspx?FID=" + this.CurrentForm, "750", "580");
        }

        /// <summary>
        /// Always regenerates, overwriting any text already in the box.
        /// </summary>
        protected void btnFSQLUpdateGenExec_Click(object sender, EventArgs e)
        {
            this.txtFSQLUpdate.Text = Bramero.Vision.Lib.Data.dtVS_Forms.DB_GenerateUpdateProc(this.CurrentForm);
        }

        /// <summary>
        /// Adds field records for columns the form does not have yet. With a SELECT that is
        /// non-blank and not starting with "+", columns come from the query itself. Otherwise
        /// DB_UpdateStructure does the work.
        /// </summary>
        protected void btnUpdateStructure_Click(object sender, EventArgs e)
        {
            try
            {
                if ((this.txtFSQLSelect.Text.Trim().Length > 0) && !this.txtFSQLSelect.Text.StartsWith("+"))
                {
                    Bramero.Vision.Lib.Data.dtVS_FormFields[] fieldsArray = Bramero.Vision.Lib.Data.dtVS_FormFields.DB_GetByFormID(this.CurrentForm, "");
                    DataSet dataSet = new DataSet();
                    // Every @name parameter becomes NULL and the query is wrapped in "top 0", so
                    // only column metadata returns. Example: "SELECT A,B,C FROM T WHERE ID=@ID"
                    // runs as "Select top 0 * FROM (SELECT A,B,C FROM T WHERE ID=NULL) a".
                    string cmdText = "Select top 0 * FROM (" + new System.Text.RegularExpressions.Regex("[@]{1}[A-Za-z0-9_]{1,}").Replace(this.txtFSQLSelect.Text, "NULL") + ") a";
                    Bramero.Tools.DataAccess.SqlHelper.FillDataset(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, cmdText, dataSet, new string[] { "t" });
                    foreach (DataColumn column in dataSet.Tables[0].Columns)
                    {
                        bool flag = false;
                        foreach (Bramero.Vision.Lib.Data.dtVS_FormFields fields1 in fieldsArray)
                        {
                            // The match is an exact, case-sensitive string comparison. With
                            // existing fields A and B and columns A, B and C, only C is added.
                            if (fields1.F_FieldID == column.ColumnName)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            Bramero.Vision.Lib.Data.dtVS_Forms.DB_UpdateField(this.CurrentForm, column.ColumnName);
                        }
                    }
                }
                else
                {
                    Bramero.Vision.Lib.Data.dtVS_Forms.DB_UpdateStructure(this.CurrentForm);
                }
                // The tree reload handler is invoked directly, so the newly added fields appear.
                this.btnLoadTree_Click(null, null);
                this.lblFormInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                this.lblFormInfo.Text = string.Format(mySettings.GetAdminMsg(base.LoginUser, (Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg)1207, "Zaktualizowano strukturę formatki {0}"), this.CurrentForm.ToString());
            }
            catch (Exception exception)
            {
                this.lblFormInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                this.lblFormInfo.Text = exception.Message;
            }
        }

        /// <summary>
        /// Refreshes stored data types for the form's fields, then rebuilds the tree to show them.
        /// </summary>
        protected void btnUpdateDBTypes_Click(object sender, EventArgs e)
        {
            try
            {
                Bramero.Vision.Lib.Data.dtVS_Forms.DB_UpdateDBTypes(this.CurrentForm);
                this.btnLoadTree_Click(null, null);
                this.lblFormInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                this.lblFormInfo.Text = mySettings.GetAdminMsg(base.LoginUser, (Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg)1203, "Zaktualizowano typy danych.");
            }
            catch (Exception exception)
            {
                this.lblFormInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                this.lblFormInfo.Text = exception.Message;
            }
        }

        protected void btnFAddWhere_Click(object sender, EventArgs e)
        {
            // Replaces the box's content with freshly generated text.
            this.txtFAddWhere.Text = Bramero.Vision.Lib.Data.dtVS_Forms.DB_GenerateAddWhere();
        }

        /// <summary>
        /// The current text reaches the popup through the session key "tmpQSObjects". The four
        /// query-string buttons share that key, so only the last opened value is held. The Type
        /// parameter tells the popup which setting is being edited.
        /// </summary>
        protected void btnFQueryStringFieldID_Click(object sender, EventArgs e)
        {
            base.Session["tmpQSObjects"] = this.txtFQueryStringFieldID.Text;
            this.openNewWindow("QueryStringConfigure.aspx?FID=" + this.CurrentForm.ToString() + "&Type=QSFID", "730", "240");
        }

        protected void btnFQueryStringGridFieldID_Click(object sender, EventArgs e)
        {
            base.Session["tmpQSObjects"] = this.txtFQueryStringGridFieldID.Text;
            this.openNewWindow("QueryStringConfigure.aspx?FID=" + this.CurrentForm.ToString() + "&Type=QSGFID", "730", "240");
        }

        protected void btnFRegisterVariable_Click(object sender, EventArgs e)
        {
            base.Session["tmpQSObjects"] = this.txtFRegisterVariable.Text;
            this.openNewWindow("QueryStringConfigure.aspx?FID=" + this.CurrentForm.ToString() + "&Type=RV", "760", "400");
        }

        protected void btnFRegisterVariableFromQS_Click(object sender, EventArgs e)
        {
            base.Session["tmpQSObjects"] = this.txtFRegisterVariableFromQS.Text;
            this.openNewWindow("QueryStringConfigure.aspx?FID=" + this.CurrentForm.ToString() + "&Type=RVQS", "730", "260");
        }

        /// <summary>
        /// Opens the timeline configuration window, which takes no form ID.
        /// </summary>
        protected void btnShowTLine_Click(object sender, EventArgs e)
        {
            this.openNewWindow("TLineConfigure.aspx", "600", "570");
        }

        /// <summary>
        /// "co" carries the ID of the text box the lookup concerns, and "tab" the table name
        /// currently typed.
        /// </summary>
        protected void btnFTableName_Click(object sender, EventArgs e)
        {
            this.openNewWindow("TableAndFields.aspx?co=txtFTableName&type=forms&tab=" + this.txtFTableName.Text, "460", "160");
        }

        protected void btnSrcTableName_Click(object sender, EventArgs e)
        {
            this.openNewWindow("TableAndFields.aspx?co=txtSrcTableName&type=forms&tab=" + this.txtSrcTableName.Text, "460", "160");
        }

        /// <summary>
        /// Opens the grid column setup for the current form.
        /// </summary>
        protected void btnGridConfigure_Click(object sender, EventArgs e)
        {
            this.openNewWindow("GridConfigure.aspx?FID=" + this.CurrentForm.ToString(), "930", "550");
        }

        protected void btnLangControlsConfig_Click(object sender, EventArgs e)
        {
            // LANGID is empty when no user is logged in, avoiding a null dereference.
            string[] textArray1 = new string[] { "LangMsgsConfig.aspx?FID=", this.CurrentForm.ToString(), "&LANGID=", (base.LoginUser == null) ? "" : base.LoginUser.LangID, "&OBJTYPE=FORM" };
            this.openNewWindow(string.Concat(textArray1), "900", "465");
        }

        protected void btnAuditConfig_Click(object sender, EventArgs e)
        {
            // Audit setup is keyed by the typed table name and prefix rather than by the form ID.
            this.openNewWindow("AuditConfig.aspx?TAB=" + this.txtFTableName.Text + "&PRE=" + this.txtFTablePrefix.Text, "550", "445");
        }

        protected void btnAudit_Click(object sender, EventArgs e)
        {
            this.openNewWindow("Audit.aspx?TAB=" + this.txtFTableName.Text, "1000", "705");
        }

        protected void btnAddToolbar_Click(object sender, EventArgs e)
        {
            try
            {
                // A non-numeric size selection throws here and is reported through the catch
                // without touching the form.
                Bramero.Vision.Lib.Data.dtVS_Forms.DB_AddToolbar(this.CurrentForm.ToString(), int.Parse(this.ddlSizes.SelectedValue));
                this.doLoadTree();
                this.lblFormInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                this.lblFormInfo.Text = mySettings.GetAdminMsg(base.LoginUser, (Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg)1170, "Dodano Toolbar.");
            }
            catch (Exception exception)
            {
                this.lblFormInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                this.lblFormInfo.Text = exception.Message;
            }
        }

        protected void btnAddStatements_Click(object sender, EventArgs e)
        {
            try
            {
                // The tree is rebuilt after adding because the call creates new items for the
                // form.
                Bramero.Vision.Lib.Data.dtVS_Forms.DB_AddStatements(this.CurrentForm.ToString());
                this.doLoadTree();
                this.lblFormInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                this.lblFormInfo.Text = mySettings.GetAdminMsg(base.LoginUser, (Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg)1201, "Dodano pola komunikatów.");
            }
            catch (Exception exception)
            {
                this.lblFormInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                this.lblFormInfo.Text = exception.Message;
            }
        }

        protected void btnSetGridColumns_Click(object sender, EventArgs e)
        {
            try
            {
                // Reorders the grid columns only; the tree is not rebuilt afterwards.
                Bramero.Vision.Lib.Data.dtVS_Forms.DB_SetGridColumns(this.CurrentForm);
                this.lblFormInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                this.lblFormInfo.Text = mySettings.GetAdminMsg(base.LoginUser, (Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg)1344, "Uporządkowano kolejność kolumn na liście.");
            }
            catch (Exception exception)
            {
                this.lblFormInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                this.lblFormInfo.Text = exception.Message;
            }
        }
    }
}
