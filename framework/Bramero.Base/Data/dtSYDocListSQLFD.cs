/*
 * Maps rows of the SYDocListSQLFD table to objects, and reads, writes and deletes them through
 * DataReader. Each row describes how one column of a document list is shown, and it is keyed by
 * DocType together with FieldID. SELECT and DELETE text runs as text commands, and
 * SYDocListSQLFD_Update, a bare name, runs as a stored procedure. DB_GetByDocID returns a list's
 * columns in display order. DB_Update and the two remove methods change one column or all of a
 * list's columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Base.Data
{
    /// <summary>One record of the SYDocListSQLFD table: how a column (FieldID) of a document list is shown.</summary>
    public sealed class dtSYDocListSQLFD
    {
        /// <summary>
        /// DataReader builds each record through this constructor, so every column named here must
        /// exist in the result. A NULL column leaves its property at null, 0 or false, and DocType
        /// is not read. Integer columns go through Convert.ToInt32, which throws OverflowException
        /// for a value outside the int range, such as 3000000000 in a bigint column.
        /// </summary>
        public dtSYDocListSQLFD(DataRow Row)
        {
            if (Row["FieldID"] != DBNull.Value) F_FieldID = Convert.ToString(Row["FieldID"]);
            if (Row["Caption"] != DBNull.Value) F_Caption = Convert.ToString(Row["Caption"]);
            if (Row["Width"] != DBNull.Value) F_Width = Convert.ToInt32(Row["Width"]);
            if (Row["Format"] != DBNull.Value) F_Format = Convert.ToString(Row["Format"]);
            if (Row["Visible"] != DBNull.Value) F_Visible = Convert.ToBoolean(Row["Visible"]);
            if (Row["Justification"] != DBNull.Value) F_Justification = Convert.ToString(Row["Justification"]);
            if (Row["Calculate"] != DBNull.Value) F_Calculate = Convert.ToString(Row["Calculate"]);
            if (Row["Remarks"] != DBNull.Value) F_Remarks = Convert.ToString(Row["Remarks"]);
            if (Row["ColOrder"] != DBNull.Value) F_ColOrder = Convert.ToInt32(Row["ColOrder"]);
            if (Row["FType"] != DBNull.Value) F_FType = Convert.ToString(Row["FType"]);
            if (Row["ColTop"] != DBNull.Value) F_ColTop = Convert.ToInt32(Row["ColTop"]);
            if (Row["ColHeight"] != DBNull.Value) F_ColHeight = Convert.ToInt32(Row["ColHeight"]);
            if (Row["ColSetNmbr"] != DBNull.Value) F_ColSetNmbr = Convert.ToInt32(Row["ColSetNmbr"]);
            if (Row["ColBackColor"] != DBNull.Value) F_ColBackColor = Convert.ToString(Row["ColBackColor"]);
            if (Row["ColForeColor"] != DBNull.Value) F_ColForeColor = Convert.ToString(Row["ColForeColor"]);
            if (Row["ColBold"] != DBNull.Value) F_ColBold = Convert.ToBoolean(Row["ColBold"]);
            if (Row["SumaryDisplayFormat"] != DBNull.Value) F_SumaryDisplayFormat = Convert.ToString(Row["SumaryDisplayFormat"]);
            if (Row["SumaryType"] != DBNull.Value) F_SumaryType = Convert.ToInt32(Row["SumaryType"]);
            if (Row["GroupSumaryDisplayFormat"] != DBNull.Value) F_GroupSumaryDisplayFormat = Convert.ToString(Row["GroupSumaryDisplayFormat"]);
            if (Row["GroupSumaryType"] != DBNull.Value) F_GroupSumaryType = Convert.ToInt32(Row["GroupSumaryType"]);
            // GroupSumaryColumnOnly is read as a number, not a flag, so its exact value is kept.
            if (Row["GroupSumaryColumnOnly"] != DBNull.Value) F_GroupSumaryColumnOnly = Convert.ToInt32(Row["GroupSumaryColumnOnly"]);
        }

        /// <summary>
        /// For a record built by hand; numbers start at 0, flags at false and text at null.
        /// </summary>
        public dtSYDocListSQLFD()
        {
        }

        public string F_FieldID { get; set; }
        public string F_Caption { get; set; }
        public int F_Width { get; set; }
        public string F_Format { get; set; }
        public bool F_Visible { get; set; }
        public string F_Justification { get; set; }
        public string F_Calculate { get; set; }
        public string F_Remarks { get; set; }
        public int F_ColOrder { get; set; }
        public string F_FType { get; set; }
        public int F_ColTop { get; set; }
        public int F_ColHeight { get; set; }
        public int F_ColSetNmbr { get; set; }
        public string F_ColBackColor { get; set; }
        public string F_ColForeColor { get; set; }
        public bool F_ColBold { get; set; }
        public string F_SumaryDisplayFormat { get; set; }
        public int F_SumaryType { get; set; }
        public string F_GroupSumaryDisplayFormat { get; set; }
        public int F_GroupSumaryType { get; set; }
        public int F_GroupSumaryColumnOnly { get; set; }

        /// <summary>
        /// Both key parts are needed to name one column. Returns null when no row has that pair.
        /// </summary>
        public static dtSYDocListSQLFD DB_GetByID(string _DocType, string _FieldID)
        {
            return (dtSYDocListSQLFD)DataReader.MSSQL_DB_GetRow(typeof(dtSYDocListSQLFD), "SELECT * FROM [SYDocListSQLFD] WHERE DocType = @DocType AND FieldID = @FieldID",
                dtSYHelper.P("@DocType", _DocType), dtSYHelper.P("@FieldID", _FieldID));
        }

        /// <summary>
        /// Sorts by ColOrder, with FieldID breaking ties, so orders 2 "Total", 1 "Qty", 1 "Date"
        /// come back as Date, Qty, Total. A DocType with no columns gives an empty array.
        /// </summary>
        public static dtSYDocListSQLFD[] DB_GetByDocID(string _DocType)
        {
            return (dtSYDocListSQLFD[])DataReader.MSSQL_DB_Get(typeof(dtSYDocListSQLFD), "SELECT * FROM [SYDocListSQLFD] WHERE DocType = @DocType ORDER BY ColOrder, FieldID",
                dtSYHelper.P("@DocType", _DocType));
        }

        /// <summary>Inserts or updates the column. The two numbers after ColTop have no known meaning (Param1, Param2).</summary>
        public static void DB_Update(string _DocType, string _FieldID, string _Caption, int _Width, string _Format, bool _Visible,
            string _Justification, string _Calculate, string _Remarks, int _ColOrder, string _FType, int _ColTop,
            int _Param1, int _Param2, int _ColHeight, int _ColSetNmbr, string _ColBackColor, string _ColForeColor,
            bool _ColBold, string _SumaryDisplayFormat, int _SumaryType, string _GroupSumaryDisplayFormat, int _GroupSumaryType, int _GroupSumaryColumnOnly)
        {
            // All 24 arguments are positional and many are int, so a shifted argument still
            // compiles and writes into the wrong column. _Param1 and _Param2 sit between _ColTop
            // and _ColHeight. The procedure itself receives the parameters by name, and the
            // collection DataReader returns is dropped.
            DataReader.MSSQL_DB_Update("SYDocListSQLFD_Update",
                dtSYHelper.P("@DocType", _DocType), dtSYHelper.P("@FieldID", _FieldID), dtSYHelper.P("@Caption", _Caption),
                dtSYHelper.P("@Width", _Width), dtSYHelper.P("@Format", _Format), dtSYHelper.P("@Visible", _Visible),
                dtSYHelper.P("@Justification", _Justification), dtSYHelper.P("@Calculate", _Calculate), dtSYHelper.P("@Remarks", _Remarks),
                dtSYHelper.P("@ColOrder", _ColOrder), dtSYHelper.P("@FType", _FType), dtSYHelper.P("@ColTop", _ColTop),
                dtSYHelper.P("@Param1", _Param1), dtSYHelper.P("@Param2", _Param2), dtSYHelper.P("@ColHeight", _ColHeight),
                dtSYHelper.P("@ColSetNmbr", _ColSetNmbr), dtSYHelper.P("@ColBackColor", _ColBackColor), dtSYHelper.P("@ColForeColor", _ColForeColor),
                dtSYHelper.P("@ColBold", _ColBold), dtSYHelper.P("@SumaryDisplayFormat", _SumaryDisplayFormat), dtSYHelper.P("@SumaryType", _SumaryType),
                dtSYHelper.P("@GroupSumaryDisplayFormat", _GroupSumaryDisplayFormat), dtSYHelper.P("@GroupSumaryType", _GroupSumaryType), dtSYHelper.P("@GroupSumaryColumnOnly", _GroupSumaryColumnOnly));
        }

        /// <summary>
        /// Deletes one column of one list; a pair with no row deletes nothing and raises no error.
        /// </summary>
        public static void DB_Remove(string _DocType, string _FieldID)
        {
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYDocListSQLFD] WHERE DocType = @DocType AND FieldID = @FieldID",
                dtSYHelper.P("@DocType", _DocType), dtSYHelper.P("@FieldID", _FieldID));
        }

        /// <summary>
        /// Deletes every column definition of the list, leaving the SYDocListSQL row and the list's
        /// filters in place.
        /// </summary>
        public static void DB_RemoveByDocID(string _DocType)
        {
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYDocListSQLFD] WHERE DocType = @DocType", dtSYHelper.P("@DocType", _DocType));
        }
    }
}
