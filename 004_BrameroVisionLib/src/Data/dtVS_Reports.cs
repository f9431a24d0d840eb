/*
 * Maps rows of the VS_Reports table, which hold a report's name, its SELECT, FROM, WHERE and ORDER
 * BY text, an owner UserID and an IsPublic flag. The row constructor reads a DataRow into fields.
 * The static methods send parameter arrays through DataReader to save, delete or fetch rows, and
 * the instance DB_Update forwards the object's properties to the static save. ReportID is the key
 * and travels as an input-output parameter, so the saved object carries whatever ID comes back
 * from Save_VS_Reports. DB_GetByUserID narrows reads to one owner.
 */
using System;
using System.Data;
using Bramero.Vision.Lib.Data;
using Bramero.Vision.Lib;
using System.Data.SqlClient;
using Bramero.Base.Data;

namespace Bramero.Vision.Lib.Data
{
  public sealed class dtVS_Reports
  {
    /// <summary>
    /// These names match the literals used in the row constructor, so a renamed column must change
    /// in both places.
    /// </summary>
    public const string FName_ReportID = "ReportID";
    public const string FName_ReportName = "ReportName";
    public const string FName_SQLSelect = "SQLSelect";
    public const string FName_SQLFrom = "SQLFrom";
    public const string FName_SQLWhere = "SQLWhere";
    public const string FName_SQLOrderBy = "SQLOrderBy";
    public const string FName_UserID = "UserID";
    public const string FName_IsPublic = "IsPublic";
    
    public dtVS_Reports(DataRow Row)
    {
if (Row["ReportID"] != System.DBNull.Value) _ReportID = (System.String)Row["ReportID"];
if (Row["ReportName"] != System.DBNull.Value) _ReportName = (System.String)Row["ReportName"];
if (Row["SQLSelect"] != System.DBNull.Value) _SQLSelect = (System.String)Row["SQLSelect"];
if (Row["SQLFrom"] != System.DBNull.Value) _SQLFrom = (System.String)Row["SQLFrom"];
if (Row["SQLWhere"] != System.DBNull.Value) _SQLWhere = (System.String)Row["SQLWhere"];
if (Row["SQLOrderBy"] != System.DBNull.Value) _SQLOrderBy = (System.String)Row["SQLOrderBy"];
if (Row["UserID"] != System.DBNull.Value) _UserID = (System.String)Row["UserID"];
// IsPublic is parsed from text: a bool column yields "True" or "False", which bool.Parse accepts,
// but a value such as "1" throws FormatException. A DBNull column leaves the field false.
if (Row["IsPublic"] != System.DBNull.Value) _IsPublic = bool.Parse(Row["IsPublic"].ToString());
    }

    public dtVS_Reports()
    {
    }

    /// <summary>
    /// Saves all eight columns through Save_VS_Reports. Null string arguments become DBNull, so the
    /// column is sent as NULL. IsPublic is a non-nullable bool and is always sent as a value. The
    /// key is set as given, without that null mapping.
    /// </summary>
    public static dtVS_Reports DB_Update(System.String _ReportID, System.String _ReportName, System.String _SQLSelect, System.String _SQLFrom, System.String _SQLWhere, System.String _SQLOrderBy, System.String _UserID, System.Boolean _IsPublic)
    {
SqlParameter pReportID = new SqlParameter();
pReportID.ParameterName = "ReportID";
pReportID.Value = _ReportID;
// InputOutput with Size 50 lets the save call hand back the report's key in this same parameter,
// and the returned object uses that value.
pReportID.Direction = ParameterDirection.InputOutput;
pReportID.DbType = DbType.String;
pReportID.Size = 50;
SqlParameter[] sqlparams ={
pReportID,
new SqlParameter("ReportName", (_ReportName == null ? (object)DBNull.Value : _ReportName)),
new SqlParameter("SQLSelect", (_SQLSelect == null ? (object)DBNull.Value : _SQLSelect)),
new SqlParameter("SQLFrom", (_SQLFrom == null ? (object)DBNull.Value : _SQLFrom)),
new SqlParameter("SQLWhere", (_SQLWhere == null ? (object)DBNull.Value : _SQLWhere)),
new SqlParameter("SQLOrderBy", (_SQLOrderBy == null ? (object)DBNull.Value : _SQLOrderBy)),
new SqlParameter("UserID", (_UserID == null ? (object)DBNull.Value : _UserID)),
new SqlParameter("IsPublic", _IsPublic)
};

SqlParameterCollection sqlpc = DataReader.MSSQL_DB_Update("Save_VS_Reports", sqlparams);
dtVS_Reports keyVS_Reports= new dtVS_Reports();
// Only ReportID is read back from the call. All other fields are echoed from the arguments, so
// defaults or edits made by the save are not seen here. A DBNull output makes the string cast
// throw.
keyVS_Reports.F_ReportID = (System.String)sqlpc["ReportID"].Value;
keyVS_Reports.F_ReportName = _ReportName;
keyVS_Reports.F_SQLSelect = _SQLSelect;
keyVS_Reports.F_SQLFrom = _SQLFrom;
keyVS_Reports.F_SQLWhere = _SQLWhere;
keyVS_Reports.F_SQLOrderBy = _SQLOrderBy;
keyVS_Reports.F_UserID = _UserID;
keyVS_Reports.F_IsPublic = _IsPublic;
return keyVS_Reports;
    }
    
