using System;
using System.Data;
using System.Data.SqlClient;
using Bramero.Base.Data;
namespace Bramero.Vision.Lib.Data
{
	/// <summary>
	/// Table:VS_TLines
	/// MemoInfo:รายละเอียดหัวข้อตารางข้อมูล
	/// </summary>
	public sealed class dtVS_TLines
	{
		#region =========================================== Field name and type %_Table_Schema%.%_Table_Name% table ===========================================
		/// <summary>
		/// FldName: TLineID , type:string(50),allow null.
		/// แก้ไขปรับปรุง Remark ที่ Field TLineID, เพื่อใช้เรียกใช้ Function TLineID.Get![System.String]()
		/// </summary>
		public const string FName_TLineID="TLineID";
		/// <summary>
		/// FldName: FormID , type:string(50),allow null.
		/// แก้ไขปรับปรุง Remark ที่ Field FormID, เพื่อใช้เรียกใช้ Function FormID.Get![System.String]()
		/// </summary>
		public const string FName_FormID="FormID";
		/// <summary>
		/// FldName: Caption , type:string(-1 is MAX),allow null.
		/// หัวข้อ Label
		/// </summary>
		public const string FName_Caption="Caption";
		/// <summary>
		/// FldName: FieldGroup , type:string(50),allow null.
		/// ชื่อ Field กลุ่ม คอนโทรล
		/// </summary>
		public const string FName_FieldGroup="FieldGroup";
		/// <summary>
		/// FldName: FieldStart , type:string(50),allow null.
		/// ชื่อ Field เริ่มต้น
		/// </summary>
		public const string FName_FieldStart="FieldStart";
		/// <summary>
		/// FldName: FieldEnd , type:string(50),allow null.
		/// ชื่อ Field สุดท้าย
		/// </summary>
		public const string FName_FieldEnd="FieldEnd";
		/// <summary>
		/// FldName: FieldValue , type:string(255),allow null.
		/// ค่า Default
		/// </summary>
		public const string FName_FieldValue="FieldValue";
		/// <summary>
		/// FldName: FieldValueType , type:string(20),allow null.
		/// ตัวแปลค่า Default เป็นค่า เช่น $A_FormID, $U_FullName (if StringNULL Skip)
		/// </summary>
		public const string FName_FieldValueType="FieldValueType";
		/// <summary>
		/// FldName: UnitTL1 , type:string(30),allow null.
		/// Width(%) สำหรับ Default 30/60/10= 100
		/// </summary>
		public const string FName_UnitTL1="UnitTL1";
		/// <summary>
		/// FldName: UnitTL2 , type:string(30),allow null.
		/// Width(%) สำหรับ Default 30/60/10= 100
		/// </summary>
		public const string FName_UnitTL2="UnitTL2";
		/// <summary>
		/// FldName: UnitTL3 , type:string(30),allow null.
		/// Width(%) สำหรับ Default 30/60/10= 100
		/// </summary>
		public const string FName_UnitTL3="UnitTL3";
		/// <summary>
		/// FldName: AllowResizeH , type:bool,allow null.
		/// Default is 0;
		/// </summary>
		public const string FName_AllowResizeH="AllowResizeH";
		/// <summary>
		/// FldName: ShowGroupField , type:bool,allow null.
		/// Show Group Name
		/// </summary>
		public const string FName_ShowGroupField="ShowGroupField";
		/// <summary>
		/// FldName: CustomColor , type:bool,allow null.
		/// Custom Color
		/// </summary>
		public const string FName_CustomColor="CustomColor";
		/// <summary>
		/// FldName: BGColor , type:string(10),allow null.
		/// BG color. Leave empty for no background coloring, ตัวอย่าง Ex. #12AF6F
		/// </summary>
		public const string FName_BGColor="BGColor";
		/// <summary>
		/// FldName: BGColorStart , type:string(10),allow null.
		/// BG color Start , ตัวอย่าง Ex. #12AF6F
		/// </summary>
		public const string FName_BGColorStart="BGColorStart";
		/// <summary>
		/// FldName: BGColorEnd , type:string(10),allow null.
		/// BG Color End , ตัวอย่าง Ex. #12AF6F
		/// </summary>
		public const string FName_BGColorEnd="BGColorEnd";
		#endregion
		#region =========================================== Private Function Variable and Public Function ===========================================

