/*
 * Tests WebConfig against a throwaway web.config in the temp folder. Each test instance writes a
 * file with two connection strings and a customErrors element, points Program.mySettings at it,
 * and deletes the file in Dispose. Every WebConfig is created after that setup, and the tests
 * check both its properties and the XML it saves. The last two tests drive frmMain and frmProfiles
 * on the UI thread to see what their buttons save and whether the profile dialog stays open after
 * its message.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Bramero.VisionMan;
using Xunit;

namespace Enterprise.Tests.VisionMan
{
    // VisionMan's WebConfig over a site's web.config, the file named by the profile as Program holds it.
    public class WebConfigTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each instance, since xUnit creates one instance per test, so no two tests
        /// share a file.
        /// </summary>
        readonly string path = Path.Combine(Path.GetTempPath(), "visionman-" + Guid.NewGuid().ToString("N") + ".config");

        public WebConfigTests()
        {
            File.WriteAllText(path, @"<configuration>
  <appSettings><add key=""APPCODE"" value=""VISION"" /><add key=""APPTYPE"" value=""SLAVE"" /></appSettings>
  <connectionStrings>
    <add name=""ConnectionString"" connectionString=""Data Source=127.0.0.1;Initial Catalog=Vision"" />
    <add name=""Archive"" connectionString=""Data Source=127.0.0.1;Initial Catalog=Archive"" />
  </connectionStrings>
  <system.web><customErrors mode=""RemoteOnly"" defaultRedirect=""~/error.aspx"" /></system.web>
</configuration>");
            // Fresh settings objects, so nothing set by another test carries over; every WebConfig
            // below is created after webConfigPath is set.
            Program.myMainSettings = new clsConfigMain();
            Program.mySettings = new clsConfig();
            Program.mySettings.webConfigPath = path;
        }

        public void Dispose() { File.Delete(path); }

        /// <summary>
        /// Reloads the file from disk, so the asserts see what Save wrote rather than WebConfig's
        /// state in memory.
        /// </summary>
        XmlDocument Saved() { XmlDocument doc = new XmlDocument(); doc.Load(path); return doc; }

        [Fact]
        public void SavedValuesAreReadBack()
        {
            WebConfig wc = new WebConfig();
            Assert.Equal(new[] { "VISION", "SLAVE", "RemoteOnly", "~/error.aspx", "Data Source=127.0.0.1;Initial Catalog=Vision" },
                new[] { wc.APPCODE, wc.APPTYPE, wc.ErrorMode, wc.ErrorPage, wc.ConnectionString });
            wc.APPCODE = "CRM";
            wc.ErrorMode = CustomErrorsMode.Off.ToString();
            wc.ConnectionString = "Data Source=127.0.0.1;Initial Catalog=Crm";
            // In the reload, only the changed values may differ: APPTYPE and ErrorPage must come
            // through Save unchanged, and both connection strings stay in order.
            wc.Save();

            WebConfig again = new WebConfig();
            Assert.Equal(new[] { "CRM", "SLAVE", "Off", "~/error.aspx", "Data Source=127.0.0.1;Initial Catalog=Crm" },
                new[] { again.APPCODE, again.APPTYPE, again.ErrorMode, again.ErrorPage, again.ConnectionString });
            Assert.Equal(new[] { "ConnectionString", "Archive" }, Array.ConvertAll(again.ConnStrings, c => c.ConnectionName));
        }

        [Fact]
        public void MasterWritesFormsAuthenticationAndSlaveRemovesIt()
        {
            WebConfig wc = new WebConfig();
            wc.APPTYPE = "MASTER";
            wc.Save();
            XmlDocument doc = Saved();
            // MASTER writes forms authentication with a deny for anonymous users (?) and an allow
            // for all users (*).
            Assert.Equal("Forms", doc.SelectSingleNode("configuration/system.web/authentication/@mode").Value);
            XmlElement forms = (XmlElement)doc.SelectSingleNode("configuration/system.web/authentication/forms");
            Assert.Equal(new[] { ".VISION", "~/login.aspx", "600" }, new[] { forms.GetAttribute("name"), forms.GetAttribute("loginUrl"), forms.GetAttribute("timeout") });
            Assert.Equal("?", doc.SelectSingleNode("configuration/system.web/authorization/deny/@users").Value);
            Assert.Equal("*", doc.SelectSingleNode("configuration/system.web/authorization/allow/@users").Value);

            wc.APPTYPE = "SLAVE";
            wc.Save();
            doc = Saved();
            // SLAVE drops both elements but must leave the other system.web children, such as
            // customErrors, in place.
            Assert.Null(doc.SelectSingleNode("configuration/system.web/authentication"));
            Assert.Null(doc.SelectSingleNode("configuration/system.web/authorization"));
            Assert.NotNull(doc.SelectSingleNode("configuration/system.web/customErrors"));
        }

        [Fact]
        public void ConnStringsAreAddedAndDeletedInTheFile()
        {
            WebConfig wc = new WebConfig();
            wc.AddConnString("Data Source=127.0.0.1;Initial Catalog=Shop", "Shop");
            wc.DeleteConnString("Archive", 2);

            // A second WebConfig reads the result, so both the add and the delete must have
            // reached the file.
            Assert.Equal(new[] { "ConnectionString", "Shop" }, Array.ConvertAll(new WebConfig().ConnStrings, c => c.ConnectionName));
            Assert.Equal("Data Source=127.0.0.1;Initial Catalog=Shop",
                Saved().SelectSingleNode("configuration/connectionStrings/add[@name='Shop']/@connectionString").Value);
        }

        [Fact]
        public void AddAndDeleteConnStringSaveTheShownValues()
        {
            // A minimal file with no system.web, so the customErrors mode read back can only come
            // from what the form shows and saves.
            File.WriteAllText(path, @"<configuration><appSettings><add key=""APPCODE"" value=""VISION"" /></appSettings></configuration>");
            Program.myWebConfig = new WebConfig();
            using (frmMain f = new frmMain())
            {
                f.Show();
                ((TextBox)f.Controls.Find("txtConnName", true)[0]).Text = "Shop";
                ((Button)f.Controls.Find("btnAddConn", true)[0]).PerformClick();
                // Adding a connection also saves the form's other shown values, here the default
                // error mode.
                Assert.Equal("Off", Saved().SelectSingleNode("configuration/system.web/customErrors/@mode").Value);

                // The mode changes only on screen; the delete must be what saves it.
                f.Controls.Find("cmbErrorMode", true)[0].Text = "On";
                ((ListBox)f.Controls.Find("lstConnStrings", true)[0]).SelectedIndex = 0;
                ((Button)f.Controls.Find("btnDeleteConn", true)[0]).PerformClick();
            }
            // Checked after the form is disposed: the delete's save wrote On.
            Assert.Equal("On", Saved().SelectSingleNode("configuration/system.web/customErrors/@mode").Value);
        }

        [Fact]
        public void ProfileWithoutName_KeepsTheDialogOpenAfterTheMessage()
        {
            // OK with no profile name, the message's OK, then a later tick sees whether the dialog is still up.
            bool clicked = false, openAfterMessage = false;
            using (frmProfiles dialog = new frmProfiles())
            using (Timer timer = new Timer { Interval = 200 })
            {
                // Runs on the UI thread while the dialog's loop pumps messages. Each tick does one
                // thing: closes a message box, clicks OK once, or records whether the dialog is
                // still up and closes it.
                timer.Tick += (s, e) =>
                {
                    Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !(f is frmProfiles));
                    if (message != null) message.Close();
                    else if (!clicked)
                    {
                        clicked = true;
                        dialog.Controls.Find("cmbProfile", true)[0].Text = "";
                        // BeginInvoke queues the click so the tick returns first; the message box
                        // then runs its own modal loop, and later ticks still fire in it and close
                        // the box.
                        dialog.BeginInvoke((MethodInvoker)((Button)dialog.Controls.Find("btnOk", true)[0]).PerformClick);
                    }
                    else { openAfterMessage = dialog.Visible; dialog.Close(); }
                };
                timer.Start();
                // Blocks until the tick handler closes the dialog.
                dialog.ShowDialog();
            }
            // Set only on the tick after the message has closed.
            Assert.True(openAfterMessage);
        }
    }
}