    /// <summary>
    /// This overload does not change the current object. It returns a new one, so callers need the
    /// returned copy to see the key after saving.
    /// </summary>
    public dtVS_Reports DB_Update()
    {
return DB_Update(this.F_ReportID, this.F_ReportName, this.F_SQLSelect, this.F_SQLFrom, this.F_SQLWhere, this.F_SQLOrderBy, this.F_UserID, this.F_IsPublic);
    }

    public static void DB_Remove(System.String _ReportID)
    {
string sql = "DELETE FROM [VS_Reports] WHERE [ReportID] = @ReportID";

SqlParameter[] sqlparams ={
new SqlParameter("ReportID", _ReportID)
};
DataReader.MSSQL_DB_Remove(sql, sqlparams);
    }

    public static dtVS_Reports DB_GetByID(System.String _ReportID)
    {
return (dtVS_Reports)DataReader.MSSQL_DB_GetRow(typeof(dtVS_Reports),"SELECT * FROM VS_Reports WHERE ReportID = @ReportID", new SqlParameter("ReportID", _ReportID));
    }

    public static dtVS_Reports[] DB_Get()
    {
return (dtVS_Reports[])DataReader.MSSQL_DB_Get(typeof(dtVS_Reports), "SELECT * FROM [VS_Reports]");
    }
    
    public static dtVS_Reports[] DB_Search(System.String _ReportID, System.String _ReportName, System.String _SQLSelect, System.String _SQLFrom, System.String _SQLWhere, System.String _SQLOrderBy, System.String _UserID, System.Boolean _IsPublic)
    {
SqlParameter[] sqlparams ={
new SqlParameter("ReportID", _ReportID),
new SqlParameter("ReportName", _ReportName),
new SqlParameter("SQLSelect", _SQLSelect),
new SqlParameter("SQLFrom", _SQLFrom),
new SqlParameter("SQLWhere", _SQLWhere),
new SqlParameter("SQLOrderBy", _SQLOrderBy),
new SqlParameter("UserID", _UserID),
new SqlParameter("IsPublic", _IsPublic)
};
      
return (dtVS_Reports[])DataReader.MSSQL_DB_Get(typeof(dtVS_Reports), "SELECT * FROM [VS_Reports]", sqlparams);
    }
    
    /// <summary>
    /// Returns every report whose UserID equals the argument. Rows with a NULL UserID are never
    /// returned, because SQL = does not match NULL.
    /// </summary>
    public static dtVS_Reports[] DB_GetByUserID(System.String _UserID)
    {
return (dtVS_Reports[])DataReader.MSSQL_DB_Get(typeof(dtVS_Reports),"SELECT * FROM [VS_Reports]  WHERE  [UserID] = @UserID", new SqlParameter("UserID", _UserID));
    }
    
    private System.String _ReportID;
    
    public System.String F_ReportID
    {
        get{ return this._ReportID; }
        set{ this._ReportID = value; }
    }
    private System.String _ReportName;
    
    public System.String F_ReportName
    {
        get{ return this._ReportName; }
        set{ this._ReportName = value; }
    }
    private System.String _SQLSelect;
    
    public System.String F_SQLSelect
    {
        get{ return this._SQLSelect; }
        set{ this._SQLSelect = value; }
    }
    private System.String _SQLFrom;
    
    public System.String F_SQLFrom
    {
        get{ return this._SQLFrom; }
        set{ this._SQLFrom = value; }
    }
    private System.String _SQLWhere;
    
    public System.String F_SQLWhere
    {
        get{ return this._SQLWhere; }
        set{ this._SQLWhere = value; }
    }
    private System.String _SQLOrderBy;
    
    public System.String F_SQLOrderBy
    {
        get{ return this._SQLOrderBy; }
        set{ this._SQLOrderBy = value; }
    }
    private System.String _UserID;
    
    public System.String F_UserID
    {
        get{ return this._UserID; }
        set{ this._UserID = value; }
    }
    /// <summary>
    /// Stays false both for a new object and for a row whose IsPublic is DBNull, so false can mean
    /// either a stored false or a missing value.
    /// </summary>
    private System.Boolean _IsPublic;
    
    public System.Boolean F_IsPublic
    {
        get{ return this._IsPublic; }
        set{ this._IsPublic = value; }
    }
  }
}