	    /// <summary>
	    /// Backing fields for the F_ properties. A string field stays null and a bool field stays
	    /// false when the row held DBNull or the parameterless constructor was used.
	    /// </summary>
	    private string _TLineID;   
	    private string _FormID;   
	    private string _Caption;   
	    private string _FieldGroup;   
	    private string _FieldStart;   
	    private string _FieldEnd;   
	    private string _FieldValue;   
	    private string _FieldValueType;   
	    private string _UnitTL1;   
	    private string _UnitTL2;   
	    private string _UnitTL3;   
	    private bool _AllowResizeH;   
	    private bool _ShowGroupField;   
	    private bool _CustomColor;   
	    private string _BGColor;   
	    private string _BGColorStart;   
	    private string _BGColorEnd;   
		/// <summary>
		/// Fill DataRow out to dtVS_TLines Properties
		/// </summary>
		public dtVS_TLines(DataRow Row)
		{
			#region TLineID
			// Each column is copied only when it is not DBNull, so a NULL column leaves its field
			// null. The row must contain every FName_ column, or the indexer throws.
			if (Row[FName_TLineID]!=DBNull.Value)
			{
				// A direct cast, so the column must hold a string. Any other CLR type throws
				// InvalidCastException.
				_TLineID=(string)Row[FName_TLineID];
			}
			#endregion
			#region FormID
			if (Row[FName_FormID]!=DBNull.Value)
			{
				_FormID=(string)Row[FName_FormID];
			}
			#endregion
			#region Caption
			if (Row[FName_Caption]!=DBNull.Value)
			{
				_Caption=(string)Row[FName_Caption];
			}
			#endregion
			#region FieldGroup
			if (Row[FName_FieldGroup]!=DBNull.Value)
			{
				_FieldGroup=(string)Row[FName_FieldGroup];
			}
			#endregion
			#region FieldStart
			if (Row[FName_FieldStart]!=DBNull.Value)
			{
				_FieldStart=(string)Row[FName_FieldStart];
			}
			#endregion
			#region FieldEnd
			if (Row[FName_FieldEnd]!=DBNull.Value)
			{
				_FieldEnd=(string)Row[FName_FieldEnd];
			}
			#endregion
			#region FieldValue
			if (Row[FName_FieldValue]!=DBNull.Value)
			{
				_FieldValue=(string)Row[FName_FieldValue];
			}
			#endregion
			#region FieldValueType
			if (Row[FName_FieldValueType]!=DBNull.Value)
			{
				_FieldValueType=(string)Row[FName_FieldValueType];
			}
			#endregion
			#region UnitTL1
			if (Row[FName_UnitTL1]!=DBNull.Value)
			{
				_UnitTL1=(string)Row[FName_UnitTL1];
			}
			#endregion
			#region UnitTL2
			if (Row[FName_UnitTL2]!=DBNull.Value)
			{
				_UnitTL2=(string)Row[FName_UnitTL2];
			}
			#endregion
			#region UnitTL3
			if (Row[FName_UnitTL3]!=DBNull.Value)
			{
				_UnitTL3=(string)Row[FName_UnitTL3];
			}
			#endregion
			#region AllowResizeH
			// Bool columns go through ToString and Boolean.Parse, so they accept a bit value or a
			// "True"/"False" string. A value that prints as "1" or "0" would throw
			// FormatException.
			if (Row[FName_AllowResizeH]!=DBNull.Value)
			{
				_AllowResizeH=Boolean.Parse(Row[FName_AllowResizeH].ToString());
			}
			#endregion
			#region ShowGroupField
			if (Row[FName_ShowGroupField]!=DBNull.Value)
			{
				_ShowGroupField=Boolean.Parse(Row[FName_ShowGroupField].ToString());
			}
			#endregion
			#region CustomColor
			if (Row[FName_CustomColor]!=DBNull.Value)
			{
				_CustomColor=Boolean.Parse(Row[FName_CustomColor].ToString());
			}
			#endregion
			#region BGColor
			if (Row[FName_BGColor]!=DBNull.Value)
			{
				_BGColor=(string)Row[FName_BGColor];
			}
			#endregion
			#region BGColorStart
			if (Row[FName_BGColorStart]!=DBNull.Value)
			{
				_BGColorStart=(string)Row[FName_BGColorStart];
			}
			#endregion
			#region BGColorEnd
			if (Row[FName_BGColorEnd]!=DBNull.Value)
			{
				_BGColorEnd=(string)Row[FName_BGColorEnd];
			}
			#endregion
		}
		/// <summary>
		/// Create New dtVS_TLines Properties
		/// </summary>
		public dtVS_TLines()
		{
		}
		#region TLineID
		/// <summary>
		/// FldName: TLineID , type:string(50),allow null.
		/// แก้ไขปรับปรุง Remark ที่ Field TLineID, เพื่อใช้เรียกใช้ Function F_TLineID
		/// </summary>
		public string F_TLineID
		{
			get{return _TLineID;}
			set{_TLineID = value;}
		}
		#endregion
		#region FormID
		/// <summary>
		/// FldName: FormID , type:string(50),allow null.
		/// แก้ไขปรับปรุง Remark ที่ Field FormID, เพื่อใช้เรียกใช้ Function F_FormID
		/// </summary>
		public string F_FormID
		{
			get{return _FormID;}
			set{_FormID = value;}
		}
		#endregion
		#region Caption
		/// <summary>
		/// FldName: Caption , type:string(-1 is MAX),allow null.
		/// หัวข้อ Label
		/// </summary>
		public string F_Caption
		{
			get{return _Caption;}
			set{_Caption = value;}
		}
		#endregion
		#region FieldGroup
		/// <summary>
		/// FldName: FieldGroup , type:string(50),allow null.
		/// ชื่อ Field กลุ่ม คอนโทรล
		/// </summary>
		public string F_FieldGroup
		{
			get{return _FieldGroup;}
			set{_FieldGroup = value;}
		}
		#endregion
		#region FieldStart
		/// <summary>
		/// FldName: FieldStart , type:string(50),allow null.
		/// ชื่อ Field เริ่มต้น
		/// </summary>
		public string F_FieldStart
		{
			get{return _FieldStart;}
			set{_FieldStart = value;}
		}
		#endregion
		#region FieldEnd
		/// <summary>
		/// FldName: FieldEnd , type:string(50),allow null.
		/// ชื่อ Field สุดท้าย
		/// </summary>
		public string F_FieldEnd
		{
			get{return _FieldEnd;}
			set{_FieldEnd = value;}
		}
		#endregion
		#region FieldValue
		/// <summary>
		/// FldName: FieldValue , type:string(255),allow null.
		/// ค่า Default
		/// </summary>
		public string F_FieldValue
		{
			get{return _FieldValue;}
			set{_FieldValue = value;}
		}
		#endregion
		#region FieldValueType
		/// <summary>
		/// FldName: FieldValueType , type:string(20),allow null.
		/// ตัวแปลค่า Default เป็นค่า เช่น $A_FormID, $U_FullName (if StringNULL Skip)
		/// </summary>
		public string F_FieldValueType
		{
			get{return _FieldValueType;}
			set{_FieldValueType = value;}
		}
		#endregion
		#region UnitTL1
		/// <summary>
		/// FldName: UnitTL1 , type:string(30),allow null.
		/// Width(%) สำหรับ Default 30/60/10= 100
		/// </summary>
		public string F_UnitTL1
		{
			get{return _UnitTL1;}
			set{_UnitTL1 = value;}
		}
		#endregion
		#region UnitTL2
		/// <summary>
		/// FldName: UnitTL2 , type:string(30),allow null.
		/// Width(%) สำหรับ Default 30/60/10= 100
		/// </summary>
		public string F_UnitTL2
		{
			get{return _UnitTL2;}
			set{_UnitTL2 = value;}
		}
		#endregion
		#region UnitTL3
		/// <summary>
		/// FldName: UnitTL3 , type:string(30),allow null.
		/// Width(%) สำหรับ Default 30/60/10= 100
		/// </summary>
		public string F_UnitTL3
		{
			get{return _UnitTL3;}
			set{_UnitTL3 = value;}
		}
		#endregion
		#region AllowResizeH
		/// <summary>
		/// FldName: AllowResizeH , type:bool,allow null.
		/// Default is 0;
		/// </summary>
		public bool F_AllowResizeH
		{
			get{return _AllowResizeH;}
			set{_AllowResizeH = value;}
		}
		#endregion
		#region ShowGroupField
		/// <summary>
		/// FldName: ShowGroupField , type:bool,allow null.
		/// Show Group Name
		/// </summary>
		public bool F_ShowGroupField
		{
			get{return _ShowGroupField;}
			set{_ShowGroupField = value;}
		}
		#endregion
		#region CustomColor
		/// <summary>
		/// FldName: CustomColor , type:bool,allow null.
		/// Custom Color
		/// </summary>
		public bool F_CustomColor
		{
			get{return _CustomColor;}
			set{_CustomColor = value;}
		}
		#endregion
		#region BGColor
		/// <summary>
		/// FldName: BGColor , type:string(10),allow null.
		/// BG color. Leave empty for no background coloring, ตัวอย่าง Ex. #12AF6F
		/// </summary>
		public string F_BGColor
		{
			get{return _BGColor;}
			set{_BGColor = value;}
		}
		#endregion
		#region BGColorStart
		/// <summary>
		/// FldName: BGColorStart , type:string(10),allow null.
		/// BG color Start , ตัวอย่าง Ex. #12AF6F
		/// </summary>
		public string F_BGColorStart
		{
			get{return _BGColorStart;}
			set{_BGColorStart = value;}
		}
		#endregion
		#region BGColorEnd
		/// <summary>
		/// FldName: BGColorEnd , type:string(10),allow null.
		/// BG Color End , ตัวอย่าง Ex. #12AF6F
		/// </summary>
		public string F_BGColorEnd
		{
			get{return _BGColorEnd;}
			set{_BGColorEnd = value;}
		}
		#endregion

