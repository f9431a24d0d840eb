/*
 * Maps rows of the SYDocListFilters table to objects, and reads, writes and deletes them through
 * DataReader. The SELECT and DELETE statements contain spaces, so DataReader runs them as text
 * commands. SYDocListFilters_Update is a bare name, so it runs as a stored procedure. Reads turn
 * each row into a record through the DataRow constructor.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Base.Data
{
    /// <summary>One record of the SYDocListFilters table: a filter of a document list.</summary>
    public sealed class dtSYDocListFilters
    {
        /// <summary>
        /// DataReader builds each record through this constructor, so every column named here must
        /// be present in the row. A NULL column leaves its property at the type's default (null, 0
        /// or false). DocType is not read, so a record does not carry the list it belongs to.
        /// </summary>
        public dtSYDocListFilters(DataRow Row)
        {
            if (Row["FilterID"] != DBNull.Value) F_FilterID = Convert.ToString(Row["FilterID"]);
            if (Row["LabelText"] != DBNull.Value) F_LabelText = Convert.ToString(Row["LabelText"]);
            if (Row["LabelWidth"] != DBNull.Value) F_LabelWidth = Convert.ToInt64(Row["LabelWidth"]);
            if (Row["FilterType"] != DBNull.Value) F_FilterType = Convert.ToString(Row["FilterType"]);
            if (Row["FilterWidth"] != DBNull.Value) F_FilterWidth = Convert.ToInt64(Row["FilterWidth"]);
            if (Row["DefaultValue"] != DBNull.Value) F_DefaultValue = Convert.ToString(Row["DefaultValue"]);
            if (Row["FilterOrder"] != DBNull.Value) F_FilterOrder = Convert.ToInt32(Row["FilterOrder"]);
            if (Row["Visible"] != DBNull.Value) F_Visible = Convert.ToBoolean(Row["Visible"]);
            if (Row["Roles"] != DBNull.Value) F_Roles = Convert.ToString(Row["Roles"]);
            if (Row["DataSource"] != DBNull.Value) F_DataSource = Convert.ToString(Row["DataSource"]);
        }

        /// <summary>
        /// For a record built by hand; every property starts at its default.
        /// </summary>
        public dtSYDocListFilters()
        {
        }

        public string F_FilterID { get; set; }
        public string F_LabelText { get; set; }
        public long F_LabelWidth { get; set; }
        public string F_FilterType { get; set; }
        public long F_FilterWidth { get; set; }
        public string F_DefaultValue { get; set; }
        public int F_FilterOrder { get; set; }
        public bool F_Visible { get; set; }
        public string F_Roles { get; set; }
        public string F_DataSource { get; set; }

        /// <summary>
        /// Returns null when no row has that FilterID, because DataReader's MSSQL_DB_GetRow returns
        /// null for an empty result.
        /// </summary>
        public static dtSYDocListFilters DB_GetByID(string _FilterID)
        {
            return (dtSYDocListFilters)DataReader.MSSQL_DB_GetRow(typeof(dtSYDocListFilters), "SELECT * FROM [SYDocListFilters] WHERE FilterID = @FilterID", dtSYHelper.P("@FilterID", _FilterID));
        }

        /// <summary>
        /// The cast holds because DataReader creates the array with this element type, and no match
        /// gives an empty array. FilterID breaks ties in FilterOrder, so orders 1 "B", 1 "A", 0 "C"
        /// come back as C, A, B.
        /// </summary>
        public static dtSYDocListFilters[] DB_GetByDocID(string _DocType)
        {
            return (dtSYDocListFilters[])DataReader.MSSQL_DB_Get(typeof(dtSYDocListFilters), "SELECT * FROM [SYDocListFilters] WHERE DocType = @DocType ORDER BY FilterOrder, FilterID",
                dtSYHelper.P("@DocType", _DocType));
        }

        /// <summary>Inserts or updates the filter; one with no FilterID ("") is inserted under a new one.</summary>
        public static void DB_Update(string _FilterID, string _DocType, string _LabelText, long _LabelWidth, string _FilterType, long _FilterWidth,
            string _DefaultValue, int _FilterOrder, bool _Visible, string _Roles, string _DataSource)
        {
            // The stored procedure receives these parameters by name, so each name must match one
            // of its parameters. The output collection DataReader returns is dropped.
            DataReader.MSSQL_DB_Update("SYDocListFilters_Update",
                dtSYHelper.P("@FilterID", _FilterID), dtSYHelper.P("@DocType", _DocType), dtSYHelper.P("@LabelText", _LabelText),
                dtSYHelper.P("@LabelWidth", _LabelWidth), dtSYHelper.P("@FilterType", _FilterType), dtSYHelper.P("@FilterWidth", _FilterWidth),
                dtSYHelper.P("@DefaultValue", _DefaultValue), dtSYHelper.P("@FilterOrder", _FilterOrder), dtSYHelper.P("@Visible", _Visible),
                dtSYHelper.P("@Roles", _Roles), dtSYHelper.P("@DataSource", _DataSource));
        }

        public static void DB_Remove(string _FilterID)
        {
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYDocListFilters] WHERE FilterID = @FilterID", dtSYHelper.P("@FilterID", _FilterID));
        }

        /// <summary>
        /// Removes every filter of the list; a DocType with no filters deletes nothing and raises
        /// no error.
        /// </summary>
        public static void DB_RemoveByDocTypeID(string _DocType)
        {
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYDocListFilters] WHERE DocType = @DocType", dtSYHelper.P("@DocType", _DocType));
        }
    }
}
