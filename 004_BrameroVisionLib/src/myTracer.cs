/*
 * Keeps a rolling log of recent SQL executions as HTML-marked text, so a page can show which
 * parameters and query were sent. Each Add overload builds the same layout from a different
 * source: form field definitions, a parameter array, or a whole SqlCommand. The layout is a title,
 * a timestamp, a "SELECT" line listing parameter names with their types, one "SET" line per
 * parameter value, and the query text. Every overload drops the oldest entry from the shared list
 * before appending its own TracerItem, and GetItems returns the current entries oldest first.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using Bramero.Tools;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision.Lib
{
    [Serializable]
    public class myTracer
    {
        /// <summary>
        /// Trimming runs before the append and only when the count is already above this limit, so
        /// the list holds at most 51 entries: at 51 one entry is removed, leaving 50, and the new
        /// one makes 51 again.
        /// </summary>
        private int MaxCount = 50;
        /// <summary>
        /// Entries are kept in insertion order, so index 0 is always the oldest and is the one
        /// removed when trimming.
        /// </summary>
        public ArrayList a = new ArrayList();
        public myTracer() { }
        /// <summary>
        /// Builds the entry from the form configuration on o, writing the title, values and query
        /// HTML-encoded so they display as text. Field names are written as they are.
        /// </summary>
        public void Add(myObject o, string _Query, string vTitle)
        {
            StringBuilder s = new StringBuilder();
            s.Append("<span style=\"color:blue;font-weight:bold;\">");
            s.Append("Title : " + HttpUtility.HtmlEncode(vTitle));
            s.Append("</span>" + System.Environment.NewLine);
            s.Append("<span style=\"color:blue;font-weight:bold;\">");
            s.Append(DateTime.Now.ToString("G"));
            s.Append(System.Environment.NewLine);
            s.Append("SELECT ");
            // Each field's type text comes from o.getSqlType applied to the field's control type,
            // and each name is wrapped in its own bold span with an "@" prefix.
            for (int i = 0; i < o.myConfigure.Controls.Length; i++)
            {
                if (i > 0) s.Append(",");
                dtVS_FormFields c = o.myConfigure.Controls[i];
                s.Append("<span style=\"color:blue;font-weight:bold;\">@");
                s.Append(c.F_FieldName);
                s.Append("</span>:" + o.getSqlType(c.F_ControlType_));
            }
            s.Append(System.Environment.NewLine);
            s.Append(System.Environment.NewLine);
            // Values go through o.getSqlValue with the control type, so they appear in the form
            // sent to SQL rather than the raw control value. Convert.ToString turns a null result
            // into an empty string.
            for (int i = 0; i < o.myConfigure.Controls.Length; i++)
            {
                dtVS_FormFields c = o.myConfigure.Controls[i];
                s.Append("SET @");
                s.Append(c.F_FieldName);
                s.Append("=");
                s.Append(HttpUtility.HtmlEncode(Convert.ToString(o.getSqlValue(c.F_ControlType_, c.Value))));
                s.Append(System.Environment.NewLine);
            }
            s.Append(System.Environment.NewLine);
            s.Append(HttpUtility.HtmlEncode(_Query));
            s.Append(System.Environment.NewLine);
            // The same trimming step is repeated in each overload, so all three share one limit on
            // the list.
            if (a.Count > MaxCount)
            {
                a.RemoveAt(0);
            }
            TracerItem item = new TracerItem();
            item.title = vTitle;
            item.body = s.ToString();
            a.Add(item);
        }
        /// <summary>
        /// Each parameter is listed by its name and SqlDbType, with the size in parentheses only
        /// when Size is positive. For example, a parameter of type NVarChar with Size 50 appears as
        /// "NVarChar(50)".
        /// </summary>
        public void Add(System.Data.SqlClient.SqlParameter[] p, string _Query, string vTitle)
        {
            StringBuilder s = new StringBuilder();
            s.Append("<span style=\"color:blue;font-weight:bold;\">");
            s.Append("Title : " + HttpUtility.HtmlEncode(vTitle));
            s.Append("</span>" + System.Environment.NewLine);
            s.Append("<span style=\"color:blue;font-weight:bold;\">");
            s.Append(DateTime.Now.ToString("G"));
            s.Append(System.Environment.NewLine);
            s.Append("SELECT ");
            for (int i = 0; i < p.Length; i++)
            {
                if (i > 0) s.Append(",");
                SqlParameter par = p[i];
                s.Append(par.ParameterName);
                s.Append("</span>:" + par.SqlDbType);
                if (par.Size > 0) s.Append("(").Append(par.Size).Append(")");
            }
            s.Append(System.Environment.NewLine);
            s.Append(System.Environment.NewLine);
            for (int i = 0; i < p.Length; i++)
            {
                SqlParameter par = p[i];
                s.Append("SET ");
                s.Append(par.ParameterName);
                s.Append("=");
                // A null SqlValue is shown as the literal marker "<NULL>" instead of going through
                // Convert.ToString, which would produce an empty string.
                if (par.SqlValue == null) s.Append("<NULL>");
                else s.Append(HttpUtility.HtmlEncode(Convert.ToString(par.SqlValue)));
                s.Append(":");
                s.Append(p[i].SqlDbType);
                if (p[i].Size > 0) s.Append("(").Append(p[i].Size).Append(")");
                s.Append(System.Environment.NewLine);
            }
            s.Append(System.Environment.NewLine);
            s.Append(HttpUtility.HtmlEncode(_Query));
            s.Append(System.Environment.NewLine);
            if (a.Count > MaxCount)
            {
                a.RemoveAt(0);
            }
            TracerItem item = new TracerItem();
            item.title = vTitle;
            item.body = s.ToString();
            a.Add(item);
        }
        /// <summary>
        /// Reads both the parameters and the query text from cmd itself, so the entry matches the
        /// command as it stands when this is called.
        /// </summary>
        public void Add(System.Data.SqlClient.SqlCommand cmd, string vTitle)
        {
            StringBuilder s = new StringBuilder();
            s.Append("<span style=\"color:blue;font-weight:bold;\">");
            s.Append("Title : " + HttpUtility.HtmlEncode(vTitle));
            s.Append("</span>" + System.Environment.NewLine);
            s.Append("<span style=\"color:blue;font-weight:bold;\">");
            s.Append(DateTime.Now.ToString("G"));
            s.Append(System.Environment.NewLine);
            s.Append("SELECT ");
            foreach (SqlParameter par in cmd.Parameters)
            {
                s.Append("");
                s.Append(par.ParameterName);
                s.Append("</span>:" + par.SqlDbType);
                if (par.Size > 0) s.Append("(").Append(par.Size).Append("),");
            }
            s.Append(System.Environment.NewLine);
            s.Append(System.Environment.NewLine);
            foreach (SqlParameter par in cmd.Parameters)
            {
                s.Append("SET ");
                s.Append(par.ParameterName);
                s.Append("=");
                s.Append(HttpUtility.HtmlEncode(Convert.ToString(par.SqlValue)));
                s.Append(",");
                s.Append(par.SqlDbType);
                if (par.Size > 0) s.Append("(").Append(par.Size).Append("),");
                s.Append(System.Environment.NewLine);
            }
            s.Append(System.Environment.NewLine);
            s.Append(HttpUtility.HtmlEncode(cmd.CommandText));
            s.Append(System.Environment.NewLine);
            if (a.Count > MaxCount)
            {
                a.RemoveAt(0);
            }
            TracerItem item = new TracerItem();
            item.title = vTitle;
            item.body = s.ToString();
            a.Add(item);
        }
        /// <summary>
        /// ArrayList.ToArray copies the entries into a new typed array, so callers can enumerate
        /// the result while later Add calls keep changing the list.
        /// </summary>
        public TracerItem[] GetItems()
        {
            return (TracerItem[])a.ToArray(typeof(TracerItem));
        }
    }
}
