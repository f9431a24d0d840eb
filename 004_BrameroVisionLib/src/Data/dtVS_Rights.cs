/*
 * Maps rows of VS_Rights, which store per-user settings for a form field under a condition,
 * together with Rights text and four string flags. UserID, FormID, FieldID and Cond form a
 * four-part key. That key is sent as input-output parameters on save and must all match for
 * DB_GetByID and DB_Remove. Broader deletes by form, or by form, field and condition, remove rows
 * across every user. A short DB_Update overload fills in an empty Cond and null flags before
 * calling the full save.
 */
using System;
using System.Data;
using Bramero.Vision.Lib.Data;
using Bramero.Vision.Lib;
using System.Data.SqlClient;
using Bramero.Base.Data;

namespace Bramero.Vision.Lib.Data
{
  public sealed class dtVS_Rights
  {
    /// <summary>
    /// These names match the literals read in the row constructor, so keep both in step when a
    /// column changes.
    /// </summary>
    public const string FName_UserID = "UserID";
    public const string FName_FormID = "FormID";
    public const string FName_FieldID = "FieldID";
    public const string FName_Rights = "Rights";
    public const string FName_Cond = "Cond";
    public const string FName_rReadOnly = "rReadOnly";
    public const string FName_rVisible = "rVisible";
    public const string FName_rRequire = "rRequire";
    public const string FName_rVisibleCol = "rVisibleCol";
    
    public dtVS_Rights(DataRow Row)
    {
// Each DBNull column leaves its field null. A non-string value makes the cast throw
// InvalidCastException.
if (Row["UserID"] != System.DBNull.Value) _UserID = (System.String)Row["UserID"];
if (Row["FormID"] != System.DBNull.Value) _FormID = (System.String)Row["FormID"];
if (Row["FieldID"] != System.DBNull.Value) _FieldID = (System.String)Row["FieldID"];
if (Row["Rights"] != System.DBNull.Value) _Rights = (System.String)Row["Rights"];
if (Row["Cond"] != System.DBNull.Value) _Cond = (System.String)Row["Cond"];
if (Row["rReadOnly"] != System.DBNull.Value) _rReadOnly = (System.String)Row["rReadOnly"];
if (Row["rVisible"] != System.DBNull.Value) _rVisible = (System.String)Row["rVisible"];
if (Row["rRequire"] != System.DBNull.Value) _rRequire = (System.String)Row["rRequire"];
if (Row["rVisibleCol"] != System.DBNull.Value) _rVisibleCol = (System.String)Row["rVisibleCol"];
    }

    public dtVS_Rights()
    {
    }

    public static dtVS_Rights DB_Update(System.String _UserID, System.String _FormID, System.String _FieldID, System.String _Rights)
    {
// Cond is String.Empty, not null, so the row is keyed with an empty condition rather than NULL.
// The four flag columns are sent as DBNull. For example, DB_Update("u", "f", "x", "RW") saves the
// key (UserID u, FormID f, FieldID x, Cond "") with no flags set.
return DB_Update(_UserID, _FormID, _FieldID, _Rights, String.Empty, null, null, null, null);
    }
    
    public static dtVS_Rights[] DB_GetByObjectIDForUser(System.String _UserID, System.String _ObjectID)
    {
SqlParameter[] sqlparams ={
new SqlParameter("UserID", _UserID),
new SqlParameter("ObjectID", _ObjectID)
};
      
// The command text is the name dbo.[Get_VS_Rights_By_Object_ID_For_User], not a SELECT, and UserID
// and ObjectID are its only parameters.
return (dtVS_Rights[])DataReader.MSSQL_DB_Get(typeof(dtVS_Rights), "dbo.[Get_VS_Rights_By_Object_ID_For_User]", sqlparams);
    }
    
    public static void DB_RemoveByFormID(System.String _FormID)
    {
// Deletes every rights row for the form, across all users, fields and conditions.
string sql = "DELETE FROM [VS_Rights] WHERE [FormID] = @FormID";

SqlParameter[] sqlparams ={
new SqlParameter("FormID", _FormID)
};
DataReader.MSSQL_DB_Remove(sql, sqlparams);
    }

