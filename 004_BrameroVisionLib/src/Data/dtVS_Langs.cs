/*
 * Maps rows of the VS_Langs table to dtVS_Langs objects and routes save, delete and lookup calls
 * through DataReader. The row constructor fills fields from a DataRow. The static DB_ methods
 * build SqlParameter arrays for each call, and the instance DB_Update forwards its own properties
 * to the static save. LangID is the key and is sent as an input-output parameter.
 */
using System;
using System.Data;
using Bramero.Vision.Lib.Data;
using Bramero.Vision.Lib;
using System.Data.SqlClient;
using Bramero.Base.Data;

namespace Bramero.Vision.Lib.Data
{
  public sealed class dtVS_Langs
  {
    /// <summary>
    /// These are the same column names the row constructor reads as literals, so keep both in step
    /// if a column is renamed.
    /// </summary>
    public const string FName_LangID = "LangID";
    public const string FName_LangName = "LangName";
    
    public dtVS_Langs(DataRow Row)
    {
// A DBNull column leaves the field null. A present column that is not a string makes the cast
// throw InvalidCastException.
if (Row["LangID"] != System.DBNull.Value) _LangID = (System.String)Row["LangID"];
if (Row["LangName"] != System.DBNull.Value) _LangName = (System.String)Row["LangName"];
    }

    public dtVS_Langs()
    {
    }

    public static dtVS_Langs DB_Update(System.String _LangID, System.String _LangName)
    {
SqlParameter pLangID = new SqlParameter();
pLangID.ParameterName = "LangID";
pLangID.Value = _LangID;
// InputOutput makes the value left in this parameter after Save_VS_Langs runs become the returned
// F_LangID, rather than the argument itself.
pLangID.Direction = ParameterDirection.InputOutput;
pLangID.DbType = DbType.String;
pLangID.Size = 50;
SqlParameter[] sqlparams ={
pLangID,
new SqlParameter("LangName", (_LangName == null ? (object)DBNull.Value : _LangName))
};

SqlParameterCollection sqlpc = DataReader.MSSQL_DB_Update("Save_VS_Langs", sqlparams);
dtVS_Langs keyVS_Langs= new dtVS_Langs();
// Only the key is read back. LangName is copied from the argument, so the result shows what was
// sent, not what the table holds. A DBNull output makes this cast throw.
keyVS_Langs.F_LangID = (System.String)sqlpc["LangID"].Value;
keyVS_Langs.F_LangName = _LangName;
return keyVS_Langs;
    }
    
    public dtVS_Langs DB_Update()
    {
return DB_Update(this.F_LangID, this.F_LangName);
    }

    public static void DB_Remove(System.String _LangID)
    {
string sql = "DELETE FROM [VS_Langs] WHERE [LangID] = @LangID";

SqlParameter[] sqlparams ={
new SqlParameter("LangID", _LangID)
};
DataReader.MSSQL_DB_Remove(sql, sqlparams);
    }

    public static dtVS_Langs DB_GetByID(System.String _LangID)
    {
return (dtVS_Langs)DataReader.MSSQL_DB_GetRow(typeof(dtVS_Langs),"SELECT * FROM [VS_Langs] WHERE LangID = @LangID", new SqlParameter("LangID", _LangID));
    }

    public static dtVS_Langs[] DB_Get()
    {
return (dtVS_Langs[])DataReader.MSSQL_DB_Get(typeof(dtVS_Langs), "SELECT * FROM [VS_Langs]");
    }
    
    public static dtVS_Langs[] DB_Search(System.String _LangID, System.String _LangName)
    {
SqlParameter[] sqlparams ={
new SqlParameter("LangID", _LangID),
new SqlParameter("LangName", _LangName)
};
      
return (dtVS_Langs[])DataReader.MSSQL_DB_Get(typeof(dtVS_Langs), "SELECT * FROM [VS_Langs]", sqlparams);
    }
    
    private System.String _LangID;
    
    public System.String F_LangID
    {
        get{ return this._LangID; }
        set{ this._LangID = value; }
    }
    private System.String _LangName;
    
    public System.String F_LangName
    {
        get{ return this._LangName; }
        set{ this._LangName = value; }
    }
  }
}
