using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Base.Data
{
    /// <summary>
    /// One record of the SYMenus table: a menu group (IsGroup) or item of a module, keyed by module and
    /// MenuKey. An item hangs under the key in GroupKey; MenuToolTip holds the item's address.
    /// Which groups and items a user group sees is kept in SYUserMenu.
    /// </summary>
    public sealed class dtSYMenus
    {
        public dtSYMenus(DataRow Row)
        {
            if (Row["ModuleName"] != DBNull.Value) F_ModuleName = Convert.ToString(Row["ModuleName"]);
            if (Row["MenuKey"] != DBNull.Value) F_MenuKey = Convert.ToString(Row["MenuKey"]);
            if (Row["MenuCaption"] != DBNull.Value) F_MenuCaption = Convert.ToString(Row["MenuCaption"]);
            if (Row["MenuToolTip"] != DBNull.Value) F_MenuToolTip = Convert.ToString(Row["MenuToolTip"]);
            if (Row["IsGroup"] != DBNull.Value) F_IsGroup = Convert.ToBoolean(Row["IsGroup"]);
            if (Row["IsVisible"] != DBNull.Value) F_IsVisible = Convert.ToBoolean(Row["IsVisible"]);
            if (Row["GroupKey"] != DBNull.Value) F_GroupKey = Convert.ToString(Row["GroupKey"]);
            if (Row["Orders"] != DBNull.Value) F_Orders = Convert.ToInt32(Row["Orders"]);
            if (Row["ToolTip"] != DBNull.Value) F_ToolTip = Convert.ToString(Row["ToolTip"]);
        }

        public dtSYMenus()
        {
        }

        public string F_ModuleName { get; set; }
        public string F_MenuKey { get; set; }
        public string F_MenuCaption { get; set; }
        public string F_MenuToolTip { get; set; }
        public bool F_IsGroup { get; set; }
        public bool F_IsVisible { get; set; }
        public string F_GroupKey { get; set; }
        public int F_Orders { get; set; }
        public string F_ToolTip { get; set; }

        public static dtSYMenus DB_GetByID(string _MenuKey, string _ModuleName)
        {
            return (dtSYMenus)DataReader.MSSQL_DB_GetRow(typeof(dtSYMenus), "SELECT * FROM [SYMenus] WHERE MenuKey = @MenuKey AND ModuleName = @ModuleName",
                dtSYHelper.P("@MenuKey", _MenuKey), dtSYHelper.P("@ModuleName", _ModuleName));
        }

        /// <summary>All groups and items, by module and key.</summary>
        public static dtSYMenus[] DB_GetSorted()
        {
            return (dtSYMenus[])DataReader.MSSQL_DB_Get(typeof(dtSYMenus), "SELECT * FROM [SYMenus] ORDER BY ModuleName, MenuKey");
        }

        public static dtSYMenus[] DB_GetGroupsByModule(string _ModuleName)
        {
            return (dtSYMenus[])DataReader.MSSQL_DB_Get(typeof(dtSYMenus), "SELECT * FROM [SYMenus] WHERE ModuleName = @ModuleName AND IsGroup = 1 ORDER BY Orders, MenuKey",
                dtSYHelper.P("@ModuleName", _ModuleName));
        }

        /// <summary>The entries whose GroupKey is the given key.</summary>
        public static dtSYMenus[] DB_GetItemsByGroup(string _ModuleName, string _GroupKey)
        {
            return (dtSYMenus[])DataReader.MSSQL_DB_Get(typeof(dtSYMenus), "SELECT * FROM [SYMenus] WHERE ModuleName = @ModuleName AND GroupKey = @GroupKey ORDER BY Orders, MenuKey",
                dtSYHelper.P("@ModuleName", _ModuleName), dtSYHelper.P("@GroupKey", _GroupKey));
        }

        /// <summary>The visible groups of the module that the user group may see, with their captions in the language where translated (application and department do not narrow it).</summary>
        public static dtSYMenus[] DB_GetVisibleGroupByModuleForUser(string _ModuleName, string _GroupID, string _LangID, string _AppCode, string _DepID)
        {
            return (dtSYMenus[])DataReader.MSSQL_DB_Get(typeof(dtSYMenus), "SYMenus_GetVisibleForUser",
                dtSYHelper.P("@ModuleName", _ModuleName), dtSYHelper.P("@GroupKey", null), dtSYHelper.P("@GroupID", _GroupID), dtSYHelper.P("@LangID", _LangID));
        }

        /// <summary>The visible entries under the key that the user group may see (as above).</summary>
        public static dtSYMenus[] DB_GetVisibleItemsByGroupForUser(string _ModuleName, string _GroupKey, string _GroupID, string _LangID, string _AppCode, string _DepID)
        {
            return (dtSYMenus[])DataReader.MSSQL_DB_Get(typeof(dtSYMenus), "SYMenus_GetVisibleForUser",
                dtSYHelper.P("@ModuleName", _ModuleName), dtSYHelper.P("@GroupKey", _GroupKey), dtSYHelper.P("@GroupID", _GroupID), dtSYHelper.P("@LangID", _LangID));
        }

        /// <summary>
        /// True when the user group may see a menu item whose address's query string matches the
        /// pattern (LIKE, e.g. "FID=X&amp;%"), or, for a tab group, an item opening that tab group.
        /// The application code and form id do not narrow it.
        /// </summary>
        public static bool DB_GetAccess(string _GroupID, string _AppCode, string _TabGroup, string _FormID, string _Pattern)
        {
            return Convert.ToInt32(dtSYHelper.Scalar("SYMenus_GetAccess", dtSYHelper.P("@GroupID", _GroupID),
                dtSYHelper.P("@TabGroup", _TabGroup), dtSYHelper.P("@Pattern", _Pattern))) > 0;
        }

        /// <summary>
        /// Inserts or updates the entry. The values after the parent key (a string, three flags and two
        /// strings) have no known meaning and are stored as Param1, Flag1..Flag3, Param2, Param3.
        /// </summary>
        public static void DB_Update(string _ModuleName, string _MenuKey, string _MenuCaption, string _MenuToolTip, bool _IsGroup, bool _IsVisible,
            string _GroupKey, string _Param1, bool _Flag1, bool _Flag2, bool _Flag3, string _Param2, string _Param3, int _Orders, string _ToolTip)
        {
            DataReader.MSSQL_DB_Update("SYMenus_Update", dtSYHelper.P("@ModuleName", _ModuleName), dtSYHelper.P("@MenuKey", _MenuKey),
                dtSYHelper.P("@MenuCaption", _MenuCaption), dtSYHelper.P("@MenuToolTip", _MenuToolTip), dtSYHelper.P("@IsGroup", _IsGroup),
                dtSYHelper.P("@IsVisible", _IsVisible), dtSYHelper.P("@GroupKey", _GroupKey), dtSYHelper.P("@Param1", _Param1),
                dtSYHelper.P("@Flag1", _Flag1), dtSYHelper.P("@Flag2", _Flag2), dtSYHelper.P("@Flag3", _Flag3), dtSYHelper.P("@Param2", _Param2),
                dtSYHelper.P("@Param3", _Param3), dtSYHelper.P("@Orders", _Orders), dtSYHelper.P("@ToolTip", _ToolTip));
        }

        public static void DB_Remove(string _MenuKey, string _ModuleName)
        {
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYMenus] WHERE MenuKey = @MenuKey AND ModuleName = @ModuleName",
                dtSYHelper.P("@MenuKey", _MenuKey), dtSYHelper.P("@ModuleName", _ModuleName));
        }

        public static void DB_RemoveByModuleName(string _ModuleName)
        {
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYMenus] WHERE ModuleName = @ModuleName", dtSYHelper.P("@ModuleName", _ModuleName));
        }

        /// <summary>Copies the entry under a new key and caption; fails with the message "1" when the new key exists.</summary>
        public static void DB_CopyElement(string _MenuKey, string _ModuleName, string _MenuKeyNew, string _MenuCaptionNew)
        {
            DataReader.MSSQL_DB_Update("SYMenus_CopyElement", dtSYHelper.P("@MenuKey", _MenuKey), dtSYHelper.P("@ModuleName", _ModuleName),
                dtSYHelper.P("@MenuKeyNew", _MenuKeyNew), dtSYHelper.P("@MenuCaptionNew", _MenuCaptionNew));
        }
    }
}
