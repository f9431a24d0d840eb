/*
 * Checks the framework's login, settings and menu rights against the test database, using the
 * seeded ADMIN user and SA group. The constructor runs TestDb.Init before every test. Tests that
 * write use GUID-based keys, so their rows are new on each run. The menu test removes its rows in
 * a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using Bramero.Base.BaseClass;
using Bramero.Base.Data;
using Xunit;

namespace Enterprise.Tests.Framework
{
    /// <summary>The framework's data classes (Bramero.Base.Data dtSY*) against the SQL Server stand-in loaded with db/.</summary>
    public class SYDataTests
    {
        public SYDataTests()
        {
            Enterprise.Tests.TestDb.Init();
        }

        [Fact]
        public void Login_SeededAdministrator_IsAccepted()
        {
            // Logs in with the seeded ADMIN/admin; the remaining arguments describe the caller and
            // the application VISION.
            dtSYUsers user = (dtSYUsers)dtSYUsers.DB_Login("ADMIN", "admin", " (127.0.0.1)", "xunit", "VISION");
            Assert.NotNull(user);
            Assert.Equal("ADMIN", user.F_UserID);
        }

        [Fact]
        public void Login_WrongPassword_IsRefused()
        {
            // A wrong password gives null rather than an exception.
            Assert.Null(dtSYUsers.DB_Login("ADMIN", "wrong", " (127.0.0.1)", "xunit", "VISION"));
        }

        [Fact]
        public void LoginUser_ChecksThePasswordOutsideSlaveMode()
        {
            // The application login.aspx hands on, at the virtual root "/" (Mono's HttpApplication keeps its request in "context").
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", TestDb.Root);
            HttpApplication app = new HttpApplication();
            // Sets the private field by reflection, giving the application a request for
            // login.aspx without running a web server.
            typeof(HttpApplication).GetField("context", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(app, new HttpContext(new HttpRequest("login.aspx", "http://127.0.0.1/login.aspx", ""), new HttpResponse(TextWriter.Null)));
            // myUser is used through its LoginUser type. A wrong password leaves LogIn false and
            // puts the refusal message into loginInfo.
            LoginUser wrong = new Bramero.Vision.myUser("ADMIN", "wrong", app);
            Assert.False(wrong.LogIn);
            Assert.Equal("Błędny użytkownik lub hasło!", wrong.loginInfo);
            Assert.True(new LoginUser("ADMIN", "admin", app).LogIn);
        }

        [Fact]
        public void Setting_GivesDefaultUntilSet()
        {
            // The key is unique per run, so no setting exists yet.
            string key = "TEST_" + Guid.NewGuid().ToString("N");
            Assert.Equal("dflt", dtSYSettings.GetValue(key, "dflt"));
            dtSYSettings.SetValue(key, "42", "VISION");
            Assert.Equal("42", dtSYSettings.GetValue(key, "dflt"));
            // The overload taking an application ID reads the same value stored for VISION.
            Assert.Equal("42", dtSYSettings.GetValue(key, "dflt", "VISION"));
        }

        [Fact]
        public void MenuItems_AreVisibleOnlyToGroupWithRights()
        {
            string[] sa = dtSYMenus.DB_GetVisibleItemsByGroupForUser("MAIN", "MAIN_ADM", "SA", "PL", "VISION", "").Select(m => m.F_MenuKey).ToArray();
            Assert.Contains("MAIN_ADM_MENU", sa);
            // NOBODY has no rights rows, so its list is empty.
            Assert.Empty(dtSYMenus.DB_GetVisibleItemsByGroupForUser("MAIN", "MAIN_ADM", "NOBODY", "PL", "VISION", ""));
        }

        [Fact]
        public void FormAccess_FollowsTheGroupsMenuRights()
        {
            string key = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
            dtSYMenus.DB_Update("MAIN", key, "Test", "/Simple3.aspx?FID=" + key, false, true, "MAIN_ADM", "", false, false, false, "", "", 9, "");
            // Grants only SA the new menu item.
            dtSYUserMenu.DB_Update("SA", key, "MAIN", false, false, false);
            try
            {
                Assert.True(dtSYMenus.DB_GetAccess("SA", "VISION", "", key, "FID=" + key + "&%"));
                Assert.False(dtSYMenus.DB_GetAccess("NOBODY", "VISION", "", key, "FID=" + key + "&%"));
            }
            finally
            {
                // Removes the rights row, then the menu item, even when an assertion failed.
                dtSYUserMenu.DB_Remove(key, "SA");
                dtSYMenus.DB_Remove(key, "MAIN");
            }
        }
    }
}
