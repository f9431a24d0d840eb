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

        /// <summary>How the form fields show their validation messages.</summary>
        public enum eValidatortype { Customvalidator, STXPNL, STX, JQT }
        public static eValidatortype ValidatorType = eValidatortype.Customvalidator;
        /// <summary>Tooltips are drawn by the jQuery tip plugin.</summary>
        public static bool JQUERY_TIP;

        /// <summary>Readies the condition-script engine: one script is compiled and run, so the first page's conditions need no start-up.</summary>
        public static void InitializeScriptNet()
        {
            ScriptNET.Script.Compile("return true;").Execute();
        }
    }
}