		/// <summary>
		/// Update Records VS_TLines Table
		/// </summary>
		public static dtVS_TLines DB_Update(string _TLineID,string _FormID,string _Caption,string _FieldGroup,string _FieldStart,string _FieldEnd,string _FieldValue,string _FieldValueType,string _UnitTL1,string _UnitTL2,string _UnitTL3,bool _AllowResizeH,bool _ShowGroupField,bool _CustomColor,string _BGColor,string _BGColorStart,string _BGColorEnd)
		{
			// @TLineID is InputOutput so the stored procedure can send back the key it used. This
			// matters when the call inserts a new row rather than updating one.
			SqlParameter ptTLineID=new SqlParameter();
			ptTLineID.ParameterName="@TLineID";
			ptTLineID.Value=_TLineID;
			ptTLineID.Direction=ParameterDirection.InputOutput;
			ptTLineID.DbType=DbType.String;
			// Size 50 matches the string(50) TLineID column and bounds the returned value.
			ptTLineID.Size=50;


			// Null strings are sent as DBNull.Value, so the procedure receives SQL NULL. A
			// SqlParameter whose Value is a plain null is not sent with a value at all.
			SqlParameter[] paraSQL_Update ={
			ptTLineID,
			new SqlParameter("@FormID",_FormID as object ?? DBNull.Value),
			new SqlParameter("@Caption",_Caption as object ?? DBNull.Value),
			new SqlParameter("@FieldGroup",_FieldGroup as object ?? DBNull.Value),
			new SqlParameter("@FieldStart",_FieldStart as object ?? DBNull.Value),
			new SqlParameter("@FieldEnd",_FieldEnd as object ?? DBNull.Value),
			new SqlParameter("@FieldValue",_FieldValue as object ?? DBNull.Value),
			new SqlParameter("@FieldValueType",_FieldValueType as object ?? DBNull.Value),
			new SqlParameter("@UnitTL1",_UnitTL1 as object ?? DBNull.Value),
			new SqlParameter("@UnitTL2",_UnitTL2 as object ?? DBNull.Value),
			new SqlParameter("@UnitTL3",_UnitTL3 as object ?? DBNull.Value),
			new SqlParameter("@AllowResizeH",_AllowResizeH),
			new SqlParameter("@ShowGroupField",_ShowGroupField),
			new SqlParameter("@CustomColor",_CustomColor),
			new SqlParameter("@BGColor",_BGColor as object ?? DBNull.Value),
			new SqlParameter("@BGColorStart",_BGColorStart as object ?? DBNull.Value),
			new SqlParameter("@BGColorEnd",_BGColorEnd as object ?? DBNull.Value),
			};
			// One procedure handles both insert and update. The collection it returns is read back
			// for the output @TLineID.
			SqlParameterCollection ReturnValue=DataReader.MSSQL_DB_Update("VS_TLines_UpdateOrInsert",paraSQL_Update);
			//====================================================================
			dtVS_TLines dtVS_TLines1=new dtVS_TLines();
			// The key comes from the database output, not the argument. A caller that passed null
			// still gets the ID the procedure assigned. If the procedure leaves it NULL, this cast
			// throws, because DBNull cannot be cast to string.
			dtVS_TLines1.F_TLineID=(string)ReturnValue["@TLineID"].Value;
			// The other fields echo the arguments. Any value the procedure changes or defaults on
			// the server is not reflected here.
			dtVS_TLines1.F_FormID=_FormID;
			dtVS_TLines1.F_Caption=_Caption;
			dtVS_TLines1.F_FieldGroup=_FieldGroup;
			dtVS_TLines1.F_FieldStart=_FieldStart;
			dtVS_TLines1.F_FieldEnd=_FieldEnd;
			dtVS_TLines1.F_FieldValue=_FieldValue;
			dtVS_TLines1.F_FieldValueType=_FieldValueType;
			dtVS_TLines1.F_UnitTL1=_UnitTL1;
			dtVS_TLines1.F_UnitTL2=_UnitTL2;
			dtVS_TLines1.F_UnitTL3=_UnitTL3;
			dtVS_TLines1.F_AllowResizeH=_AllowResizeH;
			dtVS_TLines1.F_ShowGroupField=_ShowGroupField;
			dtVS_TLines1.F_CustomColor=_CustomColor;
			dtVS_TLines1.F_BGColor=_BGColor;
			dtVS_TLines1.F_BGColorStart=_BGColorStart;
			dtVS_TLines1.F_BGColorEnd=_BGColorEnd;
			//====================================================================
			return dtVS_TLines1;
		}

