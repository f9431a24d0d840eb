namespace Bramero.Vision.Lib.Data
{
#region "  HEAD  "
    using System;
    using System.Data;
	using System.Data.SqlClient;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;
	using Bramero.Base.Data;

/*
 * Описание: Модель Class dtVS_TabRights
 * для таблици vsTabRights
 * Основная таблица: vsTabRights
 */
	/// <summary>
    /// <b>Статус проекта:</b> В разработке<br></br>
    /// <b>Описание:</b>
    /// dtVS_TabRights представляет собой объект который отображает таблицу vsTabRights<br></br>
	/// Первичный ключ: vsTabRights_pk<br></br>
    /// </summary>
	[Serializable()]
    public sealed class dtVS_TabRights
    {
#endregion
#region "  СТАТИЧЕСКИЕ  "
		
/// <summary>
 	/// Получение по пользователю
/// </summary>
/// <returns>По пользователю</returns>
	public static dtVS_TabRights[] DB_GetByUserID( String _UserID)
	{
		Type _Type = typeof(dtVS_TabRights);
		String _Filter = "vsTabRights_GetByUserID";
		SqlParameter[] _Params = new SqlParameter[1];
		_Params[0] = new SqlParameter("@UserID", _UserID);
		// The filter name selects the query inside DataReader; the cast assumes it returns an
		// array of dtVS_TabRights for this type.
		return( (dtVS_TabRights[]) DataReader.MSSQL_DB_Get(_Type,_Filter,_Params));
	}


#endregion
#region "  КОНСТАНТЫ  "


            /// <summary>
            /// Имя поля UserID
            /// </summary>
			public const string FName_UserID = "UserID";
            /// <summary>
            /// Имя поля TabGroup
            /// </summary>
			public const string FName_TabGroup = "TabGroup";
#endregion
#region "  ЛОКАЛЬНЫЕ ПЕРЕМЕННЫЕ  "

			private string m_UserID;
			private string m_TabGroup;

#endregion
#region "  КОНСТРУКТОР  "
/// <summary>
 ///  Конструктор объекта
 /// </summary>
 /// <param name="Row">DataRow строки из dtVS_TabRights</param>
    public dtVS_TabRights(DataRow Row)
    {
	// A NULL column is skipped, so the matching field stays null as in the parameterless
	// constructor.
	if (Row["UserID"] != DBNull.Value) F_UserID =(String) Row["UserID"];
	if (Row["TabGroup"] != DBNull.Value) F_TabGroup =(String) Row["TabGroup"];
    }
	
/// <summary>
 /// Конструктор
 /// </summary>
 public dtVS_TabRights() { }
#endregion
#region "  ЧТЕНИЕ ОБЪЕКТОВ  "

        public string F_UserID {
			get {  return m_UserID; }
			set {  m_UserID = value; }
		}

        public string F_TabGroup {
			get {  return m_TabGroup; }
			set {  m_TabGroup = value; }
		}
#endregion
#region "  СОХРАНЕНИЕ ОБЪЕКТОВ  "

/// <summary>
/// DB_Update. Обновление данных во базе
/// </summary>
public static dtVS_TabRights DB_Update(String _UserID ,String _TabGroup ) {

SqlParameter p_TabGroup = new SqlParameter();
            p_TabGroup.ParameterName = "@TabGroup";
			p_TabGroup.Value = _TabGroup;

       // Both parameters are InputOutput with a size of 50, so the procedure can write key values
       // back; the returned object is built from these returned values, not from the arguments.
       p_TabGroup.Direction = ParameterDirection.InputOutput;
       p_TabGroup.DbType = DbType.String;
        p_TabGroup.Size = 50;

SqlParameter p_UserID = new SqlParameter();
            p_UserID.ParameterName = "@UserID";
			p_UserID.Value = _UserID;

       p_UserID.Direction = ParameterDirection.InputOutput;
       p_UserID.DbType = DbType.String;
        p_UserID.Size = 50;

SqlParameter[] Params = {p_TabGroup,  p_UserID }; 
SqlParameterCollection Param =Bramero.Base.Data.DataReader.MSSQL_DB_Update("vsTabRights_Update",  Params);
dtVS_TabRights _o = new dtVS_TabRights();
            // The result holds what vsTabRights_Update left in the parameters after the call, read
            // by parameter name.
            _o.F_UserID =(String) Param ["@UserID"].Value;
            _o.F_TabGroup =(String) Param ["@TabGroup"].Value;
return _o;
}
	
/// <summary>
/// DB_Update. Обновление данных во базе
/// </summary>
public dtVS_TabRights DB_Update() { return  DB_Update(F_UserID ,F_TabGroup ); }
/// <summary>
/// DB_Remove. Удаление данных во базе
/// </summary>
public static void DB_Remove(String _TabGroup ,String _UserID ){
String _Filter = "vsTabRights_Remove";
SqlParameter[] _Params = new SqlParameter[2];
_Params[0] = new SqlParameter("@TabGroup", _TabGroup);
_Params[1] = new SqlParameter("@UserID", _UserID);
DataReader.MSSQL_DB_Remove(_Filter, _Params) ;
}

/// <summary>
/// Получение по первичному ключу
/// </summary>
    /// <returns>экземпляр класса dtVS_TabRights</returns>
public static dtVS_TabRights DB_GetByID(String _TabGroup ,String _UserID ){
Type _Type = typeof(dtVS_TabRights);
String _Filter = "vsTabRights_GetByPK";
SqlParameter[] _Params = new SqlParameter[2];
_Params[0] = new SqlParameter("@TabGroup", _TabGroup);
_Params[1] = new SqlParameter("@UserID", _UserID);
// Looks up a single row by the key pair; the cast assumes MSSQL_DB_GetRow returns a dtVS_TabRights
// for this type.
return( (dtVS_TabRights) DataReader.MSSQL_DB_GetRow(_Type,_Filter,_Params)); }
	
/// <summary>
/// Получение списка объеков dtVS_TabRights
/// </summary>
/// <returns>список dtVS_TabRights</returns>
public static dtVS_TabRights[] DB_Get(){ return( (dtVS_TabRights[]) DataReader.MSSQL_DB_Get(typeof(dtVS_TabRights),"vsTabRights_Get"));}
/// <summary>
/// Получение списка по предикату.
/// </summary>
public static dtVS_TabRights[] DB_Search(String _UserID ,String _TabGroup ) {
// Both filter values are passed as given, including null; how a null filter is treated depends on
// the DB_Search query.
SqlParameter[] Params = new SqlParameter[2]; 
Params[0] = new SqlParameter("@UserID", _UserID);
Params[1] = new SqlParameter("@TabGroup", _TabGroup);
return(( dtVS_TabRights[]) DataReader.MSSQL_DB_Get(typeof(dtVS_TabRights), "vsTabRights_Search",Params)); }

#endregion
	
}
}
