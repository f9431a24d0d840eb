/*
 * Runs the form-level commands configured for the generic Simple2 form control and handles its
 * toolbar buttons. RunCommand is the hub: it switches on the command type to save, delete,
 * redirect, execute SQL, change files, render reports or barcodes, or reload the grid, timeline,
 * tree and form. Command stacks, stored commands and multi-row commands call RunCommand again for
 * each sub-command and stop at the first one that returns false. Shared state lives in myObject
 * (fields, QuickParam, OperationInfo, myError), in the session under keys built from wName, and in
 * myGrid2's selection and multiselect form value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Bramero.Tools;
using Bramero.Base;
using Bramero.Base.Configuration;
using Bramero.Base.Controls;
using Bramero.Tools.DataAccess;
using Bramero.Vision;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using Configure = Bramero.Base.Configuration.Configure;

namespace Bramero.Vision
{
    public partial class Simple2 : VisionBaseControl
    {
        #region Check and Run commands
        /// <summary>
        /// Returns false to tell a calling stack to stop; most branches return true even when they
        /// only record an error in myObject.myError. Parameters come from command.param2, whose
        /// expected length differs per command type, and a shorter array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public bool RunCommand(dtVS_FormFields.sCommand command)
        {
            // For the DXFIL reseller, commands flagged useSQL are passed by reference to
            // doPrepareCommand before dispatch, so the switch sees whatever that call changed in
            // the command.
            if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.DXFIL)
            {
                if (command.useSQL)
                {
                    doPrepareCommand(ref command, true);
                }
            }
            bool ret = false;
            string single;
            int iRow = 0;

            switch (command.Command)
            {
                case dtVS_FormFields.eCommandType.SAVE:
                    // Page.Validate() runs all validators here, and doSaveButton then validates
                    // the FormID group again before it saves.
                    Page.Validate();
                    return doSaveButton();
                case dtVS_FormFields.eCommandType.DELETE:
                    doDelete();
                    return true;
                case dtVS_FormFields.eCommandType.POPUP_FORM:
                    // The E2k reseller opens SimplePopup.aspx without the A value; every other
                    // reseller uses SimplePopup2.aspx and appends &A= only when A is non-empty.
                    if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.E2k)
                    {
                        Response.Redirect("SimplePopup.aspx?FID=" + command.param2[0] + myObject.GetJsParams());
                    }
                    else
                    {
                        Response.Redirect("SimplePopup2.aspx?FID=" + command.param2[0] + (A=="" ? "" : "&A="+A)  + myObject.GetJsParams());
                    }
                    return true;
                case dtVS_FormFields.eCommandType.CLOSE:
                    // Any non-empty A, DayPilotCalendar included, is passed on to
                    // JsWindowClose.aspx; with an empty A the page is called with no query string.
                    if (A == "DayPilotCalendar")
                    {
                        Response.Redirect("JsWindowClose.aspx?A=" + A);
                    }
                    else
                    {
                        if (A != "")
                        {
                            Response.Redirect("JsWindowClose.aspx?A=" + A);
                        }
                        else
                        {
                            Response.Redirect("JsWindowClose.aspx");
                        }
                    }
                    return true;
                case dtVS_FormFields.eCommandType.NEW:
                    return doAddNewButton();
                case dtVS_FormFields.eCommandType.RESET_OBJECT:
                    return doResetObject(command.param2[0]);
                case dtVS_FormFields.eCommandType.RESET_ALLOBJECT:
                    return doResetAllObject();
                case dtVS_FormFields.eCommandType.RELOAD:
                    // Setting ClearMultiselect before the rebind drops the grid's multi-row
                    // selection, so the reloaded rows come back unselected.
                    myGrid2.ClearMultiselect = true;
                    doLoadDataset();
                    doBindGrid();
                    doBindTLine();
                    doInitializeTree();
                    doBindTree();
                    doLoad();
                    doRefreshForm();
                    doLoadTabRights();
                    return true;
                case dtVS_FormFields.eCommandType.SQL:
                    return doExecuteSQL(command.param2[0],"RunCommand");
                case dtVS_FormFields.eCommandType.CALL_WINDOW:
                    single = command.param2[0];
                    // Splits the target URL at "QSC=", so everything after that marker can be
                    // Base64-encoded. For example, "Page.aspx?ID=5&QSC=X=1" gives
                    // ["Page.aspx?ID=5&", "X=1"] and redirects to "Page.aspx?ID=5&QSC=" plus
                    // Base64("X=1"). Text after a second "QSC=" is not carried over.
                    String[] flds = single.Split(new string[] { "QSC=" }, StringSplitOptions.None);
                    if (flds.Length > 1)
                    {
                        // The history entry stores the query string before encoding, while the
                        // redirect uses the encoded form.
                        dtVS_History.DB_Add(LoginUser.UserID, LoginUser.DepID, Request.Url.ToString(), "URL", flds[0] + "QSC=" + flds[1]);
                        Response.Redirect(flds[0] + "QSC=" + Bramero.Base.BaseClass.Shareds.Base64Encode(flds[1]));
                    }
                    else
                    {
                        // Without a QSC marker, the history records command.param but the redirect
                        // goes to param2[0].
                        dtVS_History.DB_Add(LoginUser.UserID, LoginUser.DepID, Request.Url.ToString(), "URL", command.param);
                        Response.Redirect(command.param2[0]);
                    }
                    return true;
                case dtVS_FormFields.eCommandType.REFRESH_OPENER:
                    // Closes the window through a hidden iframe placed in phpup that loads
                    // JsWindowClose.aspx with C=2, passing A on when it is set.
                    Literal LocLiteral = new Literal();
                    if (A == "")
                    {
                        LocLiteral.Text = "<iframe id=\"ifrr\" src=\"JsWindowClose.aspx?C=2\"></iframe>";
                    }
                    else
                    {
                        LocLiteral.Text = "<iframe id=\"ifrr\" src=\"JsWindowClose.aspx?C=2&A=" + A + "\"></iframe>";
                    }
                    phpup.Controls.Add(LocLiteral);

                    return true;
                case dtVS_FormFields.eCommandType.SETMESSAGE:
                    // A second parameter of "+" appends the text on a new line after the existing
                    // message; anything else replaces the message.
                    if (command.param2.Length  > 1 && command.param2[1] == "+")
                    {
                        myObject.OperationInfo.Append(Environment.NewLine);
                    }
                    else
                    {
                        myObject.OperationInfo = new System.Text.StringBuilder();
                    }
                    myObject.OperationInfo.Append(command.param2[0]);
                    // The label only shows the message when doReadError returns false.
                    if (!doReadError())
                    {
                        lblOperationInfo.Text = myObject.OperationInfo.ToString();
                    }
                    return true;
                case dtVS_FormFields.eCommandType.SAVEGRID:
                    doSaveGrid();
                    return true;
                case dtVS_FormFields.eCommandType.NEXT_VIEW:
                    // Moves the grid selection one row forward within the Keys array; on the last
                    // row nothing happens. The key is Base64-encoded before it is assigned to
                    // SelectedKeyValue, and OnClick then raises the grid's row-click handling as
                    // if the user had clicked.
                    if (myGrid2.ARxSelectedIndex + 1 < myGrid2.Keys.Length)
                    {
                        myGrid2.SelectedKeyValue = Bramero.Base.BaseClass.Shareds.Base64Encode(myGrid2.Keys[(myGrid2.ARxSelectedIndex + 1)]);
                        myGrid2.OnClick(EventArgs.Empty);
                    }
                    return true;
                case dtVS_FormFields.eCommandType.PREV_VIEW:
                    // The row is stepped back only when the current index is at least 1, so on the
                    // first row nothing happens.
                    if (myGrid2.ARxSelectedIndex - 1 > -1)
                    {
                        myGrid2.SelectedKeyValue = Bramero.Base.BaseClass.Shareds.Base64Encode(myGrid2.Keys[myGrid2.ARxSelectedIndex - 1]);
                        myGrid2.OnClick(EventArgs.Empty);
                    }
                    return true;
                case dtVS_FormFields.eCommandType.NEXT_OBJECT:
                    // The navigable object is kept in the session under wName plus F_UpdateObject.
                    // When that name is empty or no object is stored, the command quietly does
                    // nothing.
                    if (myObject.myConfigure.Form.F_UpdateObject != null && myObject.myConfigure.Form.F_UpdateObject != "")
                    {
                        myObject tmpObj = (myObject)Session[wName + myObject.myConfigure.Form.F_UpdateObject];
                        if (tmpObj != null)
                        {
                            // After moving the session object's cursor, variables and query-string
                            // variables are registered again before the dataset reload, so the
                            // reload sees the new record's values.
                            tmpObj.MoveNext();
                            RegisterVariable();
                            RegistrQSVariable();
                            doLoadDataset();
                            doBindGrid();
                            doBindTLine();
                            doBindTree();
                            doLoad();
                            doRefreshForm();
                            doLoadTabRights();
                        }
                    }
                    return true;
                case dtVS_FormFields.eCommandType.PREV_OBJECT:
                    if (myObject.myConfigure.Form.F_UpdateObject != null && myObject.myConfigure.Form.F_UpdateObject != "")
                    {
                        myObject tmpObj = (myObject)Session[wName + myObject.myConfigure.Form.F_UpdateObject];
                        if (tmpObj != null)
                        {
                            tmpObj.MovePrev();
                            RegisterVariable();
                            RegistrQSVariable();
                            doLoadDataset();
                            doBindGrid();
                            doBindTLine();
                            doBindTree();
                            doLoad();
                            doRefreshForm();
                            doLoadTabRights();
                        }
                    }
                    return true;
                case dtVS_FormFields.eCommandType.SQLSELECTED:
                    // The grid posts its multiselected keys in the form field named ClientID +
                    // "_m". DecodeKey turns them into text, and single quotes are doubled before
                    // the text is put into {0} of the SQL template.
                    single = Page.Request.Form[myGrid2.ClientID + "_m"];
                    single = myGrid2.DecodeKey(single);
                    return doExecuteSQL(string.Format(command.param2[0], single.Replace("'", "''")), "SQLSELECTED");
                case dtVS_FormFields.eCommandType.TAB_CHANGER:
                    // param2[0] must be an integer tab index; Int32.Parse throws on anything else.
                    Response.Redirect(getTabLink(Int32.Parse(command.param2[0])));
                    return true;
                case dtVS_FormFields.eCommandType.MAKEPATH:
                    try
                    {
                        // Paths are mapped from the site root by prefixing "/". A failure is
                        // recorded under MKDIR but still returns true, so a command stack goes on.
                        if (!System.IO.Directory.Exists(Server.MapPath("/" + command.param2[0])))
                        {
                            System.IO.Directory.CreateDirectory(Server.MapPath("/" + command.param2[0]));
                        }
                        return true;
                    }
                    catch (Exception ex)
                    {
                        myObject.myError.Add(ex, "MKDIR");
                        return true;
                    }
                case dtVS_FormFields.eCommandType.REMOVEPATH:
                    try
                    {
                        if (System.IO.Directory.Exists(Server.MapPath("/" + command.param2[0])))
                        {
                            // Deletes the folder recursively, including all files and subfolders;
                            // an error is recorded under DELDIR and the command still reports
                            // success.
                            System.IO.Directory.Delete(Server.MapPath("/" + command.param2[0]), true);
                        }
                        return true;
                    }
                    catch (Exception ex)
                    {
                        myObject.myError.Add(ex,"DELDIR");
                        return true;
                    }
                case dtVS_FormFields.eCommandType.REMOVEFILE:
                    try
                    {
                        if (System.IO.File.Exists(Server.MapPath("/" + command.param2[0])))
                        {
                            System.IO.File.Delete(Server.MapPath("/" + command.param2[0]));
                        }
                        return true;
                    }
                    catch (Exception ex)
                    {
                        myObject.myError.Add(ex, "DELFILE");
                        return true;
                    }
                case dtVS_FormFields.eCommandType.SAVE_REPORT_PATH:
                    // Renders the report named by param2[0] to disk without showing it, using
                    // param2[1] as the file name and the site path param2[2] as the folder. Its
                    // parameters come from the current object, the user and the query string.
                    ARxReport newRpt = new ARxReport();
                    newRpt.ARxReportPath = mySettings.RPTPath;
                    newRpt.ARxReportKey = command.param2[0];
                    newRpt.ARxParams = Common.AllParam(myObject, LoginUser.UserID, LoginUser.GroupID, LoginUser.LangID, mySettings.APPCODE, LoginUser.DepID, LoginUser.SecID, Request.QueryString.ToString());
                    newRpt.ARxNoShow = true;
                    newRpt.ARxOutputFileName = command.param2[1];
                    newRpt.ARxOutputFolder = Server.MapPath(command.param2[2]);
                    newRpt.ARxSaveOnDisk = true;
                    newRpt.SaveReport();
                    newRpt = null;
                    return true;
                case dtVS_FormFields.eCommandType.SAVE_REPORT_ATTACH:
                    // Same rendering as SAVE_REPORT_PATH, but the output is stored in the
                    // database. param2[2] is the link table, param2[3] the link id and param2[4]
                    // the file id.
                    ARxReport newRpt2 = new ARxReport();
                    newRpt2.ARxReportPath = mySettings.RPTPath;
                    newRpt2.ARxReportKey = command.param2[0];
                   newRpt2.ARxParams = Common.AllParam(myObject, LoginUser.UserID, LoginUser.GroupID, LoginUser.LangID, mySettings.APPCODE, LoginUser.DepID, LoginUser.SecID, Request.QueryString.ToString());
                    newRpt2.ARxOutputFileName = command.param2[1];
                    newRpt2.ARxLinkID = command.param2[3];
                    newRpt2.ARxLinkTable = command.param2[2];
                    newRpt2.ARxFileID = command.param2[4];
                    newRpt2.ARxSaveToDB = true;
                    newRpt2.SaveReport();
                    newRpt2 = null;
                    return true;
                case dtVS_FormFields.eCommandType.SQLALLSELECTED:
                    string MyKeyField = myObject.CurrentKey;
                    single = Page.Request.Form[myGrid2.ClientID + "_m"];
                    iRow = 0;
                    // Runs the SQL once for each multiselected record. Each record uses PK.Length
                    // entries of the ';'-split list, and iRow counts the entries used so far. With
                    // one key column and "a;b;", ids is ["a","b",""]: the first pass loads a (iRow
                    // 1, 2<3 continues), the second loads b (iRow 2, 3<3 stops). The trailing
                    // empty entry is never read, and an input without a trailing ';' stops one
                    // record early.
                    if (single != null && single != "")
                    {
                        String[] ids = single.Split(';');
                        do
                        {
                            myObject.myConfigure.QuickParam.Clear();
                            for (int i = 0; i < myObject.myConfigure.PK.Length; i++)
                            {
                                iRow++;
                                // Empty key parts are not added, and the i-th name in PKLists is
                                // paired with the i-th decoded value.
                                if (ids[iRow-1] != "")
                                {
                                    myObject.myConfigure.QuickParam.Add(myObject.PKLists.Split(';')[i], Bramero.Base.BaseClass.Shareds.Base64Decode(ids[iRow - 1]));
                                }
                            }
                            // doLoad runs before the SQL for each record, and the SQL result is
                            // not checked; only an exception stops the loop, returning false.
                            doLoad();
                            try
                            {
                                doExecuteSQL(command.param2[0], "(multi)");
                            }
                            catch (Exception ex)
                            {
                                myObject.myError.Add(ex, "MultiExecute");
                                return false;
                            }
                        } while (iRow + 1 < ids.Length);
                    }
                    return true;
                case dtVS_FormFields.eCommandType.GetFileFromKey:
                    // Opens GetFile.aspx in a new browser window through a startup script instead
                    // of redirecting, so the current page stays where it is.
                    openNewWindow("GetFile.aspx?O=G&P=&ID=" + command.param2[0], "100", "100");
                    return true;
                case dtVS_FormFields.eCommandType.ADDNEWWOPEN:
                    // The ADD/DELETE/SAVE variants ending in WOPEN act on the page's mySimple2
                    // control and those ending in FOPEN on mySimple1. The page must implement
                    // IARTabPage or the cast throws. When the control is missing, ret stays false
                    // and RegisterVariable is skipped.
                    IARTabPage tPage = (IARTabPage)this.Page;
                    Simple2 S = tPage.mySimple2;
                    if (S != null)
                    {
                        ret = S.doAddNewButton();
                    }
                    if (ret)
                    {
                        RegisterVariable();
                    }
                    return ret;
                case dtVS_FormFields.eCommandType.ADDNEWFOPEN:
                    IARTabPage tPage2 = (IARTabPage)this.Page;
                    Simple2 S2 = tPage2.mySimple1;
                    if (S2 != null)
                    {
                        ret = S2.doAddNewButton();
                    }
                    if (ret)
                    {
                        RegisterVariable();
                    }
                    return ret;
                case dtVS_FormFields.eCommandType.DELETEWOPEN:
                    IARTabPage tPage3 = (IARTabPage)this.Page;
                    Simple2 S3 = tPage3.mySimple2;
                    if (S3 != null)
                    {
                        ret = S3.doDelete();
                    }
                    if (ret)
                    {
                        RegisterVariable();
                    }
                    return ret;
                case dtVS_FormFields.eCommandType.DELETEFOPEN:
                    IARTabPage tPage4 = (IARTabPage)this.Page;
                    Simple2 S4 = tPage4.mySimple1;
                    if (S4 != null)
                    {
                        ret = S4.doDelete();
                    }
                    if (ret)
                    {
                        RegisterVariable();
                    }
                    return ret;
                case dtVS_FormFields.eCommandType.SAVEWOPEN:
                    IARTabPage tPage5 = (IARTabPage)this.Page;
                    Simple2 S5 = tPage5.mySimple2;
                    if (S5 != null)
                    {
                        ret = S5.doSaveButton();
                    }
                    if (ret)
                    {
                        RegisterVariable();
                    }
                    return ret;
                case dtVS_FormFields.eCommandType.SAVEFOPEN:
                    IARTabPage tPage6 = (IARTabPage)this.Page;
                    Simple2 S6 = tPage6.mySimple1;
                    if (S6 != null)
                    {
                        ret = S6.doSaveButton();
                    }
                    if (ret)
                    {
                        RegisterVariable();
                    }
                    return ret;
                case dtVS_FormFields.eCommandType.CHECKPERM:
                    // IsLoadFilterDef is cleared before LoadDefaultsFilter, then filters are read
                    // again and the whole form is reloaded.
                    myObject.IsLoadFilterDef = false;
                    myObject.LoadDefaultsFilter();
                    doReadFilters();
                    doLoadDataset();
                    doBindGrid();
                    doBindTLine();
                    doBindTree();
                    doLoad();
                    doRefreshForm();
                    doLoadTabRights();
                    return true;
                case dtVS_FormFields.eCommandType.RELOADQS:
                    RegistrQSVariable();
                    return true;
                case dtVS_FormFields.eCommandType.RELOADPRAM:
                    RegisterVariable();
                    return true;
                case dtVS_FormFields.eCommandType.GRID_CLEAR_MULTI:
                    myGrid2.ClearMultiselect = true;
                    return true;
                case dtVS_FormFields.eCommandType.COMMAND_STACK:
                    // Runs the sub-commands in order and stops at the first one that returns
                    // false, but the stack itself always returns true, so a failure does not stop
                    // an outer stack.
                    dtVS_FormFields.sCommand[] cmdS = command.Commands;
                    for (int i = 0; i < cmdS.Length; i++)
                    {
                        if (!RunCommand(cmdS[i]))
                        {
                            break;
                        }
                    }
                    return true;
                case dtVS_FormFields.eCommandType.COMMAND_STACK_QUERY:
                    int nRec = 0;
                    // Wraps param2[0] as a SQL condition in a CASE expression. A condition of "x >
                    // 0", for example, becomes "SELECT case when x > 0 then 1 else 0 end AS X".
                    // The sub-commands run only when the scalar is 1, and int.Parse throws if the
                    // result is not numeric.
                    string sq = "SELECT case when " + command.param2[0] + " then 1 else 0 end AS X";
                    SqlParameter[] p = CreateParameters(sq);
                    nRec = int.Parse(SqlHelper.ExecuteScalar(Configure.ConnectionStringMSSQL, CommandType.Text, sq, p).ToString());
                    if (nRec == 1)
                    {
                        dtVS_FormFields.sCommand[] cmdS2 = command.Commands;
                        for (int i = 0; i < cmdS2.Length; i++)
                        {
                            if (!RunCommand(cmdS2[i]))
                            {
                                break;
                            }
                        }
                    }
                    return true;
                case dtVS_FormFields.eCommandType.ADDCMD:
                    // Runs the command stored under the code param2[0] for this form, through
                    // RunAddCommand.
                    return RunAddCommand(command.param2[0]);
                case dtVS_FormFields.eCommandType.UPDATESYS:
                    // Commands with parameters queue a property name and value, each ending in
                    // ';'. A command without parameters sends the queued lists to
                    // LoginUser.SetValue2 in one call.
                    if (command.param2 != null)
                    {
                        tmp_UpdateSysProperty += command.param2[0] + ";";
                        tmp_UpdateSysValue += command.param2[1] + ";";
                    }
                    else
                    {
                        LoginUser.SetValue2(HttpContext.Current.ApplicationInstance, tmp_UpdateSysProperty, tmp_UpdateSysValue);
                    }
                    return true;
                case dtVS_FormFields.eCommandType.DRAW_BARCODE128:
                    String f = "";
                    // The barcode image is written as a PNG with a 32-hex-digit GUID name under
                    // the report path, then read back from disk as bytes.
                    f = System.IO.Path.Combine(mySettings.RPTPath, System.Guid.NewGuid().ToString().Replace("-", "") + ".png");
                    Bramero.BarCode.Code128 BC = new Bramero.BarCode.Code128();
                    System.IO.Stream S1 = null;
                    // param2[0] names the field holding the text to encode, and param2[2] and
                    // param2[3] are integer arguments for Code128.GetStream.
                    S1 = BC.GetStream(myObject.getField(command.param2[0]).Value.ToString(),Int32.Parse(command.param2[2]),Int32.Parse(command.param2[3]));
                    System.Drawing.Image img = System.Drawing.Image.FromStream(S1);
                    img.Save(f);
                    System.IO.FileStream fs = new System.IO.FileStream(f, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
                    long numBytes = new System.IO.FileInfo(f).Length;
                    byte[] bytes = br.ReadBytes((int)numBytes);
                    fs.Close();
                    fs.Dispose();
                    br.Close();
                    // The PNG bytes are stored in the field named by param2[1].
                    myObject.getField(command.param2[1].ToString()).Value = bytes;
                    return true;
                case dtVS_FormFields.eCommandType.SQLALLMULTI:
                    string MyKeyField2 = myObject.CurrentKey;
                    single = Page.Request.Form[myGrid2.ClientID + "_m"];
                    iRow = 0;
                    // Walks the multiselected records with the same key and iRow rules as
                    // SQLALLSELECTED, but runs the nested command list for each record. Within one
                    // record the list stops at the first false result, and an exception ends the
                    // whole command with false.
                    if (single != null && single != "")
                    {
                        String[] ids = single.Split(';');
                        do{
                            myObject.myConfigure.QuickParam.Clear();
                            for (int i = 0; i < myObject.myConfigure.PK.Length; i++)
                            {
                                iRow++;
                                if (ids[iRow-1] != "")
                                {
                                    myObject.myConfigure.QuickParam.Add(myObject.PKLists.Split(';')[i], Bramero.Base.BaseClass.Shareds.Base64Decode(ids[iRow - 1]));
                                }
                            }
                            doLoad();
                            try
                            {
                                dtVS_FormFields.sCommand[] cmdS3 = command.Commands;
                                for (int i = 0; i < cmdS3.Length; i++)
                                {
                                    if (!RunCommand(cmdS3[i]))
                                    {
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                myObject.myError.Add(ex, "MultiCMD");
                                return false;
                            }
                        } while (iRow + 1 < ids.Length);
                    }
                    return true;
                case dtVS_FormFields.eCommandType.REFRESH_CHILD:
                    // Only sets mySettings.RequestRead; what that flag triggers is left to code
                    // that reads it.
                    mySettings.RequestRead = true;
                    return true;
                default:
                    // Unrecognised command types are ignored and count as success, so they never
                    // stop a stack.
                    return true;
            }
        }
        /// <summary>
        /// Looks up the stored command by form id and code, parses its text into commands and runs
        /// them in order. Unlike COMMAND_STACK, it returns false when any sub-command fails, which
        /// passes the failure up to the caller.
        /// </summary>
        private bool RunAddCommand(string Cmd)
        {
            bool ret = true;
            dtVS_FormCmd tvsCmd = dtVS_FormCmd.DB_GetByCode(myObject._FormID, Cmd);
            dtVS_FormFields.sCommand[] tcmd = Shareds.ParseCommands(tvsCmd.F_Command);
            for (int i = 0; i < tcmd.Length; i++) 
            {
                if (!RunCommand(tcmd[i]))
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Adds a JavaScript line to sbStart for REFRESH_OPENER (reloads the opener page) or CLOSE
        /// (closes the window); other types add nothing.
        /// </summary>
        private void RegStartupScript(dtVS_FormFields.eCommandType type)
        {
            switch (type)
            {
                case dtVS_FormFields.eCommandType.REFRESH_OPENER:
                    sbStart.Append("window.opener.location.href+='';");
                    break;
                case dtVS_FormFields.eCommandType.CLOSE:
                    sbStart.Append("window.close();");
                    break;
            }
        }
        /// <summary>
        /// Saves every row on the current grid page. Each key is selected and loaded, editable
        /// column values are copied from row i and column j into the matching fields, and the
        /// record is saved. A failed save sets the result to false but does not stop the remaining
        /// rows.
        /// </summary>
        private bool doSaveGrid()
        {
            bool Ret = true;
            for (int i = 0; i < myGrid2.Keys.Length; i++)
            {
                string K = myGrid2.Keys[i];
                myObject.SetSelectedKey(K, myGrid2.ARxPageIndex, true);
                doLoad();
                for (int j = 0; j < myGrid2.ColumnsGV.Length; j++)
                {
                    if (myGrid2.ColumnsGV[j].AllowEdit)
                    {
                        myObject.getField(myGrid2.ColumnsGV[j].FieldName).Value=myGrid2.GetValue(i,j);
                        // NoCache is set on each edited column so its values are not taken from a
                        // cache.
                        myGrid2.ColumnsGV[j].NoCache = true;
                    }
                }
                if (!myObject.Save(this))
                {
                    Ret = false;
                }
            }
            // After all rows are saved, rights, data, tree and grid are reloaded, and editable
            // columns are marked NoCache again after doInitializeGrid.
            myObject.LoadRights();
            doLoadTabRights();
            doRead();
            doLoadDataset();
            doInitializeTree();
            doInitializeGrid();
            for (int j = 0; j < myGrid2.ColumnsGV.Length; j++)
            {
                if (myGrid2.ColumnsGV[j].AllowEdit)
                {
                    myGrid2.ColumnsGV[j].NoCache = true;
                }
            }
            doRefreshChild();
            return Ret; 
        }
        #endregion
        #region Business Logic
        private bool doSaveButton()
        {
            bool RetVal = false;
            // When pWrite is false, doWrite runs before validation.
            if (!pWrite)
            {
                doWrite();
            }

            // Only validators in the FormID group decide whether the save goes ahead; if any
            // fails, nothing is saved and false is returned.
            Page.Validate(myObject._FormID);

            if (!Page.IsValid)
            {
                return false;
            }
            
            RetVal = doSave();
            // On success the message is F_AltSavePrompt when it is set, otherwise the localized
            // SaveOK text. On error the method returns early, so no message is added and
            // UpdateMaster is not called.
            if (!myObject.myError.IsError)
            {
                myObject.OperationInfo.Append(myObject.myConfigure.Form.F_AltSavePrompt !=null && myObject.myConfigure.Form.F_AltSavePrompt != "" ?
                                                myObject.myConfigure.Form.F_AltSavePrompt : mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.SaveOK));
                if (!doReadError())
                {
                    lblOperationInfo.ForeColor = System.Drawing.Color.Green;
                    lblOperationInfo.Text = myObject.OperationInfo.ToString();
                }
            }
            else
            {
                return RetVal;
            }
            // When the grid had no selection, as after adding a new record, the value of the field
            // matching the grid's KeyField becomes the selected key, so the saved record is
            // selected.
            if (myGrid2.SelectedKeyValue == "")
            {
                foreach (dtVS_FormFields D in myObject.myConfigure.Fields)
                {
                    if (myGrid2.KeyField == D.F_FieldName)
                    {
                        myGrid2.SelectedKeyValue = D.Value != null ? D.Value.ToString() : "";
                    }
                }
            }
            //after save
            UpdateMaster();
            return RetVal;
        }
        private void doResetButton()
        {
            // Removes this form's object and custom session entries, clears ViewState and the
            // placeholders, then reloads the same URL with the same query string so the form is
            // built from scratch.
            Session[wName + FormID] = null;
            Session["Custom" + wName + FormID + "Custom"] = null;
            ViewState.Clear();
            phA.Controls.Clear();
            phB.Controls.Clear();
            phMain.Controls.Clear();
            phD.Controls.Clear();
            phE.Controls.Clear();

            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());

            return;
        }
        private bool doResetObject(string ObjectCode)
        {
            // Clears only the session object stored under wName plus the given code.
            Session[wName + ObjectCode] = null;
            return true;
        }
        private bool doResetAllObject()
        {
            // Removes every session entry, not only those of this form.
            Session.RemoveAll();
            return true;
        }
        /// <summary>
        /// Runs with no connection and no extra parameters, then refreshes the form.
        /// </summary>
        private bool doExecuteSQL(string SQLText, string Title)
        {
            return doExecuteSQL(SQLText, Title, null, null, true);
        }
        private bool doExecuteSQL(string SQLText, string Title, SqlParameter[] p, bool RefreshForm)
        {
            return doExecuteSQL(SQLText, Title, null, p, RefreshForm);
        }
        /// <summary>
        /// An empty SQL text does nothing and returns true. Parameters are built from the SQL text,
        /// and any given parameters are merged in. On success ReadParameters runs on the same
        /// array, and doRefreshForm follows only when RefreshForm is set. An exception is recorded
        /// under the title and returns false, which stops a calling stack.
        /// </summary>
        private bool doExecuteSQL(string SQLText, string Title, SqlConnection conn, SqlParameter[] p, bool RefreshForm)
        {
            if (SQLText != "")
            {
                SqlParameter[] SPs = CreateParameters(SQLText);
                if (p != null)
                {
                    myObject.AddToParameter(ref SPs, p);
                }
                if (myObject.myConfigure.InDebug)
                {
                    // In debug mode the statement and its parameters are logged to the tracer
                    // before they are run.
                    myObject.Tracer.Add(SPs, SQLText, "ExecuteSQL " + Title);
                }
                try
                {
                    LocalHelper.ExecuteNonQuery(myObject.UserID, CommandType.Text, SQLText, conn,SPs);
                    myObject.ReadParameters(SPs);
                    if (RefreshForm)
                    {
                        doRefreshForm();
                    }
                    return true;
                }
                catch (Exception ex1)
                {
                    myObject.myError.Add(ex1, "ExecuteSQL " + Title);
                    return false;
                }
            }
            return true;
        }
        private bool doAddNewButton()
        {
            // Clears the quick key parameters and the fields, refreshes child controls, and clears
            // the grid selection with auto-select off so no row is picked again. Delete is
            // disabled because there is no saved record to delete yet.
            myObject.myConfigure.QuickParam.Clear();
            doClear(true);
            doRefreshChild();
            myGrid2.AutoSelectFirstRow = false;
            myGrid2.SelectedKeyValue = "";
            btnDelete.Enabled = false;
            return true;
        }
        private void openNewWindow(string url, string width, string height)
        {
            StringBuilder stb = new StringBuilder();
            stb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            // The script runs the window.open call 10 ms after startup. Registering with the fixed
            // key "xnewWindow" means only one such script is emitted per request for this control
            // type.
            stb.AppendLine("window.setTimeout('xNewWindow()', 10);");
            stb.AppendLine("function xNewWindow(){ ");
            stb.AppendLine("window.open('" + url + "'); ");
            stb.AppendLine("}</script>");
            ScriptManager.RegisterStartupScript(Page, this.GetType(), "xnewWindow", stb.ToString(), false);
        }
        #endregion
        #region Events
        protected void btnAddNew_Click(object sender, EventArgs e)
        {
            doAddNewButton();
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            doSaveButton();
        }
        protected void btnReset_Click(object sender, EventArgs e)
        {
            doResetButton();
        }
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            doDelete();
        }
        protected void btnMoveLeft_Click(object sender, EventArgs e)
        {
            // CommandArgument identifies the field to move; after the database change, the form
            // state is reset and the page reloaded so the new layout is built.
            dtVS_FormFields.DB_MoveLeft(((ARxButton)sender).CommandArgument, FormID);
            btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }
        protected void btnMoveRight_Click(object sender, EventArgs e)
        {
            dtVS_FormFields.DB_MoveRight(((ARxButton)sender).CommandArgument, FormID);
            btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }
        protected void btnMoveUp_Click(object sender, EventArgs e)
        {
            dtVS_FormFields.DB_MoveTop(((ARxButton)sender).CommandArgument, FormID);
            btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }
        protected void btnMoveDown_Click(object sender, EventArgs e)
        {
            dtVS_FormFields.DB_MoveBottom(((ARxButton)sender).CommandArgument, FormID);
            btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }
        protected void btnNoUsed_Click(object sender, EventArgs e)
        {
            // Marks the field identified by CommandArgument as not used, then resets and reloads
            // the form like the move handlers.
            dtVS_FormFields.DB_NoUsed(((ARxButton)sender).CommandArgument, FormID);
            btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }
        protected void btnNoVisible_Click(object sender, EventArgs e)
        {
            // Hides the field identified by CommandArgument, then resets and reloads the form like
            // the move handlers.
            dtVS_FormFields.DB_NoVisible(((ARxButton)sender).CommandArgument, FormID);
            btnReset_Click(null, new EventArgs());
            Response.Redirect(Request.AppRelativeCurrentExecutionFilePath + "?" + Request.QueryString.ToString());
        }
        #endregion
    }
}