		/// <summary>
		/// Update Records VS_TLines Table
		/// </summary>
		public dtVS_TLines DB_Update()
		{
			// Saves this instance's current values. It returns a new object, and this instance's
			// F_TLineID is not updated with the returned key.
			return DB_Update(F_TLineID, F_FormID, F_Caption, F_FieldGroup, F_FieldStart, F_FieldEnd, F_FieldValue, F_FieldValueType, F_UnitTL1, F_UnitTL2, F_UnitTL3, F_AllowResizeH, F_ShowGroupField, F_CustomColor, F_BGColor, F_BGColorStart, F_BGColorEnd);
		}
		/// <summary>
		/// Remove Records VS_TLines By Field name TLineID Table
		/// </summary>
		public static void DB_Remove(string _TLineID)
		{
			string myCommandText="VS_TLines_Remove";
			SqlParameter[] paraSQL={
			new SqlParameter("@TLineID",_TLineID),
			};
			DataReader.MSSQL_DB_Remove(myCommandText,paraSQL);
		}

			/// <summary>
		/// Get Records VS_TLines By Field name TLineID Value Table
		/// </summary>
		public static dtVS_TLines DB_GetByID(string _TLineID)
		{
			string myCommandText="VS_TLines_GetByID";
			SqlParameter[] paraSQL={
			new SqlParameter("@TLineID",_TLineID),
			};
			// Builds the row through DataReader with the type given, which relies on the
			// dtVS_TLines(DataRow) constructor reading the columns by the FName_ names.
			return (dtVS_TLines)DataReader.MSSQL_DB_GetRow(typeof(dtVS_TLines),myCommandText,paraSQL);
		}

