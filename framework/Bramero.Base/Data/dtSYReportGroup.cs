/*
 * Maps SYReportGroup rows to objects and wraps the table's reads and writes. Listing, fetching,
 * deleting and setting the default report use parameterised SQL, while filtering and saving go
 * through the stored procedures SYReportGroup_GetGroupsByID and SYReportGroup_Update. Each static
 * call stands alone and shares no state with the others; instances only carry column values.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Base.Data
{
    /// <summary>One record of the SYReportGroup table: a group of reports with its default report.</summary>
    public sealed class dtSYReportGroup
    {
        /// <summary>
        /// Reads each column by name, so the row must contain all five, or the DataRow indexer
        /// throws ArgumentException. A NULL column is skipped and its property keeps its default.
        /// For example, a NULL OrderByClause leaves 0 and a NULL IsVisible leaves false.
        /// </summary>
        public dtSYReportGroup(DataRow Row)
        {
            if (Row["ReportGroupId"] != DBNull.Value) F_ReportGroupId = Convert.ToString(Row["ReportGroupId"]);
            if (Row["ReportGroupName"] != DBNull.Value) F_ReportGroupName = Convert.ToString(Row["ReportGroupName"]);
            if (Row["OrderByClause"] != DBNull.Value) F_OrderByClause = Convert.ToDouble(Row["OrderByClause"]);
            if (Row["IsVisible"] != DBNull.Value) F_IsVisible = Convert.ToBoolean(Row["IsVisible"]);
            if (Row["DefaultReport"] != DBNull.Value) F_DefaultReport = Convert.ToString(Row["DefaultReport"]);
        }

        public dtSYReportGroup()
        {
        }

        public string F_ReportGroupId { get; set; }
        public string F_ReportGroupName { get; set; }
        public double F_OrderByClause { get; set; }
        public bool F_IsVisible { get; set; }
        public string F_DefaultReport { get; set; }

        public static dtSYReportGroup[] DB_Get()
        {
            // Sorts by OrderByClause and breaks ties by id, so two groups both at 1.5 come out in
            // ReportGroupId order. The cast requires DataReader to hand back an array of this
            // type, or it throws InvalidCastException.
            return (dtSYReportGroup[])DataReader.MSSQL_DB_Get(typeof(dtSYReportGroup), "SELECT * FROM [SYReportGroup] ORDER BY OrderByClause, ReportGroupId");
        }

        public static dtSYReportGroup DB_GetByID(string _ReportGroupId)
        {
            return (dtSYReportGroup)DataReader.MSSQL_DB_GetRow(typeof(dtSYReportGroup), "SELECT * FROM [SYReportGroup] WHERE ReportGroupId = @ReportGroupId", dtSYHelper.P("@ReportGroupId", _ReportGroupId));
        }

        /// <summary>The groups whose id matches the LIKE pattern, narrowed, when the filter is not empty, to those holding a report whose id or name contains it.</summary>
        public static dtSYReportGroup[] DB_GetGroupsByID(string _ReportGroupId, string _Filter)
        {
            return (dtSYReportGroup[])DataReader.MSSQL_DB_Get(typeof(dtSYReportGroup), "SYReportGroup_GetGroupsByID",
                dtSYHelper.P("@ReportGroupId", _ReportGroupId), dtSYHelper.P("@Filter", _Filter));
        }

        /// <summary>Inserts or updates the group. The two strings the callers pass as "" have no known meaning (Param1, Param2).</summary>
        public static void DB_Update(string _ReportGroupId, string _ReportGroupName, string _Param1, double _OrderByClause, string _Param2, bool _IsVisible,
            string _DefaultReport)
        {
            DataReader.MSSQL_DB_Update("SYReportGroup_Update",
                dtSYHelper.P("@ReportGroupId", _ReportGroupId), dtSYHelper.P("@ReportGroupName", _ReportGroupName), dtSYHelper.P("@Param1", _Param1),
                dtSYHelper.P("@OrderByClause", _OrderByClause), dtSYHelper.P("@Param2", _Param2), dtSYHelper.P("@IsVisible", _IsVisible),
                dtSYHelper.P("@DefaultReport", _DefaultReport));
        }

        public static void DB_Remove(string _ReportGroupId)
        {
            // Deletes just the group row; rows in other tables that name this group are not
            // touched by this statement.
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYReportGroup] WHERE ReportGroupId = @ReportGroupId", dtSYHelper.P("@ReportGroupId", _ReportGroupId));
        }

        public static void DB_SetDefaultReport(string _ReportGroupId, string _DefaultReport)
        {
            // Changes only the DefaultReport column; an unknown group id matches no row and
            // nothing changes.
            DataReader.MSSQL_DB_Update("UPDATE [SYReportGroup] SET DefaultReport = @DefaultReport WHERE ReportGroupId = @ReportGroupId",
                dtSYHelper.P("@ReportGroupId", _ReportGroupId), dtSYHelper.P("@DefaultReport", _DefaultReport));
        }
    }
}
