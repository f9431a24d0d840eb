/*
 * Maps rows of a mail and SMS queue table to objects and wraps the NL_Mails stored procedures
 * through the DataReader helper. Reads pass typeof(dtNL_Mails) and a procedure name to DataReader
 * and cast the result to one object or an array; the DataRow constructor copies each non-NULL
 * column into a private field. Writes build SqlParameter lists where null strings and
 * DateTime.MinValue dates become DBNull. The two static DB_Update overloads read the procedure's
 * output parameters back into a new object, and the instance DB_Update forwards every field to the
 * longer overload.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Bramero.Base.Data;
namespace Bramero.Messenger.Data
{
	/// <summary>
	/// One instance holds one NL_Mails row, with each column in a private field behind a plain
	/// get/set property.
	/// </summary>
	public sealed class dtNL_Mails
	{		
	
	    /// <summary>
	    /// Column names used to index the DataRow in the constructor. The stored procedure
	    /// parameter names below are separate string literals, so renaming a constant does not
	    /// rename any parameter.
	    /// </summary>
	    public const String FName_MailID = "MailID";		
		public const String FName_Recipient = "Recipient";		
		public const String FName_CC = "CC";		
		public const String FName_BCC = "BCC";		
		public const String FName_Subject = "Subject";		
		public const String FName_HtmlBody = "HtmlBody";		
		public const String FName_Status = "Status";		
		public const String FName_ErrorCount = "ErrorCount";		
		public const String FName_isSMS = "isSMS";		
		public const String FName_DeliveryReport = "DeliveryReport";		
		public const String FName_ProfileID = "ProfileID";		
		public const String FName_SendDate = "SendDate";		
		public const String FName_ErrorMessage = "ErrorMessage";		
		public const String FName_SendReport = "SendReport";		
		public const String FName_Options = "Options";		
		public const String FName_CREDATE = "CREDATE";		
		public const String FName_CREUSER = "CREUSER";		
		public const String FName_UPDDATE = "UPDDATE";		
		public const String FName_UPDUSER = "UPDUSER";		
		public const String FName_DepartmentID = "DepartmentID";		
		public const String FName_SendAfter = "SendAfter";		
		public const String FName_MessageID = "MessageID";		
		public const String FName_ExpireDate = "ExpireDate";		
		public const String FName_Source = "Source";		
		public const String FName_Priority = "Priority";		
		public const String FName_ReplyTo = "ReplyTo";		
		public const String FName_ReplyName = "ReplyName";		
		public const String FName_ServerMailID = "ServerMailID";		
		/// <summary>
		/// Fields the constructor leaves unset keep their defaults: null for strings, 0, false, or
		/// DateTime.MinValue. The writers map MinValue back to NULL, so a row whose SendAfter is
		/// NULL reads in as MinValue and is written back by DB_Update() as NULL again.
		/// </summary>
		private String pF_MailID;
		private String pF_Recipient;
		private String pF_CC;
		private String pF_BCC;
		private String pF_Subject;
		private String pF_HtmlBody;
		private String pF_Status;
		private  int pF_ErrorCount;
		private Boolean pF_isSMS;
		private String pF_DeliveryReport;
		private String pF_ProfileID;
		private DateTime pF_SendDate;
		private String pF_ErrorMessage;
		private String pF_SendReport;
		private String pF_Options;
		private DateTime pF_CREDATE;
		private String pF_CREUSER;
		private DateTime pF_UPDDATE;
		private String pF_UPDUSER;
		private String pF_DepartmentID;
		private DateTime pF_SendAfter;
		private String pF_MessageID;
		private DateTime pF_ExpireDate;
		private String pF_Source;
		private String pF_Priority;
		private String pF_ReplyTo;
		private String pF_ReplyName;
		private String pF_ServerMailID;
		
		/// <summary>
		/// Numeric codes 0 to 11 with explicit values. F_Status and every Status parameter in this
		/// class are strings, and nothing here converts between this enum and that text.
		/// </summary>
		public enum Status
		{
			ToSend=0,Sended=1,SendedToConfirm=2,ReceivedConfirm=3,SendedConfirm=4,Error=5,
			Received=6,GenReport=7,ReceivedStatus=8,SendedWithConfirm=9,SendedOK=10,SendedNOOK=11
		}		
		
		/// <summary>
		/// Returns the rows that NL_Mails_GetByStatus selects for one status and profile. Unlike
		/// the update methods, null arguments are passed as given and are not turned into DBNull.
		/// </summary>
		public static  dtNL_Mails[] DB_GetByStatus(String _Status, String _ProfileID)
		{
			return (dtNL_Mails[])DataReader.MSSQL_DB_Get(typeof(dtNL_Mails),"NL_Mails_GetByStatus",
				new SqlParameter("@Status",_Status),new SqlParameter("@ProfileID",_ProfileID));
        }

        /// <summary>
        /// Writes only the outcome of a send attempt through NL_Mails_UpdateBasic. Null strings are
        /// sent as NULL, and a SendDate of DateTime.MinValue is sent as NULL. For example, passing
        /// MinValue after a failed attempt clears the date instead of storing year 1. ErrorCount is
        /// always sent as the value given.
        /// </summary>
        public static void DB_UpdateBasic(String _MailID, String _Status, DateTime _SendDate, int _ErrorCount, String _ErrorMessage, String _DeliveryReport)
        {
            DataReader.MSSQL_DB_Update("NL_Mails_UpdateBasic",
                new SqlParameter("@MailID", _MailID),
                new SqlParameter("@Status", (_Status == null) ? (Object)System.DBNull.Value : _Status),
                new SqlParameter("@SendDate", (_SendDate == DateTime.MinValue) ? (Object)System.DBNull.Value : (Object)_SendDate),
                new SqlParameter("@ErrorCount", _ErrorCount),
                new SqlParameter("@ErrorMessage", (_ErrorMessage == null) ? (Object)System.DBNull.Value : _ErrorMessage),
                new SqlParameter("@DeliveryReport", (_DeliveryReport == null) ? (Object)System.DBNull.Value : _DeliveryReport));
        }

        /// <summary>
        /// Takes no parameters, so which rows are archived is decided entirely inside
        /// NL_Mails_MoveToArchive.
        /// </summary>
        public static void DB_MoveToArchive()
        {
            DataReader.MSSQL_DB_Update("NL_Mails_MoveToArchive");
        }

        /// <summary>
        /// Selects the rows by recipient, not by MailID. DeliveryReport is passed without
        /// null-to-DBNull mapping.
        /// </summary>
        public static void DB_UpdateReport(String _Recipient, String _DeliveryReport)
        {
            DataReader.MSSQL_DB_Update("NL_Mails_UpdateReport",
                new SqlParameter("@Recipient", _Recipient),
                new SqlParameter("@DeliveryReport", _DeliveryReport));
        }

        /// <summary>
        /// No explicit values, so Received is 0, NotReceived is 1 and Expired is 2. The shown code
        /// does not use this enum.
        /// </summary>
        public enum DeliveryStatus
		{
			Received,NotReceived, Expired
		}
		/// <summary>
		/// Reads every column by name, so each column read outside the try block below must exist
		/// in the row or the indexer throws out of the constructor. A DBNull value leaves the field
		/// at its default.
		/// </summary>
		public dtNL_Mails(DataRow Row)
		{
			
			if (Row[FName_MailID]!=System.DBNull.Value)
			{
				// Direct string casts require the column to hold a string value. Any other type
				// throws InvalidCastException.
				pF_MailID=(String)Row[FName_MailID];
			}
			
			if (Row[FName_Recipient]!=System.DBNull.Value)
			{
				pF_Recipient=(String)Row[FName_Recipient];
			}
			
			if (Row[FName_Subject]!=System.DBNull.Value)
			{
				pF_Subject=(String)Row[FName_Subject];
			}
			
			if (Row[FName_HtmlBody]!=System.DBNull.Value)
			{
				pF_HtmlBody=(String)Row[FName_HtmlBody];
			}
			
			if (Row[FName_Status]!=System.DBNull.Value)
			{
				pF_Status=(String)Row[FName_Status];
			}
			
			if (Row[FName_ErrorCount]!=System.DBNull.Value)
			{
				// Goes through ToString, so any integer column type works as long as the value
				// fits Int32. A bigint above 2147483647 makes Int32.Parse throw OverflowException.
				pF_ErrorCount=Int32.Parse(Row[FName_ErrorCount].ToString());
			}
			
			if (Row[FName_isSMS]!=System.DBNull.Value)
			{
				// A bit column's ToString gives "True" or "False", which Boolean.Parse accepts. A
				// numeric 1 would give "1" and throw FormatException.
				pF_isSMS=Boolean.Parse(Row[FName_isSMS].ToString());
			}
			
			if (Row[FName_DeliveryReport]!=System.DBNull.Value)
			{
				pF_DeliveryReport=(String)Row[FName_DeliveryReport];
			}
			
			if (Row[FName_ProfileID]!=System.DBNull.Value)
			{
				pF_ProfileID=(String)Row[FName_ProfileID];
			}
			
			if (Row[FName_SendDate]!=System.DBNull.Value)
			{
				// Parsing the text from ToString uses the current culture in both directions, and
				// the default format has no fractional seconds. For example, 10:15:30.750 is read
				// back as 10:15:30.
				pF_SendDate=DateTime.Parse(Row[FName_SendDate].ToString());
			}
			
			if (Row[FName_ErrorMessage]!=System.DBNull.Value)
			{
				pF_ErrorMessage=(String)Row[FName_ErrorMessage];
			}
			
			if (Row[FName_SendReport]!=System.DBNull.Value)
			{
				pF_SendReport=(String)Row[FName_SendReport];
			}
			
			if (Row[FName_Options]!=System.DBNull.Value)
			{
				pF_Options=(String)Row[FName_Options];
			}
			
			if (Row[FName_CREDATE]!=System.DBNull.Value)
			{
				pF_CREDATE=DateTime.Parse(Row[FName_CREDATE].ToString());
			}
			
			if (Row[FName_CREUSER]!=System.DBNull.Value)
			{
				pF_CREUSER=(String)Row[FName_CREUSER];
			}
			
			if (Row[FName_UPDDATE]!=System.DBNull.Value)
			{
				pF_UPDDATE=DateTime.Parse(Row[FName_UPDDATE].ToString());
			}
			
			if (Row[FName_UPDUSER]!=System.DBNull.Value)
			{
				pF_UPDUSER=(String)Row[FName_UPDUSER];
			}
			
			if (Row[FName_DepartmentID]!=System.DBNull.Value)
			{
				pF_DepartmentID=(String)Row[FName_DepartmentID];
			}
			
			if (Row[FName_SendAfter]!=System.DBNull.Value)
			{
				pF_SendAfter=DateTime.Parse(Row[FName_SendAfter].ToString());
			}
			
			if (Row[FName_MessageID]!=System.DBNull.Value)
			{
				pF_MessageID=(String)Row[FName_MessageID];
			}
			
			if (Row[FName_ExpireDate]!=System.DBNull.Value)
			{
				pF_ExpireDate=DateTime.Parse(Row[FName_ExpireDate].ToString());
			}
			
			// Columns that may be absent from the row are read inside a catch-all block. If CC is
			// missing, the indexer throws and every column after it in this block (BCC through
			// ServerMailID) stays null, while the fields already read above are kept. Keep
			// optional columns inside this block and in this order unless the skip-the-rest
			// behaviour is wanted.
			try{
				if (Row[FName_CC]!=System.DBNull.Value)
				{
					pF_CC=(String)Row[FName_CC];
				}
				if (Row[FName_BCC]!=System.DBNull.Value)
				{
					pF_BCC=(String)Row[FName_BCC];
				}
				if (Row[FName_Source]!=System.DBNull.Value)
				{
					pF_Source=(String)Row[FName_Source];
				}
				if (Row[FName_Priority]!=System.DBNull.Value)
				{
					pF_Priority=(String)Row[FName_Priority];
				}
				if (Row[FName_ReplyTo]!=System.DBNull.Value)
				{
					pF_ReplyTo=(String)Row[FName_ReplyTo];
				}
				if (Row[FName_ReplyName]!=System.DBNull.Value)
				{
					pF_ReplyName=(String)Row[FName_ReplyName];
				}
				if (Row[FName_ServerMailID]!=System.DBNull.Value)
				{
					pF_ServerMailID=(String)Row[FName_ServerMailID];
				}			
			}catch (Exception )
			{
			
			}

					
		}
		
		/// <summary>
		/// Used by the DB_Update methods to build their result objects. Every field starts at its
		/// default.
		/// </summary>
		public dtNL_Mails()
		{
			
		}

		/// <summary>
		/// The properties neither validate nor convert. The database rules apply only when a
		/// DB_Update method sends the values.
		/// </summary>
		public String F_MailID
		{
			get { return pF_MailID;}
			set { pF_MailID=value;}
		}
		
		public String F_Recipient
		{
			get { return pF_Recipient;}
			set { pF_Recipient=value;}
		}
		
		public String F_CC
		{
			get { return pF_CC;}
			set { pF_CC=value;}
		}
		
		public String F_BCC
		{
			get { return pF_BCC;}
			set { pF_BCC=value;}
		}
		
		public String F_Subject
		{
			get { return pF_Subject;}
			set { pF_Subject=value;}
		}
		
		public String F_HtmlBody
		{
			get { return pF_HtmlBody;}
			set { pF_HtmlBody=value;}
		}
		
		public String F_Status
		{
			get { return pF_Status;}
			set { pF_Status=value;}
		}
		
		public   int F_ErrorCount
		{
			get { return pF_ErrorCount;}
			set { pF_ErrorCount=value;}
		}
		
		public Boolean F_isSMS
		{
			get { return pF_isSMS;}
			set { pF_isSMS=value;}
		}
		
		public String F_DeliveryReport
		{
			get { return pF_DeliveryReport;}
			set { pF_DeliveryReport=value;}
		}
		
		public String F_ProfileID
		{
			get { return pF_ProfileID;}
			set { pF_ProfileID=value;}
		}
		
		public DateTime F_SendDate
		{
			get { return pF_SendDate;}
			set { pF_SendDate=value;}
		}
		
		public String F_ErrorMessage
		{
			get { return pF_ErrorMessage;}
			set { pF_ErrorMessage=value;}
		}
		
		
		public String F_SendReport
		{
			get { return pF_SendReport;}
			set { pF_SendReport=value;}
		}
		
		public String F_Options
		{
			get { return pF_Options;}
			set { pF_Options=value;}
		}
		
		public  DateTime F_CREDATE
		{
			get { return pF_CREDATE;}
			set { pF_CREDATE=value;}
		}
		
		public String F_CREUSER
		{
			get { return pF_CREUSER;}
			set { pF_CREUSER=value;}
		}
			
		public DateTime F_UPDDATE
		{
			get { return pF_UPDDATE;}
			set { pF_UPDDATE=value;}
		}
		
		public String F_UPDUSER
		{
			get { return pF_UPDUSER;}
			set { pF_UPDUSER=value;}
		}
		
		public String F_DepartmentID
		{
			get { return pF_DepartmentID;}
			set { pF_DepartmentID=value;}
		}
		
		public DateTime F_SendAfter
		{
			get { return pF_SendAfter;}
			set { pF_SendAfter=value;}
		}
		
		public String F_MessageID
		{
			get { return pF_MessageID;}
			set { pF_MessageID=value;}
		}
		
		public DateTime F_ExpireDate
		{
			get { return pF_ExpireDate;}
			set { pF_ExpireDate=value;}
		}
		
		public String F_Source
		{
			get { return pF_Source;}
			set { pF_Source=value;}
		}
		
		public String F_Priority
		{
			get { return pF_Priority;}
			set { pF_Priority=value;}
		}
		
		public String F_ReplyTo
		{
			get { return pF_ReplyTo;}
			set { pF_ReplyTo=value;}
		}
		
		public String F_ReplyName
		{
			get { return pF_ReplyName;}
			set { pF_ReplyName=value;}
		}
		
		public String F_ServerMailID
		{
			get { return pF_ServerMailID;}
			set { pF_ServerMailID=value;}
		}
				

		
		
		/// <summary>
		/// Short insert/update through NL_Mails_Update with 21 parameters. It sends no CC, BCC,
		/// Source, Priority, ReplyTo, ReplyName or ServerMailID, and it fixes several audit and
		/// option values itself. MailID and the four date parameters are sent both ways, so the
		/// returned object carries the values the procedure writes back.
		/// </summary>
		public static dtNL_Mails DB_Update(String _MailID,String _Recipient, String _Subject,String _HtmlBody, String _Status, bool _isSMS, String _DeliveryReport, String _ProfileID, DateTime _SendDate)
		{
			
			SqlParameter sqlParam2;			
						
				// MailID is InputOutput with a 50-character size so that the procedure can return
				// the row key. That key is read back into F_MailID below, and a returned value
				// longer than 50 characters would be cut by the size.
				sqlParam2 = new SqlParameter();
				sqlParam2.ParameterName = "@MailID";
				sqlParam2.Value =_MailID;
				sqlParam2.Direction = ParameterDirection.InputOutput;
				sqlParam2.DbType = DbType.String;
				sqlParam2.Size = 50;
			
							
				
				// Array positions matter. Index 13 is CREDATE, 15 is UPDDATE, 18 is SendAfter and
				// 20 is ExpireDate, and the lines after this array use those indexes. Inserting a
				// parameter before them shifts the indexes, so the wrong parameters become
				// outputs.
				SqlParameter[] SqlParams = 
				{
					sqlParam2,
					new SqlParameter("@Recipient",(_Recipient==null)?(Object)System.DBNull.Value:_Recipient),														
					new SqlParameter("@Subject",(_Subject==null)?(Object)System.DBNull.Value:_Subject),														
					new SqlParameter("@HtmlBody",(_HtmlBody==null)?(Object)System.DBNull.Value:_HtmlBody),														
					new SqlParameter("@Status",(_Status==null)?(Object)System.DBNull.Value:_Status),					
					new SqlParameter("@ErrorCount",SqlDbType.BigInt),
					new SqlParameter("@isSMS",_isSMS),					
					new SqlParameter("@DeliveryReport",(_DeliveryReport==null)?(Object)System.DBNull.Value:_DeliveryReport),														
					new SqlParameter("@ProfileID",(_ProfileID==null)?(Object)System.DBNull.Value:_ProfileID),														
					new SqlParameter("@SendDate",_SendDate),		
					
					new SqlParameter("@ErrorMessage",(Object)""),								
					new SqlParameter("@SendReport",(Object)System.DBNull.Value),														
					new SqlParameter("@Options",(Object)System.DBNull.Value),																			
					new SqlParameter("@CREDATE",DateTime.Now),
					new SqlParameter("@CREUSER",(Object)System.DBNull.Value),														
					new SqlParameter("@UPDDATE",(Object)System.DBNull.Value),
					new SqlParameter("@UPDUSER",(Object)System.DBNull.Value),														
					new SqlParameter("@DepartmentID",(Object)System.DBNull.Value),														
					new SqlParameter("@SendAfter",(Object)System.DBNull.Value),
					new SqlParameter("@MessageID",(Object)System.DBNull.Value),
					new SqlParameter("@ExpireDate",(Object)System.DBNull.Value)
				
					};	
				// Turns the four date parameters into outputs so that the procedure's stored
				// values come back. They are cast straight to DateTime when read, so the procedure
				// must leave each of them non-NULL. A DBNull value, as UPDDATE starts with, would
				// fail that cast.
				SqlParams[13].Direction = ParameterDirection.InputOutput;
				SqlParams[15].Direction = ParameterDirection.InputOutput;
				SqlParams[15].Size = 8;
				SqlParams[18].Direction = ParameterDirection.InputOutput;
				SqlParams[18].Size = 8;
				SqlParams[20].Direction = ParameterDirection.InputOutput;
				SqlParams[20].Size = 8;

				// The parameter collection returned here is where the output values are read from.
				SqlParameterCollection pColl = DataReader.MSSQL_DB_Update("NL_Mails_Update",SqlParams);			
				
			// The result mixes three sources: the database's MailID and dates, the caller's
			// arguments, and fixed values. ErrorCount is set to 0, and the ErrorMessage,
			// SendReport, Options, CREUSER, UPDUSER, DepartmentID and MessageID fields are set to
			// empty strings. Those fixed values are not read back from the database.
			dtNL_Mails or = new dtNL_Mails();
			or.F_MailID = (String)pColl["@MailID"].Value;
			or.F_Recipient = _Recipient;
			or.F_Subject = _Subject;
			or.F_HtmlBody = _HtmlBody;
			or.F_Status = _Status;
			or.F_ErrorCount = 0;
			or.F_isSMS = _isSMS;
			or.F_DeliveryReport = _DeliveryReport;
			or.F_ProfileID = _ProfileID;
			or.F_SendDate = _SendDate;
			or.F_ErrorMessage = "";
			or.F_SendReport = "";
			or.F_Options = "";
			or.F_CREDATE = (DateTime)pColl["@CREDATE"].Value;
			or.F_CREUSER = "";
			or.F_UPDDATE = (DateTime)pColl["@UPDDATE"].Value;
			or.F_UPDUSER = "";
			or.F_DepartmentID = "";
			or.F_SendAfter = (DateTime)pColl["@SendAfter"].Value;
			or.F_MessageID = "";
			or.F_ExpireDate = (DateTime)pColl["@ExpireDate"].Value;			
			return or;
		}		

        /// <summary>
        /// Changes only the status of one mail. A null status is sent as NULL.
        /// </summary>
        public static void DB_UpdateStatus(String _MailID, String _Status)
        {
            DataReader.MSSQL_DB_Update("NL_Mails_UpdateStatus",
                new SqlParameter("@MailID", _MailID),
                new SqlParameter("@Status", (_Status == null) ? (Object)System.DBNull.Value : _Status));
        }
		

		/// <summary>
		/// Full insert/update through NL_Mails_Update with all 28 columns. Null strings and
		/// MinValue dates go to the database as NULL, and only MailID is read back. Every other
		/// field of the result is the caller's argument, so an ExpireDate of MinValue is stored as
		/// NULL but stays MinValue in the returned object.
		/// </summary>
		public static dtNL_Mails DB_Update(String _MailID, String _Recipient, String _CC, String _BCC, String _Subject, String _HtmlBody, String _Status, int _ErrorCount, bool _isSMS, String _DeliveryReport, String _ProfileID, DateTime _SendDate, String _ErrorMessage, String _SendReport, String _Options, DateTime _CREDATE, String _CREUSER, DateTime _UPDDATE, String _UPDUSER, String _DepartmentID, DateTime _SendAfter, String _MessageID, DateTime _ExpireDate, String _Source, String _Priority, String _ReplyTo, String _ReplyName, String _ServerMailID)
		{
			
			SqlParameter sqlParam2;			
						
				sqlParam2 = new SqlParameter();
				sqlParam2.ParameterName = "@MailID";
				sqlParam2.Value =_MailID;
				sqlParam2.Direction = ParameterDirection.InputOutput;
				sqlParam2.DbType = DbType.String;
				sqlParam2.Size = 50;
			
							
				
				SqlParameter[] SqlParams = 
				{
					sqlParam2,
					new SqlParameter("@Recipient",(_Recipient==null)?(Object)System.DBNull.Value:_Recipient),														
					new SqlParameter("@CC",(_CC==null)?(Object)System.DBNull.Value:_CC),														
					new SqlParameter("@BCC",(_BCC==null)?(Object)System.DBNull.Value:_BCC),														
					new SqlParameter("@Subject",(_Subject==null)?(Object)System.DBNull.Value:_Subject),														
					new SqlParameter("@HtmlBody",(_HtmlBody==null)?(Object)System.DBNull.Value:_HtmlBody),														
					new SqlParameter("@Status",(_Status==null)?(Object)System.DBNull.Value:_Status),														
					new SqlParameter("@ErrorCount",_ErrorCount),			
					new SqlParameter("@isSMS",_isSMS),					
					new SqlParameter("@DeliveryReport",(_DeliveryReport==null)?(Object)System.DBNull.Value:_DeliveryReport),														
					new SqlParameter("@ProfileID",(_ProfileID==null)?(Object)System.DBNull.Value:_ProfileID),														
					new SqlParameter("@SendDate",(_SendDate==DateTime.MinValue)?(Object)System.DBNull.Value:(Object)_SendDate),					
					new SqlParameter("@ErrorMessage",(_ErrorMessage==null)?(Object)System.DBNull.Value:_ErrorMessage),														
					new SqlParameter("@SendReport",(_SendReport==null)?(Object)System.DBNull.Value:_SendReport),														
					new SqlParameter("@Options",(_Options==null)?(Object)System.DBNull.Value:_Options),														
					new SqlParameter("@CREDATE",(_CREDATE==DateTime.MinValue)?(Object)System.DBNull.Value:(Object)_CREDATE),
					new SqlParameter("@CREUSER",(_CREUSER==null)?(Object)System.DBNull.Value:_CREUSER),														
					new SqlParameter("@UPDDATE",(_UPDDATE==DateTime.MinValue)?(Object)System.DBNull.Value:(Object)_UPDDATE),
					new SqlParameter("@UPDUSER",(_UPDUSER==null)?(Object)System.DBNull.Value:_UPDUSER),														
					new SqlParameter("@DepartmentID",(_DepartmentID==null)?(Object)System.DBNull.Value:_DepartmentID),														
					new SqlParameter("@SendAfter",(_SendAfter==DateTime.MinValue)?(Object)System.DBNull.Value:(Object)_SendAfter),
					new SqlParameter("@MessageID",(_MessageID==null)?(Object)System.DBNull.Value:_MessageID),
					new SqlParameter("@ExpireDate",(_ExpireDate==DateTime.MinValue)?(Object)System.DBNull.Value:(Object)_ExpireDate),
					new SqlParameter("@Source",(_Source==null)?(Object)System.DBNull.Value:_Source),														
					new SqlParameter("@Priority",(_Priority==null)?(Object)System.DBNull.Value:_Priority),														
					new SqlParameter("@ReplyTo",(_ReplyTo==null)?(Object)System.DBNull.Value:_ReplyTo),														
					new SqlParameter("@ReplyName",(_ReplyName==null)?(Object)System.DBNull.Value:_ReplyName),														
					new SqlParameter("@ServerMailID",(_ServerMailID==null)?(Object)System.DBNull.Value:_ServerMailID)
					};	

				
				// Unlike the short overload, no date parameter here is an output, so CREDATE and
				// UPDDATE keep the caller's values. Any value the procedure assigns to them does
				// not come back.
				SqlParameterCollection  pColl = DataReader.MSSQL_DB_Update("NL_Mails_Update",SqlParams);			
				
			dtNL_Mails or = new dtNL_Mails();
			or.F_MailID = (String)pColl["@MailID"].Value;
			or.F_Recipient = _Recipient;
			or.F_CC = _CC;
			or.F_BCC = _BCC;
			or.F_Subject = _Subject;
			or.F_HtmlBody = _HtmlBody;
			or.F_Status = _Status;
			or.F_ErrorCount = _ErrorCount;
			or.F_isSMS = _isSMS;
			or.F_DeliveryReport = _DeliveryReport;
			or.F_ProfileID = _ProfileID;
			or.F_SendDate = _SendDate;
			or.F_ErrorMessage = _ErrorMessage;
			or.F_SendReport = _SendReport;
			or.F_Options = _Options;
			or.F_CREDATE = _CREDATE;
			or.F_CREUSER = _CREUSER;
			or.F_UPDDATE = _UPDDATE;
			or.F_UPDUSER = _UPDUSER;
			or.F_DepartmentID = _DepartmentID;
			or.F_SendAfter = _SendAfter;
			or.F_MessageID = _MessageID;
			or.F_ExpireDate = _ExpireDate;
			or.F_Source = _Source;
			or.F_Priority = _Priority;
			or.F_ReplyTo = _ReplyTo;
			or.F_ReplyName = _ReplyName;
			or.F_ServerMailID = _ServerMailID;			
			return or;
		}		
		/// <summary>
		/// Saves the current field values and returns a new object. This instance is not updated,
		/// so a MailID the procedure generates appears only on the returned object.
		/// </summary>
		public dtNL_Mails DB_Update()
		{
			return DB_Update(F_MailID,F_Recipient,F_CC,F_BCC,F_Subject,F_HtmlBody,F_Status,F_ErrorCount,F_isSMS,F_DeliveryReport,F_ProfileID,F_SendDate,F_ErrorMessage,F_SendReport,F_Options,F_CREDATE,F_CREUSER,F_UPDDATE,F_UPDUSER,F_DepartmentID,F_SendAfter,F_MessageID,F_ExpireDate,F_Source,F_Priority,F_ReplyTo,F_ReplyName,F_ServerMailID);			
		}

		/// <summary>
		/// Deletes by MailID through NL_Mails_Remove.
		/// </summary>
		public static void DB_Remove(String _MailID)
		{
			DataReader.MSSQL_DB_Remove("NL_Mails_Remove",new SqlParameter("@MailID",_MailID));
		}
		
		public static dtNL_Mails DB_GetByID(String _MailID ) 
		{
		    // Uses the single-row DataReader call and casts the result to one dtNL_Mails.
		    return (dtNL_Mails)DataReader.MSSQL_DB_GetRow(typeof(dtNL_Mails),"NL_Mails_GetByID",new SqlParameter("@MailID",_MailID));
        }

        /// <summary>
        /// A ServerMailID is looked up together with a profile, so the same server id under two
        /// profiles needs two separate lookups.
        /// </summary>
        public static dtNL_Mails DB_GetByServerID(String _ServerMailID, string _ProfileID)
        {
            return (dtNL_Mails)DataReader.MSSQL_DB_GetRow(typeof(dtNL_Mails), "NL_Mails_GetByServerID",
                new SqlParameter("@ServerMailID", _ServerMailID), new SqlParameter("@ProfileID", _ProfileID));
        }
				
		/// <summary>
		/// No filter parameters, so the rows returned are whatever NL_Mails_Get selects.
		/// </summary>
		public static dtNL_Mails[] DB_Get( ) 
		{
		    return (dtNL_Mails[])DataReader.MSSQL_DB_Get(typeof(dtNL_Mails),"NL_Mails_Get");
        }
		
		
		

		/// <summary>
		/// Passes all 28 columns as search criteria to NL_Mails_Search. Strings are sent as given,
		/// including null. Dates equal to DateTime.MinValue become NULL. ErrorCount and isSMS are
		/// value types, so they are always sent as a real value (0 or false at the least), and the
		/// procedure decides how to treat those values.
		/// </summary>
		public static  dtNL_Mails[] DB_Search(String _MailID, String _Recipient, String _CC, String _BCC, String _Subject, String _HtmlBody, String _Status, int _ErrorCount, bool _isSMS, String _DeliveryReport, String _ProfileID, DateTime _SendDate, String _ErrorMessage, String _SendReport, String _Options, DateTime _CREDATE, String _CREUSER, DateTime _UPDDATE, String _UPDUSER, String _DepartmentID, DateTime _SendAfter, String _MessageID, DateTime _ExpireDate,String _Source,String _Priority,String _ReplyTo,String _ReplyName, String _ServerMailID)
		{
			SqlParameter[] SqlParams = 	{

					new SqlParameter("@MailID",_MailID),
					new SqlParameter("@Recipient",_Recipient),
					new SqlParameter("@CC",_CC),
					new SqlParameter("@BCC",_BCC),
					new SqlParameter("@Subject",_Subject),
					new SqlParameter("@HtmlBody",_HtmlBody),
					new SqlParameter("@Status",_Status),
					new SqlParameter("@ErrorCount",_ErrorCount),
					new SqlParameter("@isSMS",_isSMS),
					new SqlParameter("@DeliveryReport",_DeliveryReport),
					new SqlParameter("@ProfileID",_ProfileID),
					new SqlParameter("@SendDate",(_SendDate==DateTime.MinValue)?(Object)System.DBNull.Value:(Object)_SendDate),
					new SqlParameter("@ErrorMessage",_ErrorMessage),
					new SqlParameter("@SendReport",_SendReport),
					new SqlParameter("@Options",_Options),
					new SqlParameter("@CREDATE",(_CREDATE==DateTime.MinValue)?(Object)System.DBNull.Value:(Object)_CREDATE),
					new SqlParameter("@CREUSER",_CREUSER),
					new SqlParameter("@UPDDATE",(_UPDDATE==DateTime.MinValue)?(Object)System.DBNull.Value:(Object)_UPDDATE),
					new SqlParameter("@UPDUSER",_UPDUSER),
					new SqlParameter("@DepartmentID",_DepartmentID),
					new SqlParameter("@SendAfter",(_SendAfter==DateTime.MinValue)?(Object)System.DBNull.Value:(Object)_SendAfter),
					new SqlParameter("@MessageID",_MessageID),
					new SqlParameter("@ExpireDate",(_ExpireDate==DateTime.MinValue)?(Object)System.DBNull.Value:(Object)_ExpireDate),
					new SqlParameter("@Source",_Source),
					new SqlParameter("@Priority",_Priority),
					new SqlParameter("@ReplyTo",_ReplyTo),
					new SqlParameter("@ReplyName",_ReplyName),
					new SqlParameter("@ServerMailID",_ServerMailID)
					};			
			// Returns the matching rows as an array through the same DataReader path as the other
			// multi-row reads.
			return (dtNL_Mails[])DataReader.MSSQL_DB_Get(typeof(dtNL_Mails),"NL_Mails_Search",SqlParams);
		}		
		
	
	}
}
