using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Base.Data
{
    /// <summary>Shared by the dtSY* classes: parameters whose null value goes as DBNull, and the first cell of a result.</summary>
    internal static class dtSYHelper
    {
        internal static SqlParameter P(string name, object value)
        {
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>The first column of the first row, or null when there is no row or it holds DBNull.</summary>
        internal static object Scalar(string command, params SqlParameter[] parameters)
        {
            DataTable dt = DataReader.MSSQL_DBDT_Get(command, parameters);
            return dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value ? null : dt.Rows[0][0];
        }
    }
}