    public static void DB_RemoveByControlID(System.String _FormID, System.String _FieldID, System.String _Cond)
    {
// Deletes the entry for this form, field and condition for every user at once. Rows with a NULL
// Cond never match the = comparison, while rows saved through the four-argument DB_Update have an
// empty Cond and match when an empty string is passed.
string sql = "DELETE FROM [VS_Rights] WHERE [FormID] = @FormID AND [FieldID] = @FieldID AND [Cond] = @Cond";

SqlParameter[] sqlparams ={
new SqlParameter("FormID", _FormID),
new SqlParameter("FieldID", _FieldID),
new SqlParameter("Cond", _Cond)
};
DataReader.MSSQL_DB_Remove(sql, sqlparams);
    }

    public static dtVS_Rights DB_GetByID(System.String _Cond, System.String _FieldID, System.String _FormID, System.String _UserID)
    {
// The argument order is Cond, FieldID, FormID, UserID, the reverse of DB_Update's key order, so
// positional calls must follow this signature.
return (dtVS_Rights)DataReader.MSSQL_DB_GetRow(typeof(dtVS_Rights),"SELECT * FROM VS_Rights WHERE Cond = @Cond AND FieldID = @FieldID AND FormID = @FormID AND UserID = @UserID", new SqlParameter("Cond", _Cond), new SqlParameter("FieldID", _FieldID), new SqlParameter("FormID", _FormID), new SqlParameter("UserID", _UserID));
    }

    public static dtVS_Rights[] DB_Get()
    {
return (dtVS_Rights[])DataReader.MSSQL_DB_Get(typeof(dtVS_Rights), "SELECT * FROM [VS_Rights]");
    }
    
    public static dtVS_Rights[] DB_Search(System.String _UserID, System.String _FormID, System.String _FieldID, System.String _Rights, System.String _Cond, System.String _rReadOnly, System.String _rVisible, System.String _rRequire, System.String _rVisibleCol)
    {
SqlParameter[] sqlparams ={
new SqlParameter("UserID", _UserID),
new SqlParameter("FormID", _FormID),
new SqlParameter("FieldID", _FieldID),
new SqlParameter("Rights", _Rights),
new SqlParameter("Cond", _Cond),
new SqlParameter("rReadOnly", _rReadOnly),
new SqlParameter("rVisible", _rVisible),
new SqlParameter("rVisibleCol", _rVisibleCol),
new SqlParameter("rRequire", _rRequire)
};
      
return (dtVS_Rights[])DataReader.MSSQL_DB_Get(typeof(dtVS_Rights), "SELECT * FROM [VS_Rights]", sqlparams);
    }
    
