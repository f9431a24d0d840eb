/*
 * Maps rows of two SQL Server tables, admin documentation entries and audit records, onto plain
 * objects, and wraps the stored procedures that read and write them. Each class copies a DataRow
 * into private fields in its constructor and exposes them through F_ properties. All database work
 * goes through static methods, which build SqlParameter arrays and hand them to the
 * Bramero.Base.Data.DataReader helpers with a procedure name. Write methods turn null strings and
 * DateTime.MinValue into DBNull. DB_Update sends the ID as an InputOutput parameter and returns a
 * new object built from the returned ID plus the caller's inputs.
 */
using System;
using System.Web;
using System.Data;


namespace Bramero.Vision.Lib.Data
{
	//------------------------ dtVS_AdminDoc ------------------------
	public sealed class dtVS_AdminDoc
	{
		/// <summary>
		/// These names match the column strings that the constructor uses as literals, so renaming
		/// a column means changing both places.
		/// </summary>
		public const string FName_AdminDocID = "AdminDocID";
		public const string FName_PageID = "PageID";
		public const string FName_ControlID = "ControlID";
		public const string FName_ControlClientID = "ControlClientID";
		public const string FName_Text = "Text";
		public const string FName_Tooltip = "Tooltip";
		public const string FName_DescriptionPL = "DescriptionPL";
		public const string FName_DescriptionEN = "DescriptionEN";
		public const string FName_OrderBy = "OrderBy";
		public const string FName_Version = "Version";
		public const string FName_IsEnabled = "IsEnabled";
		public const string FName_Date = "Date";
		public const string FName_Remarks = "Remarks";
		public const string FName_FileID = "FileID";
		/// <summary>
		/// A field whose column is DBNull is never assigned, so it keeps its default: null for
		/// strings, 0 for orderBy, false for isEnabled and DateTime.MinValue for date.
		/// </summary>
		private string adminDocID;
		private string pageID;
		private string controlID;
		private string controlClientID;
		private string text;
		private string tooltip;
		private string descriptionPL;
		private string descriptionEN;
		private int orderBy;
		private string version;
		private bool isEnabled;
		private System.DateTime date;
		private string remarks;
		private string fileID;
		/// <summary>
		/// Every column is read by name, so a row that lacks any of the fourteen columns makes the
		/// DataRow indexer throw. String columns are cast directly, so a column that is not a
		/// string type throws InvalidCastException.
		/// </summary>
		public dtVS_AdminDoc(System.Data.DataRow Row)
		{
			if (Row["AdminDocID"] != System.DBNull.Value)
			{
				adminDocID = (string) Row["AdminDocID"];
			}
			if (Row["PageID"] != System.DBNull.Value)
			{
				pageID = (string) Row["PageID"];
			}
			if (Row["ControlID"] != System.DBNull.Value)
			{
				controlID = (string) Row["ControlID"];
			}
			if (Row["ControlClientID"] != System.DBNull.Value)
			{
				controlClientID = (string) Row["ControlClientID"];
			}
			if (Row["Text"] != System.DBNull.Value)
			{
				text = (string) Row["Text"];
			}
			if (Row["Tooltip"] != System.DBNull.Value)
			{
				tooltip = (string) Row["Tooltip"];
			}
			if (Row["DescriptionPL"] != System.DBNull.Value)
			{
				descriptionPL = (string) Row["DescriptionPL"];
			}
			if (Row["DescriptionEN"] != System.DBNull.Value)
			{
				descriptionEN = (string) Row["DescriptionEN"];
			}
			if (Row["OrderBy"] != System.DBNull.Value)
			{
				// The value is read through its text, so any numeric column whose text is a plain
				// integer works, for example 3 gives "3" and then 3. Text with a fraction or
				// separator throws FormatException.
				orderBy = int.Parse(Row["OrderBy"].ToString());
			}
			if (Row["Version"] != System.DBNull.Value)
			{
				version = (string) Row["Version"];
			}
			if (Row["IsEnabled"] != System.DBNull.Value)
			{
				// bool.Parse only accepts "True" or "False", in any case. A SQL bit arrives as
				// bool and prints as "True", but an integer column holding 1 prints "1" and throws
				// FormatException.
				isEnabled = bool.Parse(Row["IsEnabled"].ToString());
			}
			if (Row["Date"] != System.DBNull.Value)
			{
				// The round trip through ToString and Parse uses the current culture both ways and
				// drops fractional seconds. For example, 12:30:45.678 comes back as 12:30:45.
				date = System.DateTime.Parse(Row["Date"].ToString());
			}
			if (Row["Remarks"] != System.DBNull.Value)
			{
				remarks = (string) Row["Remarks"];
			}
			if (Row["FileID"] != System.DBNull.Value)
			{
				fileID = (string) Row["FileID"];
			}
		}
		/// <summary>
		/// Used by DB_Update, which fills the object through the property setters.
		/// </summary>
		public dtVS_AdminDoc()
		{
		}
		public static void DB_Update2(string _PageID, string _ControlID, string _ControlClientID, string _Text, string _Tooltip, string _Version, System.DateTime _Date)
		{
			System.Data.SqlClient.SqlParameter[] MSSQL_parameters;
			MSSQL_parameters = new System.Data.SqlClient.SqlParameter[7];
			// A parameter whose Value is null counts as not supplied in ADO.NET, so null strings
			// are sent as DBNull to pass an explicit NULL instead.
			MSSQL_parameters[0] = new System.Data.SqlClient.SqlParameter("@PageID", ((_PageID != null)) ? (object) _PageID : System.DBNull.Value);
			MSSQL_parameters[1] = new System.Data.SqlClient.SqlParameter("@ControlID", ((_ControlID != null)) ? (object) _ControlID : System.DBNull.Value);
			MSSQL_parameters[2] = new System.Data.SqlClient.SqlParameter("@ControlClientID", ((_ControlClientID != null)) ? (object) _ControlClientID : System.DBNull.Value);
			MSSQL_parameters[3] = new System.Data.SqlClient.SqlParameter("@Text", ((_Text != null)) ? (object) _Text : System.DBNull.Value);
			MSSQL_parameters[4] = new System.Data.SqlClient.SqlParameter("@Tooltip", ((_Tooltip != null)) ? (object) _Tooltip : System.DBNull.Value);
			MSSQL_parameters[5] = new System.Data.SqlClient.SqlParameter("@Version", ((_Version != null)) ? (object) _Version : System.DBNull.Value);
			// DateTime.MinValue stands for "no date" and becomes NULL. It also lies below the
			// lowest value of the SQL Server datetime type, so sending it as-is could fail.
			MSSQL_parameters[6] = new System.Data.SqlClient.SqlParameter("@Date", (_Date == System.DateTime.MinValue) ? System.DBNull.Value : (object) _Date);
			Bramero.Base.Data.DataReader.MSSQL_DB_Update("prcVS_AdminDoc_Update2", MSSQL_parameters);
		}
		/// <summary>
		/// Changes only the Text column for the page and control pair, using the same
		/// null-to-DBNull rule.
		/// </summary>
		public static void DB_UpdateText(string _PageID, string _ControlID, string _Text)
		{
			System.Data.SqlClient.SqlParameter[] MSSQL_parameters;
			MSSQL_parameters = new System.Data.SqlClient.SqlParameter[3];
			MSSQL_parameters[0] = new System.Data.SqlClient.SqlParameter("@PageID", ((_PageID != null)) ? (object) _PageID : System.DBNull.Value);
			MSSQL_parameters[1] = new System.Data.SqlClient.SqlParameter("@ControlID", ((_ControlID != null)) ? (object) _ControlID : System.DBNull.Value);
			MSSQL_parameters[2] = new System.Data.SqlClient.SqlParameter("@Text", ((_Text != null)) ? (object) _Text : System.DBNull.Value);
			Bramero.Base.Data.DataReader.MSSQL_DB_Update("prcVS_AdminDoc_UpdateText", MSSQL_parameters);
		}
		/// <summary>
		/// _PageID is passed unconverted, so a null ID means the parameter is not supplied rather
		/// than sent as NULL.
		/// </summary>
		public static dtVS_AdminDoc DB_GetPageByID(string _PageID)
		{
			return (dtVS_AdminDoc) Bramero.Base.Data.DataReader.MSSQL_DB_GetRow(typeof(dtVS_AdminDoc), "prcVS_AdminDoc_GetPageByID", new System.Data.SqlClient.SqlParameter("@PageID", _PageID));
		}
		/// <summary>
		/// None of these properties validate anything. DB_Update and the instance DB_Update read
		/// and write them directly.
		/// </summary>
		public string F_AdminDocID
		{
			get
			{
				return adminDocID;
			}
			set
			{
				adminDocID = value;
			}
		}
		public string F_PageID
		{
			get
			{
				return pageID;
			}
			set
			{
				pageID = value;
			}
		}
		public string F_ControlID
		{
			get
			{
				return controlID;
			}
			set
			{
				controlID = value;
			}
		}
		public string F_ControlClientID
		{
			get
			{
				return controlClientID;
			}
			set
			{
				controlClientID = value;
			}
		}
		public string F_Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}
		public string F_Tooltip
		{
			get
			{
				return tooltip;
			}
			set
			{
				tooltip = value;
			}
		}
		public string F_DescriptionPL
		{
			get
			{
				return descriptionPL;
			}
			set
			{
				descriptionPL = value;
			}
		}
		public string F_DescriptionEN
		{
			get
			{
				return descriptionEN;
			}
			set
			{
				descriptionEN = value;
			}
		}
		public int F_OrderBy
		{
			get
			{
				return orderBy;
			}
			set
			{
				orderBy = value;
			}
		}
		public string F_Version
		{
			get
			{
				return version;
			}
			set
			{
				version = value;
			}
		}
		public bool F_IsEnabled
		{
			get
			{
				return isEnabled;
			}
			set
			{
				isEnabled = value;
			}
		}
		public System.DateTime F_Date
		{
			get
			{
				return date;
			}
			set
			{
				date = value;
			}
		}
		public string F_Remarks
		{
			get
			{
				return remarks;
			}
			set
			{
				remarks = value;
			}
		}
		public string F_FileID
		{
			get
			{
				return fileID;
			}
			set
			{
				fileID = value;
			}
		}
		/// <summary>
		/// Sends all fourteen columns to prcVS_AdminDoc_Update. The ID is the only InputOutput
		/// parameter, so the procedure can hand back an ID. The returned object is not re-read from
		/// the database: apart from the ID, it holds exactly the caller's arguments, so any value
		/// the procedure changes is not reflected.
		/// </summary>
		public static dtVS_AdminDoc DB_Update(string _AdminDocID, string _PageID, string _ControlID, string _ControlClientID, string _Text, string _Tooltip, string _DescriptionPL, string _DescriptionEN, int _OrderBy, string _Version, bool _IsEnabled, System.DateTime _Date, string _Remarks, string _FileID)
		{
			System.Data.SqlClient.SqlParameter dbParam_AdminDocID = new System.Data.SqlClient.SqlParameter();
			dbParam_AdminDocID.ParameterName = "@AdminDocID";
			// Unlike the other parameters, a null ID is assigned as null, not converted to DBNull.
			dbParam_AdminDocID.Value = _AdminDocID;
			dbParam_AdminDocID.Direction = System.Data.ParameterDirection.InputOutput;
			dbParam_AdminDocID.DbType = System.Data.DbType.String;
			// An output string parameter needs a Size. A returned ID longer than 50 characters
			// would come back cut to 50.
			dbParam_AdminDocID.Size = 50;
			System.Data.SqlClient.SqlParameter[] MSSQL_parameters;
			System.Data.SqlClient.SqlParameterCollection MSSQL_rvalues;
			dtVS_AdminDoc MSSQL_returnValue;
			MSSQL_parameters = new System.Data.SqlClient.SqlParameter[14];
			MSSQL_parameters[0] = dbParam_AdminDocID;
			MSSQL_parameters[1] = new System.Data.SqlClient.SqlParameter("@PageID", ((_PageID != null)) ? (object) _PageID : System.DBNull.Value);
			MSSQL_parameters[2] = new System.Data.SqlClient.SqlParameter("@ControlID", ((_ControlID != null)) ? (object) _ControlID : System.DBNull.Value);
			MSSQL_parameters[3] = new System.Data.SqlClient.SqlParameter("@ControlClientID", ((_ControlClientID != null)) ? (object) _ControlClientID : System.DBNull.Value);
			MSSQL_parameters[4] = new System.Data.SqlClient.SqlParameter("@Text", ((_Text != null)) ? (object) _Text : System.DBNull.Value);
			MSSQL_parameters[5] = new System.Data.SqlClient.SqlParameter("@Tooltip", ((_Tooltip != null)) ? (object) _Tooltip : System.DBNull.Value);
			MSSQL_parameters[6] = new System.Data.SqlClient.SqlParameter("@DescriptionPL", ((_DescriptionPL != null)) ? (object) _DescriptionPL : System.DBNull.Value);
			MSSQL_parameters[7] = new System.Data.SqlClient.SqlParameter("@DescriptionEN", ((_DescriptionEN != null)) ? (object) _DescriptionEN : System.DBNull.Value);
			// OrderBy and IsEnabled are value types with no NULL path, so 0 and false are always
			// stored as real values.
			MSSQL_parameters[8] = new System.Data.SqlClient.SqlParameter("@OrderBy", _OrderBy);
			MSSQL_parameters[9] = new System.Data.SqlClient.SqlParameter("@Version", ((_Version != null)) ? (object) _Version : System.DBNull.Value);
			MSSQL_parameters[10] = new System.Data.SqlClient.SqlParameter("@IsEnabled", _IsEnabled);
			MSSQL_parameters[11] = new System.Data.SqlClient.SqlParameter("@Date", (_Date == System.DateTime.MinValue) ? System.DBNull.Value : (object) _Date);
			MSSQL_parameters[12] = new System.Data.SqlClient.SqlParameter("@Remarks", ((_Remarks != null)) ? (object) _Remarks : System.DBNull.Value);
			MSSQL_parameters[13] = new System.Data.SqlClient.SqlParameter("@FileID", ((_FileID != null)) ? (object) _FileID : System.DBNull.Value);
			// The helper's returned parameter collection is the only way the procedure's output ID
			// reaches this code.
			MSSQL_rvalues = Bramero.Base.Data.DataReader.MSSQL_DB_Update("prcVS_AdminDoc_Update", MSSQL_parameters);
			MSSQL_returnValue = new dtVS_AdminDoc();
			// If the procedure leaves @AdminDocID as DBNull, this cast throws
			// InvalidCastException.
			MSSQL_returnValue.F_AdminDocID = (string)MSSQL_rvalues["@AdminDocID"].Value;
			MSSQL_returnValue.F_PageID = _PageID;
			MSSQL_returnValue.F_ControlID = _ControlID;
			MSSQL_returnValue.F_ControlClientID = _ControlClientID;
			MSSQL_returnValue.F_Text = _Text;
			MSSQL_returnValue.F_Tooltip = _Tooltip;
			MSSQL_returnValue.F_DescriptionPL = _DescriptionPL;
			MSSQL_returnValue.F_DescriptionEN = _DescriptionEN;
			MSSQL_returnValue.F_OrderBy = _OrderBy;
			MSSQL_returnValue.F_Version = _Version;
			MSSQL_returnValue.F_IsEnabled = _IsEnabled;
			// Keeps DateTime.MinValue here even though NULL was sent, so the object and the
			// database differ for an unset date.
			MSSQL_returnValue.F_Date = _Date;
			MSSQL_returnValue.F_Remarks = _Remarks;
			MSSQL_returnValue.F_FileID = _FileID;
			return MSSQL_returnValue;
		}
		/// <summary>
		/// Returns a new object and leaves this instance untouched. A caller that needs the ID
		/// written by the procedure must use the result, not F_AdminDocID on the original.
		/// </summary>
		public dtVS_AdminDoc DB_Update()
		{
			return DB_Update(F_AdminDocID, F_PageID, F_ControlID, F_ControlClientID, F_Text, F_Tooltip, F_DescriptionPL, F_DescriptionEN, F_OrderBy, F_Version, F_IsEnabled, F_Date, F_Remarks, F_FileID);
		}
		/// <summary>
		/// The ID is passed unconverted, so null means the parameter is not supplied.
		/// </summary>
		public static void DB_Remove(string _AdminDocID)
		{
			Bramero.Base.Data.DataReader.MSSQL_DB_Remove("prcVS_AdminDoc_Remove", new System.Data.SqlClient.SqlParameter("@AdminDocID", _AdminDocID));
		}
		/// <summary>
		/// Same as DB_GetPageByID, but keyed on the row ID through prcVS_AdminDoc_GetByID.
		/// </summary>
		public static dtVS_AdminDoc DB_GetByID(string _AdminDocID)
		{
			return (dtVS_AdminDoc) Bramero.Base.Data.DataReader.MSSQL_DB_GetRow(typeof(dtVS_AdminDoc), "prcVS_AdminDoc_GetByID", new System.Data.SqlClient.SqlParameter("@AdminDocID", _AdminDocID));
		}
		/// <summary>
		/// Takes no parameters; filtering and ordering are whatever prcVS_AdminDoc_Get does.
		/// </summary>
		public static dtVS_AdminDoc[] DB_Get()
		{
			return (dtVS_AdminDoc[]) Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_AdminDoc), "prcVS_AdminDoc_Get");
		}
		/// <summary>
		/// Unlike DB_Update, strings are passed raw, so a null argument leaves that parameter
		/// unsupplied rather than NULL. Only the date gets the MinValue-to-NULL mapping. OrderBy
		/// and IsEnabled are always sent, so 0 and false reach the procedure as real criteria.
		/// </summary>
		public static dtVS_AdminDoc[] DB_Search(string _AdminDocID, string _PageID, string _ControlID, string _ControlClientID, string _Text, string _Tooltip, string _DescriptionPL, string _DescriptionEN, int _OrderBy, string _Version, bool _IsEnabled, System.DateTime _Date, string _Remarks, string _FileID)
		{
			System.Data.SqlClient.SqlParameter[] MSSQL_parameters;
			MSSQL_parameters = new System.Data.SqlClient.SqlParameter[14];
			MSSQL_parameters[0] = new System.Data.SqlClient.SqlParameter("@AdminDocID", _AdminDocID);
			MSSQL_parameters[1] = new System.Data.SqlClient.SqlParameter("@PageID", _PageID);
			MSSQL_parameters[2] = new System.Data.SqlClient.SqlParameter("@ControlID", _ControlID);
			MSSQL_parameters[3] = new System.Data.SqlClient.SqlParameter("@ControlClientID", _ControlClientID);
			MSSQL_parameters[4] = new System.Data.SqlClient.SqlParameter("@Text", _Text);
			MSSQL_parameters[5] = new System.Data.SqlClient.SqlParameter("@Tooltip", _Tooltip);
			MSSQL_parameters[6] = new System.Data.SqlClient.SqlParameter("@DescriptionPL", _DescriptionPL);
			MSSQL_parameters[7] = new System.Data.SqlClient.SqlParameter("@DescriptionEN", _DescriptionEN);
			MSSQL_parameters[8] = new System.Data.SqlClient.SqlParameter("@OrderBy", _OrderBy);
			MSSQL_parameters[9] = new System.Data.SqlClient.SqlParameter("@Version", _Version);
			MSSQL_parameters[10] = new System.Data.SqlClient.SqlParameter("@IsEnabled", _IsEnabled);
			// MinValue becomes NULL here too, so a caller passes DateTime.MinValue when not
			// filtering by date.
			MSSQL_parameters[11] = new System.Data.SqlClient.SqlParameter("@Date", (_Date == System.DateTime.MinValue) ? System.DBNull.Value : (object) _Date);
			MSSQL_parameters[12] = new System.Data.SqlClient.SqlParameter("@Remarks", _Remarks);
			MSSQL_parameters[13] = new System.Data.SqlClient.SqlParameter("@FileID", _FileID);
			return (dtVS_AdminDoc[]) Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_AdminDoc), "prcVS_AdminDoc_Search", MSSQL_parameters);
		}
	}
	//------------------------ dtVS_Audit ------------------------
	public sealed class dtVS_Audit
	{
		/// <summary>
		/// Column names matching the literals in the constructor below; keep both in step.
		/// </summary>
		public const string FName_AuditID = "AuditID";
		public const string FName_TableName = "TableName";
		public const string FName_FieldName = "FieldName";
		public const string FName_RowID = "RowID";
		public const string FName_UserID = "UserID";
		public const string FName_DateWhen = "DateWhen";
		public const string FName_OldValue = "OldValue";
		public const string FName_NewValue = "NewValue";
		/// <summary>
		/// As in dtVS_AdminDoc, fields for DBNull columns keep their defaults, with dateWhen left
		/// at DateTime.MinValue.
		/// </summary>
		private string auditID;
		private string tableName;
		private string fieldName;
		private string rowID;
		private string userID;
		private System.DateTime dateWhen;
		private string oldValue;
		private string newValue;
		/// <summary>
		/// Same rules as the dtVS_AdminDoc row constructor: all eight columns must exist, and
		/// string columns are cast directly.
		/// </summary>
		public dtVS_Audit(System.Data.DataRow Row)
		{
			if (Row["AuditID"] != System.DBNull.Value)
			{
				auditID = (string) Row["AuditID"];
			}
			if (Row["TableName"] != System.DBNull.Value)
			{
				tableName = (string) Row["TableName"];
			}
			if (Row["FieldName"] != System.DBNull.Value)
			{
				fieldName = (string) Row["FieldName"];
			}
			if (Row["RowID"] != System.DBNull.Value)
			{
				rowID = (string) Row["RowID"];
			}
			if (Row["UserID"] != System.DBNull.Value)
			{
				userID = (string) Row["UserID"];
			}
			if (Row["DateWhen"] != System.DBNull.Value)
			{
				// Parsed through culture-dependent text, so fractional seconds of the audit time
				// are lost.
				dateWhen = System.DateTime.Parse(Row["DateWhen"].ToString());
			}
			if (Row["OldValue"] != System.DBNull.Value)
			{
				oldValue = (string) Row["OldValue"];
			}
			if (Row["NewValue"] != System.DBNull.Value)
			{
				newValue = (string) Row["NewValue"];
			}
		}
		public dtVS_Audit()
		{
		}
		/// <summary>
		/// Returns the raw DataTable from prcVS_Audit_GetRows instead of dtVS_Audit objects, so its
		/// columns are whatever the procedure selects. Both arguments are passed raw, so null means
		/// not supplied.
		/// </summary>
		public static System.Data.DataTable DB_GetRows(string _TableName, string _FieldName)
		{
			const string SqlQuery = "prcVS_Audit_GetRows";
var MSSQL_table = Bramero.Base.Data.DataReader.MSSQL_DBDT_Get(SqlQuery,
				new System.Data.SqlClient.SqlParameter("@TableName", _TableName),
new System.Data.SqlClient.SqlParameter("@FieldName", _FieldName));
			return MSSQL_table;
		}
		/// <summary>
		/// The date bounds are strings passed raw, so the SQL Server side interprets their format.
		/// A null bound leaves that parameter unsupplied. The row constructor maps each returned
		/// row, so every audit column must be present.
		/// </summary>
		public static dtVS_Audit[] DB_GetByRowID(string _TableName, string _FieldName, string _RowID, string _DateFrom, string _DateTo)
		{
			return (dtVS_Audit[]) Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_Audit), "prcVS_Audit_GetByRowID", new System.Data.SqlClient.SqlParameter("@TableName", _TableName), new System.Data.SqlClient.SqlParameter("@FieldName", _FieldName), new System.Data.SqlClient.SqlParameter("@RowID", _RowID), new System.Data.SqlClient.SqlParameter("@DateFrom", _DateFrom), new System.Data.SqlClient.SqlParameter("@DateTo", _DateTo));
		}
		public string F_AuditID
		{
			get
			{
				return auditID;
			}
			set
			{
				auditID = value;
			}
		}
		public string F_TableName
		{
			get
			{
				return tableName;
			}
			set
			{
				tableName = value;
			}
		}
		public string F_FieldName
		{
			get
			{
				return fieldName;
			}
			set
			{
				fieldName = value;
			}
		}
		public string F_RowID
		{
			get
			{
				return rowID;
			}
			set
			{
				rowID = value;
			}
		}
		public string F_UserID
		{
			get
			{
				return userID;
			}
			set
			{
				userID = value;
			}
		}
		public System.DateTime F_DateWhen
		{
			get
			{
				return dateWhen;
			}
			set
			{
				dateWhen = value;
			}
		}
		public string F_OldValue
		{
			get
			{
				return oldValue;
			}
			set
			{
				oldValue = value;
			}
		}
		public string F_NewValue
		{
			get
			{
				return newValue;
			}
			set
			{
				newValue = value;
			}
		}
		/// <summary>
		/// Same pattern as dtVS_AdminDoc.DB_Update: the ID goes InputOutput with Size 50, other
		/// strings and DateWhen map null or MinValue to DBNull, and the result combines the
		/// returned ID with the inputs.
		/// </summary>
		public static dtVS_Audit DB_Update(string _AuditID, string _TableName, string _FieldName, string _RowID, string _UserID, System.DateTime _DateWhen, string _OldValue, string _NewValue)
		{
			System.Data.SqlClient.SqlParameter dbParam_AuditID = new System.Data.SqlClient.SqlParameter();
			dbParam_AuditID.ParameterName = "@AuditID";
			// A null ID is assigned as null, not DBNull, matching the admin document version.
			dbParam_AuditID.Value = _AuditID;
			dbParam_AuditID.Direction = System.Data.ParameterDirection.InputOutput;
			dbParam_AuditID.DbType = System.Data.DbType.String;
			dbParam_AuditID.Size = 50;
			System.Data.SqlClient.SqlParameter[] MSSQL_parameters;
			System.Data.SqlClient.SqlParameterCollection MSSQL_rvalues;
			dtVS_Audit MSSQL_returnValue;
			MSSQL_parameters = new System.Data.SqlClient.SqlParameter[8];
			MSSQL_parameters[0] = dbParam_AuditID;
			MSSQL_parameters[1] = new System.Data.SqlClient.SqlParameter("@TableName", ((_TableName != null)) ? (object) _TableName : System.DBNull.Value);
			MSSQL_parameters[2] = new System.Data.SqlClient.SqlParameter("@FieldName", ((_FieldName != null)) ? (object) _FieldName : System.DBNull.Value);
			MSSQL_parameters[3] = new System.Data.SqlClient.SqlParameter("@RowID", ((_RowID != null)) ? (object) _RowID : System.DBNull.Value);
			MSSQL_parameters[4] = new System.Data.SqlClient.SqlParameter("@UserID", ((_UserID != null)) ? (object) _UserID : System.DBNull.Value);
			MSSQL_parameters[5] = new System.Data.SqlClient.SqlParameter("@DateWhen", (_DateWhen == System.DateTime.MinValue) ? System.DBNull.Value : (object) _DateWhen);
			MSSQL_parameters[6] = new System.Data.SqlClient.SqlParameter("@OldValue", ((_OldValue != null)) ? (object) _OldValue : System.DBNull.Value);
			MSSQL_parameters[7] = new System.Data.SqlClient.SqlParameter("@NewValue", ((_NewValue != null)) ? (object) _NewValue : System.DBNull.Value);
			// The output ID is only available through the returned parameter collection.
			MSSQL_rvalues = Bramero.Base.Data.DataReader.MSSQL_DB_Update("prcVS_Audit_Update", MSSQL_parameters);
			MSSQL_returnValue = new dtVS_Audit();
			// Throws InvalidCastException if the procedure returns DBNull for @AuditID.
			MSSQL_returnValue.F_AuditID = (string)MSSQL_rvalues["@AuditID"].Value;
			MSSQL_returnValue.F_TableName = _TableName;
			MSSQL_returnValue.F_FieldName = _FieldName;
			MSSQL_returnValue.F_RowID = _RowID;
			MSSQL_returnValue.F_UserID = _UserID;
			// Holds MinValue when NULL was stored, so the object and the row differ for an unset
			// time.
			MSSQL_returnValue.F_DateWhen = _DateWhen;
			MSSQL_returnValue.F_OldValue = _OldValue;
			MSSQL_returnValue.F_NewValue = _NewValue;
			return MSSQL_returnValue;
		}
		/// <summary>
		/// Forwards the current property values and returns a new object. This instance's F_AuditID
		/// is not changed.
		/// </summary>
		public dtVS_Audit DB_Update()
		{
			return DB_Update(F_AuditID, F_TableName, F_FieldName, F_RowID, F_UserID, F_DateWhen, F_OldValue, F_NewValue);
		}
		/// <summary>
		/// Passes the ID unconverted; null means the parameter is not supplied.
		/// </summary>
		public static void DB_Remove(string _AuditID)
		{
			Bramero.Base.Data.DataReader.MSSQL_DB_Remove("prcVS_Audit_Remove", new System.Data.SqlClient.SqlParameter("@AuditID", _AuditID));
		}
		/// <summary>
		/// Keyed on the audit ID through prcVS_Audit_GetByID, with the ID passed unconverted.
		/// </summary>
		public static dtVS_Audit DB_GetByID(string _AuditID)
		{
			return (dtVS_Audit) Bramero.Base.Data.DataReader.MSSQL_DB_GetRow(typeof(dtVS_Audit), "prcVS_Audit_GetByID", new System.Data.SqlClient.SqlParameter("@AuditID", _AuditID));
		}
		/// <summary>
		/// No parameters; the rows returned are whatever prcVS_Audit_Get selects.
		/// </summary>
		public static dtVS_Audit[] DB_Get()
		{
			return (dtVS_Audit[]) Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_Audit), "prcVS_Audit_Get");
		}
		/// <summary>
		/// Strings go raw, so null means not supplied. Only DateWhen maps MinValue to NULL,
		/// matching the admin document search.
		/// </summary>
		public static dtVS_Audit[] DB_Search(string _AuditID, string _TableName, string _FieldName, string _RowID, string _UserID, System.DateTime _DateWhen, string _OldValue, string _NewValue)
		{
			System.Data.SqlClient.SqlParameter[] MSSQL_parameters;
			MSSQL_parameters = new System.Data.SqlClient.SqlParameter[8];
			MSSQL_parameters[0] = new System.Data.SqlClient.SqlParameter("@AuditID", _AuditID);
			MSSQL_parameters[1] = new System.Data.SqlClient.SqlParameter("@TableName", _TableName);
			MSSQL_parameters[2] = new System.Data.SqlClient.SqlParameter("@FieldName", _FieldName);
			MSSQL_parameters[3] = new System.Data.SqlClient.SqlParameter("@RowID", _RowID);
			MSSQL_parameters[4] = new System.Data.SqlClient.SqlParameter("@UserID", _UserID);
			MSSQL_parameters[5] = new System.Data.SqlClient.SqlParameter("@DateWhen", (_DateWhen == System.DateTime.MinValue) ? System.DBNull.Value : (object) _DateWhen);
			MSSQL_parameters[6] = new System.Data.SqlClient.SqlParameter("@OldValue", _OldValue);
			MSSQL_parameters[7] = new System.Data.SqlClient.SqlParameter("@NewValue", _NewValue);
			return (dtVS_Audit[]) Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_Audit), "prcVS_Audit_Search", MSSQL_parameters);
		}
	}
}
