/*
 * Maps department rows to objects and offers two read methods, one by ID and one for all rows.
 * Each row has a name, address, zip code, city, DepartmentTRN, DepartmentKRS, phone, email, agent
 * code, skin, header text, company and bank details, three file values and a default section. Both
 * methods call stored procedures through the DataReader helpers with this type and cast the result
 * to one object or an array. The class has no save or delete methods, so values set through the
 * public setters are not written back by this class.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Bramero.Base.Data;

namespace Bramero.Vision.Lib.Data
{
	public sealed class dtVS_Departments
	{
		/// <summary>
		/// These nineteen constants name the columns, but the constructor reads the same names as
		/// literals, so renaming a column means changing both.
		/// </summary>
		public const string FName_DepartmentID = "DepartmentID";
		public const string FName_DepartmentName = "DepartmentName";
		public const string FName_DepartmentAddress = "DepartmentAddress";
		public const string FName_DepartmentZipCode = "DepartmentZipCode";
		public const string FName_DepartmentCity = "DepartmentCity";
		public const string FName_DepartmentTRN = "DepartmentTRN";
		public const string FName_DepartmentKRS = "DepartmentKRS";
		public const string FName_DepartmentPhone = "DepartmentPhone";
		public const string FName_DepartmentEmail = "DepartmentEmail";
		public const string FName_AgentCode = "AgentCode";
		public const string FName_SkinID = "SkinID";
		public const string FName_HeaderText = "HeaderText";
		public const string FName_CompanyName = "CompanyName";
		public const string FName_BankName = "BankName";
		public const string FName_BankAccount = "BankAccount";
		public const string FName_File1 = "File1";
		public const string FName_File2 = "File2";
		public const string FName_File3 = "File3";
		public const string FName_DefaultSectionID = "DefaultSectionID";
		/// <summary>
		/// Every field is a string, including the ID, skin and section keys. A column whose
		/// database type is not a string would make the constructor's cast throw
		/// InvalidCastException.
		/// </summary>
		private string _DepartmentID;
		private string _DepartmentName;
		private string _DepartmentAddress;
		private string _DepartmentZipCode;
		private string _DepartmentCity;
		private string _DepartmentTRN;
		private string _DepartmentKRS;
		private string _DepartmentPhone;
		private string _DepartmentEmail;
		private string _AgentCode;
		private string _SkinID;
		private string _HeaderText;
		private string _CompanyName;
		private string _BankName;
		private string _BankAccount;
		private string _File1;
		private string _File2;
		private string _File3;
		private string _DefaultSectionID;
	
		#region Constructors
		/// <summary>
		/// Copies each of the nineteen columns only when it is not DBNull, leaving the field null
		/// otherwise. The row indexer throws ArgumentException when a column is absent, so a
		/// procedure returning fewer columns breaks construction.
		/// </summary>
		public dtVS_Departments (DataRow Row)
		{
			if( Row["DepartmentID"]!=DBNull.Value )
				 this._DepartmentID = (string) Row["DepartmentID"];
			if( Row["DepartmentName"]!=DBNull.Value )
				 this._DepartmentName = (string) Row["DepartmentName"];
			if( Row["DepartmentAddress"]!=DBNull.Value )
				 this._DepartmentAddress = (string) Row["DepartmentAddress"];
			if( Row["DepartmentZipCode"]!=DBNull.Value )
				 this._DepartmentZipCode = (string) Row["DepartmentZipCode"];
			if( Row["DepartmentCity"]!=DBNull.Value )
				 this._DepartmentCity = (string) Row["DepartmentCity"];
			if( Row["DepartmentTRN"]!=DBNull.Value )
				 this._DepartmentTRN = (string) Row["DepartmentTRN"];
			if( Row["DepartmentKRS"]!=DBNull.Value )
				 this._DepartmentKRS = (string) Row["DepartmentKRS"];
			if( Row["DepartmentPhone"]!=DBNull.Value )
				 this._DepartmentPhone = (string) Row["DepartmentPhone"];
			if( Row["DepartmentEmail"]!=DBNull.Value )
				 this._DepartmentEmail = (string) Row["DepartmentEmail"];
			if( Row["AgentCode"]!=DBNull.Value )
				 this._AgentCode = (string) Row["AgentCode"];
			if( Row["SkinID"]!=DBNull.Value )
				 this._SkinID = (string) Row["SkinID"];
			if( Row["HeaderText"]!=DBNull.Value )
				 this._HeaderText = (string) Row["HeaderText"];
			if( Row["CompanyName"]!=DBNull.Value )
				 this._CompanyName = (string) Row["CompanyName"];
			if( Row["BankName"]!=DBNull.Value )
				 this._BankName = (string) Row["BankName"];
			if( Row["BankAccount"]!=DBNull.Value )
				 this._BankAccount = (string) Row["BankAccount"];
			if( Row["File1"]!=DBNull.Value )
				 this._File1 = (string) Row["File1"];
			if( Row["File2"]!=DBNull.Value )
				 this._File2 = (string) Row["File2"];
			if( Row["File3"]!=DBNull.Value )
				 this._File3 = (string) Row["File3"];
			if( Row["DefaultSectionID"]!=DBNull.Value )
				 this._DefaultSectionID = (string) Row["DefaultSectionID"];
		}

		/// <summary>
		/// Leaves every field null, for building an object through the setters instead of from a
		/// row.
		/// </summary>
		public dtVS_Departments()
		{
		}
		#endregion

		#region Properties
		public  string F_DepartmentID
		{
			get{ return _DepartmentID; } 
			set{ _DepartmentID = value; } 
		}
		public  string F_DepartmentName
		{
			get{ return _DepartmentName; } 
			set{ _DepartmentName = value; } 
		}
		public  string F_DepartmentAddress
		{
			get{ return _DepartmentAddress; } 
			set{ _DepartmentAddress = value; } 
		}
		public  string F_DepartmentZipCode
		{
			get{ return _DepartmentZipCode; } 
			set{ _DepartmentZipCode = value; } 
		}
		public  string F_DepartmentCity
		{
			get{ return _DepartmentCity; } 
			set{ _DepartmentCity = value; } 
		}
		public  string F_DepartmentTRN
		{
			get{ return _DepartmentTRN; } 
			set{ _DepartmentTRN = value; } 
		}
		public  string F_DepartmentKRS
		{
			get{ return _DepartmentKRS; } 
			set{ _DepartmentKRS = value; } 
		}
		public  string F_DepartmentPhone
		{
			get{ return _DepartmentPhone; } 
			set{ _DepartmentPhone = value; } 
		}
		public  string F_DepartmentEmail
		{
			get{ return _DepartmentEmail; } 
			set{ _DepartmentEmail = value; } 
		}
		public  string F_AgentCode
		{
			get{ return _AgentCode; } 
			set{ _AgentCode = value; } 
		}
		public  string F_SkinID
		{
			get{ return _SkinID; } 
			set{ _SkinID = value; } 
		}
		public  string F_HeaderText
		{
			get{ return _HeaderText; } 
			set{ _HeaderText = value; } 
		}
		public  string F_CompanyName
		{
			get{ return _CompanyName; } 
			set{ _CompanyName = value; } 
		}
		public  string F_BankName
		{
			get{ return _BankName; } 
			set{ _BankName = value; } 
		}
		public  string F_BankAccount
		{
			get{ return _BankAccount; } 
			set{ _BankAccount = value; } 
		}
		public  string F_File1
		{
			get{ return _File1; } 
			set{ _File1 = value; } 
		}
		public  string F_File2
		{
			get{ return _File2; } 
			set{ _File2 = value; } 
		}
		public  string F_File3
		{
			get{ return _File3; } 
			set{ _File3 = value; } 
		}
		public  string F_DefaultSectionID
		{
			get{ return _DefaultSectionID; } 
			set{ _DefaultSectionID = value; } 
		}
		#endregion
		#region Data base access
		/// <summary>
		/// Looks a department up by its string ID and casts the helper's result to a single object.
		/// If the helper returns null for no match, the cast yields null rather than throwing.
		/// </summary>
		public static dtVS_Departments DB_GetByID(string _DepartmentID )
		{
			return (dtVS_Departments) DataReader.MSSQL_DB_GetRow(typeof( dtVS_Departments ) , "VS_Department_DB_GetByID" ,new SqlParameter( "@_DepartmentID", _DepartmentID ) );
		}
		/// <summary>
		/// The cast to dtVS_Departments[] succeeds only if the helper builds an array of exactly
		/// this element type, and that is why typeof(dtVS_Departments) is passed in. A plain object
		/// array would throw InvalidCastException here.
		/// </summary>
		public static dtVS_Departments[] DB_Get()
		{
			return (dtVS_Departments[]) DataReader.MSSQL_DB_Get( typeof( dtVS_Departments ) , "VS_Department_DB_Get" );
		}
		#endregion
	} //class
}
