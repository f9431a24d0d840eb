using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bramero.Base.BaseClass;
using Bramero.Base.Data;

namespace Bramero.Base.Controls
{
    /// <summary>Report parameters: name, value and type, kept as rows of the table "Params".</summary>
    public class ParamCollection
    {
        private readonly DataSet set;

        public ParamCollection() : this(null) { }

        /// <summary>Continues a set made by getParams().</summary>
        public ParamCollection(DataSet start)
        {
            set = start ?? new DataSet("Params");
            if (!set.Tables.Contains("Params"))
            {
                DataTable t = set.Tables.Add("Params");
                t.Columns.Add("Name");
                t.Columns.Add("Value");
                t.Columns.Add("Type");
            }
        }

        public void AddParam(string name, string value, string typeName)
        {
            set.Tables["Params"].Rows.Add(name, value, typeName);
        }

        public void AddParam(string name, string value)
        {
            AddParam(name, value, "System.String");
        }

        public DataSet getParams()
        {
            return set;
        }
    }

    /// <summary>A report of the SY report tables (ARxReportKey) with its parameters (ARxParams): shown on the page, or saved to a folder or to the files table.</summary>
    public class ARxReport : WebControl
    {
        /// <summary>The places of the report options ("R", base64, ';'-separated).</summary>
        public enum eOptionsParam { Type, TypeValue, UseSQL, ParamIn1, ParamIn2, ParamIn3, ParamIn4, ParamIn5, ParamIn6, ParamIn7, ParamOrigin, TypeOut, FileNameOut, ReportActionType }

        public string ARxReportPath { get; set; }
        public string ARxReportKey { get; set; }
        public string ARxGroupKey { get; set; }
        public string ARxListKey { get; set; }
        public bool ARxOptionInSQL { get; set; }
        public DataSet ARxParams { get; set; }
        public bool ARxNoShow { get; set; }
        public string ARxOutputFileName { get; set; }
        public string ARxOutputFolder { get; set; }
        public bool ARxSaveOnDisk { get; set; }
        public bool ARxSaveToDB { get; set; }
        public string ARxLinkID { get; set; }
        public string ARxLinkTable { get; set; }
        public string ARxFileID { get; set; }

        /// <summary>The report with its parameters, the report file opened through the Crystal stand-in.</summary>
        private Bramero.Crystal.Reports.Report Build(out dtSYReports rec)
        {
            rec = dtSYReports.DB_GetByID(ARxReportKey.Split(';')[0]);
            if (rec == null) throw new InvalidOperationException("No report " + ARxReportKey);
            Bramero.Crystal.Reports.Report r = new Bramero.Crystal.Reports.Report();
            r.FilePath = Path.Combine(ARxReportPath ?? "", rec.F_ReportName + ".rpt");
            if (rec.F_FileInDB)
            {
                // The template kept in the files table goes to a temporary file, removed once read.
                r.FilePath = Path.GetTempFileName();
                File.WriteAllBytes(r.FilePath, dtSYFiles.DB_GetByID2(rec.F_RptFileID2).F_img);
            }
            if (ARxParams != null && ARxParams.Tables.Contains("Params"))
                foreach (DataRow p in ARxParams.Tables["Params"].Rows)
                    r.ParamValues[Convert.ToString(p["Name"])] = p["Value"];
            return r;
        }

        /// <summary>The report as text: its caption and each parameter with its value.</summary>
        private string Text(Bramero.Crystal.Reports.Report r, dtSYReports rec)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(rec.F_ReportCaption ?? rec.F_ReportName);
            foreach (Bramero.Crystal.Reports.Report.Param p in r.GetParameterNames())
                sb.AppendLine(p.ParamPrompt + ": " + Convert.ToString(r.GetParamValue(p.ParamFieldName)));
            return sb.ToString();
        }

