/*
 * Writes a small report definition to a temporary file and opens it through frmViever with a
 * Report that sets parameters and the data source. One pair of tests checks how the viewer
 * repoints every table, including those of subreports, for a database logon or an XML data file.
 * The parameter tests start a timer before the viewer is built. The timer finds the parameter
 * dialog once it is visible and answers it, then the tests check the values the report ends up
 * with or the result of the viewer's ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bramero.Crystal.Forms;
using Bramero.Crystal.Reports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Xunit;

namespace Enterprise.Tests.Crystal
{
    // Drives 001's frmViever on a report in the CrystalDecisions stand-in's format. WinForms needs an X display (DISPLAY).
    public class CrystalFormsTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own temporary file,
        /// which Dispose deletes.
        /// </summary>
        private readonly string file = Path.GetTempFileName();

        public CrystalFormsTests()
        {
            // The report has two main tables and one subreport with one table, which makes three
            // tables in all; Year has no defaults and Region has two, North and South.
            File.WriteAllText(file, @"<report name='Sales'>
  <table name='Customers' location='Sales/Customers'/><table name='Orders' location='Sales/Orders'/>
  <parameter name='Year'/><parameter name='Region'><default>North</default><default>South</default></parameter>
  <section name='Footer'><subreport name='Lines'><table name='Lines' location='Sales/Lines'/></subreport></section>
</report>");
        }

        public void Dispose() { File.Delete(file); }

        private Report NewReport(string region)
        {
            var r = new Report { FilePath = file };
            r.ParamValues["Year"] = 2024;
            // A null region leaves Region without a value, which is the case the dialog tests use.
            if (region != null) r.ParamValues["Region"] = region;
            return r;
        }

        // The tables of the report and of its subreports.
        private static List<Table> AllTables(ReportDocument doc)
        {
            // The main tables come first and the subreport tables follow, which gives the order
            // Customers, Orders, Lines that the tests expect.
            var tables = doc.Database.Tables.ToList();
            foreach (Section s in doc.ReportDefinition.Sections)
                foreach (SubreportObject o in s.ReportObjects)
                    tables.AddRange(o.OpenSubreport(o.SubreportName).Database.Tables);
            return tables;
        }

        [Fact]
        public void LogonBranch_MovesEveryTableToTheDatabase()
        {
            var r = NewReport("North");
            // Setting the server, database and user takes the logon branch; the expected locations
            // show the Sales prefix replaced by the database name for every table.
            r.DBServer = "127.0.0.1"; r.DBDatabase = "Enterprise"; r.DBUserID = "sa";
            using (var f = new frmViever(r))
            {
                List<Table> tables = AllTables(f.ReportObject);
                Assert.Equal(new[] { "Enterprise/Customers", "Enterprise/Orders", "Enterprise/Lines" }, tables.Select(t => t.Location));
                Assert.All(tables, t => Assert.Equal("127.0.0.1", t.LogOnInfo.ConnectionInfo.ServerName));
            }
        }

        [Fact]
        public void XmlBranch_PointsEveryTableAtTheDataFile()
        {
            var r = NewReport("North");
            // Setting an XML data file gives every table, including the subreport's, that file as
            // its location.
            r.XMLDataFile = "/data/sales.xml";
            using (var f = new frmViever(r))
                Assert.Equal(Enumerable.Repeat("/data/sales.xml", 3), AllTables(f.ReportObject).Select(t => t.Location));
        }

        // Answers frmViever's parameter dialog once it is up.
        private static Timer WhenAsked(Action<frmParameters> answer)
        {
            // Polls every 100 ms, because the dialog may not be open yet when the timer starts.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only a visible dialog counts, so a form that is open but not yet shown is not
                // answered.
                frmParameters dialog = Application.OpenForms.OfType<frmParameters>().FirstOrDefault(d => d.Visible);
                if (dialog == null) return;
                // The timer stops before answering, so the answer runs once even if the dialog
                // stays open for a while.
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Searches nested controls too, so the button is found by name wherever it sits in the
        /// dialog.
        /// </summary>
        private static void PressOk(frmParameters dialog) { ((Button)dialog.Controls.Find("btnOK", true)[0]).PerformClick(); }

        private static ParameterField Param(frmViever f, string name) { return f.ReportObject.ParameterFields.Single(p => p.ParameterFieldName == name); }

        [Fact]
        public void ParameterWithoutValue_IsAskedForAndApplied()
        {
            // Pick the second default of Region and press OK.
            using (WhenAsked(d => { ((ComboBox)d.Controls.Find("Region", true)[0]).SelectedIndex = 1; PressOk(d); }))
            using (var f = new frmViever(NewReport(null)))
                Assert.Equal("South", ((ParameterDiscreteValue)Param(f, "Region").CurrentValues.Single()).Value);
        }

        [Fact]
        public void ParameterWithValue_KeepsOnlyThatValueAfterTheDialog()
        {
            // Year already has 2024, so only OK is pressed, and afterwards the parameter holds
            // exactly that one value.
            using (WhenAsked(PressOk))
            using (var f = new frmViever(NewReport(null)))
                Assert.Equal(2024, ((ParameterDiscreteValue)Param(f, "Year").CurrentValues.Single()).Value);
        }

        [Fact]
        public void ClosingTheParameterDialog_CancelsTheViewer()
        {
            // Closing the dialog without OK makes the viewer's ShowDialog return Cancel.
            using (WhenAsked(d => d.Close()))
            using (var f = new frmViever(NewReport(null)))
                Assert.Equal(DialogResult.Cancel, f.ShowDialog());
        }
    }
}
