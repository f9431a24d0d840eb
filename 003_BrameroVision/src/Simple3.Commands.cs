/*
 * Handles the form's postback actions. Each button or image click looks up the clicked field and
 * acts on its control type: it runs the field's SQL, runs the field's list of commands, or repeats
 * the SQL once for each grid row selected on the client. RunCommand carries out one configured
 * command, and a false result makes the caller stop working through the list. doExecuteSQL builds
 * parameters, runs the statement, copies parameter values back into myObject and refreshes the
 * form, recording any exception in myObject.Error. The layout buttons change a field in the
 * database and then reset state and reload the same URL, while the query-string helpers copy
 * request values into configuration arrays.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;
using System.Data.SqlClient;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using static Bramero.Vision.Lib.Configure;
using Bramero.Base.Controls;

namespace Bramero.Vision
{
    public partial class Simple3 : Bramero.Vision.VisionBaseControl, ISimple
    {
        /// <summary>
        /// ID is the full control ID; its first three characters are a prefix that is cut off to
        /// find the field, so "btnPrice" looks up the field "Price".
        /// </summary>
        private void ButtonOrImage_Click(string ID)
        {
            string ControlName = ID;

            // doWrite runs before the field lookup and any SQL whenever pWrite is still false.
            if (!pWrite) doWrite();

            dtVS_FormFields ControlObject = this.myObject.getField(ControlName.Substring(3));
            switch (ControlObject.F_ControlType_)
            {
                case dtVS_FormFields.eControlType.ImageButton:
                    doExecuteSQL(ControlObject.F_ControlSource, ControlName + " (postback)");
                    // The form is reloaded after the SQL only when the field has autopostback set.
                    if (ControlObject.F_Autopostback) doLoad();
                    break;
                case dtVS_FormFields.eControlType.TreeView:
                    // The commands run in order, and the first one that returns false ends the
                    // whole click handler, so the commands after it are skipped.
                    dtVS_FormFields.sCommand[] CommandTree = ControlObject.Options_GetCommands();
                    for (int i = 0; i < CommandTree.Length; i++)
                        if (!RunCommand(CommandTree[i])) return;
                    break;
                case dtVS_FormFields.eControlType.G2:
                case dtVS_FormFields.eControlType.ImageFile:
                    string Parameter = myObject.CurrentKey;
                    // Reads the hidden form value named after the grid's client ID plus "_m". It
                    // holds the selected rows' key values, separated by semicolons, with PK.Length
                    // values per row in PK order.
                    string Pa = Page.Request.Form[this.myGrid2.ClientID + "_m"];
                    int h = 0;
                    if (Pa != null && Pa != "")
                    {
                        string[] Pd = Pa.Split(';');
                        // Worked case with two key columns and the value "1;A;2;B;", which splits
                        // into five parts. In the first pass h goes to 2 and the keys are 1 and A;
                        // 3 is less than 5, so the loop goes on. In the second pass h goes to 4
                        // and the keys are 2 and B; 5 is not less than 5, so the loop stops.
                        do
                        {
                            // QuickParam is cleared for each row so keys from the previous row
                            // never carry over.
                            this.myObject.myConfigure.QuickParam.Clear();
                            for (int d = 0; d < myObject.myConfigure.PK.Length; d++)
                            {

                                h = h + 1;
                                // Empty key parts are skipped, which leaves that key column out of
                                // QuickParam for this row.
                                if (Pd[h - 1] != "")
                                    this.myObject.myConfigure.QuickParam.Add(myObject.PKLists.Split(';')[d], Pd[h - 1]);
                            }
                            // doLoad runs with this row's keys in QuickParam before the SQL
                            // executes for that row.
                            doLoad();
                            try
                            {
                                doExecuteSQL(ControlObject.F_ControlSource, ControlObject.ClientID + "(multi)");
                            }
                            catch (Exception ex)
                            {
                                // An exception here is recorded under "MultiExecute" and the loop
                                // moves on to the next row.
                                myObject.Error.Add(ex, "MultiExecute");
                            }
                        } while (h + 1 < Pd.Length);
                        // The prompt is appended once, after all rows have run; only an empty
                        // prompt falls back to "OK".
                        this.myObject.OperationInfo.Append(myObject.myConfigure.Form.F_AltSavePrompt != "" ? myObject.myConfigure.Form.F_AltSavePrompt : "OK");
                        // When doReadError reports an error, the method returns and the success
                        // text is not shown in the label.
                        if (this.doReadError()) return;
                        this.lblOperationInfo.Text = this.myObject.OperationInfo.ToString();
                    }
                    break;
                case dtVS_FormFields.eControlType.GridImage:
                    doExecuteSQL(ControlObject.F_ControlSource, ControlName + " (postback)");
                    if (ControlObject.F_Autopostback) doLoad();
                    break;
                case dtVS_FormFields.eControlType.G4:
                    dtVS_FormFields.sCommand[] CommandList = ControlObject.Options_GetCommands();
                    for (int i = 0; i < CommandList.Length; i++)
                        if (!RunCommand(CommandList[i])) break;
                    // Runs after the command list even when a command stopped it, so scripts
                    // queued by CloseForm or CloseForm2 are still registered under the key "sb".
                    if (sbStart.Length > 0)
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "sb", this.sbStart.ToString(), true);
                    break;
                case dtVS_FormFields.eControlType.Calendar:
                    break;
                case dtVS_FormFields.eControlType.DateBox:
                    break;
                case dtVS_FormFields.eControlType.Login:
                    break;
                case dtVS_FormFields.eControlType.InstantDataEntry:
                    break;
            }
        }

        /// <summary>
        /// Returns false only when Save, AddNew, a reset or ExecuteSQL returns false, and callers
        /// then stop their command list. param2[0] carries the command's argument: a form ID,
        /// session key, SQL text, URL or message.
        /// </summary>
        private bool RunCommand(dtVS_FormFields.sCommand command)
        {
            switch (command.Command)
            {
                case dtVS_FormFields.eCommandType.Save:
                    // Validation runs here because doSaveButton returns false without saving when
                    // Page.IsValid is false.
                    this.Page.Validate();
                    return this.doSaveButton();
                case dtVS_FormFields.eCommandType.Delete:
                    this.doDelete();
                    return true;
                case dtVS_FormFields.eCommandType.Child:
                    // Response.Redirect with one argument ends the response, so later commands in
                    // the list do not run after Child or ReturnTo.
                    Response.Redirect("SimplePopup.aspx?FID=" + command.param2[0]);
                    return true;
                case dtVS_FormFields.eCommandType.CloseForm:
                    RegStartupScript(dtVS_FormFields.eCommandType.CloseForm);
                    return true;
                case dtVS_FormFields.eCommandType.AddNew:
                    return doAddNewButton();
                case dtVS_FormFields.eCommandType.ResetSingle:
                    return this.doResetObject(command.param2[0]);
                case dtVS_FormFields.eCommandType.ResetAll:
                    return this.doResetAllObject();
                case dtVS_FormFields.eCommandType.Refresh:
                    // The data is reloaded first, then the grid, timeline and tree are rebound to
                    // it, and only after that are the current record and the form refreshed.
                    doLoadDataset();
                    doBindGrid();
                    doBindTLine();
                    doBindTree();
                    doLoad();
                    doRefreshForm();
                    return true;
                case dtVS_FormFields.eCommandType.ExecuteSQL:
                    return this.doExecuteSQL(command.param2[0], "RunCommand");
                case dtVS_FormFields.eCommandType.ReturnTo:
                    Response.Redirect(command.param2[0]);
                    return true;
                case dtVS_FormFields.eCommandType.CloseForm2:
                    RegStartupScript(dtVS_FormFields.eCommandType.CloseForm2);
                    return true;
                case dtVS_FormFields.eCommandType.UpdateContrl:
                    // The command's text goes into OperationInfo, and it is shown in the label
                    // only when doReadError reports no error.
                    myObject.OperationInfo.Append(command.param2[0]);
                    if (!doReadError()) this.lblOperationInfo.Text = myObject.OperationInfo.ToString();
                    return true;
                case dtVS_FormFields.eCommandType.GridSave:
                    this.doSaveGrid();
                    return true;
                // Unknown command types count as success, so the list continues.
                default:
                    return true;
            }
        }
        private void doSaveGrid() { }
        /// <summary>
        /// Only queues JavaScript in sbStart; the G4 branch of ButtonOrImage_Click registers it.
        /// CloseForm2 reloads the opener window by appending an empty string to its href, and
        /// CloseForm closes the current window.
        /// </summary>
        private void RegStartupScript(dtVS_FormFields.eCommandType type)
        {
            switch (type)
            {
                case dtVS_FormFields.eCommandType.CloseForm2:
                    this.sbStart.Append("window.opener.location.href+='';");
                    break;
                case dtVS_FormFields.eCommandType.CloseForm:
                    this.sbStart.Append("window.close();");
                    break;
            }
        }
        /// <summary>
        /// Returns doSave's result, or false when page validation failed. The confirmation message
        /// and the grid-selection fix-up follow the save.
        /// </summary>
        private bool doSaveButton()
        {
            bool Result = false;
            if (!pWrite) doWrite();

            if (!this.Page.IsValid) return false;

            Result = doSave();
            if (!this.myObject.Error.IsError)
            {
                // The form's alternative save prompt is used when it is set; otherwise the login
                // user's SaveOK custom message is used.
                myObject.OperationInfo.Append(myObject.myConfigure.Form.F_AltSavePrompt != null && myObject.myConfigure.Form.F_AltSavePrompt != "" ?
                    myObject.myConfigure.Form.F_AltSavePrompt : mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.SaveOK));
                if (!doReadError())
                {
                    this.lblOperationInfo.ForeColor = System.Drawing.Color.Green;
                    this.lblOperationInfo.Text = myObject.OperationInfo.ToString();
                }
            }
            // An empty selected key means a new record was saved, so the grid selection is set
            // from the value of the field matching the grid's key field. The last match wins, and
            // a null value gives "".
            if (this.myGrid2.ARxSelectedKeyValue == "")
            {
                foreach (dtVS_FormFields item in myObject.myConfigure.Fields)
                {
                    if (myGrid2.KeyField == item.F_FieldName) 
                        this.myGrid2.ARxSelectedKeyValue = item.Value != null ? item.Value.ToString() : "";
                }
            }
            // UpdateMaster runs whether or not the save succeeded.
            UpdateMaster();
            return Result;
        }
        /// <summary>
        /// Drops this form's session entry, view state and dynamic placeholder controls, then
        /// redirects to the same path and query string so the page is rebuilt from scratch.
        /// </summary>
        private void doResetButton()
        {
            Session[FormID] = null;

            this.ViewState.Clear();

            this.phA.Controls.Clear();
            this.phB.Controls.Clear();
            this.phMain.Controls.Clear();
            this.phD.Controls.Clear();
            this.phE.Controls.Clear();
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }

        private bool doResetObject(string ObjectCode)
        {
            // Only the session entry for the given object code is cleared; the command returns
            // true either way.
            Session[ObjectCode] = null;
            return true;
        }
        private bool doResetAllObject()
        {
            // Clears every session entry for the user, not only this form's.
            Session.RemoveAll();
            return true;
        }
        private bool doExecuteSQL(string SQLText, string Title)
        {
            return doExecuteSQL(SQLText, Title, null);
        }
        /// <summary>
        /// An empty SQL text does nothing and counts as success; when an exception occurs, it is
        /// recorded under the title and false is returned.
        /// </summary>
        private bool doExecuteSQL(string SQLText, string Title, SqlConnection conn)
        {
            if (SQLText != "")
            {
                SqlParameter[] myParameter = CreateParameters();
                // In debug mode the parameters and SQL are traced before execution, so the trace
                // exists even when the statement fails.
                if (this.myObject.myConfigure.InDebug) this.myObject.Tracer.Add(myParameter, SQLText, "ExecuteSQL " + Title);
                try
                {
                    LocalHelper.ExecuteNonQuery(this.myObject.UserID, CommandType.Text, SQLText, conn, myParameter);
                    // Parameters are read back after execution so that values set by the SQL reach
                    // myObject before the form is refreshed.
                    this.myObject.ReadParameters(myParameter);
                    doRefreshForm();
                    return true;
                }
                catch (Exception ex)
                {
                    this.myObject.Error.Add(ex, "ExecuteSQL " + Title);
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        private bool doAddNewButton()
        {
            // Prepares an empty record: the quick key filters and fields are cleared, children are
            // refreshed, and the grid is left with no selection.
            this.myObject.myConfigure.QuickParam.Clear();
            doClear(true);
            doRefreshChild();
            this.myGrid2.AutoSelectFirstRow = false;
            this.myGrid2.ARxSelectedKeyValue = "";
            this.myGrid2.ARxSelectedIndex = -1;
            // Delete stays disabled because no saved record is selected.
            this.btnDelete.Enabled = false;
            return true;
        }
        protected void btnAddNew_Click(object sender, EventArgs e) { this.doAddNewButton(); }
        protected void btnSave_Click(object sender, EventArgs e) { this.doSaveButton(); }
        protected void btnReset_Click(object sender, EventArgs e) { this.doResetButton(); }
        protected void btnDelete_Click(object sender, EventArgs e) { this.doDelete(); }
        /// <summary>
        /// The move and hide buttons below share one pattern: the button's CommandArgument
        /// identifies the field, the database layout of this form is changed, and then the reset
        /// clears session, view state and controls and reloads the page.
        /// </summary>
        protected void btnMoveLeft_Click(object sender, EventArgs e)
        {
            dtVS_FormFields.DB_MoveLeft(((ARxButton)sender).CommandArgument, this.FormID);
            this.btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }
        protected void btnMoveRight_Click(object sender, EventArgs e)
        {
            dtVS_FormFields.DB_MoveRight(((ARxButton)sender).CommandArgument, this.FormID);
            this.btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }
        protected void btnMoveUp_Click(object sender, EventArgs e)
        {
            dtVS_FormFields.DB_MoveTop(((ARxButton)sender).CommandArgument, this.FormID);
            this.btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }
        protected void btnMoveDown_Click(object sender, EventArgs e)
        {
            dtVS_FormFields.DB_MoveBottom(((ARxButton)sender).CommandArgument, this.FormID);
            this.btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }
        protected void btnNoUsed_Click(object sender, EventArgs e)
        {
            dtVS_FormFields.DB_NoUsed(((ARxButton)sender).CommandArgument, this.FormID);
            this.btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }
        protected void btnNoVisible_Click(object sender, EventArgs e)
        {
            dtVS_FormFields.DB_NoVisible(((ARxButton)sender).CommandArgument, this.FormID);
            this.btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }
        /// <summary>
        /// Rebuilds QueryStringVariable from nothing, adding one entry per request query-string key
        /// in key order, each with that key's value; nothing happens when myObject is null.
        /// </summary>
        private void RegistrQSVariable()
        {
            if (this.myObject == null) return;
            myObject.myConfigure.QueryStringVariable = new sQueryStringField[0];
            string[] All = Request.QueryString.AllKeys;
            sQueryStringField field = default(sQueryStringField);
            foreach (string item in All)
            {
                Array.Resize(ref myObject.myConfigure.QueryStringVariable, (myObject.myConfigure.QueryStringVariable.Length == 0) ?
                    1 : myObject.myConfigure.QueryStringVariable.Length + 1);
                field = new sQueryStringField();
                field.QFieldName = item;
                field.Value = Request.QueryString[item];
                this.myObject.myConfigure.QueryStringVariable[myObject.myConfigure.QueryStringVariable.Length - 1] = field;
            }
        }
        /// <summary>
        /// Fills Value for each configured query-string field and grid. Names starting with "#" are
        /// resolved through GetValueFromObject, and other names are read from the request query
        /// string. A name that is empty leaves its Value unchanged.
        /// </summary>
        private void doReadQuerystring()
        {
            for (int i = 0; i < myObject.myConfigure.QueryStringFields.Length; i++)
            {
                try
                {
                    if (myObject.myConfigure.QueryStringFields[i].QFieldName != "")
                    {
                        if (myObject.myConfigure.QueryStringFields[i].QFieldName.Substring(0, 1) == "#")
                        {
                            myObject.myConfigure.QueryStringFields[i].Value = GetValueFromObject(myObject.myConfigure.QueryStringFields[i].QFieldName).ToString();
                        }
                        else
                        {
                            myObject.myConfigure.QueryStringFields[i].Value = Request.QueryString[myObject.myConfigure.QueryStringFields[i].QFieldName].ToString();
                        }
                    }
                }
                catch (Exception)
                {
                    myObject.myConfigure.QueryStringFields[i].Value = null;
                }
            }
            // Grid entries follow the same rules as the field entries above.
            for (int i = 0; i < myObject.myConfigure.QueryStringGrids.Length; i++)
            {
                try
                {
                    if (myObject.myConfigure.QueryStringGrids[i].QFieldName != "")
                    {
                        if (myObject.myConfigure.QueryStringGrids[i].QFieldName.Substring(0, 1) == "#")
                        {
                            myObject.myConfigure.QueryStringGrids[i].Value = GetValueFromObject(myObject.myConfigure.QueryStringGrids[i].QFieldName).ToString();
                        }
                        else
                        {
                            myObject.myConfigure.QueryStringGrids[i].Value = Request.QueryString[myObject.myConfigure.QueryStringGrids[i].QFieldName].ToString();
                        }
                    }
                }
                catch (Exception)
                {
                    myObject.myConfigure.QueryStringGrids[i].Value = null;
                }
            }
        }
    }
}
