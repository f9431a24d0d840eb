/*
 * Maps rows describing filter entries to objects and wraps the stored procedures that read,
 * search, save and delete them. Each entry has form, user and parent keys, a name, a where text,
 * bracket flags, field, type, value, operator, order and a public flag. The DataRow constructor
 * fills the fields from a row. DB_Update sends all fourteen values to the save procedure and
 * returns a new object whose ID comes from the procedure's output. Lookups by user and form or by
 * user and parent return arrays through the same DataReader helper as DB_Get, and
 * DB_RemoveByParentID deletes by parent key.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Bramero.Base.Data;

namespace Bramero.Vision.Lib.Data
{
	public sealed class dtVS_DataSpy
	{
		/// <summary>
		/// The constructor reads identical literal column names rather than these constants, so a
		/// column rename must change both places.
		/// </summary>
		public const string FName_DataSpyID = "DataSpyID";
		public const string FName_FormID = "FormID";
		public const string FName_UserID = "UserID";
		public const string FName_ParentID = "ParentID";
		public const string FName_SpyName = "SpyName";
		public const string FName_OutputWhere = "OutputWhere";
		public const string FName_BrackedLeft = "BrackedLeft";
		public const string FName_BrackedRight = "BrackedRight";
		public const string FName_FilterField = "FilterField";
		public const string FName_FilterType = "FilterType";
		public const string FName_FilterValue = "FilterValue";
		public const string FName_FilterOperator = "FilterOperator";
		public const string FName_SpyOrder = "SpyOrder";
		public const string FName_IsPublic = "IsPublic";
		private string _DataSpyID;
		private string _FormID;
		private string _UserID;
		private string _ParentID;
		private string _SpyName;
		private string _OutputWhere;
		private bool _BrackedLeft;
		private bool _BrackedRight;
		private string _FilterField;
		private int _FilterType;
		private string _FilterValue;
		private string _FilterOperator;
		private int _SpyOrder;
		private bool _IsPublic;
	
		#region Constructors
		/// <summary>
		/// Copies every non-DBNull column into its field, leaving null, false or 0 otherwise.
		/// String columns are cast directly, so a column of another type throws
		/// InvalidCastException. BrackedLeft, BrackedRight and IsPublic go through bool.Parse on
		/// the column text, which accepts only True or False. FilterType and SpyOrder go through
		/// int.Parse, so text such as 2.5 would throw FormatException.
		/// </summary>
		public dtVS_DataSpy (DataRow Row)
		{
			if( Row["DataSpyID"]!=DBNull.Value )
				 this._DataSpyID = (string) Row["DataSpyID"];
			if( Row["FormID"]!=DBNull.Value )
				 this._FormID = (string) Row["FormID"];
			if( Row["UserID"]!=DBNull.Value )
				 this._UserID = (string) Row["UserID"];
			if( Row["ParentID"]!=DBNull.Value )
				 this._ParentID = (string) Row["ParentID"];
			if( Row["SpyName"]!=DBNull.Value )
				 this._SpyName = (string) Row["SpyName"];
			if( Row["OutputWhere"]!=DBNull.Value )
				 this._OutputWhere = (string) Row["OutputWhere"];
			if( Row["BrackedLeft"]!=DBNull.Value )
				this._BrackedLeft = bool.Parse( Row["BrackedLeft"].ToString() );
			if( Row["BrackedRight"]!=DBNull.Value )
				this._BrackedRight = bool.Parse( Row["BrackedRight"].ToString() );
			if( Row["FilterField"]!=DBNull.Value )
				 this._FilterField = (string) Row["FilterField"];
			if( Row["FilterType"]!=DBNull.Value )
				this._FilterType = int.Parse( Row["FilterType"].ToString() );
			if( Row["FilterValue"]!=DBNull.Value )
				 this._FilterValue = (string) Row["FilterValue"];
			if( Row["FilterOperator"]!=DBNull.Value )
				 this._FilterOperator = (string) Row["FilterOperator"];
			if( Row["SpyOrder"]!=DBNull.Value )
				this._SpyOrder = int.Parse( Row["SpyOrder"].ToString() );
			if( Row["IsPublic"]!=DBNull.Value )
				this._IsPublic = bool.Parse( Row["IsPublic"].ToString() );
		}

		public dtVS_DataSpy()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// The ID is held as a string, and the save, remove and lookup methods pass it as a string
		/// parameter.
		/// </summary>
		public  string F_DataSpyID
		{
			get{ return _DataSpyID; } 
			set{ _DataSpyID = value; } 
		}
		public  string F_FormID
		{
			get{ return _FormID; } 
			set{ _FormID = value; } 
		}
		public  string F_UserID
		{
			get{ return _UserID; } 
			set{ _UserID = value; } 
		}
		public  string F_ParentID
		{
			get{ return _ParentID; } 
			set{ _ParentID = value; } 
		}
		public  string F_SpyName
		{
			get{ return _SpyName; } 
			set{ _SpyName = value; } 
		}
		public  string F_OutputWhere
		{
			get{ return _OutputWhere; } 
			set{ _OutputWhere = value; } 
		}
		public  bool F_BrackedLeft
		{
			get{ return _BrackedLeft; } 
			set{ _BrackedLeft = value; } 
		}
		public  bool F_BrackedRight
		{
			get{ return _BrackedRight; } 
			set{ _BrackedRight = value; } 
		}
		public  string F_FilterField
		{
			get{ return _FilterField; } 
			set{ _FilterField = value; } 
		}
		public  int F_FilterType
		{
			get{ return _FilterType; } 
			set{ _FilterType = value; } 
		}
		public  string F_FilterValue
		{
			get{ return _FilterValue; } 
			set{ _FilterValue = value; } 
		}
		public  string F_FilterOperator
		{
			get{ return _FilterOperator; } 
			set{ _FilterOperator = value; } 
		}
		public  int F_SpyOrder
		{
			get{ return _SpyOrder; } 
			set{ _SpyOrder = value; } 
		}
		public  bool F_IsPublic
		{
			get{ return _IsPublic; } 
			set{ _IsPublic = value; } 
		}
		#endregion
		#region Data base access
		
		public static dtVS_DataSpy DB_Update( string _DataSpyID , string _FormID , string _UserID , string _ParentID , string _SpyName , string _OutputWhere , bool _BrackedLeft , bool _BrackedRight , string _FilterField , int _FilterType , string _FilterValue , string _FilterOperator , int _SpyOrder , bool _IsPublic)
		{
			// The ID goes out as an input-output string sized at 50 so the procedure can hand back
			// the key it stored. Every other string becomes DBNull.Value when null so the
			// procedure receives SQL NULL. The bool and int values are always sent as they are.
			SqlParameter[] Params = new SqlParameter[]
			{
	    		new SqlParameter( "@_DataSpyID", _DataSpyID ) {Direction = ParameterDirection.InputOutput,DbType = DbType.String,Size=50},
    			new SqlParameter( "@_FormID", _FormID==null ? (object)System.DBNull.Value : _FormID),
    			new SqlParameter( "@_UserID", _UserID==null ? (object)System.DBNull.Value : _UserID),
    			new SqlParameter( "@_ParentID", _ParentID==null ? (object)System.DBNull.Value : _ParentID),
    			new SqlParameter( "@_SpyName", _SpyName==null ? (object)System.DBNull.Value : _SpyName),
    			new SqlParameter( "@_OutputWhere", _OutputWhere==null ? (object)System.DBNull.Value : _OutputWhere),
    			new SqlParameter( "@_BrackedLeft", _BrackedLeft),
    			new SqlParameter( "@_BrackedRight", _BrackedRight),
    			new SqlParameter( "@_FilterField", _FilterField==null ? (object)System.DBNull.Value : _FilterField),
    			new SqlParameter( "@_FilterType", _FilterType),
    			new SqlParameter( "@_FilterValue", _FilterValue==null ? (object)System.DBNull.Value : _FilterValue),
    			new SqlParameter( "@_FilterOperator", _FilterOperator==null ? (object)System.DBNull.Value : _FilterOperator),
    			new SqlParameter( "@_SpyOrder", _SpyOrder),
    			new SqlParameter( "@_IsPublic", _IsPublic)
			};

			SqlParameterCollection RetValue = DataReader.MSSQL_DB_Update("VS_DataSpy_DB_Update",Params);

			dtVS_DataSpy _dtVS_DataSpy = new dtVS_DataSpy();
			// Only the ID is read back from the procedure; the other properties are copied from
			// the arguments, so a change the procedure makes to them is not reflected here. A NULL
			// output ID makes this cast throw InvalidCastException.
			_dtVS_DataSpy.F_DataSpyID = (string) RetValue["@_DataSpyID"].Value;
			_dtVS_DataSpy.F_FormID = _FormID;
			_dtVS_DataSpy.F_UserID = _UserID;
			_dtVS_DataSpy.F_ParentID = _ParentID;
			_dtVS_DataSpy.F_SpyName = _SpyName;
			_dtVS_DataSpy.F_OutputWhere = _OutputWhere;
			_dtVS_DataSpy.F_BrackedLeft = _BrackedLeft;
			_dtVS_DataSpy.F_BrackedRight = _BrackedRight;
			_dtVS_DataSpy.F_FilterField = _FilterField;
			_dtVS_DataSpy.F_FilterType = _FilterType;
			_dtVS_DataSpy.F_FilterValue = _FilterValue;
			_dtVS_DataSpy.F_FilterOperator = _FilterOperator;
			_dtVS_DataSpy.F_SpyOrder = _SpyOrder;
			_dtVS_DataSpy.F_IsPublic = _IsPublic;
			
			return _dtVS_DataSpy;
		}

		/// <summary>
		/// Saves the current property values and returns a new object. This instance, including its
		/// F_DataSpyID, is left unchanged, so read the ID from the returned object after a save.
		/// </summary>
		public  dtVS_DataSpy DB_Update()
		{
			return DB_Update( this.F_DataSpyID , this.F_FormID , this.F_UserID , this.F_ParentID , this.F_SpyName , this.F_OutputWhere , this.F_BrackedLeft , this.F_BrackedRight , this.F_FilterField , this.F_FilterType , this.F_FilterValue , this.F_FilterOperator , this.F_SpyOrder , this.F_IsPublic ) ;
		}
		public static void DB_Remove(string _DataSpyID )
		{
			DataReader.MSSQL_DB_Remove("VS_DataSpy_DB_Remove",new SqlParameter( "@_DataSpyID", _DataSpyID ) );
		} 
		public static dtVS_DataSpy DB_GetByID(string _DataSpyID )
		{
			return (dtVS_DataSpy) DataReader.MSSQL_DB_GetRow(typeof( dtVS_DataSpy ) , "VS_DataSpy_DB_GetByID" ,new SqlParameter( "@_DataSpyID", _DataSpyID ) );
		}
		public static dtVS_DataSpy[] DB_Get()
		{
			return (dtVS_DataSpy[]) DataReader.MSSQL_DB_Get( typeof( dtVS_DataSpy ) , "VS_DataSpy_DB_Get" );
		}
		/// <summary>
		/// Sends all fourteen values as search parameters. Null strings are passed as plain null
		/// rather than being mapped to DBNull.Value as in DB_Update. The bool and int arguments
		/// always carry a value, at least false or 0.
		/// </summary>
		public static dtVS_DataSpy[] DB_Search(string _DataSpyID , string _FormID , string _UserID , string _ParentID , string _SpyName , string _OutputWhere , bool _BrackedLeft , bool _BrackedRight , string _FilterField , int _FilterType , string _FilterValue , string _FilterOperator , int _SpyOrder , bool _IsPublic)
		{
			SqlParameter[] 	Params = new SqlParameter[14]{new SqlParameter( "@_DataSpyID", _DataSpyID ), new SqlParameter( "@_FormID", _FormID ), new SqlParameter( "@_UserID", _UserID ), new SqlParameter( "@_ParentID", _ParentID ), new SqlParameter( "@_SpyName", _SpyName ), new SqlParameter( "@_OutputWhere", _OutputWhere ), new SqlParameter( "@_BrackedLeft", _BrackedLeft ), new SqlParameter( "@_BrackedRight", _BrackedRight ), new SqlParameter( "@_FilterField", _FilterField ), new SqlParameter( "@_FilterType", _FilterType ), new SqlParameter( "@_FilterValue", _FilterValue ), new SqlParameter( "@_FilterOperator", _FilterOperator ), new SqlParameter( "@_SpyOrder", _SpyOrder ), new SqlParameter( "@_IsPublic", _IsPublic )};
			return (dtVS_DataSpy[]) DataReader.MSSQL_DB_Get(  typeof( dtVS_DataSpy ) , "VS_DataSpy_DB_Search" , Params );
		}

		/// <summary>
		/// The form ID comes first and the user ID second, although the method name puts the user
		/// first.
		/// </summary>
		public static dtVS_DataSpy[] DB_GetByUserIDAndFormID(string _FormID , string _UserID )
		{
			return (dtVS_DataSpy[]) DataReader.MSSQL_DB_Get( typeof( dtVS_DataSpy ) , "VS_DataSpy_DB_GetByUserIDAndFormID" , new SqlParameter( "@_FormID", _FormID ) ,new SqlParameter( "@_UserID", _UserID ) );
		}

		/// <summary>
		/// The parent ID comes first and the user ID second, although the method name puts the user
		/// first.
		/// </summary>
		public static dtVS_DataSpy[] DB_GetByUserIDAndParentID(string _ParentID , string _UserID )
		{
			return (dtVS_DataSpy[]) DataReader.MSSQL_DB_Get( typeof( dtVS_DataSpy ) , "VS_DataSpy_DB_GetByUserIDAndParentID" , new SqlParameter( "@_ParentID", _ParentID ) ,new SqlParameter( "@_UserID", _UserID ) );
		}

		/// <summary>
		/// Removes rows by parent key rather than by DataSpyID, as DB_Remove does.
		/// </summary>
		public static void DB_RemoveByParentID(string _ParentID )
		{
			DataReader.MSSQL_DB_Remove("VS_DataSpy_DB_RemoveByParentID",new SqlParameter( "@_ParentID", _ParentID ) );
		} 

		#endregion
	} //class
}
