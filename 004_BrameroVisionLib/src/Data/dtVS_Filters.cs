/*
 * Maps VS_Filters rows to objects and wraps the stored procedures that save, delete and read them.
 * A record is keyed by FormID, GroupID and UserID. The static DB_ methods build SqlParameter
 * arrays from those keys and hand them to DataReader, while the DataRow constructor turns a result
 * row into an instance and skips DBNull columns. DB_Update sends the keys as input-output
 * parameters and builds the object it returns from the keys read back plus its remaining
 * arguments.
 */
using System;
using Bramero.Base.Data;
using System.Data;
using System.Data.SqlClient;


namespace Bramero.Vision.Lib.Data
{
    //records=8
    public sealed class dtVS_Filters
    {
        #region Public Field Names

        /// <summary>
        /// Each constant is a column name the DataRow constructor looks up, so it must match the
        /// result set exactly; the DataRow indexer throws for an unknown column.
        /// </summary>
        public const string FName_FormID = "FormID";

        public const string FName_TableName = "TableName";

        public const string FName_GroupID = "GroupID";

        public const string FName_UserID = "UserID";

        public const string FName_IsPrivate = "IsPrivate";

        public const string FName_SqlWhere = "SqlWhere";

        #endregion

        #region Constructors

        /// <summary>
        /// Copies each non-null column into its property; a DBNull column keeps the default, so
        /// strings stay null and IsPrivate stays false.
        /// </summary>
        public dtVS_Filters(DataRow Row)
        {
            if (Row[FName_FormID] != System.DBNull.Value)
            {
                F_FormID = (String)Row[FName_FormID];
            }
            if (Row[FName_TableName] != System.DBNull.Value)
            {
                F_TableName = (String)Row[FName_TableName];
            }
            if (Row[FName_GroupID] != System.DBNull.Value)
            {
                F_GroupID = (String)Row[FName_GroupID];
            }
            if (Row[FName_UserID] != System.DBNull.Value)
            {
                F_UserID = (String)Row[FName_UserID];
            }
            if (Row[FName_IsPrivate] != System.DBNull.Value)
            {
                // Goes through ToString so that a bit column and stored text both work: a true bit
                // gives "True", which Boolean.Parse turns into true, and any text other than true
                // or false throws FormatException.
                F_IsPrivate = Boolean.Parse(Row[FName_IsPrivate].ToString());
            }
            if (Row[FName_SqlWhere] != System.DBNull.Value)
            {
                F_SqlWhere = (String)Row[FName_SqlWhere];
            }

        }

        /// <summary>
        /// Leaves every property at its default; DB_Update uses it to build the record it returns.
        /// </summary>
        public dtVS_Filters()
        {
        }

        #endregion



        #region Private Field Member

        private String mFormID;
        private String mTableName;
        private String mGroupID;
        private String mUserID;
        private Boolean mIsPrivate;
        private String mSqlWhere;
        #endregion



        #region Public Properties

        public String F_FormID
        {
            get { return mFormID; }
            set { mFormID = value; }
        }

        public String F_TableName
        {
            get { return mTableName; }
            set { mTableName = value; }
        }

        public String F_GroupID
        {
            get { return mGroupID; }
            set { mGroupID = value; }
        }

        public String F_UserID
        {
            get { return mUserID; }
            set { mUserID = value; }
        }

        public Boolean F_IsPrivate
        {
            get { return mIsPrivate; }
            set { mIsPrivate = value; }
        }

