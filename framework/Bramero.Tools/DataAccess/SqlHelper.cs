using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Tools.DataAccess
{
    /// <summary>Runs commands on SQL Server from a connection string, a connection or a transaction.</summary>
    public static class SqlHelper
    {
        private static SqlCommand PrepareCommand(SqlConnection connection, SqlTransaction transaction, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            SqlCommand cmd = new SqlCommand(commandText, connection, transaction);
            cmd.CommandType = commandType;
            if (commandParameters != null)
                foreach (SqlParameter p in commandParameters)
                    if (p != null) cmd.Parameters.Add(p);
            if (connection.State != ConnectionState.Open) connection.Open();
            return cmd;
        }

        /// <summary>Detaches the parameters so that the caller may pass them to another command.</summary>
        private static void Release(SqlCommand cmd)
        {
            cmd.Parameters.Clear();
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection cn = new SqlConnection(connectionString))
                return ExecuteNonQuery(cn, commandType, commandText, commandParameters);
        }

        public static int ExecuteNonQuery(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            SqlCommand cmd = PrepareCommand(connection, null, commandType, commandText, commandParameters);
            int n = cmd.ExecuteNonQuery();
            Release(cmd);
            return n;
        }

        public static int ExecuteNonQuery(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            SqlCommand cmd = PrepareCommand(transaction.Connection, transaction, commandType, commandText, commandParameters);
            int n = cmd.ExecuteNonQuery();
            Release(cmd);
            return n;
        }

        /// <summary>The reader closes its own connection when it is closed.</summary>
        public static SqlDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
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
            SqlCommand cmd = PrepareCommand(connection, null, commandType, commandText, commandParameters);
            object o = cmd.ExecuteScalar();
            Release(cmd);
            return o;
        }

        public static object ExecuteScalar(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            SqlCommand cmd = PrepareCommand(transaction.Connection, transaction, commandType, commandText, commandParameters);
            object o = cmd.ExecuteScalar();
            Release(cmd);
            return o;
        }

        /// <summary>Fills the DataSet; the result sets take the given table names in order.</summary>
        public static void FillDataset(string connectionString, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames, params SqlParameter[] commandParameters)
        {
            using (SqlConnection cn = new SqlConnection(connectionString))
                FillDataset(cn, commandType, commandText, dataSet, tableNames, commandParameters);
        }

        /// <summary>Runs the stored procedure spName with the values in its parameters' order; a SqlParameter given goes as it is.</summary>
        public static void FillDataset(string connectionString, string spName, DataSet dataSet, string[] tableNames, params object[] parameterValues)
        {
            object[] values = parameterValues ?? new object[0];
            SqlParameter[] ps = new SqlParameter[values.Length];
            using (SqlConnection cn = new SqlConnection(connectionString))
            {
                SqlCommand derived = null;
                for (int i = 0; i < values.Length; i++)
                {
                    ps[i] = values[i] as SqlParameter;
                    if (ps[i] != null) continue;
                    if (derived == null)
                    {
                        derived = PrepareCommand(cn, null, CommandType.StoredProcedure, spName, null);
                        SqlCommandBuilder.DeriveParameters(derived);
                    }
                    // the derived set begins with @RETURN_VALUE
                    ps[i] = new SqlParameter(derived.Parameters[i + 1].ParameterName, values[i] ?? DBNull.Value);
                }
                FillDataset(cn, CommandType.StoredProcedure, spName, dataSet, tableNames, ps);
            }
        }

        public static void FillDataset(SqlConnection connection, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames, params SqlParameter[] commandParameters)
        {
            SqlCommand cmd = PrepareCommand(connection, null, commandType, commandText, commandParameters);
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            {
                if (tableNames != null)
                    for (int i = 0; i < tableNames.Length; i++)
                        da.TableMappings.Add(i == 0 ? "Table" : "Table" + i, tableNames[i]);
                da.Fill(dataSet);
            }
            Release(cmd);
        }
    }
}
