/*
 * Maps rows of a mail archive table to objects and reads and writes them through stored procedures
 * called via DataReader. Read methods pass this class's type and a procedure name to DataReader
 * and cast the result to one record or an array of records, while the DataRow constructor copies
 * each non-null column into a backing field. Writing goes through the static DB_Update, which
 * sends every field as a parameter and builds a new record from its arguments plus the MailID the
 * procedure hands back. Null strings and DateTime.MinValue mean "no value" in both directions, and
 * DB_Update (and, for dates, DB_Search) turns them into DBNull.Value.
 */
#region Í Ä Ä ” Ì » À ¾  main  Ö
using System;
using System.Data;
using System.Data.SqlClient;

using Bramero.Base.Data;
#endregion
namespace Bramero.Messenger.Data
{
    /// <summary>
    /// One instance holds one archive row; every column has a private backing field and a plain
    /// get/set property with no validation.
    /// </summary>
    public sealed class dtNL_MailsArchive
    {
		#region ﾖ ﾌﾇﾚｽｺﾃｲｾﾎｿﾂﾄ
		/// <summary>
		/// These strings must match the column names in the rows the procedures return, because the
		/// DataRow constructor indexes the row by them; the SQL parameter names further down are
		/// separate literals and do not use these constants.
		/// </summary>
		public const string FName_MailID = "MailID";
		public const string FName_Recipient = "Recipient";
		public const string FName_CC = "CC";
		public const string FName_BCC = "BCC";
		public const string FName_Subject = "Subject";
		public const string FName_HtmlBody = "HtmlBody";
		public const string FName_Status = "Status";
		public const string FName_ErrorCount = "ErrorCount";
		public const string FName_isSMS = "isSMS";
		public const string FName_DeliveryReport = "DeliveryReport";
		public const string FName_ProfileID = "ProfileID";
		public const string FName_SendDate = "SendDate";
		public const string FName_ErrorMessage = "ErrorMessage";
		public const string FName_SendReport = "SendReport";
		public const string FName_Options = "Options";
		public const string FName_CREDATE = "CREDATE";
		public const string FName_CREUSER = "CREUSER";
		public const string FName_UPDDATE = "UPDDATE";
		public const string FName_UPDUSER = "UPDUSER";
		public const string FName_DepartmentID = "DepartmentID";
		public const string FName_SendAfter = "SendAfter";
		public const string FName_MessageID = "MessageID";
		public const string FName_ExpireDate = "ExpireDate";
		public const string FName_Source = "Source";
		public const string FName_Priority = "Priority";
		public const string FName_ReplyTo = "ReplyTo";
		public const string FName_ReplyName = "ReplyName";
        public const string FName_ServerMailID = "ServerMailID";
		#endregion
        #region Í Ì»ÀÓÌ¼® ´ÕÙ ¯»ÖÌÇÐË

        /// <summary>
        /// F_Status is stored and sent as a string, and no method here converts between it and
        /// these enum values.
        /// </summary>
        public enum Status { ToSend, Sended, Error, Received };
        public enum DeliveryStatus { Received, NotReceived, Expired }
        #endregion

        /// <summary>
        /// Get dtNL_MailsArchive by ServerMailID, and ProfileID
        /// </summary>
        /// <param name="_ServerMailID">Server Mail ID</param>
        /// <param name="_ProfileID">ProfileID</param>
        /// <returns>dtNL_MailsArchive Object</returns>
        public static dtNL_MailsArchive DB_GetByServerID(string _ServerMailID, string _ProfileID)
        {
            // Returns a single record matched on both server mail ID and profile ID; unlike
            // DB_Update, null arguments here are passed through as they are and are not turned
            // into DBNull.Value.
            return (dtNL_MailsArchive)DataReader.MSSQL_DB_GetRow(
                typeof(dtNL_MailsArchive),
                "NL_MailsArchive_GetByServerID",
                new SqlParameter[] { 
                new SqlParameter("@ServerMailID",	    _ServerMailID),
                new SqlParameter("@ProfileID",      	_ProfileID)});
        }

