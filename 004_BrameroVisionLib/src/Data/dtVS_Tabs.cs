/*
 * Maps tab records to dtVS_Tabs objects and wraps each database operation on them as a static call
 * that builds a SqlParameter array and hands a stored procedure name to the DataReader helpers.
 * Reads go through MSSQL_DB_Get, MSSQL_DB_GetRow or MSSQL_DBDT_Get, and writes go through
 * MSSQL_DB_Update and MSSQL_DB_Remove; the class keeps no connection or other shared state of its
 * own. The DataRow constructor fills the properties column by column, skipping NULLs, and the
 * instance DB_Update sends those same properties back. A tab is keyed by the pair MenuID and
 * TabName, which lookup, removal and the values read back after an update all use.
 */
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
 * Описание: Модель Class dtVS_Tabs
 * для таблици vsTabs
 * Основная таблица: vsMenus
 */
	/// <summary>
    /// <b>Статус проекта:</b> В разработке<br></br>
    /// <b>Описание:</b>
    /// dtVS_Tabs представляет собой объект который отображает таблицу vsTabs<br></br>
	/// Первичный ключ: vsTabs_sek<br></br>
    /// </summary>
	[Serializable()]
    public sealed class dtVS_Tabs
    {
#endregion
#region "  СТАТИЧЕСКИЕ  "
		
/// <summary>
 	/// Получение по коду раздела
/// </summary>
/// <returns>По коду раздела</returns>
	public static dtVS_Tabs[] DB_GetByMenuID( String _MenuID)
	{
		// The element type goes to the helper with the procedure name and parameters, and the
		// array cast below relies on the helper returning dtVS_Tabs[] for it.
		Type _Type = typeof(dtVS_Tabs);
		// The filter name is "VSTabs_GetByMenuIDs", plural, unlike the method name.
		String _Filter = "VSTabs_GetByMenuIDs";
		SqlParameter[] _Params = new SqlParameter[1];
		_Params[0] = new SqlParameter("@MenuID", _MenuID);
		return( (dtVS_Tabs[]) DataReader.MSSQL_DB_Get(_Type,_Filter,_Params));
	}

/// <summary>
 	/// Получение по коду раздела <br />
	/// Только видимые
/// </summary>
/// <returns>По коду раздела</returns>
	public static dtVS_Tabs[] DB_GetVisibleByMenuID( String _MenuID, String _GroupID, String _LangID)
	{
		// Which tabs count as visible for a given group and language is decided inside the
		// procedure; this method only forwards the three identifiers.
		Type _Type = typeof(dtVS_Tabs);
		String _Filter = "VSTabs_GetVisibleByMenuID";
		SqlParameter[] _Params = new SqlParameter[3];
		_Params[0] = new SqlParameter("@MenuID", _MenuID);
		_Params[1] = new SqlParameter("@GroupID", _GroupID);
		_Params[2] = new SqlParameter("@LangID", _LangID);
		return( (dtVS_Tabs[]) DataReader.MSSQL_DB_Get(_Type,_Filter,_Params));
	}

/// <summary>
 	/// удаление по коду раздела 
/// </summary>
	public static void DB_RemoveByMenuID( String _MenuID)
	{
		// Removes by menu alone, so every tab under that MenuID is affected, unlike DB_Remove,
		// which needs both key parts.
		String _Filter = "VSTabs_RemoveByMenuID";
		SqlParameter[] _Params = new SqlParameter[1];
		_Params[0] = new SqlParameter("@MenuID", _MenuID);
		DataReader.MSSQL_DB_Remove( _Filter,_Params) ;
	}

	
/// <summary>
 	/// Получение списка ТОЛЬКО ВИДИМЫЕ закладки по видимости, возрастанию
/// </summary>
/// <returns>Получение списка ТОЛЬКО ВИДИМЫЕ</returns>
	public static dtVS_Tabs[] DB_GetVisible()
	{
		// Takes no parameters; selection and ordering of the visible tabs happen entirely in the
		// procedure.
		return( (dtVS_Tabs[]) DataReader.MSSQL_DB_Get(typeof(dtVS_Tabs),"VSTabs_GetVisibleTabs"));
	}

/// <summary>
 	/// Получение списка закладки по видимости, возрастанию
/// </summary>
/// <returns>Получение списка закладки</returns>
	public static dtVS_Tabs[] DB_GetSorted()
	{
		// Same call shape as DB_GetVisible, but it runs the sorted-list procedure.
		return( (dtVS_Tabs[]) DataReader.MSSQL_DB_Get(typeof(dtVS_Tabs),"VSTabs_GetSortedTabs"));
	}

/// <summary>
 	/// Получение списка по строке
/// </summary>
/// <returns>Получение списка по строке</returns>
	public static dtVS_Tabs[] DB_GetGroup(String _Filtr)
	{
		// The argument is passed through unchanged as @Filtr; this class does no parsing of the
		// string.
		Type _Type = typeof(dtVS_Tabs);
		String _Filter = "VSTabs_GetGroup";
		SqlParameter[] _Params = new SqlParameter[1];
		_Params[0] = new SqlParameter("@Filtr", _Filtr);
		return( (dtVS_Tabs[]) DataReader.MSSQL_DB_Get(_Type,_Filter,_Params));
	}

/// <summary>
 	/// копирование вкладок раздела
/// </summary>
	public static void DB_CopyTabs( String _MenuID, String _NewMenuID, String _TabCaption)
	{
		// Copies the tabs of one menu to another through the procedure. It is run with
		// MSSQL_DB_Remove, and nothing comes back to the caller.
		String _Filter = "VSTabs_CopyVSTabs";
		SqlParameter[] _Params = new SqlParameter[3];
		_Params[0] = new SqlParameter("@MenuID", _MenuID);
		_Params[1] = new SqlParameter("@NewMenuID", _NewMenuID);
		_Params[2] = new SqlParameter("@TabCaption", _TabCaption);
		DataReader.MSSQL_DB_Remove( _Filter,_Params) ;
	}

/// <summary>
 	/// Получение по коду раздела <br />
	/// Все разрешенные
/// </summary>
/// <returns>По коду раздела</returns>
	public static dtVS_Tabs[] DB_TABGetToUseByMenuID( String _MenuID, String _GroupID, String _LangID, String _UserID)
	{
		// Unlike DB_GetVisibleByMenuID, this also sends @UserID, so the procedure can narrow the
		// result per user.
		Type _Type = typeof(dtVS_Tabs);
		String _Filter = "VSTabs_TABGetToUseByMenuID";
		SqlParameter[] _Params = new SqlParameter[4];
		_Params[0] = new SqlParameter("@MenuID", _MenuID);
		_Params[1] = new SqlParameter("@GroupID", _GroupID);
		_Params[2] = new SqlParameter("@LangID", _LangID);
		_Params[3] = new SqlParameter("@UserID", _UserID);
		return( (dtVS_Tabs[]) DataReader.MSSQL_DB_Get(_Type,_Filter,_Params));
	}

/// <summary>
 	/// Получение по коду раздела 
 	/// FormID через запятую
/// </summary>
/// <returns>FormID через запятую</returns>
	public static String DB_TABGetRightsByFormID( String _FormID, String _UserID, String _TabGroup)
	{
	// Starts empty, so a query with no rows returns String.Empty rather than null.
	String _Result = String.Empty;

		String _Filter = "VSTabs_TABGetRightsByFormID";
		SqlParameter[] _Params = new SqlParameter[3];
		_Params[0] = new SqlParameter("@FormID", _FormID);
		_Params[1] = new SqlParameter("@UserID", _UserID);
		_Params[2] = new SqlParameter("@TabGroup", _TabGroup);
	System.Data.DataTable _Temp;
		// Uses the DataTable variant of the reader because only the first column of each row is
		// needed, not whole dtVS_Tabs objects.
		_Temp = DataReader.MSSQL_DBDT_Get(_Filter, _Params);

	// Counts rows already appended so a comma goes before every value except the first.
	System.Int32 i = 0;
		if (_Temp.Rows.Count > 0) {
			foreach( System.Data.DataRow R in _Temp.Rows)
				{
					// For rows whose first column holds F1, F2 and F3, the string grows as "F1",
					// then "F1,F2", then "F1,F2,F3". A NULL cell becomes DBNull's empty ToString,
					// giving "F1,,F3".
					_Result = _Result + ((i > 0) ? "," : string.Empty) + R[0].ToString();
					i ++;
				}
		}
	return(_Result);
	}

/// <summary>
 	/// Получение по коду раздела 
/// </summary>
	public static void DB_TABRemoveByFormID()
	{
	}

/// <summary>
 	/// Получение по коду раздела <br />
	/// Все разрешенные
/// </summary>
/// <returns>По коду раздела</returns>
	public static dtVS_Tabs[] DB_FORMGetToUseByMenuID( String _MenuID, String _GroupID, String _LangID, String _UserID)
	{
		// Same four identifiers as DB_TABGetToUseByMenuID, in the same order.
		Type _Type = typeof(dtVS_Tabs);
		String _Filter = "VSTabs_TABGetToUseByMenuID";
		SqlParameter[] _Params = new SqlParameter[4];
		_Params[0] = new SqlParameter("@MenuID", _MenuID);
		_Params[1] = new SqlParameter("@GroupID", _GroupID);
		_Params[2] = new SqlParameter("@LangID", _LangID);
		_Params[3] = new SqlParameter("@UserID", _UserID);
		return( (dtVS_Tabs[]) DataReader.MSSQL_DB_Get(_Type,_Filter,_Params));
	}

/// <summary>
 	/// Получение по коду раздела 
 	/// FormID через запятую
/// </summary>
/// <returns>FormID через запятую</returns>
	public static String DB_FORMGetRightsByFormID( String _FormID, String _UserID, String _TabGroup)
	{
	// Builds a comma-joined list of first-column values in the same way as
	// DB_TABGetRightsByFormID, and returns String.Empty when there are no rows.
	String _Result = String.Empty;

		String _Filter = "VSTabs_TABGetRightsByFormID";
		SqlParameter[] _Params = new SqlParameter[3];
		_Params[0] = new SqlParameter("@FormID", _FormID);
		_Params[1] = new SqlParameter("@UserID", _UserID);
		_Params[2] = new SqlParameter("@TabGroup", _TabGroup);
	System.Data.DataTable _Temp;
		_Temp = DataReader.MSSQL_DBDT_Get(_Filter, _Params);

	System.Int32 i = 0;
		if (_Temp.Rows.Count > 0) {
			foreach( System.Data.DataRow R in _Temp.Rows)
				{
					// Appends a comma only after the first value, so three rows A, B, C give
					// "A,B,C".
					_Result = _Result + ((i > 0) ? "," : string.Empty) + R[0].ToString();
					i ++;
				}
		}
	return(_Result);
	}

/// <summary>
 	/// Получение по коду раздела 
/// </summary>
	public static void DB_FORMRemoveByFormID()
	{
	}

#endregion
#region "  КОНСТАНТЫ  "


            /// <summary>
            /// Имя поля MenuID
            /// </summary>
			public const string FName_MenuID = "MenuID";
            /// <summary>
            /// Имя поля TabName
            /// </summary>
			public const string FName_TabName = "TabName";
            /// <summary>
            /// Имя поля TabCaption
            /// </summary>
			public const string FName_TabCaption = "TabCaption";
            /// <summary>
            /// Имя поля FormID
            /// </summary>
			public const string FName_FormID = "FormID";
            /// <summary>
            /// Имя поля TabTooltip
            /// </summary>
			public const string FName_TabTooltip = "TabTooltip";
            /// <summary>
            /// Имя поля Visible
            /// </summary>
			public const string FName_Visible = "Visible";
            /// <summary>
            /// Имя поля TabOrder
            /// </summary>
			public const string FName_TabOrder = "TabOrder";
            /// <summary>
            /// Имя поля TabType
            /// </summary>
			public const string FName_TabType = "TabType";
            /// <summary>
            /// Имя поля NoUsed
            /// </summary>
			public const string FName_NoUsed = "NoUsed";
#endregion
#region "  ЛОКАЛЬНЫЕ ПЕРЕМЕННЫЕ  "

			/// <summary>
			/// Backing fields. A column that is NULL in the row leaves its field at the default:
			/// null for strings, 0 for Visible and TabOrder, false for NoUsed.
			/// </summary>
			private string m_MenuID;
			private string m_TabName;
			private string m_TabCaption;
			private string m_FormID;
			private string m_TabTooltip;
			/// <summary>
			/// Visible is held as an int, not a bool, so callers compare it numerically.
			/// </summary>
			private int m_Visible;
			private int m_TabOrder;
			private string m_TabType;
			private bool m_NoUsed;

#endregion
#region "  КОНСТРУКТОР  "
/// <summary>
 ///  Конструктор объекта
 /// </summary>
 /// <param name="Row">DataRow строки из dtVS_Tabs</param>
    public dtVS_Tabs(DataRow Row)
    {
	// Each column is read by name, so the row must contain every one of these nine columns even
	// when its value is NULL.
	if (Row["MenuID"] != DBNull.Value) F_MenuID =(String) Row["MenuID"];
	if (Row["TabName"] != DBNull.Value) F_TabName =(String) Row["TabName"];
	if (Row["TabCaption"] != DBNull.Value) F_TabCaption =(String) Row["TabCaption"];
	if (Row["FormID"] != DBNull.Value) F_FormID =(String) Row["FormID"];
	if (Row["TabTooltip"] != DBNull.Value) F_TabTooltip =(String) Row["TabTooltip"];
	// Going through ToString and Int32.Parse accepts any integer column type, or text made only of
	// digits. Anything else throws FormatException.
	if (Row["Visible"] != DBNull.Value)  F_Visible = Int32.Parse(Row["Visible"].ToString());
	if (Row["TabOrder"] != DBNull.Value)  F_TabOrder = Int32.Parse(Row["TabOrder"].ToString());
	if (Row["TabType"] != DBNull.Value) F_TabType =(String) Row["TabType"];
	// A bit column gives "True" or "False", which Boolean.Parse accepts. A numeric 0 or 1 stored
	// in another type would make it throw.
	if (Row["NoUsed"] != DBNull.Value)  F_NoUsed = Boolean.Parse(Row["NoUsed"].ToString());
    }
	
/// <summary>
 /// Конструктор
 /// </summary>
 public dtVS_Tabs() { }
#endregion
#region "  ЧТЕНИЕ ОБЪЕКТОВ  "

        /// <summary>
        /// These properties are what the DataRow constructor writes and what the instance DB_Update
        /// reads back out.
        /// </summary>
        public string F_MenuID {
			get {  return m_MenuID; }
			set {  m_MenuID = value; }
		}

        public string F_TabName {
			get {  return m_TabName; }
			set {  m_TabName = value; }
		}

        public string F_TabCaption {
			get {  return m_TabCaption; }
			set {  m_TabCaption = value; }
		}

        public string F_FormID {
			get {  return m_FormID; }
			set {  m_FormID = value; }
		}

        public string F_TabTooltip {
			get {  return m_TabTooltip; }
			set {  m_TabTooltip = value; }
		}

        public int F_Visible {
			get {  return m_Visible; }
			set {  m_Visible = value; }
		}

        public int F_TabOrder {
			get {  return m_TabOrder; }
			set {  m_TabOrder = value; }
		}

        public string F_TabType {
			get {  return m_TabType; }
			set {  m_TabType = value; }
		}

        public bool F_NoUsed {
			get {  return m_NoUsed; }
			set {  m_NoUsed = value; }
		}
#endregion
#region "  СОХРАНЕНИЕ ОБЪЕКТОВ  "

/// <summary>
/// DB_Update. Обновление данных во базе
/// </summary>
public static dtVS_Tabs DB_Update(String _MenuID ,String _TabName ,String _TabCaption ,String _FormID ,String _TabTooltip ,Int32 _Visible ,Int32 _TabOrder ,String _TabType ,Boolean _NoUsed ) {

// The two key columns are InputOutput with DbType String and Size 50, so the procedure can write
// values back and the result reads them from the returned collection. Size 50 limits the length of
// what comes back.
SqlParameter p_MenuID = new SqlParameter();
            p_MenuID.ParameterName = "@MenuID";
			p_MenuID.Value = _MenuID;

       p_MenuID.Direction = ParameterDirection.InputOutput;
       p_MenuID.DbType = DbType.String;
        p_MenuID.Size = 50;

SqlParameter p_TabName = new SqlParameter();
            p_TabName.ParameterName = "@TabName";
			p_TabName.Value = _TabName;

       p_TabName.Direction = ParameterDirection.InputOutput;
       p_TabName.DbType = DbType.String;
        p_TabName.Size = 50;

SqlParameter p_TabCaption = new SqlParameter();
            p_TabCaption.ParameterName = "@TabCaption";
			// Optional text columns turn a null argument into DBNull.Value so the parameter is
			// still sent as SQL NULL. The key parameters above get no such substitution.
			if (_TabCaption !=null ) {p_TabCaption.Value = _TabCaption; }
			else { p_TabCaption.Value = DBNull.Value ;}

       SqlParameter p_FormID = new SqlParameter();
            p_FormID.ParameterName = "@FormID";
			if (_FormID !=null ) {p_FormID.Value = _FormID; }
			else { p_FormID.Value = DBNull.Value ;}

       SqlParameter p_TabTooltip = new SqlParameter();
            p_TabTooltip.ParameterName = "@TabTooltip";
			if (_TabTooltip !=null ) {p_TabTooltip.Value = _TabTooltip; }
			else { p_TabTooltip.Value = DBNull.Value ;}

       SqlParameter p_Visible = new SqlParameter();
            p_Visible.ParameterName = "@Visible";
            // Visible, TabOrder and NoUsed are value types, so they are always sent with a
            // concrete value and never as NULL.
            p_Visible.Value = _Visible;

SqlParameter p_TabOrder = new SqlParameter();
            p_TabOrder.ParameterName = "@TabOrder";
            p_TabOrder.Value = _TabOrder;

SqlParameter p_TabType = new SqlParameter();
            p_TabType.ParameterName = "@TabType";
			if (_TabType !=null ) {p_TabType.Value = _TabType; }
			else { p_TabType.Value = DBNull.Value ;}

       SqlParameter p_NoUsed = new SqlParameter();
            p_NoUsed.ParameterName = "@NoUsed";
            p_NoUsed.Value = _NoUsed;

SqlParameter[] Params = {p_MenuID,  p_TabName,  p_TabCaption,  p_FormID,  p_TabTooltip,  p_Visible,  p_TabOrder,  p_TabType,  p_NoUsed }; 
// The returned collection is where the InputOutput values written by the procedure can be read.
SqlParameterCollection Param =Bramero.Base.Data.DataReader.MSSQL_DB_Update("VSTabs_Update",  Params);
dtVS_Tabs _o = new dtVS_Tabs();
            // Only MenuID and TabName are taken from the database. If the procedure returned NULL
            // for either, the Value would be DBNull and this string cast would throw.
            _o.F_MenuID =(String) Param ["@MenuID"].Value;
            _o.F_TabName =(String) Param ["@TabName"].Value;
            // The remaining fields are copied from the arguments, not read back, so changes the
            // procedure makes to them are not reflected in the result.
            _o.F_TabCaption = _TabCaption;
            _o.F_FormID = _FormID;
            _o.F_TabTooltip = _TabTooltip;
            _o.F_Visible = _Visible;
            _o.F_TabOrder = _TabOrder;
            _o.F_TabType = _TabType;
            _o.F_NoUsed = _NoUsed;
return _o;
}
	
/// <summary>
/// DB_Update. Обновление данных во базе
/// </summary>
public dtVS_Tabs DB_Update() { return  DB_Update(F_MenuID ,F_TabName ,F_TabCaption ,F_FormID ,F_TabTooltip ,F_Visible ,F_TabOrder ,F_TabType ,F_NoUsed ); }
/// <summary>
/// DB_Remove. Удаление данных во базе
/// </summary>
public static void DB_Remove(String _MenuID ,String _TabName ){
// Deletes one tab by its full key, the same MenuID and TabName pair that DB_GetByID looks up.
String _Filter = "VSTabs_Remove";
SqlParameter[] _Params = new SqlParameter[2];
_Params[0] = new SqlParameter("@MenuID", _MenuID);
_Params[1] = new SqlParameter("@TabName", _TabName);
DataReader.MSSQL_DB_Remove(_Filter, _Params) ;
}

/// <summary>
/// Получение по первичному ключу
/// </summary>
    /// <returns>экземпляр класса dtVS_Tabs</returns>
public static dtVS_Tabs DB_GetByID(String _MenuID ,String _TabName ){
// Single-row lookup by the two-part key. The result of MSSQL_DB_GetRow is cast straight to
// dtVS_Tabs.
Type _Type = typeof(dtVS_Tabs);
String _Filter = "VSTabs_GetByPK";
SqlParameter[] _Params = new SqlParameter[2];
_Params[0] = new SqlParameter("@MenuID", _MenuID);
_Params[1] = new SqlParameter("@TabName", _TabName);
return( (dtVS_Tabs) DataReader.MSSQL_DB_GetRow(_Type,_Filter,_Params)); }
	
/// <summary>
/// Получение списка объеков dtVS_Tabs
/// </summary>
/// <returns>список dtVS_Tabs</returns>
public static dtVS_Tabs[] DB_Get(){ return( (dtVS_Tabs[]) DataReader.MSSQL_DB_Get(typeof(dtVS_Tabs),"VSTabs_Get"));}
/// <summary>
/// Получение списка по предикату.
/// </summary>
public static dtVS_Tabs[] DB_Search(String _MenuID ,String _TabName ,String _TabCaption ,String _FormID ,String _TabTooltip ,Int32 _Visible ,Int32 _TabOrder ,String _TabType ,Boolean _NoUsed ) {
// Every one of the nine fields is sent, including null strings and default numbers. How each value
// narrows the search is decided by the procedure.
SqlParameter[] Params = new SqlParameter[9]; 
Params[0] = new SqlParameter("@MenuID", _MenuID);
Params[1] = new SqlParameter("@TabName", _TabName);
Params[2] = new SqlParameter("@TabCaption", _TabCaption);
Params[3] = new SqlParameter("@FormID", _FormID);
Params[4] = new SqlParameter("@TabTooltip", _TabTooltip);
Params[5] = new SqlParameter("@Visible", _Visible);
Params[6] = new SqlParameter("@TabOrder", _TabOrder);
Params[7] = new SqlParameter("@TabType", _TabType);
Params[8] = new SqlParameter("@NoUsed", _NoUsed);
return(( dtVS_Tabs[]) DataReader.MSSQL_DB_Get(typeof(dtVS_Tabs), "VSTabs_Search",Params)); }

#endregion
	
}
}
