/*
 * Maps an import item record of fourteen columns between data rows and objects. It wraps the calls
 * that list, search, fetch, write and delete these items through DataReader, using scripts under
 * Lib2. DB_Remove and DB_GetByID identify an item by the pair ImportID and ImportItemID, and two
 * further lookups take only ImportID. Null strings go out as DBNull, while the three ints and the
 * bool are always sent as values. DB_Update sends both key parts as input-output parameters and
 * builds its result from the returned keys plus the other arguments unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Bramero.Base.Data;


namespace Bramero.Vision.Lib.Data 
{
    public sealed class dtVS_ImportItems 
    {
		/// <summary>ImportItemID</summary>
		public const string FName_ImportItemID = "ImportItemID";
		
		/// <summary>ImportID</summary>
		public const string FName_ImportID = "ImportID";
		
		/// <summary>Name</summary>
		public const string FName_Name = "Name";
		
		/// <summary>Description</summary>
		public const string FName_Description = "Description";
		
		/// <summary>Query</summary>
		public const string FName_Query = "Query";
		
		/// <summary>FileType</summary>
		public const string FName_FileType = "FileType";
		
		/// <summary>CommitQuery</summary>
		public const string FName_CommitQuery = "CommitQuery";
		
		/// <summary>Separator</summary>
		public const string FName_Separator = "Separator";
		
		/// <summary>StartRow</summary>
		public const string FName_StartRow = "StartRow";
		
		/// <summary>Order</summary>
		public const string FName_Order = "Order";
		
		/// <summary>SheetName</summary>
		public const string FName_SheetName = "SheetName";
		
		/// <summary>PreQuery</summary>
		public const string FName_PreQuery = "PreQuery";
		
		/// <summary>ErrEvent</summary>
		public const string FName_ErrEvent = "ErrEvent";
		
		/// <summary>NoUsed</summary>
		public const string FName_NoUsed = "NoUsed";
		

									// Campi
		private string _ImportItemID; 
		private string _ImportID; 
		private string _Name; 
		private string _Description; 
		private string _Query; 
		private string _FileType; 
		private string _CommitQuery; 
		private string _Separator; 
		/// <summary>
		/// StartRow, Order and ErrEvent stay 0, and NoUsed stays false, when their column is
		/// DBNull, so a loaded object cannot tell a null column from a stored 0 or false.
		/// </summary>
		private int _StartRow; 
		private int _Order; 
		private string _SheetName; 
		private string _PreQuery; 
		private int _ErrEvent; 
		private bool _NoUsed; 

		/// <summary>
		/// String columns are cast directly and throw if a column holds another type. Integers and
		/// the flag are parsed from the column's text form instead.
		/// </summary>
		public dtVS_ImportItems(DataRow Row)
		{
			if (Row["ImportItemID"] != DBNull.Value) { _ImportItemID = (string)Row["ImportItemID"]; }
			if (Row["ImportID"] != DBNull.Value) { _ImportID = (string)Row["ImportID"]; }
			if (Row["Name"] != DBNull.Value) { _Name = (string)Row["Name"]; }
			if (Row["Description"] != DBNull.Value) { _Description = (string)Row["Description"]; }
			if (Row["Query"] != DBNull.Value) { _Query = (string)Row["Query"]; }
			if (Row["FileType"] != DBNull.Value) { _FileType = (string)Row["FileType"]; }
			if (Row["CommitQuery"] != DBNull.Value) { _CommitQuery = (string)Row["CommitQuery"]; }
			if (Row["Separator"] != DBNull.Value) { _Separator = (string)Row["Separator"]; }
			// Any text that is not a plain integer, such as a decimal's "3.50", makes int.Parse
			// throw FormatException.
			if (Row["StartRow"] != DBNull.Value) { _StartRow = int.Parse(Row["StartRow"].ToString()); }
			if (Row["Order"] != DBNull.Value) { _Order = int.Parse(Row["Order"].ToString()); }
			if (Row["SheetName"] != DBNull.Value) { _SheetName = (string)Row["SheetName"]; }
			if (Row["PreQuery"] != DBNull.Value) { _PreQuery = (string)Row["PreQuery"]; }
			if (Row["ErrEvent"] != DBNull.Value) { _ErrEvent = int.Parse(Row["ErrEvent"].ToString()); }
			// A bit column yields a Boolean whose text is "True" or "False", which bool.Parse
			// accepts. A numeric 1 would give "1" and throw FormatException.
			if (Row["NoUsed"] != DBNull.Value) { _NoUsed = bool.Parse(Row["NoUsed"].ToString()); }
		}
		
		/// <summary>
		/// DB_Update builds its result with this constructor before setting every property.
		/// </summary>
		public dtVS_ImportItems(){}

		public string F_ImportItemID {
			get { return _ImportItemID; } 
			set { _ImportItemID = value; }
		}
		
		public string F_ImportID {
			get { return _ImportID; } 
			set { _ImportID = value; }
		}
		
		public string F_Name {
			get { return _Name; } 
			set { _Name = value; }
		}
		
		public string F_Description {
			get { return _Description; } 
			set { _Description = value; }
		}
		
		public string F_Query {
			get { return _Query; } 
			set { _Query = value; }
		}
		
		public string F_FileType {
			get { return _FileType; } 
			set { _FileType = value; }
		}
		
		public string F_CommitQuery {
			get { return _CommitQuery; } 
			set { _CommitQuery = value; }
		}
		
		public string F_Separator {
			get { return _Separator; } 
			set { _Separator = value; }
		}
		
		public int F_StartRow {
			get { return _StartRow; } 
			set { _StartRow = value; }
		}
		
		public int F_Order {
			get { return _Order; } 
			set { _Order = value; }
		}
		
		public string F_SheetName {
			get { return _SheetName; } 
			set { _SheetName = value; }
		}
		
		public string F_PreQuery {
			get { return _PreQuery; } 
			set { _PreQuery = value; }
		}
		
		public int F_ErrEvent {
			get { return _ErrEvent; } 
			set { _ErrEvent = value; }
		}
		
		public bool F_NoUsed {
			get { return _NoUsed; } 
			set { _NoUsed = value; }
		}
		

		

		/// <summary>
		/// Aggiorna/Inserisce in VS_ImportItems
		/// </summary>
		/// <param name="_ImportItemID"></param>
		/// <param name="_ImportID"></param>
		/// <param name="_Name"></param>
		/// <param name="_Description"></param>
		/// <param name="_Query"></param>
		/// <param name="_FileType"></param>
		/// <param name="_CommitQuery"></param>
		/// <param name="_Separator"></param>
		/// <param name="_StartRow"></param>
		/// <param name="_Order"></param>
		/// <param name="_SheetName"></param>
		/// <param name="_PreQuery"></param>
		/// <param name="_ErrEvent"></param>
		/// <param name="_NoUsed"></param>
		/// <returns>dtVS_ImportItems</returns>
				public static dtVS_ImportItems DB_Update(string _ImportItemID, string _ImportID, string _Name, string _Description, string _Query, string _FileType, string _CommitQuery, string _Separator, int _StartRow, int _Order, string _SheetName, string _PreQuery, int _ErrEvent, bool _NoUsed) {
			// Both key parts are InputOutput so the update script can return them. The array lists
			// ImportID before ImportItemID, although the method signature takes ImportItemID
			// first.
			SqlParameter paramImportID = new SqlParameter();
			paramImportID.ParameterName = "@ImportID";
			paramImportID.Value = _ImportID;
			paramImportID.Direction = ParameterDirection.InputOutput;
			paramImportID.DbType = DbType.String;
			paramImportID.Size = 50;
			
			SqlParameter paramImportItemID = new SqlParameter();
			paramImportItemID.ParameterName = "@ImportItemID";
			paramImportItemID.Value = _ImportItemID;
			paramImportItemID.Direction = ParameterDirection.InputOutput;
			paramImportItemID.DbType = DbType.String;
			paramImportItemID.Size = 50;
			
			// Every non-key string maps to DBNull when null, but the two keys go in as given. The
			// ints and the bool have no sentinel, so 0 and false are always written as values.
			SqlParameter[] SQLParams = new SqlParameter[14] {
				paramImportID, 
				paramImportItemID, 
				new SqlParameter("@Name", (_Name!=null) ? _Name : (object)DBNull.Value), 
				new SqlParameter("@Description", (_Description!=null) ? _Description : (object)DBNull.Value), 
				new SqlParameter("@Query", (_Query!=null) ? _Query : (object)DBNull.Value), 
				new SqlParameter("@FileType", (_FileType!=null) ? _FileType : (object)DBNull.Value), 
				new SqlParameter("@CommitQuery", (_CommitQuery!=null) ? _CommitQuery : (object)DBNull.Value), 
				new SqlParameter("@Separator", (_Separator!=null) ? _Separator : (object)DBNull.Value), 
				new SqlParameter("@StartRow", _StartRow), 
				new SqlParameter("@Order", _Order), 
				new SqlParameter("@SheetName", (_SheetName!=null) ? _SheetName : (object)DBNull.Value), 
				new SqlParameter("@PreQuery", (_PreQuery!=null) ? _PreQuery : (object)DBNull.Value), 
				new SqlParameter("@ErrEvent", _ErrEvent), 
				new SqlParameter("@NoUsed", _NoUsed)
			};
			
			// RetVals is the parameter collection returned by MSSQL_DB_Update, and the keys are
			// read from it by parameter name.
			SqlParameterCollection RetVals = DataReader.MSSQL_DB_Update("Lib2\\VS_ImportItems_Update.sql", SQLParams);

			dtVS_ImportItems VS_ImportItems = new dtVS_ImportItems();

			// Both key parts come from the returned parameters and must be strings, since DBNull
			// makes the cast throw. The remaining fields are the arguments echoed back, not values
			// read again from the database.
			VS_ImportItems.F_ImportItemID = (string)RetVals["@ImportItemID"].Value;
			VS_ImportItems.F_ImportID = (string)RetVals["@ImportID"].Value;
			VS_ImportItems.F_Name = _Name;
			VS_ImportItems.F_Description = _Description;
			VS_ImportItems.F_Query = _Query;
			VS_ImportItems.F_FileType = _FileType;
			VS_ImportItems.F_CommitQuery  = _CommitQuery;
			VS_ImportItems.F_Separator  = _Separator;
			VS_ImportItems.F_StartRow  = _StartRow;
			VS_ImportItems.F_Order  = _Order;
			VS_ImportItems.F_SheetName  = _SheetName;
			VS_ImportItems.F_PreQuery  = _PreQuery;
			VS_ImportItems.F_ErrEvent  = _ErrEvent;
			VS_ImportItems.F_NoUsed  = _NoUsed;

			return VS_ImportItems;
		}
		
		/// <summary>
		/// Aggiorna l'istanza attuale in VS_ImportItems
		/// </summary>
				public dtVS_ImportItems DB_Update() {
			// Returns a new object, and this instance keeps its old keys even if the script
			// returned different ones.
			return DB_Update(F_ImportItemID, F_ImportID, F_Name, F_Description, F_Query, F_FileType, F_CommitQuery, F_Separator, F_StartRow, F_Order, F_SheetName, F_PreQuery, F_ErrEvent, F_NoUsed);
		}
		
		/// <summary>
		/// Takes ImportID first, the reverse of the DB_Update and DB_Search signatures. Both
		/// arguments are strings, so swapped arguments still compile and reach the script under the
		/// wrong names.
		/// </summary>
		public static void DB_Remove(string _ImportID, string _ImportItemID){
			string strSQLPath = "Lib2\\VS_ImportItems_Delete.sql";

			SqlParameter[] SQLParams = new SqlParameter[2]{
							new SqlParameter("@ImportID", _ImportID), 
							new SqlParameter("@ImportItemID", _ImportItemID)
						};

			DataReader.MSSQL_DB_Remove(strSQLPath, SQLParams);
		}

		/// <summary>
		/// Uses the same argument order as DB_Remove, ImportID then ImportItemID, and returns a
		/// single object.
		/// </summary>
		public static dtVS_ImportItems DB_GetByID(string _ImportID, string _ImportItemID) {
			return (dtVS_ImportItems)DataReader.MSSQL_DB_GetRow(typeof(dtVS_ImportItems),
				 "Lib2\\VS_ImportItems_GetByID.sql",
				 new SqlParameter[2]{
					new SqlParameter("@ImportID", _ImportID), 
					new SqlParameter("@ImportItemID", _ImportItemID)
				});
		}
		
		public static dtVS_ImportItems[] DB_Get() {
			return (dtVS_ImportItems[])DataReader.MSSQL_DB_Get(typeof(dtVS_ImportItems), "Lib2\\VS_ImportItems_Get.sql");
		}
		
		public static dtVS_ImportItems[] DB_Search(string _ImportItemID, string _ImportID, string _Name, string _Description, string _Query, string _FileType, string _CommitQuery, string _Separator, int _StartRow, int _Order, string _SheetName, string _PreQuery, int _ErrEvent, bool _NoUsed) {
			// Only the strings can be left out as DBNull. StartRow, Order, ErrEvent and NoUsed are
			// always sent, so how the search script treats 0 and false decides whether they act as
			// filters.
			SqlParameter[] SQLParams = new SqlParameter[14] {
				new SqlParameter("@ImportItemID", (_ImportItemID!=null) ? _ImportItemID : (object)DBNull.Value), 
				new SqlParameter("@ImportID", (_ImportID!=null) ? _ImportID : (object)DBNull.Value), 
				new SqlParameter("@Name", (_Name!=null) ? _Name : (object)DBNull.Value), 
				new SqlParameter("@Description", (_Description!=null) ? _Description : (object)DBNull.Value), 
				new SqlParameter("@Query", (_Query!=null) ? _Query : (object)DBNull.Value), 
				new SqlParameter("@FileType", (_FileType!=null) ? _FileType : (object)DBNull.Value), 
				new SqlParameter("@CommitQuery", (_CommitQuery!=null) ? _CommitQuery : (object)DBNull.Value), 
				new SqlParameter("@Separator", (_Separator!=null) ? _Separator : (object)DBNull.Value), 
				new SqlParameter("@StartRow", _StartRow), 
				new SqlParameter("@Order", _Order), 
				new SqlParameter("@SheetName", (_SheetName!=null) ? _SheetName : (object)DBNull.Value), 
				new SqlParameter("@PreQuery", (_PreQuery!=null) ? _PreQuery : (object)DBNull.Value), 
				new SqlParameter("@ErrEvent", _ErrEvent), 
				new SqlParameter("@NoUsed", _NoUsed)			};
			
			return (dtVS_ImportItems[])DataReader.MSSQL_DB_Get(typeof(dtVS_ImportItems), "Lib2\\VS_ImportItems_Search.sql", SQLParams);
		}

		/// <summary>
		/// Takes only ImportID and returns an array, unlike DB_GetByID, which needs both key parts
		/// and returns one object.
		/// </summary>
		public static dtVS_ImportItems[] DB_GetByImportID(string _ImportID){
			return (dtVS_ImportItems[])DataReader.MSSQL_DB_Get(typeof(dtVS_ImportItems), "Lib2\\VS_ImportItems_GetByImportID.sql", new SqlParameter[1]{
			new SqlParameter("@ImportID", _ImportID)});

			
		}
		

		/// <summary>
		/// Has the same parameter and return shape as DB_GetByImportID and differs only in its
		/// script, so any difference in which items come back lies in that script.
		/// </summary>
		public static dtVS_ImportItems[] DB_GetByImportIDToUse(string _ImportID){
			return (dtVS_ImportItems[])DataReader.MSSQL_DB_Get(typeof(dtVS_ImportItems), "Lib2\\VS_ImportItems_GetByImportIDToUse.sql", new SqlParameter[1]{
				new SqlParameter("@ImportID", _ImportID)});
		}
	}
}