        /// <summary>
        /// New instance of dtNL_MailsArchive 
        /// </summary>
        /// <param name="Row">DataRow</param>
        public dtNL_MailsArchive(DataRow Row)
        {
            // Each column is tested against DBNull.Value first, so a database NULL leaves the
            // field at its declared default (null, 0, false or DateTime.MinValue). String columns
            // are cast directly and must really hold strings, or an InvalidCastException is
            // thrown; the other types are parsed from their ToString text.
            if (Row[FName_MailID] != DBNull.Value) pF_MailID = (string)Row[FName_MailID];
            if (Row[FName_Recipient] != DBNull.Value) pF_Recipient = (string)Row[FName_Recipient];
            if (Row[FName_CC] != DBNull.Value) pF_CC = (string)Row[FName_CC];
            if (Row[FName_BCC] != DBNull.Value) pF_BCC = (string)Row[FName_BCC];
            if (Row[FName_Subject] != DBNull.Value) pF_Subject = (string)Row[FName_Subject];
            if (Row[FName_HtmlBody] != DBNull.Value) pF_HtmlBody = (string)Row[FName_HtmlBody];
            if (Row[FName_Status] != DBNull.Value) pF_Status = (string)Row[FName_Status];
            // Parsing the text lets any integral column type work, e.g. a stored 3 gives "3" and
            // then 3; a value with a fractional part in its text would throw FormatException.
            if (Row[FName_ErrorCount] != DBNull.Value) pF_ErrorCount = int.Parse(Row[FName_ErrorCount].ToString());
            // bool.Parse only accepts "True" or "False" text, which a bit column's boxed bool
            // produces; a numeric 1 would give "1" and throw FormatException.
            if (Row[FName_isSMS] != DBNull.Value) pF_isSMS = bool.Parse(Row[FName_isSMS].ToString());
            if (Row[FName_DeliveryReport] != DBNull.Value) pF_DeliveryReport = (string)Row[FName_DeliveryReport];
            if (Row[FName_ProfileID] != DBNull.Value) pF_ProfileID = (string)Row[FName_ProfileID];
            // The date is formatted and parsed again under the current culture, so both steps must
            // run with the same culture for the value to survive.
            if (Row[FName_SendDate] != DBNull.Value) pF_SendDate = DateTime.Parse(Row[FName_SendDate].ToString());
            if (Row[FName_ErrorMessage] != DBNull.Value) pF_ErrorMessage = (string)Row[FName_ErrorMessage];
            if (Row[FName_SendReport] != DBNull.Value) pF_SendReport = (string)Row[FName_SendReport];
            if (Row[FName_Options] != DBNull.Value) pF_Options = (string)Row[FName_Options];
            if (Row[FName_CREDATE] != DBNull.Value) pF_CREDATE = DateTime.Parse(Row[FName_CREDATE].ToString());
            if (Row[FName_CREUSER] != DBNull.Value) pF_CREUSER = (string)Row[FName_CREUSER];
            if (Row[FName_UPDDATE] != DBNull.Value) pF_UPDDATE = DateTime.Parse(Row[FName_UPDDATE].ToString());
            if (Row[FName_UPDUSER] != DBNull.Value) pF_UPDUSER = (string)Row[FName_UPDUSER];
            if (Row[FName_DepartmentID] != DBNull.Value) pF_DepartmentID = (string)Row[FName_DepartmentID];
            if (Row[FName_SendAfter] != DBNull.Value) pF_SendAfter = DateTime.Parse(Row[FName_SendAfter].ToString());
            if (Row[FName_MessageID] != DBNull.Value) pF_MessageID = (string)Row[FName_MessageID];
            if (Row[FName_ExpireDate] != DBNull.Value) pF_ExpireDate = DateTime.Parse(Row[FName_ExpireDate].ToString());
            if (Row[FName_Source] != DBNull.Value) pF_Source = (string)Row[FName_Source];
            // These four columns are read inside a try so that rows lacking them do not fail: the
            // DataRow indexer throws for an unknown column name, and the exception is swallowed.
            // Order matters here, because once one column is missing the later ones are skipped.
            // For example, if Priority is absent, ReplyTo, ReplyName and ServerMailID stay null
            // even when the row has them.
            try
            {
                if (Row[FName_Priority] != DBNull.Value) pF_Priority = (string)Row[FName_Priority];
                if (Row[FName_ReplyTo] != DBNull.Value) pF_ReplyTo = (string)Row[FName_ReplyTo];
                if (Row[FName_ReplyName] != DBNull.Value) pF_ReplyName = (string)Row[FName_ReplyName];
                if (Row[FName_ServerMailID] != DBNull.Value) pF_ServerMailID = (string)Row[FName_ServerMailID];
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Leaves every field at its default; DB_Update uses it to build the record it returns.
        /// </summary>
        public dtNL_MailsArchive() { }

		#region Ñ ÍÔË
		/// <summary>
		/// Null means "no value" for every string field, and DB_Update sends such nulls as
		/// DBNull.Value.
		/// </summary>
		private string	pF_MailID			= null;
		public string	F_MailID
		{
            get { return pF_MailID; }
            set { pF_MailID = value; }
		}
		private string	pF_Recipient			= null;
		public string	F_Recipient
		{
            get { return pF_Recipient; }
            set { pF_Recipient = value; }
		}
		private string	pF_CC			= null;
		public string	F_CC
		{
            get { return pF_CC; }
            set { pF_CC = value; }
		}
		private string	pF_BCC			= null;
		public string	F_BCC
		{
            get { return pF_BCC; }
            set { pF_BCC = value; }
		}
		private string	pF_Subject			= null;
		public string	F_Subject
		{
            get { return pF_Subject; }
            set { pF_Subject = value; }
		}
		private string	pF_HtmlBody			= null;
		public string	F_HtmlBody
		{
            get { return pF_HtmlBody; }
            set { pF_HtmlBody = value; }
		}
		private string	pF_Status			= null;
		public string	F_Status
		{
            get { return pF_Status; }
            set { pF_Status = value; }
		}
		/// <summary>
		/// A database NULL and a stored zero both read as 0, and DB_Update always sends the number,
		/// so a NULL becomes 0 once the record is saved again.
		/// </summary>
		private int	    pF_ErrorCount			= 0;
		public int	F_ErrorCount
		{
            get { return pF_ErrorCount; }
            set { pF_ErrorCount = value; }
		}
		/// <summary>
		/// As with ErrorCount, NULL reads as false and is written back as false.
		/// </summary>
		private bool	    pF_isSMS			= false;
		public bool	F_isSMS
		{
            get { return pF_isSMS; }
            set { pF_isSMS = value; }
		}
		private string	pF_DeliveryReport			= null;
		public string	F_DeliveryReport
		{
            get { return pF_DeliveryReport; }
            set { pF_DeliveryReport = value; }
		}
		private string	pF_ProfileID			= null;
		public string	F_ProfileID
		{
            get { return pF_ProfileID; }
            set { pF_ProfileID = value; }
		}
		/// <summary>
		/// DateTime.MinValue stands for a missing date in every date field: the constructor leaves
		/// it in place for DBNull, and DB_Update and DB_Search send DBNull.Value for it, so a NULL
		/// date survives a read-save round trip.
		/// </summary>
		private DateTime pF_SendDate   = DateTime.MinValue;
		public DateTime F_SendDate
		{
            get { return pF_SendDate; }
            set { pF_SendDate = value; }
		}
		private string	pF_ErrorMessage			= null;
		public string	F_ErrorMessage
		{
            get { return pF_ErrorMessage; }
            set { pF_ErrorMessage = value; }
		}
		private string	pF_SendReport			= null;
		public string	F_SendReport
		{
            get { return pF_SendReport; }
            set { pF_SendReport = value; }
		}
		private string	pF_Options			= null;
		public string	F_Options
		{
            get { return pF_Options; }
            set { pF_Options = value; }
		}
		private DateTime pF_CREDATE   = DateTime.MinValue;
		public DateTime F_CREDATE
		{
            get { return pF_CREDATE; }
            set { pF_CREDATE = value; }
		}
		private string	pF_CREUSER			= null;
		public string	F_CREUSER
		{
            get { return pF_CREUSER; }
            set { pF_CREUSER = value; }
		}
		private DateTime pF_UPDDATE   = DateTime.MinValue;
		public DateTime F_UPDDATE
		{
            get { return pF_UPDDATE; }
            set { pF_UPDDATE = value; }
		}
		private string	pF_UPDUSER			= null;
		public string	F_UPDUSER
		{
            get { return pF_UPDUSER; }
            set { pF_UPDUSER = value; }
		}
		private string	pF_DepartmentID			= null;
		public string	F_DepartmentID
		{
            get { return pF_DepartmentID; }
            set { pF_DepartmentID = value; }
		}
		private DateTime pF_SendAfter   = DateTime.MinValue;
		public DateTime F_SendAfter
		{
            get { return pF_SendAfter; }
            set { pF_SendAfter = value; }
		}
		private string	pF_MessageID			= null;
		public string	F_MessageID
		{
            get { return pF_MessageID; }
            set { pF_MessageID = value; }
		}
		private DateTime pF_ExpireDate   = DateTime.MinValue;
		public DateTime F_ExpireDate
		{
            get { return pF_ExpireDate; }
            set { pF_ExpireDate = value; }
		}
		private string	pF_Source			= null;
		public string	F_Source
		{
            get { return pF_Source; }
            set { pF_Source = value; }
		}
		private string	pF_Priority			= null;
		public string	F_Priority
		{
            get { return pF_Priority; }
            set { pF_Priority = value; }
		}
		private string	pF_ReplyTo			= null;
		public string	F_ReplyTo
		{
            get { return pF_ReplyTo; }
            set { pF_ReplyTo = value; }
		}
		private string	pF_ReplyName			= null;
		public string	F_ReplyName
		{
            get { return pF_ReplyName; }
            set { pF_ReplyName = value; }
		}
        private string pF_ServerMailID = null;
        public string F_ServerMailID
        {
            get { return pF_ServerMailID; }
            set { pF_ServerMailID = value; }
        }
		#endregion

        #region ÌËÕ» í¿ÕÔ ·ËÄ´Ë
		/// <summary>
		/// INSERT dtNL_MailsArchive
		/// </summary>
		/// <returns>Stored Procedure values stays in dtNL_MailsArchive Object</returns>
        public static dtNL_MailsArchive DB_Update(
			string _MailID,
			string _Recipient,
			string _CC,
			string _BCC,
			string _Subject,
			string _HtmlBody,
			string _Status,
            int _ErrorCount,
			bool _isSMS,
			string _DeliveryReport,
			string _ProfileID,
			DateTime _SendDate,
			string _ErrorMessage,
			string _SendReport,
			string _Options,
			DateTime _CREDATE,
			string _CREUSER,
			DateTime _UPDDATE,
			string _UPDUSER,
			string _DepartmentID,
			DateTime _SendAfter,
			string _MessageID,
			DateTime _ExpireDate,
			string _Source,
			string _Priority,
			string _ReplyTo,
			string _ReplyName,
            string _ServerMailID)
		{
			// String arguments that are null become DBNull.Value and dates equal to
			// DateTime.MinValue become DBNull.Value, while ErrorCount and isSMS are always sent as
			// values. MailID alone is declared InputOutput with Size 50 so the procedure can write
			// an ID back into it, and that size caps how long the returned ID can be.
			SqlParameter[] sqlParam= new SqlParameter[]{
                 new SqlParameter() {  
                    ParameterName = "@MailID",           
                    Value =	_MailID,
                    Direction = ParameterDirection.InputOutput,
                    DbType = DbType.String,
                    Size = 50
                },
            new SqlParameter("@Recipient",	    _Recipient==null?DBNull.Value:(object)_Recipient),
            new SqlParameter("@CC",	    _CC==null?DBNull.Value:(object)_CC),
            new SqlParameter("@BCC",	    _BCC==null?DBNull.Value:(object)_BCC),
            new SqlParameter("@Subject",	    _Subject==null?DBNull.Value:(object)_Subject),
            new SqlParameter("@HtmlBody",	    _HtmlBody==null?DBNull.Value:(object)_HtmlBody),
            new SqlParameter("@Status",	    _Status==null?DBNull.Value:(object)_Status) ,
			new SqlParameter("@ErrorCount",     _ErrorCount),
			new SqlParameter("@isSMS",     _isSMS),
			new SqlParameter("@DeliveryReport",	    _DeliveryReport==null?DBNull.Value:(object)_DeliveryReport) ,
			new SqlParameter("@ProfileID",	    _ProfileID==null?DBNull.Value:(object)_ProfileID) ,
			new SqlParameter("@SendDate",     _SendDate == DateTime.MinValue ? DBNull.Value : (object)_SendDate),
			new SqlParameter("@ErrorMessage",	    _ErrorMessage==null?DBNull.Value:(object)_ErrorMessage) ,
			new SqlParameter("@SendReport",	    _SendReport==null?DBNull.Value:(object)_SendReport) ,
			new SqlParameter("@Options",	    _Options==null?DBNull.Value:(object)_Options) ,
			new SqlParameter("@CREDATE",     _CREDATE == DateTime.MinValue ? DBNull.Value : (object)_CREDATE),
			new SqlParameter("@CREUSER",	    _CREUSER==null?DBNull.Value:(object)_CREUSER) ,
			new SqlParameter("@UPDDATE",     _UPDDATE == DateTime.MinValue ? DBNull.Value : (object)_UPDDATE),
			new SqlParameter("@UPDUSER",	    _UPDUSER==null?DBNull.Value:(object)_UPDUSER) ,
			new SqlParameter("@DepartmentID",	    _DepartmentID==null?DBNull.Value:(object)_DepartmentID) ,
			new SqlParameter("@SendAfter",     _SendAfter == DateTime.MinValue ? DBNull.Value : (object)_SendAfter),
			new SqlParameter("@MessageID",	    _MessageID==null?DBNull.Value:(object)_MessageID) ,
			new SqlParameter("@ExpireDate",     _ExpireDate == DateTime.MinValue ? DBNull.Value : (object)_ExpireDate),
			new SqlParameter("@Source",	    _Source==null?DBNull.Value:(object)_Source) ,
			new SqlParameter("@Priority",	    _Priority==null?DBNull.Value:(object)_Priority) ,
			new SqlParameter("@ReplyTo",	    _ReplyTo==null?DBNull.Value:(object)_ReplyTo) ,
			new SqlParameter("@ReplyName",	    _ReplyName==null?DBNull.Value:(object)_ReplyName) ,
            new SqlParameter("@ServerMailID",	_ServerMailID==null?DBNull.Value:(object)_ServerMailID)               
		 };
            // The parameter collection that comes back is what lets the method read the
            // procedure's output value for @MailID.
            System.Data.SqlClient.SqlParameterCollection sqlReturn = DataReader.MSSQL_DB_Update("NL_MailsArchive_Update", sqlParam);
            // The result is built from the caller's arguments, not read back from the table, so
            // anything the procedure sets itself, apart from MailID, is not reflected in the
            // returned record.
            dtNL_MailsArchive Result = new dtNL_MailsArchive();
			// The MailID comes from the output parameter, which may have been assigned inside the
			// procedure. If the procedure leaves it NULL, the value is DBNull.Value and this cast
			// throws InvalidCastException.
			Result.F_MailID    = (string)sqlReturn["@MailID"].Value;
			Result.F_Recipient    = _Recipient;
			Result.F_CC    = _CC;
			Result.F_BCC    = _BCC;
			Result.F_Subject    = _Subject;
			Result.F_HtmlBody    = _HtmlBody;
			Result.F_Status    = _Status;
			Result.F_ErrorCount    = _ErrorCount;
			Result.F_isSMS    = _isSMS;
			Result.F_DeliveryReport    = _DeliveryReport;
			Result.F_ProfileID    = _ProfileID;
			// The dates are copied as passed, so a DateTime.MinValue sent as DBNull stays
			// DateTime.MinValue here, just as the DataRow constructor would produce.
			Result.F_SendDate    = _SendDate;
			Result.F_ErrorMessage    = _ErrorMessage;
			Result.F_SendReport    = _SendReport;
			Result.F_Options    = _Options;
			Result.F_CREDATE    = _CREDATE;
			Result.F_CREUSER    = _CREUSER;
			Result.F_UPDDATE    = _UPDDATE;
			Result.F_UPDUSER    = _UPDUSER;
			Result.F_DepartmentID    = _DepartmentID;
			Result.F_SendAfter    = _SendAfter;
			Result.F_MessageID    = _MessageID;
			Result.F_ExpireDate    = _ExpireDate;
			Result.F_Source    = _Source;
			Result.F_Priority    = _Priority;
			Result.F_ReplyTo    = _ReplyTo;
			Result.F_ReplyName    = _ReplyName;
            Result.F_ServerMailID = _ServerMailID;
			return Result;
		}
		/// <summary>
		/// INSERT dtNL_MailsArchive
		/// </summary>
		/// <returns>Stored Procedure values stays in dtNL_MailsArchive Object</returns>
        public dtNL_MailsArchive DB_Update()
		{
			// Sends this instance's current field values through the static overload. This object
			// itself is not modified: a record saved with a null F_MailID keeps null here, and the
			// assigned ID exists only in the returned record.
			return DB_Update(			
				F_MailID,			
				F_Recipient,			
				F_CC,			
				F_BCC,			
				F_Subject,			
				F_HtmlBody,			
				F_Status,			
				F_ErrorCount,			
				F_isSMS,			
				F_DeliveryReport,			
				F_ProfileID,			
				F_SendDate,			
				F_ErrorMessage,			
				F_SendReport,			
				F_Options,			
				F_CREDATE,			
				F_CREUSER,			
				F_UPDDATE,			
				F_UPDUSER,			
				F_DepartmentID,			
				F_SendAfter,			
				F_MessageID,			
				F_ExpireDate,			
				F_Source,			
				F_Priority,			
				F_ReplyTo,			
				F_ReplyName,
                F_ServerMailID);			
		}		
        #endregion

        #region Ã¯ ÌËÕ» í¿ÕÔ ·ËÄ´Ë
        /// <summary>
        /// REMOVE dtNL_MailsArchive
        /// </summary>
        public static void DB_Remove(string _MailID)
		{
			// Deletes by MailID alone and returns nothing, so the caller cannot tell from here
			// whether a row matched.
			DataReader.MSSQL_DB_Remove("NL_MailsArchive_Remove",
			new SqlParameter[]{
				new SqlParameter("@MailID",	    _MailID)
		});
		}		
        #endregion

        #region Ê¸Í°Ë ÌËÕ» í¿ÕÔ ·ËÄ´Ë
        /// <summary>
        /// GET ONE Row of dtNL_MailsArchive
        /// </summary>
        /// <returns>one row dtNL_MailsArchive</returns>
        public static dtNL_MailsArchive DB_GetByID(string _MailID)
        {
            // Looks up a single record by MailID; the object returned by DataReader is cast to
            // this class.
            return (dtNL_MailsArchive)DataReader.MSSQL_DB_GetRow(
                typeof(dtNL_MailsArchive),
                "NL_MailsArchive_GetByID",
                new SqlParameter[] { 
				new SqlParameter("@MailID",	    _MailID)});
        }
        #endregion

        #region » ÌË¸ ÌËÕ» í¿ÕÔ ·ËÄ´Ë
        /// <summary>
        /// SELECT dtNL_MailsArchive 
        /// </summary>
        /// <returns>Array Of dtNL_MailsArchive</returns>
        public static dtNL_MailsArchive[] DB_Get()
        {
            // Runs the list procedure with no parameters and casts DataReader's result to an array
            // of this class.
            return (dtNL_MailsArchive[])DataReader.MSSQL_DB_Get(typeof(dtNL_MailsArchive), "NL_MailsArchive_Get");
        }
        #endregion

        #region ¶»ÆÛ ÌËÕ» í¿ÕÔ ·ËÄ´Ë
        /// <summary>
        /// SELECT by filter dtNL_MailsArchive
        /// </summary>
        /// <returns>Array of dtNL_MailsArchive</returns>
        public static dtNL_MailsArchive[] DB_Search(
			string _MailID,
			string _Recipient,
			string _CC,
			string _BCC,
			string _Subject,
			string _HtmlBody,
			string _Status,
			int _ErrorCount,
			bool _isSMS,
			string _DeliveryReport,
			string _ProfileID,
			DateTime _SendDate,
			string _ErrorMessage,
			string _SendReport,
			string _Options,
			DateTime _CREDATE,
			string _CREUSER,
			DateTime _UPDDATE,
			string _UPDUSER,
			string _DepartmentID,
			DateTime _SendAfter,
			string _MessageID,
			DateTime _ExpireDate,
			string _Source,
			string _Priority,
			string _ReplyTo,
			string _ReplyName,
            string _ServerMailID)
        {
            // Only the dates are mapped, with DateTime.MinValue sent as DBNull.Value; strings go
            // in as they are, null included. ErrorCount and isSMS always carry a concrete value
            // such as 0 or false, so whether they narrow the search depends on how
            // NL_MailsArchive_Search treats them.
            SqlParameter[] sqlParam = new SqlParameter[]{
				new SqlParameter("@MailID",	    _MailID),
				new SqlParameter("@Recipient",	    _Recipient),
				new SqlParameter("@CC",	    _CC),
				new SqlParameter("@BCC",	    _BCC),
				new SqlParameter("@Subject",	    _Subject),
				new SqlParameter("@HtmlBody",	    _HtmlBody),
				new SqlParameter("@Status",	    _Status),
				new SqlParameter("@ErrorCount",	    _ErrorCount),
				new SqlParameter("@isSMS",	    _isSMS),
				new SqlParameter("@DeliveryReport",	    _DeliveryReport),
				new SqlParameter("@ProfileID",	    _ProfileID),
				new SqlParameter("@SendDate",     _SendDate == DateTime.MinValue ? DBNull.Value : (object)_SendDate),
				new SqlParameter("@ErrorMessage",	    _ErrorMessage),
				new SqlParameter("@SendReport",	    _SendReport),
				new SqlParameter("@Options",	    _Options),
				new SqlParameter("@CREDATE",     _CREDATE == DateTime.MinValue ? DBNull.Value : (object)_CREDATE),
				new SqlParameter("@CREUSER",	    _CREUSER),
				new SqlParameter("@UPDDATE",     _UPDDATE == DateTime.MinValue ? DBNull.Value : (object)_UPDDATE),
				new SqlParameter("@UPDUSER",	    _UPDUSER),
				new SqlParameter("@DepartmentID",	    _DepartmentID),
				new SqlParameter("@SendAfter",     _SendAfter == DateTime.MinValue ? DBNull.Value : (object)_SendAfter),
				new SqlParameter("@MessageID",	    _MessageID),
				new SqlParameter("@ExpireDate",     _ExpireDate == DateTime.MinValue ? DBNull.Value : (object)_ExpireDate),
				new SqlParameter("@Source",	    _Source),
				new SqlParameter("@Priority",	    _Priority),
				new SqlParameter("@ReplyTo",	    _ReplyTo),
				new SqlParameter("@ReplyName",	    _ReplyName),
				new SqlParameter("@ServerMailID",	    _ServerMailID)
            };
            // DataReader runs the search procedure with these parameters, and its result is cast
            // to an array of this class.
            return (dtNL_MailsArchive[])DataReader.MSSQL_DB_Get(typeof(dtNL_MailsArchive), "NL_MailsArchive_Search", sqlParam);
        }
        #endregion
    }
}
