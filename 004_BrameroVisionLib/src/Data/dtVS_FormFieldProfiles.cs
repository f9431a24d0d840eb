/*
 * Maps each user's grid column settings for a form field to objects and wraps the stored
 * procedures that save, delete and read them. A record is keyed by FormID, FieldID and UserID and
 * carries the column's index, width, caption and visibility. It also has a NoCustomize flag that
 * is set from a DataRow but never sent by the DB_ methods. The DataRow constructor reads the core
 * columns, then calls dtVS_FormFieldProfilesAppend for NoCustomize, which tolerates a result set
 * without that column. DB_Update sends the three keys as input-output parameters and rebuilds the
 * returned object from them and its other arguments.
 */
using System;
using Bramero.Base.Data;
using System.Data;
using System.Data.SqlClient;


namespace Bramero.Vision.Lib.Data
{
	//records=8
	public sealed class dtVS_FormFieldProfiles
	{
		#region Public Field Names
		
		/// <summary>
		/// Column names the DataRow constructor reads; NoCustomize is read separately inside a try
		/// block, so only that column may be absent from a result set.
		/// </summary>
		public const string FName_FormID = "FormID";
		
		public const string FName_FieldID = "FieldID";
		
		public const string FName_UserID = "UserID";
		
		public const string FName_GridColIndex = "GridColIndex";
		
		public const string FName_GridColWidth = "GridColWidth";
		
		public const string FName_GridColCaption = "GridColCaption";
		
		public const string FName_GridColVisible = "GridColVisible";
		
		public const string FName_NoCustomize = "NoCustomize";
		
		#endregion
	
		/// <summary>
		/// DBNull columns keep their defaults: null for strings, 0 for index and width, and false
		/// for the flags.
		/// </summary>
		public dtVS_FormFieldProfiles(DataRow Row)
		{
			if(Row[FName_FormID] != System.DBNull.Value){
				F_FormID = (String)Row[FName_FormID];
			}
			if(Row[FName_FieldID] != System.DBNull.Value){
				F_FieldID = (String)Row[FName_FieldID];
			}
			if(Row[FName_UserID] != System.DBNull.Value){
				F_UserID = (String)Row[FName_UserID];
			}
			if(Row[FName_GridColIndex] != System.DBNull.Value){
				// Converts through text so that any numeric column type is accepted: a value of 3
				// gives "3" and then 3. A fraction such as 2.5 throws FormatException, and a value
				// outside Int32 range throws OverflowException.
				F_GridColIndex = int.Parse(Row[FName_GridColIndex].ToString());
			}
			if(Row[FName_GridColWidth] != System.DBNull.Value){
				F_GridColWidth = int.Parse(Row[FName_GridColWidth].ToString());
			}
			if(Row[FName_GridColCaption] != System.DBNull.Value){
				F_GridColCaption = (String)Row[FName_GridColCaption];
			}
			if(Row[FName_GridColVisible] != System.DBNull.Value){
				F_GridColVisible = Boolean.Parse(Row[FName_GridColVisible].ToString());
			}
		// Runs after the core columns; it fills F_NoCustomize and swallows any error, so the flag
		// stays false when the column is missing or unparsable.
		dtVS_FormFieldProfilesAppend(Row);
		}
		
		public dtVS_FormFieldProfiles()
		{
		}
		#region Private Field Member
		private String mFormID;
		private String mFieldID;
		private String mUserID;
		private Int32 mGridColIndex;
		private Int32 mGridColWidth;
		private String mGridColCaption;
		private Boolean mGridColVisible;
		private Boolean mNoCustomize;
		

		#endregion

#region Public Properties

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


		public String F_UserID
		{
		get { return mUserID;}
		set {mUserID = value;}
		}


		public Int32 F_GridColIndex
		{
		get { return mGridColIndex;}
		set {mGridColIndex = value;}
		}


		public Int32 F_GridColWidth
		{
		get { return mGridColWidth;}
		set {mGridColWidth = value;}
		}


		public String F_GridColCaption
		{
		get { return mGridColCaption;}
		set {mGridColCaption = value;}
		}


		public Boolean F_GridColVisible
		{
		get { return mGridColVisible;}
		set {mGridColVisible = value;}
		}


#endregion
		#region Public Method

		/// <summary>
		/// The signature puts FormID first, but the parameter array puts FieldID first; indexes 0
		/// to 2 below must stay FieldID, FormID and UserID for the replacements to match.
		/// </summary>
		public static dtVS_FormFieldProfiles DB_Update(String _FormID,String _FieldID,String _UserID,Int32 _GridColIndex,Int32 _GridColWidth,String _GridColCaption,Boolean _GridColVisible)
		{
			SqlParameter[] Attrs=new SqlParameter[]{
				new SqlParameter("@PFieldID",_FieldID),
				new SqlParameter("@PFormID",_FormID),
				new SqlParameter("@PUserID",_UserID),
				new SqlParameter("@PGridColIndex",_GridColIndex),
				new SqlParameter("@PGridColWidth",_GridColWidth),
				new SqlParameter("@PGridColCaption",_GridColCaption==null?System.DBNull.Value:(Object)_GridColCaption),
				new SqlParameter("@PGridColVisible",_GridColVisible)};

# region 對于像GUID的值，請修改_ID參數的類型，GUID值可開啟後寫入
//Update New Value of _ID Parameter Soure=本程式自動產生
			Attrs[0]= new SqlParameter("@PFieldID",_FieldID);
			// Each key becomes an input-output string of size 50, and the returned object holds
			// the value read back; the other fields come from the arguments.
			Attrs[0].Direction = ParameterDirection.InputOutput;
			Attrs[0].DbType=DbType.String;
			Attrs[0].Size=50;
			Attrs[1]= new SqlParameter("@PFormID",_FormID);
			Attrs[1].Direction = ParameterDirection.InputOutput;
			Attrs[1].DbType=DbType.String;
			Attrs[1].Size=50;
			Attrs[2]= new SqlParameter("@PUserID",_UserID);
			Attrs[2].Direction = ParameterDirection.InputOutput;
			Attrs[2].DbType=DbType.String;
			Attrs[2].Size=50;
# endregion
			SqlParameterCollection Results=DataReader.MSSQL_DB_Update("dbo.VS_FormFieldProfilesUpdate",Attrs);
			dtVS_FormFieldProfiles _Row= new dtVS_FormFieldProfiles();
			_Row.F_FormID=(String)Results["@PFormID"].Value;
			_Row.F_FieldID=(String)Results["@PFieldID"].Value;
			_Row.F_UserID=(String)Results["@PUserID"].Value;
			_Row.F_GridColIndex=_GridColIndex;
			_Row.F_GridColWidth=_GridColWidth;
			_Row.F_GridColCaption=_GridColCaption;
			_Row.F_GridColVisible=_GridColVisible;
			return _Row;
		}

