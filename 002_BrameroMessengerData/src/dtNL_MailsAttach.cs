/*
 * Maps a pairing of a mail ID and a file ID between SQL Server stored procedures and a plain
 * object. Each static DB_ method builds an array of SqlParameter objects and hands it, with a
 * procedure name, to Bramero.Base.Data.DataReader. The result is either the updated parameter
 * collection or typed results built for typeof(dtNL_MailsAttach). The DataRow constructor fills
 * the two fields from columns named by the FName_ constants. The instance DB_Update passes the
 * object's own fields to the static overload.
 */
namespace Bramero.Messenger.Data
{
    /// <summary>
    /// Summary description for dtNL_MailsAttach.
    /// </summary>
    public sealed class dtNL_MailsAttach
    {
        #region Constructors
        /// <summary>
        /// Each field is set only when its column is not DBNull, so a missing value leaves the
        /// field null; a column holding a non-string value makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public dtNL_MailsAttach(System.Data.DataRow Row)
        {
            if (Row[FName_MailID] != System.DBNull.Value)
                pF_MailID = (string) Row[FName_MailID];
            if (Row[FName_FileID2] != System.DBNull.Value)
                pF_FileID2 = (string) Row[FName_FileID2];
        }

        public dtNL_MailsAttach()
        {

        }
        #endregion
        #region Public Properties
        public string F_MailID
        {
            get { return pF_MailID; }
            set { pF_MailID = value; }
        }
        public string F_FileID2
        {
            get { return pF_FileID2; }
            set { pF_FileID2 = value; }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Both keys go to NL_MailsAttach_Update as InputOutput string parameters of up to 50
        /// characters, so the procedure can change either one. The returned object is built from
        /// the values the call hands back, not from the arguments. The argument order here is
        /// MailID then FileID2, the reverse of DB_Remove and DB_GetByID, so check the order when
        /// switching between them.
        /// </summary>
        public static dtNL_MailsAttach DB_Update(string _MailID, string _FileID2)
        {
            System.Data.SqlClient.SqlParameter[] oParams = new System.Data.SqlClient.SqlParameter[2];
            oParams[0] = new System.Data.SqlClient.SqlParameter();
            oParams[0].ParameterName = "@FileID2";
            oParams[0].Value = _FileID2;
            oParams[0].Direction = System.Data.ParameterDirection.InputOutput;
            oParams[0].DbType = System.Data.DbType.String;
            oParams[0].Size = 50;
            oParams[1] = new System.Data.SqlClient.SqlParameter();
            oParams[1].ParameterName = "@MailID";
            oParams[1].Value = _MailID;
            oParams[1].Direction = System.Data.ParameterDirection.InputOutput;
            oParams[1].DbType = System.Data.DbType.String;
            oParams[1].Size = 50;
            System.Data.SqlClient.SqlParameterCollection oNewParams = Bramero.Base.Data.DataReader.MSSQL_DB_Update("NL_MailsAttach_Update", oParams);
            dtNL_MailsAttach oObj = new dtNL_MailsAttach();
            oObj.F_MailID = (string) oNewParams["@MailID"].Value;
            oObj.F_FileID2 = (string) oNewParams["@FileID2"].Value;
            return oObj;
        }

        /// <summary>
        /// Returns a new object; this instance's fields are not refreshed from the values read
        /// back.
        /// </summary>
        public dtNL_MailsAttach DB_Update()
        {
            return DB_Update(this.F_MailID, this.F_FileID2);
        }

        /// <summary>
        /// Takes FileID2 first and MailID second; swapping them sends each value under the other
        /// parameter name.
        /// </summary>
        public static void DB_Remove(string _FileID2, string _MailID)
        {
            string sql = "NL_MailsAttach_Remove";

            System.Data.SqlClient.SqlParameter[] oParams = new System.Data.SqlClient.SqlParameter[2];
            oParams[0] = new System.Data.SqlClient.SqlParameter("@FileID2", _FileID2);
            oParams[1] = new System.Data.SqlClient.SqlParameter("@MailID", _MailID);
            Bramero.Base.Data.DataReader.MSSQL_DB_Remove(sql, oParams);
        }

        public static dtNL_MailsAttach DB_GetByID(string _FileID2, string _MailID)
        {
            System.Type t = typeof(dtNL_MailsAttach);
            string sql = "NL_MailsAttach_GetByID";
            System.Data.SqlClient.SqlParameter[] oParams = new System.Data.SqlClient.SqlParameter[2];
            oParams[0] = new System.Data.SqlClient.SqlParameter("@FileID2", _FileID2);
            oParams[1] = new System.Data.SqlClient.SqlParameter("@MailID", _MailID);
            return (dtNL_MailsAttach) Bramero.Base.Data.DataReader.MSSQL_DB_GetRow(t, sql, oParams);
        }

        public static dtNL_MailsAttach[] DB_Get()
        {
            return (dtNL_MailsAttach[]) Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtNL_MailsAttach), "NL_MailsAttach_Get");
        }

        public static dtNL_MailsAttach[] DB_Search(string _MailID, string _FileID2)
        {
            System.Data.SqlClient.SqlParameter[] oParams = new System.Data.SqlClient.SqlParameter[2];
            oParams[0] = new System.Data.SqlClient.SqlParameter("@MailID", _MailID);
            oParams[1] = new System.Data.SqlClient.SqlParameter("@FileID2", _FileID2);
            return (dtNL_MailsAttach[]) Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtNL_MailsAttach), "NL_MailsAttach_Search", oParams);
        }
        public static dtNL_MailsAttach[] DB_GetByMailID(string _MailID)
        {
            System.Data.SqlClient.SqlParameter[] oParams = new System.Data.SqlClient.SqlParameter[1];
            oParams[0] = new System.Data.SqlClient.SqlParameter("@MailID", _MailID);
            return (dtNL_MailsAttach[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtNL_MailsAttach), "NL_MailsAttach_GetByID", oParams);
        }
        #endregion

        #region Variables
        private string pF_MailID;
        private string pF_FileID2;
        #endregion
        #region Public Constants
        /// <summary>
        /// Column names read by the DataRow constructor; each also matches a stored procedure
        /// parameter name without its @ sign.
        /// </summary>
        public const string FName_MailID = "MailID";
        public const string FName_FileID2 = "FileID2";
        #endregion
    }
}
