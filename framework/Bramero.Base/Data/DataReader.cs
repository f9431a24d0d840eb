using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Bramero.Base.Configuration;

namespace Bramero.Base.Data
{
    /// <summary>
    /// Runs the data classes' commands on Configure.ConnectionStringMSSQL. A command ending in ".sql"
    /// is a script read from ScriptsFolder and run as text; a command holding white space is text;
    /// any other is a stored procedure. Rows map to a type through its T(DataRow) constructor.
    /// </summary>
    public static class DataReader
    {
        /// <summary>The folder the "Lib2\X.sql" scripts are read from: appSetting SQLScriptsFolder, relative to the application's folder.</summary>
        public static string ScriptsFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, System.Configuration.ConfigurationManager.AppSettings["SQLScriptsFolder"] ?? "");

        private static SqlCommand CreateCommand(SqlConnection conn, string command, SqlParameter[] parameters)
        {
            SqlCommand cmd = conn.CreateCommand();
            if (command.EndsWith(".sql", StringComparison.OrdinalIgnoreCase))
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = File.ReadAllText(Path.Combine(ScriptsFolder, command.Replace('\\', Path.DirectorySeparatorChar)));
            }
            else
            {
                // "EXEC name" with parameters calls the procedure with them.
                if (parameters != null && parameters.Length > 0 && System.Text.RegularExpressions.Regex.IsMatch(command, @"^\s*EXEC\s+[\w.\[\]]+\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                    command = command.Trim().Substring(4).Trim();
                cmd.CommandType = command.Trim().IndexOfAny(new char[] { ' ', '\t', '\r', '\n' }) >= 0 ? CommandType.Text : CommandType.StoredProcedure;
                cmd.CommandText = command;
            }
            if (parameters != null)
                foreach (SqlParameter p in parameters)
                    if (p != null) cmd.Parameters.Add(p);
            return cmd;
        }

        public static DataTable MSSQL_DBDT_Get(string command, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(Configure.ConnectionStringMSSQL))
            using (SqlDataAdapter da = new SqlDataAdapter(CreateCommand(conn, command, parameters)))
            {
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        /// <summary>All rows as an array of type t.</summary>
        public static object MSSQL_DB_Get(Type t, string command, params SqlParameter[] parameters)
        {
            DataTable dt = MSSQL_DBDT_Get(command, parameters);
            Array result = Array.CreateInstance(t, dt.Rows.Count);
            for (int i = 0; i < dt.Rows.Count; i++)
                result.SetValue(Activator.CreateInstance(t, dt.Rows[i]), i);
            return result;
        }

        /// <summary>The first row as type t, or null when there is none.</summary>
        public static object MSSQL_DB_GetRow(Type t, string command, params SqlParameter[] parameters)
        {
            DataTable dt = MSSQL_DBDT_Get(command, parameters);
            return dt.Rows.Count == 0 ? null : Activator.CreateInstance(t, dt.Rows[0]);
        }

        /// <summary>Runs the command; the collection returned holds the caller's parameters with their output values.</summary>
        public static SqlParameterCollection MSSQL_DB_Update(string command, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(Configure.ConnectionStringMSSQL))
            {
                SqlCommand cmd = CreateCommand(conn, command, parameters);
                conn.Open();
                cmd.ExecuteNonQuery();
                return cmd.Parameters;
            }
        }

        public static void MSSQL_DB_Remove(string command, params SqlParameter[] parameters)
        {
            MSSQL_DB_Update(command, parameters);
        }
    }
}
