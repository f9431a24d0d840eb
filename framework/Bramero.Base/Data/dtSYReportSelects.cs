/*
 * Maps SYReportSelects rows to objects and wraps the table's reads and writes; each row is one
 * query of a report, with the sheet layout and cell formatting of its export. A query is
 * identified by the pair of ReportID and TableName, which every single-row fetch and delete
 * filters on. Reads are parameterised SELECTs. Saving goes through the stored procedure
 * SYReportSelects_Update, after which DB_Update reads the row back by the same pair. All members
 * that touch the database are static and share no state.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Base.Data
{
    /// <summary>
    /// One record of the SYReportSelects table: a query (TableName) of a report, with the sheet and
    /// formatting of its export. Its column maps are in SYExMaps.
    /// </summary>
    public sealed class dtSYReportSelects
    {
        /// <summary>
        /// Reads all 34 columns by name, so the row must contain each of them, or the DataRow
        /// indexer throws ArgumentException. A NULL column is skipped, leaving the property at its
        /// default: null for the strings, 0 for Sheet, FontSize and OrderBy, and false for the
        /// flags. So a NULL NoUsed reads as false, the same as a query in use.
        /// </summary>
        public dtSYReportSelects(DataRow Row)
        {
            if (Row["ReportID"] != DBNull.Value) F_ReportID = Convert.ToString(Row["ReportID"]);
            if (Row["TableName"] != DBNull.Value) F_TableName = Convert.ToString(Row["TableName"]);
            if (Row["SQLStmt"] != DBNull.Value) F_SQLStmt = Convert.ToString(Row["SQLStmt"]);
            if (Row["HostFieldName"] != DBNull.Value) F_HostFieldName = Convert.ToString(Row["HostFieldName"]);
            // If the column holds a floating-point or decimal number, Convert.ToInt32 rounds half
            // to even (2.5 gives 2) and throws OverflowException beyond the Int32 range. FontSize
            // and OrderBy are read the same way.
            if (Row["Sheet"] != DBNull.Value) F_Sheet = Convert.ToInt32(Row["Sheet"]);
            if (Row["GlobalSett"] != DBNull.Value) F_GlobalSett = Convert.ToBoolean(Row["GlobalSett"]);
            if (Row["BLeft"] != DBNull.Value) F_BLeft = Convert.ToBoolean(Row["BLeft"]);
            if (Row["BTop"] != DBNull.Value) F_BTop = Convert.ToBoolean(Row["BTop"]);
            if (Row["BBottom"] != DBNull.Value) F_BBottom = Convert.ToBoolean(Row["BBottom"]);
            if (Row["BRight"] != DBNull.Value) F_BRight = Convert.ToBoolean(Row["BRight"]);
            if (Row["ForeColor"] != DBNull.Value) F_ForeColor = Convert.ToString(Row["ForeColor"]);
            if (Row["ForeColorAlt"] != DBNull.Value) F_ForeColorAlt = Convert.ToString(Row["ForeColorAlt"]);
            if (Row["Font"] != DBNull.Value) F_Font = Convert.ToString(Row["Font"]);
            if (Row["FontSize"] != DBNull.Value) F_FontSize = Convert.ToInt32(Row["FontSize"]);
            if (Row["BGColor"] != DBNull.Value) F_BGColor = Convert.ToString(Row["BGColor"]);
            if (Row["BGColorAlt"] != DBNull.Value) F_BGColorAlt = Convert.ToString(Row["BGColorAlt"]);
            if (Row["SheetName"] != DBNull.Value) F_SheetName = Convert.ToString(Row["SheetName"]);
            if (Row["MainObject"] != DBNull.Value) F_MainObject = Convert.ToString(Row["MainObject"]);
            if (Row["OrderBy"] != DBNull.Value) F_OrderBy = Convert.ToInt32(Row["OrderBy"]);
            if (Row["Dynamic"] != DBNull.Value) F_Dynamic = Convert.ToBoolean(Row["Dynamic"]);
            if (Row["DynamicStartPos"] != DBNull.Value) F_DynamicStartPos = Convert.ToString(Row["DynamicStartPos"]);
            if (Row["Description"] != DBNull.Value) F_Description = Convert.ToString(Row["Description"]);
            // The four border weights and four line styles are read as strings, each paired with
            // the matching BLeft, BTop, BBottom or BRight flag read above.
            if (Row["BLeftWeight"] != DBNull.Value) F_BLeftWeight = Convert.ToString(Row["BLeftWeight"]);
            if (Row["BTopWeight"] != DBNull.Value) F_BTopWeight = Convert.ToString(Row["BTopWeight"]);
            if (Row["BBottomWeight"] != DBNull.Value) F_BBottomWeight = Convert.ToString(Row["BBottomWeight"]);
            if (Row["BRightWeight"] != DBNull.Value) F_BRightWeight = Convert.ToString(Row["BRightWeight"]);
            if (Row["BLeftLineStyle"] != DBNull.Value) F_BLeftLineStyle = Convert.ToString(Row["BLeftLineStyle"]);
            if (Row["BTopLineStyle"] != DBNull.Value) F_BTopLineStyle = Convert.ToString(Row["BTopLineStyle"]);
            if (Row["BBottomLineStyle"] != DBNull.Value) F_BBottomLineStyle = Convert.ToString(Row["BBottomLineStyle"]);
            if (Row["BRightLineStyle"] != DBNull.Value) F_BRightLineStyle = Convert.ToString(Row["BRightLineStyle"]);
            if (Row["TextQuantifier"] != DBNull.Value) F_TextQuantifier = Convert.ToString(Row["TextQuantifier"]);
            // NoUsed is the flag DB_GetByIDToUse filters on. A true value hides the query from
            // that method but not from DB_GetByID or DB_GetByReportID.
            if (Row["NoUsed"] != DBNull.Value) F_NoUsed = Convert.ToBoolean(Row["NoUsed"]);
            if (Row["ConditionWhere"] != DBNull.Value) F_ConditionWhere = Convert.ToString(Row["ConditionWhere"]);
            if (Row["ConditionReplace"] != DBNull.Value) F_ConditionReplace = Convert.ToString(Row["ConditionReplace"]);
        }

        public dtSYReportSelects()
        {
        }

        /// <summary>
        /// Together with F_TableName, this is the key the single-row methods filter on.
        /// </summary>
        public string F_ReportID { get; set; }
        public string F_TableName { get; set; }
        public string F_SQLStmt { get; set; }
        public string F_HostFieldName { get; set; }
        public int F_Sheet { get; set; }
        public bool F_GlobalSett { get; set; }
        public bool F_BLeft { get; set; }
        public bool F_BTop { get; set; }
        public bool F_BBottom { get; set; }
        public bool F_BRight { get; set; }
        public string F_ForeColor { get; set; }
        public string F_ForeColorAlt { get; set; }
        public string F_Font { get; set; }
        public int F_FontSize { get; set; }
        public string F_BGColor { get; set; }
        public string F_BGColorAlt { get; set; }
        public string F_SheetName { get; set; }
        public string F_MainObject { get; set; }
        public int F_OrderBy { get; set; }
        public bool F_Dynamic { get; set; }
        public string F_DynamicStartPos { get; set; }
        public string F_Description { get; set; }
        public string F_BLeftWeight { get; set; }
        public string F_BTopWeight { get; set; }
        public string F_BBottomWeight { get; set; }
        public string F_BRightWeight { get; set; }
        public string F_BLeftLineStyle { get; set; }
        public string F_BTopLineStyle { get; set; }
        public string F_BBottomLineStyle { get; set; }
        public string F_BRightLineStyle { get; set; }
        public string F_TextQuantifier { get; set; }
        public bool F_NoUsed { get; set; }
        public string F_ConditionWhere { get; set; }
        public string F_ConditionReplace { get; set; }

        public static dtSYReportSelects[] DB_GetByReportID(string _ReportID)
        {
            // Returns every query of the report, used or not, sorted by OrderBy and then by
            // TableName, so queries sharing an OrderBy of 0 come out alphabetically.
            return (dtSYReportSelects[])DataReader.MSSQL_DB_Get(typeof(dtSYReportSelects), "SELECT * FROM [SYReportSelects] WHERE ReportID = @ReportID ORDER BY OrderBy, TableName",
                dtSYHelper.P("@ReportID", _ReportID));
        }

        /// <summary>
        /// Ignores NoUsed, so a query that is switched off is still found.
        /// </summary>
        public static dtSYReportSelects DB_GetByID(string _ReportID, string _TableName)
        {
            return (dtSYReportSelects)DataReader.MSSQL_DB_GetRow(typeof(dtSYReportSelects), "SELECT * FROM [SYReportSelects] WHERE ReportID = @ReportID AND TableName = @TableName",
                dtSYHelper.P("@ReportID", _ReportID), dtSYHelper.P("@TableName", _TableName));
        }

        /// <summary>As DB_GetByID, but null for a query marked not used.</summary>
        public static dtSYReportSelects DB_GetByIDToUse(string _ReportID, string _TableName)
        {
            // The extra NoUsed = 0 condition means a query stored with NoUsed true is found by
            // DB_GetByID but gives no row here. A NULL NoUsed also fails this test, since NULL = 0
            // is not true in SQL.
            return (dtSYReportSelects)DataReader.MSSQL_DB_GetRow(typeof(dtSYReportSelects), "SELECT * FROM [SYReportSelects] WHERE ReportID = @ReportID AND TableName = @TableName AND NoUsed = 0",
                dtSYHelper.P("@ReportID", _ReportID), dtSYHelper.P("@TableName", _TableName));
        }

        /// <summary>Inserts or updates the query; returns the record stored.</summary>
        public static dtSYReportSelects DB_Update(string _ReportID, string _TableName, string _SQLStmt, string _HostFieldName, int _Sheet, bool _GlobalSett,
            bool _BLeft, bool _BTop, bool _BBottom, bool _BRight, string _ForeColor, string _ForeColorAlt,
            string _Font, int _FontSize, string _BGColor, string _BGColorAlt, string _SheetName, string _MainObject,
            int _OrderBy, bool _Dynamic, string _DynamicStartPos, string _Description, string _BLeftWeight, string _BTopWeight,
            string _BBottomWeight, string _BRightWeight, string _BLeftLineStyle, string _BTopLineStyle, string _BBottomLineStyle, string _BRightLineStyle,
            string _TextQuantifier, bool _NoUsed, string _ConditionWhere, string _ConditionReplace)
        {
            // Every column's value is passed, so a caller changing one setting has to supply the
            // others as well, for example copied from a record fetched by DB_GetByID.
            DataReader.MSSQL_DB_Update("SYReportSelects_Update",
                dtSYHelper.P("@ReportID", _ReportID), dtSYHelper.P("@TableName", _TableName), dtSYHelper.P("@SQLStmt", _SQLStmt),
                dtSYHelper.P("@HostFieldName", _HostFieldName), dtSYHelper.P("@Sheet", _Sheet), dtSYHelper.P("@GlobalSett", _GlobalSett),
                dtSYHelper.P("@BLeft", _BLeft), dtSYHelper.P("@BTop", _BTop), dtSYHelper.P("@BBottom", _BBottom),
                dtSYHelper.P("@BRight", _BRight), dtSYHelper.P("@ForeColor", _ForeColor), dtSYHelper.P("@ForeColorAlt", _ForeColorAlt),
                dtSYHelper.P("@Font", _Font), dtSYHelper.P("@FontSize", _FontSize), dtSYHelper.P("@BGColor", _BGColor),
                dtSYHelper.P("@BGColorAlt", _BGColorAlt), dtSYHelper.P("@SheetName", _SheetName), dtSYHelper.P("@MainObject", _MainObject),
                dtSYHelper.P("@OrderBy", _OrderBy), dtSYHelper.P("@Dynamic", _Dynamic), dtSYHelper.P("@DynamicStartPos", _DynamicStartPos),
                dtSYHelper.P("@Description", _Description), dtSYHelper.P("@BLeftWeight", _BLeftWeight), dtSYHelper.P("@BTopWeight", _BTopWeight),
                dtSYHelper.P("@BBottomWeight", _BBottomWeight), dtSYHelper.P("@BRightWeight", _BRightWeight), dtSYHelper.P("@BLeftLineStyle", _BLeftLineStyle),
                dtSYHelper.P("@BTopLineStyle", _BTopLineStyle), dtSYHelper.P("@BBottomLineStyle", _BBottomLineStyle), dtSYHelper.P("@BRightLineStyle", _BRightLineStyle),
                dtSYHelper.P("@TextQuantifier", _TextQuantifier), dtSYHelper.P("@NoUsed", _NoUsed), dtSYHelper.P("@ConditionWhere", _ConditionWhere),
                dtSYHelper.P("@ConditionReplace", _ConditionReplace));
            // Reading back must follow the update. The returned object is built from the stored
            // row, not from the arguments, so it reflects whatever the procedure actually saved
            // under the pair.
            return DB_GetByID(_ReportID, _TableName);
        }

        public static void DB_Remove(string _ReportID, string _TableName)
        {
            // Deletes the one query identified by the pair; its column maps in SYExMaps are not
            // removed by this statement.
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYReportSelects] WHERE ReportID = @ReportID AND TableName = @TableName",
                dtSYHelper.P("@ReportID", _ReportID), dtSYHelper.P("@TableName", _TableName));
        }

        public static void DB_RemoveByReportID(string _ReportID)
        {
            // Deletes every query of the report at once, whatever its NoUsed flag; the report row
            // in SYReports is left in place.
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYReportSelects] WHERE ReportID = @ReportID", dtSYHelper.P("@ReportID", _ReportID));
        }
    }
}
