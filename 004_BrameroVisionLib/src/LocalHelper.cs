/*
 * Runs a command inside its own transaction, after first recording the user on the same connection
 * through UpdateSPID. Each method either opens a fresh connection from the configured MSSQL
 * connection string or uses the one passed in. In both cases the transaction is committed on
 * success, or rolled back with the exception rethrown on failure, and the connection is closed in
 * finally.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Bramero.Tools.DataAccess;

namespace Bramero.Vision.Lib
{
    public static class LocalHelper
    {
        public static void ExecuteNonQuery(string _UserID, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            // Passing null makes the other overload open, use and close its own connection.
            ExecuteNonQuery(_UserID, commandType, commandText, null, commandParameters);
        }
        public static void ExecuteNonQuery(string _UserID, CommandType commandType, string commandText, SqlConnection connection, params SqlParameter[] commandParameters)
        {
            if (connection == null)
            {
                using (SqlConnection holdConn = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    holdConn.Open();
                    // UpdateSPID has to run before BeginTransaction: once a local transaction is
                    // pending, ADO.NET rejects any command that is not given that transaction, and
                    // the SPID command is not given it.
                    UpdateSPID(holdConn, _UserID);
                    SqlTransaction trans = holdConn.BeginTransaction();
                    try
                    {
                        SqlHelper.ExecuteNonQuery(trans, commandType, commandText, commandParameters);
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        // A failing rollback is swallowed here, so the original exception is the
                        // one rethrown.
                        try
                        {
                            trans.Rollback();
                        }
                        catch (Exception)
                        {

                        }
                        throw ex;
                    }
                    finally
                    {
                        trans.Dispose();
                        holdConn.Close();
                    }
                }
            }
            else
            {
                // The supplied connection must already be open, because both the SPID command and
                // BeginTransaction need an open connection. It is closed in finally, so the caller
                // gets it back closed even after a success.
                UpdateSPID(connection, _UserID);
                SqlTransaction trans = connection.BeginTransaction();
                try
                {
                    SqlHelper.ExecuteNonQuery(trans, commandType, commandText, commandParameters);
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    // Unlike the own-connection branch, a rollback failure here propagates in
                    // place of the original error.
                    trans.Rollback();
                    throw ex;
                }
                finally
                {
                    trans.Dispose();
                    connection.Close();
                }
            }
        }
        public static SqlDataReader ExecuteReader(string _UserID, CommandType commandType, string commandText, SqlConnection connection, params SqlParameter[] commandParameters)
        {
            SqlDataReader outputSqlDataReader = null;
            // With no connection given, a new one is opened and then disposed at the end of the
            // using block.
            if (connection == null)
            {
                using (SqlConnection holdConn = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    holdConn.Open();
                    UpdateSPID(holdConn, _UserID);
                    SqlTransaction trans = holdConn.BeginTransaction();
                    try
                    {
                        outputSqlDataReader = SqlHelper.ExecuteReader(trans, commandType, commandText, commandParameters);
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        throw ex;
                    }
                    finally
                    {
                        trans.Dispose();
                        holdConn.Close();
                    }
                    holdConn.Close();
                }
            }
            else
            {
                UpdateSPID(connection, _UserID);
                // Here too the caller's connection must be open and is closed in finally.
                SqlTransaction trans = connection.BeginTransaction();
                try
                {
                    outputSqlDataReader = SqlHelper.ExecuteReader(trans, commandType, commandText, commandParameters);
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    throw ex;
                }
                finally
                {
                    trans.Dispose();
                    connection.Close();
                }
            }
            return outputSqlDataReader;
        }

        public static void UpdateSPID(SqlConnection c, string _UserID)
        {
            // A null user ID is not equal to string.Empty, so only an empty string or
            // AdvancedUserControl being false skips the SPID_CheckUpdate call.
            if (_UserID != string.Empty && Bramero.Base.Configuration.Configure.AdvancedUserControl)
            {
                using (System.Data.SqlClient.SqlCommand myCmd = new System.Data.SqlClient.SqlCommand("SPID_CheckUpdate", c))
                {
                    // The command timeout reuses the connection's ConnectionTimeout value, in
                    // seconds.
                    myCmd.CommandTimeout = c.ConnectionTimeout;
                    myCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    myCmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", _UserID));
                    try
                    {
                        myCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
        }
    }
}
