/*
 * Reads, saves and deletes the filter definitions of reports kept in SYReportFields, keyed by
 * ReportID and FieldID. Rows become objects through the DataRow constructor. DB_GetByReportID
 * returns a report's filters in display order, and DB_GetByID fetches one. Saving goes through the
 * SYReportFields_Update procedure, and deletes work on a single filter or on a whole report.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Base.Data
{
    /// <summary>One record of the SYReportFields table: a filter (parameter) of a report.</summary>
    public sealed class dtSYReportFields
    {
        /// <summary>
        /// Reads the 14 columns by name. Each NULL leaves the default, so a NULL AllowEmpty or
        /// NoUsed reads as false and a NULL OrderByClause as 0.
        /// </summary>
        public dtSYReportFields(DataRow Row)
        {
            if (Row["ReportID"] != DBNull.Value) F_ReportID = Convert.ToString(Row["ReportID"]);
            if (Row["FieldID"] != DBNull.Value) F_FieldID = Convert.ToString(Row["FieldID"]);
            if (Row["Caption"] != DBNull.Value) F_Caption = Convert.ToString(Row["Caption"]);
            if (Row["FieldType"] != DBNull.Value) F_FieldType = Convert.ToString(Row["FieldType"]);
            if (Row["RowSQL"] != DBNull.Value) F_RowSQL = Convert.ToString(Row["RowSQL"]);
            if (Row["AllowEmpty"] != DBNull.Value) F_AllowEmpty = Convert.ToBoolean(Row["AllowEmpty"]);
            // Read as a double, so a fractional value such as 1.5 keeps its fraction.
            if (Row["OrderByClause"] != DBNull.Value) F_OrderByClause = Convert.ToDouble(Row["OrderByClause"]);
            if (Row["SQLFieldToDisp"] != DBNull.Value) F_SQLFieldToDisp = Convert.ToString(Row["SQLFieldToDisp"]);
            if (Row["SQLFieldToKey"] != DBNull.Value) F_SQLFieldToKey = Convert.ToString(Row["SQLFieldToKey"]);
            if (Row["HostFieldName"] != DBNull.Value) F_HostFieldName = Convert.ToString(Row["HostFieldName"]);
            if (Row["DefaultValue"] != DBNull.Value) F_DefaultValue = Convert.ToString(Row["DefaultValue"]);
            if (Row["NoUsed"] != DBNull.Value) F_NoUsed = Convert.ToBoolean(Row["NoUsed"]);
            if (Row["Description"] != DBNull.Value) F_Description = Convert.ToString(Row["Description"]);
            if (Row["Autopostback"] != DBNull.Value) F_Autopostback = Convert.ToBoolean(Row["Autopostback"]);
        }

        public dtSYReportFields()
        {
        }

        public string F_ReportID { get; set; }
        public string F_FieldID { get; set; }
        public string F_Caption { get; set; }
        public string F_FieldType { get; set; }
        public string F_RowSQL { get; set; }
        public bool F_AllowEmpty { get; set; }
        public double F_OrderByClause { get; set; }
        public string F_SQLFieldToDisp { get; set; }
        public string F_SQLFieldToKey { get; set; }
        public string F_HostFieldName { get; set; }
        public string F_DefaultValue { get; set; }
        public bool F_NoUsed { get; set; }
        public string F_Description { get; set; }
        public bool F_Autopostback { get; set; }

        public static dtSYReportFields[] DB_GetByReportID(string _ReportID)
        {
            // Sorted by OrderByClause, with FieldID breaking ties between equal values.
            return (dtSYReportFields[])DataReader.MSSQL_DB_Get(typeof(dtSYReportFields), "SELECT * FROM [SYReportFields] WHERE ReportID = @ReportID ORDER BY OrderByClause, FieldID",
                dtSYHelper.P("@ReportID", _ReportID));
        }

        /// <summary>
        /// Key order is FieldID, then ReportID, the reverse of DB_Update's first two arguments.
        /// </summary>
        public static dtSYReportFields DB_GetByID(string _FieldID, string _ReportID)
        {
            return (dtSYReportFields)DataReader.MSSQL_DB_GetRow(typeof(dtSYReportFields), "SELECT * FROM [SYReportFields] WHERE FieldID = @FieldID AND ReportID = @ReportID",
                dtSYHelper.P("@FieldID", _FieldID), dtSYHelper.P("@ReportID", _ReportID));
        }

        /// <summary>Inserts or updates the filter. The values the callers pass as "" or 0 have no known meaning (Param1..Param4).</summary>
        public static void DB_Update(string _ReportID, string _FieldID, string _Caption, string _FieldType, string _RowSQL, bool _AllowEmpty,
            string _Param1, double _OrderByClause, int _Param2, int _Param3, string _SQLFieldToDisp, string _SQLFieldToKey,
            string _HostFieldName, string _DefaultValue, int _Param4, bool _NoUsed, string _Description, bool _Autopostback)
        {
            // The 18 values go as named parameters to SYReportFields_Update. dtSYHelper.P sends
            // null strings as DBNull, while the bool, int and double values are always sent as
            // given, with 0 or false when not set.
            DataReader.MSSQL_DB_Update("SYReportFields_Update",
                dtSYHelper.P("@ReportID", _ReportID), dtSYHelper.P("@FieldID", _FieldID), dtSYHelper.P("@Caption", _Caption),
                dtSYHelper.P("@FieldType", _FieldType), dtSYHelper.P("@RowSQL", _RowSQL), dtSYHelper.P("@AllowEmpty", _AllowEmpty),
                dtSYHelper.P("@Param1", _Param1), dtSYHelper.P("@OrderByClause", _OrderByClause), dtSYHelper.P("@Param2", _Param2),
                dtSYHelper.P("@Param3", _Param3), dtSYHelper.P("@SQLFieldToDisp", _SQLFieldToDisp), dtSYHelper.P("@SQLFieldToKey", _SQLFieldToKey),
                dtSYHelper.P("@HostFieldName", _HostFieldName), dtSYHelper.P("@DefaultValue", _DefaultValue), dtSYHelper.P("@Param4", _Param4),
                dtSYHelper.P("@NoUsed", _NoUsed), dtSYHelper.P("@Description", _Description), dtSYHelper.P("@Autopostback", _Autopostback));
        }

        /// <summary>
        /// Same argument order as DB_GetByID: FieldID first, then ReportID.
        /// </summary>
        public static void DB_Remove(string _FieldID, string _ReportID)
        {
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYReportFields] WHERE FieldID = @FieldID AND ReportID = @ReportID",
                dtSYHelper.P("@FieldID", _FieldID), dtSYHelper.P("@ReportID", _ReportID));
        }

        public static void DB_RemoveByReportID(string _ReportID)
        {
            // Removes every filter of the report in one statement.
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYReportFields] WHERE ReportID = @ReportID", dtSYHelper.P("@ReportID", _ReportID));
        }
    }
}
