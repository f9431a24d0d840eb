/*
 * Provides row classes for three tables (form groups, form profiles, form rights), plus an
 * IComparer that sorts dtVS_FormFields objects. Each row class copies a DataRow's string columns
 * into private fields, exposes them as F_ properties, and wraps named stored procedures through
 * Bramero.Base.Data.DataReader to update, remove, fetch by key, fetch all and search. DB_Update
 * sends the key columns as InputOutput parameters and reads them back after the call, so the
 * returned object carries the keys as the procedure left them. The non-key values are copied from
 * the arguments, not read back. The comparer casts both arguments and passes the actual ordering
 * to dtVS_FormFields.CompareTo along with the mode chosen through ComparisonMethod.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Bramero.Vision.Lib;
using Bramero.Base.Tools;
using System.Data.SqlClient;
using System.ComponentModel.Design;
using System.Collections;

namespace Bramero.Vision.Lib.Data
{
    /// <summary>
    /// Non-generic comparer for sorts that take an IComparer, such as Array.Sort or ArrayList.Sort.
    /// It decides no ordering itself: it only checks the argument types and forwards the selected
    /// ComparisonType to dtVS_FormFields.CompareTo.
    /// </summary>
    public class dtVS_FormFieldsComparer : IComparer
    {

        // Declare an enumeration to be used to determine which comparison method to use 
        // when comparing objects of dtVS_FormFieldsComparer. 
        public enum ComparisonType
        {
            /// <summary>
            /// FieldID is pinned to 1, so ByName gets 2. Neither named member is 0.
            /// </summary>
            FieldID = 1,
            ByName
        }

        // Declare a ComparisonType variable to store the type of comparison to perform. 
        private ComparisonType comparisonMethod;

        // Declare a constructor for the dtVS_FormFieldsComparer class. 
        public dtVS_FormFieldsComparer()
        {
        }

        // Declare a read-write property that sets the type of comparison to perform 
        // when comparing the two objects of type dtVS_FormFields. 
        public ComparisonType ComparisonMethod
        {
            get
            {
                return comparisonMethod;
            }
            set
            {
                comparisonMethod = value;
            }
        }

        // Implement the Compare method that is required by the 
        // IComparer interface. 
        public int Compare(object x, object y)
        {

            // First, cast Object x as dtVS_FormFields. 
            dtVS_FormFields Field1;
            // A null argument fails the is test as well as a wrong type, so a null in the sorted
            // collection throws ArgumentException here rather than being ordered.
            if (x is dtVS_FormFields)
            {
                Field1 = x as dtVS_FormFields;
            }
            else
            {
                throw new System.ArgumentException("Parameter is not a dtVS_FormFields.");
            }

            // Next, cast Object y as dtVS_FormFields. 
            dtVS_FormFields Field2;
            if (y is dtVS_FormFields)
            {
                Field2 = y as dtVS_FormFields;
            }
            else
            {
                throw new System.ArgumentException("Parameter is not a dtVS_FormFields.");
            }

            // We now have two valid dtVS_FormFields objects.

            // Return the results of calling the objects' CompareTo method.
            // Provide our ComparisonMethod as an argument.
            return Field1.CompareTo(Field2, ComparisonMethod);

        }
    }

    /// <summary>
    /// Row of the form groups table. ParentID is the column DB_GetByParentID filters on, and a null
    /// ParentID is sent to the update procedure as DBNull.
    /// </summary>
    public sealed class dtVS_FormGroups
    {
        /// <summary>
        /// The FName constants hold the column names, but the DataRow constructor uses the same
        /// names as literals, so renaming a column means changing both places.
        /// </summary>
        public const string FName_GroupID = "GroupID";
        public const string FName_ParentID = "ParentID";
        public const string FName_GroupDesc = "GroupDesc";

        private string groupID;
        private string parentID;
        private string groupDesc;


        /// <summary>
        /// A DBNull column leaves its field null. A non-string column value makes the (string) cast
        /// throw InvalidCastException. A column absent from the row's table makes the DataRow
        /// indexer throw.
        /// </summary>
        public dtVS_FormGroups(DataRow Row)
        {
            if (Row["GroupID"] != System.DBNull.Value) { groupID = (string)Row["GroupID"]; }
            if (Row["ParentID"] != System.DBNull.Value) { parentID = (string)Row["ParentID"]; }
            if (Row["GroupDesc"] != System.DBNull.Value) { groupDesc = (string)Row["GroupDesc"]; }
        }

        public dtVS_FormGroups() { }

        public string F_GroupID
        {
            get { return this.groupID; }
            set { groupID = value; }
        }

        public string F_ParentID
        {
            get { return this.parentID; }
            set { parentID = value; }
        }

        public string F_GroupDesc
        {
            get { return this.groupDesc; }
            set { groupDesc = value; }
        }

        public static dtVS_FormGroups DB_Update(string _GroupID, string _ParentID, string _GroupDesc)
        {
            SqlParameter _GroupIDParam = new SqlParameter();

            _GroupIDParam.ParameterName = "@GroupID";
            _GroupIDParam.Value = _GroupID;
            _GroupIDParam.Direction = ParameterDirection.InputOutput;
            _GroupIDParam.DbType = DbType.String;
            // A string parameter that returns a value needs a declared Size. 50 is the most
            // characters that can come back in @GroupID.
            _GroupIDParam.Size = 50;

            SqlParameter[] upParams = new SqlParameter[] 
                {
                    _GroupIDParam,
                    new SqlParameter("@ParentID", _ParentID == null ? System.DBNull.Value : (object)_ParentID),
                    new SqlParameter("@GroupDesc", _GroupDesc == null ? System.DBNull.Value : (object)_GroupDesc),
                };

            SqlParameterCollection Params = Bramero.Base.Data.DataReader.MSSQL_DB_Update("uspVS_FormGroups_Update", upParams);

            dtVS_FormGroups Row = new dtVS_FormGroups();

            // If the procedure leaves @GroupID as NULL, the value is DBNull and this cast throws
            // InvalidCastException.
            Row.F_GroupID = (string)Params["@GroupID"].Value;
            Row.F_ParentID = _ParentID;
            Row.F_GroupDesc = _GroupDesc;

            return Row;
        }

        /// <summary>
        /// Sends this object's current values but does not change this object. The key the
        /// procedure returns is only on the new object it gives back.
        /// </summary>
        public dtVS_FormGroups DB_Update()
        {
            return DB_Update(F_GroupID, F_ParentID, F_GroupDesc);
        }

        /// <summary>
        /// Removal is keyed on GroupID alone. What happens to groups whose ParentID points at it is
        /// left to uspVS_FormGroups_Remove.
        /// </summary>
        public static void DB_Remove(string _GroupID)
        {
            Bramero.Base.Data.DataReader.MSSQL_DB_Remove("uspVS_FormGroups_Remove",
                new SqlParameter("@GroupID", _GroupID)
            );
        }

        /// <summary>
        /// The helper builds the row from the given type and procedure, and the result is cast
        /// straight to dtVS_FormGroups.
        /// </summary>
        public static dtVS_FormGroups DB_GetByID(string _GroupID)
        {
            return (dtVS_FormGroups)Bramero.Base.Data.DataReader.MSSQL_DB_GetRow(typeof(dtVS_FormGroups), "uspVS_FormGroups_GetByPK",
                new SqlParameter("@GroupID", _GroupID)
            );
        }

        public static dtVS_FormGroups[] DB_Get()
        {
            return (dtVS_FormGroups[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_FormGroups), "uspVS_FormGroups_Get");
        }

        /// <summary>
        /// Unlike DB_Update, null arguments are passed as raw null values. SqlClient then omits
        /// those parameters, so the procedure's own defaults for them apply.
        /// </summary>
        public static dtVS_FormGroups[] DB_Search(string _GroupID, string _ParentID, string _GroupDesc)
        {
            SqlParameter[] SearchParams = new SqlParameter[] 
                {
                    new SqlParameter("@GroupID", _GroupID),
                    new SqlParameter("@ParentID", _ParentID),
                    new SqlParameter("@GroupDesc", _GroupDesc),
                }; return (dtVS_FormGroups[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_FormGroups), "uspVS_FormGroups_Search", SearchParams);
        }

        /// <summary>
        /// Returns the groups whose ParentID equals _ParentID, as selected by
        /// uspVS_FormGroups_GetByParentID.
        /// </summary>
        public static dtVS_FormGroups[] DB_GetByParentID(string _ParentID)
        {
            return (dtVS_FormGroups[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_FormGroups), "uspVS_FormGroups_GetByParentID",
                new SqlParameter("@ParentID", _ParentID)
            );
        }

        /// <summary>
        /// Which groups count as main is decided entirely by uspVS_FormGroups_GetMain. No filter is
        /// passed from here.
        /// </summary>
        public static dtVS_FormGroups[] DB_GetMain()
        {
            return (dtVS_FormGroups[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_FormGroups), "uspVS_FormGroups_GetMain");
        }

        /// <summary>
        /// The order of the returned array is whatever uspVS_FormGroups_GetSorted produces. Nothing
        /// is sorted in this code.
        /// </summary>
        public static dtVS_FormGroups[] DB_GetSorted()
        {
            return (dtVS_FormGroups[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_FormGroups), "uspVS_FormGroups_GetSorted");
        }
    }

    /// <summary>
    /// Row keyed by the FormID and UserID pair, holding one DefaultDataSpy value for that pair.
    /// </summary>
    public sealed class dtVS_FormProfiles
    {
        public const string FName_FormID = "FormID";
        public const string FName_UserID = "UserID";
        public const string FName_DefaultDataSpy = "DefaultDataSpy";

        private string formID;
        private string userID;
        private string defaultDataSpy;


        public dtVS_FormProfiles(DataRow Row)
        {
            if (Row["FormID"] != System.DBNull.Value) { formID = (string)Row["FormID"]; }
            if (Row["UserID"] != System.DBNull.Value) { userID = (string)Row["UserID"]; }
            if (Row["DefaultDataSpy"] != System.DBNull.Value) { defaultDataSpy = (string)Row["DefaultDataSpy"]; }
        }

        public dtVS_FormProfiles() { }

        public string F_FormID
        {
            get { return this.formID; }
            set { formID = value; }
        }

        public string F_UserID
        {
            get { return this.userID; }
            set { userID = value; }
        }

        public string F_DefaultDataSpy
        {
            get { return this.defaultDataSpy; }
            set { defaultDataSpy = value; }
        }

        /// <summary>
        /// Both key parts go out as InputOutput strings of size 50 and are read back into the
        /// result. DefaultDataSpy is echoed from the argument, with null sent as DBNull.
        /// </summary>
        public static dtVS_FormProfiles DB_Update(string _FormID, string _UserID, string _DefaultDataSpy)
        {
            SqlParameter _FormIDParam = new SqlParameter();

            _FormIDParam.ParameterName = "@FormID";
            _FormIDParam.Value = _FormID;
            _FormIDParam.Direction = ParameterDirection.InputOutput;
            _FormIDParam.DbType = DbType.String;
            _FormIDParam.Size = 50;

            SqlParameter _UserIDParam = new SqlParameter();

            _UserIDParam.ParameterName = "@UserID";
            _UserIDParam.Value = _UserID;
            _UserIDParam.Direction = ParameterDirection.InputOutput;
            _UserIDParam.DbType = DbType.String;
            _UserIDParam.Size = 50;

            SqlParameter[] upParams = new SqlParameter[] 
                {
                    _FormIDParam,
                    _UserIDParam,
                    new SqlParameter("@DefaultDataSpy", _DefaultDataSpy == null ? System.DBNull.Value : (object)_DefaultDataSpy),
                };

            SqlParameterCollection Params = Bramero.Base.Data.DataReader.MSSQL_DB_Update("uspVS_FormProfiles_Update", upParams);

            dtVS_FormProfiles Row = new dtVS_FormProfiles();

            // Either cast throws InvalidCastException if the procedure sets that key parameter to
            // NULL.
            Row.F_FormID = (string)Params["@FormID"].Value;
            Row.F_UserID = (string)Params["@UserID"].Value;
            Row.F_DefaultDataSpy = _DefaultDataSpy;

            return Row;
        }

        /// <summary>
        /// Like the groups version, returns a new object and leaves this one unchanged.
        /// </summary>
        public dtVS_FormProfiles DB_Update()
        {
            return DB_Update(F_FormID, F_UserID, F_DefaultDataSpy);
        }

        /// <summary>
        /// Both key parts are required to identify the profile row to remove.
        /// </summary>
        public static void DB_Remove(string _FormID, string _UserID)
        {
            Bramero.Base.Data.DataReader.MSSQL_DB_Remove("uspVS_FormProfiles_Remove",
                new SqlParameter("@FormID", _FormID),
                new SqlParameter("@UserID", _UserID)
            );
        }

        public static dtVS_FormProfiles DB_GetByID(string _FormID, string _UserID)
        {
            return (dtVS_FormProfiles)Bramero.Base.Data.DataReader.MSSQL_DB_GetRow(typeof(dtVS_FormProfiles), "uspVS_FormProfiles_GetByPK",
                new SqlParameter("@FormID", _FormID),
                new SqlParameter("@UserID", _UserID)
            );
        }

        public static dtVS_FormProfiles[] DB_Get()
        {
            return (dtVS_FormProfiles[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_FormProfiles), "uspVS_FormProfiles_Get");
        }

        /// <summary>
        /// Null arguments are sent as raw nulls and so are left out of the call, letting the search
        /// procedure's defaults take over.
        /// </summary>
        public static dtVS_FormProfiles[] DB_Search(string _FormID, string _UserID, string _DefaultDataSpy)
        {
            SqlParameter[] SearchParams = new SqlParameter[] 
                {
                    new SqlParameter("@FormID", _FormID),
                    new SqlParameter("@UserID", _UserID),
                    new SqlParameter("@DefaultDataSpy", _DefaultDataSpy),
                }; return (dtVS_FormProfiles[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_FormProfiles), "uspVS_FormProfiles_Search", SearchParams);
        }
    }

    /// <summary>
    /// Row of the form rights table. It has only the two key columns, so a row existing for a
    /// UserID and FormID pair is the whole record.
    /// </summary>
    public sealed class dtVS_FormRights
    {
        public const string FName_UserID = "UserID";
        public const string FName_FormID = "FormID";

        private string userID;
        private string formID;



        public dtVS_FormRights(DataRow Row)
        {
            if (Row["UserID"] != System.DBNull.Value) { userID = (string)Row["UserID"]; }
            if (Row["FormID"] != System.DBNull.Value) { formID = (string)Row["FormID"]; }
        }

        public dtVS_FormRights() { }

        public string F_UserID
        {
            get { return this.userID; }
            set { userID = value; }
        }

        public string F_FormID
        {
            get { return this.formID; }
            set { formID = value; }
        }

        /// <summary>
        /// Takes UserID first, while DB_Remove and DB_GetByID take FormID first. All of them are
        /// strings, so swapped arguments compile without warning.
        /// </summary>
        public static dtVS_FormRights DB_Update(string _UserID, string _FormID)
        {
            SqlParameter _FormIDParam = new SqlParameter();

            _FormIDParam.ParameterName = "@FormID";
            _FormIDParam.Value = _FormID;
            _FormIDParam.Direction = ParameterDirection.InputOutput;
            _FormIDParam.DbType = DbType.String;
            _FormIDParam.Size = 50;

            SqlParameter _UserIDParam = new SqlParameter();

            _UserIDParam.ParameterName = "@UserID";
            _UserIDParam.Value = _UserID;
            _UserIDParam.Direction = ParameterDirection.InputOutput;
            _UserIDParam.DbType = DbType.String;
            _UserIDParam.Size = 50;

            // Only the two InputOutput key parameters are sent, since the table has no other
            // columns.
            SqlParameter[] upParams = new SqlParameter[] 
                {
                    _FormIDParam,
                    _UserIDParam,
                };

            SqlParameterCollection Params = Bramero.Base.Data.DataReader.MSSQL_DB_Update("uspVS_FormRights_Update", upParams);

            dtVS_FormRights Row = new dtVS_FormRights();

            // The result's keys come from the values the procedure writes back, not from the
            // arguments.
            Row.F_UserID = (string)Params["@UserID"].Value;
            Row.F_FormID = (string)Params["@FormID"].Value;

            return Row;
        }

        /// <summary>
        /// Passes UserID then FormID, matching the static overload's order, and returns a new
        /// object.
        /// </summary>
        public dtVS_FormRights DB_Update()
        {
            return DB_Update(F_UserID, F_FormID);
        }

        /// <summary>
        /// The argument order here is FormID, UserID, the reverse of DB_Update.
        /// </summary>
        public static void DB_Remove(string _FormID, string _UserID)
        {
            Bramero.Base.Data.DataReader.MSSQL_DB_Remove("uspVS_FormRights_Remove",
                new SqlParameter("@FormID", _FormID),
                new SqlParameter("@UserID", _UserID)
            );
        }

        /// <summary>
        /// Same FormID, UserID order as DB_Remove.
        /// </summary>
        public static dtVS_FormRights DB_GetByID(string _FormID, string _UserID)
        {
            return (dtVS_FormRights)Bramero.Base.Data.DataReader.MSSQL_DB_GetRow(typeof(dtVS_FormRights), "uspVS_FormRights_GetByPK",
                new SqlParameter("@FormID", _FormID),
                new SqlParameter("@UserID", _UserID)
            );
        }

        public static dtVS_FormRights[] DB_Get()
        {
            return (dtVS_FormRights[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_FormRights), "uspVS_FormRights_Get");
        }

        /// <summary>
        /// Search arguments follow the DB_Update order, UserID then FormID. Nulls are sent as raw
        /// values and so omitted from the call.
        /// </summary>
        public static dtVS_FormRights[] DB_Search(string _UserID, string _FormID)
        {
            SqlParameter[] SearchParams = new SqlParameter[] 
                {
                    new SqlParameter("@UserID", _UserID),
                    new SqlParameter("@FormID", _FormID),
                }; return (dtVS_FormRights[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_FormRights), "uspVS_FormRights_Search", SearchParams);
        }

        /// <summary>
        /// Returns every rights row stored for one user, whichever forms they name.
        /// </summary>
        public static dtVS_FormRights[] DB_GetByUserID(string _UserID)
        {
            return (dtVS_FormRights[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_FormRights), "uspVS_FormRights_GetByUserID",
                new SqlParameter("@UserID", _UserID)
            );
        }

        /// <summary>
        /// Removes all rights rows for the user in one procedure call, instead of one DB_Remove
        /// call per form.
        /// </summary>
        public static void DB_RemoveByUserID(string _UserID)
        {
            Bramero.Base.Data.DataReader.MSSQL_DB_Remove("uspVS_FormRights_RemoveByUserID",
                new SqlParameter("@UserID", _UserID)
            );
        }
    }
}
