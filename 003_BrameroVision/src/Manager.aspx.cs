/*
 * Serves a page for editing this site's web.config. An admin can switch and edit named connection
 * strings, set menu, colour, validation, debug and report-path options, and choose the
 * customErrors mode. On the first request, doLoadDropDownLists fills the lists from enums, the
 * module table and mySettings, then reads connection strings and customErrors from the file; on
 * postbacks the controls keep the user's edits. Each button handler opens web.config anew through
 * openWebConfiguration, changes one section and saves it. The handlers that write the main
 * connection or appSettings first call TestConnection and stop if the database cannot be opened.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Bramero.Base;
using Bramero.Base.Controls;
using Bramero.Base.Controls.Support;
using System.IO;
using System.Data.SqlClient;
using System.Collections.Generic;
using Bramero.Base.Configuration;
using Bramero.Base.BaseClass;
using Bramero.Base.Data;

namespace Bramero.Vision
{
    public partial class Manager : BasePage
    {
        /// <summary>
        /// Runs before Load, so the look-and-feel control gets the stored colour scheme before the
        /// page renders.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            try
            {
                // Any error while reading or applying the scheme is swallowed, so the page still
                // renders with the control's own style.
                ARxLookAndFeel1.ARxStyle = mySettings.SCHEMA;
            }
            catch (Exception)
            { }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // With no reseller set, the page is closed: a notice is written and Response.End stops
            // the request before any setting is loaded.
            if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.None)
            {
                Response.Write("<center><h1>ELEMENT WYCOFANY Z UŻYTKU <br />Należy użyć Bramero.VisionMan.exe.</h1></center>");
                Response.End();
            }

            // In APP mode only members of the admin group may stay; Response.Redirect ends the
            // response for everyone else.
            if (mySettings.APP_TYPE == mySettings.eAppType.APP && LoginUser.GroupID != mySettings.AdminGroupID)
                Response.Redirect("AccessDenied.aspx");

            // Controls are filled from stored settings only on the first request; on postback they
            // keep what the user typed, which the save handlers then read.
            if (!IsPostBack)
            {
                doLoadDropDownLists();
            }
            // Attached on every request, since ASP.NET keeps no event wiring between requests; it
            // has to be in place before change events are raised, which happens after Load.
            ddlConnnectionStrings.SelectedIndexChanged += new EventHandler(ddlConnnectionStrings_SelectedIndexChanged);
        }
        /// <summary>
        /// Order matters: each enum list is bound before its value is set, doLoadMenu fills the
        /// menu lists before their keys are selected, and doLoadFromFile runs last because it
        /// selects a mode in ddlCustomErrorMode, bound above.
        /// </summary>
        public void doLoadDropDownLists()
        {

            ddlColorSchema.DataSource = Enum.GetValues(typeof(ARxStyleSchema));
            ddlColorSchema.DataBind();

            ddlCustomErrorMode.DataSource = Enum.GetValues(typeof(CustomErrorsMode));
            ddlCustomErrorMode.DataBind();

            // A stored scheme that cannot be set on the list is ignored so loading carries on.
            try { ddlColorSchema.ARxValue = mySettings.SCHEMA; }
            catch { }

            ddlValidationType.DataSource = Enum.GetValues(typeof(Bramero.Base.Configuration.Configure.eValidatortype));
            ddlValidationType.DataBind();
            try
            {
                ddlValidationType.ARxValue = mySettings.VALID_TYPE;
            }
            catch
            { }
            doLoadMenu();
            ddlHorizontalMenu.ARxValue = mySettings.MENU_HORIZONTAL_KEY;
            ddlVarticalMenu.ARxValue = mySettings.MENU_VERTICAL_KEY;
            txtRequireBackgroundColor.ARxValue = mySettings.RequireBackgroungColor;
            txtReadOnlyBacgroundColor.ARxValue = mySettings.ReadOnlyBackgroungColor;
            txtRPTPath.ARxValue = mySettings.RPTPath;
            chkDebugMode.ARxValue = mySettings.IsDebugMode;
            chkCustomHeader.ARxValue = mySettings.CustomHeader;
            // Shows the connection string held by Configure, not the one read from the file.
            txtConnectionString.Text = Configure.ConnectionStringMSSQL;
            txtCustomVersion.ARxValue = mySettings.VersionInfoCustom;
            ddlVersionInfoType.ARxValue = mySettings.VersionInfoType;
            ddlAdminLang.ARxValue = mySettings.AdminLang;
            chkAllowSQLPaging.ARxValue = mySettings.AllowSQLPaging;
            txtAutoLogin.ARxValue = mySettings.DebugAutoLogin;
            txtAutoPass.ARxValue = mySettings.DebugAutoPass;
            doLoadDropDownConnectionStrings();
            doLoadFromFile();
        }
        /// <summary>
        /// Rebuilds both menu lists from the module table, each item shown as "code - description"
        /// with the code as its value; the leading item with an empty value stands for no menu. In
        /// SLAVE mode it returns at once and the lists stay as they are.
        /// </summary>
        private void doLoadMenu()
        {
            if (mySettings.APP_TYPE == mySettings.eAppType.SLAVE)
                return;

            try
            {
                dtSYModules[] xx = dtSYModules.DB_Get();
                ddlVarticalMenu.Items.Clear();
                ddlHorizontalMenu.Items.Clear();
                ddlVarticalMenu.Items.Add(new ListItem("< BRAK >", ""));
                ddlHorizontalMenu.Items.Add(new ListItem("< BRAK >", ""));
                foreach (dtSYModules w in xx)
                {
                    ddlVarticalMenu.Items.Add(new ListItem(w.F_ModuleCode + " - " + w.F_ModuleDesc, w.F_ModuleCode));
                    ddlHorizontalMenu.Items.Add(new ListItem(w.F_ModuleCode + " - " + w.F_ModuleDesc, w.F_ModuleCode));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        // Mono's OpenWebConfiguration hands out one cached Configuration, whose Save leaves out each section read on it
        // and not changed since (web.config lost appSettings and connectionStrings): web.config is opened afresh each time.
        private Configuration openWebConfiguration()
        {
            // Maps the virtual root to the application's physical folder and opens the
            // configuration at that root, which gives this site's own web.config.
            WebConfigurationFileMap map = new WebConfigurationFileMap();
            map.VirtualDirectories.Add("/", new VirtualDirectoryMapping(Server.MapPath("~"), true));
            return WebConfigurationManager.OpenMappedWebConfiguration(map, "/");
        }
        private void doLoadFromFile()
        {
            Configuration configuration = openWebConfiguration();
            // The as-cast yields null if the section is not a CustomErrorsSection, and then the
            // controls are left unchanged.
            CustomErrorsSection appSection = configuration.GetSection("system.web/customErrors") as CustomErrorsSection;
            if (appSection != null)
            {
                // The mode name, for example RemoteOnly, matches an item because the list was
                // bound from the CustomErrorsMode enum values.
                ddlCustomErrorMode.SelectedValue = appSection.Mode.ToString();
                txtErrorPage.Text = appSection.DefaultRedirect;
            }
        }
        /// <summary>
        /// Writes the chosen customErrors mode and redirect page back to the file; btnSave_Click
        /// calls it after its appSettings save, and it works on its own freshly opened
        /// configuration.
        /// </summary>
        private void doSaveToFile()
        {
            Configuration configuration = openWebConfiguration();
            CustomErrorsSection appSection = configuration.GetSection("system.web/customErrors") as CustomErrorsSection;
            if (appSection != null)
            {
                // The list holds the enum's names, so the selected value parses back to the same
                // mode.
                appSection.Mode = (CustomErrorsMode)Enum.Parse(typeof(CustomErrorsMode), ddlCustomErrorMode.SelectedValue);
                appSection.DefaultRedirect = txtErrorPage.Text;
                configuration.Save();
            }

        }
        /// <summary>
        /// Lists every named connection string except the main "ConnectionString" entry, after a
        /// placeholder whose value is empty; other handlers treat that empty value as "nothing
        /// chosen". Example: entries ConnectionString, Test and Prod give a placeholder plus "Test
        /// - its string" and "Prod - its string", with values Test and Prod.
        /// </summary>
        public void doLoadDropDownConnectionStrings()
        {
            System.Configuration.Configuration configuration = openWebConfiguration();

            ConnectionStringsSection appSection = (ConnectionStringsSection)configuration.GetSection("connectionStrings");
            if (appSection != null)
            {
                // Cleared first so that reloads after add, remove or save show no duplicates.
                ddlConnnectionStrings.Items.Clear();
                ddlConnnectionStrings.Items.Add(new ListItem("-- Zmień na --", ""));
                for (int i = 0; i < appSection.ConnectionStrings.Count; i++)
                {
                    if (appSection.ConnectionStrings[i].Name != "ConnectionString")
                        ddlConnnectionStrings.Items.Add(new ListItem(appSection.ConnectionStrings[i].Name + " - " +
                                                                     appSection.ConnectionStrings[i].ConnectionString,
                                                                     appSection.ConnectionStrings[i].Name));
                }
            }
        }
        /// <summary>
        /// Makes the connection in the text box the main one. It must open first; then the
        /// "ConnectionString" entry is added or overwritten, and a chosen named entry gets the same
        /// string and the name from txtConnectionName.
        /// </summary>
        protected void btnChangeConnection_Click(object sender, EventArgs e)
        {
            if (!TestConnection()) return;
            System.Configuration.Configuration configuration = openWebConfiguration();

            ConnectionStringsSection appSection = (ConnectionStringsSection)configuration.GetSection("connectionStrings");
            if (appSection != null)
            {
                if (appSection.ConnectionStrings["ConnectionString"] == null)
                    appSection.ConnectionStrings.Add(new ConnectionStringSettings("ConnectionString", txtConnectionString.Text));
                else
                    appSection.ConnectionStrings["ConnectionString"].ConnectionString = txtConnectionString.Text;

                if (ddlConnnectionStrings.SelectedValue.ToString() != "")
                {
                    // Both lines find the entry under the name chosen in the list, so the string
                    // is written before the second line renames it.
                    appSection.ConnectionStrings[ddlConnnectionStrings.SelectedItem.Value].ConnectionString = txtConnectionString.Text;
                    appSection.ConnectionStrings[ddlConnnectionStrings.SelectedItem.Value].Name = txtConnectionName.Text;
                }
            }
            configuration.Save();
            configuration = null;
            // The in-memory connection string is set to the value just saved.
            Configure.ConnectionStringMSSQL = txtConnectionString.Text;
            // The scheme goes back to Green and all lists are reloaded, so the menu lists are read
            // again.
            mySettings.SCHEMA = ARxStyleSchema.Green;
            doLoadDropDownLists();
            // Re-enables the panel that ddlConnnectionStrings_SelectedIndexChanged disabled when
            // another connection was picked.
            pnlSettings.Enabled = true;
        }
        /// <summary>
        /// Stores the settings form in appSettings, but only if the connection in the text box
        /// opens. Each key is added when missing and overwritten otherwise, so a web.config without
        /// these keys gains them on the first save.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (!TestConnection()) return;
            System.Configuration.Configuration configuration = openWebConfiguration();
            AppSettingsSection appSection = (AppSettingsSection)configuration.GetSection("appSettings");
            if (appSection != null)
            {
                if (appSection.Settings[mySettings.WC_MENU_HORIZONTAL_KEY] == null)
                    appSection.Settings.Add(new KeyValueConfigurationElement(mySettings.WC_MENU_HORIZONTAL_KEY, ddlHorizontalMenu.Text));
                else
                    appSection.Settings[mySettings.WC_MENU_HORIZONTAL_KEY].Value = ddlHorizontalMenu.Text;

                if (appSection.Settings[mySettings.WC_MENU_VERTICAL_KEY] == null)
                    appSection.Settings.Add(new KeyValueConfigurationElement(mySettings.WC_MENU_VERTICAL_KEY, ddlVarticalMenu.Text));
                else
                    appSection.Settings[mySettings.WC_MENU_VERTICAL_KEY].Value = ddlVarticalMenu.Text;

                // The colour scheme goes through mySettings.SCHEMA, not appSettings; the list's
                // Text is the selected ARxStyleSchema name, which Enum.Parse maps back.
                mySettings.SCHEMA = (ARxStyleSchema)Enum.Parse(typeof(ARxStyleSchema), ddlColorSchema.Text);

                if (appSection.Settings[mySettings.WC_VALID_TYPE] == null)
                    appSection.Settings.Add(new KeyValueConfigurationElement(mySettings.WC_VALID_TYPE, ddlValidationType.Text));
                else
                    appSection.Settings[mySettings.WC_VALID_TYPE].Value = ddlValidationType.Text;

                if (appSection.Settings[mySettings.WC_READONLYBGC] == null)
                    appSection.Settings.Add(new KeyValueConfigurationElement(mySettings.WC_READONLYBGC, txtReadOnlyBacgroundColor.ARxValue.ToString()));
                else
                    appSection.Settings[mySettings.WC_READONLYBGC].Value = txtReadOnlyBacgroundColor.ARxValue.ToString();

                if (appSection.Settings[mySettings.WC_REQUIREBGC] == null)
                    appSection.Settings.Add(new KeyValueConfigurationElement(mySettings.WC_REQUIREBGC, txtRequireBackgroundColor.ARxValue.ToString()));
                else
                    appSection.Settings[mySettings.WC_REQUIREBGC].Value = txtRequireBackgroundColor.ARxValue.ToString();

                if (appSection.Settings[mySettings.WC_RPTPath] == null)
                    appSection.Settings.Add(new KeyValueConfigurationElement(mySettings.WC_RPTPath, txtRPTPath.Text));
                else
                    appSection.Settings[mySettings.WC_RPTPath].Value = txtRPTPath.Text;

                if (appSection.Settings[mySettings.WC_DEBUGMODE] == null)
                    appSection.Settings.Add(new KeyValueConfigurationElement(mySettings.WC_DEBUGMODE, chkDebugMode.ARxValue.ToString()));
                else
                    appSection.Settings[mySettings.WC_DEBUGMODE].Value = chkDebugMode.ARxValue.ToString();

                if (appSection.Settings[mySettings.WC_CUSTOMHEADER] == null)
                    appSection.Settings.Add(new KeyValueConfigurationElement(mySettings.WC_CUSTOMHEADER, chkCustomHeader.ARxValue.ToString()));
                else
                    appSection.Settings[mySettings.WC_CUSTOMHEADER].Value = chkCustomHeader.ARxValue.ToString();

                if (appSection.Settings[mySettings.WC_ALLOW_SQL_PAGING] == null)
                    appSection.Settings.Add(new KeyValueConfigurationElement(mySettings.WC_ALLOW_SQL_PAGING, chkAllowSQLPaging.ARxValue.ToString()));
                else
                    appSection.Settings[mySettings.WC_ALLOW_SQL_PAGING].Value = chkAllowSQLPaging.ARxValue.ToString();

                if (appSection.Settings[mySettings.WC_VERSIONINFO_TYPE] == null)
                    appSection.Settings.Add(new KeyValueConfigurationElement(mySettings.WC_VERSIONINFO_TYPE, ddlVersionInfoType.ARxValue.ToString()));
                else
                    appSection.Settings[mySettings.WC_VERSIONINFO_TYPE].Value = ddlVersionInfoType.ARxValue.ToString();

                // A null custom version is stored as an empty string instead of failing on
                // ToString.
                if (appSection.Settings[mySettings.WC_VERSIONINFO_CUSTOM] == null)
                    appSection.Settings.Add(new KeyValueConfigurationElement(mySettings.WC_VERSIONINFO_CUSTOM, txtCustomVersion.ARxValue != null ? txtCustomVersion.ARxValue.ToString() : ""));
                else
                    appSection.Settings[mySettings.WC_VERSIONINFO_CUSTOM].Value = txtCustomVersion.ARxValue != null ? txtCustomVersion.ARxValue.ToString() : "";

                if (appSection.Settings[mySettings.WC_ADMINLANG] == null)
                    appSection.Settings.Add(new KeyValueConfigurationElement(mySettings.WC_ADMINLANG, ddlAdminLang.ARxValue.ToString()));
                else
                    appSection.Settings[mySettings.WC_ADMINLANG].Value = ddlAdminLang.ARxValue.ToString();

                if (appSection.Settings[mySettings.WC_AUTOLOGIN] == null)
                    appSection.Settings.Add(new KeyValueConfigurationElement(mySettings.WC_AUTOLOGIN, txtAutoLogin.Text));
                else
                    appSection.Settings[mySettings.WC_AUTOLOGIN].Value = txtAutoLogin.Text;

                // A blank password field leaves any stored password unchanged, so saving with the
                // field empty does not clear it.
                if (txtAutoPass.Text != "")
                {
                    if (appSection.Settings[mySettings.WC_AUTOPASS] == null)
                        appSection.Settings.Add(new KeyValueConfigurationElement(mySettings.WC_AUTOPASS, txtAutoPass.Text));
                    else
                        appSection.Settings[mySettings.WC_AUTOPASS].Value = txtAutoPass.Text;
                }
            }
            // Saves appSettings; doSaveToFile then reopens the file for customErrors, so the two
            // sections are written in two separate saves.
            configuration.Save();
            doSaveToFile();
            // Only the connection list is reloaded; the other controls keep the values just saved.
            doLoadDropDownConnectionStrings();
        }
        /// <summary>
        /// APP installs log the user off; other modes go back to Admin.aspx.
        /// </summary>
        protected void btnReturn_Click(object sender, EventArgs e)
        {
            if (mySettings.APP_TYPE == mySettings.eAppType.APP)
                Response.Redirect("~/logoff.aspx");
            else
                Response.Redirect("~/Admin.aspx");
        }
        /// <summary>
        /// Picking a menu resets the colour scheme to Green and shows it in the scheme list.
        /// </summary>
        protected void ddlHorizontalMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            mySettings.SCHEMA = ARxStyleSchema.Green;
            ddlColorSchema.ARxValue = mySettings.SCHEMA;

        }
        /// <summary>
        /// Same reset as for the horizontal menu.
        /// </summary>
        protected void ddlVarticalMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            mySettings.SCHEMA = ARxStyleSchema.Green;
            ddlColorSchema.ARxValue = mySettings.SCHEMA;

        }
        /// <summary>
        /// Copies the picked connection's string and name into the edit boxes and disables the
        /// settings panel until btnChangeConnection_Click makes it the main one. The placeholder
        /// finds no entry under an empty name, so the boxes keep their text.
        /// </summary>
        protected void ddlConnnectionStrings_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnlSettings.Enabled = false;
            mySettings.SCHEMA = ARxStyleSchema.Green;
            System.Configuration.Configuration configuration = openWebConfiguration();

            ConnectionStringsSection appSection = (ConnectionStringsSection)configuration.GetSection("connectionStrings");
            if (appSection != null && appSection.ConnectionStrings[ddlConnnectionStrings.SelectedValue.ToString()] != null)
            {
                txtConnectionString.Text = appSection.ConnectionStrings[ddlConnnectionStrings.SelectedValue.ToString()].ConnectionString;
                txtConnectionName.Text = appSection.ConnectionStrings[ddlConnnectionStrings.SelectedValue.ToString()].Name;
            }
        }
        /// <summary>
        /// Adds a named connection from the text boxes without testing it. With no name typed, one
        /// is built from the list count: a placeholder plus two entries gives "ConnectionString3".
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            System.Configuration.Configuration configuration = openWebConfiguration();
            ConnectionStringsSection appSection = (ConnectionStringsSection)configuration.GetSection("connectionStrings");
            if (appSection != null)
            {
                if (txtConnectionName.Text == "")
                    txtConnectionName.Text = "ConnectionString" + ddlConnnectionStrings.Items.Count.ToString();

                appSection.ConnectionStrings.Add(new ConnectionStringSettings(txtConnectionName.Text, txtConnectionString.Text));
                configuration.Save();
            }
            doLoadDropDownLists();

        }
        protected void btnRemove_Click(object sender, EventArgs e)
        {
            System.Configuration.Configuration configuration = openWebConfiguration();
            ConnectionStringsSection appSection = (ConnectionStringsSection)configuration.GetSection("connectionStrings");
            if (appSection != null)
            {
                // The collection removes by the element's key, its name, so the selected value
                // decides which entry goes.
                appSection.ConnectionStrings.Remove(new ConnectionStringSettings(ddlConnnectionStrings.SelectedValue.ToString(), ddlConnnectionStrings.Text.ToString()));
                configuration.Save();
            }

            doLoadDropDownLists();
        }
        /// <summary>
        /// Refills only the two menu lists from the module table; because the items are cleared,
        /// their earlier selections are lost.
        /// </summary>
        protected void ARxButton1_Click(object sender, EventArgs e)
        {
            doLoadMenu();
        }
        /// <summary>
        /// Only shows the result in lblError; nothing is saved.
        /// </summary>
        protected void btnTestConnection_Click(object sender, EventArgs e)
        {
            TestConnection();
        }
        /// <summary>
        /// Opens and closes a connection with the text-box string to prove it works. The outcome
        /// goes to lblError, and the return value lets the save handlers stop before touching
        /// web.config. A malformed string fails when the SqlConnection is constructed and is caught
        /// the same way.
        /// </summary>
        private bool TestConnection()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(txtConnectionString.Text))
                {
                    conn.Open();
                    conn.Close();
                }
                lblError.Text = "Połacznie z bazą OK";

                return true;
            }
            catch (Exception x)
            {
                lblError.Text = x.Message;
                return false;
            }
        }
        /// <summary>
        /// Overwrites the chosen named entry with the text-box string and name, without testing;
        /// with the placeholder selected it only shows an error. An empty name is built from the
        /// list count, as in btnAdd_Click.
        /// </summary>
        protected void btnSaveConn_Click(object sender, EventArgs e)
        {
            if (ddlConnnectionStrings.SelectedValue.ToString() != "")
            {
                System.Configuration.Configuration configuration = openWebConfiguration();
                ConnectionStringsSection appSection = (ConnectionStringsSection)configuration.GetSection("connectionStrings");
                if (appSection != null)
                {
                    if (txtConnectionName.Text == "")
                        txtConnectionName.Text = "ConnectionString" + ddlConnnectionStrings.Items.Count.ToString();
                    appSection.ConnectionStrings[ddlConnnectionStrings.SelectedItem.Value].ConnectionString = txtConnectionString.Text;
                    appSection.ConnectionStrings[ddlConnnectionStrings.SelectedItem.Value].Name = txtConnectionName.Text;
                    configuration.Save();
                }

                doLoadDropDownLists();
            }
            else
                lblError.Text = "Wybierz połączenie na liście!";
        }
        /// <summary>
        /// Checks the report path by writing a two-line test.txt there and deleting it again; any
        /// failure, such as a missing folder or no write permission, shows its message.
        /// </summary>
        protected void btnPathTest_Click(object sender, EventArgs e)
        {

            try
            {
                string filename = txtRPTPath.Text + "\\test.txt";
                string[] lines = { "Test", "Test" };
                File.WriteAllLines(filename, lines);
                File.Delete(txtRPTPath.Text + "\\test.txt");
                lblError.Text = "Konfiguracja poprawna";
            }
            catch (Exception x)
            {
                lblError.Text = x.Message;
            }
        }
    }
}
