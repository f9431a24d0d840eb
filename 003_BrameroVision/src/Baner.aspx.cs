/*
 * Shows a banner text inside an update panel and refreshes it from a timer. On the first load the
 * timer is switched on only when the user has a non-empty ID and the banner setting allows it.
 * Each tick runs the configured banner query with the user's and application's values. It writes
 * the first value returned into the literal and then refreshes the panel.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Bramero.Base.Configuration;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using Bramero.Tools.DataAccess;
namespace Bramero.Vision
{
    public partial class Baner : VisionBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // With an empty UserID the timer stays off whatever the banner setting says.
                if (LoginUser.UserID != "")
                {
                    tmBaner.Enabled = mySettings.BanerShow;
                }
                else
                {
                    tmBaner.Enabled = false;
                }
            }
        }
        protected void tmBaner_Tick(object sender, System.EventArgs args)
        {
            try
            {
                using (SqlConnection myConn = new SqlConnection(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL))
                {
                    // The array starts empty, and the four values are added through
                    // AddToParameter, which takes the array by reference.
                    SqlParameter[] parameterArray = new SqlParameter[0];
                    myObject.AddToParameter(ref parameterArray, new SqlParameter("@_UserID", LoginUser.UserID));
                    myObject.AddToParameter(ref parameterArray, new SqlParameter("@_GroupID", LoginUser.GroupID));
                    myObject.AddToParameter(ref parameterArray, new SqlParameter("@_LangID", LoginUser.LangID));
                    myObject.AddToParameter(ref parameterArray, new SqlParameter("@_AppCode", AppConstans.APPCODE));
                    // Errors from running or reading the query are swallowed, so a failed tick
                    // leaves the banner text unchanged instead of failing the request.
                    try
                    {
                        SqlDataReader myReader = SqlHelper.ExecuteReader(myConn, CommandType.Text, mySettings.BanerQuery, parameterArray);
                        // Only the first column of the first row is used; when the query returns
                        // no rows the literal keeps its previous text.
                        if (myReader.Read())
                        {
                            liBaner.Text = myReader[0].ToString();
                        }
                    }
                    catch (Exception)
                    {
                    }
                    myConn.Close();
                }
            }
            catch (Exception)
            {
            }
            // This runs after both try blocks, so the panel is refreshed even when the query
            // failed.
            upBaner.Update();
        }
    }
}
