/*
 * Maps form command records to objects and wraps the stored procedures that add, update, remove
 * and read them. Records are keyed by a single ID string, and other lookups go by FormID or by
 * FormID plus Code. DB_Add and DB_Update send every field, map null strings to DBNull and make the
 * ID an input-output parameter. They return a new object whose ID is read back from the procedure
 * and whose other fields are the arguments. The DataRow constructor converts a result row and
 * keeps defaults for DBNull columns.
 */
using System;
using Bramero.Base.Data;
using System.Data;
using System.Data.SqlClient;


namespace Bramero.Vision.Lib.Data
{
	//records=6
	public sealed class dtVS_FormCmd
	{
		private string mID;
		private string mFormID;
		private string mFieldID;
		private string mCode;
		private string mCommand;
		private string mDescription;
		#region Public Field Names
		
		/// <summary>
		/// Column names the DataRow constructor reads; they must match the result set's column
		/// names or the DataRow indexer throws.
		/// </summary>
		public const string FName_ID = "ID";
		
		public const string FName_FormID = "FormID";
		
		public const string FName_FieldID = "FieldID";
		
		public const string FName_Code = "Code";
		
		public const string FName_Command = "Command";
		
		public const string FName_Description = "Description";
		
		#endregion
		/// <summary>
		/// Every field is a string, so each non-null column is cast directly; a non-string column
		/// type would raise InvalidCastException.
		/// </summary>
		public dtVS_FormCmd(DataRow Row)
		{
			if(Row[FName_ID] != System.DBNull.Value){
				F_ID = (String)Row[FName_ID];
			}
			if(Row[FName_FormID] != System.DBNull.Value){
				F_FormID = (String)Row[FName_FormID];
			}
			if(Row[FName_FieldID] != System.DBNull.Value){
				F_FieldID = (String)Row[FName_FieldID];
			}
			if(Row[FName_Code] != System.DBNull.Value){
				F_Code = (String)Row[FName_Code];
			}
			if(Row[FName_Command] != System.DBNull.Value){
				F_Command = (String)Row[FName_Command];
			}
			if(Row[FName_Description] != System.DBNull.Value){
				F_Description = (String)Row[FName_Description];
			}
		}
		
		public dtVS_FormCmd()
		{
		}

		/// <summary>
		/// Returns every command for one form as an array.
		/// </summary>
		public static dtVS_FormCmd[] DB_GetByFormID(String _FormID)
		{
			SqlParameter[] Attrs=new SqlParameter[]{
				new SqlParameter("@PFormID",_FormID)
			};
			

			return (dtVS_FormCmd[])DataReader.MSSQL_DB_Get(typeof(dtVS_FormCmd),"dbo.VS_FormCmdGetByFormID",Attrs);
		}

		/// <summary>
		/// Looks up one command by form and code, returning a single object rather than an array.
		/// </summary>
		public static dtVS_FormCmd DB_GetByCode(String _FormID,String _Code)
		{
			SqlParameter[] Attrs=new SqlParameter[]{
				new SqlParameter("@PFormID",_FormID),
				new SqlParameter("@PCode",_Code)
			};
			

			return (dtVS_FormCmd)DataReader.MSSQL_DB_GetRow(typeof(dtVS_FormCmd),"dbo.VS_FormCmdGetByCode",Attrs);
		}

		/// <summary>
		/// Inserts a command through dbo.VS_FormCmdAdd and returns an object holding the stored
		/// values.
		/// </summary>
		public static dtVS_FormCmd DB_Add(String _ID,String _FormID,String _FieldID,String _Code,String _Command,String _Description)
		{
			SqlParameter[] Attrs=new SqlParameter[]{
				new SqlParameter("@PID",_ID==null?System.DBNull.Value:(Object)_ID),
				new SqlParameter("@PFormID",_FormID==null?System.DBNull.Value:(Object)_FormID),
				new SqlParameter("@PFieldID",_FieldID==null?System.DBNull.Value:(Object)_FieldID),
				new SqlParameter("@PCode",_Code==null?System.DBNull.Value:(Object)_Code),
				new SqlParameter("@PCommand",_Command==null?System.DBNull.Value:(Object)_Command),
				new SqlParameter("@PDescription",_Description==null?System.DBNull.Value:(Object)_Description)};

# region 對于像GUID的值，請修改_ID參數的類型，GUID值可開啟後寫入
//Update New Value of _ID Parameter Soure=本程式自動產生
			Attrs[0]= new SqlParameter("@PID",_ID);
			// The replacement keeps _ID as given, so the null-to-DBNull mapping above no longer
			// applies to the ID. As an input-output string of size 50, the parameter carries back
			// whatever ID the procedure leaves in @PID, and that value becomes F_ID below.
			Attrs[0].Direction = ParameterDirection.InputOutput;
			Attrs[0].DbType=DbType.String;
			Attrs[0].Size=50;
# endregion
			SqlParameterCollection Results=DataReader.MSSQL_DB_Update("dbo.VS_FormCmdAdd",Attrs);
			dtVS_FormCmd _Row= new dtVS_FormCmd();
			_Row.F_ID=(String)Results["@PID"].Value;
			_Row.F_FormID=_FormID;
			_Row.F_FieldID=_FieldID;
			_Row.F_Code=_Code;
			_Row.F_Command=_Command;
			_Row.F_Description=_Description;
			return _Row;
		}
		#region Public Properties

