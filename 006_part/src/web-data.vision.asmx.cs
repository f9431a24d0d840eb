/*
 * SOAP service that runs a stored SQL script chosen by a code, passing in values from a DataSet
 * the client sends. After the shared login check and a history entry, exec loads the active script
 * text for CODE from VS_RemoteScript. It turns the first row of the client's first table into
 * @-named parameters and fills a "VisionData" table. Unlike the other services, it throws when the
 * login fails. Query errors are logged to dtVS_Errors and then thrown back to the caller.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

using System.Data;
using System.Data.SqlClient;

using Bramero.Vision.Lib.Data;
using Bramero.Base.Configuration;

using Bramero.Base.Tools;
using Bramero.Base.Data;


/// <summary>
/// Summary description for VisionData
/// </summary>
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[WebServiceBinding(Name = "VisionData", ConformsTo = WsiProfiles.BasicProfile1_1)]
public class VisionData : System.Web.Services.WebService
{
    /// <summary>
    /// Bound from the "user" SOAP header; null without one.
    /// </summary>
    public UserCredentials user;
    public VisionData()
    {
    }

    [WebMethod, SoapHeader("user"), SoapDocumentMethod(Binding="VisionData")]
    public DataSet exec(string CODE,DataSet Data)
    {
        WebTool webTool = new WebTool(Context.ApplicationInstance);
        
        if (Common.checkUser(this.user, webTool.IPFrom, webTool.UserAgent, System.Configuration.ConfigurationManager.AppSettings["APPCODE"]))
        {
            Bramero.Vision.Lib.Data.dtVS_History.DB_Add(user.userName, null, Context.Request.Url.ToString(), Context.Request.HttpMethod,"[exec] CODE=" + CODE);
            
            DataSet result =new DataSet();

            string script="";
            
                try
                {
                    // Only rows with IsActive=1 match. A missing row gives null or DBNull from
                    // ExecuteScalar, which Convert.ToString turns into "", handled just below.
                    script = Convert.ToString(Bramero.Tools.DataAccess.SqlHelper.ExecuteScalar(Configure.ConnectionStringMSSQL,CommandType.Text,"Select ScriptBody FROM VS_RemoteScript(nolock) WHERE Code=@CODE AND IsActive=1",new SqlParameter("@CODE",CODE)));
            
                }
                catch(Exception ex)
                {
                    // Rethrows with only the message, so the original exception type and stack
                    // trace do not reach the caller.
                    throw new Exception(ex.Message);
                }
            // An unknown or inactive code returns null instead of a DataSet.
            if (script == "")
                return null;


            SqlParameter[] sp = new SqlParameter[1];
            sp[0] = new SqlParameter("@Code", CODE);
            if (Data != null)
            {
               // Only Tables[0] and its first row are read; each column becomes "@" + column name.
               // E.g. columns Id and Name with row (5, "x") give @Code, @Id=5 and @Name="x". A
               // Data with no tables or no rows makes this indexing throw.
               foreach(DataColumn dc in Data.Tables[0].Columns)
               {
                   Array.Resize<SqlParameter>(ref sp, sp.Length + 1);
                   sp[sp.Length - 1] = new SqlParameter("@" + dc.ColumnName, Data.Tables[0].Rows[0][dc.ColumnName]);  
               }
            }


            try
            {
                Bramero.Tools.DataAccess.SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, script, result, new string[] { "VisionData" }, sp);
            }
            catch (Exception ex)
            {
                // Logs the code, source, message, service name, user and query string before
                // rethrowing with the message only.
                Bramero.Vision.Lib.Data.dtVS_Errors.DB_Add(CODE, ex.Source, ex.Message, "VisionData", user.userName, null, Context.ApplicationInstance.Request.QueryString.ToString());
                throw new Exception(ex.Message);
            }
            return result;
        }

        // A failed login surfaces as a SOAP fault, not as a null result.
        throw new Exception("Wrong login or password");
        
    }
    [WebMethod, SoapHeader("user"), SoapDocumentMethod(Binding="VisionData")]
    public string CheckConnection()
    {
        WebTool webTool = new WebTool(Context.ApplicationInstance);
        
        if (Common.checkUser(this.user, webTool.IPFrom, webTool.UserAgent, System.Configuration.ConfigurationManager.AppSettings["APPCODE"]))
        {
            // Same login test as exec, but reported as text instead of an exception.
            return "Połaczenie OK.";
        }
        return "Błąd logowania.";
    }
}
