// Stand-in for CrystalDecisions.CrystalReports.Engine: loads a report file in this stand-in's XML format.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    // File format: <report> with <table name location/>, <parameter name prompt kind="discrete|range">
    // holding <default> values, and <section name> holding <subreport name> with their own tables.
    public class ReportDocument
    {
        internal string FileName;
        /// <summary>
        /// FileName and Name are internal here, while Crystal's ReportDocument has them as public
        /// properties.
        /// </summary>
        internal string Name;
        public Database Database { get; private set; }
        public ReportDefinition ReportDefinition { get; private set; }
        public ParameterFields ParameterFields { get; } = new ParameterFields();

        public void Load(string filename)
        {
            FileName = filename;
            // A missing file or one that is not XML throws FileNotFoundException or XmlException
            // here; Crystal throws LoadSaveReportException.
            using (var s = System.IO.File.OpenRead(filename)) Read(XDocument.Load(s).Root);
        }

        private void Read(XElement e)
        {
            Name = (string)e.Attribute("name");
            Database = new Database(e.Elements("table").Select(t => new Table((string)t.Attribute("name"), (string)t.Attribute("location"))).ToList());
            foreach (XElement p in e.Elements("parameter"))
            {
                var field = new ParameterField
                {
                    ParameterFieldName = (string)p.Attribute("name"),
                    PromptText = (string)p.Attribute("prompt") ?? string.Empty,
                    DiscreteOrRangeKind = (string)p.Attribute("kind") == "range" ? DiscreteOrRangeKind.RangeValue : DiscreteOrRangeKind.DiscreteValue
                };
                foreach (XElement d in p.Elements("default"))
                    field.DefaultValues.Add(new ParameterDiscreteValue { Value = d.Value });
                ParameterFields.Add(field);
            }
            // Sections hold only subreports here; Crystal's sections also hold fields, text, lines
            // and other objects.
            ReportDefinition = new ReportDefinition(e.Elements("section").Select(s => new Section((string)s.Attribute("name"),
                s.Elements("subreport").Select(r => (ReportObject)new SubreportObject(this, r)).ToList())).ToList());
        }

        internal static ReportDocument FromElement(XElement e)
        {
            var doc = new ReportDocument();
            doc.Read(e);
            return doc;
        }
    }

    public class Database
    {
        internal Database(IList<Table> tables) { Tables = new Tables(tables); }
        public Tables Tables { get; private set; }
    }

    /// <summary>
    /// This collection can be indexed only by position here; Crystal's Tables can also be indexed
    /// by table name.
    /// </summary>
    public class Tables : ReadOnlyCollection<Table>
    {
        internal Tables(IList<Table> list) : base(list) { }
    }

    public class Table
    {
        private ConnectionInfo connection = new ConnectionInfo();
        internal readonly string Name;

        internal Table(string name, string location) { Name = name; Location = location ?? name; }

        public string Location { get; set; }

        public TableLogOnInfo LogOnInfo { get { return new TableLogOnInfo { ConnectionInfo = connection }; } }

        internal ConnectionInfo Connection { get { return connection; } }

        public void ApplyLogOnInfo(TableLogOnInfo logOnInfo) { connection = logOnInfo.ConnectionInfo; }

        // Logs on to the table's database with the applied logon info.
        public bool TestConnectivity()
        {
            // This stub always tries SQL Server through SqlClient with a 3-second timeout, using
            // Windows logon when UserID is empty; Crystal tests through the table's own driver.
            var csb = new SqlConnectionStringBuilder { DataSource = connection.ServerName ?? string.Empty, InitialCatalog = connection.DatabaseName ?? string.Empty, ConnectTimeout = 3 };
            if (string.IsNullOrEmpty(connection.UserID)) csb.IntegratedSecurity = true;
            else { csb.UserID = connection.UserID; csb.Password = connection.Password ?? string.Empty; }
            try
            {
                using (var cn = new SqlConnection(csb.ConnectionString)) cn.Open();
                return true;
            }
            catch (Exception) { return false; }
        }
    }

    public class ReportDefinition
    {
        internal ReportDefinition(IList<Section> sections) { Sections = new ReadOnlyCollection<Section>(sections); }
        public ReadOnlyCollection<Section> Sections { get; private set; }
    }

    public class Section
    {
        internal readonly string Name;
        internal Section(string name, IList<ReportObject> objects) { Name = name; ReportObjects = new ReadOnlyCollection<ReportObject>(objects); }
        public ReadOnlyCollection<ReportObject> ReportObjects { get; private set; }
    }

    public abstract class ReportObject
    {
        public abstract ReportObjectKind Kind { get; }
    }

    public class SubreportObject : ReportObject
    {
        private readonly ReportDocument parent;
        internal readonly ReportDocument Subreport;

        internal SubreportObject(ReportDocument parent, XElement e)
        {
            this.parent = parent;
            Subreport = ReportDocument.FromElement(e);
        }

        public override ReportObjectKind Kind { get { return ReportObjectKind.SubreportObject; } }

        public string SubreportName { get { return Subreport.Name; } }

        // The subreport of that name in the report that holds this object.
        public ReportDocument OpenSubreport(string subreportName)
        {
            foreach (Section s in parent.ReportDefinition.Sections)
                foreach (SubreportObject o in s.ReportObjects.OfType<SubreportObject>())
                    if (string.Equals(o.SubreportName, subreportName, StringComparison.OrdinalIgnoreCase))
                        return o.Subreport;
            throw new ArgumentException("No subreport named " + subreportName);
        }
    }
}
