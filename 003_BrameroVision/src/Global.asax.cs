/*
 * Sets shared database and display settings on the static Configure class when the application and
 * each session start, then runs a chain of checks in Application_BeginRequest for every request.
 * The chain optionally gzip-compresses .aspx responses, sends users with a missing, inactive or
 * expired-password account elsewhere, and optionally records page visits to history. For GET
 * requests with multiple windows enabled, it tracks each browser window through "*" and "**"
 * cookies keyed by the wn query value, and bounces untracked windows through red.aspx. The user
 * identity for these checks comes from the forms-authentication ticket in the ".VISION" cookie.
 * Session and application end write entries to the Windows event log.
 */
using System;
using System.Text;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.IO;
using System.IO.Compression;
using System.Diagnostics;
using System.Reflection;
using System.Security.Principal;
using System.Net.Mail;
using System.Collections.Generic;

using Bramero.Base;
using Bramero.Base.BaseClass;
using Bramero.Base.Configuration;
using Bramero.Base.Data;
using Bramero.Tools;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using Configure = Bramero.Base.Configuration.Configure;


namespace Bramero.Vision
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            Bramero.Base.Configuration.Configure.InitializeScriptNet();

            // The ConnectionStrings indexer returns null for an absent name, so the
            // "ConnectionString" entry must exist in configuration or startup fails here.
            Configure.ConnectionStringMSSQL = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        }

        protected void Session_Start(object sender, EventArgs e)
        {

            // Setting these at every session start means Configure takes the current mySettings
            // values each time a new session begins.
            Configure.ConnectionStringMSSQL = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
            Configure.ValidatorType = mySettings.VALID_TYPE;
            Configure.AllowSQLPaging = mySettings.AllowSQLPaging;
            Configure.JQUERY_TIP = mySettings.JQUERY_TIP;
            
            // remove all cookies for multiwin tool
            foreach (string key in Request.Cookies.AllKeys)
            {
                // Window ids built below start with "V" and their cookies are named "*" plus the
                // id, so this prefix selects the window-tracking cookies.
                if (key.StartsWith("*V"))
                {
                    // Removal acts on the outgoing Response.Cookies collection only.
                    Response.Cookies.Remove(key);
                }
            }

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            if (mySettings.HTTPCompress)
            {
                // The client must advertise gzip and the path must end in .aspx in any letter
                // case, so images, scripts and other files are sent uncompressed.
                if (((Request.Headers["Accept-Encoding"] != null)) && (Request.Headers["Accept-Encoding"].Contains("gzip"))
                    && (Request.Path.ToLower().EndsWith(".aspx")))
                {
                    // The gzip stream wraps whatever filter is already in place, and leaveOpen
                    // true keeps that inner filter open when the gzip stream closes; the header
                    // lets the browser decompress the body.
                    Response.Filter = new GZipStream(Response.Filter, CompressionMode.Compress, true);
                    Response.AddHeader("Content-encoding", "gzip");
                }
            }

            // The last URL segment in lower case, e.g. "/app/Tabs.aspx" gives "tabs.aspx"; the
            // EndsWith tests below also match longer names with the same ending.
            string pageName = Request.Url.Segments[Request.Url.Segments.Length - 1].ToLower();
            // A missing FID becomes an empty string so the comparison below never meets null.
            string FID = Request.QueryString["FID"] == null ? "" : Request.QueryString["FID"];

            // Wygasający hasla użytkowników -----------------------
            try
            {
                // Requests for the SYS_CHANGEPASS form skip the expiry and account check entirely.
                if (FID != "SYS_CHANGEPASS")
                {
                    if (pageName.EndsWith("default.aspx")
                        || pageName.EndsWith("tabs.aspx")
                        || pageName.EndsWith("tabs3.aspx")
                        || pageName.EndsWith("tabc.aspx")
                        || pageName.EndsWith("tabh.aspx")
                        || pageName.EndsWith("popup.aspx")
                        || pageName.EndsWith("popup2.aspx")
                        || pageName.EndsWith("popup3.aspx")
                        || pageName.EndsWith("simplepopup.aspx")
                        || pageName.EndsWith("simplepopup2.aspx")
                        || pageName.EndsWith("simplepopupcal2.aspx")
                        || pageName.EndsWith("simpleform.aspx")
                        || pageName.EndsWith("simpleformcalendar.aspx")
                        )
                    {
                        // Without a ".VISION" cookie this line throws, and the empty catch lets
                        // the request through with no account check.
                        LoginUser lUser = new LoginUser(FormsAuthentication.Decrypt(Request.Cookies[".VISION"].Value).UserData);

                        dtSYUsers recUser = dtSYUsers.DB_GetByID(lUser.UserID);
                        // A user id with no row, or a row flagged F_NoActive, is sent to
                        // logoff.aspx.
                        if (recUser != null && !recUser.F_NoActive)
                        {
                            //
                            // wygasanie hasla
                            //
                            if (mySettings.PassExpiredBy > 0)
                            {
                                // Expiry compares whole days: with PassExpiredBy 90 and a last
                                // change on day 0, the end date is day 90, still allowed; from day
                                // 91 the user is redirected.
                                DateTime dEndPass = recUser.F_PasswordLastChange.AddDays(mySettings.PassExpiredBy);
                                if (dEndPass < DateTime.Now.Date)
                                {
                                    // Response.Redirect ends the request with a
                                    // ThreadAbortException, which is raised again after the empty
                                    // catch, so the redirect still stops processing.
                                    Response.Redirect(mySettings.PASSREDIRECTURL);
                                }
                            }// END: if (mySettings.PassExpiredBy > 0)
                        }
                        else
                        {
                            Response.Redirect("logoff.aspx");
                        }
                    }// END: if (pageName.EndsWith("default.aspx") || ....
                }
            }
            catch (Exception)
            {
            }
            //-----------------------------------------------------------------------------------------


            if (mySettings.SAVEHISTORY)
            {
                try
                {
                    // Same page set as the password check except default.aspx, which is not
                    // recorded.
                    if (pageName.EndsWith("tabs.aspx")
                        || pageName.EndsWith("tabs3.aspx")
                        || pageName.EndsWith("tabc.aspx")
                        || pageName.EndsWith("tabh.aspx")
                        || pageName.EndsWith("popup.aspx")
                        || pageName.EndsWith("popup2.aspx")
                        || pageName.EndsWith("popup3.aspx")
                        || pageName.EndsWith("simplepopup.aspx")
                        || pageName.EndsWith("simplepopup2.aspx")
                        || pageName.EndsWith("simplepopupcal2.aspx")
                        || pageName.EndsWith("simpleform.aspx")
                        || pageName.EndsWith("simpleformcalendar.aspx")
                        )
                    {
                        // __EVENTTARGET names the control that caused a postback and is absent on
                        // plain GETs, giving an empty string.
                        string eventTarget = Request["__EVENTTARGET"] == null ? string.Empty : Request["__EVENTTARGET"];
                        LoginUser lUser = new LoginUser(FormsAuthentication.Decrypt(Request.Cookies[".VISION"].Value).UserData);
                        // Stores user, department, full URL, HTTP method and event target; any
                        // failure, including a missing cookie, is ignored.
                        dtVS_History.DB_Add(lUser.UserID, lUser.DepID, Request.Url.ToString(), Request.HttpMethod, eventTarget);
                    }
                }
                catch (Exception)
                {
                }
            }


            // Postbacks stop here, so window tracking below runs only for non-POST requests.
            if (Request.HttpMethod == "POST") return;


            //------------------------------------------------------------------------------
            // zamykanie okna multiwin
            if (mySettings.MULTIPLE_WIN == true)
            {
               pageName = Request.Url.Segments[Request.Url.Segments.Length - 1].ToLower();

                if (pageName.EndsWith("tabs.aspx")
                    || pageName.EndsWith("tabs3.aspx")
                        || pageName.EndsWith("tabc.aspx")
                        || pageName.EndsWith("tabh.aspx")
                        || pageName.EndsWith("popup.aspx")
                        || pageName.EndsWith("popup2.aspx")
                        || pageName.EndsWith("popup3.aspx")
                        || pageName.EndsWith("simplepopup.aspx")
                        || pageName.EndsWith("simplepopup2.aspx")
                        || pageName.EndsWith("simplepopupcal2.aspx")
                        || pageName.EndsWith("simpleform.aspx")
                        || pageName.EndsWith("simpleformcalendar.aspx")
                )
                {
                    string winP = Request.QueryString["wn"] == null ? "" : Request.QueryString["wn"];
                    string winPop = Request.QueryString["wnp"] == null ? "" : Request.QueryString["wnp"];

                    // The "*" cookie carries the window's value and the "**" cookie its status;
                    // with an empty wn the names are just "*" and "**".
                    string winCookie = Request.Cookies["*" + winP] != null ? Request.Cookies["*" + winP].Value : "";
                    string winCookieStatus = Request.Cookies["**" + winP] != null ? Request.Cookies["**" + winP].Value : "";
                    string winNewUrlAdr = Request.Url.ToString();
                    // A fresh id from the clock, e.g. at 14:05:09 it is "V140509_".
                    string winQSID = "V" + DateTime.Now.ToString("HHmmss") + "_";

                    // uzytkownik automatycznie odswieza zawartosc okna
                    if (winCookieStatus == "CUR")
                    {
                        // delete cookies and
                        HttpCookie mycookie = new HttpCookie("**" + winP);
                        // An expiry in the past makes the browser delete the status cookie, and
                        // the early return skips the red.aspx redirect.
                        mycookie.Expires = DateTime.Now.AddDays(-1d);
                        Response.Cookies.Add(mycookie);
                        return;
                    }

                    // request nie pochodzi z OnLoad - uzytkownik odswieza recznie
                    if (Request.UrlReferrer == null && winCookie != "" && winCookieStatus == "")
                    {
                        // Clearing the window value makes the next test true, so the window id is
                        // dropped from the URL.
                        winCookie = "";
                    }
                    //
                    // typ na myszke Klikam tu na ckeza i powstaje  request nie pochodzi z OnLoad 
                    if (Request.UrlReferrer == null && winCookie == "")
                    {
                        // Strips the "&wn=" pair so the page is reloaded without a window id.
                        winNewUrlAdr = winNewUrlAdr.Replace("&wn=" + winP, "");
                        winP = "";
                    }

                    //------------------------------------------------
                    // co dla popup
                    //------------------------------------------------
                    if (pageName.EndsWith("popup3.aspx")
                        || pageName.EndsWith("simplepopup2.aspx")
                        || pageName.EndsWith("simplepopupcal2.aspx")
                        || pageName.EndsWith("popup2.aspx")
                        || pageName.EndsWith("tracer.aspx")
                        || pageName.EndsWith("objectmon.aspx")
                        )
                    {
                        // nie przekazano okna rodzica więc trzeba je usunąć z url
                        if (winP == "" & winPop != "")
                        {
                            winNewUrlAdr = winNewUrlAdr.Replace("&wnp=" + winPop, "");
                            // wynmagane na red.aspx
                            winQSID = winPop;
                            winP = "";
                        }
                    }

                    if (winP == "")
                    {
                        // Any request still lacking a window id is sent to red.aspx with the
                        // URL-encoded target in q, an empty c and the id in wnq, e.g.
                        // "red.aspx?q=...&c=&wnq=V140509_".
                        Response.Redirect("red.aspx?q=" + Server.UrlEncode(winNewUrlAdr) + "&c=&wnq=" + winQSID);
                    }

                    // delete cookies
                    HttpCookie deletecookie = new HttpCookie("**" + winP);
                    // Reached only when a window id remains; the status cookie for that window is
                    // expired on every such GET.
                    deletecookie.Expires = DateTime.Now.AddDays(-1d);
                    Response.Cookies.Add(deletecookie);
                }
            }
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
        }

        protected void Application_Error(object sender, EventArgs e)
        {
            Exception iExc = Server.GetLastError();
        }

        protected void Session_End(object sender, EventArgs e)
        {
            // Session_End fires only for in-process session state.
            Trace.WriteLine(@"###################################### Ses_end " + System.DateTime.Now.ToLongTimeString());
            try
            {
                // Creating an event source needs administrative rights; any failure here or while
                // writing is swallowed.
                if ( !EventLog.SourceExists(mySettings.APPCODE) )
                {
                    EventLog.CreateEventSource(mySettings.APPCODE, AppConstans.VISION_LOG_NAME);
                }
                EventLog lLog = new EventLog();
                lLog.Source = mySettings.APPCODE;
                // Records the session id and how many keys the session held.
                lLog.WriteEntry(String.Format("\r\n\r\n\r\nSession_End ({0}), ObjectInSession={1}", Session.SessionID, Session.Keys.Count), EventLogEntryType.Information);
            }
            catch (Exception)
            {
            }
        }

        protected void Application_End(System.Object sender, System.EventArgs e)
        {

            mySettings.RequestRead = true;

            Trace.WriteLine(@"###################################### App_end " + System.DateTime.Now.ToLongTimeString());

            // System.Web.HttpRuntime
            HttpRuntime runtime = (HttpRuntime)typeof(System.Web.HttpRuntime).InvokeMember("_theRuntime", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.GetField, null, null, null);
            if (runtime == null)
                return;

            // Private instance fields read the same way, holding the text and stack trace the
            // runtime stored for this shutdown.
            string shutDownMessage = (string)runtime.GetType().InvokeMember("_shutDownMessage", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField, null, runtime, null);
            string shutDownStack = (string)runtime.GetType().InvokeMember("_shutDownStack", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField, null, runtime, null);

            try
            {
                if (!EventLog.SourceExists(mySettings.APPCODE))
                {
                    EventLog.CreateEventSource(mySettings.APPCODE, AppConstans.VISION_LOG_NAME);
                }
                EventLog lLog = new EventLog();
                lLog.Source = mySettings.APPCODE;
                // Written with Error level, unlike the Information entry from Session_End.
                lLog.WriteEntry(String.Format("\r\n\r\n\r\nApplication_End\r\n\r\n\r\n_shutDownMessage={0}\r\n\r\n_shutDownStack={1}", shutDownMessage, shutDownStack ), EventLogEntryType.Error);
            }
            catch (Exception)
            {
            }
            
        }

        public void Vision_Error(object sender,EventArgs e)
        {
            // The sender must be a myError, or the cast throws InvalidCastException.
            myError iErr = (myError)sender;
        }



    }
}
