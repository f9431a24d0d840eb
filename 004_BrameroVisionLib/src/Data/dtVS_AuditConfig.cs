/*
 * Maps audit configuration rows, keyed by table name and field name, to objects and wraps the
 * stored procedures that read, search, save and delete them. Reads go through the DataReader
 * helpers, which get this type and have their result cast to one object or an array. Saving goes
 * through DB_Update, which builds a new object from what the procedure returns, so the instance
 * overload leaves the object it is called on unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Bramero.Base.Data;

namespace Bramero.Vision.Lib.Data
{
	public sealed class dtVS_AuditConfig
	{
		/// <summary>
		/// The constructor reads these same column names as literals rather than through the
		/// constants, so renaming a constant alone changes nothing it reads.
		/// </summary>
		public const string FName_TableName = "TableName";
		public const string FName_FieldName = "FieldName";
		public const string FName_EnableAudit = "EnableAudit";
		private string _TableName;
		private string _FieldName;
		private bool _EnableAudit;
	
		#region Constructors
		/// <summary>
		/// Each column is copied only when it is not DBNull; otherwise the field keeps its default
		/// of null or false. A missing column makes the indexer throw ArgumentException. bool.Parse
		/// accepts only True or False text, so a column delivering 1 or 0 as a number would throw
		/// FormatException.
		/// </summary>
		public dtVS_AuditConfig (DataRow Row)
		{
			if( Row["TableName"]!=DBNull.Value )
				 this._TableName = (string) Row["TableName"];
			if( Row["FieldName"]!=DBNull.Value )
				 this._FieldName = (string) Row["FieldName"];
			if( Row["EnableAudit"]!=DBNull.Value )
				this._EnableAudit = bool.Parse( Row["EnableAudit"].ToString() );
		}

		public dtVS_AuditConfig()
		{
		}
		#endregion

		#region Properties
		public  string F_TableName
		{
			get{ return _TableName; } 
			set{ _TableName = value; } 
		}
		public  string F_FieldName
		{
			get{ return _FieldName; } 
			set{ _FieldName = value; } 
		}
		public  bool F_EnableAudit
		{
			get{ return _EnableAudit; } 
			set{ _EnableAudit = value; } 
		}
		#endregion
		#region Data base access
		
		public static dtVS_AuditConfig DB_Update( string _TableName , string _FieldName , bool _EnableAudit)
		{
			// Both key names go out as input-output strings sized at 50 so the procedure can hand
			// back the names it stored. A NULL coming back would make the string casts below throw
			// InvalidCastException.
			SqlParameter[] Params = new SqlParameter[]
			{
	    		new SqlParameter( "@_FieldName", _FieldName ) {Direction = ParameterDirection.InputOutput,DbType = DbType.String,Size=50},
    			new SqlParameter( "@_TableName", _TableName ) {Direction = ParameterDirection.InputOutput,DbType = DbType.String,Size=50},
            		new SqlParameter("@_EnableAudit", _EnableAudit)
			};

			SqlParameterCollection RetValue = DataReader.MSSQL_DB_Update("VS_AuditConfig_DB_Update",Params);

			dtVS_AuditConfig _dtVS_AuditConfig = new dtVS_AuditConfig();
			_dtVS_AuditConfig.F_TableName = (string) RetValue["@_TableName"].Value;
			_dtVS_AuditConfig.F_FieldName = (string) RetValue["@_FieldName"].Value;
			// EnableAudit is not an output parameter, so the caller's value is echoed back
			// unchanged.
			_dtVS_AuditConfig.F_EnableAudit = _EnableAudit;
			
			return _dtVS_AuditConfig;
		}

		public  dtVS_AuditConfig DB_Update()
		{
			return DB_Update( this.F_TableName , this.F_FieldName , this.F_EnableAudit ) ;
		}
		/// <summary>
		/// Takes the field name first and the table name second, the reverse of DB_Update's order.
		/// </summary>
		public static void DB_Remove(string _FieldName , string _TableName )
		{
			DataReader.MSSQL_DB_Remove("VS_AuditConfig_DB_Remove",new SqlParameter( "@_FieldName", _FieldName ) ,new SqlParameter( "@_TableName", _TableName ) );
		} 
		public static dtVS_AuditConfig DB_GetByID(string _FieldName , string _TableName )
		{
			return (dtVS_AuditConfig) DataReader.MSSQL_DB_GetRow(typeof( dtVS_AuditConfig ) , "VS_AuditConfig_DB_GetByID" ,new SqlParameter( "@_FieldName", _FieldName ) ,new SqlParameter( "@_TableName", _TableName ) );
		}
		public static dtVS_AuditConfig[] DB_Get()
		{
			return (dtVS_AuditConfig[]) DataReader.MSSQL_DB_Get( typeof( dtVS_AuditConfig ) , "VS_AuditConfig_DB_Get" );
		}
		public static dtVS_AuditConfig[] DB_Search(string _TableName , string _FieldName , bool _EnableAudit)
		{
			SqlParameter[] 	Params = new SqlParameter[3]{new SqlParameter( "@_TableName", _TableName ), new SqlParameter( "@_FieldName", _FieldName ), new SqlParameter( "@_EnableAudit", _EnableAudit )};
			return (dtVS_AuditConfig[]) DataReader.MSSQL_DB_Get(  typeof( dtVS_AuditConfig ) , "VS_AuditConfig_DB_Search" , Params );
		}

		public static void DB_RemoveByTableName(string _TableName )
		{
			DataReader.MSSQL_DB_Remove("VS_AuditConfig_DB_RemoveByTableName",new SqlParameter( "@_TableName", _TableName ) );
		} 

		public static dtVS_AuditConfig[] DB_GetEnableByTableName(string _TableName )
		{
			return (dtVS_AuditConfig[]) DataReader.MSSQL_DB_Get( typeof( dtVS_AuditConfig ) , "VS_AuditConfig_DB_GetEnableByTableName" , new SqlParameter( "@_TableName", _TableName ) );
		}

		#endregion
	} //class
}