			/// <summary>
		/// Get all Records of VS_TLines Table
		/// </summary>
		public static dtVS_TLines[] DB_Get()
		{
			string myCommandText="VS_TLines_Get";

			return (dtVS_TLines[])DataReader.MSSQL_DB_Get(typeof(dtVS_TLines),myCommandText);
		}

			/// <summary>
		/// Search Records By Table
		/// </summary>
		public static dtVS_TLines[] DB_Search(string _TLineID,string _FormID,string _Caption,string _FieldGroup,string _FieldStart,string _FieldEnd,string _FieldValue,string _FieldValueType,string _UnitTL1,string _UnitTL2,string _UnitTL3,bool _AllowResizeH,bool _ShowGroupField,bool _CustomColor,string _BGColor,string _BGColorStart,string _BGColorEnd)
		{
			string myCommandText="VS_TLines_search";

			// Unlike DB_Update, null strings are passed as plain nulls here, not DBNull. The three
			// bools are always sent, so they cannot be left out of the search.
			SqlParameter[] paraSearch={
			new SqlParameter("@TLineID",_TLineID),
			new SqlParameter("@FormID",_FormID),
			new SqlParameter("@Caption",_Caption),
			new SqlParameter("@FieldGroup",_FieldGroup),
			new SqlParameter("@FieldStart",_FieldStart),
			new SqlParameter("@FieldEnd",_FieldEnd),
			new SqlParameter("@FieldValue",_FieldValue),
			new SqlParameter("@FieldValueType",_FieldValueType),
			new SqlParameter("@UnitTL1",_UnitTL1),
			new SqlParameter("@UnitTL2",_UnitTL2),
			new SqlParameter("@UnitTL3",_UnitTL3),
			new SqlParameter("@AllowResizeH",_AllowResizeH),
			new SqlParameter("@ShowGroupField",_ShowGroupField),
			new SqlParameter("@CustomColor",_CustomColor),
			new SqlParameter("@BGColor",_BGColor),
			new SqlParameter("@BGColorStart",_BGColorStart),
			new SqlParameter("@BGColorEnd",_BGColorEnd),
			};
			return (dtVS_TLines[])DataReader.MSSQL_DB_Get(typeof(dtVS_TLines),myCommandText,paraSearch);
		}
		#endregion
	}
}
