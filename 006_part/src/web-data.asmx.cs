/*
 * SOAP service over dtNL_Mails records. It can list the records in the ToSend status for a
 * profile, save a record sent back by the client, hand out a blank record, or test the login.
 * Every method first builds a WebTool from the running application. It then passes the header
 * credentials, the caller IP, the user agent and the APPCODE app setting to Common.checkUser, and
 * acts only if that passes. A failed check never throws: it returns null, does nothing, or returns
 * a failure text.
 */
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

using System.Data.SqlClient;

using Bramero.Vision.Lib.Data;
using Bramero.Base.Configuration;

using Bramero.Base.Tools;
using Bramero.Base.Data;

using Bramero.Messenger.Data;

/// <summary>
/// Summary description for BrameroData
/// </summary>
[WebService(Namespace="http://tempuri.org/")]
[WebServiceBinding(Name="BrameroData", ConformsTo=WsiProfiles.BasicProfile1_1)]
public class BrameroData : System.Web.Services.WebService
{
    /// <summary>
    /// Filled from the SOAP header named by SoapHeader("user") before a method runs; it stays null
    /// when the caller sends no header, and then every login check fails.
    /// </summary>
    public UserCredentials user;
    public BrameroData()
    {
    }

    [WebMethod, SoapHeader("user"), SoapDocumentMethod(Binding="BrameroData")]
    public dtNL_Mails[] GetSmsToSend(string ProfileID)
    {
        WebTool webTool = new WebTool(Context.ApplicationInstance);
        
        if (Common.checkUser(this.user, webTool.IPFrom, webTool.UserAgent, System.Configuration.ConfigurationManager.AppSettings["APPCODE"]))
        {
            // The status is matched by the enum member's name as a string, together with the given
            // profile.
            return dtNL_Mails.DB_GetByStatus(dtNL_Mails.Status.ToSend.ToString(), ProfileID);
        }
        return null;
    }


    [WebMethod, SoapHeader("user"), SoapDocumentMethod(Binding="BrameroData")]
    public void UpdateSMS(dtNL_Mails mail)
    {
        WebTool webTool = new WebTool(Context.ApplicationInstance);

        if (Common.checkUser(this.user, webTool.IPFrom, webTool.UserAgent, System.Configuration.ConfigurationManager.AppSettings["APPCODE"]))
        {
            // Runs only after a valid login; the void method gives the caller no sign whether the
            // update ran.
            mail.DB_Update();
        }
    }

    [WebMethod, SoapHeader("user"), SoapDocumentMethod(Binding="BrameroData")]
    public dtNL_Mails New()
    {
        WebTool webTool = new WebTool(Context.ApplicationInstance);

        if (Common.checkUser(this.user, webTool.IPFrom, webTool.UserAgent, System.Configuration.ConfigurationManager.AppSettings["APPCODE"]))
        {
            // Only creates an object in memory; nothing is read or written in the database here.
            return new dtNL_Mails();
        }

        return null;
    }


    [WebMethod, SoapHeader("user"), SoapDocumentMethod(Binding="BrameroData")]
    public string CheckConnection()
    {
        WebTool webTool = new WebTool(Context.ApplicationInstance);

        if (Common.checkUser(this.user, webTool.IPFrom, webTool.UserAgent, System.Configuration.ConfigurationManager.AppSettings["APPCODE"]))
        {
            // Success and failure are told apart only by the returned text.
            return "Połaczenie OK.";
        }
        return "Błąd logowania.";
    }
}
