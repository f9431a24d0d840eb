using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Base.Data
{
    /// <summary>
    /// One record of the SYReports table: a report (its template file in SYFiles under RptFileID and
    /// RptFileID2) filed in a report group. Its queries are in SYReportSelects, its filters in SYReportFields.
    /// </summary>
    public sealed class dtSYReports
    {
        public dtSYReports(DataRow Row)
        {
            if (Row["ReportID"] != DBNull.Value) F_ReportID = Convert.ToString(Row["ReportID"]);
            if (Row["ReportGroupID"] != DBNull.Value) F_ReportGroupID = Convert.ToString(Row["ReportGroupID"]);
            if (Row["ReportName"] != DBNull.Value) F_ReportName = Convert.ToString(Row["ReportName"]);
            if (Row["VisibilityFlags"] != DBNull.Value) F_VisibilityFlags = Convert.ToString(Row["VisibilityFlags"]);
            if (Row["OrderByClause"] != DBNull.Value) F_OrderByClause = Convert.ToDouble(Row["OrderByClause"]);
            if (Row["ReportCaption"] != DBNull.Value) F_ReportCaption = Convert.ToString(Row["ReportCaption"]);
            if (Row["IsVisible"] != DBNull.Value) F_IsVisible = Convert.ToBoolean(Row["IsVisible"]);
            if (Row["ReportType"] != DBNull.Value) F_ReportType = Convert.ToString(Row["ReportType"]);
            if (Row["DescAdmin"] != DBNull.Value) F_DescAdmin = Convert.ToString(Row["DescAdmin"]);
            if (Row["DescUser"] != DBNull.Value) F_DescUser = Convert.ToString(Row["DescUser"]);
            if (Row["ConnType"] != DBNull.Value) F_ConnType = Convert.ToString(Row["ConnType"]);
            if (Row["RptFileID"] != DBNull.Value) F_RptFileID = Convert.ToInt32(Row["RptFileID"]);
            if (Row["FileInDB"] != DBNull.Value) F_FileInDB = Convert.ToBoolean(Row["FileInDB"]);
            if (Row["OutputType"] != DBNull.Value) F_OutputType = Convert.ToString(Row["OutputType"]);
            if (Row["RptFileID2"] != DBNull.Value) F_RptFileID2 = Convert.ToString(Row["RptFileID2"]);
        }

        public dtSYReports()
        {
        }

        public string F_ReportID { get; set; }
        public string F_ReportGroupID { get; set; }
        public string F_ReportName { get; set; }
        public string F_VisibilityFlags { get; set; }
        public double F_OrderByClause { get; set; }
        public string F_ReportCaption { get; set; }
        public bool F_IsVisible { get; set; }
        public string F_ReportType { get; set; }
        public string F_DescAdmin { get; set; }
        public string F_DescUser { get; set; }
        public string F_ConnType { get; set; }
        public int F_RptFileID { get; set; }
        public bool F_FileInDB { get; set; }
        public string F_OutputType { get; set; }
        public string F_RptFileID2 { get; set; }

        public static dtSYReports[] DB_Get()
        {
            return (dtSYReports[])DataReader.MSSQL_DB_Get(typeof(dtSYReports), "SELECT * FROM [SYReports] ORDER BY OrderByClause, ReportID");
        }

        public static dtSYReports DB_GetByID(string _ReportID)
        {
            return (dtSYReports)DataReader.MSSQL_DB_GetRow(typeof(dtSYReports), "SELECT * FROM [SYReports] WHERE ReportID = @ReportID", dtSYHelper.P("@ReportID", _ReportID));
        }

        /// <summary>
        /// The reports whose group matches the LIKE pattern ("" gives the reports of no group, "%" all),
        /// narrowed, when the filter is not empty, to those whose id or name contains it.
        /// </summary>
        public static dtSYReports[] DB_GetByReportGroupID(string _ReportGroupID, string _Filter)
        {
            return (dtSYReports[])DataReader.MSSQL_DB_Get(typeof(dtSYReports), "SYReports_GetByReportGroupID",
                dtSYHelper.P("@ReportGroupID", _ReportGroupID), dtSYHelper.P("@Filter", _Filter));
        }

        /// <summary>Inserts or updates the report.</summary>
        public static void DB_Update(string _ReportID, string _ReportGroupID, string _ReportName, string _VisibilityFlags, double _OrderByClause, string _ReportCaption,
            bool _IsVisible, string _ReportType, string _DescAdmin, string _DescUser, string _ConnType, int _RptFileID,
            bool _FileInDB, string _OutputType, string _RptFileID2)
        {
            DataReader.MSSQL_DB_Update("SYReports_Update",
                dtSYHelper.P("@ReportID", _ReportID), dtSYHelper.P("@ReportGroupID", _ReportGroupID), dtSYHelper.P("@ReportName", _ReportName),
                dtSYHelper.P("@VisibilityFlags", _VisibilityFlags), dtSYHelper.P("@OrderByClause", _OrderByClause), dtSYHelper.P("@ReportCaption", _ReportCaption),
                dtSYHelper.P("@IsVisible", _IsVisible), dtSYHelper.P("@ReportType", _ReportType), dtSYHelper.P("@DescAdmin", _DescAdmin),
                dtSYHelper.P("@DescUser", _DescUser), dtSYHelper.P("@ConnType", _ConnType), dtSYHelper.P("@RptFileID", _RptFileID),
                dtSYHelper.P("@FileInDB", _FileInDB), dtSYHelper.P("@OutputType", _OutputType), dtSYHelper.P("@RptFileID2", _RptFileID2));
        }

        public void DB_Update()
        {
            DB_Update(F_ReportID, F_ReportGroupID, F_ReportName, F_VisibilityFlags, F_OrderByClause, F_ReportCaption, F_IsVisible, F_ReportType,
                F_DescAdmin, F_DescUser, F_ConnType, F_RptFileID, F_FileInDB, F_OutputType, F_RptFileID2);
        }

        public static void DB_Remove(string _ReportID)
        {
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYReports] WHERE ReportID = @ReportID", dtSYHelper.P("@ReportID", _ReportID));
        }

        /// <summary>Copies the report with its queries, filters and export maps under a new id, into the group; fails with the message "1" when the new id exists.</summary>
        public static void DB_CopyReport(string _ReportID, string _ReportIDNew, string _ReportGroupID)
        {
            DataReader.MSSQL_DB_Update("SYReports_CopyReport", dtSYHelper.P("@ReportID", _ReportID), dtSYHelper.P("@ReportIDNew", _ReportIDNew), dtSYHelper.P("@ReportGroupID", _ReportGroupID));
        }

        /// <summary>Copies a query (with its export maps) of a report under a new name to a report; fails with the message "1" when that report has the name.</summary>
        public static void DB_CopySelect(string _TableName, string _TableNameNew, string _ReportID, string _ReportIDNew)
        {
            DataReader.MSSQL_DB_Update("SYReports_CopySelect", dtSYHelper.P("@TableName", _TableName), dtSYHelper.P("@TableNameNew", _TableNameNew),
                dtSYHelper.P("@ReportID", _ReportID), dtSYHelper.P("@ReportIDNew", _ReportIDNew));
        }

        /// <summary>Copies a filter of a report under a new id to a report; fails with the message "1" when that report has the id.</summary>
        public static void DB_CopyField(string _FieldID, string _FieldIDNew, string _ReportID, string _ReportIDNew)
        {
            DataReader.MSSQL_DB_Update("SYReports_CopyField", dtSYHelper.P("@FieldID", _FieldID), dtSYHelper.P("@FieldIDNew", _FieldIDNew),
                dtSYHelper.P("@ReportID", _ReportID), dtSYHelper.P("@ReportIDNew", _ReportIDNew));
        }
    }
}
