/*
 * SOAP service that runs read-only SQL held in app settings and returns the rows as a DataSet.
 * Each method checks the login the same way as the other services. It then writes a history entry
 * with the user, URL, HTTP method and arguments through dtVS_History.DB_Add. After that it looks
 * up a SQL text under a key built from CODE and fills one named table. Every query gets CODE as
 * the @Code parameter. Database errors inside FillDataset are swallowed, so a caller may get an
 * empty DataSet. A failed login returns null.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

using System.Configuration;
using System.Data;
using System.Data.SqlClient;

using Bramero.Vision.Lib.Data;
using Bramero.Base.Configuration;

using Bramero.Base.Tools;
using Bramero.Base.Data;

/// <summary>
/// Summary description for ShopData
/// </summary>
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[WebServiceBinding(Name = "ShopData", ConformsTo = WsiProfiles.BasicProfile1_1)]
public class ShopData : System.Web.Services.WebService
{
    /// <summary>
    /// Bound from the "user" SOAP header; null without a header, which fails checkUser.
    /// </summary>
    public UserCredentials user;
    public ShopData()
    {
    }

    [WebMethod, SoapHeader("user"), SoapDocumentMethod(Binding="ShopData")]
    public DataSet getData(string CODE,string TYPE,string Conditions)
    {
        WebTool webTool = new WebTool(Context.ApplicationInstance);
        
        if (Common.checkUser(this.user, webTool.IPFrom, webTool.UserAgent, System.Configuration.ConfigurationManager.AppSettings["APPCODE"]))
        {
           
            DataSet result =new DataSet();

            // The history entry is written before the SQL key is checked, so even a call with an
            // unknown key is recorded.
            Bramero.Vision.Lib.Data.dtVS_History.DB_Add(user.userName, null, Context.Request.Url.ToString(), Context.Request.HttpMethod, "[getData] CODE=" + CODE + ", TYPE=" + TYPE + ", Condition=" + Conditions);
            
            // Key format is CODE_SQL_TYPE, e.g. CODE "A" and TYPE "ITEMS" read the setting
            // "A_SQL_ITEMS"; a missing key yields null.
            string sqlcode = ConfigurationManager.AppSettings[CODE + "_SQL_" + TYPE];
           
            if (sqlcode == null)
                return null;

            SqlParameter[] sp = new SqlParameter[1];
            sp[0] = new SqlParameter("@Code", CODE);
            // Conditions is a '|' separated list and empty items are skipped. Items starting with
            // '@' become parameters; all others are spliced into the SQL text.
            if (Conditions.Length > 0)
            {
                foreach (var item in Conditions.Split('|'))
                {
                    if (item != "")
                        if (item.Substring(0, 1) == "@")
                        {
                            // Only the text between the first and second '=' is used as the value.
                            // An item such as "@X=" has an empty value, so the Substring below
                            // throws outside the try block.
                            string[] cond = item.Split(new char[] { '=' });
                            // sp always holds @Code here, so this grows the array by one slot per
                            // parameter item.
                            Array.Resize<SqlParameter>(ref sp, sp.Length == 0 ? 1 : (sp.Length + 1));
                            // A value starting with a quote loses its first and last characters,
                            // e.g. "@Region='N'" gives parameter @Region = "N"; the last character
                            // is dropped even if it is not a quote.
                            if (cond[1].Substring(0, 1) == "'")
                                cond[1] = cond[1].Substring(1, cond[1].Length - 2);

                            sp[sp.Length - 1] = new SqlParameter(cond[0], cond[1]);
                        }
                        else
                        {
                            // The template must contain "1=1" to take these items. Every
                            // occurrence is rewritten, e.g. "Qty>5" turns each "1=1" into "1=1 AND
                            // Qty>5".
                            sqlcode = sqlcode.Replace("1=1", "1=1 AND " + item);
                        }
                }
            }
            

            try
            {
                // The result table is named TYPE + "Data", e.g. "ITEMSData". Any exception is
                // discarded, so the DataSet returned below may be empty or partly filled.
                Bramero.Tools.DataAccess.SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, sqlcode, result, new string[] { TYPE + "Data" }, sp);
            }
            catch (Exception)
            {
            }
            return result;
        }

        return null;
    }

    [WebMethod, SoapHeader("user"), SoapDocumentMethod(Binding = "ShopData")]
    public DataSet getCustomers(string CODE)
    {
        WebTool webTool = new WebTool(Context.ApplicationInstance);

        if (Common.checkUser(this.user, webTool.IPFrom, webTool.UserAgent, System.Configuration.ConfigurationManager.AppSettings["APPCODE"]))
        {
            Bramero.Vision.Lib.Data.dtVS_History.DB_Add(user.userName, null, Context.Request.Url.ToString(), Context.Request.HttpMethod, "[getCustomers] CODE=" + CODE);

            DataSet result = new DataSet();
            // Reads the setting CODE_SQL_CUSTOMERS and fills a table named "Customers"; only @Code
            // is supplied.
            string sqlcode = ConfigurationManager.AppSettings[CODE + "_SQL_CUSTOMERS"];

            SqlParameter[] sp = new SqlParameter[1];
            sp[0] = new SqlParameter("@Code", CODE);
            
            try
            {
                Bramero.Tools.DataAccess.SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, sqlcode, result, new string[] { "Customers" }, sp);
            }
            catch (Exception)
            {
            }
            return result;
        }

        return null;
    }

    [WebMethod, SoapHeader("user"), SoapDocumentMethod(Binding = "ShopData")]
    public DataSet getItemsForCustomer(string CODE, string CustomerID)
    {
        WebTool webTool = new WebTool(Context.ApplicationInstance);

        if (Common.checkUser(this.user, webTool.IPFrom, webTool.UserAgent, System.Configuration.ConfigurationManager.AppSettings["APPCODE"]))
        {
            Bramero.Vision.Lib.Data.dtVS_History.DB_Add(user.userName, null, Context.Request.Url.ToString(), Context.Request.HttpMethod, "[getItemsForCustomer] CODE=" + CODE + ", CustomerID=" + CustomerID);

            DataSet result = new DataSet();
            string sqlcode = ConfigurationManager.AppSettings[CODE + "_SQL_ITEMS_FOR_CUSTOMER"];

            // The customer id is passed as a string parameter alongside @Code. The SQL comes from
            // CODE_SQL_ITEMS_FOR_CUSTOMER and the rows land in "ItemsForCustomer".
            SqlParameter[] sp = new SqlParameter[2];
            sp[0] = new SqlParameter("@CustomerID", CustomerID);
            sp[1] = new SqlParameter("@Code", CODE);

            try
            {
                Bramero.Tools.DataAccess.SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, sqlcode, result, new string[] { "ItemsForCustomer" }, sp);
            }
            catch (Exception)
            {
            }
            return result;
        }

        return null;
    }

    [WebMethod, SoapHeader("user"), SoapDocumentMethod(Binding="ShopData")]
    public string CheckConnection()
    {
        WebTool webTool = new WebTool(Context.ApplicationInstance);

        if (Common.checkUser(this.user, webTool.IPFrom, webTool.UserAgent, System.Configuration.ConfigurationManager.AppSettings["APPCODE"]))
        {
            // Same login test as the data methods, reported as text instead of null.
            return "Połaczenie OK.";
        }

        return "Błąd logowania.";
    }

   

}
