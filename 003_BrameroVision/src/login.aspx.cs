/*
 * Runs a login page that checks configuration, client IP, browser and license before it signs a
 * user in and redirects them. OnInit ends the response if the database connection check fails.
 * Page_Load then runs the IP, version, license and browser checks and stores the license result in
 * the field ii. It also wires btnLogin_Click, and may call it at once through debug auto-fill or
 * the al/au query string handled by ParseAutologin. btnLogin_Click proceeds only when ii is in an
 * accepted range, can run a two-step authorization-code flow keyed by the session, then builds
 * myUser and picks a redirect target; btnLicSave_Click stores an activation key and reloads the
 * page so the license check runs again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Bramero.Base.Controls;
using Bramero.Base.Configuration;
using Bramero.Tools.DataAccess;
using System.Text.RegularExpressions;
using Bramero.Vision.Lib.Data;
using System.Reflection;
using System.Diagnostics;

namespace Bramero.Vision
{
    // =======================================================================
    public partial class login : System.Web.UI.Page
    {
        /// <summary>
        /// License status code set in Page_Load and read by btnLogin_Click in the same request.
        /// Postback events run after Page_Load, so the click handler sees this request's value. It
        /// stays 0 if the license procedure finishes without throwing, and 0 is outside every
        /// accepted range.
        /// </summary>
        int ii;

        /// <summary>
        /// Controls bound by ID to the page markup. trAddCode, txtCodeID and txtAddCode carry the
        /// second, authorization-code step of login. pnlLicense and its text boxes and button carry
        /// license activation.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;
        protected AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected Header ARxHeader;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel pnlLogin;
        protected Bramero.Base.Controls.ARxPanel pnlLogin2;
        protected Bramero.Base.Controls.ARxTextBox txtLogin;
        protected Bramero.Base.Controls.ARxTextBox txtPassword;
        protected System.Web.UI.HtmlControls.HtmlTableRow trAddCode;
        protected System.Web.UI.WebControls.HiddenField txtCodeID;
        protected Bramero.Base.Controls.ARxTextBox txtAddCode;
        protected Bramero.Base.Controls.ARxButton btnLogin;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.WebControls.Literal liNOLOGININFO;
        protected Bramero.Base.Controls.ARxLabel lblVersion;
        protected Bramero.Base.Controls.ARxPanel pnlLicense;
        protected Bramero.Base.Controls.ARxLabel lblLicInfo;
        protected Bramero.Base.Controls.ARxTextMulti txtLicKey;
        protected Bramero.Base.Controls.ARxTextMulti txtLicActivateKey;
        protected Bramero.Base.Controls.ARxButton btnLicSave;

        // -----------------#####---------------------------------------------
        #region metody    #####
        // -----------------#####---------------------------------------------

        protected override void OnInit(EventArgs e)
        {
            // Any failure while applying the configured style schema is ignored, so the page still
            // renders with the default look.
            try
            {
                ARxLookAndFeel1.ARxStyle = mySettings.SCHEMA;
            }
            catch (Exception ex)
            {

            }


            base.OnInit(e);

            // A failed connection check writes a plain error message and ends the response, so
            // Page_Load never runs.
            if (!mySettings.ConnectionOK())
            {
                Response.Write("Błedna konfiguracja połączenia!!!");
                Response.End();
            }

            // The license panel starts hidden; only the license branches in Page_Load make it
            // visible again.
            pnlLicense.Visible = false;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            liNOLOGININFO.Text = mySettings.NOLOGININFO;

            txtPassword.ARxBGColorReadonly = System.Drawing.ColorTranslator.FromHtml(mySettings.ReadOnlyBackgroungColor);

            // Gives the client IP used by the trust checks and the user agent used by the browser
            // checks.
            Bramero.Base.Tools.WebTool loc = new Bramero.Base.Tools.WebTool(HttpContext.Current.ApplicationInstance);

            int t;
            // The lookup result is kept in the session under the session ID plus "Type", because
            // btnLogin_Click switches on it later. A result of 0 hides the login panel.
            if (mySettings.TRUSTIP)
            {
                t = Bramero.Base.Data.dtSYUsers.DB_TrustIP_Check(loc.IPFrom, mySettings.APPCODE);
                Session[Session.SessionID + "Type"] = t;
                if (t == 0)
                {
                    pnlLogin.Visible = false;
                    lblInfo.Text = "Logowanie zabronione!";
                    lblInfo.ForeColor = System.Drawing.Color.Red;
                    lblInfo.Visible = true;
                    // This early return comes before btnLogin.Click is wired, so a denied client
                    // cannot reach btnLogin_Click through a postback.
                    return;
                }
            }


			// VersionInfoType 1 shows the executing assembly version, 2 shows custom text from
			// settings, and any other value leaves the label empty.
			switch (mySettings.VersionInfoType)
            {
                case 1: //auto
                    lblVersion.Text = "Wersja " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
                break;
                case 2: //wlasne
                    lblVersion.Text = mySettings.VersionInfoCustom;
                    break;
                default:
                    lblVersion.Text = "";
                    break;
            }

			// Browser information for the client's user agent is always appended after a line
			// break, even when the version text is empty.
			lblVersion.Text += "<br />" + Bramero.Base.Data.dtSYUsers.DB_TrustBrowser_GetInfo(loc.UserAgent);


			string akt = mySettings.WC_IDINST;
            // The second GetValue argument holds a new GUID on each request, so it differs on
            // every call.
            String dec = Base.BaseClass.Shareds.Base64Encode(mySettings.DBName + ";" + mySettings.APPCODE + ";" + Guid.NewGuid().ToString());

            string lic = Bramero.Base.Data.dtSYSettings.GetValue(akt, dec);
            // When the stored value differs from INSTID, the stored procedure sqlvl decides the
            // license state. Otherwise the else branch accepts the license directly with ii = 303.
            if (lic != mySettings.INSTID)
            {  //niejest to poprawny numer Id t ozmuszam aplikacje do weryfikacji licencji 
                using (SqlConnection conn = new SqlConnection(Configure.ConnectionStringMSSQL))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("exec sqlvl @APPCODE=@APPCODE", conn))
                    {
                        try
                        {
                            cmd.Parameters.Add(new SqlParameter("@APPCODE", mySettings.APPCODE));
                            cmd.CommandType = CommandType.Text;

                            // The outcome is read only from the exception message, so the catch
                            // block below holds all the license handling.
                            cmd.ExecuteNonQuery();

                        }
                        catch (Exception ex)
                        {
                            // Looks for a code between "#%" markers. For example, a message
                            // containing "#%1050#%" gives ii = 1050.
                            Regex r = new Regex(@"[#][%][0-9]{3,4}[#][%]");
                            MatchCollection m = r.Matches(ex.Message);

                            // No code in the message gives 99, which selects the
                            // missing-license-module branch.
                            ii = 0;
                            if (m.Count == 0)
                            { 
                                ii = 99; 
                            }
                            else
                            {
                                ii = Int16.Parse(m[0].ToString().Replace("#%", ""));
                                // A second pattern finds a date between "$%" markers. The 601–999
                                // and 1001–1099 branches print m[0] from this match.
                                r = new Regex(@"[$][%][0-9]{4}[-][0-9]{2}[-][0-9]{2}[$][%]");
                                m = r.Matches(ex.Message);

                            }


                            // Each range check below is independent. Codes that match none of
                            // them, such as 150, 300 or 1000, leave the license panel hidden and
                            // the login refused later by btnLogin_Click.
                            if (ii == 99)
                            {
                                // Both the login and the license-save buttons are disabled, and
                                // the stored value is shown in txtLicKey.
                                lblLicInfo.Text = "Brak lub niepoprawnie zainstalowany moduł licencji!";
                                lblLicInfo.ForeColor = System.Drawing.Color.Red;
                                lblLicInfo.Font.Bold = true;
                                btnLogin.Enabled = false;
                                pnlLogin.Visible = true;
                                txtLicKey.Text = lic;
                                btnLicSave.Enabled = false;
                                pnlLicense.Visible = true;
                            }

                            //sql jest bez licencji lub zostały zablokowane
                            if (ii >= 100 && ii < 120)
                            {                                
                                // Codes 100–119 disable login but leave btnLicSave usable, so a
                                // new activation key can be entered.
                                lblLicInfo.Text = "Brak ważnej licencji!";
                                lblLicInfo.ForeColor = System.Drawing.Color.Red;
                                lblLicInfo.Font.Bold = true;
                                btnLogin.Enabled = false;
                                pnlLogin.Visible = true;
                                txtLicKey.Text = lic;
                                pnlLicense.Visible = true;
                            }


                            if (ii > 300 && ii < 500)
                            {
                                // Codes 301–499 are one of the two ranges btnLogin_Click accepts.
                                pnlLogin.Visible = true;
                                pnlLicense.Visible = false;
                                btnLogin.Enabled = true;
                            }

                            //licencja wygasła
                            if (ii > 600 && ii < 1000)
                            {
                                // Codes 601–999 show the date with a warning. Login is not
                                // disabled here, but btnLogin_Click still rejects this range.
                                lblLicInfo.Text = "Licencja wygasła " + m[0].ToString().Replace("$%", "") + " - aplikacja zostanie zablokowana!";
                                lblLicInfo.ForeColor = System.Drawing.Color.Red;
                                lblLicInfo.Font.Bold = true;
                                pnlLogin.Visible = true;
                                txtLicKey.Text = lic;
                                pnlLicense.Visible = true;
                            }

                            //licencja jest poprawna ale wygasa ja odnowic
                            if (ii > 1000 && ii < 1100)
                            {
                                // Codes 1001–1099 are accepted by btnLogin_Click. The date is
                                // shown in green with the license panel open.
                                lblLicInfo.Text = "Licencja wygaśnie " + m[0].ToString().Replace("$%", "") + " !";
                                lblLicInfo.ForeColor = System.Drawing.Color.Green;
                                lblLicInfo.Font.Bold = true;
                                pnlLogin.Visible = true;
                                txtLicKey.Text = lic;
                                pnlLicense.Visible = true;
                            }

                        }
                    }
                    conn.Close();
                }
            }
            else
            {
                pnlLicense.Visible = false;
                pnlLogin.Visible = true;
                // 303 lies inside the 301–499 range that btnLogin_Click accepts.
                ii = 303;
            }

            // In administrative mode, a bilingual red notice naming the admin group is put in
            // front of the version text.
            if (Bramero.Base.Data.dtSYSettings.GetValue("ONLY_SA_LOGIN", "0") == "1")
            {
                lblVersion.Text = "<b style=\"color:red;\">Aplikacja uruchomiona w trybie administracyjnym. Mozliwość zalogowania tylko dla użytkowników grupy '" + mySettings.AdminGroupID + "'.<br />Aplication run in administation mode. Allow login only for users of '" + mySettings.AdminGroupID + "' group</b><br />"
                                    + lblVersion.Text;
            }

            // When OnlyIE is set and the user agent lacks "MSIE", the login panel is hidden.
            // lblInfo then shows whatever text it already has.
            if (mySettings.OnlyIE && Request.ServerVariables["HTTP_USER_AGENT"].ToString().IndexOf("MSIE") < 0)
            {			
                pnlLogin.Visible = false;
                lblInfo.Visible = true;
                pnlLicense.Visible = false;
                return;
            }

            if (mySettings.TRUSTBROWSER)
            {
                // A non-empty result both blocks the login and is the message shown to the user.
                string blocking = Bramero.Base.Data.dtSYUsers.DB_TrustBrowser_Check(loc.UserAgent,mySettings.APPCODE);

                if (blocking != "")
                {
                    pnlLogin.Visible = false;
                    lblInfo.Visible = true;
					lblInfo.Text = blocking;

                    pnlLicense.Visible = false;
                    return;
                }
            }

            string par = Request.QueryString.ToString();

            // The handler is attached on every request that gets this far. Requests stopped by an
            // earlier return never get it.
            btnLogin.Click += new EventHandler(btnLogin_Click);

            // In debug mode, empty boxes are filled from the configured debug credentials and
            // login is attempted on every load, postbacks included. Outside debug mode, the query
            // string may trigger auto-login.
            if (mySettings.IsDebugMode > 0)
            {
                if (mySettings.DebugAutoLogin != "" && mySettings.DebugAutoPass != "")
                {
                    if (txtLogin.Text == "")
                        txtLogin.Text = mySettings.DebugAutoLogin;

                    if (txtPassword.Text == "")
                        txtPassword.Text = mySettings.DebugAutoPass;

                    btnLogin_Click(null, null);
                }
            }
            else
                ParseAutologin();


            // Only on the first GET is the login box prefilled from cookie "L", which
            // btnLogin_Click writes after a successful login.
            if (!Page.IsPostBack)
            {
                if (Bramero.Base.Data.dtSYSettings.GetValue(mySettings.APPCODE + "_REMEMBER_LOGIN", "0") == "1")
                {
                    if (Request.Cookies["L"] != null && Request.Cookies["L"].Value != null)
                    {
                        txtLogin.Text = Request.Cookies["L"].Value;
                    }
                }
            }
        }
        protected void btnLicSave_Click(object sender, EventArgs e)
        {
            //czy poprawny kod jest
            try
            {
                // The decoded text is discarded. This call only tests whether the key decodes, and
                // a throw shows the error and stops the save.
                string w = Base.BaseClass.Shareds.Base64Decode(txtLicActivateKey.Text);
            }
            catch (Exception)
            {
                lblLicInfo.Text = "Błedny kod aktywacji licencji";
                lblLicInfo.ForeColor = System.Drawing.Color.Red;
                lblLicInfo.Font.Bold = true;
                return;
            }

            
            // The raw key text is stored, not the decoded form.
            Bramero.Base.Data.dtSYSettings.SetValue(mySettings.WC_AC, txtLicActivateKey.Text, "VISION");
            
            // Reloading the same URL runs Page_Load's license check again with the new key.
            Response.Redirect(this.Request.Url.AbsoluteUri);
        }
        protected void btnLogin_Click(object sender, System.EventArgs e)
        {
            string tmp = "";

            // Without an attached debugger, login goes on only for license codes 301–499 or
            // 1001–1099, as set in Page_Load.
            if (!Debugger.IsAttached)
            {
                if (!(ii > 300 && ii < 500) && !(ii > 1000 && ii < 1100))
                {
                    return;                
                }
            }

            // The login is upper-cased before every later use: auth-code calls, myUser, the cookie
            // and the redirect URL.
            txtLogin.Text = txtLogin.Text.ToUpper();

            if (mySettings.TRUSTIP)
            {
                // Reads the trust type saved by Page_Load. "0" refuses, "1" requires an
                // authorization code, and any other value logs in with the typed password.
                string stype = Session[Session.SessionID + "Type"].ToString();
                switch (stype)
                {
                    case "0":
                        lblError.Text = "Logowanie zabronione!";
                        lblError.ForeColor = System.Drawing.Color.Red;
                        return;
                    case "1":

                        Bramero.Base.Tools.WebTool loc = new Bramero.Base.Tools.WebTool(HttpContext.Current.ApplicationInstance);

                        // While the code row is hidden, this is step one. Valid credentials return
                        // a code ID, reveal the code row and make the password box read-only.
                        if (!(trAddCode.Visible))
                        {
                            string idcode = Bramero.Base.Data.dtSYUsers.DB_AllowAuthCodeLogin(txtLogin.Text, txtPassword.Text, loc.IPFrom);
                            if (idcode != null && (idcode != ""))
                            {
                                // The password is kept in the session so that step two reads it
                                // back from there rather than from the password box.
                                Session[Session.SessionID] = txtPassword.Text;
                                txtCodeID.Value = idcode;                                                                                                            
                                trAddCode.Visible = true;
                                txtPassword.ARxReadOnly = true;

                                lblError.Text = "Wprowadź kod autoryzujący";
                                return;
                            }
                            else
                            {
                                lblError.Text = "Błędne dane do logowania!";
                                lblError.ForeColor = System.Drawing.Color.Red;
                                return;
                            }
                        }
                        else
                        {
                            // In step two, a result of 0 sends the user to logoff.aspx. Otherwise
                            // the saved password is taken out of the session and removed.
                            int OK = Bramero.Base.Data.dtSYUsers.DB_CheckAuthCode(txtCodeID.Value, txtAddCode.Text, loc.IPFrom, txtLogin.Text);
                            if (OK == 0)
                                Response.Redirect("logoff.aspx");
                            else
                            {
                                tmp = Session[Session.SessionID].ToString();
                                Session.Remove(Session.SessionID);
                            }

                        }
                        break;
                    default:
                        tmp = txtPassword.Text;
                        break;
                }

            }
            else
                tmp = txtPassword.Text;
            try
            {

                // myUser performs the authentication with the chosen password and reports success
                // through LogIn.
                myUser loginUser = new myUser(txtLogin.Text, tmp, HttpContext.Current.ApplicationInstance);

                if (loginUser.LogIn)
                {
                    // Failures creating the event source or writing the entry are swallowed, so
                    // logging never stops a successful login.
                    try
                    {
                        if (!EventLog.SourceExists(mySettings.APPCODE))
                        {
                            EventLog.CreateEventSource(mySettings.APPCODE, Bramero.Vision.Lib.AppConstans.VISION_LOG_NAME);
                        }
                        EventLog myLog = new System.Diagnostics.EventLog();
                        myLog.Source = mySettings.APPCODE;
                        myLog.WriteEntry(string.Format("\r\n\r\n\r\nLogin: {0}, SessionID={1}", loginUser.UserID, Session.SessionID), EventLogEntryType.Information);
                    }
                    catch (Exception eex)
                    {
                    }

                    //zmiana timeout'u do aplikacji                    
                    Session.Timeout = loginUser.sTimeout;

                    System.Diagnostics.Trace.WriteLine("###################################### strat " + DateTime.Now.ToLongTimeString());

                    // The login cookie lasts two years and is written only when the
                    // per-application remember setting is "1".
                    if (Bramero.Base.Data.dtSYSettings.GetValue(mySettings.APPCODE + "_REMEMBER_LOGIN", "0") == "1")
                    {
                        Response.Cookies["L"].Value = txtLogin.Text;
                        Response.Cookies["L"].Expires = DateTime.Now.AddYears(2);
                    }

                    // For example, with PassExpiredBy = 30 and a last change 31 days ago, d falls
                    // on yesterday, which is earlier than today, so the user is sent to
                    // PASSREDIRECTURL.
                    if (mySettings.PassExpiredBy > 0)
                    {
                        Bramero.Base.Data.dtSYUsers a = Bramero.Base.Data.dtSYUsers.DB_GetByID(loginUser.UserID);
                        DateTime d;
                        d = a.F_PasswordLastChange.AddDays(mySettings.PassExpiredBy);

                        if (d < DateTime.Now.Date)
                        {
                            Response.Redirect(mySettings.PASSREDIRECTURL);
                        }
                    }

                    string re = "";
                    // Gives the return URL requested before login, or the configured default. A
                    // "/default.aspx" target is replaced by the user's own DefUrl when one is set.
                    re = FormsAuthentication.GetRedirectUrl(txtLogin.Text, false);
                    if (loginUser.DefUrl != null && re.ToLower() == @"/default.aspx" && loginUser.DefUrl != "")
                    {
                        Response.Redirect(loginUser.DefUrl);
                    }
                    else
                    {
                        try
                        {
                            // For example, "/Tabs3.aspx?TGR=5&x=1" gives a[0] = "TGR=5" and g =
                            // "5", and the URL is rebuilt from the first tab available to the
                            // user. A URL shorter than 11 characters throws here, and the empty
                            // catch keeps re unchanged.
                            if (re.Substring(0, 11).ToLower() == @"/tabs3.aspx")
                            {
                                string[] a = re.Substring(12).Split('&');
                                if (a[0].Split('=')[0] == "TGR")
                                {
                                    string g = a[0].Split('=')[1];
                                    Bramero.Vision.Lib.Data.dtVS_Tabs[] s = Bramero.Vision.Lib.Data.dtVS_Tabs.DB_TABGetToUseByMenuID(g, loginUser.GroupID, loginUser.LangID, loginUser.UserID);

                                    if (s.Length > 0)
                                    {
                                        re = "/Tabs3.aspx?TGR=" + s[0].F_MenuID + "&TAB=" + s[0].F_TabName + "&FID=" + s[0].F_FormID;
                                    }
                                }
                            }

                        }
                        catch (Exception aex)
                        {
                        }

                        Response.Redirect(re);
                    }
                }
                else
                {
                    // On failed authentication, the message from myUser is shown and the page
                    // stays.
                    lblError.Text = loginUser.loginInfo;
                }
            }
            catch (Exception bex)
            {
                // Any exception during login shows a generic configuration error with the
                // exception text appended.
                lblError.Text = "Błędna konfiguracja! Skontaktuj sie z administratorem systemu.\n\r" + bex.Message;
            }
        }

        private void ParseAutologin()
        {
            // Runs only when the query string has "al" and a non-empty "au" value.
            if (AutoLogin() != "")
            {
                string autoPass = "";
                bool ver = true;

                // When VERYFITY_ALTS is "1", the database lookup is skipped and login is tried
                // with whatever the boxes already hold.
                if (Bramero.Base.Data.dtSYSettings.GetValue("VERYFITY_ALTS", "0") == "1")
                {
                    ver = false;
                }

                if (ver)
                {

                    // Only the part before the first '&' is used. For example, "abc&x" gives
                    // "abc".
                    autoPass = AutoLogin().Split('&')[0];

                    SqlDataReader srd = SqlHelper.ExecuteReader(Configure.ConnectionStringMSSQL
                        , CommandType.Text
                        , "exec SYUsers_Autologin @param=@param", new SqlParameter("@param", autoPass));


                    // The first row's first two columns fill the login and password. With no row,
                    // the boxes keep their current text.
                    if (srd.Read())
                    {
                        txtLogin.Text = srd[0].ToString();
                        txtPassword.Text = srd[1].ToString();
                    }
                    srd.Close();
                }

                btnLogin_Click(null, null);

            }
        }

        private string AutoLogin()
        {
            // "al" acts only as a presence flag; the value returned comes from "au", or "" when
            // "au" is missing.
            if (Request.QueryString["al"] != null)
                return Request.QueryString["au"] ?? "";

            return "";
        }
        #endregion
        // -----------------#####---------------------------------------------
    }
    // =======================================================================
}
