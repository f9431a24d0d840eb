/*
 * Reads, saves and deletes module records of the SYModules table, each read as a code and a
 * description from a DataRow. Saving goes through the SYModules_Update procedure.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Base.Data
{
    /// <summary>One record of the SYModules table: a menu (module) whose groups and items are in SYMenus.</summary>
    public sealed class dtSYModules
    {
        /// <summary>
        /// A NULL column leaves its property null.
        /// </summary>
        public dtSYModules(DataRow Row)
        {
            if (Row["ModuleCode"] != DBNull.Value) F_ModuleCode = Convert.ToString(Row["ModuleCode"]);
            if (Row["ModuleDesc"] != DBNull.Value) F_ModuleDesc = Convert.ToString(Row["ModuleDesc"]);
        }

        public dtSYModules()
        {
        }

        public string F_ModuleCode { get; set; }
        public string F_ModuleDesc { get; set; }

        /// <summary>
        /// Sorted by Orders, then ModuleCode. Orders is not read into the object, so that order
        /// shows only in the array's sequence.
        /// </summary>
        public static dtSYModules[] DB_Get()
        {
            return (dtSYModules[])DataReader.MSSQL_DB_Get(typeof(dtSYModules), "SELECT * FROM [SYModules] ORDER BY Orders, ModuleCode");
        }

        public static dtSYModules DB_GetByID(string _ModuleCode)
        {
            return (dtSYModules)DataReader.MSSQL_DB_GetRow(typeof(dtSYModules), "SELECT * FROM [SYModules] WHERE ModuleCode = @ModuleCode", dtSYHelper.P("@ModuleCode", _ModuleCode));
        }

        /// <summary>Inserts or updates the module. The two strings after the description have no known meaning (Param1, Param2).</summary>
        public static void DB_Update(string _ModuleCode, string _ModuleDesc, string _Param1, string _Param2, int _Orders)
        {
            DataReader.MSSQL_DB_Update("SYModules_Update", dtSYHelper.P("@ModuleCode", _ModuleCode), dtSYHelper.P("@ModuleDesc", _ModuleDesc),
                dtSYHelper.P("@Param1", _Param1), dtSYHelper.P("@Param2", _Param2), dtSYHelper.P("@Orders", _Orders));
        }

        public static void DB_Remove(string _ModuleCode)
        {
            // This statement touches SYModules only; dtSYMenus has its own DB_RemoveByModuleName
            // for SYMenus rows.
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYModules] WHERE ModuleCode = @ModuleCode", dtSYHelper.P("@ModuleCode", _ModuleCode));
        }
    }
}
