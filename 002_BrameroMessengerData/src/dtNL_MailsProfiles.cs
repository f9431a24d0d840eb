/*
 * Holds one mail profile: SMTP and POP3 server settings, credentials, a polling schedule and
 * several flags. It moves the profile to and from SQL Server through the NL_MailsProfiles_ stored
 * procedures. Static DB_ methods build SqlParameter arrays and call Bramero.Base.Data.DataReader,
 * passing typeof(dtNL_MailsProfiles) when rows are read. The DataRow constructor parses each
 * column named by an FName_ constant into a private field. IntervalInMilliseconds turns the stored
 * CheckPeriod code and CheckInterval into a delay, and for the daily code it can rewrite
 * CheckInterval. The instance DB_Update forwards every field to the static overload, which returns
 * a fresh object rather than changing the caller's.
 */
using System;
namespace Bramero.Messenger.Data
{
    /// <summary>
    /// Summary description for dtNL_MailsProfiles.
    /// </summary>
    public sealed class dtNL_MailsProfiles
    {
        #region Constructors
        /// <summary>
        /// Returns the stored password string exactly as held in pF_Password, with no
        /// transformation applied.
        /// </summary>
        public string UncodePassword()
        {
            return (string)pF_Password;
        }
        /// <summary>
        /// Turns the CheckPeriod code and CheckInterval into milliseconds. "S" means seconds, "M"
        /// minutes and "H" hours; "D" means the wait until the clock next reaches hour
        /// CheckInterval. Any other code, including null, matches no case and the method returns 0.
        /// </summary>
        public int IntervalInMilliseconds()
        {
            int iRes = 0;;

            switch ((string)pF_CheckPeriod)
            {
                // Seconds are honoured only from 10 upward; 0, negatives and values up to 9 fall
                // back to 30000. Example: 15 gives 15000, while 5 gives 30000.
                case "S":
                    if ((int)pF_CheckInterval >= 10)
                        iRes = (int)pF_CheckInterval * 1000;
                    else
                        iRes = 30000;

                    break;
                case "M":
                    // Example: 5 minutes gives 5 * 60 * 1000 = 300000. From 35792 minutes up, the
                    // int product no longer fits in an int.
                    iRes = (int)pF_CheckInterval * 60 * 1000;
                    break;
                case "H":
                    // Example: 2 hours gives 7200000. From 597 hours up, the int product no longer
                    // fits in an int.
                    iRes = (int)pF_CheckInterval * 60 * 60 * 1000;
                    break;
                case "D":
                    DateTime oTime = DateTime.Today;
                    // In this case CheckInterval is an hour of the day. Values above 23 are reset
                    // to 0, and the reset writes the field itself, so F_CheckInterval reads 0
                    // afterwards; negative values are not reset.
                    if (pF_CheckInterval > 23) pF_CheckInterval = 0;
                    oTime = oTime.AddHours(pF_CheckInterval);
                    // If that hour has already passed today, the target moves to the same hour
                    // tomorrow. Example: interval 6 at 08:00 targets tomorrow 06:00, 22 hours or
                    // 79200000 ms; at 05:00 it targets today 06:00, giving 3600000.
                    if (DateTime.Now > oTime)
                        oTime = oTime.AddDays(1);
                    // DateTime.Now is read again here rather than reused from the comparison
                    // above. The int cast drops the fractional milliseconds, and a gap of under
                    // one day (86400000 ms) fits easily in an int.
                    TimeSpan dif = oTime - DateTime.Now;
                    iRes = (int)dif.TotalMilliseconds;
                    break;
            }

            return iRes;
        }

