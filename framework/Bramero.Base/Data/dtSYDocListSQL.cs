/*
 * Maps rows of the SYDocListSQL table, one per document list keyed by DocType, to objects, and
 * reads, writes and deletes them through DataReader. The SELECT and DELETE text runs as text
 * commands. SYDocListSQL_Update is a bare name, so it runs as a stored procedure. Each record is
 * built through the DataRow constructor, and the list's columns and filters are read and removed
 * through their own classes.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Base.Data
{
    /// <summary>One record of the SYDocListSQL table: a document list (DocType) with its SQL; its columns are in SYDocListSQLFD, its filters in SYDocListFilters.</summary>
    public sealed class dtSYDocListSQL
    {
        /// <summary>
        /// DataReader calls this for each row it returns, so every column named here must be in the
        /// result. A NULL column leaves its property at null or false, so a list with no WHERE,
        /// ORDER BY or GROUP BY part holds null there, not an empty string.
        /// </summary>
        public dtSYDocListSQL(DataRow Row)
        {
            if (Row["DocType"] != DBNull.Value) F_DocType = Convert.ToString(Row["DocType"]);
            if (Row["Caption"] != DBNull.Value) F_Caption = Convert.ToString(Row["Caption"]);
            if (Row["DocSQL"] != DBNull.Value) F_DocSQL = Convert.ToString(Row["DocSQL"]);
            if (Row["DocSQLWhere"] != DBNull.Value) F_DocSQLWhere = Convert.ToString(Row["DocSQLWhere"]);
            if (Row["DocSQLOrderBy"] != DBNull.Value) F_DocSQLOrderBy = Convert.ToString(Row["DocSQLOrderBy"]);
            if (Row["DocSQLGroupBy"] != DBNull.Value) F_DocSQLGroupBy = Convert.ToString(Row["DocSQLGroupBy"]);
            if (Row["DocSQLIDValue"] != DBNull.Value) F_DocSQLIDValue = Convert.ToString(Row["DocSQLIDValue"]);
            if (Row["Comment"] != DBNull.Value) F_Comment = Convert.ToString(Row["Comment"]);
            if (Row["Buttons"] != DBNull.Value) F_Buttons = Convert.ToString(Row["Buttons"]);
            // The three flags stay false when their column is NULL; Convert.ToBoolean takes a bit
            // column's value as it is.
            if (Row["GroupOn"] != DBNull.Value) F_GroupOn = Convert.ToBoolean(Row["GroupOn"]);
            if (Row["NotAutoLoad"] != DBNull.Value) F_NotAutoLoad = Convert.ToBoolean(Row["NotAutoLoad"]);
            if (Row["AutoReload"] != DBNull.Value) F_AutoReload = Convert.ToBoolean(Row["AutoReload"]);
        }

        /// <summary>
        /// For a record built by hand; text starts at null and flags at false.
        /// </summary>
        public dtSYDocListSQL()
        {
        }

        public string F_DocType { get; set; }
        public string F_Caption { get; set; }
        public string F_DocSQL { get; set; }
        public string F_DocSQLWhere { get; set; }
        public string F_DocSQLOrderBy { get; set; }
        public string F_DocSQLGroupBy { get; set; }
        public string F_DocSQLIDValue { get; set; }
        public string F_Comment { get; set; }
        public string F_Buttons { get; set; }
        public bool F_GroupOn { get; set; }
        public bool F_NotAutoLoad { get; set; }
        public bool F_AutoReload { get; set; }

        /// <summary>
        /// Returns every list sorted by DocType; an empty table gives an empty array, not null.
        /// </summary>
        public static dtSYDocListSQL[] DB_Get()
        {
            return (dtSYDocListSQL[])DataReader.MSSQL_DB_Get(typeof(dtSYDocListSQL), "SELECT * FROM [SYDocListSQL] ORDER BY DocType");
        }

        /// <summary>
        /// Returns null when no list has that DocType.
        /// </summary>
        public static dtSYDocListSQL DB_GetByID(string _DocType)
        {
            return (dtSYDocListSQL)DataReader.MSSQL_DB_GetRow(typeof(dtSYDocListSQL), "SELECT * FROM [SYDocListSQL] WHERE DocType = @DocType", dtSYHelper.P("@DocType", _DocType));
        }

        /// <summary>Inserts or updates the list. The last value has no known meaning (Param1).</summary>
        public static void DB_Update(string _DocType, string _DocSQL, string _DocSQLWhere, string _DocSQLOrderBy, string _Comment, string _DocSQLGroupBy,
            string _DocSQLIDValue, bool _NotAutoLoad, bool _AutoReload, string _Buttons, string _Caption, bool _GroupOn,
            int _Param1)
        {
            // The stored procedure receives these parameters by name, so their order here need not
            // follow the procedure's declaration, but each name must match one of its parameters.
            // The collection DataReader returns is dropped.
            DataReader.MSSQL_DB_Update("SYDocListSQL_Update",
                dtSYHelper.P("@DocType", _DocType), dtSYHelper.P("@DocSQL", _DocSQL), dtSYHelper.P("@DocSQLWhere", _DocSQLWhere),
                dtSYHelper.P("@DocSQLOrderBy", _DocSQLOrderBy), dtSYHelper.P("@Comment", _Comment), dtSYHelper.P("@DocSQLGroupBy", _DocSQLGroupBy),
                dtSYHelper.P("@DocSQLIDValue", _DocSQLIDValue), dtSYHelper.P("@NotAutoLoad", _NotAutoLoad), dtSYHelper.P("@AutoReload", _AutoReload),
                dtSYHelper.P("@Buttons", _Buttons), dtSYHelper.P("@Caption", _Caption), dtSYHelper.P("@GroupOn", _GroupOn),
                dtSYHelper.P("@Param1", _Param1));
        }

        /// <summary>
        /// Deletes only the SYDocListSQL row. The list's columns are removed through
        /// dtSYDocListSQLFD.DB_RemoveByDocID and its filters through
        /// dtSYDocListFilters.DB_RemoveByDocTypeID.
        /// </summary>
        public static void DB_Remove(string _DocType)
        {
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYDocListSQL] WHERE DocType = @DocType", dtSYHelper.P("@DocType", _DocType));
        }
    }
}
