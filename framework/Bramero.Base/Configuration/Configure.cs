using System.Configuration;

namespace Bramero.Base.Configuration
{
    /// <summary>The application's data settings; web.config gives the defaults and the host may set them.</summary>
    public static class Configure
    {
        public static string ConnectionStringMSSQL = ConfigurationManager.ConnectionStrings["ConnectionString"] == null ? null : ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
        /// <summary>Grids page in SQL (ROW_NUMBER) unless appSetting AllowSQLPaging is "false".</summary>
        public static bool AllowSQLPaging = ConfigurationManager.AppSettings["AllowSQLPaging"] != "false";
        /// <summary>Each update first checks the user's session through SPID_CheckUpdate (appSetting AdvancedUserControl "true").</summary>
        public static bool AdvancedUserControl = ConfigurationManager.AppSettings["AdvancedUserControl"] == "true";
    }
}
