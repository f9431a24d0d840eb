using System;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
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
            byte[] data = Encoding.UTF8.GetBytes(Text(r, rec));
            if (rec.F_FileInDB) File.Delete(r.FilePath);
            string name = string.IsNullOrEmpty(ARxOutputFileName) ? rec.F_ReportName + ".txt" : ARxOutputFileName;
            if (ARxSaveOnDisk) File.WriteAllBytes(Path.Combine(ARxOutputFolder ?? "", name), data);
            if (ARxSaveToDB)
                dtSYFiles.DB_Update2(ARxFileID, name, data.Length, "text/plain", data, ARxLinkTable, ARxLinkID, name, rec.F_ReportName, "", 0);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (ARxNoShow || string.IsNullOrEmpty(ARxReportKey)) return;
            dtSYReports rec;
            Bramero.Crystal.Reports.Report r = Build(out rec);
            writer.Write("<pre id=\"" + ClientID + "\" class=\"ARxReport\">" + HttpUtility.HtmlEncode(Text(r, rec)) + "</pre>");
            if (rec.F_FileInDB) File.Delete(r.FilePath);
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