    /// <summary>
    /// All four key parts are InputOutput and are read back after Save_VS_Rights runs. They are set
    /// as given, without the null-to-DBNull mapping that Rights and the four flags get.
    /// </summary>
    public static dtVS_Rights DB_Update(System.String _UserID, System.String _FormID, System.String _FieldID, System.String _Rights, System.String _Cond, System.String _rReadOnly, System.String _rVisible, System.String _rRequire, System.String _rVisibleCol)
    {
SqlParameter pCond = new SqlParameter();
pCond.ParameterName = "Cond";
pCond.Value = _Cond;
pCond.Direction = ParameterDirection.InputOutput;
pCond.DbType = DbType.String;
pCond.Size = 50;
SqlParameter pFieldID = new SqlParameter();
pFieldID.ParameterName = "FieldID";
pFieldID.Value = _FieldID;
pFieldID.Direction = ParameterDirection.InputOutput;
pFieldID.DbType = DbType.String;
pFieldID.Size = 50;
SqlParameter pFormID = new SqlParameter();
pFormID.ParameterName = "FormID";
pFormID.Value = _FormID;
pFormID.Direction = ParameterDirection.InputOutput;
pFormID.DbType = DbType.String;
pFormID.Size = 50;
SqlParameter pUserID = new SqlParameter();
pUserID.ParameterName = "UserID";
pUserID.Value = _UserID;
pUserID.Direction = ParameterDirection.InputOutput;
pUserID.DbType = DbType.String;
pUserID.Size = 50;
SqlParameter[] sqlparams ={
pCond,
pFieldID,
pFormID,
pUserID,
new SqlParameter("Rights", (_Rights == null ? (object)DBNull.Value : _Rights)),
new SqlParameter("rReadOnly", (_rReadOnly == null ? (object)DBNull.Value : _rReadOnly)),
new SqlParameter("rVisible", (_rVisible == null ? (object)DBNull.Value : _rVisible)),
new SqlParameter("rVisibleCol", (_rVisibleCol == null ? (object)DBNull.Value : _rVisibleCol)),
new SqlParameter("rRequire", (_rRequire == null ? (object)DBNull.Value : _rRequire))
};

SqlParameterCollection sqlpc = DataReader.MSSQL_DB_Update("Save_VS_Rights", sqlparams);
dtVS_Rights keyVS_Rights= new dtVS_Rights();
// The key fields come from the output parameters, and every other field is echoed from the
// arguments. If any key output is DBNull, its string cast throws.
keyVS_Rights.F_UserID = (System.String)sqlpc["UserID"].Value;
keyVS_Rights.F_FormID = (System.String)sqlpc["FormID"].Value;
keyVS_Rights.F_FieldID = (System.String)sqlpc["FieldID"].Value;
keyVS_Rights.F_Rights = _Rights;
keyVS_Rights.F_Cond = (System.String)sqlpc["Cond"].Value;
keyVS_Rights.F_rReadOnly = _rReadOnly;
keyVS_Rights.F_rVisible = _rVisible;
keyVS_Rights.F_rVisibleCol = _rVisibleCol;
keyVS_Rights.F_rRequire = _rRequire;
return keyVS_Rights;
    }
    
    public dtVS_Rights DB_Update()
    {
// The arguments follow the signature order, with rRequire before rVisibleCol. The current object
// is not updated; the saved copy is returned.
return DB_Update(this.F_UserID, this.F_FormID, this.F_FieldID, this.F_Rights, this.F_Cond, this.F_rReadOnly, this.F_rVisible, this.F_rRequire, this.F_rVisibleCol);
    }

    public static void DB_Remove(System.String _Cond, System.String _FieldID, System.String _FormID, System.String _UserID)
    {
// All four key parts must match, so at most the single entry for one user, form, field and
// condition is removed.
string sql = "DELETE FROM [VS_Rights] WHERE [Cond] = @Cond AND [FieldID] = @FieldID AND [FormID] = @FormID AND [UserID] = @UserID";

SqlParameter[] sqlparams ={
new SqlParameter("Cond", _Cond),
new SqlParameter("FieldID", _FieldID),
new SqlParameter("FormID", _FormID),
new SqlParameter("UserID", _UserID)
};
DataReader.MSSQL_DB_Remove(sql, sqlparams);
    }

    private System.String _UserID;
    
    public System.String F_UserID
    {
        get{ return this._UserID; }
        set{ this._UserID = value; }
    }
    private System.String _FormID;
    
    public System.String F_FormID
    {
        get{ return this._FormID; }
        set{ this._FormID = value; }
    }
    private System.String _FieldID;
    
    public System.String F_FieldID
    {
        get{ return this._FieldID; }
        set{ this._FieldID = value; }
    }
    private System.String _Rights;
    
    public System.String F_Rights
    {
        get{ return this._Rights; }
        set{ this._Rights = value; }
    }
    private System.String _Cond;
    
    public System.String F_Cond
    {
        get{ return this._Cond; }
        set{ this._Cond = value; }
    }
    private System.String _rReadOnly;
    
    public System.String F_rReadOnly
    {
        get{ return this._rReadOnly; }
        set{ this._rReadOnly = value; }
    }
    private System.String _rVisible;
    
    public System.String F_rVisible
    {
        get{ return this._rVisible; }
        set{ this._rVisible = value; }
    }
    private System.String _rRequire;
    
    public System.String F_rRequire
    {
        get{ return this._rRequire; }
        set{ this._rRequire = value; }
    }
    private System.String _rVisibleCol;
    
    public System.String F_rVisibleCol
    {
        get{ return this._rVisibleCol; }
        set{ this._rVisibleCol = value; }
    }
  }
}
