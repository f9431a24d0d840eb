/*
 * Maps report-query columns and footers to places and cell formatting in an exported sheet, and
 * reads, saves and deletes those maps in the SYExMaps table. Rows become objects through the
 * DataRow constructor, either inside the typed getters or by the caller from the table that
 * DBDT_GetByType returns. New or edited objects go back through DB_Update, which calls the
 * SYExMaps_Update procedure and takes the MapID the procedure hands back. Deletes work by one key,
 * by report, by report and table, or on the footers of a report's table only. All filter values
 * travel as SQL parameters, and those made by dtSYHelper.P send null as DBNull.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Base.Data
{
    /// <summary>
    /// One record of the SYExMaps table: where a column (Type "FIELD") or a footer (Type "FOOTER") of
    /// a report query goes in the exported sheet (ExColumn, ExRow), with its formula and formatting.
    /// </summary>
    public sealed class dtSYExMaps
    {
        /// <summary>The sheet's column letters.</summary>
        public static readonly string[] ALL_LETTERS = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };

        /// <summary>
        /// Reads each of the 45 columns by name, so the row must come from a table that has every
        /// one of them, or the DataRow indexer throws ArgumentException. A DBNull value is skipped,
        /// and the property keeps its default: null, false, 0 or 0.0.
        /// </summary>
        public dtSYExMaps(DataRow Row)
        {
            // Convert.ToString turns a numeric key into its text, e.g. 42 becomes "42".
            if (Row["MapID"] != DBNull.Value) F_MapID = Convert.ToString(Row["MapID"]);
            if (Row["ReportID"] != DBNull.Value) F_ReportID = Convert.ToString(Row["ReportID"]);
            if (Row["TableName"] != DBNull.Value) F_TableName = Convert.ToString(Row["TableName"]);
            if (Row["FieldName"] != DBNull.Value) F_FieldName = Convert.ToString(Row["FieldName"]);
            if (Row["Type"] != DBNull.Value) F_Type = Convert.ToString(Row["Type"]);
            // Column and row places are kept as the stored text, not as numbers. Turning a column
            // number into a letter is not done here; ALL_LETTERS maps index 0 to "A" and 25 to
            // "Z".
            if (Row["ExColumn"] != DBNull.Value) F_ExColumn = Convert.ToString(Row["ExColumn"]);
            if (Row["ExRow"] != DBNull.Value) F_ExRow = Convert.ToString(Row["ExRow"]);
            // Convert.ToBoolean gives true for any nonzero number. A string must read "True" or
            // "False" in any letter case, or FormatException is thrown.
            if (Row["IsFixedColumn"] != DBNull.Value) F_IsFixedColumn = Convert.ToBoolean(Row["IsFixedColumn"]);
            if (Row["IsFixedRow"] != DBNull.Value) F_IsFixedRow = Convert.ToBoolean(Row["IsFixedRow"]);
            if (Row["IsDisable"] != DBNull.Value) F_IsDisable = Convert.ToBoolean(Row["IsDisable"]);
            if (Row["Formula"] != DBNull.Value) F_Formula = Convert.ToString(Row["Formula"]);
            if (Row["BLeft"] != DBNull.Value) F_BLeft = Convert.ToBoolean(Row["BLeft"]);
            if (Row["BRight"] != DBNull.Value) F_BRight = Convert.ToBoolean(Row["BRight"]);
            if (Row["BTop"] != DBNull.Value) F_BTop = Convert.ToBoolean(Row["BTop"]);
            if (Row["BBottom"] != DBNull.Value) F_BBottom = Convert.ToBoolean(Row["BBottom"]);
            if (Row["BLeftWeight"] != DBNull.Value) F_BLeftWeight = Convert.ToString(Row["BLeftWeight"]);
            if (Row["BRightWeight"] != DBNull.Value) F_BRightWeight = Convert.ToString(Row["BRightWeight"]);
            if (Row["BTopWeight"] != DBNull.Value) F_BTopWeight = Convert.ToString(Row["BTopWeight"]);
            if (Row["BBottomWeight"] != DBNull.Value) F_BBottomWeight = Convert.ToString(Row["BBottomWeight"]);
            if (Row["BLeftLineStyle"] != DBNull.Value) F_BLeftLineStyle = Convert.ToString(Row["BLeftLineStyle"]);
            if (Row["BRightLineStyle"] != DBNull.Value) F_BRightLineStyle = Convert.ToString(Row["BRightLineStyle"]);
            if (Row["BTopLineStyle"] != DBNull.Value) F_BTopLineStyle = Convert.ToString(Row["BTopLineStyle"]);
            if (Row["BBottomLineStyle"] != DBNull.Value) F_BBottomLineStyle = Convert.ToString(Row["BBottomLineStyle"]);
            if (Row["BLeftColor"] != DBNull.Value) F_BLeftColor = Convert.ToString(Row["BLeftColor"]);
            if (Row["BRightColor"] != DBNull.Value) F_BRightColor = Convert.ToString(Row["BRightColor"]);
            if (Row["BTopColor"] != DBNull.Value) F_BTopColor = Convert.ToString(Row["BTopColor"]);
            if (Row["BBottomColor"] != DBNull.Value) F_BBottomColor = Convert.ToString(Row["BBottomColor"]);
            if (Row["ForeColor"] != DBNull.Value) F_ForeColor = Convert.ToString(Row["ForeColor"]);
            if (Row["ForeColorAlt"] != DBNull.Value) F_ForeColorAlt = Convert.ToString(Row["ForeColorAlt"]);
            if (Row["BGColor"] != DBNull.Value) F_BGColor = Convert.ToString(Row["BGColor"]);
            if (Row["BGColorAlt"] != DBNull.Value) F_BGColorAlt = Convert.ToString(Row["BGColorAlt"]);
            if (Row["Font"] != DBNull.Value) F_Font = Convert.ToString(Row["Font"]);
            // Convert.ToInt32 rounds a fractional value to the nearest even integer, so 12.5
            // becomes 12. It throws OverflowException outside the Int32 range.
            if (Row["FontSize"] != DBNull.Value) F_FontSize = Convert.ToInt32(Row["FontSize"]);
            if (Row["Bold"] != DBNull.Value) F_Bold = Convert.ToBoolean(Row["Bold"]);
            if (Row["Italic"] != DBNull.Value) F_Italic = Convert.ToBoolean(Row["Italic"]);
            if (Row["Underline"] != DBNull.Value) F_Underline = Convert.ToBoolean(Row["Underline"]);
            if (Row["HorizontalAlignment"] != DBNull.Value) F_HorizontalAlignment = Convert.ToString(Row["HorizontalAlignment"]);
            if (Row["VerticalAlignment"] != DBNull.Value) F_VerticalAlignment = Convert.ToString(Row["VerticalAlignment"]);
            if (Row["Option"] != DBNull.Value) F_Option = Convert.ToString(Row["Option"]);
            // Width and height come back as double whatever the column's numeric type. A NULL
            // gives 0.0, the same as a stored zero, so the two cannot be told apart here.
            if (Row["ColumnWidth"] != DBNull.Value) F_ColumnWidth = Convert.ToDouble(Row["ColumnWidth"]);
            if (Row["RowHeight"] != DBNull.Value) F_RowHeight = Convert.ToDouble(Row["RowHeight"]);
            // The same Convert.ToInt32 rounding and range rules as FontSize apply here.
            if (Row["Orientation"] != DBNull.Value) F_Orientation = Convert.ToInt32(Row["Orientation"]);
            if (Row["NumberFormat"] != DBNull.Value) F_NumberFormat = Convert.ToString(Row["NumberFormat"]);
            if (Row["WrapText"] != DBNull.Value) F_WrapText = Convert.ToBoolean(Row["WrapText"]);
            if (Row["Autofit"] != DBNull.Value) F_Autofit = Convert.ToBoolean(Row["Autofit"]);
        }

        public dtSYExMaps()
        {
        }

        public string F_MapID { get; set; }
        public string F_ReportID { get; set; }
        public string F_TableName { get; set; }
        public string F_FieldName { get; set; }
        public string F_Type { get; set; }
        public string F_ExColumn { get; set; }
        public string F_ExRow { get; set; }
        public bool F_IsFixedColumn { get; set; }
        public bool F_IsFixedRow { get; set; }
        public bool F_IsDisable { get; set; }
        public string F_Formula { get; set; }
        public bool F_BLeft { get; set; }
        public bool F_BRight { get; set; }
        public bool F_BTop { get; set; }
        public bool F_BBottom { get; set; }
        public string F_BLeftWeight { get; set; }
        public string F_BRightWeight { get; set; }
        public string F_BTopWeight { get; set; }
        public string F_BBottomWeight { get; set; }
        public string F_BLeftLineStyle { get; set; }
        public string F_BRightLineStyle { get; set; }
        public string F_BTopLineStyle { get; set; }
        public string F_BBottomLineStyle { get; set; }
        public string F_BLeftColor { get; set; }
        public string F_BRightColor { get; set; }
        public string F_BTopColor { get; set; }
        public string F_BBottomColor { get; set; }
        public string F_ForeColor { get; set; }
        public string F_ForeColorAlt { get; set; }
        public string F_BGColor { get; set; }
        public string F_BGColorAlt { get; set; }
        public string F_Font { get; set; }
        /// <summary>
        /// 0 when the column was NULL, the same as a stored 0.
        /// </summary>
        public int F_FontSize { get; set; }
        public bool F_Bold { get; set; }
        public bool F_Italic { get; set; }
        public bool F_Underline { get; set; }
        public string F_HorizontalAlignment { get; set; }
        public string F_VerticalAlignment { get; set; }
        public string F_Option { get; set; }
        public double F_ColumnWidth { get; set; }
        public double F_RowHeight { get; set; }
        public int F_Orientation { get; set; }
        public string F_NumberFormat { get; set; }
        public bool F_WrapText { get; set; }
        public bool F_Autofit { get; set; }

        /// <summary>Set by the pages for a map whose column the query no longer returns; not stored.</summary>
        public bool toDeleted { get; set; }

        /// <summary>
        /// Returns the maps of one type for a report's table, sorted by FieldName. dtSYHelper.P
        /// sends a null argument as DBNull, and "= NULL" is not true under SQL Server's default
        /// ANSI_NULLS setting, so a null argument matches no rows.
        /// </summary>
        public static dtSYExMaps[] DB_GetByType(string _ReportID, string _TableName, string _Type)
        {
            // The cast throws InvalidCastException unless MSSQL_DB_Get returns a dtSYExMaps[]; a
            // null passes the cast.
            return (dtSYExMaps[])DataReader.MSSQL_DB_Get(typeof(dtSYExMaps), "SELECT * FROM [SYExMaps] WHERE ReportID = @ReportID AND TableName = @TableName AND Type = @Type ORDER BY FieldName",
                dtSYHelper.P("@ReportID", _ReportID), dtSYHelper.P("@TableName", _TableName), dtSYHelper.P("@Type", _Type));
        }

        /// <summary>
        /// Same filter and order as DB_GetByType, but returns the raw DataTable; each of its rows
        /// can be handed to the DataRow constructor.
        /// </summary>
        public static DataTable DBDT_GetByType(string _ReportID, string _TableName, string _Type)
        {
            return DataReader.MSSQL_DBDT_Get("SELECT * FROM [SYExMaps] WHERE ReportID = @ReportID AND TableName = @TableName AND Type = @Type ORDER BY FieldName",
                dtSYHelper.P("@ReportID", _ReportID), dtSYHelper.P("@TableName", _TableName), dtSYHelper.P("@Type", _Type));
        }

        /// <summary>
        /// Takes FIELD and FOOTER maps, and any other Type, of the report's table, sorted by
        /// FieldName.
        /// </summary>
        public static dtSYExMaps[] DB_GetByRepIDTabName(string _ReportID, string _TableName)
        {
            return (dtSYExMaps[])DataReader.MSSQL_DB_Get(typeof(dtSYExMaps), "SELECT * FROM [SYExMaps] WHERE ReportID = @ReportID AND TableName = @TableName ORDER BY FieldName",
                dtSYHelper.P("@ReportID", _ReportID), dtSYHelper.P("@TableName", _TableName));
        }

        public static dtSYExMaps DB_GetByID(string _MapID)
        {
            // Looks up one map by its key and casts MSSQL_DB_GetRow's result to dtSYExMaps.
            return (dtSYExMaps)DataReader.MSSQL_DB_GetRow(typeof(dtSYExMaps), "SELECT * FROM [SYExMaps] WHERE MapID = @MapID", dtSYHelper.P("@MapID", _MapID));
        }

        /// <summary>Inserts or updates this map; one with no MapID gets a new one.</summary>
        public void DB_Update()
        {
            // Built by hand, not with dtSYHelper.P, because it must be InputOutput: the
            // procedure's value for @MapID is read back after the call. The size of 50 also bounds
            // the text that comes back.
            SqlParameter pMapID = new SqlParameter("@MapID", SqlDbType.NVarChar, 50);
            pMapID.Direction = ParameterDirection.InputOutput;
            // A SqlParameter whose Value is null is not sent at all, so a missing id goes as
            // DBNull to reach the procedure as SQL NULL.
            pMapID.Value = (object)F_MapID ?? DBNull.Value;
            // Sends @MapID plus 44 named values, one for every stored property. A new column has
            // to be added here, in the DataRow constructor and as a property, to round-trip.
            SqlParameterCollection sqlpc = DataReader.MSSQL_DB_Update("SYExMaps_Update", pMapID,
                dtSYHelper.P("@ReportID", F_ReportID), dtSYHelper.P("@TableName", F_TableName), dtSYHelper.P("@FieldName", F_FieldName),
                dtSYHelper.P("@Type", F_Type), dtSYHelper.P("@ExColumn", F_ExColumn), dtSYHelper.P("@ExRow", F_ExRow),
                dtSYHelper.P("@IsFixedColumn", F_IsFixedColumn), dtSYHelper.P("@IsFixedRow", F_IsFixedRow), dtSYHelper.P("@IsDisable", F_IsDisable),
                dtSYHelper.P("@Formula", F_Formula), dtSYHelper.P("@BLeft", F_BLeft), dtSYHelper.P("@BRight", F_BRight),
                dtSYHelper.P("@BTop", F_BTop), dtSYHelper.P("@BBottom", F_BBottom), dtSYHelper.P("@BLeftWeight", F_BLeftWeight),
                dtSYHelper.P("@BRightWeight", F_BRightWeight), dtSYHelper.P("@BTopWeight", F_BTopWeight), dtSYHelper.P("@BBottomWeight", F_BBottomWeight),
                dtSYHelper.P("@BLeftLineStyle", F_BLeftLineStyle), dtSYHelper.P("@BRightLineStyle", F_BRightLineStyle), dtSYHelper.P("@BTopLineStyle", F_BTopLineStyle),
                dtSYHelper.P("@BBottomLineStyle", F_BBottomLineStyle), dtSYHelper.P("@BLeftColor", F_BLeftColor), dtSYHelper.P("@BRightColor", F_BRightColor),
                dtSYHelper.P("@BTopColor", F_BTopColor), dtSYHelper.P("@BBottomColor", F_BBottomColor), dtSYHelper.P("@ForeColor", F_ForeColor),
                dtSYHelper.P("@ForeColorAlt", F_ForeColorAlt), dtSYHelper.P("@BGColor", F_BGColor), dtSYHelper.P("@BGColorAlt", F_BGColorAlt),
                dtSYHelper.P("@Font", F_Font), dtSYHelper.P("@FontSize", F_FontSize), dtSYHelper.P("@Bold", F_Bold),
                dtSYHelper.P("@Italic", F_Italic), dtSYHelper.P("@Underline", F_Underline), dtSYHelper.P("@HorizontalAlignment", F_HorizontalAlignment),
                dtSYHelper.P("@VerticalAlignment", F_VerticalAlignment), dtSYHelper.P("@Option", F_Option), dtSYHelper.P("@ColumnWidth", F_ColumnWidth),
                dtSYHelper.P("@RowHeight", F_RowHeight), dtSYHelper.P("@Orientation", F_Orientation), dtSYHelper.P("@NumberFormat", F_NumberFormat),
                dtSYHelper.P("@WrapText", F_WrapText), dtSYHelper.P("@Autofit", F_Autofit));
            // Reads the id back by name from the returned collection. If the procedure leaves
            // @MapID NULL, Value is DBNull and the string cast throws InvalidCastException.
            F_MapID = (string)sqlpc["@MapID"].Value;
        }

        /// <summary>
        /// Deletes the single map with this key; the report's other maps stay.
        /// </summary>
        public static void DB_Remove(string _MapID)
        {
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYExMaps] WHERE MapID = @MapID", dtSYHelper.P("@MapID", _MapID));
        }

        /// <summary>
        /// Deletes every map of the report, across all its tables and types.
        /// </summary>
        public static void DB_RemoveByRepID(string _ReportID)
        {
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYExMaps] WHERE ReportID = @ReportID", dtSYHelper.P("@ReportID", _ReportID));
        }

        /// <summary>
        /// Deletes both field and footer maps of one table of the report, leaving the maps of its
        /// other tables.
        /// </summary>
        public static void DB_RemoveByRepIDTabName(string _ReportID, string _TableName)
        {
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYExMaps] WHERE ReportID = @ReportID AND TableName = @TableName",
                dtSYHelper.P("@ReportID", _ReportID), dtSYHelper.P("@TableName", _TableName));
        }

        /// <summary>
        /// Only rows whose Type equals 'FOOTER' go; FIELD maps of the same table stay.
        /// </summary>
        public static void DB_RemoveFooterByRepIDTabName(string _ReportID, string _TableName)
        {
            // 'FOOTER' is written into the SQL text, so unlike the other filters it is not a
            // parameter.
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYExMaps] WHERE ReportID = @ReportID AND TableName = @TableName AND Type = 'FOOTER'",
                dtSYHelper.P("@ReportID", _ReportID), dtSYHelper.P("@TableName", _TableName));
        }
    }
}