        /// <summary>
        /// Select a Group of Mail Profile
        /// </summary>
        public static dtNL_MailsProfiles[] DB_Get(string _CompName)
        {

            System.Type t = typeof(dtNL_MailsProfiles);
            string sql = "NL_MailsProfiles_Get";
            System.Data.SqlClient.SqlParameter[] oParams = new System.Data.SqlClient.SqlParameter[1];
            oParams[0] = new System.Data.SqlClient.SqlParameter("@CompName", _CompName);
            return (dtNL_MailsProfiles[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(t, sql, oParams);

        }

        /// <summary>
        /// Each column is read only when it is not DBNull, so a missing value keeps the field's
        /// default of null, 0 or false. Int and bool columns go through ToString and then Parse,
        /// which accepts either native values or their text. bool.Parse takes only "True" or
        /// "False" in any letter case, so a stored "1" throws FormatException. String columns must
        /// hold strings, or the cast throws.
        /// </summary>
        public dtNL_MailsProfiles(System.Data.DataRow Row)
        {
            if (Row[FName_ProfileID] != System.DBNull.Value)
                pF_ProfileID = (string)Row[FName_ProfileID];
            if (Row[FName_SMTPServer] != System.DBNull.Value)
                pF_SMTPServer = (string)Row[FName_SMTPServer];
            // int.Parse throws FormatException on text that is not a whole number, and
            // OverflowException on one outside the int range.
            if (Row[FName_SMTPPort] != System.DBNull.Value)
                pF_SMTPPort = int.Parse(Row[FName_SMTPPort].ToString());
            if (Row[FName_POP3Server] != System.DBNull.Value)
                pF_POP3Server = (string)Row[FName_POP3Server];
            if (Row[FName_POP3Port] != System.DBNull.Value)
                pF_POP3Port = int.Parse(Row[FName_POP3Port].ToString());
            if (Row[FName_UserName] != System.DBNull.Value)
                pF_UserName = (string)Row[FName_UserName];
            if (Row[FName_Password] != System.DBNull.Value)
                pF_Password = (string)Row[FName_Password];
            if (Row[FName_SSL] != System.DBNull.Value)
                pF_SSL = bool.Parse(Row[FName_SSL].ToString());
            if (Row[FName_Authentication] != System.DBNull.Value)
                pF_Authentication = bool.Parse(Row[FName_Authentication].ToString());
            if (Row[FName_FromEmail] != System.DBNull.Value)
                pF_FromEmail = (string)Row[FName_FromEmail];
            if (Row[FName_DisplayName] != System.DBNull.Value)
                pF_DisplayName = (string)Row[FName_DisplayName];
            // CheckPeriod holds the one-letter code that IntervalInMilliseconds switches on.
            if (Row[FName_CheckPeriod] != System.DBNull.Value)
                pF_CheckPeriod = (string)Row[FName_CheckPeriod];
            if (Row[FName_CheckInterval] != System.DBNull.Value)
                pF_CheckInterval = int.Parse(Row[FName_CheckInterval].ToString());
            if (Row[FName_IsActive] != System.DBNull.Value)
                pF_IsActive = bool.Parse(Row[FName_IsActive].ToString());
            if (Row[FName_LeaveMsg] != System.DBNull.Value)
                pF_LeaveMsg = bool.Parse(Row[FName_LeaveMsg].ToString());
            if (Row[FName_POP3Enabled] != System.DBNull.Value)
                pF_POP3Enabled = bool.Parse(Row[FName_POP3Enabled].ToString());
            if (Row[FName_SMTPEnabled] != System.DBNull.Value)
                pF_SMTPEnabled = bool.Parse(Row[FName_SMTPEnabled].ToString());
            if (Row[FName_RPTEnabled] != System.DBNull.Value)
                pF_RPTEnabled = bool.Parse(Row[FName_RPTEnabled].ToString());
            if (Row[FName_ProfileType] != System.DBNull.Value)
                pF_ProfileType = (string)Row[FName_ProfileType];
            // EnabLeSQLJOB and SQLJOBQuery are stored as they are read; nothing in this class runs
            // or inspects the query text.
            if (Row[FName_EnabLeSQLJOB] != System.DBNull.Value)
                pF_EnabLeSQLJOB = bool.Parse(Row[FName_EnabLeSQLJOB].ToString());
            if (Row[FName_SQLJOBQuery] != System.DBNull.Value)
                pF_SQLJOBQuery = (string)Row[FName_SQLJOBQuery];
        }
        public dtNL_MailsProfiles()
        {

        }
        #endregion
        #region Public Properties
        public string F_ProfileID
        {
            get { return pF_ProfileID; }
            set { pF_ProfileID = value; }
        }
        public string F_SMTPServer
        {
            get { return pF_SMTPServer; }
            set { pF_SMTPServer = value; }
        }
        public int F_SMTPPort
        {
            get { return pF_SMTPPort; }
            set { pF_SMTPPort = value; }
        }
        public string F_POP3Server
        {
            get { return pF_POP3Server; }
            set { pF_POP3Server = value; }
        }
        public int F_POP3Port
        {
            get { return pF_POP3Port; }
            set { pF_POP3Port = value; }
        }
        public string F_UserName
        {
            get { return pF_UserName; }
            set { pF_UserName = value; }
        }
        public string F_Password
        {
            get { return pF_Password; }
            set { pF_Password = value; }
        }
        public bool F_SSL
        {
            get { return pF_SSL; }
            set { pF_SSL = value; }
        }
        public bool F_Authentication
        {
            get { return pF_Authentication; }
            set { pF_Authentication = value; }
        }
        public string F_FromEmail
        {
            get { return pF_FromEmail; }
            set { pF_FromEmail = value; }
        }
        public string F_DisplayName
        {
            get { return pF_DisplayName; }
            set { pF_DisplayName = value; }
        }
        public string F_CheckPeriod
        {
            get { return pF_CheckPeriod; }
            set { pF_CheckPeriod = value; }
        }
        public int F_CheckInterval
        {
            get { return pF_CheckInterval; }
            set { pF_CheckInterval = value; }
        }
        public bool F_IsActive
        {
            get { return pF_IsActive; }
            set { pF_IsActive = value; }
        }
        public bool F_LeaveMsg
        {
            get { return pF_LeaveMsg; }
            set { pF_LeaveMsg = value; }
        }
        public bool F_POP3Enabled
        {
            get { return pF_POP3Enabled; }
            set { pF_POP3Enabled = value; }
        }
        public bool F_SMTPEnabled
        {
            get { return pF_SMTPEnabled; }
            set { pF_SMTPEnabled = value; }
        }
        public bool F_RPTEnabled
        {
            get { return pF_RPTEnabled; }
            set { pF_RPTEnabled = value; }
        }
        public string F_ProfileType
        {
            get { return pF_ProfileType; }
            set { pF_ProfileType = value; }
        }
        public bool F_EnabLeSQLJOB
        {
            get { return pF_EnabLeSQLJOB; }
            set { pF_EnabLeSQLJOB = value; }
        }
        public string F_SQLJOBQuery
        {
            get { return pF_SQLJOBQuery; }
            set { pF_SQLJOBQuery = value; }
        }
        #endregion
        #region Public Methods
        public static dtNL_MailsProfiles DB_Update(string _ProfileID, string _SMTPServer, int _SMTPPort, string _POP3Server, int _POP3Port, string _UserName, string _Password, bool _SSL, bool _Authentication, string _FromEmail, string _DisplayName, string _CheckPeriod, int _CheckInterval, bool _IsActive, bool _LeaveMsg, bool _POP3Enabled, bool _SMTPEnabled, bool _RPTEnabled, string _ProfileType, bool _EnabLeSQLJOB, string _SQLJOBQuery)
        {
            System.Data.SqlClient.SqlParameter[] oParams = new System.Data.SqlClient.SqlParameter[21];
            oParams[0] = new System.Data.SqlClient.SqlParameter();
            oParams[0].ParameterName = "@ProfileID";
            oParams[0].Value = _ProfileID;
            oParams[0].Direction = System.Data.ParameterDirection.InputOutput;
            oParams[0].DbType = System.Data.DbType.String;
            oParams[0].Size = 50;
            // The cast to object gives both branches of the conditional a common type; DBNull and
            // string have no conversion between them otherwise.
            oParams[1] = new System.Data.SqlClient.SqlParameter("@SMTPServer", _SMTPServer == null ? System.DBNull.Value : (object)_SMTPServer);
            // Int and bool arguments cannot be null, so they are sent as given, including 0 and
            // false.
            oParams[2] = new System.Data.SqlClient.SqlParameter("@SMTPPort", _SMTPPort);
            oParams[3] = new System.Data.SqlClient.SqlParameter("@POP3Server", _POP3Server == null ? System.DBNull.Value : (object)_POP3Server);
            oParams[4] = new System.Data.SqlClient.SqlParameter("@POP3Port", _POP3Port);
            oParams[5] = new System.Data.SqlClient.SqlParameter("@UserName", _UserName == null ? System.DBNull.Value : (object)_UserName);
            oParams[6] = new System.Data.SqlClient.SqlParameter("@Password", _Password == null ? System.DBNull.Value : (object)_Password);
            oParams[7] = new System.Data.SqlClient.SqlParameter("@SSL", _SSL);
            oParams[8] = new System.Data.SqlClient.SqlParameter("@Authentication", _Authentication);
            oParams[9] = new System.Data.SqlClient.SqlParameter("@FromEmail", _FromEmail == null ? System.DBNull.Value : (object)_FromEmail);
            oParams[10] = new System.Data.SqlClient.SqlParameter("@DisplayName", _DisplayName == null ? System.DBNull.Value : (object)_DisplayName);
            oParams[11] = new System.Data.SqlClient.SqlParameter("@CheckPeriod", _CheckPeriod == null ? System.DBNull.Value : (object)_CheckPeriod);
            oParams[12] = new System.Data.SqlClient.SqlParameter("@CheckInterval", _CheckInterval);
            oParams[13] = new System.Data.SqlClient.SqlParameter("@IsActive", _IsActive);
            oParams[14] = new System.Data.SqlClient.SqlParameter("@LeaveMsg", _LeaveMsg);
            oParams[15] = new System.Data.SqlClient.SqlParameter("@POP3Enabled", _POP3Enabled);
            oParams[16] = new System.Data.SqlClient.SqlParameter("@SMTPEnabled", _SMTPEnabled);
            oParams[17] = new System.Data.SqlClient.SqlParameter("@RPTEnabled", _RPTEnabled);
            oParams[18] = new System.Data.SqlClient.SqlParameter("@ProfileType", _ProfileType == null ? System.DBNull.Value : (object)_ProfileType);
            oParams[19] = new System.Data.SqlClient.SqlParameter("@EnabLeSQLJOB", _EnabLeSQLJOB);
            oParams[20] = new System.Data.SqlClient.SqlParameter("@SQLJOBQuery", _SQLJOBQuery == null ? System.DBNull.Value : (object)_SQLJOBQuery);
            System.Data.SqlClient.SqlParameterCollection oNewParams = Bramero.Base.Data.DataReader.MSSQL_DB_Update("NL_MailsProfiles_Update", oParams);
            // Only ProfileID in the result comes from the database. Every other field is copied
            // from the arguments, so any other value the procedure changes does not show up in the
            // returned object.
            dtNL_MailsProfiles oObj = new dtNL_MailsProfiles();
            oObj.F_ProfileID = (string)oNewParams["@ProfileID"].Value;
            oObj.F_SMTPServer = _SMTPServer;
            oObj.F_SMTPPort = _SMTPPort;
            oObj.F_POP3Server = _POP3Server;
            oObj.F_POP3Port = _POP3Port;
            oObj.F_UserName = _UserName;
            oObj.F_Password = _Password;
            oObj.F_SSL = _SSL;
            oObj.F_Authentication = _Authentication;
            oObj.F_FromEmail = _FromEmail;
            oObj.F_DisplayName = _DisplayName;
            oObj.F_CheckPeriod = _CheckPeriod;
            oObj.F_CheckInterval = _CheckInterval;
            oObj.F_IsActive = _IsActive;
            oObj.F_LeaveMsg = _LeaveMsg;
            oObj.F_POP3Enabled = _POP3Enabled;
            oObj.F_SMTPEnabled = _SMTPEnabled;
            oObj.F_RPTEnabled = _RPTEnabled;
            oObj.F_ProfileType = _ProfileType;
            oObj.F_EnabLeSQLJOB = _EnabLeSQLJOB;
            oObj.F_SQLJOBQuery = _SQLJOBQuery;
            return oObj;
        }

        /// <summary>
        /// Update the database with the new F_ProfileID
        /// </summary>
        /// <returns>the record with the new F_ProfileID</returns>
        public dtNL_MailsProfiles DB_Update()
        {
            // Returns a new object; this instance keeps its old F_ProfileID unless the caller
            // replaces it with the result.
            return DB_Update(this.F_ProfileID, this.F_SMTPServer, this.F_SMTPPort, this.F_POP3Server, this.F_POP3Port, this.F_UserName, this.F_Password, this.F_SSL, this.F_Authentication, this.F_FromEmail, this.F_DisplayName, this.F_CheckPeriod, this.F_CheckInterval, this.F_IsActive, this.F_LeaveMsg, this.F_POP3Enabled, this.F_SMTPEnabled, this.F_RPTEnabled, this.F_ProfileType, this.F_EnabLeSQLJOB, this.F_SQLJOBQuery);
        }

        public static void DB_Remove(string _ProfileID)
        {
            string sql = "NL_MailsProfiles_Remove";

            System.Data.SqlClient.SqlParameter[] oParams = new System.Data.SqlClient.SqlParameter[1];
            oParams[0] = new System.Data.SqlClient.SqlParameter("@ProfileID", _ProfileID);
            Bramero.Base.Data.DataReader.MSSQL_DB_Remove(sql, oParams);
        }

        /// <summary>
        /// Goes through MSSQL_DB_GetRow, which yields one object, instead of the array form used by
        /// DB_Get and DB_Search.
        /// </summary>
        public static dtNL_MailsProfiles DB_GetByID(string _ProfileID)
        {
            System.Type t = typeof(dtNL_MailsProfiles);
            string sql = "NL_MailsProfiles_GetByID";
            System.Data.SqlClient.SqlParameter[] oParams = new System.Data.SqlClient.SqlParameter[1];
            oParams[0] = new System.Data.SqlClient.SqlParameter("@ProfileID", _ProfileID);
            return (dtNL_MailsProfiles)Bramero.Base.Data.DataReader.MSSQL_DB_GetRow(t, sql, oParams);
        }

        public static dtNL_MailsProfiles[] DB_Get()
        {
            return (dtNL_MailsProfiles[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtNL_MailsProfiles), "NL_MailsProfiles_Get");
        }

        /// <summary>
        /// Sends all 21 values to NL_MailsProfiles_Search. Unlike DB_Update, null strings are
        /// passed as null, not converted to DBNull.Value. Int and bool criteria are always sent
        /// with a value, so 0 and false are passed like any other.
        /// </summary>
        public static dtNL_MailsProfiles[] DB_Search(string _ProfileID, string _SMTPServer, int _SMTPPort, string _POP3Server, int _POP3Port, string _UserName, string _Password, bool _SSL, bool _Authentication, string _FromEmail, string _DisplayName, string _CheckPeriod, int _CheckInterval, bool _IsActive, bool _LeaveMsg, bool _POP3Enabled, bool _SMTPEnabled, bool _RPTEnabled, string _ProfileType, bool _EnabLeSQLJOB, string _SQLJOBQuery)
        {
            System.Data.SqlClient.SqlParameter[] oParams = new System.Data.SqlClient.SqlParameter[21];
            oParams[0] = new System.Data.SqlClient.SqlParameter("@ProfileID", _ProfileID);
            oParams[1] = new System.Data.SqlClient.SqlParameter("@SMTPServer", _SMTPServer);
            oParams[2] = new System.Data.SqlClient.SqlParameter("@SMTPPort", _SMTPPort);
            oParams[3] = new System.Data.SqlClient.SqlParameter("@POP3Server", _POP3Server);
            oParams[4] = new System.Data.SqlClient.SqlParameter("@POP3Port", _POP3Port);
            oParams[5] = new System.Data.SqlClient.SqlParameter("@UserName", _UserName);
            oParams[6] = new System.Data.SqlClient.SqlParameter("@Password", _Password);
            oParams[7] = new System.Data.SqlClient.SqlParameter("@SSL", _SSL);
            oParams[8] = new System.Data.SqlClient.SqlParameter("@Authentication", _Authentication);
            oParams[9] = new System.Data.SqlClient.SqlParameter("@FromEmail", _FromEmail);
            oParams[10] = new System.Data.SqlClient.SqlParameter("@DisplayName", _DisplayName);
            oParams[11] = new System.Data.SqlClient.SqlParameter("@CheckPeriod", _CheckPeriod);
            oParams[12] = new System.Data.SqlClient.SqlParameter("@CheckInterval", _CheckInterval);
            oParams[13] = new System.Data.SqlClient.SqlParameter("@IsActive", _IsActive);
            oParams[14] = new System.Data.SqlClient.SqlParameter("@LeaveMsg", _LeaveMsg);
            oParams[15] = new System.Data.SqlClient.SqlParameter("@POP3Enabled", _POP3Enabled);
            oParams[16] = new System.Data.SqlClient.SqlParameter("@SMTPEnabled", _SMTPEnabled);
            oParams[17] = new System.Data.SqlClient.SqlParameter("@RPTEnabled", _RPTEnabled);
            oParams[18] = new System.Data.SqlClient.SqlParameter("@ProfileType", _ProfileType);
            oParams[19] = new System.Data.SqlClient.SqlParameter("@EnabLeSQLJOB", _EnabLeSQLJOB);
            oParams[20] = new System.Data.SqlClient.SqlParameter("@SQLJOBQuery", _SQLJOBQuery);
            return (dtNL_MailsProfiles[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtNL_MailsProfiles), "NL_MailsProfiles_Search", oParams);
        }
        #endregion
        #region Vars
        /// <summary>
        /// These are the backing fields for the F_ properties. They are filled in bulk by the
        /// DataRow constructor and by the static DB_Update through the property setters.
        /// </summary>
        private string pF_ProfileID;
        private string pF_SMTPServer;
        private int pF_SMTPPort;
        private string pF_POP3Server;
        private int pF_POP3Port;
        private string pF_UserName;
        private string pF_Password;
        private bool pF_SSL;
        private bool pF_Authentication;
        private string pF_FromEmail;
        private string pF_DisplayName;
        /// <summary>
        /// One of "S", "M", "H" or "D" for IntervalInMilliseconds; any other value makes that
        /// method return 0.
        /// </summary>
        private string pF_CheckPeriod;
        /// <summary>
        /// Holds a count of seconds, minutes or hours, or, under "D", an hour of the day from 0 to
        /// 23; IntervalInMilliseconds resets values above 23 to 0.
        /// </summary>
        private int pF_CheckInterval;
        private bool pF_IsActive;
        private bool pF_LeaveMsg;
        private bool pF_POP3Enabled;
        private bool pF_SMTPEnabled;
        private bool pF_RPTEnabled;
        /// <summary>
        /// Names two profile kinds; pF_ProfileType is kept as a string, and nothing in this class
        /// converts it to or from this enum.
        /// </summary>
        public enum eProfileType
        {
            Mail,
            WebSMS
        }
        private string pF_ProfileType;
        private bool pF_EnabLeSQLJOB;
        private string pF_SQLJOBQuery;
        #endregion
        #region Public Constants
        /// <summary>
        /// Column names read by the DataRow constructor; each also matches a stored procedure
        /// parameter name without its @ sign.
        /// </summary>
        public const string FName_ProfileID = "ProfileID";
        public const string FName_SMTPServer = "SMTPServer";
        public const string FName_SMTPPort = "SMTPPort";
        public const string FName_POP3Server = "POP3Server";
        public const string FName_POP3Port = "POP3Port";
        public const string FName_UserName = "UserName";
        public const string FName_Password = "Password";
        public const string FName_SSL = "SSL";
        public const string FName_Authentication = "Authentication";
        public const string FName_FromEmail = "FromEmail";
        public const string FName_DisplayName = "DisplayName";
        public const string FName_CheckPeriod = "CheckPeriod";
        public const string FName_CheckInterval = "CheckInterval";
        public const string FName_IsActive = "IsActive";
        public const string FName_LeaveMsg = "LeaveMsg";
        public const string FName_POP3Enabled = "POP3Enabled";
        public const string FName_SMTPEnabled = "SMTPEnabled";
        public const string FName_RPTEnabled = "RPTEnabled";
        public const string FName_ProfileType = "ProfileType";
        public const string FName_EnabLeSQLJOB = "EnabLeSQLJOB";
        public const string FName_SQLJOBQuery = "SQLJOBQuery";
        #endregion
    }
}
