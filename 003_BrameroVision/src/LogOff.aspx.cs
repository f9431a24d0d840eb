/*
 * Ends the user's session. Unless the request has a Q query parameter, it first records the
 * log-off with the client's remote host and session ID. It then abandons the session, signs out of
 * forms authentication, blanks the auth cookie and redirects to the start page.
 */
namespace Bramero.Vision
{
    using Bramero.Base.BaseClass;
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    public partial class LogOff : BasePage
    {
        /// <summary>
        /// Any value of Q, even an empty one, suppresses the log-off record.
        /// </summary>
        private bool ShouldRecordLogOff()
        {
            if (this.Request.QueryString["Q"] != null)
            {
                return false;
            }
            return true;
        }
        
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.ShouldRecordLogOff())
                {
                    // Exceptions while recording are swallowed so the sign-out steps below still
                    // run.
                    this.LoginUser.OnLogOff(string.Format(" ({0}, SessionID={1})",
                    this.Request.ServerVariables["REMOTE_HOST"], this.Session.SessionID));
                }
            }
            catch (Exception)
            {
            }
            this.Session.Abandon();
            FormsAuthentication.SignOut();
            // An empty cookie under the forms cookie name replaces the client's authentication
            // cookie value.
            HttpCookie cookie = new HttpCookie(FormsAuthentication.FormsCookieName, "");
            this.Response.Cookies.Add(cookie);
            this.Response.Redirect("~/Default.aspx");
        }
    }
}