        /// <summary>Writes the report to ARxOutputFolder\ARxOutputFileName and/or to the files table under ARxFileID (linked to ARxLinkTable/ARxLinkID).</summary>
        public void SaveReport()
        {
            dtSYReports rec;
            Bramero.Crystal.Reports.Report r = Build(out rec);
            bool xls = rec.F_OutputType == "XLS";
            byte[] data = xls ? Excel(rec) : Encoding.UTF8.GetBytes(Text(r, rec));
            if (rec.F_FileInDB) File.Delete(r.FilePath);
            string name = string.IsNullOrEmpty(ARxOutputFileName) ? rec.F_ReportName + (xls ? ".xls" : ".txt") : ARxOutputFileName;
            if (ARxSaveOnDisk) File.WriteAllBytes(Path.Combine(ARxOutputFolder ?? "", name), data);
            if (ARxSaveToDB)
                dtSYFiles.DB_Update2(ARxFileID, name, data.Length, xls ? "application/vnd.ms-excel" : "text/plain", data, ARxLinkTable, ARxLinkID, name, rec.F_ReportName, "", 0);
        }

        /// <summary>An XLS report as a SpreadsheetML 2003 workbook: each used query runs with the parameters of the same name,
        /// and each enabled FIELD map puts its column's values in its cell and the rows below (only the first value on a fixed row).</summary>
        private byte[] Excel(dtSYReports rec)
        {
            SortedDictionary<int, SortedDictionary<int, SortedDictionary<int, object>>> sheets = new SortedDictionary<int, SortedDictionary<int, SortedDictionary<int, object>>>();
            Dictionary<int, string> sheetNames = new Dictionary<int, string>();
            foreach (dtSYReportSelects s in dtSYReportSelects.DB_GetByReportID(rec.F_ReportID))
            {
                if (s.F_NoUsed) continue;
                List<SqlParameter> ps = new List<SqlParameter>();
                foreach (Match m in Regex.Matches(s.F_SQLStmt ?? "", @"@[A-Za-z0-9_]+"))
                {
                    if (ps.Exists(x => x.ParameterName == m.Value)) continue;
                    object v = DBNull.Value;
                    if (ARxParams != null && ARxParams.Tables.Contains("Params"))
                        foreach (DataRow p in ARxParams.Tables["Params"].Rows)
                            if (string.Equals(Convert.ToString(p["Name"]), m.Value.Substring(1), StringComparison.OrdinalIgnoreCase)) v = p["Value"];
                    ps.Add(dtSYHelper.P(m.Value, v));
                }
                DataTable t = DataReader.MSSQL_DBDT_Get(s.F_SQLStmt, ps.ToArray());
                if (!sheets.ContainsKey(s.F_Sheet)) sheets[s.F_Sheet] = new SortedDictionary<int, SortedDictionary<int, object>>();
                if (!sheetNames.ContainsKey(s.F_Sheet)) sheetNames[s.F_Sheet] = string.IsNullOrEmpty(s.F_SheetName) ? "Sheet" + (s.F_Sheet + 1) : s.F_SheetName;
                foreach (dtSYExMaps map in dtSYExMaps.DB_GetByType(rec.F_ReportID, s.F_TableName, "FIELD"))
                {
                    int row;
                    if (map.F_IsDisable || !t.Columns.Contains(map.F_FieldName) || !int.TryParse(map.F_ExRow, out row)) continue;
                    int col = 0;
                    foreach (char c in (map.F_ExColumn ?? "").ToUpperInvariant()) col = col * 26 + c - 'A' + 1;
                    for (int i = 0; i < t.Rows.Count && (i == 0 || !map.F_IsFixedRow); i++)
                    {
                        if (!sheets[s.F_Sheet].ContainsKey(row + i)) sheets[s.F_Sheet][row + i] = new SortedDictionary<int, object>();
                        sheets[s.F_Sheet][row + i][col] = t.Rows[i][map.F_FieldName];
                    }
                }
            }
            StringBuilder x = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<?mso-application progid=\"Excel.Sheet\"?>\r\n<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            if (sheets.Count == 0) sheets[0] = new SortedDictionary<int, SortedDictionary<int, object>>();
            foreach (KeyValuePair<int, SortedDictionary<int, SortedDictionary<int, object>>> sh in sheets)
            {
                x.Append("<Worksheet ss:Name=\"" + SecurityElement.Escape(sheetNames.ContainsKey(sh.Key) ? sheetNames[sh.Key] : "Sheet1") + "\"><Table>");
                foreach (KeyValuePair<int, SortedDictionary<int, object>> row in sh.Value)
                {
                    x.Append("<Row ss:Index=\"" + row.Key + "\">");
                    foreach (KeyValuePair<int, object> cell in row.Value)
                    {
                        bool num = cell.Value is decimal || cell.Value is double || cell.Value is float || cell.Value is int || cell.Value is long || cell.Value is short;
                        x.Append("<Cell ss:Index=\"" + cell.Key + "\"><Data ss:Type=\"" + (num ? "Number" : "String") + "\">"
                            + SecurityElement.Escape(num ? Convert.ToString(cell.Value, CultureInfo.InvariantCulture) : Convert.ToString(cell.Value)) + "</Data></Cell>");
                    }
                    x.Append("</Row>");
                }
                x.Append("</Table></Worksheet>");
            }
            return Encoding.UTF8.GetBytes(x.Append("</Workbook>").ToString());
        }

