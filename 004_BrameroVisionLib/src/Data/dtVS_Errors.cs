/*
 * Writes an error record through a stored procedure. DB_Add sends a title, source, message, form
 * ID, user ID, department ID and QS value, turning each null into DBNull.Value so it arrives as
 * SQL NULL.
 */
using System;
using System.Data.SqlClient;
using Bramero.Base.Data;

namespace Bramero.Vision.Lib.Data
{
	/// <summary>
	/// The class has no instance state; its only data method is the static DB_Add.
	/// </summary>
	public sealed class  dtVS_Errors
	{	
		#region Constructors
		public dtVS_Errors()
		{
		}
		#endregion
	
		#region Data base access
		
		public static void DB_Add( string _Title , string _ErrSource , string _ErrMessage , string _FormID , string _UserID , string _DepID , string _QS )
		{
			SqlParameter[] Params = new SqlParameter[]
			{			
	    			new SqlParameter( "@_Title", _Title==null ? (object)System.DBNull.Value : _Title),
    				new SqlParameter( "@_ErrSource", _ErrSource==null ? (object)System.DBNull.Value : _ErrSource),
    				new SqlParameter( "@_ErrMessage", _ErrMessage==null ? (object)System.DBNull.Value : _ErrMessage),
    				new SqlParameter( "@_FormID", _FormID==null ? (object)System.DBNull.Value : _FormID),
    				new SqlParameter( "@_UserID", _UserID==null ? (object)System.DBNull.Value : _UserID),
    				new SqlParameter( "@_DepID", _DepID==null ? (object)System.DBNull.Value : _DepID),
    				new SqlParameter( "@_QS", _QS==null ? (object)System.DBNull.Value : _QS)
		};

			// The parameter collection returned by the update helper is not read, so DB_Add
			// reports nothing back to its caller.
			SqlParameterCollection RetValue = DataReader.MSSQL_DB_Update("VS_Errors_DB_Add",Params);
		}
	
		#endregion
	} //class
}
