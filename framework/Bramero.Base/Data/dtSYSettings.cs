using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Base.Data
{
    /// <summary>
    /// The SYSettings table: one value per key (SettingKey), filed under a module such as "VISION".
    /// </summary>
    public sealed class dtSYSettings
    {
        /// <summary>The value stored under the key, or "" when there is none.</summary>
        public static string GetValue(string _Key)
        {
            return GetValue(_Key, "");
        }

        /// <summary>The value stored under the key, or _Default when there is none (or it is NULL).</summary>
        public static string GetValue(string _Key, string _Default)
        {
            object v = dtSYHelper.Scalar("SELECT SettingValue FROM [SYSettings] WHERE SettingKey = @SettingKey", dtSYHelper.P("@SettingKey", _Key));
            return v == null ? _Default : Convert.ToString(v);
        }

        /// <summary>As GetValue(key, default), counting only a row filed under the module.</summary>
        public static string GetValue(string _Key, string _Default, string _Module)
        {
            object v = dtSYHelper.Scalar("SELECT SettingValue FROM [SYSettings] WHERE SettingKey = @SettingKey AND ModuleName = @ModuleName",
                dtSYHelper.P("@SettingKey", _Key), dtSYHelper.P("@ModuleName", _Module));
            return v == null ? _Default : Convert.ToString(v);
        }

        /// <summary>Stores the value under the key; a new key is filed under no module.</summary>
        public static void SetValue(string _Key, string _Value)
        {
            SetValue(_Key, _Value, null);
        }

        /// <summary>Stores the value under the key, filed under the module (null keeps an existing row's module).</summary>
        public static void SetValue(string _Key, string _Value, string _Module)
        {
            DataReader.MSSQL_DB_Update("SYSettings_SetValue", dtSYHelper.P("@SettingKey", _Key), dtSYHelper.P("@SettingValue", _Value), dtSYHelper.P("@ModuleName", _Module));
        }

        /// <summary>Writes the whole row of the key. The callers' last five values have no known meaning and are stored as Param1..Param5.</summary>
        public static void DB_Update(string _Key, string _Module, string _Value, string _Description, int _Param1, string _Param2, string _Param3, int _Param4, bool _Param5)
        {
            DataReader.MSSQL_DB_Update("SYSettings_Update", dtSYHelper.P("@SettingKey", _Key), dtSYHelper.P("@ModuleName", _Module),
                dtSYHelper.P("@SettingValue", _Value), dtSYHelper.P("@Description", _Description), dtSYHelper.P("@Param1", _Param1),
                dtSYHelper.P("@Param2", _Param2), dtSYHelper.P("@Param3", _Param3), dtSYHelper.P("@Param4", _Param4), dtSYHelper.P("@Param5", _Param5));
        }
    }
}