        /// <summary>A query of the report, run with the parameters of the same name.</summary>
        private DataTable Query(string sql)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            foreach (Match m in Regex.Matches(sql ?? "", @"@[A-Za-z0-9_]+"))
            {
                if (ps.Exists(x => x.ParameterName == m.Value)) continue;
                object v = DBNull.Value;
                if (ARxParams != null && ARxParams.Tables.Contains("Params"))
                    foreach (DataRow p in ARxParams.Tables["Params"].Rows)
                        if (string.Equals(Convert.ToString(p["Name"]), m.Value.Substring(1), StringComparison.OrdinalIgnoreCase)) v = p["Value"];
                ps.Add(dtSYHelper.P(m.Value, v));
            }
            return DataReader.MSSQL_DBDT_Get(sql, ps.ToArray());
        }

        /// <summary>A group: links to its visible reports. A report: its caption and parameters (Crystal .rpt templates only), then each used query's rows as a table under its name.</summary>
        protected override void Render(HtmlTextWriter writer)
        {
            if (ARxNoShow) return;
            if (string.IsNullOrEmpty(ARxReportKey) && !string.IsNullOrEmpty(ARxGroupKey))
                foreach (dtSYReports g in dtSYReports.DB_GetByReportGroupID(ARxGroupKey, ""))
                {
                    if (!g.F_IsVisible) continue;
                    NameValueCollection q = HttpUtility.ParseQueryString(Page.Request.QueryString.ToString());
                    q["R"] = Shareds.Base64Encode("R;" + g.F_ReportID);
                    writer.Write("<a href=\"SimpleReport.aspx?" + HttpUtility.HtmlAttributeEncode(q.ToString()) + "\">" + HttpUtility.HtmlEncode(g.F_ReportCaption ?? g.F_ReportName) + "</a><br />");
                }
            if (string.IsNullOrEmpty(ARxReportKey)) return;
            dtSYReports rec = dtSYReports.DB_GetByID(ARxReportKey.Split(';')[0]);
            if (rec == null)
            {
                writer.Write("<p>No report " + HttpUtility.HtmlEncode(ARxReportKey) + "</p>");
                return;
            }
            dtSYFiles f = rec.F_FileInDB ? dtSYFiles.DB_GetByID2(rec.F_RptFileID2) : null;
            if (rec.F_FileInDB ? f != null && (f.F_FileName ?? "").EndsWith(".rpt", StringComparison.OrdinalIgnoreCase) : File.Exists(Path.Combine(ARxReportPath ?? "", rec.F_ReportName + ".rpt")))
            {
                Bramero.Crystal.Reports.Report r = Build(out rec);
                writer.Write("<pre id=\"" + ClientID + "\" class=\"ARxReport\">" + HttpUtility.HtmlEncode(Text(r, rec)) + "</pre>");
                if (rec.F_FileInDB) File.Delete(r.FilePath);
            }
            else writer.Write("<p>" + HttpUtility.HtmlEncode(rec.F_ReportCaption ?? rec.F_ReportName) + ": no Crystal report (.rpt) template</p>");
            foreach (dtSYReportSelects s in dtSYReportSelects.DB_GetByReportID(rec.F_ReportID))
            {
                if (s.F_NoUsed) continue;
                GridView t = new GridView { Caption = HttpUtility.HtmlEncode(s.F_TableName), DataSource = Query(s.F_SQLStmt), ShowHeaderWhenEmpty = true };
                t.DataBind();
                t.RenderControl(writer);
            }
        }
    }

    /// <summary>The options of a repeater field: its templates and queries, lines "X:…;\r\n" in the order header, item, alternating item, footer, SQL, config SQL.</summary>
    public class ARxRepeaterOption
    {
        public string Header = "", Item = "", AlternatingItem = "", Footer = "", SQLQuery = "", SQLQueryConfig = "";

        public ARxRepeaterOption(string source)
        {
            string[] s = (source ?? "").Split(new[] { ";\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string[] v = new string[6];
            for (int i = 0; i < 6; i++) v[i] = i < s.Length && s[i].Length >= 2 ? s[i].Substring(2) : "";
            Header = v[0]; Item = v[1]; AlternatingItem = v[2]; Footer = v[3]; SQLQuery = v[4]; SQLQueryConfig = v[5];
        }

        /// <summary>The config query's first row overrides the templates it has columns for (Header, Item, AlternatingItem, Footer).</summary>
        public void DynamicConfig(DataTable t)
        {
            if (t == null || t.Rows.Count == 0) return;
            DataRow r = t.Rows[0];
            if (t.Columns.Contains("Header")) Header = Convert.ToString(r["Header"]);
            if (t.Columns.Contains("Item")) Item = Convert.ToString(r["Item"]);
            if (t.Columns.Contains("AlternatingItem")) AlternatingItem = Convert.ToString(r["AlternatingItem"]);
            if (t.Columns.Contains("Footer")) Footer = Convert.ToString(r["Footer"]);
        }
    }

    /// <summary>A field showing the rows of its query through HTML templates; {Field} in a template is the row's value.</summary>
    public class ARxRepeater : Repeater
    {
        private ARxRepeaterOption option = new ARxRepeaterOption("");
        public Unit ARxWidth { get; set; }
        public string ARxTooltip { get; set; }

        public void Configure(ARxRepeaterOption opt)
        {
            option = opt;
        }

        protected override void Render(HtmlTextWriter w)
        {
            DataTable t = DataSource as DataTable;
            w.Write("<div id=\"" + ClientID + "\" title=\"" + HttpUtility.HtmlAttributeEncode(ARxTooltip ?? "") + "\"" + (ARxWidth.IsEmpty ? "" : " style=\"width:" + ARxWidth + "\"") + ">" + option.Header);
            if (t != null)
                for (int i = 0; i < t.Rows.Count; i++)
                {
                    DataRow r = t.Rows[i];
                    string tpl = i % 2 == 1 && option.AlternatingItem != "" ? option.AlternatingItem : option.Item;
                    w.Write(Regex.Replace(tpl, @"\{(\w+)\}", m => t.Columns.Contains(m.Groups[1].Value) ? HttpUtility.HtmlEncode(Convert.ToString(r[m.Groups[1].Value])) : m.Value));
                }
            w.Write(option.Footer + "</div>");
        }
    }

    public static class Option
    {
        /// <summary>Commands an Excel map cell may carry in its option.</summary>
        public enum eCmd { None, MergeCells, PageBreak, AutoFilter, FreezePanes }
    }
}
