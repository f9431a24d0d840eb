using System;
using System.Web;
using System.Configuration;
using Bramero.Base.Configuration;

using Bramero.Base.Tools;
using Bramero.Base.Data;

/// <summary>
/// Summary description for Global
/// </summary>
public class Global : System.Web.HttpApplication
{
    /// <summary>
    /// Every data call reads Configure.ConnectionStringMSSQL, so it is set once here before any
    /// request is served.
    /// </summary>
    protected void Application_Start(object sender, EventArgs e)
    {   
        // If the "ConnectionString" entry is absent, the indexer returns null and startup fails
        // with a NullReferenceException.
        Configure.ConnectionStringMSSQL =  ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
    }

    protected void Application_End(object sender, EventArgs e)
    {
        //  Code that runs on application shutdown

    }

    protected void Application_BeginRequest(object sender, EventArgs e)
    {

    }

    protected void Application_Error(object sender, EventArgs e)
    {
        // Code that runs when an unhandled error occurs

    }

    protected void Session_Start(object sender, EventArgs e)
    {
        // Code that runs when a new session is started

    }

    protected void Session_End(object sender, EventArgs e)
    {
        // Code that runs when a session ends. 
        // Note: The Session_End event is raised only when the sessionstate mode
        // is set to InProc in the Web.config file. If session mode is set to StateServer 
        // or SQLServer, the event is not raised.

    }

}
