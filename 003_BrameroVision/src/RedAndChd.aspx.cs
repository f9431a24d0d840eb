/*
 * Builds a text fragment from a field's control source and writes it as the whole response of the
 * chd page. The control source is split into a template and up to three SQL queries. Each query's
 * columns are turned into comma lists, which replace #E.name#, #M.name# and #S.name# markers in
 * the template. The page finds its form object in session state under the wnp query value followed
 * by the first part of FID, and picks the field by FLD. The red page only stores a session entry,
 * and xColumn adds a Key string to a scheduler column.
 */
namespace Bramero.Vision
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using DayPilot.Utils;
    using DayPilot.Web.Ui;
    using DayPilot.Web.Ui.Data;
    using DayPilot.Web.Ui.Enums;
    using DayPilot.Web.Ui.Events;
    using System.Data.SqlClient;
    using DayPilot.Web.Ui.Enums.Scheduler;
    using DayPilot.Web.Ui.Events.Scheduler;
    using DayPilot.Web.Ui.Events.Bubble;
    using GridProps=DayPilot.Web.Ui.Events.Scheduler.GridProps;
    using HeaderClickedEventArgs=DayPilot.Web.Ui.Events.Scheduler.HeaderClickedEventArgs;

    public class xColumn : DayPilot.Web.Ui.Column
    {
        public string Key;
    }
    
    
    public class red : Bramero.Vision.VisionBasePage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        protected global::Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;
        
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Stores hf2 in session under a key equal to hf2 itself and returns the two strings
        /// joined, so AddWN("ab", "cd") sets Session["cd"] to "cd" and returns "abcd".
        /// </summary>
        public string AddWN(string hf1, string hf2)
        {
            Session[hf2]=hf2;
            return hf1+hf2;
        }
    }
    
    public class chd : Bramero.Vision.VisionBasePage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // Clearing drops anything already buffered, so the body holds only the options text.
            Response.Clear();

            // Revalidation, no-store and an expiry of -1 together make clients fetch the text
            // again each time, since it depends on session state and query results.
            Response.Cache.SetRevalidation(System.Web.HttpCacheRevalidation.AllCaches);

            Response.Cache.SetNoStore();

            Response.Expires = -1;

            if (Debug)
            {
                // Debug output turns spaces into &nbsp; and newlines into <br /> so a browser
                // shows the text's layout.
                Response.Write(getOptions().Replace(" ", "&nbsp;").Replace(System.Environment.NewLine, "<br />"));
            }
            else
            {
                Response.Write(getOptions());
            }
              
            // Ending here stops the page lifecycle, so no page markup follows the written text;
            // ASP.NET raises a thread abort to do this.
            Response.End();            
        }

        public string FormID
        {
            get
            {
                // Only the part before the first ';' names the form, so "F12;x" gives "F12"; a
                // missing FID gives the empty string, which still forms part of the session key.
                if (Request.QueryString["FID"] != null)
                {
                    return Request.QueryString["FID"].Split(';')[0].ToString();
                }
                return "";
            }
        }

        public bool Debug
        {
            get
            {
                // The mere presence of D switches debug output on, whatever its value.
                if (Request.QueryString["D"] != null)
                {
                    return true;
                }
                return false;
            }
        }

        public string FieldID
        {
            get
            {
                if (Request.QueryString["FLD"] != null)
                {
                    return Request.QueryString["FLD"].ToString();
                }
                return "";
            }
        }

        private string getOptions()
        {
            string Out = null;
            // Without a form object in session the response body is empty.
            if (myObject == null)
            {
                return "";
            }

            // With no control source, Out stays null and the method returns the empty string.
            if (myObject.getField(FieldID).F_ControlSource != null)
            {
                // Part 0 is the template; parts 1, 2 and 3 are optional queries for the E, M and S
                // markers. A part runs only when longer than three characters, and its first two
                // characters are cut off before the rest is sent as SQL text.
                string[] comms = myObject.getField(FieldID).F_ControlSource.Split(Bramero.Vision.Lib.AppConstans.COMMANDSEPARATOR, StringSplitOptions.None);
                Out = comms[0];

                // One connection serves all three queries, and the using block disposes it even on
                // the early returns below.
                using (SqlConnection Conn = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    Conn.Open();

                    if (comms.Length > 1 && comms[1].Length > 3)
                    {
                        DataSet dsElem = new DataSet();
                        try
                        {
                            string commandText = comms[1].Substring(2);
                            // Parameters come from CreateParameters applied to the command text;
                            // with InDebug set, the query and parameters are traced under "cha"
                            // plus the trimmed field id plus a stage suffix.
                            SqlParameter[] pars = myObject.CreateParameters(commandText);
                            if (myObject.myConfigure.InDebug)
                            {
                                myObject.Tracer.Add(pars, commandText, "cha" + FieldID.Trim() + "_ElementLoad");
                            }
                            Bramero.Tools.DataAccess.SqlHelper.FillDataset(Conn, CommandType.Text, commandText, dsElem, new string[] { "E" }, pars);
                        }
                        catch (Exception ex)
                        {
                            // On failure the error is logged and Out is returned as it stands, so
                            // a failing E query returns the raw template, and later failures
                            // return text with only the earlier markers filled.
                            myObject.myError.Add(ex, "cha" + FieldID.Trim() + "_ElementLoad");
                            return (Out != null) ? Out : "";
                        }

                        string[] valsElem = new string[0];
                        string strElem = "";
                        if (dsElem.Tables["E"] != null)
                        {
                            DataRow[] rowsElem = dsElem.Tables["E"].Select();
                            // One slot per column; a null slot means no value has been appended
                            // yet, which decides whether a comma goes first.
                            Array.Resize(ref valsElem, dsElem.Tables["E"].Columns.Count);

                            for (int i = 0; i < rowsElem.Length; i++)
                            {
                                for (int j = 0; j < dsElem.Tables["E"].Columns.Count; j++)
                                {
                                    DataColumn _dataCol = dsElem.Tables["E"].Columns[j];
                                    // Nulls become the text "null". Non-string columns get commas
                                    // turned into dots, so a decimal printed as "2,5" becomes
                                    // "2.5", and rows 1 and 2,5 in one column give "1,2.5".
                                    string _value = rowsElem[i].IsNull(_dataCol) ? "null" : rowsElem[i][j].ToString();
                                    
                                    if (_dataCol.DataType.Name != typeof(String).Name)
                                    {
                                        _value=_value.Replace(',', '.');
                                    }
                                    // Values from successive rows are appended to the same column
                                    // slot, giving one comma list per column across all rows.
                                    strElem = valsElem[j] == null ? "" : valsElem[j];
                                    strElem = strElem + (valsElem[j] == null ? "" : ",") + _value;

                                    valsElem[j] = strElem;
                                }
                            }

                            for (int i = 0; i < dsElem.Tables["E"].Columns.Count; i++)
                            {
                                DataColumn _dataCol = dsElem.Tables["E"].Columns[i];
                                // Markers match case-insensitively, and the column name goes into
                                // the pattern as is. When the table has no rows every slot is
                                // null, so its markers are replaced by the empty string.
                                System.Text.RegularExpressions.Regex rgxE = new System.Text.RegularExpressions.Regex("#E." + _dataCol.ColumnName + "#", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                                Out = rgxE.Replace(Out, valsElem[i] == null ? "" : valsElem[i]);
                            }
                        }
                    }

                    if (comms.Length > 2 && comms[2].Length > 3)
                    {
                        SqlDataReader readerData;
                        try
                        {
                            string commandText = comms[2].Substring(2);
                            SqlParameter[] pars = myObject.CreateParameters(commandText);
                            if (myObject.myConfigure.InDebug)
                            {
                                myObject.Tracer.Add(pars, commandText, "cha" + FieldID.Trim() + "_DataLoad");
                            }
                            readerData = Bramero.Tools.DataAccess.SqlHelper.ExecuteReader(Conn, CommandType.Text, commandText, pars);
                        }
                        catch (Exception ex)
                        {
                            myObject.myError.Add(ex, "cha" + FieldID.Trim() + "_DataLoad");
                            return (Out != null) ? Out : "";
                        }

                        string[] valsData = new string[0];
                        string strData = "";
                        // Unlike the E query, a data query with no rows leaves its #M.name#
                        // markers in Out untouched.
                        if (readerData.HasRows)
                        {
                            Array.Resize(ref valsData, readerData.FieldCount);
                            while (readerData.Read())
                            {
                                for (int i = 0; i < readerData.FieldCount; i++)
                                {
                                    string _value=readerData.IsDBNull(i) ? "null" : readerData.GetValue(i).ToString();
                                    string _typeName= readerData.GetDataTypeName(i);
                                    // The reader reports SQL Server type names, so only "nvarchar"
                                    // keeps commas. Types such as varchar or decimal fall to the
                                    // default and have commas turned into dots, while the "string"
                                    // case never matches an SQL type name.
                                    switch (_typeName.ToLower())
                                    {
                                        case "int":
                                            _value=_value.Replace(',', '.');
                                            break;
                                        case "string":
                                            _value=_value;
                                            break;
                                        case "nvarchar":
                                            _value=_value;
                                            break;
                                        default:
                                            _value=_value.Replace(',', '.');
                                            break;

                                    }
                                    strData = valsData[i] == null ? "" : valsData[i];
                                    strData = strData + (valsData[i] == null ? "" : ",") + _value;

                                    valsData[i] = strData;
                                }
                            }

                            for (int i = 0; i < readerData.FieldCount; i++)
                            {
                                // Markers take the reader's column names, again matched
                                // case-insensitively.
                                System.Text.RegularExpressions.Regex rgxM = new System.Text.RegularExpressions.Regex("#M." + readerData.GetName(i) + "#", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                                Out = rgxM.Replace(Out, valsData[i] == null ? "" : valsData[i]);
                            }

                        }

                        // The reader is closed before the settings query, since an open reader
                        // keeps the connection busy; this runs whether or not rows came back.
                        readerData.Close();
                    }

                    if (comms.Length > 3 && comms[3].Length > 3)
                    {                        
                        DataSet dsSett = new DataSet();
                        try
                        {
                            string commandText = comms[3].Substring(2);
                            SqlParameter[] pars = myObject.CreateParameters(commandText);
                            if (myObject.myConfigure.InDebug)
                            {
                                myObject.Tracer.Add(pars, commandText, "cha" + FieldID.Trim() + "_SettingsLoad");
                            }
                            Bramero.Tools.DataAccess.SqlHelper.FillDataset(Conn, CommandType.Text, commandText, dsSett, new string[] { "S" }, pars);
                        }
                        catch (Exception ex)
                        {
                            myObject.myError.Add(ex, "cha" + FieldID.Trim() + "_SettingsLoad");
                            return (Out != null) ? Out : "";
                        }

                        string[] valsSett = new string[0];
                        if (dsSett.Tables["S"] != null)
                        {
                            DataRow[] rowsSett = dsSett.Tables["S"].Select();
                            Array.Resize(ref valsSett, dsSett.Tables["S"].Columns.Count);
                            for (int i = 0; i < rowsSett.Length; i++)
                            {
                                for (int j = 0; j < dsSett.Tables["S"].Columns.Count; j++)
                                {
                                    DataColumn _dataCol = dsSett.Tables["S"].Columns[j];
                                    string strSett = valsSett[j] == null ? "" : valsSett[j];
                                    // Settings values keep their commas untouched, and nulls
                                    // become "null".
                                    strSett = strSett + (strSett == "" ? "" : ",") + (rowsSett[i].IsNull(_dataCol) ? "null" : rowsSett[i][j].ToString());
                                    valsSett[j] = strSett;
                                }
                                // The break stops after the first row, so each #S.name# marker
                                // gets that row's single value, never a list.
                                break;
                            }

                            for (int i = 0; i < dsSett.Tables["S"].Columns.Count; i++)
                            {
                                DataColumn _dataCol = dsSett.Tables["S"].Columns[i];
                                System.Text.RegularExpressions.Regex rgxS = new System.Text.RegularExpressions.Regex("#S." + _dataCol.ColumnName + "#", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                                // With no rows the slots stay null and the S markers are replaced
                                // by the empty string.
                                Out = rgxS.Replace(Out, valsSett[i] == null ? "" : valsSett[i]);
                            }
                        }
                    }
                    // After all three stages Out holds the template with every matched marker
                    // filled.
                    Conn.Close();
                }
            }

            return (Out != null) ? Out : "";
        }

   

        /// <summary>
        /// Each read looks the form object up in session afresh under the wnp value followed by
        /// FormID, returning null when absent; getOptions reads it many times, and each read
        /// repeats the lookup.
        /// </summary>
        public Bramero.Vision.Lib.myObject myObject
        {
            get
            {
                Bramero.Vision.Lib.myObject _myObject = null;
                if (Session[wName2+FormID] != null)
                {
                    _myObject = (Bramero.Vision.Lib.myObject)Session[wName2+FormID];
                }

                return _myObject;
            }
        }
        
        
        
        public string wName2
        {
            get
            {
                // The wnp value is the session key prefix; without it the key is FormID alone.
                if (Request.QueryString["wnp"] != null)
                {
                    return Request.QueryString["wnp"].ToString();
                }
                return "";
            }
        }

    }
}
