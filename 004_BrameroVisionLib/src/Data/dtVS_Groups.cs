/*
 * Maps a two-column group record, an ID and a name that are both strings, between data rows and
 * objects. It also wraps the calls that list, search, fetch, write and delete these records. Every
 * static method passes a script path under Lib2, plus any SqlParameters, to a DataReader method
 * and casts the result to this type or to an array of it. DB_Update sends the ID in both
 * directions and builds its result from the ID that comes back and the name it was given. The
 * instance DB_Update forwards the current properties to that static method.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Bramero.Base.Data;

namespace Bramero.Vision.Lib.Data {
    public sealed class dtVS_Groups {
        /// <summary>GroupID</summary>
        public const string FName_GroupID = "GroupID";

        /// <summary>GroupName</summary>
        public const string FName_GroupName = "GroupName";


        private string _GroupID;
        private string _GroupName;

        /// <summary>
        /// Each field is set only when its column is not DBNull, so a null column leaves the field
        /// null. Each column must exist and hold a string; otherwise the indexer or the cast
        /// throws.
        /// </summary>
        public dtVS_Groups(DataRow Row) {
            if (Row["GroupID"] != DBNull.Value) {
                this._GroupID = (string)Row["GroupID"];
            }
            if (Row["GroupName"] != DBNull.Value) {
                this._GroupName = (string)Row["GroupName"];
            }
        }

        public dtVS_Groups() {
        }

        public static dtVS_Groups[] DB_GetSorted() {
            return (dtVS_Groups[])DataReader.MSSQL_DB_Get(typeof(dtVS_Groups), "Lib2\\VS_Groups_GetSorted.sql");
        }

        public string F_GroupID {
            get { return _GroupID; }
            set { _GroupID = value; }
        }

        public string F_GroupName {
            get { return _GroupName; }
            set { _GroupName = value; }
        }

        /// <summary>
        /// Aggiorna in VS_Groups
        /// </summary>
        /// <param name="_GroupID"></param>
        /// <param name="_GroupName"></param>
        /// <returns>dtVS_Groups</returns>
        public static dtVS_Groups DB_Update(string _GroupID, string _GroupName) {
            SqlParameter paramGroupID = new SqlParameter();
            paramGroupID.ParameterName = "@GroupID";
            paramGroupID.Value = _GroupID;
            // InputOutput lets the update script write the group ID back, and that value is read
            // from RetVals below. The ID goes in exactly as given, without the DBNull mapping that
            // GroupName gets.
            paramGroupID.Direction = ParameterDirection.InputOutput;
            paramGroupID.DbType = DbType.String;
            paramGroupID.Size = 50;

            SqlParameter[] SQLParams = new SqlParameter[2] {
				paramGroupID,
				new SqlParameter("@GroupName", (_GroupName!=null) ? _GroupName : (object)DBNull.Value)
						};

            SqlParameterCollection RetVals = DataReader.MSSQL_DB_Update("Lib2\\VS_Groups_Update.sql", SQLParams);

            dtVS_Groups VS_Groups = new dtVS_Groups();

            // The result's ID comes from the returned parameter, not from the argument, while the
            // name is the argument echoed back. A DBNull value here makes the string cast throw.
            VS_Groups.F_GroupID = (string)RetVals["@GroupID"].Value;
            VS_Groups.F_GroupName = _GroupName;

            return VS_Groups;
        }

        /// <summary>
        /// Aggiorna l'istanza attuale in VS_Groups
        /// </summary>
        public dtVS_Groups DB_Update() {
            // Sends this instance through the static overload and returns a new object. This
            // instance does not pick up the returned ID.
            return DB_Update(F_GroupID, F_GroupName);
        }

        public static void DB_Remove(string _GroupID){
			string strSQLPath = "Lib2\\VS_Groups_Delete.sql";

			SqlParameter[] SQLParams = new SqlParameter[1]{
							new SqlParameter("@GroupID", _GroupID)
						};

			DataReader.MSSQL_DB_Remove(strSQLPath, SQLParams);
		}

        public static dtVS_Groups DB_GetByID(string _GroupID) {
			return (dtVS_Groups)DataReader.MSSQL_DB_GetRow(typeof(dtVS_Groups),
				 "Lib2\\VS_Groups_GetByID.sql",
				 new SqlParameter[1]{
					new SqlParameter("@GroupID", _GroupID)
				});
		}

        public static dtVS_Groups[] DB_Get() {
            return (dtVS_Groups[])DataReader.MSSQL_DB_Get(typeof(dtVS_Groups), "Lib2\\VS_Groups_Get.sql");
        }

        public static dtVS_Groups[] DB_Search(string _GroupID, string _GroupName) {
            // As in DB_Update, a null criterion goes out as a parameter with a DBNull value. How
            // that filters is up to the search script.
            SqlParameter[] SQLParams = new SqlParameter[2] {
                new SqlParameter("@GroupID", (_GroupID!=null) ? _GroupID : (object)DBNull.Value),
                new SqlParameter("@GroupName", (_GroupName!=null) ? _GroupName : (object)DBNull.Value)
                        };

            return (dtVS_Groups[])DataReader.MSSQL_DB_Get(typeof(dtVS_Groups), "Lib2\\VS_Groups_Search.sql", SQLParams);
        }
    }
}
