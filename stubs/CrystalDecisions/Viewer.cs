// Stand-in for CrystalDecisions.Windows.Forms: the report viewer control, drawing the report as text.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
    public class ViewerEventArgs : EventArgs { }

    public delegate void RefreshEventHandler(object source, ViewerEventArgs e);

    public class CrystalReportViewer : Control
    {
        private object reportSource;

        public event RefreshEventHandler ReportRefresh;

        public CrystalReportViewer()
        {
            var refresh = new Button { Text = "Refresh", Dock = DockStyle.Top };
            refresh.Click += (s, e) => { if (ReportRefresh != null) ReportRefresh(this, new ViewerEventArgs()); };
            Controls.Add(refresh);
            BackColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// These are stored but change nothing in this stub.
        /// </summary>
        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public bool ShowGroupTreeButton { get; set; }

        /// <summary>
        /// Only a ReportDocument is drawn; a file path, which Crystal's viewer also accepts, draws
        /// nothing.
        /// </summary>
        public object ReportSource
        {
            get { return reportSource; }
            set { reportSource = value; Invalidate(); }
        }

        /// <summary>
        /// This is read-only here and never prompts for values, unlike Crystal's viewer.
        /// </summary>
        public ParameterFields ParameterFieldInfo
        {
            get { var doc = reportSource as ReportDocument; return doc != null ? doc.ParameterFields : new ParameterFields(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float y = Controls[0].Bottom + 4;
            foreach (string line in Render())
            {
                e.Graphics.DrawString(line, Font, Brushes.Black, 6, y);
                y += Font.Height + 2;
            }
        }

        // The report as lines: its tables (with their rows when they read an XML file), subreports and parameter values.
        private List<string> Render()
        {
            var lines = new List<string>();
            var doc = reportSource as ReportDocument;
            if (doc == null) return lines;
            lines.Add("Report " + doc.FileName);
            RenderTables(doc, "  ", lines);
            foreach (Section s in doc.ReportDefinition.Sections)
                foreach (ReportObject o in s.ReportObjects)
                {
                    var sub = (SubreportObject)o;
                    lines.Add("  Subreport " + sub.SubreportName + " in " + s.Name);
                    RenderTables(sub.OpenSubreport(sub.SubreportName), "    ", lines);
                }
            foreach (ParameterField p in ParameterFieldInfo)
                lines.Add("  Parameter " + p.ParameterFieldName + " = " + string.Join(", ", p.CurrentValues));
            return lines;
        }

        private static void RenderTables(ReportDocument doc, string indent, List<string> lines)
        {
            foreach (Table t in doc.Database.Tables)
            {
                ConnectionInfo c = t.Connection;
                lines.Add(indent + "Table " + t.Name + " at " + t.Location + (string.IsNullOrEmpty(c.ServerName) ? "" : " on " + c.ServerName + " as " + c.UserID));
                // Rows come only from an XML file at Location; no database is queried, unlike
                // Crystal.
                if (!File.Exists(t.Location)) continue;
                var data = new DataSet();
                data.ReadXml(t.Location);
                if (data.Tables.Contains(t.Name))
                    foreach (DataRow r in data.Tables[t.Name].Rows)
                        lines.Add(indent + "  | " + string.Join(" | ", r.ItemArray));
            }
        }
    }
}
