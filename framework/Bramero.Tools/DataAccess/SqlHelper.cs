/*
 * Runs SQL Server commands, either text or stored procedures, and returns a row count, a single
 * value, a reader or a filled DataSet. Each kind of call has a form taking a connection string,
 * which opens and disposes its own connection, and a form taking a connection. All but FillDataset
 * also have a form taking a transaction, which runs on that transaction's connection. Every path
 * goes through PrepareCommand, which attaches the parameters and opens the connection. Run then
 * executes the command and clears its parameters, but the reader methods skip Run.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Tools.DataAccess
{
    /// <summary>Runs commands on SQL Server from a connection string, a connection or a transaction.</summary>
    public static class SqlHelper
    {
        /// <summary>
        /// Null entries in the parameter array are skipped. The command is built before the
        /// connection is opened.
        /// </summary>
        private static SqlCommand PrepareCommand(SqlConnection connection, SqlTransaction transaction, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            SqlCommand cmd = new SqlCommand(commandText, connection, transaction);
            cmd.CommandType = commandType;
            if (commandParameters != null)
                foreach (SqlParameter p in commandParameters)
                    if (p != null) cmd.Parameters.Add(p);
            // A connection passed in closed is opened here and left open. Only the
            // connection-string forms close theirs, either by disposing it or through the reader.
            if (connection.State != ConnectionState.Open) connection.Open();
            return cmd;
        }

        /// <summary>Runs the command, then detaches the parameters so that the caller may pass them to another command.</summary>
        private static T Run<T>(SqlConnection connection, SqlTransaction transaction, CommandType commandType, string commandText, SqlParameter[] commandParameters, Func<SqlCommand, T> execute)
        {
            SqlCommand cmd = PrepareCommand(connection, transaction, commandType, commandText, commandParameters);
            // The parameters are detached only after execute returns, so any output values are
            // already on the SqlParameter objects the caller holds.
            T result = execute(cmd);
            cmd.Parameters.Clear();
            return result;
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection cn = new SqlConnection(connectionString))
                return ExecuteNonQuery(cn, commandType, commandText, commandParameters);
        }

        public static int ExecuteNonQuery(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Run(connection, null, commandType, commandText, commandParameters, cmd => cmd.ExecuteNonQuery());
        }

        public static int ExecuteNonQuery(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Run(transaction.Connection, transaction, commandType, commandText, commandParameters, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>The reader closes its own connection when it is closed.</summary>
        public static SqlDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            // There is no using block here: CommandBehavior.CloseConnection hands the connection
            // to the reader, which closes it when the reader is closed. Only if preparing or
            // executing throws is the connection closed here, before the exception is rethrown.
            SqlConnection cn = new SqlConnection(connectionString);
            try
            {
                return PrepareCommand(cn, null, commandType, commandText, commandParameters).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                cn.Close();
                throw;
            }
        }

        /// <summary>The reader leaves the caller's connection open.</summary>
        public static SqlDataReader ExecuteReader(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            // Readers bypass Run, so their parameters stay attached to this command and those
            // SqlParameter objects cannot be added to another command.
            return PrepareCommand(connection, null, commandType, commandText, commandParameters).ExecuteReader();
        }

        public static SqlDataReader ExecuteReader(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return PrepareCommand(transaction.Connection, transaction, commandType, commandText, commandParameters).ExecuteReader();
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection cn = new SqlConnection(connectionString))
                return ExecuteScalar(cn, commandType, commandText, commandParameters);
        }

        public static object ExecuteScalar(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Run(connection, null, commandType, commandText, commandParameters, cmd => cmd.ExecuteScalar());
        }

        public static object ExecuteScalar(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Run(transaction.Connection, transaction, commandType, commandText, commandParameters, cmd => cmd.ExecuteScalar());
        }

        /// <summary>Fills the DataSet; the result sets take the given table names in order.</summary>
        public static void FillDataset(string connectionString, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames, params SqlParameter[] commandParameters)
        {
            using (SqlConnection cn = new SqlConnection(connectionString))
                FillDataset(cn, commandType, commandText, dataSet, tableNames, commandParameters);
        }

        /// <summary>Runs the stored procedure spName with the given parameters (TableManager's form of the call).</summary>
        public static void FillDataset(string connectionString, string spName, DataSet dataSet, string[] tableNames, params object[] parameterValues)
        {
            // Each value must already be a SqlParameter, or the cast throws InvalidCastException.
            // A null array gives no parameters, and null entries are skipped later by
            // PrepareCommand.
            FillDataset(connectionString, CommandType.StoredProcedure, spName, dataSet, tableNames, Array.ConvertAll(parameterValues ?? new object[0], v => (SqlParameter)v));
        }

        public static void FillDataset(SqlConnection connection, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames, params SqlParameter[] commandParameters)
        {
            Run(connection, null, commandType, commandText, commandParameters, cmd =>
            {
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    // The adapter names result sets Table, Table1, Table2 and so on. With
                    // tableNames {"Orders", "Lines"}, the first result set fills Orders and the
                    // second fills Lines; any further result sets keep the default names.
                    if (tableNames != null)
                        for (int i = 0; i < tableNames.Length; i++)
                            da.TableMappings.Add(i == 0 ? "Table" : "Table" + i, tableNames[i]);
                    // Fill's row count only satisfies Run's type and is dropped by FillDataset.
                    return da.Fill(dataSet);
                }
            });
        }
    }
}
