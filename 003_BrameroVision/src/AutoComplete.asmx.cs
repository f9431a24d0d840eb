/*
 * Serves autocomplete suggestions to script callers. The context-free overload returns random
 * three-letter completions of the prefix. The contextual overload parses the context key, looks up
 * the SQL configured for the form field and the per-form myObject held in session, and binds the
 * form's current field values, user, group, query-string and registered variables plus the prefix
 * as parameters. It then returns up to count values from the first result column.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using Bramero.Vision.Lib.Data;
using static Bramero.Vision.Lib.Configure;
using Bramero.Base.Controls;
using Bramero.Vision.Lib;

namespace Bramero.Vision
{
    /// <summary>
    /// Web-serwis podpowiedzi dla pol AC i ACVAL
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class AutoComplete : System.Web.Services.WebService
    {
        public AutoComplete()
        {
        }

        /// <summary>
        /// Exposed under a separate message name so the two GetCompletionList overloads can coexist
        /// as web methods; a count of 0 is treated as 10.
        /// </summary>
        [WebMethod(MessageName = "GetCompletionListNoContext")]
        public string[] GetCompletionList(string prefixText, int count)
        {
            if (count == 0)
            {
                count = 10;
            }

            if (prefixText.Equals("xyz"))
            {
                return new string[0];
            }

            // Random.Next excludes its upper bound, so the first added character has a code from
            // 65 to 89 and the next two from 97 to 121; with prefix "ab" and count 3 this returns
            // three strings of five characters each.
            Random random = new Random();
            List<string> items = new List<string>(count);
            for (int i = 0; i < count; i++)
            {
                char c1 = (char)random.Next(65, 90);
                char c2 = (char)random.Next(97, 122);
                char c3 = (char)random.Next(97, 122);

                items.Add(prefixText + c1 + c2 + c3);
            }
            return items.ToArray();
        }

        private myObject myObject(String FormID)
        {
            return ((myObject)Session[FormID]);
        }

        /// <summary>
        /// The context key is semicolon-separated. With MULTIPLE_WIN on, "W1;F10;5" gives session
        /// key "W1F10", form F10 and field 5; otherwise "F10;5" gives session key "F10". Returns an
        /// empty array when no SQL is configured or no session object exists.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string[] GetCompletionList(String prefixText, int count, String contextKey)
        {
            int a = 0;
            string MultiWinPrefix = "";
            if (mySettings.MULTIPLE_WIN)
            {
                MultiWinPrefix = contextKey.Split(';')[a];
                a++;
            }
            string FormID = contextKey.Split(';')[a];
            string FieldID = contextKey.Split(';')[a + 1];

            string SQL = dtVS_FormFields.DB_GetACSql(FormID, FieldID);
            if (SQL == "") return new string[0];
            List<string> items = new List<string>(count);
            if (count == 0)
            {
                count = 10;
            }

            myObject my = myObject(MultiWinPrefix + FormID);

            if (my == null) { return new string[0]; }

            using (SqlConnection cn = new SqlConnection(Base.Configuration.Configure.ConnectionStringMSSQL))
            {
                cn.Open();
                using (SqlCommand cm = new SqlCommand(SQL, cn))
                {
                    cm.CommandTimeout = cn.ConnectionTimeout;
                    cm.CommandType = CommandType.Text;
                    // Every database field of the form contributes two parameters, @Name with the
                    // current value and @OLD_Name with the original one, with null sent as DBNull,
                    // so the configured SQL can refer to either.
                    for (int i = 0; i < my.myConfigure.ToLoad.Length; i++)
                    {
                        Lib.Data.dtVS_FormFields to = my.myConfigure.ToLoad[i];
                        if (to.IsDBField)
                        {
                            cm.Parameters.Add(new SqlParameter("@" + to.F_FieldName, to.Value == null ? (System.Object)DBNull.Value : to.Value));
                            cm.Parameters.Add(new SqlParameter("@OLD_" + to.F_FieldName, to.ValueOrg == null ? (System.Object)DBNull.Value : to.ValueOrg));
                        }
                    }

                    SqlParameter prm;
                    prm = new SqlParameter("@_UserID", my.UserID);
                    cm.Parameters.Add(prm);
                    prm = new SqlParameter("@_GroupID", my.GroupID);
                    cm.Parameters.Add(prm);

                    foreach (sQueryStringField qs in my.myConfigure.QueryStringVariable)
                    {
                        cm.Parameters.Add(new SqlParameter("@QS_" + qs.QFieldName, qs.Value == null ? (System.Object)DBNull.Value : qs.Value));
                    }
                    foreach (sQueryStringField rv in my.myConfigure.RegisteredVariable)
                    {
                        cm.Parameters.Add(new SqlParameter("@RV_" + rv.OFieldName, rv.Value == null ? (System.Object)DBNull.Value : rv.Value));
                    }
                    // The prefix becomes a LIKE pattern, so "ab" is sent as "ab%".
                    cm.Parameters.Add(new SqlParameter("@PARAM", prefixText + "%"));
                    if (my.myConfigure.InDebug)
                    {
                        my.Tracer.Add(cm, "LoadAutoComplete");
                    }

                    // Query errors are recorded in the session object's error list rather than
                    // thrown, so the caller receives whatever rows were read before the failure,
                    // possibly none.
                    try
                    {
                        using (SqlDataReader rd = cm.ExecuteReader())
                        {
                            int c = 0;
                            while (rd.Read())
                            {
                                c++;
                                items.Add((rd.GetValue(0)).ToString());
                                // Reading stops once count rows are collected, even if the query
                                // returns more.
                                if (c >= count)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        my.myError.Add(exc, "LoadAutoComplete");
                    }
                }

                cn.Close();
            }

            return items.ToArray();
        }
    }
}