		public String F_ID
		{
		get { return mID;}
		set {mID = value;}
		}


		public String F_FormID
		{
		get { return mFormID;}
		set {mFormID = value;}
		}


		public String F_FieldID
		{
		get { return mFieldID;}
		set {mFieldID = value;}
		}


		public String F_Code
		{
		get { return mCode;}
		set {mCode = value;}
		}


		public String F_Command
		{
		get { return mCommand;}
		set {mCommand = value;}
		}


		public String F_Description
		{
		get { return mDescription;}
		set {mDescription = value;}
		}


		#endregion
			#region Public Method

		public static dtVS_FormCmd DB_Update(String _ID,String _FormID,String _FieldID,String _Code,String _Command,String _Description)
		{
			SqlParameter[] Attrs=new SqlParameter[]{
				new SqlParameter("@PID",_ID==null?System.DBNull.Value:(Object)_ID),
				new SqlParameter("@PFormID",_FormID==null?System.DBNull.Value:(Object)_FormID),
				new SqlParameter("@PFieldID",_FieldID==null?System.DBNull.Value:(Object)_FieldID),
				new SqlParameter("@PCode",_Code==null?System.DBNull.Value:(Object)_Code),
				new SqlParameter("@PCommand",_Command==null?System.DBNull.Value:(Object)_Command),
				new SqlParameter("@PDescription",_Description==null?System.DBNull.Value:(Object)_Description)};

# region 對于像GUID的值，請修改_ID參數的類型，GUID值可開啟後寫入
			Attrs[0]= new SqlParameter("@PID",_ID);
			Attrs[0].Direction = ParameterDirection.InputOutput;
			Attrs[0].DbType=DbType.String;
			Attrs[0].Size=50;
# endregion
			SqlParameterCollection Results=DataReader.MSSQL_DB_Update("dbo.VS_FormCmdUpdate",Attrs);
			dtVS_FormCmd _Row= new dtVS_FormCmd();
			_Row.F_ID=(String)Results["@PID"].Value;
			_Row.F_FormID=_FormID;
			_Row.F_FieldID=_FieldID;
			_Row.F_Code=_Code;
			_Row.F_Command=_Command;
			_Row.F_Description=_Description;
		return _Row;
		}

		/// <summary>
		/// Saves this object's properties and returns a new object; this instance keeps its own
		/// values.
		/// </summary>
		public dtVS_FormCmd DB_Update()
		{
		return DB_Update(F_ID,F_FormID,F_FieldID,F_Code,F_Command,F_Description);
		}

		/// <summary>
		/// Deletes by ID alone and returns nothing.
		/// </summary>
		public static void DB_Remove(String _ID)
		{
			SqlParameter[] Attrs =new SqlParameter[]{
				new SqlParameter("@PID",_ID)
			};
			DataReader.MSSQL_DB_Remove("dbo.VS_FormCmdRemove",Attrs);
		}

		public static dtVS_FormCmd DB_GetByID(String _ID)
		{
			SqlParameter[] Attrs=new SqlParameter[]{
				new SqlParameter("@PID",_ID)
			};
			

			return (dtVS_FormCmd)DataReader.MSSQL_DB_GetRow(typeof(dtVS_FormCmd),"dbo.VS_FormCmdGetByPK",Attrs);
		}

		public static dtVS_FormCmd[] DB_Get()
		{
			return (dtVS_FormCmd[])DataReader.MSSQL_DB_Get(typeof(dtVS_FormCmd),"EXEC dbo.VS_FormCmdGetAll");
		}

		/// <summary>
		/// All six fields go in as given; null strings are not turned into DBNull as they are in
		/// DB_Add.
		/// </summary>
		public static dtVS_FormCmd[] DB_Search(String _ID,String _FormID,String _FieldID,String _Code,String _Command,String _Description)
		{
			SqlParameter[] Attrs=new SqlParameter[]{
				new SqlParameter("@PID",_ID),
				new SqlParameter("@PFormID",_FormID),
				new SqlParameter("@PFieldID",_FieldID),
				new SqlParameter("@PCode",_Code),
				new SqlParameter("@PCommand",_Command),
				new SqlParameter("@PDescription",_Description)
};


			return (dtVS_FormCmd[])DataReader.MSSQL_DB_Get(typeof(dtVS_FormCmd),"EXEC dbo.VS_FormCmdSearch",Attrs);
		}


		#endregion
	}
}
