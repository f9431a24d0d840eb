/*
 * Maps rows of VS_Reporttables, which pair a TableName and a FieldName with a Description. The two
 * names together form the key for save, lookup and delete. Reads come back either as typed
 * dtVS_Reporttables arrays through MSSQL_DB_Get or, from DB_GetTables, as the raw DataTable.
 * Saving sends both key parts as input-output parameters and rebuilds the object from the returned
 * keys.
 */
using System;
using System.Data;
using Bramero.Vision.Lib.Data;
using Bramero.Vision.Lib;
using System.Data.SqlClient;
using Bramero.Base.Data;

namespace Bramero.Vision.Lib.Data
{
  public sealed class dtVS_Reporttables
  {
    public const string FName_TableName = "TableName";
    public const string FName_FieldName = "FieldName";
    public const string FName_Description = "Description";
    
    public dtVS_Reporttables(DataRow Row)
    {
// A DBNull column leaves the field null. A non-string value makes the cast throw
// InvalidCastException.
if (Row["TableName"] != System.DBNull.Value) _TableName = (System.String)Row["TableName"];
if (Row["FieldName"] != System.DBNull.Value) _FieldName = (System.String)Row["FieldName"];
if (Row["Description"] != System.DBNull.Value) _Description = (System.String)Row["Description"];
    }

    public dtVS_Reporttables()
    {
    }

    /// <summary>
    /// Returns every row as the DataTable from MSSQL_DBDT_Get with no mapping to dtVS_Reporttables,
    /// unlike DB_Get, which returns typed objects.
    /// </summary>
    public static DataTable DB_GetTables()
    {
DataTable dr = DataReader.MSSQL_DBDT_Get("SELECT * FROM VS_Reporttables");
return dr;
    }
    
    public static dtVS_Reporttables[] DB_GetByTableName(System.String _TableName)
    {
// Lists every field entry for one table. Rows with a NULL TableName never match the = comparison.
return (dtVS_Reporttables[])DataReader.MSSQL_DB_Get(typeof(dtVS_Reporttables),"SELECT * FROM [VS_Reporttables]  WHERE  [TableName] = @TableName", new SqlParameter("TableName", _TableName));
    }
    
    /// <summary>
    /// Both TableName and FieldName are InputOutput because they form the key, and both are read
    /// back after Save_VS_Reporttables runs. Description is echoed from the argument, with null
    /// sent as DBNull.
    /// </summary>
    public static dtVS_Reporttables DB_Update(System.String _TableName, System.String _FieldName, System.String _Description)
    {
SqlParameter pFieldName = new SqlParameter();
pFieldName.ParameterName = "FieldName";
pFieldName.Value = _FieldName;
pFieldName.Direction = ParameterDirection.InputOutput;
pFieldName.DbType = DbType.String;
pFieldName.Size = 50;
SqlParameter pTableName = new SqlParameter();
pTableName.ParameterName = "TableName";
pTableName.Value = _TableName;
pTableName.Direction = ParameterDirection.InputOutput;
pTableName.DbType = DbType.String;
pTableName.Size = 50;
SqlParameter[] sqlparams ={
pFieldName,
pTableName,
new SqlParameter("Description", (_Description == null ? (object)DBNull.Value : _Description))
};

SqlParameterCollection sqlpc = DataReader.MSSQL_DB_Update("Save_VS_Reporttables", sqlparams);
dtVS_Reporttables keyVS_Reporttables= new dtVS_Reporttables();
keyVS_Reporttables.F_TableName = (System.String)sqlpc["TableName"].Value;
keyVS_Reporttables.F_FieldName = (System.String)sqlpc["FieldName"].Value;
keyVS_Reporttables.F_Description = _Description;
return keyVS_Reporttables;
    }
    
    public dtVS_Reporttables DB_Update()
    {
return DB_Update(this.F_TableName, this.F_FieldName, this.F_Description);
    }

    /// <summary>
    /// The argument order here is FieldName then TableName, the reverse of DB_Update. Swapping them
    /// in a positional call targets a different row or none at all.
    /// </summary>
    public static void DB_Remove(System.String _FieldName, System.String _TableName)
    {
string sql = "DELETE FROM [VS_Reporttables] WHERE [FieldName] = @FieldName AND [TableName] = @TableName";

SqlParameter[] sqlparams ={
new SqlParameter("FieldName", _FieldName),
new SqlParameter("TableName", _TableName)
};
DataReader.MSSQL_DB_Remove(sql, sqlparams);
    }

    public static dtVS_Reporttables DB_GetByID(System.String _FieldName, System.String _TableName)
    {
// This uses the same FieldName-first order as DB_Remove, and both key columns must match for a row
// to be returned.
return (dtVS_Reporttables)DataReader.MSSQL_DB_GetRow(typeof(dtVS_Reporttables),"SELECT * FROM VS_Reporttables WHERE FieldName = @FieldName AND TableName = @TableName", new SqlParameter("FieldName", _FieldName), new SqlParameter("TableName", _TableName));
    }

    public static dtVS_Reporttables[] DB_Get()
    {
return (dtVS_Reporttables[])DataReader.MSSQL_DB_Get(typeof(dtVS_Reporttables), "SELECT * FROM [VS_Reporttables]");
    }
    
    public static dtVS_Reporttables[] DB_Search(System.String _TableName, System.String _FieldName, System.String _Description)
    {
SqlParameter[] sqlparams ={
new SqlParameter("TableName", _TableName),
new SqlParameter("FieldName", _FieldName),
new SqlParameter("Description", _Description)
};
      
return (dtVS_Reporttables[])DataReader.MSSQL_DB_Get(typeof(dtVS_Reporttables), "SELECT * FROM [VS_Reporttables]", sqlparams);
    }
    
    private System.String _TableName;
    
    public System.String F_TableName
    {
        get{ return this._TableName; }
        set{ this._TableName = value; }
    }
    private System.String _FieldName;
    
    public System.String F_FieldName
    {
        get{ return this._FieldName; }
        set{ this._FieldName = value; }
    }
    private System.String _Description;
    
    public System.String F_Description
    {
        get{ return this._Description; }
        set{ this._Description = value; }
    }
  }
}
