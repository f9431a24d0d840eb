/*
 * User type whose login hook sets the skin from settings and then fills in the identity fields. In
 * eAppType.ActiveDirecotry mode it stores an RV_PASS value and hands over to the base login logic.
 * Otherwise any non-empty username is marked logged in at once, and the VS_Groups_UserInfo stored
 * procedure is queried for the user's ID, group and language. If no row comes back or the query
 * fails, GroupID and LangID stay empty while LogIn stays true.
 */
using System;
using System.Data;
using System.Web;
using Bramero.Vision.Lib.Data;
using System.Data.SqlClient;
using Bramero.Base.Configuration;

namespace Bramero.Vision
{
    public class myUser : Bramero.Base.BaseClass.LoginUser
    {
        public myUser(string username, string pass, HttpApplication application)
            : base(username, pass, application)
        {
        }
        public override void OnLoging(string username, string pass, string _OptionalInfo, string _OptionalInfo2)
        {
            this.Skin = mySettings.SCHEMA;

            // UserSkin is set only in UserRegeistry mode. In System mode or any other mode it
            // keeps its earlier value.
            if (mySettings.SKIN_MODE != eSKIN_MODE.System)
            {
                if (mySettings.SKIN_MODE == eSKIN_MODE.UserRegeistry)
                {
                    UserSkin = true;
                }
            }

            if (mySettings.APPMODE == mySettings.eAppType.ActiveDirecotry)
            {
                this.SetValue("RV_PASS", "zzz");
                base.OnLoging(username, pass, _OptionalInfo, _OptionalInfo2);
            }
            else
            {
                // A null or empty username skips the rest, so the identity fields keep whatever
                // values they had before.
                if (username != null && username != "")
                {
                    this.UserID = username;
                    this.GroupID = "";
                    this.LangID = "";
                    this.LogIn = true;

                    using (SqlConnection conn = new SqlConnection(Configure.ConnectionStringMSSQL))
                    {
                        conn.Open();
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            cmd.CommandText = "VS_Groups_UserInfo";
                            cmd.Connection = conn;
                            // The command timeout reuses the connection's configured timeout.
                            cmd.CommandTimeout = conn.ConnectionTimeout;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.Add(new SqlParameter("@UserID", username));
                            try
                            {
                                using (SqlDataReader res = cmd.ExecuteReader())
                                {
                                    // Only the first row is read. Any further rows are ignored.
                                    if (res.Read())
                                    {
                                        this.UserID = res["UserID"].ToString();
                                        this.GroupID = res["GroupID"].ToString();
                                        this.LangID = res["LangID"].ToString();
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        conn.Close();
                    }
                }
            }
        }
    }

}
