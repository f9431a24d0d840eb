/*
 * Starts the shipped web root as a second site on the port after VisionSite's and uses it to check
 * that login is refused without a licence and that the login page's assets load. The remaining
 * tests build a Browser without a URL and open a session from a user ID in the query string, then
 * check the group, language, menu and banner, and check that log-off and window close end the
 * session. MasterSite is the class fixture, so xUnit runs its constructor once for StartTests and
 * shares the running site among these tests. Sql runs parameterised statements directly against
 * the test database, so a test can seed its own rows and remove them afterwards.
 */
using System.Data;
using Bramero.Tools.DataAccess;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Enterprise.Tests.Vision
{
    // The shipped web root, web.config as it is (APPTYPE MASTER), served on the port after VisionSite's.
    public class MasterSite : WebHosts
    {
        public static readonly string Url = "http://127.0.0.1:" + (VisionSite.Port + 1) + "/";

        public MasterSite()
        {
            // The database is initialised before Start, so the site comes up against a prepared
            // database.
            TestDb.Init();
            Start("003_BrameroVision/src", VisionSite.Port + 1);
        }
    }

    // Vision's start: the licence check at login, and the application behind it in SLAVE mode.
    [Collection("Vision")]
    public class StartTests : IClassFixture<MasterSite>
    {
        /// <summary>
        /// Runs a non-query against TestDb.ConnectionString with the given parameters and returns
        /// nothing.
        /// </summary>
        static void Sql(string sql, params SqlParameter[] p)
        {
            SqlHelper.ExecuteNonQuery(TestDb.ConnectionString, CommandType.Text, sql, p);
        }

        [Fact]
        public void LoginIsRefusedWithoutALicence()
        {
            // A single Browser handles all three requests, so whatever it keeps between requests
            // carries from the first GET through the POST to the last GET.
            Browser b = new Browser(MasterSite.Url);
            string html = b.Get("Default.aspx");
            Assert.Contains("id=\"txtLogin\"", html);
            Assert.Contains("Brak lub niepoprawnie zainstalowany moduł licencji!", html);

            // The POST passes the page that was just fetched, together with the login fields and
            // button. Getting the login box back here, and again on a fresh GET of Default.aspx,
            // shows that the login was refused.
            html = b.Post("login.aspx?ReturnUrl=%2fDefault.aspx", html, new Dictionary<string, string> { { "txtLogin", "ADMIN" }, { "txtPassword", "admin" }, { "btnLogin", "Zaloguj" } });
            Assert.Contains("id=\"txtLogin\"", html);
            Assert.Contains("id=\"txtLogin\"", b.Get("Default.aspx"));
        }

        [Fact]
        public void LoginPageLoadsItsStylesheetAndImagesBeforeLogin()
        {
            string html = new Browser(MasterSite.Url).Get("login.aspx");
            Assert.Contains("href=\"Images/Schema/DEFAULT/style.css\"", html);
            Assert.Contains("id=\"txtLogin\"", new Browser(MasterSite.Url).Get("login.aspx?al=1"));
            // The open-connection count is taken first. Three autologin requests with au=x must
            // raise it by fewer than three.
            int open = TestDb.OpenConnections();
            for (int i = 0; i < 3; i++) new Browser(MasterSite.Url).Get("login.aspx?al=1&au=x");
            Assert.True(TestDb.OpenConnections() < open + 3, "the autologin check leaves its connection open");
            // Redirects are turned off, so an image that redirects counts as a failure instead of
            // being followed to a page that answers 200. The regex takes each src=, href= or url(
            // reference under Images/, with or without a leading slash; for example,
            // href="Images/Schema/DEFAULT/style.css" gives Images/Schema/DEFAULT/style.css, which
            // is requested from the site root.
            using (HttpClient c = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
                foreach (Match m in Regex.Matches(html, "(?:src=\"|href=\"|url\\()/?(Images/[^\")]+)"))
                    Assert.Equal(HttpStatusCode.OK, c.GetAsync(MasterSite.Url + m.Groups[1].Value).Result.StatusCode);
        }

        [Fact]
        public void SlaveUserGetsItsGroupAndLanguage()
        {
            // Seeds a user in group SA with LangID EN. The finally block deletes the user even
            // when the assertion fails.
            Sql("INSERT INTO SYUsers (UserID, [Password], UserGroupID, LangID, NoActive, PasswordLastChange) VALUES (@u, 'x', 'SA', 'EN', 0, GETDATE())", new SqlParameter("@u", "T12EN"));
            try
            {
                // The caption is in English here, while ADMIN gets it in Polish in the next test.
                Assert.Contains("User: <b>T12EN</b>, group: <b>SA</b>", new Browser().Get("TabH.aspx?u=T12EN"));
            }
            finally
            {
                Sql("DELETE FROM SYUsers WHERE UserID = @u", new SqlParameter("@u", "T12EN"));
            }
        }

        [Fact]
        public void MasterPageShowsTheMenuOfTheSlaveUsersGroup()
        {
            string html = new Browser().Get("TabH.aspx?u=ADMIN");
            Assert.Contains("Użytkownik: <b>ADMIN</b>, grupa: <b>SA</b>", html);
            Assert.Contains("Klienci", html);
            Assert.Contains("Uprawnienia do menu", html);
        }

        [Fact]
        public void BannerShowsTheTextOfItsQuery()
        {
            Browser b = new Browser();
            // The session is opened as ADMIN first. The banner is then posted back with
            // __EVENTTARGET set to tmBaner, and the greeting is expected in that reply.
            b.Get("TabH.aspx?u=ADMIN");
            string html = b.Get("Baner.aspx");
            Assert.Contains("Witaj, ADMIN (grupa SA)", b.Post("Baner.aspx", html, new Dictionary<string, string> { { "__EVENTTARGET", "tmBaner" } }));
        }

        [Fact]
        public void LogOffEndsTheSession()
        {
            Browser b = new Browser();
            b.Get("TabH.aspx?u=ADMIN");
            // Checks that the session is live before LogOff, so the missing <b>ADMIN</b>
            // afterwards comes from logging off and not from a session that never started.
            Assert.Contains("<b>ADMIN</b>", b.Get("TabH.aspx"));
            b.Get("LogOff.aspx");
            Assert.DoesNotContain("<b>ADMIN</b>", b.Get("TabH.aspx"));
        }

        [Fact]
        public void ClosingTheWindowLogsOff()
        {
            Browser b = new Browser();
            string html = b.Get("TabH.aspx?u=ADMIN");
            // A callback post with __CALLBACKID ctl00 and an empty parameter must be answered with
            // exactly 0|OK, after which TabH no longer shows ADMIN.
            Assert.Equal("0|OK", b.Post("TabH.aspx", html, new Dictionary<string, string> { { "__CALLBACKID", "ctl00" }, { "__CALLBACKPARAM", "" } }));
            Assert.DoesNotContain("<b>ADMIN</b>", b.Get("TabH.aspx"));
        }
    }
}