        public String F_SqlWhere
        {
            get { return mSqlWhere; }
            set { mSqlWhere = value; }
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Saves one record through dbo.VS_FiltersUpdate and returns a new object describing it. Of
        /// the initializer's null-to-DBNull mappings, only TableName and SqlWhere survive, because
        /// the key parameters are rebuilt below.
        /// </summary>
        public static dtVS_Filters DB_Update(String _FormID, String _TableName, String _GroupID, String _UserID, Boolean _IsPrivate, String _SqlWhere)
        {
            SqlParameter[] Attrs = new SqlParameter[]{
				new SqlParameter("@PFormID",_FormID),
				new SqlParameter("@PGroupID",_GroupID),
				new SqlParameter("@PUserID",_UserID),
				new SqlParameter("@PTableName",_TableName==null?System.DBNull.Value:(Object)_TableName),
				new SqlParameter("@PIsPrivate",_IsPrivate),
				new SqlParameter("@PSqlWhere",_SqlWhere==null?System.DBNull.Value:(Object)_SqlWhere)};

            // 對于像GUID的值，請修改_ID參數的類型，GUID值可開啟後寫入
            Attrs[0] = new SqlParameter("@PFormID", _FormID);
            // Indexes 0 to 2 are the keys only because the initializer lists FormID, GroupID and
            // UserID first; reordering it would make the wrong parameters input-output.
            Attrs[0].Direction = ParameterDirection.InputOutput;
            Attrs[0].DbType = DbType.String;
            // Size 50 limits the key text sent and read back to 50 characters.
            Attrs[0].Size = 50;
            Attrs[1] = new SqlParameter("@PGroupID", _GroupID);
            Attrs[1].Direction = ParameterDirection.InputOutput;
            Attrs[1].DbType = DbType.String;
            Attrs[1].Size = 50;
            Attrs[2] = new SqlParameter("@PUserID", _UserID);
            Attrs[2].Direction = ParameterDirection.InputOutput;
            Attrs[2].DbType = DbType.String;
            Attrs[2].Size = 50;

            SqlParameterCollection Results = DataReader.MSSQL_DB_Update("dbo.VS_FiltersUpdate", Attrs);
            dtVS_Filters _Row = new dtVS_Filters();
            // Keys come from the values left in the output parameters, while the other fields are
            // copied from the arguments and not reread from the database.
            _Row.F_FormID = (String)Results["@PFormID"].Value;
            _Row.F_TableName = _TableName;
            _Row.F_GroupID = (String)Results["@PGroupID"].Value;
            _Row.F_UserID = (String)Results["@PUserID"].Value;
            _Row.F_IsPrivate = _IsPrivate;
            _Row.F_SqlWhere = _SqlWhere;
            return _Row;
        }

        /// <summary>
        /// Saves the current property values; the result is a separate object, and this instance's
        /// properties are not changed by what comes back.
        /// </summary>
        public dtVS_Filters DB_Update()
           {
           return DB_Update(F_FormID,F_TableName,F_GroupID,F_UserID,F_IsPrivate,F_SqlWhere);
           }

        /// <summary>
        /// Deletes by the three-part key and returns nothing, so whether a row matched is not
        /// reported here.
        /// </summary>
        public static void DB_Remove(String _FormID, String _GroupID, String _UserID)
        {
            SqlParameter[] Attrs = new SqlParameter[]{
				new SqlParameter("@PFormID",_FormID),
				new SqlParameter("@PGroupID",_GroupID),
				new SqlParameter("@PUserID",_UserID)};
            DataReader.MSSQL_DB_Remove("dbo.VS_FiltersRemove", Attrs);
        }

        public static dtVS_Filters DB_GetByID(String _FormID, String _GroupID, String _UserID)
        {
            SqlParameter[] Attrs = new SqlParameter[]{
				new SqlParameter("@PFormID",_FormID),
				new SqlParameter("@PGroupID",_GroupID),
				new SqlParameter("@PUserID",_UserID)};


            return (dtVS_Filters)DataReader.MSSQL_DB_GetRow(typeof(dtVS_Filters), "dbo.VS_FiltersGetByPK", Attrs);
        }

        /// <summary>
        /// Passes an EXEC statement with no parameters, whereas the key lookups pass a bare
        /// procedure name.
        /// </summary>
        public static dtVS_Filters[] DB_Get()
        {
            return (dtVS_Filters[])DataReader.MSSQL_DB_Get(typeof(dtVS_Filters), "EXEC dbo.VS_FiltersGetAll");
        }

        /// <summary>
        /// Every argument is sent as given; unlike DB_Update, null strings are not replaced with
        /// DBNull, and IsPrivate is always sent because a Boolean cannot be left out.
        /// </summary>
        public static dtVS_Filters[] DB_Search(String _FormID, String _TableName, String _GroupID, String _UserID, Boolean _IsPrivate, String _SqlWhere)
        {
            SqlParameter[] Attrs = new SqlParameter[]{
				new SqlParameter("@PFormID",_FormID),
				new SqlParameter("@PTableName",_TableName),
				new SqlParameter("@PGroupID",_GroupID),
				new SqlParameter("@PUserID",_UserID),
				new SqlParameter("@PIsPrivate",_IsPrivate),
				new SqlParameter("@PSqlWhere",_SqlWhere)
};


            return (dtVS_Filters[])DataReader.MSSQL_DB_Get(typeof(dtVS_Filters), "EXEC dbo.VS_FiltersSearch", Attrs);
        }

        public static dtVS_Filters[] DB_GetByFormID(String _FormID)
        {
            SqlParameter[] Attrs = new SqlParameter[]{
				new SqlParameter("@PFormID",_FormID)
};


            return (dtVS_Filters[])DataReader.MSSQL_DB_Get(typeof(dtVS_Filters), "EXEC dbo.VS_FiltersGetByFormID", Attrs);
        }

        /// <summary>
        /// Filters by form and user only, calling the procedure by its bare name.
        /// </summary>
        public static dtVS_Filters[] DB_GetByDataSpy(String _FormID, String _UserID)
        {
            SqlParameter[] Attrs = new SqlParameter[]{
				new SqlParameter("@PFormID",_FormID),
				new SqlParameter("@PUserID",_UserID)
};


            return (dtVS_Filters[])DataReader.MSSQL_DB_Get(typeof(dtVS_Filters), "dbo.VS_FiltersGetByDataSpy", Attrs);
        }
        #endregion

    }
}
