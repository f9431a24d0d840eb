using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Base.Data
{
    /// <summary>
    /// One record of the SYUsers table (the application's users, with their group), and the login
    /// checks that go with it: password, trusted IP and browser, and the authorisation code.
    /// Passwords are stored and compared as the callers pass them.
    /// </summary>
    public sealed class dtSYUsers
    {
        /// <summary>DBNull columns leave their fields at null, false or DateTime.MinValue.</summary>
        public dtSYUsers(DataRow Row)
        {
            if (Row["UserID"] != DBNull.Value) F_UserID = Convert.ToString(Row["UserID"]);
            if (Row["NoActive"] != DBNull.Value) F_NoActive = Convert.ToBoolean(Row["NoActive"]);
            if (Row["PasswordLastChange"] != DBNull.Value) F_PasswordLastChange = Convert.ToDateTime(Row["PasswordLastChange"]);
        }

        public dtSYUsers()
        {
        }

        public string F_UserID { get; set; }
        public bool F_NoActive { get; set; }
        public DateTime F_PasswordLastChange { get; set; }

        /// <summary>
        /// The user's record when the login and password match an active user (and, in the admin-only
        /// mode, the user is in the administrators' group); null when refused. Every try is logged with
        /// the caller's IP text, browser and application code.
        /// </summary>
        public static object DB_Login(string _UserID, string _Password, string _IPText, string _UserAgent, string _AppCode)
        {
            return DataReader.MSSQL_DB_GetRow(typeof(dtSYUsers), "SYUsers_Login",
                dtSYHelper.P("@UserID", _UserID), dtSYHelper.P("@Password", _Password), dtSYHelper.P("@IPText", _IPText),
                dtSYHelper.P("@UserAgent", _UserAgent), dtSYHelper.P("@AppCode", _AppCode));
        }

        public static dtSYUsers DB_GetByID(string _UserID)
        {
            return (dtSYUsers)DataReader.MSSQL_DB_GetRow(typeof(dtSYUsers), "SELECT * FROM [SYUsers] WHERE UserID = @UserID", dtSYHelper.P("@UserID", _UserID));
        }

        public static dtSYUsers[] DB_GetByUserGroupID(string _UserGroupID)
        {
            return (dtSYUsers[])DataReader.MSSQL_DB_Get(typeof(dtSYUsers), "SELECT * FROM [SYUsers] WHERE UserGroupID = @UserGroupID ORDER BY UserID", dtSYHelper.P("@UserGroupID", _UserGroupID));
        }

        /// <summary>0: logins from this IP are refused; 1: they need an authorisation code; 2: the IP is trusted.</summary>
        public static int DB_TrustIP_Check(string _IP, string _AppCode)
        {
            return Convert.ToInt32(dtSYHelper.Scalar("SYTrustIP_Check", dtSYHelper.P("@IP", _IP), dtSYHelper.P("@AppCode", _AppCode)));
        }

        /// <summary>The description of the known browser the user agent matches, or "".</summary>
        public static string DB_TrustBrowser_GetInfo(string _UserAgent)
        {
            return Convert.ToString(dtSYHelper.Scalar("SYTrustBrowser_GetInfo", dtSYHelper.P("@UserAgent", _UserAgent)));
        }

        /// <summary>"" when the browser is allowed for the application, else the message to show.</summary>
        public static string DB_TrustBrowser_Check(string _UserAgent, string _AppCode)
        {
            return Convert.ToString(dtSYHelper.Scalar("SYTrustBrowser_Check", dtSYHelper.P("@UserAgent", _UserAgent), dtSYHelper.P("@AppCode", _AppCode)));
        }

        /// <summary>
        /// When the login and password are right, stores a new authorisation code for the user and IP
        /// and returns its id; else "".
        /// </summary>
        public static string DB_AllowAuthCodeLogin(string _UserID, string _Password, string _IP)
        {
            return Convert.ToString(dtSYHelper.Scalar("SYAuthCodes_Create", dtSYHelper.P("@UserID", _UserID), dtSYHelper.P("@Password", _Password), dtSYHelper.P("@IP", _IP)));
        }

        /// <summary>1 when the code is the unused one stored under that id for the IP and user (it is then used up); else 0.</summary>
        public static int DB_CheckAuthCode(string _CodeID, string _AuthCode, string _IP, string _UserID)
        {
            return Convert.ToInt32(dtSYHelper.Scalar("SYAuthCodes_Check", dtSYHelper.P("@CodeID", _CodeID), dtSYHelper.P("@AuthCode", _AuthCode),
                dtSYHelper.P("@IP", _IP), dtSYHelper.P("@UserID", _UserID)));
        }
    }
}
