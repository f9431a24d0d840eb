/*
 * Maps rows of the VS_Imports table onto a plain object and wraps the table's stored procedures
 * for update, remove, lookup, listing, search and copy. Each static method builds a SqlParameter
 * array, names a dbo.VS_Imports_* procedure, and hands both to a Bramero.Base.Data.DataReader
 * helper. The get methods also pass typeof(dtVS_Imports) and cast whatever the helper returns to
 * this type or an array of it. No state is shared between calls; every method stands alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Bramero.Base.Data;

namespace Bramero.Vision.Lib.Data
{
    public sealed class dtVS_Imports
    {
        /// <summary>
        /// These constants spell the same column names that the row constructor reads, but the
        /// constructor uses string literals, so renaming a constant does not change what is read.
        /// </summary>
        public const string FName_ImportID = "ImportID";
        public const string FName_Name = "Name";
        public const string FName_UserID = "UserID";
        public const string FName_Description = "Description";
        public const string FName_IsPublic = "IsPublic";
        public const string FName_FileID = "FileID";
        public const string FName_NoUsed = "NoUsed";
        public const string FName_UserDescription = "UserDescription";



        private string f_ImportID;
        private string f_Name;
        private string f_UserID;
        private string f_Description;
        private bool f_IsPublic;
        private string f_FileID;
        private bool f_NoUsed;
        private string f_UserDescription;



        /// <summary>
        /// A field is copied only when its column is not DBNull, so a null column leaves the field
        /// at its default: null for strings, false for bools. A missing column throws, and a string
        /// column holding a non-string value fails the cast. The bool columns go through ToString
        /// and bool.Parse. A SQL bit comes back as a bool whose text is "True" and parses cleanly,
        /// but text such as "1" throws a FormatException.
        /// </summary>
        public dtVS_Imports(DataRow Row)
        {
            if (Row["ImportID"] != System.DBNull.Value)
                f_ImportID = (string)Row["ImportID"];
            if (Row["Name"] != System.DBNull.Value)
                f_Name = (string)Row["Name"];
            if (Row["UserID"] != System.DBNull.Value)
                f_UserID = (string)Row["UserID"];
            if (Row["Description"] != System.DBNull.Value)
                f_Description = (string)Row["Description"];
            if (Row["IsPublic"] != System.DBNull.Value)
                f_IsPublic = bool.Parse(Row["IsPublic"].ToString());
            if (Row["FileID"] != System.DBNull.Value)
                f_FileID = (string)Row["FileID"];
            if (Row["NoUsed"] != System.DBNull.Value)
                f_NoUsed = bool.Parse(Row["NoUsed"].ToString());
            if (Row["UserDescription"] != System.DBNull.Value)
                f_UserDescription = (string)Row["UserDescription"];
        }

        /// <summary>
        /// Creates an instance with every field at its default; DB_Update fills one of these field
        /// by field to build its result.
        /// </summary>
        public dtVS_Imports()
        {
        }



        /// <summary>
        /// The properties are plain pass-throughs to the private fields, with no validation or
        /// change tracking.
        /// </summary>
        public string F_ImportID
        { get { return f_ImportID; } set { f_ImportID = value; } }

        public string F_Name
        { get { return f_Name; } set { f_Name = value; } }

        public string F_UserID
        { get { return f_UserID; } set { f_UserID = value; } }

        public string F_Description
        { get { return f_Description; } set { f_Description = value; } }

        public bool F_IsPublic
        { get { return f_IsPublic; } set { f_IsPublic = value; } }

        public string F_FileID
        { get { return f_FileID; } set { f_FileID = value; } }

        public bool F_NoUsed
        { get { return f_NoUsed; } set { f_NoUsed = value; } }

        public string F_UserDescription
        { get { return f_UserDescription; } set { f_UserDescription = value; } }



        /// <summary>
        /// Only ImportID is read back from the procedure, so a key assigned by the database reaches
        /// the caller. Every other field of the returned object is copied from the arguments, not
        /// re-read, so any changes the procedure makes to the stored row do not appear in the
        /// result.
        /// </summary>
        public static dtVS_Imports DB_Update(
            string _ImportID,
            string _Name,
            string _UserID,
            string _Description,
            bool _IsPublic,
            string _FileID,
            bool _NoUsed,
            string _UserDescription)
        {
            // ImportID is declared InputOutput with a size of 50, so its returned value can be
            // read after the call and is at most 50 characters long.
            SqlParameter _ImportIDparam = new SqlParameter();
            _ImportIDparam.ParameterName = "ImportID";
            _ImportIDparam.Value = _ImportID;
            _ImportIDparam.Direction = System.Data.ParameterDirection.InputOutput;
            _ImportIDparam.DbType = System.Data.DbType.String;
            _ImportIDparam.Size = 50;
            // Null strings are converted to DBNull.Value so the procedure receives SQL NULL. The
            // two bools are always sent as concrete values.
            SqlParameter[] _DataReader =
            {
			_ImportIDparam,
			new SqlParameter("Name",_Name==null?System.DBNull.Value:(object)_Name),
			new SqlParameter("UserID",_UserID==null?System.DBNull.Value:(object)_UserID),
			new SqlParameter("Description",_Description==null?System.DBNull.Value:(object)_Description),
			new SqlParameter("IsPublic",_IsPublic),
			new SqlParameter("FileID",_FileID==null?System.DBNull.Value:(object)_FileID),
			new SqlParameter("NoUsed",_NoUsed),
			new SqlParameter("UserDescription",_UserDescription==null?System.DBNull.Value:(object)_UserDescription)
		};
            SqlParameterCollection _Return = DataReader.MSSQL_DB_Update(
                "dbo.VS_Imports_Update",
                _DataReader);
            dtVS_Imports _dtVS_Imports = new dtVS_Imports();
            // If the procedure sets the output parameter to NULL, this string cast throws an
            // InvalidCastException.
            _dtVS_Imports.F_ImportID = (string)_Return["ImportID"].Value;
            _dtVS_Imports.F_Name = _Name;
            _dtVS_Imports.F_UserID = _UserID;
            _dtVS_Imports.F_Description = _Description;
            _dtVS_Imports.F_IsPublic = _IsPublic;
            _dtVS_Imports.F_FileID = _FileID;
            _dtVS_Imports.F_NoUsed = _NoUsed;
            _dtVS_Imports.F_UserDescription = _UserDescription;
            return _dtVS_Imports;
        }

        /// <summary>
        /// Sends this instance's current field values and returns a new object. This instance is
        /// not modified, so a caller that needs the key assigned by the database must use the
        /// returned object.
        /// </summary>
        public dtVS_Imports DB_Update()
        {
            return DB_Update(
                   this.F_ImportID,
                   this.F_Name,
                   this.F_UserID,
                   this.F_Description,
                   this.F_IsPublic,
                   this.F_FileID,
                   this.F_NoUsed,
                   this.F_UserDescription);
        }



        /// <summary>
        /// Sends only the key to the remove procedure and returns nothing to the caller.
        /// </summary>
        public static void DB_Remove(
            string _ImportID)
        {
            string sp = "dbo.VS_Imports_Remove";
            SqlParameter[] spParams =
            {
			new SqlParameter("ImportID",_ImportID)
		};Bramero.Base.Data.DataReader.MSSQL_DB_Remove(
                sp,
                spParams);}



        /// <summary>
        /// The result is cast directly to this type, so the caller receives whatever the helper
        /// produces for the given key.
        /// </summary>
        public static dtVS_Imports DB_GetByID(
            string _ImportID)
        {
            Type _type = typeof(dtVS_Imports);
            string sp = "dbo.VS_Imports_GetByID";
            SqlParameter[] spParams =
            {
			new SqlParameter("ImportID",_ImportID)
		};return (dtVS_Imports)Bramero.Base.Data.DataReader.MSSQL_DB_GetRow(_type, sp, spParams);
        }

         /// <summary>
         /// Takes no parameters and lists the rows through the list helper's overload without
         /// parameters.
         /// </summary>
         public static dtVS_Imports[] DB_Get()
        {
            Type _type = typeof(dtVS_Imports);
            string sp = "dbo.VS_Imports_Get";
            return (dtVS_Imports[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(_type, sp);
        }



        /// <summary>
        /// Unlike DB_Update, null strings are passed here without conversion to DBNull. The two
        /// bools are always sent, so every search carries concrete IsPublic and NoUsed values.
        /// </summary>
        public static dtVS_Imports[] DB_Search(
            string _ImportID,
            string _Name,
            string _UserID,
            string _Description,
            bool _IsPublic,
            string _FileID,
            bool _NoUsed,
            string _UserDescription)
        {
            Type _type = typeof(dtVS_Imports);
            string sp = "dbo.VS_Imports_Search";
            SqlParameter[] spParams =
            {
			new SqlParameter("ImportID",_ImportID),
			new SqlParameter("Name",_Name),
			new SqlParameter("UserID",_UserID),
			new SqlParameter("Description",_Description),
			new SqlParameter("IsPublic",_IsPublic),
			new SqlParameter("FileID",_FileID),
			new SqlParameter("NoUsed",_NoUsed),
			new SqlParameter("UserDescription",_UserDescription)
		};return (dtVS_Imports[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(_type, sp, spParams);
        }



        /// <summary>
        /// Sends a UserGroupID alongside UserID; the group ID is not a field of this class and
        /// exists only as a procedure argument.
        /// </summary>
        public static dtVS_Imports[] DB_GetByUserID(
            string _UserID,
            string _UserGroupID)
        {
            Type _type = typeof(dtVS_Imports);
            string sp = "dbo.VS_Imports_GetByUserID";
            SqlParameter[] spParams =
            {
			new SqlParameter("UserID",_UserID),
			new SqlParameter("UserGroupID",_UserGroupID)
		};return (dtVS_Imports[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(_type, sp, spParams);
        }



        /// <summary>
        /// The copy runs through the same MSSQL_DB_Remove helper that DB_Remove uses and returns
        /// nothing. The caller must supply the new ID and name itself, and can load the copy
        /// afterwards with DB_GetByID.
        /// </summary>
        public static void DB_CopyImport(
            string _ImportID,
            string _NewImportID,
            string _NewImportName)
        {
            string sp = "dbo.VS_Imports_CopyImport";
            SqlParameter[] spParams =
            {
			new SqlParameter("ImportID",_ImportID),
			new SqlParameter("NewImportID",_NewImportID),
			new SqlParameter("NewImportName",_NewImportName)
		};Bramero.Base.Data.DataReader.MSSQL_DB_Remove(
                sp,
                spParams);
        }
    }
}
