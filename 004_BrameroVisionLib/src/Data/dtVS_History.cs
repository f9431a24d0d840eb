/*
 * Maps a history record, made of an integer ID, a user ID, a URL and a creation date, between data
 * rows and objects. It wraps the calls that list, search, fetch, write, add and delete these
 * records through DataReader, using scripts under Lib2. Null strings and a DateTime.MinValue date
 * go to the database as DBNull, and the DataRow constructor turns DBNull columns back into null or
 * MinValue, so both directions agree on how a missing value looks. DB_Update reads the ID back
 * from an input-output parameter, and DB_Add writes without reading anything back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Bramero.Base.Data;


namespace Bramero.Vision.Lib.Data 
{
    public sealed class dtVS_History 
    {
		/// <summary>ID</summary>
		public const string FName_ID = "ID";
		
		/// <summary>UserID</summary>
		public const string FName_UserID = "UserID";
		
		/// <summary>Url</summary>
		public const string FName_Url = "Url";
		
		/// <summary>CreDate</summary>
		public const string FName_CreDate = "CreDate";
		

									// Campi
		private int _ID; 
		private string _UserID; 
		private string _Url; 
		private DateTime _CreDate; 

		/// <summary>
		/// ID and CreDate are read by turning the column value into text and parsing it, so that
		/// text must be accepted by int.Parse and DateTime.Parse. UserID and Url must hold strings,
		/// or the cast throws. A DBNull ID leaves 0 and a DBNull date leaves MinValue.
		/// </summary>
		public dtVS_History(DataRow Row)
		{
			if (Row["ID"] != DBNull.Value) { _ID = int.Parse(Row["ID"].ToString()); }
			if (Row["UserID"] != DBNull.Value) { _UserID = (string)Row["UserID"]; }
			if (Row["Url"] != DBNull.Value) { _Url = (string)Row["Url"]; }
			if (Row["CreDate"] != DBNull.Value) { _CreDate = DateTime.Parse(Row["CreDate"].ToString()); }
		}
		
		/// <summary>
		/// DB_Update builds its result with this constructor and then sets each property.
		/// </summary>
		public dtVS_History(){}

		public int F_ID {
			get { return _ID; } 
			set { _ID = value; }
		}
		
		public string F_UserID {
			get { return _UserID; } 
			set { _UserID = value; }
		}
		
		public string F_Url {
			get { return _Url; } 
			set { _Url = value; }
		}
		
		public DateTime F_CreDate {
			get { return _CreDate; } 
			set { _CreDate = value; }
		}
		

		

		/// <summary>
		/// Aggiorna/Inserisce in VS_History
		/// </summary>
		/// <param name="_ID"></param>
		/// <param name="_UserID"></param>
		/// <param name="_Url"></param>
		/// <param name="_CreDate"></param>
		/// <returns>dtVS_History</returns>
				public static dtVS_History DB_Update(int _ID, string _UserID, string _Url, DateTime _CreDate) {
			SqlParameter paramID = new SqlParameter();
			paramID.ParameterName = "@ID";
			paramID.Value = _ID;
			// The script can overwrite @ID, and its output, not _ID, becomes the F_ID of the
			// returned object.
			paramID.Direction = ParameterDirection.InputOutput;
			paramID.DbType = DbType.Int32;
			paramID.Size = 50;
			
			
			SqlParameter[] SQLParams = new SqlParameter[4] {
				paramID, 
				new SqlParameter("@UserID", (_UserID!=null) ? _UserID : (object)DBNull.Value), 
				new SqlParameter("@Url", (_Url!=null) ? _Url : (object)DBNull.Value), 
				new SqlParameter("@CreDate", (_CreDate==DateTime.MinValue)? (object)DBNull.Value : _CreDate)
			};
			
			SqlParameterCollection RetVals = DataReader.MSSQL_DB_Update("Lib2\\VS_History_Update.sql", SQLParams);

			dtVS_History VS_History = new dtVS_History();

			// Unboxing needs the returned value to be an Int32, so DBNull or another numeric type
			// throws. The date is echoed as it was passed, MinValue included.
			VS_History.F_ID = (int)RetVals["@ID"].Value;
			VS_History.F_UserID = _UserID;
			VS_History.F_Url = _Url;
			VS_History.F_CreDate  = _CreDate;

			return VS_History;
		}
		
		/// <summary>
		/// Aggiorna l'istanza attuale in VS_History
		/// </summary>
				public dtVS_History DB_Update() {
			// Returns a new object, and this instance keeps its old ID.
			return DB_Update(F_ID, F_UserID, F_Url, F_CreDate);
		}
		
		public static void DB_Remove(int _ID){
			string strSQLPath = "Lib2\\VS_History_Delete.sql";

			SqlParameter[] SQLParams = new SqlParameter[1]{
							new SqlParameter("@ID", _ID)
						};

			DataReader.MSSQL_DB_Remove(strSQLPath, SQLParams);
		}

		public static dtVS_History DB_GetByID(int _ID) {
			return (dtVS_History)DataReader.MSSQL_DB_GetRow(typeof(dtVS_History),
				 "Lib2\\VS_History_GetByID.sql",
				 new SqlParameter[1]{
					new SqlParameter("@ID", _ID)
				});
		}
		
		public static dtVS_History[] DB_Get() {
			return (dtVS_History[])DataReader.MSSQL_DB_Get(typeof(dtVS_History), "Lib2\\VS_History_Get.sql");
		}
		
		public static dtVS_History[] DB_Search(int _ID, string _UserID, string _Url, DateTime _CreDate) {
			SqlParameter[] SQLParams = new SqlParameter[4] {
				new SqlParameter("@ID", _ID), 
				new SqlParameter("@UserID", (_UserID!=null) ? _UserID : (object)DBNull.Value), 
				new SqlParameter("@Url", (_Url!=null) ? _Url : (object)DBNull.Value), 
				new SqlParameter("@CreDate", (_CreDate==DateTime.MinValue)? (object)DBNull.Value : _CreDate)			};
			
			return (dtVS_History[])DataReader.MSSQL_DB_Get(typeof(dtVS_History), "Lib2\\VS_History_Search.sql", SQLParams);
		}

		/// <summary>
		/// This writes a richer row than the object maps: DepID, Method and EventSource have no
		/// fields here. It reads back no key. A null Method or EventSource is sent as DBNull.
		/// </summary>
		public static void DB_Add(string _UserID, string _DepID, string _Url, string _Method, string _EventSource) {
			SqlParameter[] SQLParams = new SqlParameter[5] {
				new SqlParameter("@UserID", (_UserID!=null) ? _UserID : (object)DBNull.Value), 
				new SqlParameter("@DepID", (_DepID!=null) ? _DepID : (object)DBNull.Value), 
				new SqlParameter("@Url", (_Url!=null) ? _Url : (object)DBNull.Value),
				new SqlParameter("@Method", (_Method!=null) ? _Method : (object)DBNull.Value),
				new SqlParameter("@EventSource", (_EventSource!=null) ? _EventSource : (object)DBNull.Value)
			};
			
			DataReader.MSSQL_DB_Update("Lib2\\VS_History_Add.sql", SQLParams);
		}

	}
}
