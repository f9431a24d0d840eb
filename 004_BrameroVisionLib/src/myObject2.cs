/*
 * Builds and runs the SQL behind one configured data form. The constructor composes, from the
 * field definitions in a Configure object, the texts for a single-record select, an
 * insert-or-update, a delete, a defaults query and the grid, count and tree lists, with optional
 * ROW_NUMBER paging. The load methods splice runtime conditions into local copies of those texts
 * at ':' markers or after 'WHERE 1=1', bind parameters built from field values, and fill either
 * the field values or named DataSet tables. All methods share the dtVS_FormFields values held by
 * myConfigure, and TabGroup, then UserID, must be set before rights are loaded.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Text.RegularExpressions;
using Bramero.Vision.Lib.Data;
using Bramero.Tools.DataAccess;

namespace Bramero.Vision.Lib
{
    /// <summary>
    /// Holds one form's generated SQL texts, its load and save state and the parameter-building
    /// helpers. An instance works only after myConfigure is assigned, since nearly every member
    /// reads it. Being Serializable, binary serialization of an instance also walks fields such as
    /// Dataset and myConfigure.
    /// </summary>
    [Serializable]
    public class myObject2
    {
        // Where a condition goes: a ':' marker, or after the generated SQL's WHERE 1=1 (as myObject does for Simple2).
        static readonly Regex ConditionPlace = new Regex(@"[:][^ \,\;]*[ \,\;]*|(?<=WHERE 1=1)");
        /// <summary>
        /// Shared source of the field arrays (Fields, Controls, PK, GridColumns, Filters and
        /// others) whose Value properties every load, save and parameter method reads or writes.
        /// The constructor builds all SQL text from it once, so later changes to its Form settings
        /// do not rebuild that SQL.
        /// </summary>
        public Configure myConfigure;
        /// <summary>
        /// Collects the exceptions caught by the load, rights, save and delete methods instead of
        /// letting them propagate; Save and Delete check its IsError before reloading.
        /// </summary>
        public myError Error;
        /// <summary>
        /// Set to true only by Load when its query returns a row; Clear and ClearFilter reset it,
        /// and getValue returns null while it is false.
        /// </summary>
        public bool IsRow;
        public string[] CurremtQuickFilter;
        public bool ShowQuickFilter;
        /// <summary>
        /// Used only under SQL paging: Descending appends ' DESC' to a sort that CheckedOrderBy
        /// accepted in LoadGridTable.
        /// </summary>
        public SortDirection OrderByDirection;
        public int TotalRows;
        /// <summary>
        /// Zero-based page index: page 0 with page size 20 covers RowNumber 1 to 20, page 2 covers
        /// 41 to 60.
        /// </summary>
        public int CurrentPage;

        private string pUserID = string.Empty;
        private string pGroupID = string.Empty;

        /// <summary>
        /// Leaves myConfigure and Error null and every SQL string empty; myConfigure must be
        /// assigned before any method that reads it is called.
        /// </summary>
        public myObject2()
        { }

        [Serializable]
        public struct sFields
        {
            public string FieldName;
            public string FieldValue;
            public int Type;
        }
        /// <summary>
        /// Composes every SQL text once, in a fixed order: field lists and defaults from Fields,
        /// key conditions from PK, the record select, the upsert, the delete, then the grid list
        /// and count from GridColumns, with custom texts from the form definition replacing or
        /// extending the generated ones, and last the tree text. Nothing is built when Form is null
        /// or Controls is empty, so those strings stay empty and the matching load, save and delete
        /// calls skip their queries.
        /// </summary>
        public myObject2(Configure _Configure)
        {
            // An empty FieldName is what tells the loaders that no quick filter is active.
            CurrentFilter.FieldName = string.Empty;
            CurrentFilter.Type = 0;
            CurrentFilter.FieldValue = string.Empty;

            myConfigure = _Configure;
            Error = new myError(new myObject() { myConfigure = _Configure });

            // SQLsu1 collects ' AND key = @key' conditions and is later reused for the grid keys;
            // SQLin2 and SQLin3 hold the insert column and value lists, SQLup2 the SET list,
            // SQLup3 the update's key conditions, and SQLselup the '@' list of every DB-bound
            // field.
            string SQLsu1 = string.Empty;
            string SQLin2 = string.Empty;
            string SQLin3 = string.Empty;

            string SQLup2 = string.Empty;
            string SQLup3 = string.Empty;

            string SQLselup = string.Empty;

            if (myConfigure.Form != null)
            {
                // Normalised to empty so the later ' ORDER BY ' appends and the Length test in
                // LoadGridTable can treat it as a string.
                if (myConfigure.Form.F_CustOrder == null) myConfigure.Form.F_CustOrder = string.Empty;

                // Controls only gates whether any SQL is built; the loops below read Fields, PK
                // and GridColumns.
                if (myConfigure.Controls.Length > 0)
                {
                    foreach (dtVS_FormFields f in myConfigure.Fields)
                    {
                        // Only database-bound fields take part; each adds to the select and
                        // parameter lists, and to the insert and update lists when the
                        // configuration allows it.
                        if (f.IsDBField)
                        {
                            // The separator rule gives ' A ' for the first field and ' A , B '
                            // after the second, which is why the generated SQL carries doubled
                            // spaces.
                            SQLSelect += (SQLSelect == string.Empty ? " " : ", ") + f.F_FieldName + " ";
                            SQLselup += (SQLselup == string.Empty ? string.Empty : ", ") + "@" + f.F_FieldName;

                            if (myConfigure.AllowInsert(f))
                            {
                                SQLin2 += (SQLin2 == string.Empty ? " " : ", ") + f.F_FieldName + " ";
                                // System insert-date columns take GETDATE() instead of a
                                // parameter, so their client value is ignored on insert; the
                                // update branch below does the same for system update-date
                                // columns.
                                if (myConfigure.SysInsertDate(f.F_FieldName))
                                    SQLin3 += SQLin3 == string.Empty ? "GETDATE()" : ", GETDATE()";
                                else
                                    SQLin3 += (SQLin3 == string.Empty ? string.Empty : ", ") + "@" + f.F_FieldName;
                            }
                            // Key fields never enter the SET list, so the update cannot change the
                            // key it matches on.
                            if (!f.F_IsPK && myConfigure.AllowUpdate(f))
                            {
                                if (myConfigure.SysUpdateDate(f.F_FieldName))
                                    SQLup2 += (SQLup2 == string.Empty ? " " : ", ") + f.F_FieldName + " = GETDATE() ";
                                else
                                    SQLup2 += (SQLup2 == string.Empty ? " " : ", ") + f.F_FieldName + " = @" + f.F_FieldName;

                            }
                            // F_DefaultValue is pasted in as a SQL expression, with NULL for an
                            // empty one: fields A and B with defaults '' and '0' give ' SELECT A =
                            // NULL , B = 0 '.
                            SQLGetDefaults += (SQLGetDefaults == string.Empty ? " SELECT " : ", ") + f.F_FieldName + " = " + (f.F_DefaultValue == string.Empty ? "NULL" : f.F_DefaultValue) + " ";
                        }
                    }
                    // The form's F_PreLoadDefault statement runs first in the same batch;
                    // LoadDefaults reads only the first row of the first result set, so if that
                    // statement returns rows, those are what it reads.
                    SQLGetDefaults = (myConfigure.Form.F_PreLoadDefault != null ? myConfigure.Form.F_PreLoadDefault + "; " : string.Empty) + SQLGetDefaults;
                    // PK keeps its array order for the conditions and PKLists: DB-bound keys A and
                    // B give ' AND A = @A AND B = @B' and PKLists 'A;B;'.
                    foreach (dtVS_FormFields f in myConfigure.PK)
                    {
                        if (f.IsDBField)
                        {
                            SQLsu1 += " AND " + f.F_FieldName + " = @" + f.F_FieldName;
                            SQLup3 += " AND " + f.F_FieldName + " = @" + f.F_FieldName;
                            PKLists += f.F_FieldName + ";";
                        }
                    }
                    // Three cases: no custom text keeps the generated query; custom text starting
                    // with ':' is appended after the generated WHERE and its key conditions (left
                    // out when F_NoSOAW is set); any other custom text replaces it, with its '
                    // SELECT ' occurrences rewritten unless F_NoSOAW is set.
                    if (myConfigure.Form.F_SQLSelect == string.Empty)
                    {
                        // With PK A and field B on table T this yields ' SELECT A , B  FROM T
                        // WHERE 1=1 AND A = @A'.
                        if (SQLSelect != string.Empty)
                            SQLSelect = " SELECT" + SQLSelect + " FROM " + myConfigure.Form.F_TableName + " WHERE 1=1" + (myConfigure.Form.F_NoSOAW ? string.Empty : SQLsu1);
                    }
                    else if (myConfigure.Form.F_SQLSelect.Substring(0, 1) == ":")  /// Append SOAW
                    {
                        SQLSelect = " SELECT" + SQLSelect + " FROM " + myConfigure.Form.F_TableName + " WHERE 1=1" + (myConfigure.Form.F_NoSOAW ? string.Empty : SQLsu1) + myConfigure.Form.F_SQLSelect.Substring(1);
                    }
                    else
                    {
                        if (myConfigure.Form.F_NoSOAW)
                            SQLSelect = myConfigure.Form.F_SQLSelect;
                        else
                            SQLSelect = myConfigure.Form.F_SQLSelect.Replace(" SELECT ", " DISTINCT Top 1 " + SQLsu1);
                    }
                    // The upsert is built only when at least one non-key field is updatable. With
                    // the example above it reads ' IF NOT EXISTS (SELECT * FROM T WHERE 1=1 AND A
                    // = @A) INSERT INTO T ( A , B ) VALUES (@A, @B) ELSE UPDATE T SET  B = @B
                    // WHERE 1=1 AND A = @A'.
                    if (SQLup2 != string.Empty)
                        SQLUpdate = " IF NOT EXISTS (SELECT * FROM " + myConfigure.Form.F_TableName + " WHERE 1=1" + SQLup3 + ") INSERT INTO " + myConfigure.Form.F_TableName + " (" + SQLin2 + ") VALUES (" + SQLin3 + ") ELSE UPDATE " + myConfigure.Form.F_TableName + " SET " + SQLup2 + " WHERE 1=1" + SQLup3;

                    // Custom update text starting with ':' is appended after the upsert as a
                    // further statement, or stands alone when no upsert was built; any other
                    // custom text replaces the upsert, with each ' SELECT ' swapped for the '@'
                    // list of all DB-bound fields.
                    if (myConfigure.Form.F_SQLUpdate != string.Empty)
                    {
                        if (myConfigure.Form.F_SQLUpdate.Substring(0, 1) == ":")
                            SQLUpdate += " " + myConfigure.Form.F_SQLUpdate.Substring(1);
                        else
                            SQLUpdate = myConfigure.Form.F_SQLUpdate.Replace(" SELECT ", SQLselup);
                    }

                    // The generated delete matches on the PK conditions only; a non-empty
                    // F_SQLDelete is used verbatim.
                    if (myConfigure.Form.F_SQLDelete == null || myConfigure.Form.F_SQLDelete == string.Empty)
                        SQLDelete = " DELETE FROM " + myConfigure.Form.F_TableName + " WHERE 1=1" + SQLsu1;
                    else
                        SQLDelete = myConfigure.Form.F_SQLDelete;
                    // Cleared so the grid loop can rebuild it from the columns flagged F_GridPk
                    // instead of the form PK.
                    SQLsu1 = string.Empty;

                    foreach (dtVS_FormFields f in myConfigure.GridColumns)
                    {
                        if (f.IsDBField)
                        {
                            // Every DB-bound grid column joins the list; those flagged F_GridPk
                            // also add a key condition.
                            SQLSelectGrid += (SQLSelectGrid == string.Empty ? " " : ", ") + f.F_FieldName + " ";
                            if (f.F_GridPk)
                            {
                                SQLsu1 += " AND " + f.F_FieldName + " = @" + f.F_FieldName;
                            }
                        }
                    }
                    // The count query counts the first PK column, or '*' without a PK, over the
                    // bare table. The ':' custom-grid branch and F_AddWhere below may extend it,
                    // and LoadGridTable splices the same runtime conditions into it as into the
                    // list, so the count follows the grid's filters.
                    SQLSelectGridCount = " SELECT COUNT(";
                    if (myConfigure.PK.Length > 0)
                        SQLSelectGridCount += " " + myConfigure.PK[0].F_FieldName + ") FROM " + myConfigure.Form.F_TableName + " WHERE 1=1 ";
                    else
                        SQLSelectGridCount += "*) FROM " + myConfigure.Form.F_TableName + " WHERE 1=1 ";

                    // Paging applies only when the global AllowSQLPaging switch and the form's
                    // F_AllowPagging are both on. Under paging LoadGridTable passes the whole grid
                    // text through string.Format, so its '{0}' receives the sort and any other
                    // literal brace in it must be doubled.
                    if (SQLSelectGrid != string.Empty)
                    {
                        // The inner query numbers rows in the chosen order and the outer one keeps
                        // RowNumber in the range (@iRowBegining, @iRowEnd], so only one page
                        // leaves the server.
                        if (Bramero.Base.Configuration.Configure.AllowSQLPaging && myConfigure.Form.F_AllowPagging)
                            SQLSelectGrid = " SELECT " + SQLSelectGrid + " FROM (SELECT ROW_NUMBER() OVER(ORDER BY {0}) AS RowNumber, " + SQLSelectGrid + " FROM " + myConfigure.Form.F_TableName + " WHERE 1=1" + (myConfigure.Form.F_NoSSAW ? string.Empty : SQLsu1) + ") AS PaggingTemp WHERE RowNumber > @iRowBegining AND RowNumber <= @iRowEnd ORDER BY RowNumber ";
                        else
                            SQLSelectGrid = " SELECT " + SQLSelectGrid + " FROM " + myConfigure.Form.F_TableName + " WHERE 1=1" + (myConfigure.Form.F_NoSSAW ? string.Empty : SQLsu1);
                    }

                    if (myConfigure.Form.F_SQLGridSelect != null && myConfigure.Form.F_SQLGridSelect != string.Empty)
                    {
                        // Under paging the text after ':' replaces ' SELECT ' in both the list and
                        // the count query, so it lands ahead of the column list; without paging it
                        // is appended to the end of the list query only.
                        if (myConfigure.Form.F_SQLGridSelect.Substring(0, 1) == ":")  /// Append SOAW
                        {
                            if (Bramero.Base.Configuration.Configure.AllowSQLPaging && myConfigure.Form.F_AllowPagging)
                            {
                                SQLSelectGrid = SQLSelectGrid.Replace(" SELECT ", " " + myConfigure.Form.F_SQLGridSelect.Substring(1));
                                SQLSelectGridCount = SQLSelectGridCount.Replace(" SELECT ", " " + myConfigure.Form.F_SQLGridSelect.Substring(1));
                            }
                            else
                                SQLSelectGrid = SQLSelectGrid + " " + myConfigure.Form.F_SQLGridSelect.Substring(1);
                        }
                        else
                        {
                            // Any other custom grid text replaces the generated one; unless
                            // F_NoSSAW is set, the grid key conditions are inserted after each '
                            // SELECT '.
                            if (myConfigure.Form.F_NoSSAW)
                                SQLSelectGrid = myConfigure.Form.F_SQLGridSelect;
                            else
                                SQLSelectGrid = myConfigure.Form.F_SQLGridSelect.Replace(" SELECT ", " SELECT " + SQLsu1);

                            // Auto paging wraps the custom text in a WITH PaggingTemp numbering
                            // query. Substring(6) drops the first six characters, which removes a
                            // leading 'SELECT' when the text begins with it, and the rest becomes
                            // the numbering query's column list.
                            if ((Bramero.Base.Configuration.Configure.AllowSQLPaging && myConfigure.Form.F_AllowPagging) && !myConfigure.Form.F_AutoPageOff)
                            {
                                SQLSelectGrid = SQLSelectGrid.Substring(6);
                                SQLSelectGrid = " WITH PaggingTemp AS (SELECT ROW_NUMBER() OVER(ORDER BY {0}) AS RowNumber, " + SQLSelectGrid + ") SELECT * FROM PaggingTemp WHERE RowNumber > @iRowBegining AND RowNumber <= @iRowEnd ORDER BY RowNumber";
                            }
                        }
                    }

                    // With F_AutoPageOff set, neither F_CustOrder nor F_AddWhere is applied here.
                    if (!myConfigure.Form.F_AutoPageOff)
                    {
                        // Without server paging F_CustOrder is appended as a plain ORDER BY; under
                        // paging it serves instead as a fallback sort inside ROW_NUMBER in
                        // LoadGridTable.
                        if (!(Bramero.Base.Configuration.Configure.AllowSQLPaging && myConfigure.Form.F_AllowPagging))
                            SQLSelectGrid += (myConfigure.Form.F_CustOrder != string.Empty ? " ORDER BY " : string.Empty) + myConfigure.Form.F_CustOrder;
                        // F_AddWhere is spliced after the ORDER BY was appended, but because
                        // ConditionPlace matches right after 'WHERE 1=1' the condition still lands
                        // before it. The replacement also consumes any ':' markers, which then no
                        // longer exist for the loaders' substitutions.
                        if (myConfigure.Form.F_AddWhere != null && myConfigure.Form.F_AddWhere != string.Empty)
                        {
                            Regex stripHTML = ConditionPlace;
                            SQLSelectGrid = stripHTML.Replace(SQLSelectGrid, " AND " + myConfigure.Form.F_AddWhere);
                            SQLSelectGridCount = stripHTML.Replace(SQLSelectGridCount, " AND " + myConfigure.Form.F_AddWhere);
                        }
                    }
                    // A custom tree text gets F_CustOrder appended. Otherwise, for a form that
                    // shows a tree, the finished grid query becomes the tree query and
                    // SQLSelectGrid is emptied, so LoadGridTable and LoadTLTable then have nothing
                    // to run.
                    if ((myConfigure.Form.F_SQLTreeSelect != null && myConfigure.Form.F_SQLTreeSelect != string.Empty))
                    {
                        SQLSelectTree = myConfigure.Form.F_SQLTreeSelect + (myConfigure.Form.F_CustOrder != string.Empty ? " ORDER BY " : string.Empty) + myConfigure.Form.F_CustOrder;
                    }
                    else if (myConfigure.Form.F_ShowTree)
                    {
                        SQLSelectTree = SQLSelectGrid;
                        SQLSelectGrid = string.Empty;
                    }
                }
            }
        }

        public string GroupID
        {
            set { pGroupID = value; }
            get { return pGroupID; }

        }
        /// <summary>
        /// Reads the current record's status through myConfigure.SYS_RStatus, returning -1 when
        /// that field is absent or its value is null or DBNull; otherwise the value is cast to int.
        /// A value above 0 makes LoadRights lock save and delete for every group except the
        /// super-user group.
        /// </summary>
        public int SYS_RStatus
        {
            get
            {
                if (myConfigure.SYS_RStatus != null && myConfigure.SYS_RStatus.Value != DBNull.Value && myConfigure.SYS_RStatus.Value != null)
                    return (int)myConfigure.SYS_RStatus.Value;
                return -1;
            }
        }

        public StringBuilder OperationInfo = new StringBuilder();
        /// <summary>
        /// These texts are filled by the constructor, the rights texts by the UserID setter, and
        /// read by the load, save and delete methods; an empty string makes the matching method
        /// skip its query.
        /// </summary>
        public string SQLSelect = string.Empty;
        public string SQLSelectGrid = string.Empty;
        public string SQLSelectGridCount = string.Empty;
        public string SQLSelectTree = string.Empty;
        public string SQLUpdate = string.Empty;
        public string SQLDelete = string.Empty;
        public string SQLGetDefaults = string.Empty;
        public string SQLGetFieldRight = string.Empty;
        public string SQLGetButtonRight = string.Empty;
        public string SQLGetTabRight = string.Empty;
        /// <summary>
        /// Must be set before UserID, because only the UserID setter builds SQLGetTabRight from it.
        /// </summary>
        public string TabGroup = string.Empty;

        private string pSelectedKey = string.Empty;
        private int pSelectedIndex = -1;

        public myTracer Tracer = new myTracer();

        /// <summary>
        /// Receives the 'List', 'TREE' and 'TLine' tables from LoadGridTable, LoadTreeTable and
        /// LoadTLTable.
        /// </summary>
        public DataSet Dataset = new DataSet();
        /// <summary>
        /// When non-empty, the grid, tree and timeline loaders fetch this DataSpy record and splice
        /// its F_OutputWhere into their queries.
        /// </summary>
        public string DataspyKey = string.Empty;
        /// <summary>
        /// Semicolon-terminated names of the DB-bound PK fields, e.g. 'A;B;'; CurrentKey splits it
        /// and the paged loaders turn it into 'A,B' as a fallback sort.
        /// </summary>
        public string PKLists = string.Empty;

        public sFields CurrentFilter = new sFields();
        /// <summary>
        /// Condition spliced by ConditionPlace into the grid, tree and timeline queries and their
        /// grid count; the text goes into the SQL unchanged.
        /// </summary>
        public string LinkWhere = string.Empty;

        /// <summary>
        /// Requested sort, used only under paging and only after CheckedOrderBy accepts it.
        /// LoadGridTable falls back to F_CustOrder, the PK list, then the first field; the tree and
        /// timeline loaders fall back to the PK list only.
        /// </summary>
        public string OrderBy = string.Empty;

        /// <summary>
        /// Selects which myConfigure array CreateParameters reads; None yields an empty array, so
        /// only system, query-string, registered and filter parameters are built.
        /// </summary>
        public enum eArrSource
        {
            Fields,
            Controls,
            PK,
            ToLoad,
            ToSave,
            ToRead,
            ToWrite,
            Buttons,
            GridColumns,
            None,
            /// <summary>
            /// Shares the underlying value of Fields, so it selects myConfigure.Fields in
            /// CreateParameters.
            /// </summary>
            OTHERFILEDS = Fields
        }

        public string SelectedKey
        {
            get { return pSelectedKey; }
            set { pSelectedKey = value; }
        }
        public int SelectedIndex
        {
            get { return pSelectedIndex; }
            set { pSelectedIndex = value; }
        }
        /// <summary>
        /// Joins the current PK values, each followed by ';', so values 5 and 'x' give '5;x;'. Each
        /// name from PKLists is looked up through getField, which matches F_FieldID, so a key
        /// contributes only when its field name equals some field's ID; a null value adds an empty
        /// segment.
        /// </summary>
        public string CurrentKey
        {
            get
            {
                string[] s1 = PKLists.Split(';');
                string s2 = string.Empty;
                for (int i = 0; i < s1.Length; i++)
                {
                    dtVS_FormFields s3 = getField(s1[i]);
                    if (s3 != null) s2 += (s3.Value != null ? s3.Value.ToString() : string.Empty) + ";";
                }
                return s2;
            }
        }
        /// <summary>
        /// A non-empty user rebuilds the field and button rights query texts for this form and
        /// language, and the tab rights text when TabGroup is set; with TabGroup empty the tab text
        /// keeps its earlier value. An empty user or a null Form clears all three, so LoadRights
        /// and LoadRightsTab then run nothing.
        /// </summary>
        public string UserID
        {
            get { return pUserID; }
            set
            {
                pUserID = value;
                if (pUserID != string.Empty && myConfigure.Form != null)
                {
                    SQLGetFieldRight = dtVS_FormFields.DB_GetRightsByFormID(myConfigure.Form.F_FormID, pUserID, myConfigure.LangID);
                    SQLGetButtonRight = dtVS_Forms.DB_GetButtonRights(myConfigure.Form.F_FormID, pUserID, myConfigure.LangID);
                    if (TabGroup != string.Empty) SQLGetTabRight = dtVS_Tabs.DB_TABGetRightsByFormID(myConfigure.Form.F_FormID, pUserID, TabGroup);
                }
                else
                {
                    SQLGetFieldRight = string.Empty;
                    SQLGetButtonRight = string.Empty;
                    SQLGetTabRight = string.Empty;
                }
            }
        }

        /// <summary>
        /// Nulls every PK value, DB-bound or not, leaving other fields alone; a following Load
        /// binds DBNull keys unless query-string or QuickParam values refill them.
        /// </summary>
        public void ResetPK()
        {
            foreach (dtVS_FormFields f in myConfigure.PK)
            {
                f.Value = null;
            }
        }
        /// <summary>
        /// Resets only DB-bound controls, whereas ClearFilter below resets every control. Load
        /// calls this before reading, so a missing row leaves DB fields null and IsRow false.
        /// </summary>
        public void Clear()
        {
            foreach (dtVS_FormFields f in myConfigure.Controls)
            {
                if (f.IsDBField) f.Value = null;
            }
            IsRow = false;
        }
        public void ClearFilter()
        {
            foreach (dtVS_FormFields f in myConfigure.Controls)
            {
                f.Value = null;
            }
            IsRow = false;
        }
        /// <summary>
        /// Prepares a new record: runs the defaults batch with the ToLoad parameters, copies its
        /// first row into DB-bound controls, stamps SYS_CreUser with UserID, then lets query-string
        /// link values override the defaults unless F_NoOverrideDefaulByLink is set. ValueOrg is
        /// nulled, so a later Save sends DBNull as these fields' original values. Form must be
        /// non-null, since its flag is read even when no defaults query exists.
        /// </summary>
        public void LoadDefaults()
        {
            if (SQLGetDefaults != string.Empty)
            {
                using (SqlConnection sqlConn = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    sqlConn.Open();
                    // Each connection in this class is opened and handed with UserID to
                    // LocalHelper.UpdateSPID before any command runs on it.
                    LocalHelper.UpdateSPID(sqlConn, UserID);
                    using (SqlCommand sqlComm = new SqlCommand(SQLGetDefaults, sqlConn))
                    {
                        // SqlConnection.ConnectionTimeout is the connect timeout from the
                        // connection string, so commands get that many seconds as well.
                        sqlComm.CommandTimeout = sqlConn.ConnectionTimeout;
                        sqlComm.CommandType = CommandType.Text;
                        sqlComm.Parameters.AddRange(CreateParameters(eArrSource.ToLoad));

                        if (myConfigure.InDebug) Tracer.Add(sqlComm, "Load-Default");
                        try
                        {
                            using (SqlDataReader dataReader = sqlComm.ExecuteReader())
                            {
                                if (dataReader.Read())
                                {
                                    foreach (dtVS_FormFields f in myConfigure.Controls)
                                    {
                                        if (f.IsDBField)
                                        {
                                            // The reader is indexed by column name, so every
                                            // DB-bound control needs a same-named column in the
                                            // defaults row; a missing one throws, the catch logs
                                            // it, controls already assigned keep their defaults
                                            // and the rest keep their old values.
                                            f.Value = dataReader[f.F_FieldName];
                                            f.ValueOrg = null;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            Error.Add(err, "Load-Default");
                        }
                    }
                    sqlConn.Close();
                }
            }
            if (myConfigure.SYS_CreUser != null)
                myConfigure.SYS_CreUser.Value = UserID;

            // Query-string fields are matched to controls by F_FieldID equal to OFieldName, and
            // the break stops at the first matching control.
            if (!myConfigure.Form.F_NoOverrideDefaulByLink)
            {
                foreach (Configure.sQueryStringField f in myConfigure.QueryStringFields)
                {
                    foreach (dtVS_FormFields fField in myConfigure.Controls)
                    {
                        if (fField.F_FieldID == f.OFieldName)
                        {
                            fField.Value = f.Value;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the field rights query, then the button rights query, each on its own connection,
        /// both from texts built by the UserID setter. In every rights value -1 stands for not set,
        /// and any other integer comes straight from the query row.
        /// </summary>
        public void LoadRights()
        {
            if (SQLGetFieldRight != string.Empty)
            {
                using (SqlConnection sqlConn = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))

                {
                    sqlConn.Open();
                    LocalHelper.UpdateSPID(sqlConn, UserID);

                    using (SqlCommand sqlComm = new SqlCommand(SQLGetFieldRight, sqlConn))
                    {
                        sqlComm.CommandTimeout = sqlConn.ConnectionTimeout;
                        sqlComm.CommandType = CommandType.Text;
                        sqlComm.Parameters.AddRange(CreateParameters(eArrSource.ToLoad));

                        if (myConfigure.InDebug) Tracer.Add(sqlComm, "Rights-Field");
                        try
                        {
                            using (SqlDataReader dataReader = sqlComm.ExecuteReader())
                            {
                                if (dataReader.Read())
                                {
                                    foreach (dtVS_FormFields f in myConfigure.Fields)
                                    {
                                        // Fields without an F_FieldID are skipped; the rest are
                                        // reset to -1 before parsing, so a missing column or
                                        // unparsable value leaves it and the later values of that
                                        // field at -1. Example for field ID 7: nx7 = 1 and no nv7
                                        // column give CustomReadOnly 1, CustomVisible -1 and
                                        // CustomRequire -1.
                                        if (f.F_FieldID != string.Empty)
                                        {
                                            f.CustomReadOnly = -1;
                                            f.CustomVisible = -1;
                                            f.CustomRequire = -1;

                                            try
                                            {
                                                f.CustomReadOnly = int.Parse(dataReader["nx" + f.F_FieldID].ToString());
                                                f.CustomVisible = int.Parse(dataReader["nv" + f.F_FieldID].ToString());
                                                f.CustomRequire = int.Parse(dataReader["nr" + f.F_FieldID].ToString());
                                            }
                                            catch
                                            {
                                            }
                                            ///System Owner
                                            if (GroupID.ToUpper() != AppConstans.SuperUserGroupID)
                                            {
                                                // For any group but the super-user group, a record
                                                // with SYS_RStatus above 0 becomes read-only field
                                                // by field and also locks the form's save and
                                                // delete; the button step below resets those two
                                                // locks to -1 before reapplying them the same way.
                                                if (SYS_RStatus > 0)
                                                {
                                                    f.CustomReadOnly = 1;
                                                    myConfigure.Form.CustomDELETEReadOnly = 1;
                                                    myConfigure.Form.CustomSAVEReadOnly = 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            Error.Add(err, "Rights-Field");
                        }
                    }
                    sqlConn.Close();
                }
            }
            if (SQLGetButtonRight != string.Empty)
            {
                using (SqlConnection sqlConn = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    sqlConn.Open();
                    LocalHelper.UpdateSPID(sqlConn, UserID);

                    using (SqlCommand sqlComm = new SqlCommand(SQLGetButtonRight, sqlConn))
                    {
                        sqlComm.CommandTimeout = sqlConn.ConnectionTimeout;
                        sqlComm.CommandType = CommandType.Text;
                        sqlComm.Parameters.AddRange(CreateParameters(eArrSource.ToLoad));

                        if (myConfigure.InDebug) Tracer.Add(sqlComm, "Rights-Button");
                        try
                        {
                            // NX/NV pairs 1, 2 and 3 carry the read-only and visible settings of
                            // the new, delete and save buttons. All six start at -1, and a parse
                            // failure leaves that one and the ones after it at -1.
                            myConfigure.Form.CustomNEWReadOnly = -1;
                            myConfigure.Form.CustomNEWVisible = -1;

                            myConfigure.Form.CustomDELETEReadOnly = -1;
                            myConfigure.Form.CustomDELETEVisible = -1;

                            myConfigure.Form.CustomSAVEReadOnly = -1;
                            myConfigure.Form.CustomSAVEVisible = -1;

                            using (SqlDataReader dataReader = sqlComm.ExecuteReader())
                            {
                                if (dataReader.Read())
                                {
                                    try
                                    {
                                        myConfigure.Form.CustomNEWReadOnly = int.Parse(dataReader["NX1"].ToString());
                                        myConfigure.Form.CustomNEWVisible = int.Parse(dataReader["NV1"].ToString());

                                        myConfigure.Form.CustomDELETEReadOnly = int.Parse(dataReader["NX2"].ToString());
                                        myConfigure.Form.CustomDELETEVisible = int.Parse(dataReader["NV2"].ToString());

                                        myConfigure.Form.CustomSAVEReadOnly = int.Parse(dataReader["NX3"].ToString());
                                        myConfigure.Form.CustomSAVEVisible = int.Parse(dataReader["NV3"].ToString());
                                    }
                                    catch
                                    {
                                    }
                                }
                                ///System Owner
                                if (GroupID.ToUpper() != AppConstans.SuperUserGroupID)
                                {
                                    // This lock runs whether or not a row was read, so for
                                    // non-super-user groups a record with SYS_RStatus above 0
                                    // stays locked for save and delete even without button rights.
                                    if (SYS_RStatus > 0)
                                    {
                                        myConfigure.Form.CustomDELETEReadOnly = 1;
                                        myConfigure.Form.CustomSAVEReadOnly = 1;
                                    }
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            Error.Add(err, "Rights-Field");
                        }
                    }
                    sqlConn.Close();
                }
            }
        }

        /// <summary>
        /// Turns the single row of the tab rights query into items by walking its columns in pairs:
        /// the first column of a pair starts an item, taking ControlID from the column name after
        /// its first eight characters and Visible from the value; the second sets ReadOnly and
        /// appends the item. Four columns give two items, and an unpaired last column is dropped.
        /// Without a query or row the array is empty; an error stops the walk and keeps the items
        /// appended so far.
        /// </summary>
        public Shareds.sRightItem[] LoadRightsTab(string TabGroup)
        {
            Shareds.sRightItem[] s = new Shareds.sRightItem[] { };
            if (SQLGetTabRight != string.Empty)
            {
                using (SqlConnection sqlConn = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    sqlConn.Open();
                    LocalHelper.UpdateSPID(sqlConn, UserID);

                    using (SqlCommand sqlComm = new SqlCommand(SQLGetTabRight, sqlConn))
                    {
                        sqlComm.CommandTimeout = sqlConn.ConnectionTimeout;
                        sqlComm.CommandType = CommandType.Text;
                        sqlComm.Parameters.AddRange(CreateParameters(eArrSource.ToLoad));

                        if (myConfigure.InDebug) Tracer.Add(sqlComm, "Rights-Tab");
                        try
                        {
                            Shareds.sRightItem r = new Shareds.sRightItem();
                            using (SqlDataReader dataReader = sqlComm.ExecuteReader())
                            {
                                if (dataReader.Read())
                                {
                                    bool vflag = false;
                                    string fname = string.Empty;
                                    for (int fdx = 0; fdx < dataReader.FieldCount; fdx++)
                                    {
                                        fname = dataReader.GetName(fdx);
                                        vflag = !vflag;
                                        if (vflag)
                                        {
                                            r = new Shareds.sRightItem();
                                            r.ControlID = fname.Substring(8);
                                            r.Visible = int.Parse(dataReader[fdx].ToString());
                                        }
                                        else
                                        {
                                            r.ReadOnly = int.Parse(dataReader[fdx].ToString());
                                            Array.Resize(ref s, s.Length == 0 ? 1 : s.Length + 1); s[s.Length - 1] = r;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            Error.Add(err, "Rights-Tab");
                        }
                    }
                    sqlConn.Close();
                }
            }
            return s;
        }
        /// <summary>
        /// Reads one record. Query-string values are copied into controls, QuickParam entries whose
        /// key equals a PK field name set that key, then the record select runs with PK-based
        /// parameters. A found row sets both Value and ValueOrg, and ValueOrg is what Save later
        /// sends as the original values.
        /// </summary>
        public void Load()
        {
            foreach (Configure.sQueryStringField f in myConfigure.QueryStringFields)
            {
                foreach (dtVS_FormFields r in myConfigure.Controls)
                {
                    if (r.F_FieldID == f.OFieldName)
                    {
                        r.Value = f.Value;
                        break;
                    }
                }
            }

            foreach (DictionaryEntry f in myConfigure.QuickParam)
            {
                for (int i = 0; i < myConfigure.PK.Length; i++)
                {
                    try
                    {
                        if (myConfigure.PK[i].F_FieldName == f.Key.ToString())
                        {
                            myConfigure.PK[i].Value = f.Value;
                        }
                    }
                    catch (Exception)
                    { }
                }
            }

            if (SQLSelect != string.Empty)
            {
                using (SqlConnection sqlConn = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    sqlConn.Open();
                    LocalHelper.UpdateSPID(sqlConn, UserID);
                    using (SqlCommand sqlComm = new SqlCommand(SQLSelect, sqlConn))
                    {
                        sqlComm.CommandTimeout = sqlConn.ConnectionTimeout;
                        sqlComm.CommandType = CommandType.Text;
                        sqlComm.Parameters.AddRange(CreateParameters(eArrSource.PK));

                        if (myConfigure.InDebug) Tracer.Add(sqlComm, "Load");
                        // Cleared before execution, so a missing row or a failed query leaves DB
                        // fields null and IsRow false instead of the previous record's data.
                        Clear();
                        try
                        {
                            using (SqlDataReader dataReader = sqlComm.ExecuteReader())
                            {
                                if (dataReader.Read())
                                {
                                    IsRow = true;
                                    foreach (dtVS_FormFields f in myConfigure.Fields)
                                    {
                                        if (f.IsDBField)
                                        {
                                            f.Value = dataReader[f.F_FieldName];
                                            f.ValueOrg = dataReader[f.F_FieldName];
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            Error.Add(err, "Load");
                        }
                    }
                    sqlConn.Close();
                }
            }
        }
        /// <summary>
        /// Fills Dataset table 'List' when the form shows a grid. It copies grid query-string
        /// values into controls and QuickParam values into grid columns, then splices DataSpy,
        /// quick filter, LinkWhere and filter-group conditions, in that order, into both the list
        /// and the count text, and finally adds the paging parameters. Failures of the fill and
        /// count are logged to Error rather than thrown.
        /// </summary>
        public void LoadGridTable()
        {
            if (myConfigure.Form == null) return;

            foreach (Configure.sQueryStringField f in myConfigure.QueryStringGrids)
            {
                foreach (dtVS_FormFields r in myConfigure.Controls)
                {
                    if (r.F_FieldID == f.OFieldName)
                    {
                        r.Value = f.Value;
                        break;
                    }
                }
            }

            foreach (DictionaryEntry f in myConfigure.QuickParam)
            {
                foreach (dtVS_FormFields r in myConfigure.GridColumns)
                {
                    if (r.F_FieldName == f.Key.ToString())
                    {
                        r.Value = f.Value;
                    }
                }
            }


            if (myConfigure.Form.F_ShowGrid)
            {
                // Any 'List' table left by an earlier load is removed before refilling under the
                // same name.
                DataTable grid = Dataset.Tables["List"];
                if (grid != null) Dataset.Tables.Remove("List");
                if (SQLSelectGrid != string.Empty)
                {
                    // Grid columns bind only current values (orgfields false); later parameters
                    // are appended to this array as conditions are added.
                    SqlParameter[] ppGrid = CreateParameters(eArrSource.GridColumns, false);
                    // Conditions are spliced into these local copies, so the stored SQLSelectGrid
                    // and SQLSelectGridCount keep their ':' markers for the next load.
                    string selectgrid = SQLSelectGrid;
                    string selectgridC = SQLSelectGridCount;
                    if (DataspyKey != string.Empty)
                    {
                        dtVS_DataSpy ds = dtVS_DataSpy.DB_GetByID(DataspyKey);
                        if (ds != null && ds.F_OutputWhere != string.Empty)
                        {
                            Regex reg = ConditionPlace;
                            selectgrid = reg.Replace(selectgrid, " AND " + ds.F_OutputWhere);
                            selectgridC = reg.Replace(selectgridC, " AND " + ds.F_OutputWhere);
                        }
                    }
                    // FieldName must equal a field's F_FieldID, since getField's result is
                    // dereferenced without a check. For date controls (DTX) the test is
                    // DateDiff(day, column, @platz): =0 means the same day, >=0 on or before the
                    // given date, >0 strictly before, <=0 on or after.
                    if (CurrentFilter.FieldName != string.Empty)
                    {
                        string f = string.Empty;
                        string v = string.Empty;

                        SqlParameter t = null;
                        t = new SqlParameter();
                        t.ParameterName = "@platz";
                        // For other controls: 0 equals, 1 value+'%' (starts with), 2
                        // '%'+value+'%', 3 greater than, 4 '%'+value (ends with), 5 contains with
                        // the wildcards added in SQL, 6 starts with with the wildcard added in
                        // SQL. Example: Type 2, field Name, value 'ab' gives 'Name LIKE @platz'
                        // with @platz = '%ab%'.
                        switch (CurrentFilter.Type)
                        {
                            case 0:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " = @platz";
                                    v = CurrentFilter.FieldValue;
                                }
                                break;
                            case 1:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)>=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " LIKE @platz";
                                    v = CurrentFilter.FieldValue + "%";
                                }
                                break;
                            case 2:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)>=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " LIKE @platz";
                                    v = "%" + CurrentFilter.FieldValue + "%";
                                }
                                break;
                            case 3:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)>0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " > @platz";
                                    v = CurrentFilter.FieldValue;
                                }
                                break;
                            case 4:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)>=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " LIKE @platz";
                                    v = "%" + CurrentFilter.FieldValue;
                                }
                                break;
                            case 5:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)>=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " LIKE '%' + @platz + '%'";
                                    v = CurrentFilter.FieldValue;
                                }
                                break;
                            case 6:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)<=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " LIKE @platz + '%'";
                                    v = CurrentFilter.FieldValue;
                                }
                                break;
                            default:
                                f = string.Empty;
                                break;
                        }
                        // @platz is bound even when Type chose no condition.
                        t.Value = v;
                        if (f != string.Empty)
                        {
                            Regex reg = ConditionPlace;
                            selectgrid = reg.Replace(selectgrid, " AND " + f);
                            selectgridC = reg.Replace(selectgridC, " AND " + f);
                        }
                        Array.Resize(ref ppGrid, ppGrid.Length == 0 ? 1 : ppGrid.Length + 1);
                        ppGrid[ppGrid.Length - 1] = t;
                    }
                    if (LinkWhere != string.Empty)
                    {
                        Regex reg = ConditionPlace;
                        selectgrid = reg.Replace(selectgrid, " AND " + LinkWhere);
                        selectgridC = reg.Replace(selectgridC, " AND " + LinkWhere);
                    }
                    // Each filter with a value contributes its F_FieldName as a format string
                    // whose {0} becomes '@' plus its F_FieldID, e.g. 'Price > {0}' with ID P gives
                    // ' Price > @P'. Pieces are joined by spaces only, so each one after the first
                    // has to carry its own AND or OR; an empty result becomes ' 1=1'.
                    if (myConfigure.Filters.Length > 0)
                    {
                        string ff = string.Empty;
                        for (int i = 0; i < myConfigure.Filters.Length; i++)
                        {
                            if (myConfigure.Filters[i].F_FieldName.Length > 0 && myConfigure.Filters[i].Value!=null)
                                ff += " " + string.Format(myConfigure.Filters[i].F_FieldName, "@" + myConfigure.Filters[i].F_FieldID);
                        }
                        if (ff == string.Empty) ff = " 1=1";
                        // This pattern has no 'WHERE 1=1' alternative, so the filter group lands
                        // only on ':' markers still present; markers already consumed by
                        // F_AddWhere or the replacements above no longer match.
                        Regex reg = new Regex(@"[:][^ \,\;]*[ \,\;]*");
                        selectgrid = reg.Replace(selectgrid, " AND ("+ff+")");
                        selectgridC = reg.Replace(selectgridC, " AND ("+ff+")");
                    }
                    SqlParameter Last_RowNo = null;
                    if (Bramero.Base.Configuration.Configure.AllowSQLPaging && myConfigure.Form.F_AllowPagging)
                    {
                        string OrderBy = string.Empty;
                        int startrow = 0;
                        int endrow = 0;
                        // A page size of 0 counts as 50; CurrentPage 2 with size 20 gives startrow
                        // 40 and endrow 60, i.e. rows 41 to 60.
                        startrow = CurrentPage * (myConfigure.Form.F_PageSize == 0 ? 50 : myConfigure.Form.F_PageSize);
                        endrow = (CurrentPage + 1) * (myConfigure.Form.F_PageSize == 0 ? 50 : myConfigure.Form.F_PageSize);
                        // this.OrderBy is the field, hidden by the local OrderBy declared above.
                        // The sort falls back from the validated request, plus ' DESC' when
                        // descending, to F_CustOrder, then to PKLists 'A;B;' turned into 'A,B',
                        // then to the first field's name.
                        string sortBy = CheckedOrderBy(this.OrderBy);
                        OrderBy = sortBy == string.Empty ? (myConfigure.Form.F_CustOrder.Length > 0 ? myConfigure.Form.F_CustOrder : (PKLists.Length > 0 ? PKLists.Substring(0, PKLists.Length - 1).Replace(';', ',') : myConfigure.Fields[0].F_FieldName)) : sortBy + (OrderByDirection == SortDirection.Descending ? " DESC" : string.Empty);
                        // string.Format fills {0} with the sort; the row bounds passed as {1} and
                        // {2} appear only where the text has such placeholders, and they are bound
                        // as parameters too.
                        if (selectgrid.IndexOf("{0}") > 0)
                            selectgrid = string.Format(selectgrid, OrderBy, startrow, endrow);
                        else
                            selectgrid = string.Format(selectgrid, OrderBy);
                        AddToParameter(ref ppGrid, new SqlParameter("@iRowBegining", startrow));
                        AddToParameter(ref ppGrid, new SqlParameter("@iRowEnd", endrow));
                        // @Output_RecordCount is InputOutput so the query can report the total
                        // itself; when it comes back null or DBNull the count query runs instead.
                        Last_RowNo = new SqlParameter();
                        Last_RowNo.ParameterName = "@Output_RecordCount";
                        Last_RowNo.Direction = ParameterDirection.InputOutput;
                        Last_RowNo.DbType = DbType.Int64;
                        AddToParameter(ref ppGrid, Last_RowNo);
                    }


                    if (myConfigure.InDebug) Tracer.Add(ppGrid, selectgrid, "LoadGrid");
                    try
                    {
                        SqlHelper.FillDataset(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, selectgrid, Dataset, new string[] { "List" }, ppGrid);
                        // TotalRows is refreshed only under paging; otherwise it keeps its earlier
                        // value.
                        if (Bramero.Base.Configuration.Configure.AllowSQLPaging && myConfigure.Form.F_AllowPagging)
                        {
                            if (myConfigure.InDebug) Tracer.Add(ppGrid, selectgridC, "LoadGridCount");
                            if (Last_RowNo != null && Last_RowNo.Value != DBNull.Value && Last_RowNo.Value != null)
                                TotalRows = int.Parse(Last_RowNo.Value.ToString());
                            else
                                TotalRows = int.Parse(SqlHelper.ExecuteScalar(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, selectgridC, ppGrid).ToString());
                        }
                    }
                    catch (Exception err)
                    {
                        Error.Add(err, "LoadGrid");
                    }
                }
            }
        }
        /// <summary>
        /// Same flow as LoadGridTable, but fills table 'TREE' from SQLSelectTree when F_ShowTree is
        /// set. It binds no field parameters, applies no filter group and runs no count query.
        /// </summary>
        public void LoadTreeTable()
        {
            if (myConfigure.Form == null) return;

            foreach (Configure.sQueryStringField f in myConfigure.QueryStringGrids)
            {
                foreach (dtVS_FormFields r in myConfigure.Controls)
                {
                    if (r.F_FieldID == f.OFieldName)
                    {
                        r.Value = f.Value;
                        break;
                    }
                }
            }
            foreach (DictionaryEntry f in myConfigure.QuickParam)
            {
                foreach (dtVS_FormFields r in myConfigure.GridColumns)
                {
                    if (r.F_FieldName == f.Key.ToString())
                    {
                        r.Value = f.Value;
                    }
                }
            }

            if (myConfigure.Form.F_ShowTree)
            {
                DataTable gridtree = Dataset.Tables["TREE"];
                if (gridtree != null)
                    Dataset.Tables.Remove("TREE");

                if (SQLSelectTree != string.Empty)
                {

                    // eArrSource.None gives no field parameters, so the tree text can refer only
                    // to system, query-string, registered, filter, @platz and paging parameters.
                    SqlParameter[] ppGrid = CreateParameters(eArrSource.None);
                    string selectgrid = SQLSelectTree;
                    if (DataspyKey != string.Empty)
                    {
                        dtVS_DataSpy ds = dtVS_DataSpy.DB_GetByID(DataspyKey);
                        if (ds != null && ds.F_OutputWhere != string.Empty)
                        {
                            Regex reg = ConditionPlace;
                            selectgrid = reg.Replace(selectgrid, " AND " + ds.F_OutputWhere);
                        }
                    }
                    if (CurrentFilter.FieldName != string.Empty)
                    {
                        string f = string.Empty;
                        string v = string.Empty;

                        SqlParameter t = null;
                        t = new SqlParameter();
                        t.ParameterName = "@platz";
                        switch (CurrentFilter.Type)
                        {
                            case 0:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " = @platz";
                                    v = CurrentFilter.FieldValue;
                                }
                                break;
                            case 1:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)>=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " LIKE @platz";
                                    v = CurrentFilter.FieldValue + "%";
                                }
                                break;
                            case 2:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)>=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " LIKE @platz";
                                    v = "%" + CurrentFilter.FieldValue + "%";
                                }
                                break;
                            case 3:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)>0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " > @platz";
                                    v = CurrentFilter.FieldValue;
                                }
                                break;
                            case 4:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)>=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " LIKE @platz";
                                    v = "%" + CurrentFilter.FieldValue;
                                }
                                break;
                            case 5:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)>=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " LIKE '%' + @platz + '%'";
                                    v = CurrentFilter.FieldValue;
                                }
                                break;
                            case 6:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)<=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " LIKE @platz + '%'";
                                    v = CurrentFilter.FieldValue;
                                }
                                break;
                            default:
                                f = string.Empty;
                                break;
                        }
                        t.Value = v;
                        if (f != string.Empty)
                        {
                            Regex reg = ConditionPlace;
                            selectgrid = reg.Replace(selectgrid, " AND " + f);
                        }
                        AddToParameter(ref ppGrid, t);
                    }
                    if (LinkWhere != string.Empty)
                    {
                        Regex reg = ConditionPlace;
                        selectgrid = reg.Replace(selectgrid, " AND " + LinkWhere);
                    }

                    if ((Bramero.Base.Configuration.Configure.AllowSQLPaging && myConfigure.Form.F_AllowPagging))
                    {
                        string sortBy = CheckedOrderBy(OrderBy);
                        // F_PageSize is used without the 50 default, so a size of 0 gives bounds 0
                        // and 0 and an empty RowNumber range. With no accepted sort, PKLists must
                        // be non-empty, or Substring receives a length of -1.
                        selectgrid = string.Format(selectgrid, sortBy == string.Empty ? PKLists.Substring(0, PKLists.Length - 1).Replace(';', ',') : sortBy, CurrentPage * myConfigure.Form.F_PageSize, (CurrentPage + 1) * myConfigure.Form.F_PageSize);
                        AddToParameter(ref ppGrid, new SqlParameter("@iRowBegining", CurrentPage * myConfigure.Form.F_PageSize));
                        AddToParameter(ref ppGrid, new SqlParameter("@iRowEnd", (CurrentPage + 1) * myConfigure.Form.F_PageSize));
                    }


                    if (myConfigure.InDebug) Tracer.Add(ppGrid, selectgrid, "LoadTree");
                    try
                    {
                        SqlHelper.FillDataset(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, selectgrid, Dataset, new string[] { "TREE" }, ppGrid);
                    }
                    catch (Exception err)
                    {
                        Error.Add(err, "LoadTree");
                    }
                }
            }
        }
        /// <summary>
        /// Same flow as LoadTreeTable, but fills table 'TLine' from SQLSelectGrid when F_ShowTLine
        /// is set; the paging and sort rules are LoadTreeTable's.
        /// </summary>
        public void LoadTLTable()
        {
            if (myConfigure.Form == null) return;

            foreach (Configure.sQueryStringField f in myConfigure.QueryStringGrids)
            {
                foreach (dtVS_FormFields r in myConfigure.Controls)
                {
                    if (r.F_FieldID == f.OFieldName)
                    {
                        r.Value = f.Value;
                        break;
                    }
                }
            }
            foreach (DictionaryEntry f in myConfigure.QuickParam)
            {
                foreach (dtVS_FormFields r in myConfigure.GridColumns)
                {
                    if (r.F_FieldName == f.Key.ToString())
                    {
                        r.Value = f.Value;
                    }
                }
            }


            if (myConfigure.Form.F_ShowTLine)
            {
                DataTable tl = Dataset.Tables["TLine"];
                if (tl != null)
                    Dataset.Tables.Remove("TLine");

                if (SQLSelectGrid != string.Empty)
                {

                    // Binds current grid-column values only; unlike LoadGridTable there is no
                    // count query and no filter group.
                    SqlParameter[] ppGrid = CreateParameters(eArrSource.GridColumns, false);
                    string selectgrid = SQLSelectGrid;
                    if (DataspyKey != string.Empty)
                    {
                        dtVS_DataSpy ds = dtVS_DataSpy.DB_GetByID(DataspyKey);
                        if (ds != null && ds.F_OutputWhere != string.Empty)
                        {
                            Regex reg = ConditionPlace;
                            selectgrid = reg.Replace(selectgrid, " AND " + ds.F_OutputWhere);
                        }
                    }
                    if (CurrentFilter.FieldName != string.Empty)
                    {
                        string f = string.Empty;
                        string v = string.Empty;

                        SqlParameter t = null;
                        t = new SqlParameter();
                        t.ParameterName = "@platz";
                        switch (CurrentFilter.Type)
                        {
                            case 0:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " = @platz";
                                    v = CurrentFilter.FieldValue;
                                }
                                break;
                            case 1:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)>=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " LIKE @platz";
                                    v = CurrentFilter.FieldValue + "%";
                                }
                                break;
                            case 2:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)>=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " LIKE @platz";
                                    v = "%" + CurrentFilter.FieldValue + "%";
                                }
                                break;
                            case 3:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)>0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " > @platz";
                                    v = CurrentFilter.FieldValue;
                                }
                                break;
                            case 4:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)>=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " LIKE @platz";
                                    v = "%" + CurrentFilter.FieldValue;
                                }
                                break;
                            case 5:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)>=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " LIKE '%' + @platz + '%'";
                                    v = CurrentFilter.FieldValue;
                                }
                                break;
                            case 6:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    f = "DateDiff(day, " + CurrentFilter.FieldName + ", @platz)<=0";
                                    v = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    f = CurrentFilter.FieldName + " LIKE @platz + '%'";
                                    v = CurrentFilter.FieldValue;
                                }
                                break;
                            default:
                                f = string.Empty;
                                break;
                        }
                        t.Value = v;
                        if (f != string.Empty)
                        {
                            Regex reg = ConditionPlace;
                            selectgrid = reg.Replace(selectgrid, " AND " + f);
                        }
                        AddToParameter(ref ppGrid, t);
                    }
                    if (LinkWhere != string.Empty)
                    {
                        Regex reg = ConditionPlace;
                        selectgrid = reg.Replace(selectgrid, " AND " + LinkWhere);
                    }

                    if ((Bramero.Base.Configuration.Configure.AllowSQLPaging && myConfigure.Form.F_AllowPagging))
                    {
                        string sortBy = CheckedOrderBy(OrderBy);
                        selectgrid = string.Format(selectgrid, sortBy == string.Empty ? PKLists.Substring(0, PKLists.Length - 1).Replace(';', ',') : sortBy, CurrentPage * myConfigure.Form.F_PageSize, (CurrentPage + 1) * myConfigure.Form.F_PageSize);
                        AddToParameter(ref ppGrid, new SqlParameter("@iRowBegining", CurrentPage * myConfigure.Form.F_PageSize));
                        AddToParameter(ref ppGrid, new SqlParameter("@iRowEnd", (CurrentPage + 1) * myConfigure.Form.F_PageSize));
                    }


                    if (myConfigure.InDebug) Tracer.Add(ppGrid, selectgrid, "LoadTimeline");
                    try
                    {
                        SqlHelper.FillDataset(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, selectgrid, Dataset, new string[] { "TLine" }, ppGrid);
                    }
                    catch (Exception err)
                    {
                        Error.Add(err, "LoadTimeline");
                    }
                }
            }
        }

        /// <summary>
        /// Writes the current record with SQLUpdate, then reads output parameters back and, when
        /// Error.IsError is false, calls UpdateMaster and RegisterVariable on obj and reloads the
        /// record. Returns false only when this command throws; with an empty SQLUpdate the write
        /// is skipped but the follow-up calls and reload still run.
        /// </summary>
        public bool Save(ISimple obj)
        {
            bool succ = true;
            if (SQLUpdate != string.Empty)
            {
                using (SqlConnection sqlConn = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    sqlConn.Open();
                    LocalHelper.UpdateSPID(sqlConn, UserID);
                    // Stamped before the parameters are created, so the update-user field goes out
                    // with this UserID.
                    if (myConfigure.SYS_UpdUser != null)
                        myConfigure.SYS_UpdUser.Value = UserID;

                    using (SqlCommand sqlComm = new SqlCommand(SQLUpdate, sqlConn))
                    {
                        sqlComm.CommandTimeout = sqlConn.ConnectionTimeout;
                        sqlComm.CommandType = CommandType.Text;

                        // Current and original values are both bound, plus system, query-string,
                        // registered and filter parameters, so the command text can refer to any
                        // of them.
                        SqlParameter[] pp = CreateParameters(eArrSource.Fields, true, true, true, true, true);
                        sqlComm.Parameters.AddRange(pp);

                        if (myConfigure.InDebug) Tracer.Add(sqlComm, "Save");
                        try
                        {
                            sqlComm.ExecuteNonQuery();
                            // Load, run at the end, copies QueryStringFields into controls;
                            // refreshing those entries from the saved controls makes that step
                            // reapply the saved values rather than the link's original ones.
                            if (myConfigure.Form.F_NoOverrideDefaulByLink)
                            {
                                for (int i = 0; i < myConfigure.QueryStringFields.Length; i++)
                                {
                                    Configure.sQueryStringField f = myConfigure.QueryStringFields[i];
                                    foreach (dtVS_FormFields fField in myConfigure.Controls)
                                    {
                                        if (fField.F_FieldID == f.OFieldName)
                                        {
                                            myConfigure.QueryStringFields[i].Value = fField.Value != null ? fField.Value.ToString() : null;
                                            break;
                                        }
                                    }
                                }
                            }

                            // Copies InputOutput values back into F_Is2Dir fields; a key produced
                            // by the command this way is in the PK fields when Load re-reads the
                            // row.
                            ReadParameters(pp);
                        }
                        catch (Exception err)
                        {
                            Error.Add(err, "Save");
                            succ = false;
                        }
                    }
                    sqlConn.Close();
                }
            }

            if (!Error.IsError)
            {
                if (obj != null)
                {
                    obj.UpdateMaster();
                    obj.RegisterVariable();
                }
                // Reload comes after UpdateMaster and RegisterVariable, so the record kept
                // afterwards is the one re-read from the database.
                Load();
            }
            return succ;
        }

        /// <summary>
        /// Runs SQLDelete with every field's current and original value, then reloads through Load
        /// when Error.IsError is false; when the row is gone, Load finds nothing and leaves IsRow
        /// false with DB fields cleared.
        /// </summary>
        public void Delete()
        {
            if (SQLDelete != string.Empty)
            {
                using (SqlConnection sqlConn = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    sqlConn.Open();
                    LocalHelper.UpdateSPID(sqlConn, UserID);
                    using (SqlCommand sqlComm = new SqlCommand(SQLDelete, sqlConn))
                    {
                        sqlComm.CommandTimeout = sqlConn.ConnectionTimeout;
                        sqlComm.CommandType = CommandType.Text;
                        sqlComm.Parameters.AddRange(CreateParameters(eArrSource.Fields));

                        if (myConfigure.InDebug) Tracer.Add(sqlComm, "Delete");
                        try
                        {
                            sqlComm.ExecuteNonQuery();
                        }
                        catch (Exception err)
                        {
                            Error.Add(err, "Delete");
                        }
                    }
                    sqlConn.Close();
                }
            }
            if (!Error.IsError)
            {
                Load();
            }
        }


        /// <summary>
        /// Returns null while no row is loaded; otherwise FieldID must match a field's F_FieldID,
        /// since getField's null result is not checked.
        /// </summary>
        public object getValue(string FieldID)
        {
            if (!IsRow) return null;
            dtVS_FormFields f = getField(FieldID);
            return f.Value;
        }
        /// <summary>
        /// Sets the value whether or not a row is loaded; an unknown FieldID throws because
        /// getField returns null.
        /// </summary>
        public void setValue(string FieldID, object value)
        {
            getField(FieldID).Value = value;
        }

        /// <summary>
        /// Load matches QuickParam keys against PK F_FieldName and the grid loaders against
        /// grid-column F_FieldName, so the key must be a field name for the value to be used.
        /// </summary>
        public void setQuickParamValue(string FieldID, object value)
        {
            myConfigure.QuickParam[FieldID]= value;
        }

        /// <summary>
        /// Linear, case-sensitive search by F_FieldID returning the first match, or null when none
        /// matches or Fields is null.
        /// </summary>
        public dtVS_FormFields getField(string FieldID)
        {
            if (myConfigure.Fields != null)
            {
                foreach (dtVS_FormFields f in myConfigure.Fields)
                {
                    if (f.F_FieldID == FieldID)
                    {
                        return f;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first field with this row number in this panel group, or null.
        /// </summary>
        public dtVS_FormFields getFieldByNoRow(int NoRow, string PanelGroup)
        {
            if (myConfigure.Fields != null)
            {
                foreach (dtVS_FormFields f in myConfigure.Fields)
                {
                    if (f.F_NoRow == NoRow && f.F_PanelGroup == PanelGroup)
                    {
                        return f;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Resolves a prefixed variable key: registered variables are tried as varObject2 plus
        /// OFieldName, then query-string variables as varQueryString plus QFieldName, the same
        /// names CreateParameters gives their SQL parameters. With no match it returns a default
        /// struct, so callers cannot test for absence with null.
        /// </summary>
        public Configure.sQueryStringField getOtherField(string FieldKey)
        {
            foreach (Configure.sQueryStringField f in myConfigure.RegisteredVariable)
            {
                if (AppConstans.varObject2 + f.OFieldName == FieldKey)
                {
                    return f;
                }
            }
            foreach (Configure.sQueryStringField f in myConfigure.QueryStringVariable)
            {
                if (AppConstans.varQueryString + f.QFieldName == FieldKey)
                {
                    return f;
                }
            }
            return new Configure.sQueryStringField();
        }

        /// <summary>
        /// Case-insensitive match on F_FieldName, unlike getField's exact F_FieldID match; Fields
        /// must not be null here.
        /// </summary>
        public dtVS_FormFields getField2(string FieldName)
        {
            foreach (dtVS_FormFields f in myConfigure.Fields)
            {
                if (f.F_FieldName.ToLower() == FieldName.ToLower())
                {
                    return f;
                }
            }
            return null;
        }

        public SqlParameter[] CreateParameters(eArrSource sourefield, bool orgfields, bool unbound, bool registervariable, bool qsvariable, bool systemvariable)
        {
            SqlParameter[] retvalue = new SqlParameter[] { };
            dtVS_FormFields[] sourceArr;
            switch (sourefield)
            {
                case eArrSource.Fields:
                    sourceArr = myConfigure.Fields;
                    break;
                case eArrSource.Buttons:
                    sourceArr = myConfigure.Buttons;
                    break;
                case eArrSource.Controls:
                    sourceArr = myConfigure.Controls;
                    break;
                case eArrSource.ToLoad:
                    sourceArr = myConfigure.ToLoad;
                    break;
                case eArrSource.ToRead:
                    sourceArr = myConfigure.ToRead;
                    break;
                case eArrSource.ToSave:
                    sourceArr = myConfigure.ToSave;
                    break;
                case eArrSource.ToWrite:
                    sourceArr = myConfigure.ToWrite;
                    break;
                case eArrSource.GridColumns:
                    sourceArr = myConfigure.GridColumns;
                    break;
                case eArrSource.PK:
                    sourceArr = myConfigure.PK;
                    break;
                default:
                    sourceArr = new dtVS_FormFields[] { };
                    break;
            }
            for (int i = 0; i < sourceArr.Length; i++)
            {
                if (sourceArr[i].IsDBField)
                {
                    AddToParameter(ref retvalue, CreateParameter(sourceArr[i], AppConstans.eParamType.Field));
                    if (orgfields) AddToParameter(ref retvalue, CreateParameter(sourceArr[i], AppConstans.eParamType.FieldOrg));
                }
                else if (unbound)
                {
                    if (sourceArr[i].F_ControlType.Substring(0, 1) != "P") { };
                }
            }


            if (systemvariable)
            {
                AddToParameter(ref retvalue, new SqlParameter("@systemUserID", UserID));
                AddToParameter(ref retvalue, new SqlParameter("@systemGroupID", GroupID));
                AddToParameter(ref retvalue, new SqlParameter("@systemLangID", myConfigure.LangID));
            }
            if (qsvariable)
            {
                foreach (Configure.sQueryStringField f in myConfigure.QueryStringVariable)
                {
                    AddToParameter(ref retvalue, new SqlParameter(AppConstans.varQueryString + f.QFieldName, f.Value));
                }
            }
            if (registervariable)
            {
                foreach (Configure.sQueryStringField f in myConfigure.RegisteredVariable)
                {
                    AddToParameter(ref retvalue, new SqlParameter(AppConstans.varObject2 + f.OFieldName, f.Value));
                }
            }

            foreach (dtVS_FormFields f in myConfigure.Filters)
            {
                if (f.F_FieldName.Length > 0)
                    AddToParameter(ref retvalue, CreateParameter(f, AppConstans.eParamType.Filter));
            }
            return retvalue;
        }

        /// <summary>
        /// Keeps every optional group on while letting the caller drop original values, as the grid
        /// and timeline loaders do.
        /// </summary>
        public SqlParameter[] CreateParameters(eArrSource sourefield, bool orgfields)
        {
            return CreateParameters(sourefield, orgfields, true, true, true, true);
        }
        /// <summary>
        /// Turns everything on, original values included.
        /// </summary>
        public SqlParameter[] CreateParameters(eArrSource sourefield)
        {
            return CreateParameters(sourefield, true, true, true, true, true);
        }

        /// <summary>
        /// Grows the array by one slot and appends, copying it on each call; null parameters are
        /// ignored, so CreateParameter's result can be passed straight in.
        /// </summary>
        public static void AddToParameter(ref SqlParameter[] pp, SqlParameter p)
        {
            if (p != null)
            {
                Array.Resize(ref pp, pp.Length == 0 ? 1 : pp.Length + 1);
                pp[pp.Length - 1] = p;
            }
        }

        /// <summary>
        /// Names the parameter through AppConstans.GetVarPrefix and takes ValueOrg for FieldOrg,
        /// otherwise Value, mapping null to DBNull.Value because ADO.NET does not send a parameter
        /// whose Value is null. When F_DataTypeSQL_ is set, DbTypeParser applies that SQL type and
        /// F_Is2Dir fields become InputOutput; without a type string the parameter keeps
        /// SqlParameter's default Input direction even for F_Is2Dir fields.
        /// </summary>
        public static SqlParameter CreateParameter(dtVS_FormFields f, AppConstans.eParamType t)
        {
            SqlParameter retvalue = null;
            if (f.F_FieldName != string.Empty)
            {
                retvalue = new SqlParameter();
                retvalue.ParameterName = AppConstans.GetVarPrefix(t, f);

                if (t == AppConstans.eParamType.FieldOrg)
                    retvalue.Value = f.ValueOrg == null ? DBNull.Value : f.ValueOrg;
                else
                    retvalue.Value = f.Value == null ? DBNull.Value : f.Value;

                if (f.F_DataTypeSQL_ != null && f.F_DataTypeSQL_.Length > 0)
                {
                    DbTypeParser dp = new DbTypeParser(f.F_DataTypeSQL_);
                    dp.SetParemeter(ref retvalue);
                    dp = null;
                    if (f.F_Is2Dir)
                        retvalue.Direction = ParameterDirection.InputOutput;
                    else
                        retvalue.Direction = ParameterDirection.Input;
                }
            }
            return retvalue;
        }

        /// <summary>
        /// The name is the register-variable prefix alone, with no field name appended.
        /// </summary>
        public static SqlParameter CreateParameter(Configure.sQueryStringField RegisterField)
        {
            SqlParameter pp = new SqlParameter(AppConstans.GetVarPrefix(AppConstans.eParamType.RegisterVar), RegisterField.Value);
            pp.Value = RegisterField.Value;
            return pp;
        }



        /// <summary>
        /// The name is the prefix for dataType followed by fieldName; the value is passed as given.
        /// </summary>
        public static SqlParameter CreateParameter(string fieldName, Type type, AppConstans.eParamType dataType, object value)
        {
            SqlParameter pp = new SqlParameter(AppConstans.GetVarPrefix(dataType) + fieldName, value);
            return pp;
        }


        /// <summary>
        /// For each DB-bound F_Is2Dir field, copies the Value of any parameter named '@' plus its
        /// F_FieldName; other names are ignored, so the round trip works only when GetVarPrefix
        /// produces that name.
        /// </summary>
        public void ReadParameters(SqlParameter[] pp)
        {
            foreach (dtVS_FormFields f in myConfigure.Fields)
            {
                if (f.F_Is2Dir && f.IsDBField)
                {
                    foreach (SqlParameter p in pp)
                    {
                        if (p.ParameterName == "@" + f.F_FieldName)
                        {
                            f.Value = p.Value;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Accepts a sort only when every comma-separated part is a configured column name,
        /// optionally in brackets, followed by nothing or by ASC or DESC in any case; anything else
        /// returns empty so the caller's fallback applies. 'Name DESC, [Id]' passes when Name and
        /// Id are configured; 'Name DESC NULLS' fails on word count and 'Name,' on its empty part.
        /// An accepted string is returned unchanged.
        /// </summary>
        private string CheckedOrderBy(string orderBy)
        {
            if (orderBy == null || orderBy.Trim() == string.Empty) return string.Empty;
            foreach (string part in orderBy.Split(','))
            {
                string[] words = part.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words.Length > 2) return string.Empty;
                if (words.Length == 2 && string.Compare(words[1], "ASC", true) != 0 && string.Compare(words[1], "DESC", true) != 0) return string.Empty;
                if (!IsConfiguredColumn(words[0].Trim('[', ']'))) return string.Empty;
            }
            return orderBy;
        }

        /// <summary>
        /// Case-insensitive search of Fields, then GridColumns, skipping a null array or a null
        /// F_FieldName.
        /// </summary>
        private bool IsConfiguredColumn(string name)
        {
            foreach (dtVS_FormFields[] arr in new dtVS_FormFields[][] { myConfigure.Fields, myConfigure.GridColumns })
            {
                if (arr == null) continue;
                foreach (dtVS_FormFields f in arr)
                {
                    if (f.F_FieldName != null && string.Compare(f.F_FieldName, name, true) == 0) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// TXT maps to varchar(250), DTX to datetime, NTX to float, and every other control type to
        /// varchar(250).
        /// </summary>
        public string getSqlType(Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType ControlType)
        {
            switch (ControlType)
            {
                case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.TXT:
                    return "varchar(250)";
                case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.DTX:
                    return "datetime";
                case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.NTX:
                    return "float";
            }
            return "varchar(250)";
        }
        /// <summary>
        /// Renders a value as a SQL literal: null gives NULL, text and dates are quoted with each
        /// single quote doubled ('it's' becomes 'it''s'), numbers get ',' replaced by '.' so '3,5'
        /// becomes 3.5, and other types are quoted like text. DBNull.Value is not null here and
        /// renders as ''.
        /// </summary>
        public string getSqlValue(Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType ControlType, object value)
        {
            if (value == null) return "NULL";
            switch (ControlType)
            {
                case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.TXT:
                    return "'" + value.ToString().Replace("'", "''") + "'";
                case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.DTX:
                    return "'" + value.ToString().Replace("'", "''") + "'";
                case Bramero.Vision.Lib.Data.dtVS_FormFields.eControlType.NTX:
                    return value.ToString().Replace(",", ".");
            }
            return "'" + value.ToString().Replace("'", "''") + "'";
        }
    }
}
