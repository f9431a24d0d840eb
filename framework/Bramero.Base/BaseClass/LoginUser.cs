using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Web;
using System.Web.Security;
using Bramero.Base.Controls.Support;
using Bramero.Base.Data;
using Bramero.Base.Tools;

namespace Bramero.Base.BaseClass
{
    /// <summary>The kind of application a page runs in.</summary>
    public enum AppType { CLIENT = 0, DEMO = 1 }

    /// <summary>The logged-in user: who, in which group, language, department and section. Held in the session ("USERINFO")
    /// and, as UserData, in the forms ticket.</summary>
    [Serializable]
    public class LoginUser
    {
        public const string SessionKey = "USERINFO";

        public string UserID { get; set; }
        public string GroupID { get; set; }
        public string LangID { get; set; }
        public string DepID { get; set; }
        public string SecID { get; set; }
        /// <summary>The session the user logged in with.</summary>
        public string SessionID { get; set; }
        public ARxStyleSchema Skin { get; set; }
        /// <summary>The user keeps a skin of his own.</summary>
        public bool UserSkin { get; set; }
        public bool LogIn { get; set; }
        /// <summary>Why the login was refused.</summary>
        public string loginInfo { get; set; }
        /// <summary>Session timeout, minutes.</summary>
        public int sTimeout { get; set; }
        /// <summary>The page the user starts on, when set.</summary>
        public string DefUrl { get; set; }

        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        [NonSerialized]
        private HttpApplication application;

        /// <summary>The user kept in a forms ticket's UserData (see UserData).</summary>
        public LoginUser(string userData)
        {
            string[] p = (userData ?? "").Split('|');
            string[] f = new string[6];
            Array.Copy(p, f, Math.Min(p.Length, f.Length));
            UserID = f[0]; GroupID = f[1]; LangID = f[2]; DepID = f[3]; SecID = f[4]; SessionID = f[5];
            LogIn = !string.IsNullOrEmpty(UserID);
            sTimeout = 20;
        }

        /// <summary>Checks the user and password (dtSYUsers.DB_Login; not in SLAVE mode, where the master application logged
        /// him in), logs him in (OnLoging); when he is in, keeps him in the session and issues the forms ticket.</summary>
        public LoginUser(string user, string password, HttpApplication application)
        {
            this.application = application;
            sTimeout = 20;
            // No user yet: the callers test for "" (UserID != ""), as myUser sets them.
            UserID = GroupID = LangID = "";
            if (!"SLAVE".Equals(ConfigurationManager.AppSettings["APPTYPE"], StringComparison.OrdinalIgnoreCase))
            {
                WebTool web = new WebTool(application ?? Context.ApplicationInstance);
                if (dtSYUsers.DB_Login(user, password, " (" + web.IPFrom + ")", web.UserAgent, ConfigurationManager.AppSettings["APPCODE"]) == null)
                {
                    loginInfo = "Błędny użytkownik lub hasło!";
                    return;
                }
            }
            OnLoging(user, password, "", "");
            if (LogIn) Save();
        }

        public string UserData
        {
            get { return string.Join("|", new[] { UserID, GroupID, LangID, DepID, SecID, SessionID }); }
        }

        private HttpContext Context
        {
            get { return application != null ? application.Context : HttpContext.Current; }
        }

        /// <summary>Reads the user's row (the constructor has checked the password).</summary>
        public virtual void OnLoging(string username, string pass, string _OptionalInfo, string _OptionalInfo2)
        {
            dtSYUsers u = dtSYUsers.DB_GetByID(username);
            LogIn = u != null;
            if (!LogIn)
            {
                loginInfo = "Błędny użytkownik lub hasło!";
                return;
            }
            UserID = !string.IsNullOrEmpty(u.F_UserID) ? u.F_UserID : username;
        }

        /// <summary>Logs the user off: he is out, and the log tells where from (info).</summary>
        public virtual void OnLogOff(string info)
        {
            Trace.WriteLine("Logoff: " + UserID + info);
            LogIn = false;
            HttpContext c = Context;
            if (c != null && c.Session != null && c.Session[SessionKey] == this) c.Session.Remove(SessionKey);
        }

        /// <summary>0 not logged in, 1 logged in this session, 2 logged in under another session (log off).</summary>
        public int ValidateLogin()
        {
            if (!LogIn) return 0;
            HttpContext c = Context;
            return c == null || c.Session == null || SessionID == c.Session.SessionID ? 1 : 2;
        }

        /// <summary>Sets UserID, GroupID, LangID, DepID or SecID by name, else keeps the value under the name; then keeps the user.</summary>
        public void SetValue(string name, string value)
        {
            switch (name)
            {
                case "UserID": UserID = value; break;
                case "GroupID": GroupID = value; break;
                case "LangID": LangID = value; break;
                case "DepID": DepID = value; break;
                case "SecID": SecID = value; break;
                default: values[name] = value; break;
            }
            if (LogIn && Context != null && Context.Session != null) Save();
        }

        public string GetValue(string name)
        {
            string v;
            return values.TryGetValue(name, out v) ? v : null;
        }

        /// <summary>SetValue for each name of "n1;n2;" with the value at the same place in "v1;v2;".</summary>
        public void SetValue2(HttpApplication app, string names, string vals)
        {
            if (app != null) application = app;
            string[] n = (names ?? "").Split(';');
            string[] v = (vals ?? "").Split(';');
            for (int i = 0; i < n.Length; i++)
                if (n[i] != "") SetValue(n[i], i < v.Length ? v[i] : "");
        }

        private void Save()
        {
            HttpContext c = Context;
            if (c == null) return;
            if (c.Session != null)
            {
                SessionID = c.Session.SessionID;
                c.Session[SessionKey] = this;
            }
            FormsAuthenticationTicket t = new FormsAuthenticationTicket(1, UserID, DateTime.Now, DateTime.Now.AddMinutes(sTimeout), false, UserData, FormsAuthentication.FormsCookiePath);
            c.Response.Cookies.Set(new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(t)) { Path = FormsAuthentication.FormsCookiePath, HttpOnly = true });
        }

        /// <summary>The user of the current request: the session's; null when none.</summary>
        public static LoginUser Current(HttpContext c)
        {
            return c != null && c.Session != null ? c.Session[SessionKey] as LoginUser : null;
        }

        /// <summary>In MASTER mode (appSetting APPTYPE) a request with no user goes to the login page.</summary>
        public static void RequireLogin(HttpContext c)
        {
            if (!"SLAVE".Equals(ConfigurationManager.AppSettings["APPTYPE"], StringComparison.OrdinalIgnoreCase))
                c.Response.Redirect(FormsAuthentication.LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(c.Request.RawUrl), true);
        }
    }
}
