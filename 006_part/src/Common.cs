/*
 * Login check shared by the SOAP services: the header's user name and password pass only when
 * dtSYUsers.DB_Login returns something other than null.
 */
using System.Web;

using System.Data.SqlClient;

using Bramero.Tools.DataAccess;

using Bramero.Base.Tools;
using Bramero.Base.Data;
using Bramero.Base.Configuration;

using Bramero.Vision.Lib.Data;

using Bramero.Messenger.Data;

/// <summary>
/// Summary description for Common
/// </summary>
public class Common
{
    public static bool checkUser(UserCredentials user, string u1, string u2, string AppCode)
    {
        bool result = false;
        if (user != null)
        {
            // A null header always fails. The first extra value is wrapped as " (value)" before
            // the lookup; the services pass the caller IP there and the user agent after it.
            if (dtSYUsers.DB_Login(user.userName, user.password, " (" + u1 + ")", u2, AppCode) != null)
                result = true;
        }
        return result;
    }

	public Common()
	{
	}

}
