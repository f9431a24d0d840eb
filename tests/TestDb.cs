using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Net.Sockets;
using Bramero.Base.Configuration;
using Bramero.Base.Data;
using Bramero.Tools.DataAccess;

// The tests share one database and one set of web hosts: they run one class after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Enterprise.Tests
{
    /// <summary>Points the data classes at the SQL Server stand-in (started by run-tests.sh, or here when it isn't running) and at db/.</summary>
    public static class TestDb
    {
        public static readonly string Root = FindRoot();
        // TEST_SQL_PORT lets two test runs on one machine keep apart (1433 unless set).
        public static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("TEST_SQL_PORT") ?? "1433");
        public static readonly string ConnectionString = "Data Source=127.0.0.1," + Port + ";Initial Catalog=Vision;User ID=sa;Password=vision;Pooling=false";

        private static string FindRoot()
        {
            string d = Path.GetDirectoryName(typeof(TestDb).Assembly.Location);
            while (!File.Exists(Path.Combine(d, "Enterprise.sln"))) d = Path.GetDirectoryName(d);
            return d;
        }

        public static bool Listening(int port)
        {
            try { using (TcpClient c = new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }

        /// <summary>The open TCP connections to the SQL Server stand-in, from this machine's processes.</summary>
        public static int OpenConnections()
        {
            return System.Linq.Enumerable.Count(System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections(),
                c => c.RemoteEndPoint.Port == Port && c.State == System.Net.NetworkInformation.TcpState.Established);
        }

        /// <summary>Runs SQL on the test database, the values as its parameters @p0, @p1…; gives the first cell.</summary>
        public static object Sql(string sql, params object[] values)
        {
            SqlParameter[] p = new SqlParameter[values.Length];
            for (int i = 0; i < values.Length; i++) p[i] = new SqlParameter("@p" + i, values[i]);
            return SqlHelper.ExecuteScalar(ConnectionString, CommandType.Text, sql, p);
        }

        public static void Init()
        {
            Configure.ConnectionStringMSSQL = ConnectionString;
            DataReader.ScriptsFolder = Path.Combine(Root, "db");
            if (!Listening(Port))
                using (var p = System.Diagnostics.Process.Start("bash", Path.Combine(Root, "stubs/SqlServer/start.sh") + " " + Port))
                    p.WaitForExit();
        }
    }
}
