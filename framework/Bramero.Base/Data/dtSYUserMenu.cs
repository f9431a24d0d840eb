using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Base.Data
{
    /// <summary>
    /// One record of the SYUserMenu table: the user group (GroupID) may see the menu entry MenuKey of
    /// the module. The three flags the callers pass have no known meaning (Flag1..Flag3).
    /// </summary>
    public sealed class dtSYUserMenu
    {
        public dtSYUserMenu(DataRow Row)
        {
            if (Row["GroupID"] != DBNull.Value) F_GroupID = Convert.ToString(Row["GroupID"]);
            if (Row["MenuKey"] != DBNull.Value) F_MenuKey = Convert.ToString(Row["MenuKey"]);
        }

        public dtSYUserMenu()
        {
        }

        public string F_GroupID { get; set; }
        public string F_MenuKey { get; set; }

        public static dtSYUserMenu DB_GetByID(string _MenuKey, string _GroupID)
        {
            return (dtSYUserMenu)DataReader.MSSQL_DB_GetRow(typeof(dtSYUserMenu), "SELECT * FROM [SYUserMenu] WHERE MenuKey = @MenuKey AND GroupID = @GroupID",
                dtSYHelper.P("@MenuKey", _MenuKey), dtSYHelper.P("@GroupID", _GroupID));
        }

        public static void DB_Update(string _GroupID, string _MenuKey, string _ModuleName, bool _Flag1, bool _Flag2, bool _Flag3)
        {
            DataReader.MSSQL_DB_Update("SYUserMenu_Update", dtSYHelper.P("@GroupID", _GroupID), dtSYHelper.P("@MenuKey", _MenuKey),
                dtSYHelper.P("@ModuleName", _ModuleName), dtSYHelper.P("@Flag1", _Flag1), dtSYHelper.P("@Flag2", _Flag2), dtSYHelper.P("@Flag3", _Flag3));
        }

        public static void DB_Remove(string _MenuKey, string _GroupID)
        {
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYUserMenu] WHERE MenuKey = @MenuKey AND GroupID = @GroupID",
                dtSYHelper.P("@MenuKey", _MenuKey), dtSYHelper.P("@GroupID", _GroupID));
        }

        /// <summary>Gives the target group, in the target module, the entries the source group has in the source module.</summary>
        public static void DB_Copy(string _GroupID, string _ModuleName, string _GroupIDNew, string _ModuleNameNew)
        {
            DataReader.MSSQL_DB_Update("SYUserMenu_Copy", dtSYHelper.P("@GroupID", _GroupID), dtSYHelper.P("@ModuleName", _ModuleName),
                dtSYHelper.P("@GroupIDNew", _GroupIDNew), dtSYHelper.P("@ModuleNameNew", _ModuleNameNew));
        }
    }
}
