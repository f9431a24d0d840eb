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
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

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

        /// <summary>The report with its parameters, the report file (file, when the report keeps it in the files table) opened through the Crystal stand-in.</summary>
        private Bramero.Crystal.Reports.Report Build(dtSYReports rec, dtSYFiles file)
        {
            Bramero.Crystal.Reports.Report r = new Bramero.Crystal.Reports.Report();
            r.FilePath = Path.Combine(ARxReportPath ?? "", rec.F_ReportName + ".rpt");
            if (rec.F_FileInDB)
            {
                // The template kept in the files table goes to a temporary file, removed once read.
                r.FilePath = Path.GetTempFileName();
                File.WriteAllBytes(r.FilePath, file.F_img);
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
            dtSYReports rec = dtSYReports.DB_GetByID(ARxReportKey.Split(';')[0]);
            if (rec == null) throw new InvalidOperationException("No report " + ARxReportKey);
            dtSYFiles file = rec.F_FileInDB ? dtSYFiles.DB_GetByID2(rec.F_RptFileID2) : null;
            Bramero.Crystal.Reports.Report r = Build(rec, file);
            bool xls = rec.F_OutputType == "XLS", xlsx = false;
            byte[] data = xls ? Excel(rec, file, out xlsx) : Encoding.UTF8.GetBytes(Text(r, rec));
            if (rec.F_FileInDB) File.Delete(r.FilePath);
            string name = string.IsNullOrEmpty(ARxOutputFileName) ? rec.F_ReportName + (xlsx ? ".xlsx" : xls ? ".xls" : ".txt") : ARxOutputFileName;
            if (ARxSaveOnDisk) File.WriteAllBytes(Path.Combine(ARxOutputFolder ?? "", name), data);
            if (ARxSaveToDB)
                dtSYFiles.DB_Update2(ARxFileID, name, data.Length, xlsx ? "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" : xls ? "application/vnd.ms-excel" : "text/plain", data, ARxLinkTable, ARxLinkID, name, rec.F_ReportName, "", 0);
        }

        /// <summary>An XLS report as a workbook: its Excel template from the files table (else a new .xls workbook) in the template's format (xlsx tells).
        /// Each used query runs with the parameters of the same name; each enabled FIELD map puts its column's values in its cell and the rows below
        /// (only the first value on a fixed row), each FOOTER map its formula (computed on opening) at its row, or below the last data row when not fixed there; each cell in its map's format.</summary>
        private byte[] Excel(dtSYReports rec, dtSYFiles tpl, out bool xlsx)
        {
            bool fromTpl = tpl != null && Regex.IsMatch(tpl.F_FileName ?? "", @"\.xlsx?$", RegexOptions.IgnoreCase);
            IWorkbook wb = fromTpl ? WorkbookFactory.Create(new MemoryStream(tpl.F_img)) : new HSSFWorkbook();
            Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
            foreach (dtSYReportSelects s in dtSYReportSelects.DB_GetByReportID(rec.F_ReportID))
            {
                if (s.F_NoUsed) continue;
                DataTable t = Query(s.F_SQLStmt);
                string sheetName = string.IsNullOrEmpty(s.F_SheetName) ? "Sheet" + s.F_Sheet : s.F_SheetName;
                ISheet sheet = wb.GetSheet(sheetName) ?? (fromTpl && s.F_Sheet > 0 && s.F_Sheet <= wb.NumberOfSheets ? wb.GetSheetAt(s.F_Sheet - 1) : wb.CreateSheet(sheetName));
                int last = 0;
                foreach (dtSYExMaps map in dtSYExMaps.DB_GetByType(rec.F_ReportID, s.F_TableName, "FIELD"))
                {
                    int row;
                    if (map.F_IsDisable || string.IsNullOrEmpty(map.F_ExColumn) || !t.Columns.Contains(map.F_FieldName) || !int.TryParse(map.F_ExRow, out row)) continue;
                    for (int i = 0; i < t.Rows.Count && (i == 0 || !map.F_IsFixedRow); i++)
                    {
                        object v = t.Rows[i][map.F_FieldName];
                        ICell cell = Cell(wb, sheet, map, row + i, i % 2 == 1, styles);
                        if (v is decimal || v is double || v is float || v is int || v is long || v is short) cell.SetCellValue(Convert.ToDouble(v));
                        else cell.SetCellValue(Convert.ToString(v));
                    }
                    last = Math.Max(last, row + (map.F_IsFixedRow ? 1 : t.Rows.Count) - 1);
                }
                foreach (dtSYExMaps map in dtSYExMaps.DB_GetByType(rec.F_ReportID, s.F_TableName, "FOOTER"))
                {
                    int row;
                    if (map.F_IsDisable || string.IsNullOrEmpty(map.F_ExColumn)) continue;
                    if (!int.TryParse(map.F_ExRow, out row) || !map.F_IsFixedRow && row <= last) row = last + 1;
                    ICell cell = Cell(wb, sheet, map, row, false, styles);
                    if (string.IsNullOrEmpty(map.F_Formula)) cell.SetCellValue(map.F_FieldName);
                    else { cell.SetCellFormula(map.F_Formula.TrimStart('=')); sheet.ForceFormulaRecalculation = true; }
                }
            }
            if (wb.NumberOfSheets == 0) wb.CreateSheet("Sheet1");
            xlsx = wb is XSSFWorkbook;
            MemoryStream ms = new MemoryStream();
            wb.Write(ms);
            return ms.ToArray();
        }

        /// <summary>The map's cell at the 1-based row in its column, in the map's format over the cell's own (alternate colours on alt rows); the column takes the map's width.</summary>
        private static ICell Cell(IWorkbook wb, ISheet sheet, dtSYExMaps map, int row, bool alt, Dictionary<string, ICellStyle> styles)
        {
            int col = 0;
            foreach (char c in (map.F_ExColumn ?? "").ToUpperInvariant()) col = col * 26 + c - 'A' + 1;
            IRow r = sheet.GetRow(row - 1) ?? sheet.CreateRow(row - 1);
            ICell cell = r.GetCell(col - 1) ?? r.CreateCell(col - 1);
            if (map.F_ColumnWidth > 0) sheet.SetColumnWidth(col - 1, (int)(map.F_ColumnWidth * 256));
            string key = map.F_MapID + alt + cell.CellStyle.Index, fore = alt && !string.IsNullOrEmpty(map.F_ForeColorAlt) ? map.F_ForeColorAlt : map.F_ForeColor,
                back = alt && !string.IsNullOrEmpty(map.F_BGColorAlt) ? map.F_BGColorAlt : map.F_BGColor;
            if (!styles.ContainsKey(key))
            {
                ICellStyle st = wb.CreateCellStyle();
                st.CloneStyleFrom(cell.CellStyle);
                if (!string.IsNullOrEmpty(map.F_Font) || map.F_FontSize > 0 || map.F_Bold || map.F_Italic || map.F_Underline || !string.IsNullOrEmpty(fore))
                {
                    IFont b = wb.GetFontAt(st.FontIndex), f = wb.CreateFont();
                    f.FontName = string.IsNullOrEmpty(map.F_Font) ? b.FontName : map.F_Font;
                    f.FontHeightInPoints = map.F_FontSize > 0 ? (short)map.F_FontSize : b.FontHeightInPoints;
                    f.IsBold = map.F_Bold;
                    f.IsItalic = map.F_Italic;
                    if (map.F_Underline) f.Underline = FontUnderlineType.Single;
                    Colour(wb, fore, x => f.Color = x, x => ((XSSFFont)f).SetColor(x));
                    st.SetFont(f);
                }
                if (!string.IsNullOrEmpty(back)) st.FillPattern = FillPattern.SolidForeground;
                Colour(wb, back, x => st.FillForegroundColor = x, x => ((XSSFCellStyle)st).SetFillForegroundColor(x));
                if (map.F_BLeft) { st.BorderLeft = Border(map.F_BLeftWeight, map.F_BLeftLineStyle); Colour(wb, map.F_BLeftColor, x => st.LeftBorderColor = x, x => ((XSSFCellStyle)st).SetLeftBorderColor(x)); }
                if (map.F_BRight) { st.BorderRight = Border(map.F_BRightWeight, map.F_BRightLineStyle); Colour(wb, map.F_BRightColor, x => st.RightBorderColor = x, x => ((XSSFCellStyle)st).SetRightBorderColor(x)); }
                if (map.F_BTop) { st.BorderTop = Border(map.F_BTopWeight, map.F_BTopLineStyle); Colour(wb, map.F_BTopColor, x => st.TopBorderColor = x, x => ((XSSFCellStyle)st).SetTopBorderColor(x)); }
                if (map.F_BBottom) { st.BorderBottom = Border(map.F_BBottomWeight, map.F_BBottomLineStyle); Colour(wb, map.F_BBottomColor, x => st.BottomBorderColor = x, x => ((XSSFCellStyle)st).SetBottomBorderColor(x)); }
                if (!string.IsNullOrEmpty(map.F_HorizontalAlignment)) st.Alignment = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), map.F_HorizontalAlignment.Substring(2));
                if (!string.IsNullOrEmpty(map.F_VerticalAlignment)) st.VerticalAlignment = (VerticalAlignment)Enum.Parse(typeof(VerticalAlignment), map.F_VerticalAlignment.Substring(2));
                if (!string.IsNullOrEmpty(map.F_NumberFormat)) st.DataFormat = wb.CreateDataFormat().GetFormat(map.F_NumberFormat);
                if (map.F_WrapText) st.WrapText = true;
                styles[key] = st;
            }
            cell.CellStyle = styles[key];
            return cell;
        }

        /// <summary>An HTML colour (#RRGGBB or a name) as the workbook takes it: the nearest palette index in .xls, the colour itself in .xlsx.</summary>
        private static void Colour(IWorkbook wb, string html, Action<short> index, Action<XSSFColor> rgb)
        {
            if (string.IsNullOrEmpty(html)) return;
            System.Drawing.Color c = System.Drawing.ColorTranslator.FromHtml(html);
            if (wb is HSSFWorkbook) index(((HSSFWorkbook)wb).GetCustomPalette().FindSimilarColor(c.R, c.G, c.B).Indexed);
            else rgb(new XSSFColor(new byte[] { c.R, c.G, c.B }));
        }

        /// <summary>A border of Excel's weight (xlHairline, xlThin, xlMedium, xlThick) and line style (xlContinuous, xlDash, …).</summary>
        private static NPOI.SS.UserModel.BorderStyle Border(string weight, string line)
        {
            bool medium = weight == "xlMedium" || weight == "xlThick";
            switch (line)
            {
                case "xlLineStyleNone": return NPOI.SS.UserModel.BorderStyle.None;
                case "xlDouble": return NPOI.SS.UserModel.BorderStyle.Double;
                case "xlDot": return NPOI.SS.UserModel.BorderStyle.Dotted;
                case "xlDash": return medium ? NPOI.SS.UserModel.BorderStyle.MediumDashed : NPOI.SS.UserModel.BorderStyle.Dashed;
                case "xlDashDot": return medium ? NPOI.SS.UserModel.BorderStyle.MediumDashDot : NPOI.SS.UserModel.BorderStyle.DashDot;
                case "xlDashDotDot": return medium ? NPOI.SS.UserModel.BorderStyle.MediumDashDotDot : NPOI.SS.UserModel.BorderStyle.DashDotDot;
                case "xlSlantDashDot": return NPOI.SS.UserModel.BorderStyle.SlantedDashDot;
            }
            return weight == "xlHairline" ? NPOI.SS.UserModel.BorderStyle.Hair : weight == "xlMedium" ? NPOI.SS.UserModel.BorderStyle.Medium : weight == "xlThick" ? NPOI.SS.UserModel.BorderStyle.Thick : NPOI.SS.UserModel.BorderStyle.Thin;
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
                Bramero.Crystal.Reports.Report r = Build(rec, f);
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
