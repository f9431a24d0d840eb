using System;
using System.Web;

/// <summary>
/// Summary description for UserCredentials
/// </summary>
public class UserCredentials : System.Web.Services.Protocols.SoapHeader
{
    /// <summary>
    /// Filled from the SOAP header that each web method declares under the name "user".
    /// </summary>
    public String userName;
    public String password;

    public UserCredentials()
    {
    }
}
