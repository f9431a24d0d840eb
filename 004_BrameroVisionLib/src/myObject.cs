/*
 * Loads, saves and deletes one form record, and fills its grid, tree and timeline lists, on SQL
 * Server, driven by the field metadata in myConfigure. The Configure constructor turns that
 * metadata into SQL text once, and the UserID setter adds the rights queries. The load, save and
 * delete methods run those strings with parameters from CreateParameters, which mostly binds only
 * the variables each text mentions. Results go back into the shared field objects (Value,
 * ValueOrg), into QuickParam and RegisteredVariable, or into named tables of Dataset. Failures are
 * recorded in myError instead of thrown, and Save and Delete call Load afterwards only when
 * myError reports no error.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;
using Bramero.Tools.DataAccess;
using Bramero.Vision.Lib.Data;
using Bramero.Base.BaseClass;
using Bramero.Base.Configuration;
using ScriptNET;

namespace Bramero.Vision.Lib
{
	/// <summary>
	/// Formların temel sınıfıdır.
	/// </summary>
	[Serializable]
	public class myObject
	{
        #region variables

        /// <summary>
        /// Chooses which field array of myConfigure CreateParameters binds from; None, and any
        /// value without a case there, gives an empty array. NONE, VSOBJECT and SAVE are aliases
        /// with the same values as None, Fields and ToSave, so they reach the same switch cases.
        /// </summary>
        public enum eArrSource { Fields, Controls, PK, ToLoad, ToSave, ToRead, ToWrite, Buttons, GridColumns, None, NONE = None, VSOBJECT = Fields, SAVE = ToSave };

        /// <summary>
        /// Backing fields for UserID, GroupID, DepID and SecID. UserID starts empty, and its setter
        /// treats empty as having no user, which clears the rights queries; all four are passed to
        /// the condition scripts and as system-variable SQL parameters.
        /// </summary>
        private string pUserID = String.Empty;
        private string pGroupID = String.Empty;
        private string pDepID = String.Empty;
        private string pSecID = String.Empty;

        private StringBuilder pOperationInfo = new StringBuilder();

        /// <summary>
        /// Query texts built by the Configure constructor. An empty string means the matching
        /// operation is skipped: Load checks SQLSelect, Save checks SQLUpdate, Delete checks
        /// SQLDelete, LoadGridTable and LoadTLTable check SQLSelectGrid, and LoadTreeTable checks
        /// SQLSelectTree.
        /// </summary>
        public string SQLSelect = String.Empty;
        public string SQLSelectGrid = String.Empty;
        public string SQLSelectGridCount = String.Empty;
        public string SQLSelectTree = String.Empty;
        public string SQLUpdate = String.Empty;
        public string SQLDelete = String.Empty;
        public string SQLGetDefaults = String.Empty;
        public string SQLGetFilterDefaults = String.Empty;
        public string SQLGetFieldRight = String.Empty;
        public string SQLGetButtonRight = String.Empty;
        public string SQLGetTabRight = String.Empty;
        /// <summary>
        /// Timestamp check, built only when the form has a SYS_TStamp field. It selects a bit that
        /// is 1 when the stored stamp equals the stamp parameter for the current key; Save runs it
        /// before the upsert and does not write when it is 0.
        /// </summary>
        public string SQLTStamp = string.Empty;


        /// <summary>
        /// Tab group whose rights InitializeTabRights queries. The UserID setter passes the current
        /// value, so it needs to be set before UserID, or InitializeTabRights called afterwards,
        /// for SQLGetTabRight to be filled.
        /// </summary>
        public string TabGroup = String.Empty;

        /// <summary>
        /// Selected keys use the same layout as CurrentKey: each key value followed by
        /// AppConstans.PKLISTSEPERATOR.
        /// </summary>
        private string pCurrentSelectedKey = String.Empty;
        private string pCurrentTreeSelectedKey = String.Empty;

        public string PrevKey = string.Empty;
        public string NextKey = string.Empty;
        private int pCurrentSelectedIndex = -1;

        /// <summary>
        /// Built in the constructor with a separator after every key field, so it ends with a
        /// trailing separator; the order-by fallbacks strip that last character before turning
        /// separators into commas, and SetSelectedKey maps key parts to names by their position in
        /// this list.
        /// </summary>
        public string PKLists = String.Empty;                     //PK alanlarının String halini verir .: alankodu1;alankodu2;
        /// <summary>
        /// Commands and parameter sets are added to the tracer only when myConfigure.InDebug is
        /// set.
        /// </summary>
        public myTracer Tracer = new myTracer();

        public Configure myConfigure;
        /// <summary>
        /// Collects exceptions and messages from the database methods, none of which rethrow. Save
        /// and Delete read myError.IsError to decide whether to reload the record.
        /// </summary>
        public myError myError;

        /// <summary>
        /// True only after Load read a row; Clear and ClearFilter reset it. getValue returns null
        /// while it is false, so values set by LoadDefaults are not visible through getValue.
        /// </summary>
        public bool IsRow;

        /// <summary>
        /// Makes LoadDefaultsFilter run its query at most once per instance; it is set before the
        /// query runs, so a failed query is not tried again.
        /// </summary>
        public bool IsLoadFilterDef;

        //QUICKFİLTER
        public string[] CurremtQuickFilter;
        public bool ShowQuickFilter;

        /// <summary>
        /// Holds the list tables under the names AppConstans.STRGRIDTABLE, STRTREETABLE and
        /// STRGRIDTLTABLE; each loader removes its own table before refilling it.
        /// </summary>
        public DataSet Dataset = new DataSet();
        /// <summary>
        /// When non-empty, the grid, tree and timeline loaders fetch the dtVS_DataSpy with this id
        /// and insert its F_OutputWhere condition at the where token; LoadGridTable also sends the
        /// key as the AppConstans.DATASPYPARAM parameter.
        /// </summary>
        public string DataspyKey = string.Empty;
        /// <summary>
        /// Quick filter: FieldName is looked up with getField and also written into the SQL
        /// condition, FieldValue is the text compared, and Type picks one of the cases 0 to 6 in
        /// LoadGridTable and LoadTLTable.
        /// </summary>
        public sFields CurrentFilter = new sFields();
        public SortDirection OrderByDirection;
        /// <summary>
        /// Row count of the last paged grid load, taken from the TOTALROWS output parameter or from
        /// SQLSelectGridCount; MoveNext does not advance RowNum past it.
        /// </summary>
        public int TotalRows;
        /// <summary>
        /// Extra SQL condition inserted at the where token of the list queries. While it is
        /// non-empty LoadGridTable skips the CurrentFilter condition.
        /// </summary>
        public string LinkWhere = String.Empty;
        /// <summary>
        /// Requested sort column. GetOrderBy passes it on only when it names a configured field;
        /// otherwise the default order is used.
        /// </summary>
        public string OrderBy = String.Empty;
        /// <summary>
        /// Row position that MoveNext and MovePrev ask LoadGridTable to fetch alone; -1 means no
        /// position. It is also bound as AppConstans.VROWNO when a query mentions that variable.
        /// </summary>
        public int RowNum = -1;
        /// <summary>
        /// Zero-based page index. With page size N, page P covers RecordIndex values P*N+1 through
        /// (P+1)*N; page 2 of size 20 covers 41 to 60.
        /// </summary>
        public int CurrentPage;

        #endregion

        /// <summary>
        /// With this constructor myConfigure stays null and every SQL string stays empty; only the
        /// error collector is created.
        /// </summary>
        public myObject()
        {
            myError = new myError(this);
        }

        /// <summary>
        /// Builds every SQL text from myConfigure in one pass. The Fields loop collects select,
        /// insert, update and default lists, and the PK loop builds the key condition and PKLists.
        /// These produce the select, upsert, delete and timestamp texts, each of which a form-level
        /// override can extend or replace. A second loop over GridColumns builds the grid and count
        /// texts, optionally wrapped for SQL paging, then the tree text and the optional TRY/CATCH
        /// wrap. When Form is null only the CurrentFilter defaults are set.
        /// </summary>
        public myObject(Configure _Configure)
        {
            myError = new myError(this);

            // Default quick filter: no field and Type 2, which is the '%value%' LIKE case in the
            // grid loaders; F_CurrentFilterCond and F_DefFField override these when a form is
            // present.
            CurrentFilter.FieldName = String.Empty;
            CurrentFilter.Type = 2;
            CurrentFilter.FieldValue = String.Empty;

            myConfigure = _Configure;

            string sPK = String.Empty;               //Tabloda Primary kaydın PK alanı
            // Same text as sPK. sPK is cleared and reused for the grid key conditions further
            // down, so the upsert and timestamp texts read this copy.
            string sPK2 = String.Empty;
            string sParam_Upd = String.Empty;       //Özel Update sorgusu için parametreler
            string sField_Ins = String.Empty;       //Insert sorgusu için alanlar
            string sToUpdate_Upd = String.Empty;    //Insert sorgusu için değerler
            string sField_Upd = String.Empty;       //Update sorgusu için alanlar
            // Plain column list for the outer select of the paged grid text; unlike SQLSelectGrid
            // it leaves out the F_p2 items and the timestamp column.
            string sField_Grid = String.Empty;
            dtVS_FormFields _T1 = null;        //Tablodaki 1.Alan

            if (myConfigure.Form != null)
            {
                CurrentFilter.Type = myConfigure.Form.F_CurrentFilterCond;
                if (myConfigure.Form.F_DefFField != null && myConfigure.Form.F_DefFField != string.Empty)
                {
                    CurrentFilter.FieldName = myConfigure.Form.F_DefFField;
                }

                // Later code compares F_CustOrder with String.Empty and reads its Length, so null
                // is turned into empty here once.
                if (myConfigure.Form.F_CustOrder == null)
                {
                    myConfigure.Form.F_CustOrder = String.Empty;
                }

                // With no controls no SQL is built, so the strings stay empty apart from the
                // TRY/CATCH wrap below, which runs whenever F_TryCatchSQL is set.
                if (myConfigure.Controls.Length > 0)
                {
                    //Veritabanından bilgi Okunacak alanların toplanıp Select ve primary yarantması ve insertte Update sorgularının oluşturulması
                    foreach (dtVS_FormFields col in myConfigure.Fields)
                    {
                        // Only database-bound fields enter the generated record SQL; filter fields
                        // are handled by the IsFilterField branch below.
                        if (col.IsDBField)
                        {
                            // If several fields have F_b1 set, the last one in Fields wins; its
                            // name becomes the variable that receives SCOPE_IDENTITY() in the
                            // generated upsert.
                            if (col.F_b1) { _T1 = col; }

                            // The timestamp column is selected under its __FieldName alias and,
                            // unlike other columns, is not added to sParam_Upd. For F_FieldName X
                            // and __FieldName Y the select gains 'X AS Y '.
                            if (myConfigure.SYS_TStamp != null && myConfigure.SYS_TStamp.F_FieldName == col.__FieldName)
                            {
                                SQLSelect += SQLSelect == String.Empty ? "" : ",";
                                SQLSelect += col.F_FieldName + " AS " + col.__FieldName + " ";
                            }
                            else
                            {
                                // A non-empty F_p1 becomes its own select item placed before the
                                // column. With SQLSelect 'A ', F_p1 'P' and field 'B' the result
                                // is 'A ,P ,B '.
                                if (col.F_p1 != null && col.F_p1.Length > 0)
                                {
                                    SQLSelect = SQLSelect + (SQLSelect == String.Empty ? col.F_p1 + " ," : "," + col.F_p1 + " ,") + col.F_FieldName + " ";
                                }
                                else
                                {
                                    SQLSelect = SQLSelect + (SQLSelect == String.Empty ? "" : ",") + col.F_FieldName + " ";
                                }
                                // Comma list of @-variables such as '@A,@B', used only when
                                // F_SQLUpdate is a full replacement text containing the where
                                // token.
                                sParam_Upd = sParam_Upd + (sParam_Upd == String.Empty ? String.Empty : ",") + "@" + col.F_FieldName;
                            }

                            // The insert column list and the values list grow in step, so position
                            // n of one matches position n of the other. A column for which
                            // SysInsertDate is true gets GETDATE() instead of a variable: fields A
                            // and C, with C an insert-date column, give columns 'A ,C ' and values
                            // '@A,GETDATE()'.
                            if (myConfigure.AllowInsert(col))
                            {
                                sField_Ins = sField_Ins + (sField_Ins == String.Empty ? "" : ",") + col.F_FieldName + " ";
                                if (myConfigure.SysInsertDate(col.F_FieldName))
                                    sToUpdate_Upd += sToUpdate_Upd == String.Empty ? "GETDATE()" : ",GETDATE()";
                                else
                                    sToUpdate_Upd = sToUpdate_Upd + (sToUpdate_Upd == String.Empty ? String.Empty : ",") + "@" + col.F_FieldName;
                            }


                            // Key columns never enter the SET list. Update-date columns get
                            // =GETDATE() and the rest =@name, giving for example
                            // 'B=@B,M=GETDATE()'.
                            if (!col.F_IsPK && myConfigure.AllowUpdate(col))
                            {
                                if (myConfigure.SysUpdateDate(col.F_FieldName))
                                    sField_Upd = sField_Upd + "" + (sField_Upd == String.Empty ? "" : ",") + col.F_FieldName + "=GETDATE()";
                                else
                                    sField_Upd = sField_Upd + (sField_Upd == String.Empty ? "" : ",") + col.F_FieldName + "=@" + col.F_FieldName;
                            }
                            // A SELECT without FROM that returns one row whose columns are named
                            // by F_FieldName; F_DefaultValue is raw SQL and an empty one becomes
                            // NULL. Defaults '1' for A and none for B give 'SELECT A=1 ,B=NULL '.
                            // LoadDefaults reads the row back by F_FieldName.
                            SQLGetDefaults = SQLGetDefaults + (SQLGetDefaults == String.Empty ? "SELECT " : ",") + col.F_FieldName + "=" + (col.F_DefaultValue == String.Empty ? "NULL" : col.F_DefaultValue) + " ";
                        }

                        if (col.IsFilterField)
                        {
                            // Filter fields get F_GridColIndex reset to 0. Their defaults are
                            // named by F_FieldID, which is how LoadDefaultsFilter reads them back.
                            col.F_GridColIndex = 0;
                            SQLGetFilterDefaults = SQLGetFilterDefaults + (SQLGetFilterDefaults == String.Empty ? "SELECT " : ",") + col.F_FieldID + "=" + (col.F_DefaultValue == String.Empty ? "NULL" : col.F_DefaultValue) + " ";
                        }
                    }
                    // A non-null F_PreLoadDefault is put in front followed by a comma, so 'P'
                    // turns the text into 'P,SELECT A=1 '. The filter defaults get the same
                    // prefix.
                    SQLGetDefaults = (myConfigure.Form.F_PreLoadDefault != null ? myConfigure.Form.F_PreLoadDefault + "," : "") + SQLGetDefaults;
                    SQLGetFilterDefaults = (myConfigure.Form.F_PreLoadDefault != null ? myConfigure.Form.F_PreLoadDefault + "," : "") + SQLGetFilterDefaults;

                    //Primary alanların toplanması
                    foreach (dtVS_FormFields col in myConfigure.PK)
                    {
                        if (col.IsDBField)
                        {
                            // Each key column adds ' AND col=@col'; placed after ' WHERE 1=1' this
                            // stays a valid condition even with no keys. Keys ID1 and ID2 give '
                            // AND ID1=@ID1 AND ID2=@ID2'.
                            sPK = sPK + " AND " + col.F_FieldName + "=@" + col.F_FieldName;
                            sPK2 = sPK2 + " AND " + col.F_FieldName + "=@" + col.F_FieldName;
                            PKLists += col.F_FieldName + AppConstans.PKLISTSEPERATOR;
                        }
                    }

                    if (myConfigure.SYS_TStamp != null)
                    {
                        // Selects a bit that is 1 when the stored stamp equals the variable, for
                        // the row matching the key. When no row matches there is no value, and
                        // Save treats a null result as permission to write.
                        SQLTStamp = "SELECT CASE WHEN " + myConfigure.SYS_TStamp.F_FieldName + "=@" + myConfigure.SYS_TStamp.F_FieldName + " THEN CAST(1 AS BIT) ELSE CAST(0 AS BIT) END FROM " + myConfigure.Form.GetTableToUpdate + " WHERE 1=1" + sPK2;
                    }

                    // F_SQLSelect chooses the select text: empty uses the generated text; a first
                    // character equal to AppConstans.CIZGILI appends the rest after the key
                    // condition; AppConstans.SQLJOIN uses the rest as a format string receiving
                    // the generated text as {0}; anything else is used as written, with the where
                    // token replaced by the where keyword plus the key condition.
                    if (myConfigure.Form.F_SQLSelect == String.Empty)
                    {
                        // If no database field exists SQLSelect stays empty and Load runs no
                        // query.
                        if (SQLSelect != String.Empty)
                        {
                            // F_NoSOAW drops the key condition, so the select is not restricted to
                            // the current key values.
                            SQLSelect = "SELECT " + SQLSelect + " FROM " + myConfigure.Form.F_TableName + " WHERE 1=1" + (myConfigure.Form.F_NoSOAW ? String.Empty : sPK);
                        }
                    }
                    else if (myConfigure.Form.F_SQLSelect.Substring(0, 1) == AppConstans.CIZGILI)
                    {
                        SQLSelect = "SELECT " + SQLSelect + " FROM " + myConfigure.Form.F_TableName + " WHERE 1=1" + (myConfigure.Form.F_NoSOAW ? String.Empty : sPK) + myConfigure.Form.F_SQLSelect.Substring(1);
                    }
                    else if (myConfigure.Form.F_SQLSelect.Substring(0, 1) == AppConstans.SQLJOIN)
                    {
                        // string.Format needs {0} in the custom text and doubled braces for
                        // literal ones, or it throws FormatException here in the constructor.
                        SQLSelect = string.Format(myConfigure.Form.F_SQLSelect.Substring(1), "SELECT " + SQLSelect + " FROM " + myConfigure.Form.F_TableName + " WHERE 1=1" + (myConfigure.Form.F_NoSOAW ? String.Empty : sPK));
                    }
                    else
                    {
                        if (myConfigure.Form.F_NoSOAW)
                        {
                            SQLSelect = myConfigure.Form.F_SQLSelect;
                        }
                        else
                        {
                            SQLSelect = myConfigure.Form.F_SQLSelect.Replace(AppConstans.BAGLAWHERESQL, AppConstans.WHEREKEYWORD + sPK);
                        }
                    }

                    // Only forms with at least one updatable column get the generated upsert: when
                    // no row matches the key it inserts, otherwise it updates. SET NOCOUNT ON
                    // suppresses row-count messages for the batch.
                    if (sField_Upd != String.Empty)
                    {
                        if (_T1 != null)
                        {
                            // After the insert, SCOPE_IDENTITY() is assigned as NVARCHAR(500) to
                            // the variable named after the F_b1 field. The value reaches the field
                            // only when that variable is bound as an InputOutput parameter, which
                            // CreateParameter does for F_Is2Dir fields with a non-empty
                            // F_DataTypeSQL_, because ReadParameters copies back only F_Is2Dir
                            // fields.
                            SQLUpdate = "SET NOCOUNT ON IF NOT EXISTS(SELECT 1 FROM " + myConfigure.Form.GetTableToUpdate + " WHERE 1=1" + sPK2 + ") BEGIN INSERT INTO " + myConfigure.Form.GetTableToUpdate + "(" + sField_Ins + ") VALUES (" + sToUpdate_Upd + ");SELECT @" + _T1.F_FieldName + "=CAST(SCOPE_IDENTITY() AS NVARCHAR(500)) END ELSE UPDATE " + myConfigure.Form.GetTableToUpdate + " SET " + sField_Upd + " WHERE 1=1" + sPK2;
                        }
                        else
                        {
                            SQLUpdate = "SET NOCOUNT ON IF NOT EXISTS(SELECT 1 FROM " + myConfigure.Form.GetTableToUpdate + " WHERE 1=1" + sPK2 + ") BEGIN INSERT INTO " + myConfigure.Form.GetTableToUpdate + "(" + sField_Ins + ") VALUES (" + sToUpdate_Upd + ") END ELSE UPDATE " + myConfigure.Form.GetTableToUpdate + " SET " + sField_Upd + " WHERE 1=1" + sPK2;
                        }
                    }

                    // Like the select override: the CIZGILI prefix appends text after the upsert
                    // with a space, SQLJOIN formats with the upsert as {0}, and any other text
                    // replaces the upsert with the where token swapped for sParam_Upd, so 'EXEC P
                    // ' followed by the token becomes 'EXEC P @A,@B'.
                    if (myConfigure.Form.F_SQLUpdate != String.Empty)
                    {
                        if (myConfigure.Form.F_SQLUpdate.Substring(0, 1) == AppConstans.CIZGILI)
                        {
                            SQLUpdate = SQLUpdate + " " + myConfigure.Form.F_SQLUpdate.Substring(1);
                        }
                        else if (myConfigure.Form.F_SQLUpdate.Substring(0, 1) == AppConstans.SQLJOIN)
                        {
                            SQLUpdate = string.Format(myConfigure.Form.F_SQLUpdate.Substring(1), SQLUpdate);
                        }
                        else
                        {
                            SQLUpdate = myConfigure.Form.F_SQLUpdate.Replace(AppConstans.BAGLAWHERESQL, sParam_Upd);
                        }
                    }

                    if (myConfigure.Form.F_SQLDelete == null || myConfigure.Form.F_SQLDelete == String.Empty)
                    {
                        // Uses sPK while it still holds the form key; it is cleared only
                        // afterwards.
                        SQLDelete = "DELETE FROM " + myConfigure.Form.GetTableToUpdate + " WHERE 1=1" + sPK;
                    }
                    else
                    {
                        SQLDelete = myConfigure.Form.F_SQLDelete;
                    }

                    // Grid ve Tree için Selectleri oluşturur.
                    sPK = String.Empty;
                    // sPK was cleared just above and now collects the F_GridPk conditions for the
                    // grid text.
                    foreach (dtVS_FormFields col in myConfigure.GridColumns)
                    {
                        if (col.IsDBField)
                        {
                            if (myConfigure.SYS_TStamp != null && myConfigure.SYS_TStamp.F_FieldName == col.__FieldName)
                            {
                                // Same alias rule as the record select, with F_p2 instead of F_p1
                                // for the extra item.
                                SQLSelectGrid = SQLSelectGrid + (SQLSelectGrid == String.Empty ? "" : ",") + col.F_FieldName + " AS " + col.__FieldName + " ";
                            }
                            else
                            {
                                if (col.F_p2 != null && col.F_p2.Length > 0)
                                {
                                    SQLSelectGrid = SQLSelectGrid + (SQLSelectGrid == String.Empty ? col.F_p2 + " ," : "," + col.F_p2 + " ,") + col.F_FieldName + " ";
                                }
                                else
                                {
                                    SQLSelectGrid = SQLSelectGrid + (SQLSelectGrid == String.Empty ? "" : ",") + col.F_FieldName + " ";
                                }

                                sField_Grid = sField_Grid + (sField_Grid == String.Empty ? "" : ",") + col.F_FieldName + " ";
                            }

                            if (col.F_GridPk)
                            {
                                sPK = sPK + " AND " + col.F_FieldName + "=@" + col.F_FieldName;
                            }
                        }
                    }

                    if (myConfigure.Form.F_CondFormatGrid == null) myConfigure.Form.F_CondFormatGrid = string.Empty;
                    // A CondFormatGrid column is appended to the grid select, holding the
                    // F_CondFormatGrid expression, or an empty string literal when none is set.
                    SQLSelectGrid = SQLSelectGrid + "," + (myConfigure.Form.F_CondFormatGrid == string.Empty ? "''" : myConfigure.Form.F_CondFormatGrid) + " AS CondFormatGrid ";

                    // In the paged wrapper the outer select lists sField_Grid, so paged rows carry
                    // the constant 0 in CondFormatGrid while the inner query computes the
                    // expression.
                    sField_Grid = sField_Grid + ",0 AS CondFormatGrid";

                    // The count text has no WHERE clause of its own: COUNT of the first key
                    // column, or COUNT(1) without keys, FROM the table. Token replacements on it
                    // change it only where F_TableName contains the token.
                    SQLSelectGridCount = "SELECT COUNT( ";
                    if (myConfigure.PK.Length > 0)
                    {
                        SQLSelectGridCount = SQLSelectGridCount + myConfigure.PK[0].F_FieldName + " ) FROM " + myConfigure.Form.F_TableName + " ";
                    }
                    else
                    {
                        SQLSelectGridCount = SQLSelectGridCount + "1 ) FROM " + myConfigure.Form.F_TableName + " ";
                    }

                    if (SQLSelectGrid != String.Empty)
                    {
                        // Paging needs both the global Configure.AllowSQLPaging and the form's
                        // F_AllowPagging.
                        if (Bramero.Base.Configuration.Configure.AllowSQLPaging && myConfigure.Form.F_AllowPagging)
                        {
                            // Paged form: the grid select becomes a derived table numbered by
                            // ROW_NUMBER in a CTE, ordered by the AppConstans.PKLISTSORT
                            // placeholder and filtered to RecordIndex between @__xx1 and @__xx2.
                            // LoadGridTable replaces the placeholder and both markers with literal
                            // text before running it.
                            SQLSelectGrid = ";WITH ENTITIES AS(SELECT " + sField_Grid + ",ROW_NUMBER() OVER(ORDER BY " + AppConstans.PKLISTSORT + ") AS RecordIndex FROM (SELECT " + SQLSelectGrid + " FROM " + myConfigure.Form.F_TableName + " WHERE 1=1" + (myConfigure.Form.F_NoSSAW ? String.Empty : sPK) + ") AGHAYER)SELECT * FROM ENTITIES WHERE RecordIndex BETWEEN @__xx1 AND @__xx2";
                        }
                        else
                        {
                            SQLSelectGrid = "SELECT " + SQLSelectGrid + " FROM " + myConfigure.Form.F_TableName + " WHERE 1=1" + (myConfigure.Form.F_NoSSAW ? String.Empty : sPK);
                        }
                    }
                    // F_SQLGridSelect overrides the grid text with the same CIZGILI, SQLJOIN and
                    // full-text rules as F_SQLSelect, plus paging handling.
                    if (myConfigure.Form.F_SQLGridSelect != null && myConfigure.Form.F_SQLGridSelect != String.Empty)
                    {
                        if (myConfigure.Form.F_SQLGridSelect.Substring(0, 1) == AppConstans.CIZGILI)
                        {
                            // With paging on, the suffix goes where the where token sits, in both
                            // the grid and count texts, instead of after the CTE; without paging
                            // it is appended to the grid text only.
                            if (Bramero.Base.Configuration.Configure.AllowSQLPaging && myConfigure.Form.F_AllowPagging)
                            {
                                SQLSelectGrid = SQLSelectGrid.Replace(AppConstans.BAGLAWHERESQL, AppConstans.WHEREKEYWORD + myConfigure.Form.F_SQLGridSelect.Substring(1));
                                SQLSelectGridCount = SQLSelectGridCount.Replace(AppConstans.BAGLAWHERESQL, AppConstans.WHEREKEYWORD + myConfigure.Form.F_SQLGridSelect.Substring(1));
                            }
                            else
                            {
                                SQLSelectGrid = SQLSelectGrid + " " + myConfigure.Form.F_SQLGridSelect.Substring(1);
                            }
                        }
                        else if (myConfigure.Form.F_SQLGridSelect.Substring(0, 1) == AppConstans.SQLJOIN)
                        {
                            // Both branches do the same: the rest of the override is a format
                            // string receiving the generated grid text as {0}.
                            if (Bramero.Base.Configuration.Configure.AllowSQLPaging && myConfigure.Form.F_AllowPagging)
                            {
                                SQLSelectGrid = string.Format(myConfigure.Form.F_SQLGridSelect.Substring(1), SQLSelectGrid);
                            }
                            else
                            {
                                SQLSelectGrid = string.Format(myConfigure.Form.F_SQLGridSelect.Substring(1), SQLSelectGrid);
                            }
                        }
                        else
                        {
                            if (myConfigure.Form.F_NoSSAW)
                            {
                                SQLSelectGrid = myConfigure.Form.F_SQLGridSelect;
                            }
                            else
                            {
                                SQLSelectGrid = myConfigure.Form.F_SQLGridSelect.Replace(AppConstans.BAGLAWHERESQL, AppConstans.WHEREKEYWORD + sPK);
                            }

                            // Substring(6) drops the first six characters, which matches an
                            // override starting with SELECT, so the rest can follow SELECT TOP 100
                            // PERCENT; SQL Server accepts ORDER BY inside a derived table only
                            // with TOP. 'SELECT A,B FROM T' becomes an inner 'SELECT TOP 100
                            // PERCENT  A,B FROM T'. Rows are numbered by the sort placeholder plus
                            // F_CustOrder.
                            if (Bramero.Base.Configuration.Configure.AllowSQLPaging && myConfigure.Form.F_AllowPagging && !myConfigure.Form.F_AutoPageOff)
                            {
                                SQLSelectGrid = SQLSelectGrid.Substring(6);
                                SQLSelectGrid = ";WITH ENTITIES AS(SELECT *,ROW_NUMBER() OVER(ORDER BY " + AppConstans.PKLISTSORT + (myConfigure.Form.F_CustOrder != String.Empty ? "," : String.Empty) + myConfigure.Form.F_CustOrder + ") AS RecordIndex FROM (SELECT TOP 100 PERCENT " + SQLSelectGrid + ") AGHAYER)SELECT * FROM ENTITIES WHERE RecordIndex BETWEEN @__xx1 AND @__xx2 OPTION (MAXDOP 16)";
                            }
                        }
                    }
                    // F_AddWhere is inserted at every occurrence of the where token in both grid
                    // and count texts, unless F_AutoPageOff is set.
                    if (!myConfigure.Form.F_AutoPageOff)
                    {
                        //Controllere bakılarak Where sorgusunun değiştirilmesi
                        if (myConfigure.Form.F_AddWhere != null && myConfigure.Form.F_AddWhere != string.Empty)
                        {
                            Regex _Regex = new Regex(AppConstans.BAGLAWHERESQL);
                            SQLSelectGrid = _Regex.Replace(SQLSelectGrid, AppConstans.ANDLINE + myConfigure.Form.F_AddWhere);
                            SQLSelectGridCount = _Regex.Replace(SQLSelectGridCount, AppConstans.ANDLINE + myConfigure.Form.F_AddWhere);
                        }
                    }
                    // F_SQLTreeSelect gives the tree its own text, ordered by F_CustOrder when
                    // that is set. Otherwise a tree form takes over the grid text and
                    // SQLSelectGrid is emptied, so LoadGridTable and LoadTLTable run no query for
                    // it.
                    if (myConfigure.Form.F_SQLTreeSelect != null && myConfigure.Form.F_SQLTreeSelect != string.Empty)
                    {
                        SQLSelectTree = myConfigure.Form.F_SQLTreeSelect + (myConfigure.Form.F_CustOrder != String.Empty ? " ORDER BY " : string.Empty) + myConfigure.Form.F_CustOrder;
                    }
                    else if (myConfigure.Form.F_ShowTree)
                    {
                        SQLSelectTree = SQLSelectGrid;
                        SQLSelectGrid = string.Empty;
                    }
                }

                // Wraps the upsert and delete in a TRY/CATCH that re-raises at severity 16, which
                // reaches ADO.NET as a SqlException that Save and Delete catch.
                if (myConfigure.Form.F_TryCatchSQL)
                {
                    SQLUpdate = AddTryCatchSQL(SQLUpdate);
                    SQLDelete = AddTryCatchSQL(SQLDelete);
                }
            }
        }
        /// <summary>
        /// GroupID, DepID and SecID feed the condition scripts of the list loaders and the
        /// system-variable parameters of CreateParameters; GroupID is also compared, upper-cased,
        /// with AppConstans.SISTEMYONETICI in LoadRights.
        /// </summary>
        public string GroupID
        {
            get { return pGroupID; }
            set { pGroupID = value; }
        }
        public string DepID
        {
            get { return pDepID; }
            set { pDepID = value; }
        }
        public string SecID
        {
            get { return pSecID; }
            set { pSecID = value; }
        }
        /// <summary>
        /// Reads the form flag directly; LoadRights uses it to force the record status to 999.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return (myConfigure.Form.F_ReadOnly);
            }
        }
        public StringBuilder OperationInfo
        {
            get { return pOperationInfo; }
            set { pOperationInfo = value; }
        }
        /// <summary>
        /// Record status as an integer, or -1 when there is no status field or its value is null or
        /// DBNull; int.Parse throws on non-integer text. LoadRights locks saving and deleting when
        /// this is above 0.
        /// </summary>
        public int SYS_RStatus
        {
            get
            {
                if (myConfigure.SYS_RStatus != null && myConfigure.SYS_RStatus.Value != null && myConfigure.SYS_RStatus.Value != DBNull.Value && myConfigure.SYS_RStatus.Value != null)
                {
                    return int.Parse(myConfigure.SYS_RStatus.Value.ToString());
                }
                else
                {
                    return -1;
                }
            }
        }
        /// <summary>
        /// Current timestamp value parsed as an integer, or -1 when the form has no stamp field or
        /// no value; same rules as SYS_RStatus.
        /// </summary>
        public int SYS_TStamp
        {
            get
            {
                if (myConfigure.SYS_TStamp != null && myConfigure.SYS_TStamp.Value != null && myConfigure.SYS_TStamp.Value != DBNull.Value && myConfigure.SYS_TStamp.Value != null)
                {
                    return int.Parse(myConfigure.SYS_TStamp.Value.ToString());
                }
                else
                {
                    return -1;
                }
            }
        }
        /// <summary>
        /// Set by Load, LoadFirst and the move helper to the key of the record being shown.
        /// </summary>
        public string CurrentSelectedKey
        {
            get { return pCurrentSelectedKey; }
            set { pCurrentSelectedKey = value; }
        }
        public string CurrentTreeSelectedKey
        {
            get { return pCurrentTreeSelectedKey; }
            set { pCurrentTreeSelectedKey = value; }
        }
        public int CurrentSelectedIndex
        {
            get { return pCurrentSelectedIndex; }
            set { pCurrentSelectedIndex = value; }
        }
        /// <summary>
        /// Splits PKLists on ';' and joins the Values of the fields found, each followed by the
        /// separator, in list order. Names are looked up with getField, which matches F_FieldID. A
        /// null Value adds only its separator, so key values 5 and 7 give '5', separator, '7',
        /// separator, and all-null keys give separators only, which Load checks for.
        /// </summary>
        public string CurrentKey
        {
            get
            {
                string[] a = PKLists.Split(';');
                string x = string.Empty;
                for (int i = 0; i < a.Length; i++)
                {
                    dtVS_FormFields f = getField(a[i]);
                    if (f != null)
                    {
                        x += (f.Value == null ? string.Empty : f.Value.ToString()) + AppConstans.PKLISTSEPERATOR;
                    }
                }
                return x;
            }
        }

        /// <summary>
        /// Null when the configuration has no form.
        /// </summary>
        public string _FormID
        {
            get
            {
                if (myConfigure.Form != null)
                {
                    return myConfigure.Form.F_FormID;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Setting a non-empty user on a form builds the field and button rights queries for that
        /// form, user and language, then the tab rights for the current TabGroup. An empty user or
        /// a missing form clears all three rights queries, so LoadRights and LoadRightsTab then do
        /// nothing.
        /// </summary>
        public string UserID
        {
            get { return pUserID; }
            set
            {
                pUserID = value;
                if (pUserID != String.Empty && myConfigure.Form != null)
                {
                    SQLGetFieldRight = dtVS_FormFields.DB_GetRightsByFormID(myConfigure.Form.F_FormID, pUserID, myConfigure.LangID);
                    SQLGetButtonRight = dtVS_Forms.DB_GetButtonRights(myConfigure.Form.F_FormID, pUserID, myConfigure.LangID);

                    InitializeTabRights(TabGroup);
                }
                else
                {
                    SQLGetFieldRight = String.Empty;
                    SQLGetButtonRight = String.Empty;
                    SQLGetTabRight = String.Empty;
                }
            }
        }

        /// <summary>
        /// Stores the group even when empty; an empty group leaves SQLGetTabRight as it was. It
        /// reads the current pUserID and the form, so it belongs after UserID is set.
        /// </summary>
        public void InitializeTabRights(string vTabGroup)
        {
            TabGroup = vTabGroup;
            if (TabGroup != String.Empty)
            {
                SQLGetTabRight = dtVS_Tabs.DB_TABGetRightsByFormID(myConfigure.Form.F_FormID, pUserID, vTabGroup);
            }
        }
        /// <summary>
        /// Nulls every key field's Value; QuickParam is not touched, so a later Load copies its
        /// entries back into the keys.
        /// </summary>
        public void ResetPK()
        {
            foreach (dtVS_FormFields col in myConfigure.PK)
            {
                col.Value = null;
            }
        }

        /// <summary>
        /// Clears only database-bound controls. WithOrg also clears ValueOrg, the baseline bound as
        /// original-value parameters in Save; LoadGridTable uses this when a list comes back empty.
        /// </summary>
        public void Clear(bool WithOrg)
        {
            foreach (dtVS_FormFields col in myConfigure.Controls)
            {
                if (col.IsDBField)
                {
                    col.Value = null;
                    if (WithOrg)
                        col.ValueOrg = null;
                }
            }
            IsRow = false;
        }
        public void Clear()
        {
            Clear(false);
        }

        /// <summary>
        /// Unlike Clear, this clears every control, database-bound or not, and never touches
        /// ValueOrg.
        /// </summary>
        public void ClearFilter()
        {
            foreach (dtVS_FormFields col in myConfigure.Controls)
            {
                col.Value = null;
            }
            IsRow = false;
        }

        /// <summary>
        /// Prepares a new record: runs SQLGetDefaults and copies its single row into the
        /// database-bound controls with ValueOrg null, then stamps the creator field with UserID,
        /// then lets query-string link values override controls unless F_NoOverrideDefaulByLink is
        /// set. Later steps win over earlier ones. IsRow is not changed.
        /// </summary>
        public void LoadDefaults()
        {
            if (SQLGetDefaults != String.Empty)
            {
                using (SqlConnection _SqlConnection = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    _SqlConnection.Open();
                    // The methods here that build their own SqlCommand call this right after
                    // opening the connection and before their first command.
                    LocalHelper.UpdateSPID(_SqlConnection, UserID);
                    using (SqlCommand _SqlCommand = new SqlCommand(SQLGetDefaults, _SqlConnection))
                    {
                        // Reuses the connection's timeout in seconds as the command timeout.
                        _SqlCommand.CommandTimeout = _SqlConnection.ConnectionTimeout;
                        _SqlCommand.CommandType = CommandType.Text;
                        // Binding goes through CreateParameters, which adds most variables only
                        // when the text mentions them.
                        _SqlCommand.Parameters.AddRange(CreateParameters(SQLGetDefaults, eArrSource.ToLoad));

                        if (myConfigure.InDebug)
                        {
                            Tracer.Add(_SqlCommand, "LoadDefaults");
                        }
                        try
                        {
                            using (SqlDataReader dr = _SqlCommand.ExecuteReader())
                            {
                                // Only the first row is read. A database-bound control whose
                                // column is missing makes the reader's indexer throw, which stops
                                // the copy and is recorded in myError.
                                if (dr.Read())
                                {
                                    foreach (dtVS_FormFields col in myConfigure.Controls)
                                    {
                                        if (col.IsDBField)
                                        {
                                            col.Value = dr[col.F_FieldName];
                                            col.ValueOrg = null;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            myError.Add(e, "LoadDefaults");
                        }
                    }
                    _SqlConnection.Close();
                }
            }

            if (myConfigure.SYS_CreUser != null)
            {
                myConfigure.SYS_CreUser.Value = UserID;
            }

            // Link values from QueryStringFields overwrite matching controls by F_FieldID, first
            // match only, unless the form opts out.
            if (!myConfigure.Form.F_NoOverrideDefaulByLink)
            {
                foreach (Configure.sQueryStringField QS in myConfigure.QueryStringFields)
                {
                    foreach (dtVS_FormFields col in myConfigure.Controls)
                    {
                        if (col.F_FieldID == QS.OFieldName)
                        {
                            col.Value = QS.Value;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads filter defaults once per instance into myConfigure.Filters, reading each filter's
        /// value by F_FieldID and clearing ValueOrg.
        /// </summary>
        public void LoadDefaultsFilter()
        {
            if (IsLoadFilterDef) return;
            IsLoadFilterDef = true;

            if (SQLGetFilterDefaults != String.Empty)
            {
                using (SqlConnection _SqlConnection = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    _SqlConnection.Open();
                    LocalHelper.UpdateSPID(_SqlConnection, UserID);

                    using (SqlCommand _SqlCommand = new SqlCommand(SQLGetFilterDefaults, _SqlConnection))
                    {
                        _SqlCommand.CommandTimeout = _SqlConnection.ConnectionTimeout;
                        _SqlCommand.CommandType = CommandType.Text;
                        _SqlCommand.Parameters.AddRange(CreateParameters(SQLGetFilterDefaults, eArrSource.ToLoad));

                        if (myConfigure.InDebug)
                        {
                            Tracer.Add(_SqlCommand, "LoadDefaults");
                        }
                        try
                        {
                            using (SqlDataReader dr = _SqlCommand.ExecuteReader())
                            {
                                if (dr.Read())
                                {
                                    foreach (dtVS_FormFields col in myConfigure.Filters)
                                    {
                                        if (col.IsFilterField)
                                        {
                                            col.Value = dr[col.F_FieldID];
                                            col.ValueOrg = null;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            myError.Add(e, "LoadDefaults");
                        }
                    }
                    _SqlConnection.Close();
                }
            }
        }

        /// <summary>
        /// Applies rights in two separate queries. The field query sets each field's
        /// CustomReadOnly, CustomVisible, CustomRequire and CustomVisibleCol from columns named C_,
        /// V_, R_ and VC_ plus F_FieldID; the button query sets the form-level Custom flags. A
        /// value of -1 means no setting was read. Both phases also lock save and delete when the
        /// record status is above 0.
        /// </summary>
        public void LoadRights()
        {
            if (SQLGetFieldRight != String.Empty)
            {
                using (SqlConnection _SqlConnection = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    _SqlConnection.Open();
                    LocalHelper.UpdateSPID(_SqlConnection, UserID);
                    using (SqlCommand _SqlCommand = new SqlCommand(SQLGetFieldRight, _SqlConnection))
                    {
                        _SqlCommand.CommandTimeout = _SqlConnection.ConnectionTimeout;
                        _SqlCommand.CommandType = CommandType.Text;
                        _SqlCommand.Parameters.AddRange(CreateParameters(SQLGetFieldRight, eArrSource.ToLoad));

                        if (myConfigure.InDebug)
                        {
                            Tracer.Add(_SqlCommand, "LoadRights");
                        }
                        try
                        {
                            using (SqlDataReader dr = _SqlCommand.ExecuteReader())
                            {
                                if (dr.Read())
                                {
                                    // Each field with a non-empty id is reset to -1 first, so a
                                    // missing or unparsable column leaves that flag and the ones
                                    // after it at -1 while earlier flags keep their parsed values.
                                    foreach (dtVS_FormFields col in myConfigure.Fields)
                                    {
                                        if (col.F_FieldID != string.Empty)
                                        {
                                            col.CustomReadOnly = -1;
                                            col.CustomVisible = -1;
                                            col.CustomRequire = -1;
                                            col.CustomVisibleCol = -1;

                                            try
                                            {
                                                col.CustomReadOnly = int.Parse(dr["C_" + col.F_FieldID].ToString());
                                                col.CustomVisible = int.Parse(dr["V_" + col.F_FieldID].ToString());
                                                col.CustomRequire = int.Parse(dr["R_" + col.F_FieldID].ToString());
                                                col.CustomVisibleCol = int.Parse(dr["VC_" + col.F_FieldID].ToString());
                                            }
                                            catch { }



                                            // The lock is skipped only when the user's group
                                            // equals AppConstans.SISTEMYONETICI and
                                            // FORCERSTATUSBYSA is true; fields with F_NoUseRSTATUS
                                            // are never locked here.
                                            if (GroupID.ToUpper() != AppConstans.SISTEMYONETICI || !AppConstans.FORCERSTATUSBYSA)
                                            {
                                                if (SYS_RStatus > 0 && !col.F_NoUseRSTATUS)
                                                {
                                                    col.CustomReadOnly = 1;
                                                    myConfigure.Form.CustomDELETEReadOnly = 1;
                                                    myConfigure.Form.CustomSAVEReadOnly = 1;
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                        catch (Exception er)
                        {
                            myError.Add(er, "LoadRights");
                        }
                    }
                    _SqlConnection.Close();
                }
            }

            // Button rights use their own connection and command, and run whenever their query is
            // set, even if the field rights failed.
            if (SQLGetButtonRight != String.Empty)
            {
                using (SqlConnection _SqlConnection = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    _SqlConnection.Open();
                    LocalHelper.UpdateSPID(_SqlConnection, UserID);
                    using (SqlCommand _SqlCommand = new SqlCommand(SQLGetButtonRight, _SqlConnection))
                    {
                        _SqlCommand.CommandTimeout = _SqlConnection.ConnectionTimeout;
                        _SqlCommand.CommandType = CommandType.Text;
                        _SqlCommand.Parameters.AddRange(CreateParameters(SQLGetButtonRight, eArrSource.ToLoad));

                        if (myConfigure.InDebug)
                        {
                            Tracer.Add(_SqlCommand, "LoadRights");
                        }

                        try
                        {
                            // All flags are reset to -1 before reading, so with no row, or on a
                            // parse error partway, the remaining flags stay at -1.
                            myConfigure.Form.CustomNEWReadOnly = -1;
                            myConfigure.Form.CustomNEWVisible = -1;
                            myConfigure.Form.CustomDELETEReadOnly = -1;
                            myConfigure.Form.CustomDELETEVisible = -1;
                            myConfigure.Form.CustomSAVEReadOnly = -1;
                            myConfigure.Form.CustomSAVEVisible = -1;
                            myConfigure.Form.CustomTreeVisible = -1;
                            myConfigure.Form.CustomGridVisible = -1;
                            myConfigure.Form.CustomTLineVisible = -1;
                            myConfigure.Form.CustomDPilotVisible = -1;
                            myConfigure.Form.Custom0Visible = -1;
                            myConfigure.Form.Custom02Visible = -1;
                            myConfigure.Form.CustomAVisible = -1;
                            myConfigure.Form.CustomA1Visible = -1;
                            myConfigure.Form.CustomA2Visible = -1;
                            myConfigure.Form.CustomA3Visible = -1;
                            myConfigure.Form.CustomBVisible = -1;
                            myConfigure.Form.CustomCVisible = -1;
                            myConfigure.Form.CustomC2Visible = -1;
                            myConfigure.Form.CustomDVisible = -1;
                            myConfigure.Form.CustomD2Visible = -1;
                            myConfigure.Form.CustomEVisible = -1;
                            myConfigure.Form.CustomE2Visible = -1;
                            myConfigure.Form.CustomFVisible = -1;

                            using (SqlDataReader dr = _SqlCommand.ExecuteReader())
                            {
                                if (dr.Read())
                                {
                                    {
                                        try
                                        {
                                            myConfigure.Form.CustomNEWReadOnly = int.Parse(dr["NEW_ReadOnly"].ToString());
                                            myConfigure.Form.CustomNEWVisible = int.Parse(dr["NEW_Visible"].ToString());

                                            myConfigure.Form.CustomDELETEReadOnly = int.Parse(dr["DELETE_ReadOnly"].ToString());
                                            myConfigure.Form.CustomDELETEVisible = int.Parse(dr["DELETE_Visible"].ToString());

                                            myConfigure.Form.CustomSAVEReadOnly = int.Parse(dr["SAVE_ReadOnly"].ToString());
                                            myConfigure.Form.CustomSAVEVisible = int.Parse(dr["SAVE_Visible"].ToString());

                                            myConfigure.Form.CustomTreeVisible = int.Parse(dr["TREE_Visible"].ToString());
                                            myConfigure.Form.CustomGridVisible = int.Parse(dr["GRID_Visible"].ToString());

                                            myConfigure.Form.CustomTLineVisible = int.Parse(dr["TLINE_Visible"].ToString());
                                            myConfigure.Form.CustomDPilotVisible = int.Parse(dr["DPILOT_Visible"].ToString());

                                            myConfigure.Form.Custom0Visible = int.Parse(dr["Dev0_Visible"].ToString());
                                            myConfigure.Form.Custom02Visible = int.Parse(dr["Dev02_Visible"].ToString());

                                            myConfigure.Form.CustomAVisible = int.Parse(dr["DevA_Visible"].ToString());
                                            myConfigure.Form.CustomA1Visible = int.Parse(dr["DevA1_Visible"].ToString());
                                            myConfigure.Form.CustomA2Visible = int.Parse(dr["DevA2_Visible"].ToString());
                                            myConfigure.Form.CustomA3Visible = int.Parse(dr["DevA3_Visible"].ToString());

                                            myConfigure.Form.CustomBVisible = int.Parse(dr["DevB_Visible"].ToString());
                                            myConfigure.Form.CustomCVisible = int.Parse(dr["DevC_Visible"].ToString());
                                            myConfigure.Form.CustomC2Visible = int.Parse(dr["DevC2_Visible"].ToString());

                                            myConfigure.Form.CustomDVisible = int.Parse(dr["DevD_Visible"].ToString());
                                            myConfigure.Form.CustomD2Visible = int.Parse(dr["DevD2_Visible"].ToString());

                                            myConfigure.Form.CustomEVisible = int.Parse(dr["DevE_Visible"].ToString());
                                            myConfigure.Form.CustomE2Visible = int.Parse(dr["DevE2_Visible"].ToString());

                                            myConfigure.Form.CustomFVisible = int.Parse(dr["DevF_Visible"].ToString());
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                // These steps run after the read even when no row came back. On a
                                // read-only form with a status field the status becomes 999, which
                                // the next check, subject to the group exception, treats as locked
                                // and, being 999, also locks New.
                                if (myConfigure.SYS_RStatus != null && IsReadOnly)
                                {
                                    myConfigure.SYS_RStatus.Value = 999;
                                }

                                // Same group exception as for field rights: when the status is
                                // above 0 save and delete become read-only, and status 999 also
                                // blocks New.
                                if (GroupID.ToUpper() != AppConstans.SISTEMYONETICI || !AppConstans.FORCERSTATUSBYSA)
                                {
                                    if (SYS_RStatus > 0)
                                    {
                                        myConfigure.Form.CustomDELETEReadOnly = 1;
                                        myConfigure.Form.CustomSAVEReadOnly = 1;

                                        if (int.Parse(myConfigure.SYS_RStatus.Value.ToString()) == 999)
                                        {
                                            myConfigure.Form.CustomNEWReadOnly = 1;
                                        }
                                    }
                                }


                            }
                        }
                        catch (Exception er)
                        {
                            myError.Add(er, "LoadRights");
                        }
                    }
                    _SqlConnection.Close();
                }
            }
        }


        /// <summary>
        /// Reads one row whose columns come in pairs: the first of a pair gives the control id, its
        /// column name after the first eight characters, and Visible; the second gives ReadOnly and
        /// then the item is appended. An odd last column is dropped. The result is empty with no
        /// query, no row, or an error before a pair completes; items appended before an error are
        /// kept.
        /// </summary>
        public Shareds.sRightItem[] LoadRightsTab(string TabGroup)
        {
            Shareds.sRightItem[] rR = new Shareds.sRightItem[] { };
            if (SQLGetTabRight != String.Empty)
            {
                using (SqlConnection _SqlConnection = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    _SqlConnection.Open();
                    LocalHelper.UpdateSPID(_SqlConnection, UserID);
                    using (SqlCommand _SqlCommand = new SqlCommand(SQLGetTabRight, _SqlConnection))
                    {
                        _SqlCommand.CommandTimeout = _SqlConnection.ConnectionTimeout;
                        _SqlCommand.CommandType = CommandType.Text;
                        _SqlCommand.Parameters.AddRange(CreateParameters(SQLGetTabRight, eArrSource.ToLoad));

                        if (myConfigure.InDebug)
                        {
                            Tracer.Add(_SqlCommand, "LoadTabRights");
                        }
                        try
                        {
                            Shareds.sRightItem s = new Shareds.sRightItem();
                            using (SqlDataReader dr = _SqlCommand.ExecuteReader())
                            {
                                if (dr.Read())
                                {
                                    bool isV = false;
                                    string v = string.Empty;
                                    // isV flips on each column, so even indexes start an item and
                                    // odd indexes finish it; columns 0 and 1 make the first item,
                                    // 2 and 3 the second.
                                    for (int i = 0; i < dr.FieldCount; i++)
                                    {
                                        v = dr.GetName(i);
                                        isV = !isV;
                                        if (isV)
                                        {
                                            s = new Shareds.sRightItem();

                                            s.ControlID = v.Substring(8);
                                            s.Visible = int.Parse(dr[i].ToString());
                                        }
                                        else
                                        {
                                            s.ReadOnly = int.Parse(dr[i].ToString());
                                            Array.Resize(ref rR, rR.Length == 0 ? 1 : rR.Length + 1);
                                            rR[rR.Length - 1] = s;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception er)
                        {
                            myError.Add(er, "LoadTabRights");
                        }
                    }
                    _SqlConnection.Close();
                }
            }
            return rR;
        }
        /// <summary>
        /// Splits the key on the separator and maps part i to the key name at position i of
        /// PKLists, decoding Base64 first when asked. Empty parts are skipped, so QuickParam,
        /// cleared first, holds only keys that were given. Key fields ID1 and ID2 with '5',
        /// separator, '7', separator give ID1=5 and ID2=7. Load then copies QuickParam into the key
        /// fields.
        /// </summary>
        public void SetSelectedKey(string vSelectedKey, int pageIndex, bool KeyInBase64)
        {
            myConfigure.QuickParam.Clear();

            string[] QuickParam = vSelectedKey.Split(AppConstans.PKLISTSEPERATORCHR);
            for (int i = 0; i < QuickParam.Length; i++)
            {
                if (QuickParam[i] != string.Empty)
                {
                    myConfigure.QuickParam.Add(PKLists.Split(AppConstans.PKLISTSEPERATORCHR)[i], KeyInBase64 ? Bramero.Base.BaseClass.Shareds.Base64Decode(QuickParam[i]) : QuickParam[i]);
                }

                // Runtime registered variables whose QFieldName equals the key name at position i
                // take the same value; an exception while matching sets that variable to null.
                for (int j = 0; j < myConfigure.RegisteredVariable.Length; j++)
                {
                    try
                    {
                        if (myConfigure.RegisteredVariable[j].Type == Configure.sQueryStringFieldType.RunTime && myConfigure.RegisteredVariable[j].QFieldName == PKLists.Split(AppConstans.PKLISTSEPERATORCHR)[i])
                        {
                            myConfigure.RegisteredVariable[j].Value = KeyInBase64 ? Bramero.Base.BaseClass.Shareds.Base64Decode(QuickParam[i]) : QuickParam[i];
                        }
                    }
                    catch (Exception)
                    {
                        myConfigure.RegisteredVariable[j].Value = null;
                    }
                }
            }

            // The page index is only stored for the next grid load; no query runs here.
            CurrentPage = pageIndex;
        }

        /// <summary>
        /// Refreshes the current record: link values go into the controls, QuickParam entries into
        /// the key fields by F_FieldName, and a non-empty CurrentKey becomes the selected key.
        /// SQLSelect then runs with the key parameters; each database field gets Value and ValueOrg
        /// from the row, and output parameters are read back.
        /// </summary>
        public void Load()
        {
            foreach (Configure.sQueryStringField QS in myConfigure.QueryStringFields)
            {
                foreach (dtVS_FormFields col in myConfigure.Controls)
                {
                    if (col.F_FieldID == QS.OFieldName)
                    {
                        col.Value = QS.Value;
                        break;
                    }
                }
            }

            foreach (DictionaryEntry r in myConfigure.QuickParam)
            {
                for (int j = 0; j < myConfigure.PK.Length; j++)
                {
                    try
                    {
                        if (myConfigure.PK[j].F_FieldName == r.Key.ToString())
                        {
                            myConfigure.PK[j].Value = r.Value;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // A key made only of separators means no key is set, so the selected keys keep their
            // old values; the tree key follows only when F_LGT is off.
            if (CurrentKey.Replace(AppConstans.PKLISTSEPERATOR, String.Empty) != String.Empty)
            {
                CurrentSelectedKey = CurrentKey;
                if (!myConfigure.Form.F_LGT)
                {
                    CurrentTreeSelectedKey = CurrentKey;
                }
            }

            if (SQLSelect != String.Empty)
            {
                using (SqlConnection _SqlConnection = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    _SqlConnection.Open();
                    LocalHelper.UpdateSPID(_SqlConnection, UserID);
                    using (SqlCommand _SqlCommand = new SqlCommand(SQLSelect, _SqlConnection))
                    {
                        _SqlCommand.CommandTimeout = _SqlConnection.ConnectionTimeout;
                        _SqlCommand.CommandType = CommandType.Text;
                        SqlParameter[] cp = CreateParameters(SQLSelect, eArrSource.PK);
                        _SqlCommand.Parameters.AddRange(cp);

                        if (myConfigure.InDebug)
                        {
                            Tracer.Add(_SqlCommand, "Load");
                        }

                        // The parameters already hold the key values, so clearing the fields here
                        // does not change the lookup; with no matching row the database fields
                        // stay null and IsRow stays false.
                        Clear();
                        try
                        {
                            using (SqlDataReader dr = _SqlCommand.ExecuteReader())
                            {
                                if (dr.Read())
                                {
                                    IsRow = true;
                                    foreach (dtVS_FormFields col in myConfigure.Fields)
                                    {
                                        if (col.IsDBField)
                                        {
                                            // Value and ValueOrg start equal; ValueOrg is the
                                            // baseline Save binds as original-value parameters.
                                            col.Value = dr[col.F_FieldName];
                                            col.ValueOrg = dr[col.F_FieldName];
                                        }
                                    }
                                }
                            }
                            // The command's collection holds the same parameter objects that were
                            // added, so copying it back into cp lets ReadParameters see the output
                            // values.
                            _SqlCommand.Parameters.CopyTo(cp, 0);
                            ReadParameters(cp);
                        }
                        catch (Exception e)
                        {
                            myError.Add(e, "Load");
                        }
                    }
                    _SqlConnection.Close();
                }
            }
        }

        /// <summary>
        /// Advances RowNum while it stays within TotalRows, fetches just that row through
        /// LoadGridTable, then loads its record. From RowNum 3 with 10 rows it fetches RecordIndex
        /// 4 to 4. With paging off LoadGridTable ignores the index, so the first row of the full
        /// list is taken.
        /// </summary>
        public void MoveNext()
        {
            if (RowNum + 1 <= TotalRows)
            {
                RowNum++;
            }
            LoadGridTable(RowNum);
            MoveFirst_MovePrev_MoveNext();
        }

        /// <summary>
        /// RowNum decreases only while the result stays above 0, so 1 is the lowest position
        /// reached.
        /// </summary>
        public void MovePrev()
        {
            if (RowNum - 1 > 0)
            {
                RowNum--;
            }
            LoadGridTable(RowNum);
            MoveFirst_MovePrev_MoveNext();
        }


        /// <summary>
        /// Takes the key values from row 0 of the grid table, writes them into the fields and
        /// QuickParam by name, sets CurrentSelectedKey and reloads the record. Does nothing when
        /// the grid table is missing or empty; the grid needs a column for each name in PKLists.
        /// </summary>
        private void MoveFirst_MovePrev_MoveNext()
        {
            if (Dataset.Tables[AppConstans.STRGRIDTABLE] == null || Dataset.Tables[AppConstans.STRGRIDTABLE].Rows.Count == 0)
            {
                return;
            }

            string fKey = String.Empty;
            foreach (string F in PKLists.Split(AppConstans.PKLISTSEPERATORCHR))
            {
                if (F != String.Empty)
                {
                    string s = Dataset.Tables[AppConstans.STRGRIDTABLE].Rows[0][F].ToString();
                    if (s != null)
                    {
                        fKey += s.ToString() + AppConstans.PKLISTSEPERATOR;
                        setValue(F, s);
                        setQuickParamValue(F, s);
                    }
                }
            }

            CurrentSelectedKey = fKey;
            Load();
        }

        /// <summary>
        /// -1 means load the current page rather than a single row.
        /// </summary>
        public void LoadGridTable()
        {
            LoadGridTable(-1);
        }

        /// <summary>
        /// Fills the grid table. Link and QuickParam values go into the controls and grid columns,
        /// then conditions are spliced into copies of the grid and count texts at the where token
        /// in this order: filter fields, data spy, quick filter or LinkWhere, admin conditions,
        /// user regex rewrites. With paging the sort placeholder and row bounds become literal
        /// text. The query fills the table, TotalRows is set for page loads, and an empty result
        /// clears QuickParam and the fields.
        /// </summary>
        public void LoadGridTable(int SpecyficRowIndex)
        {
            if (myConfigure.Form == null)
            {
                return;
            }

            // QueryStringGrids values go into controls by F_FieldID, first match only.
            foreach (Configure.sQueryStringField QS in myConfigure.QueryStringGrids)
            {
                foreach (dtVS_FormFields col in myConfigure.Controls)
                {
                    if (col.F_FieldID == QS.OFieldName)
                    {
                        col.Value = QS.Value;
                        break;
                    }
                }
            }

            // QuickParam entries go into every grid column whose F_FieldName equals the key.
            foreach (DictionaryEntry r in myConfigure.QuickParam)
            {
                foreach (dtVS_FormFields col in myConfigure.GridColumns)
                {
                    if (col.F_FieldName == r.Key.ToString())
                    {
                        col.Value = r.Value;
                    }
                }
            }

            // With F_ShowGrid off nothing runs and the old table stays in Dataset.
            if (myConfigure.Form.F_ShowGrid)
            {
                DataTable d = Dataset.Tables[AppConstans.STRGRIDTABLE];
                if (d != null) Dataset.Tables.Remove(AppConstans.STRGRIDTABLE);

                if (SQLSelectGrid != string.Empty)
                {
                    string sSQLSelectGrid = SQLSelectGrid;
                    string sSQLSelectGridCount = SQLSelectGridCount;

                    // The texts are copied, so conditions added for this call never change
                    // SQLSelectGrid or SQLSelectGridCount.
                    if (myConfigure.Filters.Length > 0)
                    {
                        string sSQL_Where = string.Empty;
                        foreach (dtVS_FormFields col in myConfigure.Filters)
                        {
                            if (col.F_FieldName.Length > 0 && col.Value != null && col.Value != System.DBNull.Value)
                            {
                                // A filter's F_FieldName is a format pattern whose {0} receives
                                // the parameter name: 'Amount > {0}' with F_FieldID F1 gives ' AND
                                // Amount > ' plus AppConstans.PREFIX_VAR_FILTER plus 'F1'. Only
                                // filters with a non-null, non-DBNull value contribute.
                                sSQL_Where += " AND " + string.Format(col.F_FieldName, AppConstans.PREFIX_VAR_FILTER + col.F_FieldID);
                            }
                        }
                        Regex _Regex = new Regex(AppConstans.BAGLAWHERESQL);
                        // The token is written back in front of the added conditions, so later
                        // steps still find it.
                        sSQLSelectGrid = _Regex.Replace(sSQLSelectGrid, AppConstans.BAGLAWHERESQL + sSQL_Where + " ");
                        sSQLSelectGridCount = _Regex.Replace(sSQLSelectGridCount, AppConstans.BAGLAWHERESQL + sSQL_Where + " ");
                    }

                    // Built from the grid and count texts together so a variable used in either
                    // gets bound; original values are not bound here.
                    SqlParameter[] p = CreateParameters(sSQLSelectGrid + sSQLSelectGridCount, eArrSource.GridColumns, false);

                    // The data spy parameter is always added; its Value stays null when no
                    // DataspyKey is set.
                    SqlParameter pa = new SqlParameter();
                    pa.ParameterName = AppConstans.DATASPYPARAM;
                    if (DataspyKey != string.Empty)
                    {
                        pa.Value = DataspyKey;
                        dtVS_DataSpy s = dtVS_DataSpy.DB_GetByID(DataspyKey);
                        if (s != null && s.F_OutputWhere != string.Empty)
                        {
                            Regex _Regex = new Regex(AppConstans.BAGLAWHERESQL);
                            sSQLSelectGrid = _Regex.Replace(sSQLSelectGrid, AppConstans.ANDLINE + s.F_OutputWhere);
                            sSQLSelectGridCount = _Regex.Replace(sSQLSelectGridCount, AppConstans.ANDLINE + s.F_OutputWhere);
                        }
                    }
                    Array.Resize(ref p, p.Length == 0 ? 1 : p.Length + 1);
                    p[p.Length - 1] = pa;

                    SqlParameter pa1 = null;
                    pa1 = new SqlParameter();
                    pa1.ParameterName = AppConstans.CURRENTFILTER;
                    // The quick filter applies only without LinkWhere and with both field and
                    // value given. Cases: 0 equals, 1 starts with, 2 contains, 3 does not contain,
                    // 4 ends with, 5 not equal, 6 equal; DTX fields use the date wrappers from
                    // AppConstans, with 5 and 6 adding their own GetDate() comparisons. Type 1 on
                    // field Name with value AB gives 'Name LIKE ' plus the CURRENTFILTER name, and
                    // the value 'AB%'.
                    if (LinkWhere == String.Empty && CurrentFilter.FieldName != string.Empty && CurrentFilter.FieldValue != string.Empty)
                    {
                        string w1 = string.Empty;
                        string w2 = string.Empty;

                        switch (CurrentFilter.Type)
                        {
                            case 0:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    w1 = AppConstans.CURRENTFILTERDTXPRE + CurrentFilter.FieldName + AppConstans.CURRENTFILTERDTXPOST;
                                    w2 = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    w1 = CurrentFilter.FieldName + " = @";
                                    w2 = CurrentFilter.FieldValue;
                                }
                                break;
                            case 1:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    w1 = AppConstans.CURRENTFILTERDTXPRE + CurrentFilter.FieldName + AppConstans.CURRENTFILTERDTX1POST;
                                    w2 = CurrentFilter.FieldValue + "%";
                                }
                                else
                                {
                                    w1 = CurrentFilter.FieldName + " LIKE @";
                                    w2 = CurrentFilter.FieldValue + "%";
                                }
                                break;
                            case 2:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    w1 = AppConstans.CURRENTFILTERDTXPRE + CurrentFilter.FieldName + AppConstans.CURRENTFILTERDTX1POST;
                                    w2 = "%" + CurrentFilter.FieldValue + "%";
                                }
                                else
                                {
                                    w1 = CurrentFilter.FieldName + " LIKE @";
                                    w2 = "%" + CurrentFilter.FieldValue + "%";
                                }
                                break;
                            case 3:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    w1 = AppConstans.CURRENTFILTERDTXPRE + CurrentFilter.FieldName + AppConstans.CURRENTFILTERDTXPOST2;
                                    w2 = "%" + CurrentFilter.FieldValue + "%";
                                }
                                else
                                {
                                    w1 = CurrentFilter.FieldName + " NOT LIKE @";
                                    w2 = "%" + CurrentFilter.FieldValue + "%";
                                }
                                break;
                            case 4:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    w1 = AppConstans.CURRENTFILTERDTXPRE + CurrentFilter.FieldName + AppConstans.CURRENTFILTERDTX1POST;
                                    w2 = "%" + CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    w1 = CurrentFilter.FieldName + " LIKE @";
                                    w2 = "%" + CurrentFilter.FieldValue;
                                }
                                break;
                            case 5:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    w1 = AppConstans.CURRENTFILTERDTXPRE + CurrentFilter.FieldName + ", GetDate())=0";
                                    w2 = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    w1 = CurrentFilter.FieldName + " <> @";
                                    w2 = CurrentFilter.FieldValue;
                                }
                                break;

                            case 6:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    w1 = AppConstans.CURRENTFILTERDTXPRE + CurrentFilter.FieldName + ", GetDate()) BETWEEN 0 AND @";
                                    w2 = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    w1 = CurrentFilter.FieldName + " = @";
                                    w2 = CurrentFilter.FieldValue;
                                }
                                break;
                            default:
                                w1 = string.Empty;
                                break;
                        }

                        // Every '@' in the condition is replaced with the filter parameter name;
                        // an unknown Type leaves the condition empty, so nothing is inserted.
                        w1 = w1.Replace("@", AppConstans.CURRENTFILTER);
                        pa1.Value = w2;

                        if (w1 != string.Empty)
                        {
                            Regex _Regex = new Regex(AppConstans.BAGLAWHERESQL);
                            sSQLSelectGrid = _Regex.Replace(sSQLSelectGrid, AppConstans.ANDLINE + w1);
                            sSQLSelectGridCount = _Regex.Replace(sSQLSelectGridCount, AppConstans.ANDLINE + w1);
                        }
                    }
                    // pa1 is added in every case, with a null Value when no quick filter applied.
                    Array.Resize(ref p, p.Length == 0 ? 1 : p.Length + 1);
                    p[p.Length - 1] = pa1;

                    // LinkWhere, when set, is inserted in place of the quick filter.
                    if (LinkWhere != String.Empty)
                    {
                        Regex _Regex = new Regex(AppConstans.BAGLAWHERESQL);
                        sSQLSelectGrid = _Regex.Replace(sSQLSelectGrid, AppConstans.ANDLINE + LinkWhere);
                        sSQLSelectGridCount = _Regex.Replace(sSQLSelectGridCount, AppConstans.ANDLINE + LinkWhere);
                    }

                    try
                    {
                        // Entries alternate condition and SQL: 'a;X=1;b;Y=2' evaluates a and, if
                        // true, inserts X=1, then does the same for b and Y=2. A pair with an
                        // empty part is skipped. An exception, such as an odd count ending in a
                        // non-empty entry or a non-bool script result, is recorded and ends the
                        // remaining pairs; conditions already inserted stay.
                        if (myConfigure.Form.F_AdminWhere != null && myConfigure.Form.F_AdminWhere != string.Empty)
                        {
                            //F_AdminWhere;koşul1;sql1;koşul2;sql2;koşul3;sql3
                            string[] s = myConfigure.Form.F_AdminWhere.Split(';');
                            for (int i = 0; i < s.Length; i++)
                            {
                                if (i % 2 == 0 && s[i].Trim() != string.Empty && s[i + 1].Trim() != string.Empty)
                                {
                                    // Each condition is compiled as a ScriptNET script prefixed
                                    // with AppConstans.EVALPARAM; the cast of its result to bool
                                    // throws when it is not a bool.
                                    Script z = Script.Compile(AppConstans.EVALPARAM + s[i] + ";");
                                    foreach (Configure.sQueryStringField QSE in myConfigure.RegisteredVariable)
                                    {
                                        z.Context.SetItem(AppConstans.RUNTIMEPREFIX + QSE.OFieldName, QSE.Value == DBNull.Value ? null : QSE.Value);
                                    }
                                    foreach (Configure.sQueryStringField QSE in myConfigure.QueryStringVariable)
                                    {
                                        z.Context.SetItem(AppConstans.QUERYSTRINGPREFIX + QSE.OFieldName, QSE.Value == DBNull.Value ? null : QSE.Value);
                                    }
                                    z.Context.SetItem(AppConstans.USERIDPARAM, UserID);
                                    // GroupID, DepID and SecID are strings and never equal
                                    // DBNull.Value, so they are passed unchanged; registered and
                                    // query-string values that are DBNull go in as null.
                                    z.Context.SetItem(AppConstans.GROUPIDPARAM, (object)GroupID == DBNull.Value ? null : GroupID);
                                    z.Context.SetItem(AppConstans.LANGIDPARAM, (object)myConfigure.LangID == DBNull.Value ? null : myConfigure.LangID);
                                    z.Context.SetItem(AppConstans.APPCODEPARAM, AppConstans.APPCODE);
                                    z.Context.SetItem(AppConstans.DEPIDPARAM, (object)DepID == DBNull.Value ? null : DepID);
                                    z.Context.SetItem(AppConstans.SECIDPARAM, (object)SecID == DBNull.Value ? null : SecID);
                                    if ((bool)z.Execute())
                                    {
                                        Regex _Regex = new Regex(AppConstans.BAGLAWHERESQL);
                                        sSQLSelectGrid = _Regex.Replace(sSQLSelectGrid, AppConstans.ANDLINE + s[i + 1] + " ");
                                        sSQLSelectGridCount = _Regex.Replace(sSQLSelectGridCount, AppConstans.ANDLINE + s[i + 1] + " ");
                                    }
                                    z = null;
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        myError.Add(e, "LoadMyPage");
                    }

                    try
                    {
                        if (myConfigure.Form.F_UserWhere != null && myConfigure.Form.F_UserWhere != string.Empty)
                        {
                            //F_UserWhere= koşul1;perrem1;perrcode1; koşul2;perrem2;perrcode2; koşul3;perrem3;perrcode3
                            string[] s = myConfigure.Form.F_UserWhere.Split(';');
                            for (int i = 0; i < s.Length; i++)
                            {
                                // Entries form triples of condition, regex pattern and
                                // replacement. When a condition is true, every case-insensitive
                                // match of the pattern in both texts is replaced, so 'x>0;FROM
                                // T;FROM T2' rewrites each 'from t' to 'FROM T2'. The replacement
                                // follows Regex rules, so $ has meaning in it. A triple is skipped
                                // when its condition or pattern is empty.
                                if (i % 3 == 0 && s[i].Trim() != string.Empty && s[i + 1].Trim() != string.Empty)
                                {
                                    Script z = Script.Compile(AppConstans.EVALPARAM + s[i] + ";");
                                    foreach (Configure.sQueryStringField QSE in myConfigure.RegisteredVariable)
                                    {
                                        z.Context.SetItem(AppConstans.RUNTIMEPREFIX + QSE.OFieldName, QSE.Value == DBNull.Value ? null : QSE.Value);
                                    }
                                    foreach (Configure.sQueryStringField QSE in myConfigure.QueryStringVariable)
                                    {
                                        z.Context.SetItem(AppConstans.QUERYSTRINGPREFIX + QSE.OFieldName, QSE.Value == DBNull.Value ? null : QSE.Value);
                                    }
                                    z.Context.SetItem(AppConstans.USERIDPARAM, UserID);
                                    z.Context.SetItem(AppConstans.GROUPIDPARAM, (object)GroupID == DBNull.Value ? null : GroupID);
                                    z.Context.SetItem(AppConstans.LANGIDPARAM, (object)myConfigure.LangID == DBNull.Value ? null : myConfigure.LangID);
                                    z.Context.SetItem(AppConstans.APPCODEPARAM, AppConstans.APPCODE);
                                    z.Context.SetItem(AppConstans.DEPIDPARAM, (object)DepID == DBNull.Value ? null : DepID);
                                    z.Context.SetItem(AppConstans.SECIDPARAM, (object)SecID == DBNull.Value ? null : SecID);
                                    if ((bool)z.Execute())
                                    {
                                        Regex _Regex = new Regex(s[i + 1], RegexOptions.IgnoreCase);
                                        sSQLSelectGrid = _Regex.Replace(sSQLSelectGrid, s[i + 2]);
                                        sSQLSelectGridCount = _Regex.Replace(sSQLSelectGridCount, s[i + 2]);
                                    }
                                    z = null;
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        myError.Add(e, "LoadMyPage");
                    }

                    SqlParameter Pm = null;
                    string S_OrderString = string.Empty;
                    // Page bounds: a page size of 0 falls back to 50; page 2 of size 20 gives 41
                    // to 60, and a specific row index r gives r to r.
                    if (Bramero.Base.Configuration.Configure.AllowSQLPaging && myConfigure.Form.F_AllowPagging)
                    {
                        int StartNum = 0;
                        int EndNum = 0;

                        StartNum = SpecyficRowIndex > -1 ? SpecyficRowIndex : CurrentPage * (myConfigure.Form.F_PageSize == 0 ? 50 : myConfigure.Form.F_PageSize) + 1;
                        EndNum = SpecyficRowIndex > -1 ? SpecyficRowIndex : (CurrentPage + 1) * (myConfigure.Form.F_PageSize == 0 ? 50 : myConfigure.Form.F_PageSize);

                        string sOrderBy = GetOrderBy();
                        // Sort choice: a validated OrderBy with ASC or DESC, else F_CustOrder,
                        // else PKLists without its trailing separator and with commas, such as
                        // 'ID1,ID2', else the first field's name.
                        S_OrderString = sOrderBy == String.Empty ? myConfigure.Form.F_CustOrder.Length > 0 ? myConfigure.Form.F_CustOrder : PKLists.Length > 0 ? PKLists.Substring(0, PKLists.Length - 1).Replace(AppConstans.PKLISTSEPERATORCHR, ',') : myConfigure.Fields[0].F_FieldName : sOrderBy + (OrderByDirection == SortDirection.Ascending ? " ASC" : " DESC");
                        // The generated paged text begins with ';WITH', so a marker found past
                        // position 0 marks a paged text; the bounds are then inlined as literal
                        // numbers, otherwise only the sort placeholder is replaced.
                        if (sSQLSelectGrid.IndexOf("@__xx1") > 0)
                        {
                            sSQLSelectGrid = sSQLSelectGrid.Replace(AppConstans.PKLISTSORT, S_OrderString);

                            sSQLSelectGrid = sSQLSelectGrid.Replace("@__xx1", StartNum.ToString());
                            sSQLSelectGrid = sSQLSelectGrid.Replace("@__xx2", EndNum.ToString());
                        }
                        else
                        {
                            sSQLSelectGrid = sSQLSelectGrid.Replace(AppConstans.PKLISTSORT, S_OrderString);
                        }


                        // The bounds are also bound as parameters under the
                        // AppConstans.STRINGSTARTNUM and STRINGENDNUM names, for texts that
                        // reference them.
                        AddToParameter(ref p, new SqlParameter(AppConstans.STRINGSTARTNUM, StartNum));
                        AddToParameter(ref p, new SqlParameter(AppConstans.STRINGENDNUM, EndNum));


                        // InputOutput so the grid text can assign the total; when it does, the
                        // separate count query is skipped.
                        Pm = new SqlParameter();
                        Pm.ParameterName = AppConstans.TOTALROWS;
                        Pm.Direction = ParameterDirection.InputOutput;
                        Pm.DbType = DbType.Int64;
                        AddToParameter(ref p, Pm);

                        // Single-row fetches get a trailing T-SQL comment with the index; it has
                        // no effect on the rows returned.
                        if (SpecyficRowIndex > -1)
                        {
                            sSQLSelectGrid = sSQLSelectGrid + " --" + SpecyficRowIndex.ToString();
                        }
                    }
                    else
                    {
                        // Without paging, ORDER BY is appended unless F_AutoPageOff is set; the
                        // sort choice is the same as above.
                        if (!myConfigure.Form.F_AutoPageOff)
                        {
                            string sOrderBy = GetOrderBy();
                            S_OrderString = sOrderBy == String.Empty ? myConfigure.Form.F_CustOrder.Length > 0 ? myConfigure.Form.F_CustOrder : PKLists.Length > 0 ? PKLists.Substring(0, PKLists.Length - 1).Replace(AppConstans.PKLISTSEPERATORCHR, ',') : myConfigure.Fields[0].F_FieldName : sOrderBy + (OrderByDirection == SortDirection.Ascending ? " ASC" : " DESC");
                            if (S_OrderString.Length > 0)
                            {
                                sSQLSelectGrid += " ORDER BY " + S_OrderString;
                            }
                        }
                    }

                    if (myConfigure.InDebug)
                    {
                        Tracer.Add(p, sSQLSelectGrid, "LoadGridTable");
                    }

                    try
                    {
                        // FillDataset and ExecuteScalar below receive the connection string, not
                        // this open connection.
                        using (SqlConnection _SqlConnection = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                        {
                            _SqlConnection.Open();
                            SqlHelper.FillDataset(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, sSQLSelectGrid, Dataset, new string[] { AppConstans.STRGRIDTABLE }, p);

                            // The total is computed only for page loads, not for single-row
                            // fetches; the count text runs with the same parameter array.
                            if (Bramero.Base.Configuration.Configure.AllowSQLPaging && myConfigure.Form.F_AllowPagging && SpecyficRowIndex < 0)
                            {
                                if (myConfigure.InDebug)
                                {
                                    Tracer.Add(p, sSQLSelectGridCount, "LoadGridTableCount");
                                }

                                if (Pm != null && Pm.Value != DBNull.Value && Pm.Value != null)
                                {
                                    TotalRows = int.Parse(Pm.Value.ToString());
                                }
                                else
                                {
                                    TotalRows = int.Parse(SqlHelper.ExecuteScalar(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, sSQLSelectGridCount, p).ToString());
                                }
                            }
                            _SqlConnection.Close();
                        }

                        // Runtime variables the query wrote through InputOutput parameters are
                        // copied back into RegisteredVariable.
                        ReadRegisterVariable(p);

                        // An empty list clears QuickParam and the database-bound fields including
                        // ValueOrg.
                        if (Dataset.Tables[AppConstans.STRGRIDTABLE].Rows.Count == 0)
                        {
                            myConfigure.QuickParam.Clear();
                            Clear(true);
                        }
                    }
                    catch (Exception e)
                    {
                        myError.Add(e, "LoadGridTable");
                    }
                }
            }
        }
        /// <summary>
        /// Fills the tree table when the form shows a tree or day pilot. It adds the data spy
        /// condition and LinkWhere but no filter fields, quick filter, or admin and user
        /// conditions, and because eArrSource.None gives no field array it binds only unbound,
        /// system, query-string, registered and filter variables.
        /// </summary>
        public void LoadTreeTable()
        {
            if (myConfigure.Form == null)
            {
                return;
            }

            foreach (Configure.sQueryStringField QS in myConfigure.QueryStringGrids)
            {
                foreach (dtVS_FormFields col in myConfigure.Controls)
                {
                    if (col.F_FieldID == QS.OFieldName)
                    {
                        col.Value = QS.Value;
                        break;
                    }
                }
            }

            foreach (DictionaryEntry r in myConfigure.QuickParam)
            {
                foreach (dtVS_FormFields col in myConfigure.GridColumns)
                {
                    if (col.F_FieldName == r.Key.ToString())
                    {
                        col.Value = r.Value;
                    }
                }
            }
            if (myConfigure.Form.F_ShowTree || myConfigure.Form.F_ShowDayPilot)
            {
                DataTable d = Dataset.Tables[AppConstans.STRTREETABLE];
                if (d != null) Dataset.Tables.Remove(AppConstans.STRTREETABLE);

                if (SQLSelectTree != String.Empty)
                {
                    SqlParameter[] p = CreateParameters(SQLSelectTree, eArrSource.None);

                    string _SQLSelect = SQLSelectTree;

                    if (DataspyKey != string.Empty)
                    {
                        dtVS_DataSpy s = dtVS_DataSpy.DB_GetByID(DataspyKey);
                        if (s != null && s.F_OutputWhere != string.Empty)
                        {
                            Regex _Regex = new Regex(AppConstans.BAGLAWHERESQL);
                            _SQLSelect = _Regex.Replace(_SQLSelect, AppConstans.ANDLINE + s.F_OutputWhere);
                        }
                    }

                    if (LinkWhere != String.Empty)
                    {
                        Regex _Regex = new Regex(AppConstans.BAGLAWHERESQL);
                        _SQLSelect = _Regex.Replace(_SQLSelect, AppConstans.ANDLINE + LinkWhere);
                    }

                    // Paging first formats {0} as the sort, {1} as P*N and {2} as (P+1)*N, then
                    // replaces the placeholder and markers with P*N+1 and (P+1)*N. Page 1 of size
                    // 25 gives {1}=25, {2}=50 and markers 26 and 50. F_PageSize is used as it is,
                    // without the fallback to 50 that LoadGridTable uses.
                    if (Bramero.Base.Configuration.Configure.AllowSQLPaging && myConfigure.Form.F_AllowPagging)
                    {
                        _SQLSelect = String.Format(_SQLSelect, (GetOrderBy() == String.Empty ? PKLists.Substring(0, PKLists.Length - 1).Replace(AppConstans.PKLISTSEPERATORCHR, ',') : GetOrderBy()), CurrentPage * myConfigure.Form.F_PageSize, (CurrentPage + 1) * myConfigure.Form.F_PageSize);
                        _SQLSelect = _SQLSelect.Replace(AppConstans.PKLISTSORT, GetOrderBy() == String.Empty ? PKLists.Substring(0, PKLists.Length - 1).Replace(AppConstans.PKLISTSEPERATORCHR, ',') : GetOrderBy()).Replace("@__xx1", (CurrentPage * myConfigure.Form.F_PageSize + 1).ToString()).Replace("@__xx2", ((CurrentPage + 1) * myConfigure.Form.F_PageSize).ToString());
                    }

                    if (myConfigure.InDebug)
                    {
                        Tracer.Add(p, _SQLSelect, "LoadTreeTable");
                    }

                    try
                    {
                        SqlHelper.FillDataset(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, _SQLSelect, Dataset, new string[] { AppConstans.STRTREETABLE }, p);
                    }
                    catch (Exception e)
                    {
                        myError.Add(e, "LoadTreeTable");
                    }
                }
            }
        }
        /// <summary>
        /// Fills the timeline table from SQLSelectGrid when the form shows a timeline or day pilot.
        /// Unlike LoadGridTable it adds no filter-field conditions, applies the quick filter even
        /// when LinkWhere is set, appends no ORDER BY, sets no TotalRows and does not copy back
        /// runtime variables.
        /// </summary>
        public void LoadTLTable()
        {
            if (myConfigure.Form == null)
            {
                return;
            }
            foreach (Configure.sQueryStringField QS in myConfigure.QueryStringGrids)
            {
                foreach (dtVS_FormFields col in myConfigure.Controls)
                {
                    if (col.F_FieldID == QS.OFieldName)
                    {
                        col.Value = QS.Value;
                        break;
                    }
                }
            }

            foreach (DictionaryEntry r in myConfigure.QuickParam)
            {
                foreach (dtVS_FormFields col in myConfigure.GridColumns)
                {
                    if (col.F_FieldName == r.Key.ToString())
                    {
                        col.Value = r.Value;
                    }
                }
            }

            if (myConfigure.Form.F_ShowTLine || myConfigure.Form.F_ShowDayPilot)
            {
                DataTable d = Dataset.Tables[AppConstans.STRGRIDTLTABLE];
                if (d != null) Dataset.Tables.Remove(AppConstans.STRGRIDTLTABLE);

                if (SQLSelectGrid != string.Empty)
                {
                    // Grid-column values are bound without original values, as in LoadGridTable.
                    SqlParameter[] p = CreateParameters(SQLSelectGrid, eArrSource.GridColumns, false);

                    string _SQLSelect = SQLSelectGrid;

                    if (DataspyKey != string.Empty)
                    {
                        dtVS_DataSpy s = dtVS_DataSpy.DB_GetByID(DataspyKey);
                        if (s != null && s.F_OutputWhere != string.Empty)
                        {
                            Regex _Regex = new Regex(AppConstans.BAGLAWHERESQL);
                            _SQLSelect = _Regex.Replace(_SQLSelect, AppConstans.ANDLINE + s.F_OutputWhere);
                        }
                    }

                    // The quick filter parameter is added only inside this branch, whereas
                    // LoadGridTable adds it in every case.
                    if (CurrentFilter.FieldName != string.Empty && CurrentFilter.FieldValue != string.Empty)
                    {
                        string w1 = string.Empty;
                        string w2 = string.Empty;

                        SqlParameter pa1 = null;
                        pa1 = new SqlParameter();
                        pa1.ParameterName = AppConstans.CURRENTFILTER;

                        switch (CurrentFilter.Type)
                        {
                            case 0:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    w1 = AppConstans.CURRENTFILTERDTXPRE + CurrentFilter.FieldName + AppConstans.CURRENTFILTERDTXPOST;
                                    w2 = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    w1 = CurrentFilter.FieldName + " = @";
                                    w2 = CurrentFilter.FieldValue;
                                }
                                break;
                            case 1:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    w1 = AppConstans.CURRENTFILTERDTXPRE + CurrentFilter.FieldName + AppConstans.CURRENTFILTERDTX1POST;
                                    w2 = CurrentFilter.FieldValue + "%";
                                }
                                else
                                {
                                    w1 = CurrentFilter.FieldName + " LIKE @";
                                    w2 = CurrentFilter.FieldValue + "%";
                                }
                                break;
                            case 2:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    w1 = AppConstans.CURRENTFILTERDTXPRE + CurrentFilter.FieldName + AppConstans.CURRENTFILTERDTX1POST;
                                    w2 = "%" + CurrentFilter.FieldValue + "%";
                                }
                                else
                                {
                                    w1 = CurrentFilter.FieldName + " LIKE @";
                                    w2 = "%" + CurrentFilter.FieldValue + "%";
                                }
                                break;
                            case 3:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    w1 = AppConstans.CURRENTFILTERDTXPRE + CurrentFilter.FieldName + AppConstans.CURRENTFILTERDTXPOST2;
                                    w2 = "%" + CurrentFilter.FieldValue + "%";
                                }
                                else
                                {
                                    w1 = CurrentFilter.FieldName + " NOT LIKE @";
                                    w2 = "%" + CurrentFilter.FieldValue + "%";
                                }
                                break;
                            case 4:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    w1 = AppConstans.CURRENTFILTERDTXPRE + CurrentFilter.FieldName + AppConstans.CURRENTFILTERDTX1POST;
                                    w2 = "%" + CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    w1 = CurrentFilter.FieldName + " LIKE @";
                                    w2 = "%" + CurrentFilter.FieldValue;
                                }
                                break;
                            case 5:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    w1 = AppConstans.CURRENTFILTERDTXPRE + CurrentFilter.FieldName + ", GetDate())=0";
                                    w2 = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    w1 = CurrentFilter.FieldName + " <> @";
                                    w2 = CurrentFilter.FieldValue;
                                }
                                break;

                            case 6:
                                if (getField(CurrentFilter.FieldName).F_ControlType_ == dtVS_FormFields.eControlType.DTX)
                                {
                                    w1 = AppConstans.CURRENTFILTERDTXPRE + CurrentFilter.FieldName + ", GetDate()) BETWEEN 0 AND @";
                                    w2 = CurrentFilter.FieldValue;
                                }
                                else
                                {
                                    w1 = CurrentFilter.FieldName + " = @";
                                    w2 = CurrentFilter.FieldValue;
                                }
                                break;
                            default:
                                w1 = string.Empty;
                                break;
                        }

                        w1 = w1.Replace("@", AppConstans.CURRENTFILTER);
                        pa1.Value = w2;

                        if (w1 != string.Empty)
                        {
                            Regex _Regex = new Regex(AppConstans.BAGLAWHERESQL);
                            _SQLSelect = _Regex.Replace(_SQLSelect, AppConstans.ANDLINE + w1);
                        }
                        AddToParameter(ref p, pa1);
                    }

                    if (LinkWhere != String.Empty)
                    {
                        Regex _Regex = new Regex(AppConstans.BAGLAWHERESQL);
                        _SQLSelect = _Regex.Replace(_SQLSelect, AppConstans.ANDLINE + LinkWhere);
                    }

                    try
                    {
                        if (myConfigure.Form.F_AdminWhere != null && myConfigure.Form.F_AdminWhere != string.Empty)
                        {
                            //F_AdminWhere;koşul1;sql1;koşul2;sql2;koşul3;sql3
                            string[] s = myConfigure.Form.F_AdminWhere.Split(';');
                            for (int i = 0; i < s.Length; i++)
                            {
                                if (i % 2 == 0 && s[i].Trim() != string.Empty && s[i + 1].Trim() != string.Empty)
                                {
                                    Script z = Script.Compile(AppConstans.EVALPARAM + s[i] + ";");
                                    foreach (Configure.sQueryStringField QSE in myConfigure.RegisteredVariable)
                                    {
                                        z.Context.SetItem(AppConstans.RUNTIMEPREFIX + QSE.OFieldName, QSE.Value == DBNull.Value ? null : QSE.Value);
                                    }
                                    foreach (Configure.sQueryStringField QSE in myConfigure.QueryStringVariable)
                                    {
                                        z.Context.SetItem(AppConstans.QUERYSTRINGPREFIX + QSE.OFieldName, QSE.Value == DBNull.Value ? null : QSE.Value);
                                    }
                                    z.Context.SetItem(AppConstans.USERIDPARAM, UserID);
                                    z.Context.SetItem(AppConstans.GROUPIDPARAM, (object)GroupID == DBNull.Value ? null : GroupID);
                                    z.Context.SetItem(AppConstans.LANGIDPARAM, (object)myConfigure.LangID == DBNull.Value ? null : myConfigure.LangID);
                                    z.Context.SetItem(AppConstans.APPCODEPARAM, AppConstans.APPCODE);
                                    z.Context.SetItem(AppConstans.DEPIDPARAM, (object)DepID == DBNull.Value ? null : DepID);
                                    z.Context.SetItem(AppConstans.SECIDPARAM, (object)SecID == DBNull.Value ? null : SecID);
                                    if ((bool)z.Execute())
                                    {
                                        Regex _Regex = new Regex(AppConstans.BAGLAWHERESQL);
                                        _SQLSelect = _Regex.Replace(_SQLSelect, AppConstans.ANDLINE + s[i + 1] + " ");
                                    }
                                    z = null;
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        myError.Add(e, "LoadMyPage");
                    }

                    try
                    {
                        if (myConfigure.Form.F_UserWhere != null && myConfigure.Form.F_UserWhere != string.Empty)
                        {
                            //F_UserWhere= koşul1;perrem1;perrcode1; koşul2;perrem2;perrcode2; koşul3;perrem3;perrcode3
                            string[] s = myConfigure.Form.F_UserWhere.Split(';');
                            for (int i = 0; i < s.Length; i++)
                            {
                                if (i % 3 == 0 && s[i].Trim() != string.Empty && s[i + 1].Trim() != string.Empty)
                                {
                                    Script z = Script.Compile(AppConstans.EVALPARAM + s[i] + ";");
                                    foreach (Configure.sQueryStringField QSE in myConfigure.RegisteredVariable)
                                    {
                                        z.Context.SetItem(AppConstans.RUNTIMEPREFIX + QSE.OFieldName, QSE.Value == DBNull.Value ? null : QSE.Value);
                                    }
                                    foreach (Configure.sQueryStringField QSE in myConfigure.QueryStringVariable)
                                    {
                                        z.Context.SetItem(AppConstans.QUERYSTRINGPREFIX + QSE.OFieldName, QSE.Value == DBNull.Value ? null : QSE.Value);
                                    }
                                    z.Context.SetItem(AppConstans.USERIDPARAM, UserID);
                                    z.Context.SetItem(AppConstans.GROUPIDPARAM, (object)GroupID == DBNull.Value ? null : GroupID);
                                    z.Context.SetItem(AppConstans.LANGIDPARAM, (object)myConfigure.LangID == DBNull.Value ? null : myConfigure.LangID);
                                    z.Context.SetItem(AppConstans.APPCODEPARAM, AppConstans.APPCODE);
                                    z.Context.SetItem(AppConstans.DEPIDPARAM, (object)DepID == DBNull.Value ? null : DepID);
                                    z.Context.SetItem(AppConstans.SECIDPARAM, (object)SecID == DBNull.Value ? null : SecID);
                                    if ((bool)z.Execute())
                                    {
                                        Regex _Regex = new Regex(s[i + 1], RegexOptions.IgnoreCase);
                                        _SQLSelect = _Regex.Replace(_SQLSelect, s[i + 2]);
                                    }
                                    z = null;
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        myError.Add(e, "LoadMyPage");
                    }

                    // Paging bounds are inlined exactly as in LoadTreeTable.
                    if (Bramero.Base.Configuration.Configure.AllowSQLPaging && myConfigure.Form.F_AllowPagging)
                    {
                        _SQLSelect = String.Format(_SQLSelect, (GetOrderBy() == String.Empty ? PKLists.Substring(0, PKLists.Length - 1).Replace(AppConstans.PKLISTSEPERATORCHR, ',') : GetOrderBy()), CurrentPage * myConfigure.Form.F_PageSize, (CurrentPage + 1) * myConfigure.Form.F_PageSize);
                        _SQLSelect = _SQLSelect.Replace(AppConstans.PKLISTSORT, GetOrderBy() == String.Empty ? PKLists.Substring(0, PKLists.Length - 1).Replace(AppConstans.PKLISTSEPERATORCHR, ',') : GetOrderBy()).Replace("@__xx1", (CurrentPage * myConfigure.Form.F_PageSize + 1).ToString()).Replace("@__xx2", ((CurrentPage + 1) * myConfigure.Form.F_PageSize).ToString());
                    }

                    if (myConfigure.InDebug)
                    {
                        Tracer.Add(p, _SQLSelect, "LoadTLTable");
                    }

                    try
                    {
                        SqlHelper.FillDataset(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, _SQLSelect, Dataset, new string[] { AppConstans.STRGRIDTLTABLE }, p);
                    }
                    catch (Exception e)
                    {
                        myError.Add(e, "LoadTLTable");
                    }
                }
            }
        }

        /// <summary>
        /// Saves and then reloads the record.
        /// </summary>
        public bool Save(ISimple obj)
        {
            return Save(obj, false);
        }

        /// <summary>
        /// Runs the upsert with field, original-value, unbound, system, query-string and registered
        /// parameters. With a timestamp field the stamp check runs first, and a mismatch rolls
        /// back, records a message and returns false. On success it commits, copies link field
        /// values back when F_NoOverrideDefaulByLink is set, and reads output parameters. Unless
        /// told not to, and when myError has no error, it notifies obj and reloads.
        /// </summary>
        public bool Save(ISimple obj, bool DontLoadAfterSave)
        {
            bool ret = true;
            if (SQLUpdate != String.Empty)
            {
                using (SqlConnection _SqlConnection = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    _SqlConnection.Open();
                    LocalHelper.UpdateSPID(_SqlConnection, UserID);

                    // The updater field is set before parameters are created, so its new value is
                    // bound.
                    if (myConfigure.SYS_UpdUser != null)
                    {
                        myConfigure.SYS_UpdUser.Value = UserID;
                    }

                    SqlTransaction T = null;
                    // An optional transaction named after UserID covers both the stamp check and
                    // the upsert.
                    if (myConfigure.Form.F_EnableSystemTran)
                    {
                        T = _SqlConnection.BeginTransaction(UserID);
                    }

                    using (SqlCommand _SqlCommand = new SqlCommand(SQLUpdate, _SqlConnection, T))
                    {
                        _SqlCommand.CommandTimeout = _SqlConnection.ConnectionTimeout;
                        _SqlCommand.CommandType = CommandType.Text;
                        SqlParameter[] p = CreateParameters(SQLUpdate, eArrSource.Fields, true, true, true, true, true);
                        _SqlCommand.Parameters.AddRange(p);

                        if (myConfigure.InDebug)
                        {
                            Tracer.Add(_SqlCommand, "Save");
                        }

                        try
                        {
                            bool editMode = true;
                            // The stamp check binds the stamp field's current Value, as loaded
                            // from the row, together with the key parameters.
                            if (myConfigure.SYS_TStamp != null)
                            {
                                SqlParameter param = CreateParameter(SQLTStamp, myConfigure.SYS_TStamp, AppConstans.eParamType.Field);
                                SqlParameter[] pk = CreateParameters(SQLTStamp, eArrSource.PK, true);
                                AddToParameter(ref pk, param);

                                object result = null;
                                if (T != null)
                                {
                                    result = SqlHelper.ExecuteScalar(T, CommandType.Text, SQLTStamp, pk);
                                }
                                else
                                {
                                    result = SqlHelper.ExecuteScalar(_SqlConnection, CommandType.Text, SQLTStamp, pk);
                                }
                                // A null result, such as when no row matches the key, counts as
                                // true, so a key with no row goes on to the insert.
                                editMode = (bool)(result == null ? true : result);
                            }

                            if (editMode)
                            {
                                _SqlCommand.ExecuteNonQuery();

                                if (myConfigure.Form.F_EnableSystemTran)
                                {
                                    T.Commit();
                                }

                                // Link values are refreshed from the saved controls so later link
                                // lookups see what was saved.
                                if (myConfigure.Form.F_NoOverrideDefaulByLink)
                                {
                                    for (int i = 0; i < myConfigure.QueryStringFields.Length; i++)
                                    {
                                        Configure.sQueryStringField QS = myConfigure.QueryStringFields[i];
                                        foreach (dtVS_FormFields col in myConfigure.Controls)
                                        {
                                            if (col.F_FieldID == QS.OFieldName)
                                            {
                                                myConfigure.QueryStringFields[i].Value = col.Value == null ? null : col.Value.ToString();
                                                break;
                                            }
                                        }
                                    }
                                }

                                // Copies InputOutput parameters back into the fields, including an
                                // identity returned by the generated insert.
                                ReadParameters(p);
                            }
                            else
                            {
                                if (myConfigure.Form.F_EnableSystemTran) T.Rollback(UserID);
                                myError.Add("Tablo Başkası tarafından güncellenmiştir. Şuan güncelleme yapamazsınız.", "Save");
                                ret = false;
                            }
                        }
                        catch (Exception e)
                        {
                            // Rollback runs only while the transaction still has a connection;
                            // SqlTransaction.Connection is null once the transaction has
                            // completed.
                            if (myConfigure.Form.F_EnableSystemTran && T.Connection != null) T.Rollback(UserID);
                            myError.Add(e, "Save");
                            ret = false;
                        }
                    }

                    if (myConfigure.Form.F_EnableSystemTran)
                    {
                        T.Dispose();
                    }
                    _SqlConnection.Close();
                    T = null;
                }
            }
            // Load looks up the key fields, which hold the new identity when it came back through
            // an output parameter.
            if (!DontLoadAfterSave && !myError.IsError)
            {
                if (obj != null)
                {
                    obj.UpdateMaster();
                    obj.RegisterVariable(); // Datayla bir ilgisi yok, fakat sadece submitte istenilen degerleri update manager'a yolluyor.
                }
                Load();
            }

            return ret;
        }

        /// <summary>
        /// Runs SQLDelete with field parameters inside the optional transaction, with no stamp
        /// check. When no error is recorded it reloads; after a generated delete the key matches no
        /// row, so the fields end up null and IsRow false.
        /// </summary>
        public bool Delete()
        {
            bool ret = true;
            if (SQLDelete != String.Empty)
            {
                using (SqlConnection _SqlConnection = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    _SqlConnection.Open();
                    LocalHelper.UpdateSPID(_SqlConnection, UserID);

                    SqlTransaction T = null;
                    if (myConfigure.Form.F_EnableSystemTran)
                    {
                        T = _SqlConnection.BeginTransaction(UserID);
                    }

                    using (SqlCommand _SqlCommand = new SqlCommand(SQLDelete, _SqlConnection, T))
                    {
                        _SqlCommand.CommandTimeout = _SqlConnection.ConnectionTimeout;
                        _SqlCommand.CommandType = CommandType.Text;
                        // The two-argument overload binds original values as well.
                        _SqlCommand.Parameters.AddRange(CreateParameters(SQLDelete, eArrSource.Fields));

                        if (myConfigure.InDebug)
                        {
                            Tracer.Add(_SqlCommand, "Delete");
                        }
                        try
                        {
                            _SqlCommand.ExecuteNonQuery();
                            if (myConfigure.Form.F_EnableSystemTran)
                                T.Commit();
                            ret = true;
                        }
                        catch (Exception e)
                        {
                            // The error is recorded before the rollback, and the method returns
                            // false.
                            myError.Add(e, "Delete");
                            if (myConfigure.Form.F_EnableSystemTran) T.Rollback(UserID);
                            ret = false;
                        }
                    }
                    _SqlConnection.Close();
                }
            }
            if (!myError.IsError)
            {
                Load();
            }
            return ret;
        }
        /// <summary>
        /// Takes the first row of the grid table's DefaultView, so a sort or filter set on the view
        /// counts. Copies its key columns into fields and QuickParam, sets CurrentSelectedKey and
        /// loads the record; returns false when the view is empty.
        /// </summary>
        public bool LoadFirst()
        {
            DataRowView row = null;

            if (Dataset.Tables[AppConstans.STRGRIDTABLE].DefaultView.Count > 0)
            {
                row = Dataset.Tables[AppConstans.STRGRIDTABLE].DefaultView[0];
            }

            if (row != null)
            {
                string fKey = String.Empty;
                foreach (string F in PKLists.Split(AppConstans.PKLISTSEPERATORCHR))
                {
                    if (F != String.Empty)
                    {
                        object l = row[F];
                        if (l != null)
                        {
                            fKey += l.ToString() + AppConstans.PKLISTSEPERATOR;
                            setValue(F, l);
                            setQuickParamValue(F, l);
                        }
                    }
                }
                CurrentSelectedKey = fKey;
                Load();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null while IsRow is false, even for values set by LoadDefaults, and null for an
        /// unknown id.
        /// </summary>
        public object getValue(string FieldID)
        {
            if (IsRow == false)
            {
                return null;
            }

            dtVS_FormFields col = getField(FieldID);
            if (col != null)
            {
                return col.Value;
            }
            return null;
        }
        /// <summary>
        /// FieldID has to match a field's F_FieldID; otherwise getField returns null and the
        /// assignment throws NullReferenceException.
        /// </summary>
        public void setValue(string FieldID, object value)
        {
            getField(FieldID).Value = value;
        }
        /// <summary>
        /// Adds or replaces the entry. Load matches QuickParam keys against the key fields'
        /// F_FieldName.
        /// </summary>
        public void setQuickParamValue(string FieldID, object value)
        {
            myConfigure.QuickParam[FieldID] = value;
        }

        /// <summary>
        /// First field in Fields whose F_FieldID equals the id, compared exactly; null when none
        /// matches or Fields is null.
        /// </summary>
        public dtVS_FormFields getField(string FieldID)
        {
            if (myConfigure.Fields != null)
                foreach (dtVS_FormFields c in myConfigure.Fields)
                {
                    if (c.F_FieldID == FieldID)
                        return c;
                }
            return null;
        }

        /// <summary>
        /// First field with the given row number and panel group, or null.
        /// </summary>
        public dtVS_FormFields getFieldByNoRow(int NoRow, string PanelGroup)
        {
            if (myConfigure.Fields != null)
                foreach (dtVS_FormFields c in myConfigure.Fields)
                {
                    if (c.F_NoRow == NoRow && c.F_PanelGroup == PanelGroup)
                        return c;
                }
            return null;
        }

        /// <summary>
        /// Registered variables are matched by RUNTIMEPREFIX plus OFieldName and query-string
        /// variables by QUERYSTRINGPREFIX plus QFieldName; without a match a default-initialised
        /// value is returned instead of null.
        /// </summary>
        public Configure.sQueryStringField getOtherField(string FieldKey)
        {
            foreach (Configure.sQueryStringField c in myConfigure.RegisteredVariable)
            {
                if (AppConstans.RUNTIMEPREFIX + c.OFieldName == FieldKey)
                    return c;
            }
            foreach (Configure.sQueryStringField c in myConfigure.QueryStringVariable)
            {
                if (AppConstans.QUERYSTRINGPREFIX + c.QFieldName == FieldKey)
                    return c;
            }
            return new Configure.sQueryStringField();
        }

        /// <summary>
        /// Returns OrderBy only when it equals, ignoring case, the F_FieldName, __FieldName or
        /// F_FieldID of a field in Fields or GridColumns, so only configured names reach the ORDER
        /// BY text; otherwise it returns empty and callers fall back to the default order.
        /// </summary>
        private string GetOrderBy()
        {
            if (OrderBy == null || OrderBy == String.Empty) return String.Empty;
            dtVS_FormFields[][] lists = new dtVS_FormFields[][] { myConfigure.Fields, myConfigure.GridColumns };
            foreach (dtVS_FormFields[] list in lists)
            {
                if (list == null) continue;
                foreach (dtVS_FormFields c in list)
                {
                    if (string.Equals(c.F_FieldName, OrderBy, StringComparison.OrdinalIgnoreCase) || string.Equals(c.__FieldName, OrderBy, StringComparison.OrdinalIgnoreCase) || string.Equals(c.F_FieldID, OrderBy, StringComparison.OrdinalIgnoreCase))
                        return OrderBy;
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Case-insensitive lookup by F_FieldName; first match or null.
        /// </summary>
        public dtVS_FormFields getField2(string FieldName)
        {
            foreach (dtVS_FormFields c in myConfigure.Fields)
            {
                if (c.F_FieldName.ToLower() == FieldName.ToLower())
                    return c;
            }
            return null;
        }


        /// <summary>
        /// Wraps SQL in BEGIN TRY/END TRY with a CATCH that re-raises ERROR_MESSAGE() prefixed by
        /// 'Mesaj:-' at severity 16, state 1. Severity 16 reaches SqlClient as a SqlException, so
        /// callers see the failure in their catch block.
        /// </summary>
        public string AddTryCatchSQL(string SQL)
        {
            StringBuilder x = new StringBuilder();
            x.AppendLine("BEGIN TRY");
            x.AppendLine(SQL);
            x.AppendLine("END TRY");
            x.AppendLine("BEGIN CATCH");
            x.AppendLine("DECLARE @ERROR_ALINAMADIM AS NVARCHAR(MAX)");
            x.AppendLine(" SET @ERROR_ALINAMADIM = 'Mesaj:-' + ERROR_MESSAGE();");
            x.AppendLine("RAISERROR(@ERROR_ALINAMADIM,16,1);");
            x.AppendLine("END CATCH");
            return x.ToString();
        }

        #region SqlParameter Metotları

        /// <summary>
        /// Builds the parameter array for a query text. Database fields of the chosen array give
        /// value parameters and, with orgfields, original-value ones; then come unbound fields,
        /// system variables, query-string variables, registered variables and, whatever the flags,
        /// filter fields. Most entries are added only when the text mentions their name; the user,
        /// group, language, app code, department and section values are added whenever
        /// systemvariable is set.
        /// </summary>
        public SqlParameter[] CreateParameters(string Query, eArrSource sourefield, bool orgfields, bool unbound, bool registervariable, bool qsvariable, bool systemvariable)
        {
            string currPrefix = string.Empty;

            SqlParameter[] pp = new SqlParameter[] { };

            dtVS_FormFields[] rr;
            switch (sourefield)
            {
                case eArrSource.Fields:
                    rr = myConfigure.Fields;
                    break;

                case eArrSource.Buttons:
                    rr = myConfigure.Buttons;
                    break;

                case eArrSource.Controls:
                    rr = myConfigure.Controls;
                    break;

                case eArrSource.ToLoad:
                    rr = myConfigure.ToLoad;
                    break;

                case eArrSource.ToRead:
                    rr = myConfigure.ToRead;
                    break;

                case eArrSource.ToSave:
                    rr = myConfigure.ToSave;
                    break;

                case eArrSource.ToWrite:
                    rr = myConfigure.ToWrite;
                    break;

                case eArrSource.GridColumns:
                    rr = myConfigure.GridColumns;
                    break;

                case eArrSource.PK:
                    rr = myConfigure.PK;
                    break;

                default:
                    rr = new dtVS_FormFields[] { };
                    break;
            }

            // Only database-bound fields of the chosen array are considered here.
            for (int i = 0; i < rr.Length; i++)
            {
                if (rr[i].IsDBField)
                {
                    AddToParameter(ref pp, CreateParameter(Query, rr[i], AppConstans.eParamType.Field));
                    if (orgfields)
                    {
                        AddToParameter(ref pp, CreateParameter(Query, rr[i], AppConstans.eParamType.FieldOrg));
                    }
                }
            }

            // Unbound fields come from myConfigure.Unbound, not from the chosen array, and need
            // IsUnboundField.
            if (unbound && myConfigure.Unbound != null)
            {
                for (int i = 0; i < myConfigure.Unbound.Length; i++)
                {
                    if (myConfigure.Unbound[i].IsUnboundField)
                    {
                        AddToParameter(ref pp, CreateParameter(Query, myConfigure.Unbound[i], AppConstans.eParamType.UnboundField));
                    }
                }
            }

            if (systemvariable)
            {
                AddToParameter(ref pp, new SqlParameter(AppConstans.SQLSYSUSERID, UserID));
                AddToParameter(ref pp, new SqlParameter(AppConstans.GROUPIDPARAM, GroupID));
                // A null language is sent as DBNull; the other five values are passed as they are.
                AddToParameter(ref pp, new SqlParameter(AppConstans.LANGIDPARAM, (object)myConfigure.LangID ?? DBNull.Value));
                AddToParameter(ref pp, new SqlParameter(AppConstans.APPCODEPARAM, AppConstans.APPCODE));
                AddToParameter(ref pp, new SqlParameter(AppConstans.DEPIDPARAM, DepID));
                AddToParameter(ref pp, new SqlParameter(AppConstans.SECIDPARAM, SecID));

                // Row number, page, quick filter field, condition, value and data spy key are sent
                // as strings, each only when the text mentions its name.
                currPrefix = AppConstans.VROWNO;
                if (VarIsUsed(Query, currPrefix))
                {
                    AddToParameter(ref pp, new SqlParameter(currPrefix, RowNum.ToString()));
                }
                currPrefix = AppConstans.VPAGENO;
                if (VarIsUsed(Query, currPrefix))
                {
                    AddToParameter(ref pp, new SqlParameter(currPrefix, CurrentPage.ToString()));
                }
                currPrefix = AppConstans.CURRENTFILTER;
                if (VarIsUsed(Query, currPrefix))
                {
                    AddToParameter(ref pp, new SqlParameter(currPrefix, CurrentFilter.FieldName));
                }
                currPrefix = AppConstans.VCURRENTFILTERCOND;
                if (VarIsUsed(Query, currPrefix))
                {
                    AddToParameter(ref pp, new SqlParameter(currPrefix, CurrentFilter.Type.ToString()));
                }
                currPrefix = AppConstans.VCURRENTFILTERDEPINDENT;
                if (VarIsUsed(Query, currPrefix))
                {
                    AddToParameter(ref pp, new SqlParameter(currPrefix, CurrentFilter.FieldValue.ToString()));
                }
                currPrefix = AppConstans.VDATASPY;
                if (VarIsUsed(Query, currPrefix))
                {
                    AddToParameter(ref pp, new SqlParameter(currPrefix, DataspyKey.ToString()));
                }
            }

            if (qsvariable)
            {
                foreach (Configure.sQueryStringField scell in myConfigure.QueryStringVariable)
                {
                    currPrefix = AppConstans.QUERYSTRINGPREFIX + scell.QFieldName;
                    if (VarIsUsed(Query, currPrefix))
                    {
                        AddToParameter(ref pp, new SqlParameter(currPrefix, (scell.Value == null) ? DBNull.Value : scell.Value));
                    }
                }
            }

            if (registervariable)
            {
                foreach (Configure.sQueryStringField scell in myConfigure.RegisteredVariable)
                {
                    currPrefix = AppConstans.RUNTIMEPREFIX + scell.OFieldName;
                    if (VarIsUsed(Query, currPrefix))
                    {
                        SqlParameter got = new SqlParameter(currPrefix, (scell.Value == null) ? DBNull.Value : scell.Value);
                        got.Direction = ParameterDirection.InputOutput;
                        // Registered variables are InputOutput with size 4000, since a
                        // variable-length output parameter needs a size; ReadRegisterVariable
                        // later copies their returned values back.
                        got.Size = 4000;
                        AddToParameter(ref pp, got);
                    }
                }
            }

            // Filter parameters are built with the Filter type for every filter with a column
            // pattern, regardless of the flags.
            foreach (dtVS_FormFields col in myConfigure.Filters)
            {
                if (col.F_FieldName.Length > 0)
                {
                    AddToParameter(ref pp, CreateParameter(Query, col, AppConstans.eParamType.Filter));
                }
            }

            return pp;
        }

        public static bool VarIsUsed(string Query, string VarName)
        {
            Regex x1 = new Regex(VarName, RegexOptions.IgnoreCase);
            return x1.IsMatch(Query);
        }
        /// <summary>
        /// The shorter overloads default the remaining flags to true; the one-argument form also
        /// uses eArrSource.Fields.
        /// </summary>
        public SqlParameter[] CreateParameters(string Query, eArrSource sourefield, bool orgfields)
        {
            return CreateParameters(Query, sourefield, orgfields, true, true, true, true);
        }
        public SqlParameter[] CreateParameters(string Query, eArrSource sourefield)
        {
            return CreateParameters(Query, sourefield, true, true, true, true, true);
        }
        public SqlParameter[] CreateParameters(string Query)
        {
            return CreateParameters(Query, eArrSource.Fields);
        }
        /// <summary>
        /// Appends one parameter and ignores null; both branches of the ternary grow the array by
        /// one.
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
        /// Appends a whole array: the length becomes the old one plus p.Length and p is copied to
        /// the end. From 2 and 3 the new length is (2+1)+3-1=5 with p at 2 to 4; from 0 and 3 it is
        /// 3.
        /// </summary>
        public static void AddToParameter(ref SqlParameter[] pp, SqlParameter[] p)
        {
            if (p != null)
            {
                Array.Resize(ref pp, (pp.Length == 0 ? 1 : pp.Length + 1) + p.Length - 1);
                Array.Copy(p, 0, pp, pp.Length - p.Length, p.Length);
            }
        }

        /// <summary>
        /// Returns null when the field has neither a name nor an unbound role, or when the text
        /// does not mention its variable name. Otherwise the name is the prefix from
        /// AppConstans.GetVarPrefix and the value is ValueOrg for FieldOrg and Value otherwise,
        /// with null sent as DBNull.
        /// </summary>
        public static SqlParameter CreateParameter(string Query, dtVS_FormFields f, AppConstans.eParamType t)
        {
            string currPrefix = string.Empty;
            SqlParameter p = null;

            if (f.F_FieldName != string.Empty || f.IsUnboundField)
            {
                p = new SqlParameter();

                currPrefix = AppConstans.GetVarPrefix(t, f);
                if (!VarIsUsed(Query, currPrefix))
                {
                    return null;
                }


                p.ParameterName = currPrefix;
                if (t == AppConstans.eParamType.FieldOrg)
                {
                    p.Value = (f.ValueOrg == null) ? DBNull.Value : f.ValueOrg;
                }
                else
                {
                    p.Value = (f.Value == null) ? DBNull.Value : f.Value;
                }

                // Only fields with F_DataTypeSQL_ get a typed parameter and an explicit direction;
                // F_Is2Dir makes it InputOutput, which ReadParameters needs to copy a value back.
                // Without a data type the parameter keeps the default Input direction.
                if (f.F_DataTypeSQL_ != null && f.F_DataTypeSQL_.Length > 0)
                {
                    DbTypeParser _DbTypeParser = new DbTypeParser(f.F_DataTypeSQL_);
                    _DbTypeParser.SetParemeter(ref p);
                    _DbTypeParser = null;

                    if (f.F_Is2Dir)
                    {
                        p.Direction = ParameterDirection.InputOutput;
                    }
                    else
                    {
                        p.Direction = ParameterDirection.Input;
                    }
                }
            }
            return p;
        }

        /// <summary>
        /// The parameter name is only the RegisterVar prefix, with no field name appended.
        /// </summary>
        public static SqlParameter CreateParameter(Configure.sQueryStringField RegisterField)
        {
            SqlParameter _SqlParameter = new SqlParameter(AppConstans.GetVarPrefix(AppConstans.eParamType.RegisterVar), RegisterField.Value);
            _SqlParameter.Value = RegisterField.Value;
            return _SqlParameter;
        }

        /// <summary>
        /// The name is the prefix for dataType followed by fieldName.
        /// </summary>
        public static SqlParameter CreateParameter(string fieldName, Type type, AppConstans.eParamType dataType, object value)
        {
            SqlParameter _SqlParameter = new SqlParameter(AppConstans.GetVarPrefix(dataType) + fieldName, value);
            return _SqlParameter;
        }

        /// <summary>
        /// For F_Is2Dir fields that are database-bound or unbound, copies the value of the
        /// parameter named PARAMPREFIX plus F_FieldName or UNBOUNDPARAMPREFIX plus F_FieldID; a
        /// returned NULL arrives as DBNull.Value. Registered variables are refreshed afterwards.
        /// </summary>
        public void ReadParameters(SqlParameter[] pp)
        {
            foreach (dtVS_FormFields col in myConfigure.Fields)
            {
                if (col.F_Is2Dir)
                {
                    if (col.IsDBField || col.IsUnboundField)
                    {
                        foreach (SqlParameter p in pp)
                        {
                            if (p.ParameterName == AppConstans.PARAMPREFIX + col.F_FieldName)
                            {
                                col.Value = p.Value;
                            }
                            if (p.ParameterName == AppConstans.UNBOUNDPARAMPREFIX + col.F_FieldID)
                            {
                                col.Value = p.Value;
                            }
                        }
                    }
                }
            }
            ReadRegisterVariable(pp);
        }

        /// <summary>
        /// Matches RUNTIMEPREFIX plus OFieldName and writes through the array index, so the stored
        /// element changes; a later matching parameter overwrites an earlier one.
        /// </summary>
        public void ReadRegisterVariable(SqlParameter[] pp)
        {
            for (int i = 0; i < myConfigure.RegisteredVariable.Length; i++)
            {
                Configure.sQueryStringField QS = myConfigure.RegisteredVariable[i];
                foreach (SqlParameter p in pp)
                {
                    if (p.ParameterName == AppConstans.RUNTIMEPREFIX + QS.OFieldName)
                    {
                        myConfigure.RegisteredVariable[i].Value = p.Value;
                    }
                }
            }
        }
        #endregion SqlParameter Metotları 

        #region Data Tip dönüştürme

        /// <summary>
        /// Maps control types to SqlDbType: DTX gives DateTime, NTX Float, and TXT and all other
        /// types NVarChar.
        /// </summary>
        private SqlDbType tgetSqlType(dtVS_FormFields.eControlType a)
		{
			switch(a)
			{
                case dtVS_FormFields.eControlType.TXT:
					return SqlDbType.NVarChar;
                case dtVS_FormFields.eControlType.DTX:
					return SqlDbType.DateTime;
                case dtVS_FormFields.eControlType.NTX:
					return SqlDbType.Float;
				default :
					return SqlDbType.NVarChar;
			}
        }

        /// <summary>
        /// Same mapping as T-SQL type text, with NTX as NUMERIC(18,4).
        /// </summary>
        public string getSqlType(dtVS_FormFields.eControlType ControlType)
        {
            switch (ControlType)
            {
                case dtVS_FormFields.eControlType.TXT:
                    return "NVARCHAR";
                case dtVS_FormFields.eControlType.DTX:
                    return "DATETIME";
                case dtVS_FormFields.eControlType.NTX:
                    return "NUMERIC(18,4)";
                default:
                    return "NVARCHAR";
            }
        }
        /// <summary>
        /// Formats a value as an inline SQL literal. Null gives NULL; text, date and other types
        /// are quoted with single quotes doubled, while NTX stays unquoted with commas turned into
        /// dots, so '12,5' gives 12.5. DBNull is not treated as null and turns into an empty
        /// literal.
        /// </summary>
        public string getSqlValue(dtVS_FormFields.eControlType ControlType, object value)
        {
            if (value == null)
            {
                return "NULL";
            }

            switch (ControlType)
            {
                case dtVS_FormFields.eControlType.TXT:
                    return "'" + value.ToString().Replace("'", "''") + "'";
                case dtVS_FormFields.eControlType.DTX:
                    return "'" + value.ToString().Replace("'", "''") + "'";
                case dtVS_FormFields.eControlType.NTX:
                    return value.ToString().Replace(",", ".");
                default:
                    return "'" + value.ToString().Replace("'", "''") + "'";
            }
        }
        #endregion

        #region javascript autoregister params
        /// <summary>
        /// Concatenates, for each control with F_RegisterInJS, 'var ', its F_JSVariable,
        /// AppConstans.SQLJOIN and its value as text, with null or DBNull giving empty text;
        /// nothing is placed between entries.
        /// </summary>
        public string GetJsParams()
        {
            string s = string.Empty;
            foreach (dtVS_FormFields col in myConfigure.Controls)
            {
                if (col.F_RegisterInJS)
                {
                    s += "var " + col.F_JSVariable + AppConstans.SQLJOIN + (col.Value == null || col.Value == DBNull.Value ? string.Empty : col.Value.ToString());
                }
            }
            return s;
        }
        #endregion

        /// <summary>
        /// Shape of CurrentFilter; marked Serializable like the enclosing class.
        /// </summary>
        [Serializable]
        public struct sFields
        {
            public string FieldName;
            public string FieldValue;
            public int Type;
        }
    }

}