		/// <summary>
		/// Sends the current properties except F_NoCustomize, then returns a new object and leaves
		/// this one unchanged.
		/// </summary>
		public dtVS_FormFieldProfiles DB_Update()
		{
		return DB_Update(F_FormID,F_FieldID,F_UserID,F_GridColIndex,F_GridColWidth,F_GridColCaption,F_GridColVisible);
		}

		/// <summary>
		/// Takes FieldID before FormID, the reverse of DB_Update's argument order; swapping them
		/// would target a different key.
		/// </summary>
		public static void DB_Remove(String _FieldID,String _FormID,String _UserID)
		{
			SqlParameter[] Attrs =new SqlParameter[]{
				new SqlParameter("@PFieldID",_FieldID),
				new SqlParameter("@PFormID",_FormID),
				new SqlParameter("@PUserID",_UserID)
			};
			DataReader.MSSQL_DB_Remove("dbo.VS_FormFieldProfilesRemove",Attrs);
		}

		/// <summary>
		/// Uses the same FieldID, FormID, UserID argument order as DB_Remove.
		/// </summary>
		public static dtVS_FormFieldProfiles DB_GetByID(String _FieldID,String _FormID,String _UserID)
		{
			SqlParameter[] Attrs=new SqlParameter[]{
				new SqlParameter("@PFieldID",_FieldID),
				new SqlParameter("@PFormID",_FormID),
				new SqlParameter("@PUserID",_UserID)
			};
			

			return (dtVS_FormFieldProfiles)DataReader.MSSQL_DB_GetRow(typeof(dtVS_FormFieldProfiles),"dbo.VS_FormFieldProfilesGetByPK",Attrs);
		}

		public static dtVS_FormFieldProfiles[] DB_Get()
		{
			return (dtVS_FormFieldProfiles[])DataReader.MSSQL_DB_Get(typeof(dtVS_FormFieldProfiles),"EXEC dbo.VS_FormFieldProfilesGetAll");
		}

		public static dtVS_FormFieldProfiles[] DB_Search(String _FormID,String _FieldID,String _UserID,Int32 _GridColIndex,Int32 _GridColWidth,String _GridColCaption,Boolean _GridColVisible)
		{
			SqlParameter[] Attrs=new SqlParameter[]{
				new SqlParameter("@PFormID",_FormID),
				new SqlParameter("@PFieldID",_FieldID),
				new SqlParameter("@PUserID",_UserID),
				new SqlParameter("@PGridColIndex",_GridColIndex),
				new SqlParameter("@PGridColWidth",_GridColWidth),
				new SqlParameter("@PGridColCaption",_GridColCaption),
				new SqlParameter("@PGridColVisible",_GridColVisible)
};


			return (dtVS_FormFieldProfiles[])DataReader.MSSQL_DB_Get(typeof(dtVS_FormFieldProfiles),"EXEC dbo.VS_FormFieldProfilesSearch",Attrs);
		}

		/// <summary>
		/// Returns every profile one user has for one form.
		/// </summary>
		public static dtVS_FormFieldProfiles[] DB_GetByFormID(String _FormID,String _UserID)
		{
			SqlParameter[] Attrs=new SqlParameter[]{
				new SqlParameter("@PFormID",_FormID),
				new SqlParameter("@PUserID",_UserID)
			};
			

			return (dtVS_FormFieldProfiles[])DataReader.MSSQL_DB_Get(typeof(dtVS_FormFieldProfiles),"dbo.VS_FormFieldProfilesGetByFormID",Attrs);
		}

		/// <summary>
		/// Deletes all of one user's profiles for one form in a single procedure call.
		/// </summary>
		public static void DB_RemoveByFormID(String _FormID,String _UserID)
		{
			SqlParameter[] Attrs =new SqlParameter[]{
				new SqlParameter("@PFormID",_FormID),
				new SqlParameter("@PUserID",_UserID)
			};
			DataReader.MSSQL_DB_Remove("dbo.VS_FormFieldProfilesRemoveByFormID",Attrs);
		}
		#endregion

		
		public Boolean F_NoCustomize {
			get { return mNoCustomize;}
			set {mNoCustomize = value;}
		}
		
		/// <summary>
		/// Kept apart from the constructor so that its try block covers only NoCustomize; on any
		/// exception the flag keeps its previous value.
		/// </summary>
		public void dtVS_FormFieldProfilesAppend(DataRow Row){
			try{
				if(Row[FName_NoCustomize] != System.DBNull.Value){
					F_NoCustomize = Boolean.Parse(Row[FName_NoCustomize].ToString());
				}
			}catch(Exception){
			}
		}
	}
}
