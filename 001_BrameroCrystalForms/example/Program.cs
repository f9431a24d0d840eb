using System;
using System.IO;
using System.Windows.Forms;
using Bramero.Crystal.Reports;

namespace Bramero.Crystal.Forms.Example
{
    static class Program
    {
        // Usage: Bramero.Crystal.Forms.Example.exe [database server, default 127.0.0.1]
        [STAThread]
        static void Main(string[] args)
        {
            // Year comes with the report; Region has none, so frmParameters asks for it each time.
            string dir = AppDomain.CurrentDomain.BaseDirectory;

            // Logged on to a database: every table, subreport tables too, moves to database Enterprise.
            var onDatabase = new Report { FilePath = Path.Combine(dir, "Sales.rpt"), DBServer = args.Length > 0 ? args[0] : "127.0.0.1", DBDatabase = "Enterprise", DBUserID = "sa", DBPassword = "sa" };
            onDatabase.ParamValues["Year"] = 2024;
            new frmViever(onDatabase).ShowDialog();

            // On an XML data file: every table, subreport tables too, reads SalesData.xml.
            var onXml = new Report { FilePath = Path.Combine(dir, "Sales.rpt"), XMLDataFile = Path.Combine(dir, "SalesData.xml") };
            onXml.ParamValues["Year"] = 2024;
            new frmViever(onXml).ShowDialog();
        }
    }
}
