/*
 * Drives the Vision administration pages through a Browser as ADMIN, then opens the run-time pages
 * as T15USER, and sometimes ADMIN, to see what each saved setting changes. Stored values are also
 * read straight from the database through Exec. The GroupT15 fixture recreates group T15 and its
 * user once for the class, and its Dispose deletes every row the tests write under T15, the T15TG
 * tab set, the MAIN_T15 menu keys and module T15MOD. Pages are driven by posting each reply back
 * with the fields built by F, and Value reads input values back out of a reply.
 */
using System.Data;
using Bramero.Tools.DataAccess;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Enterprise.Tests.Vision
{
    // Vision administration: menus, menu links, menu, form and tab rights, tab sets, links and data filters,
    // tried on a user group T15 of its own (user T15USER) that the run-time pages then show.
    [Collection("Vision")]
    public class AdministrationTests : IClassFixture<AdministrationTests.GroupT15>
    {
        /// <summary>
        /// xUnit creates this fixture once for the class and disposes it after the last test, so
        /// rights granted in one test are still in force in the next unless a later grant replaces
        /// them.
        /// </summary>
        public class GroupT15 : IDisposable
        {
            public GroupT15()
            {
                // Cleanup runs first so the two INSERTs below start with no T15 rows left over
                // from an aborted run.
                Dispose();
                Exec("INSERT INTO VS_Groups (GroupID, GroupName) VALUES (@g, N'T15')", new SqlParameter("@g", "T15"));
                // The user has an empty password and language PL; the pages below choose the user
                // through the u query value instead.
                Exec("INSERT INTO SYUsers (UserID, [Password], UserGroupID, LangID) VALUES (@u, '', @g, 'PL')", new SqlParameter("@u", "T15USER"), new SqlParameter("@g", "T15"));
            }

            public void Dispose()
            {
                // Every statement is given @g = T15, including those that ignore it. Rows of the
                // shared IDs T15TG, MAIN_T15% and T15MOD are matched by literal. VS_Rights and
                // vsTabRights rows are removed both by group and by tab set, because the tests
                // write them under either key.
                foreach (string sql in new[] { "DELETE FROM VS_Groups WHERE GroupID = @g", "DELETE FROM SYUsers WHERE UserGroupID = @g", "DELETE FROM SYUserMenu WHERE GroupID = @g",
                    "DELETE FROM VS_Rights WHERE UserID = @g OR FormID = 'T15TG'", "DELETE FROM vsTabRights WHERE UserID = @g OR TabGroup = 'T15TG'", "DELETE FROM VS_Filters WHERE GroupID = @g",
                    "DELETE FROM vsTabs WHERE MenuID = 'T15TG'", "DELETE FROM SYMenus WHERE MenuKey LIKE 'MAIN_T15%'", "DELETE FROM SYModules WHERE ModuleCode = 'T15MOD'" })
                    Exec(sql, new SqlParameter("@g", "T15"));
            }
        }

        /// <summary>
        /// Runs one statement on the test database with the given parameters and returns the first
        /// cell of the result. It serves both for setup statements and for reading a single stored
        /// value back.
        /// </summary>
        static object Exec(string sql, params SqlParameter[] p)
        {
            return SqlHelper.ExecuteScalar(TestDb.ConnectionString, CommandType.Text, sql, p);
        }

        /// <summary>
        /// Turns alternating name and value arguments into posted fields: F("a", "1", "b", "2")
        /// gives a=1 and b=2. It needs an even count, and a repeated name keeps its last value.
        /// </summary>
        static Dictionary<string, string> F(params string[] kv)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
            return d;
        }

        /// <summary>
        /// Takes the first input tag whose name is exactly the given one, including attributes
        /// before the name, cuts the text between value=" and the next quote, and HTML-decodes it,
        /// so value="a&amp;amp;b" gives a&amp;b. A missing input or value attribute gives an empty
        /// string. Regex.Escape keeps the $ in names such as Simple1$txtUserID literal.
        /// </summary>
        static string Value(string html, string name)
        {
            return System.Net.WebUtility.HtmlDecode(Regex.Match(html, "<input[^>]*name=\"" + Regex.Escape(name) + "\"[^>]*").Value.Split(new[] { "value=\"" }, StringSplitOptions.None).Skip(1).Select(s => s.Substring(0, s.IndexOf('"'))).FirstOrDefault() ?? "");
        }

        // MenuRights: group T15 may see exactly the menu entries with these keys (module MAIN).
        static void GrantMenu(params string[] keys)
        {
            Browser b = new Browser();
            const string page = "MenuRights.aspx?u=ADMIN&GroupID=T15";
            string html = b.Get(page);
            Dictionary<string, string> f = F("btnSave", "Save");
            foreach (string key in keys)
                f["trvMenu_cs_" + Regex.Match(html, "id=\"trvMenu_([\\d_]+)_txt\"[^>]*>[^<]*\\[" + key + "\\]").Groups[1].Value] = "on";
            // Green text in the reply marks the save as done.
            Assert.Contains("color:Green", b.Post(page, html, f));
        }

        // TabRightsConfig: group T15 may use the tab group.
        static void GrantTabGroup(string tabGroup)
        {
            Browser b = new Browser();
            const string page = "Tabs_RightsConfig.aspx?u=ADMIN";
            // AddTab is posted before the grant, and the second post fills in the group, the tab
            // group and Add on its reply.
            string html = b.Post(page, b.Get(page), F("btnAddTab", "AddTab"));
            html = b.Post(page, html, F("ddlUserGroups", "T15", "ddlTabGroups", tabGroup, "btnAdd", "Add"));
            Assert.Contains("Dane zapisano.", html);
        }

        [Fact]
        public void AdminMenuBuildsAModuleAGroupAndAnItemThatTheMasterPageMenuShows()
        {
            Browser b = new Browser();
            const string page = "AdminMenu.aspx?u=ADMIN";
            // Each step posts the previous reply, so the page's state carries from one postback to
            // the next. The module is made first, then a group in it, then an item in the group,
            // because each key builds on the one before.
            string html = b.Post(page, b.Get(page), F("btnModuleAdd", "x"));
            html = b.Post(page, html, F("txtModuleCode", "T15MOD", "txtModuleDesc", "Moduł T15", "btnModuleSave", "x"));
            Assert.Contains("Moduł T15</span> [T15MOD]", html);
            Assert.Matches("id=\"lblSaveModule\" style=\"color:Green;\">[^<]+<", html);

            html = b.Post(page, html, F("btnGroupAdd", "x"));
            // Choosing module MAIN by autopostback must prefill the key with the prefix MAIN_
            // before the full key MAIN_T15A is typed.
            html = b.Post(page, html, F("__EVENTTARGET", "ddlModuleName", "ddlModuleName", "MAIN"));
            Assert.Equal("MAIN_", Value(html, "txtMenuKey"));
            html = b.Post(page, html, F("txtMenuKey", "MAIN_T15A", "txtGroup", "Grupa T15", "txtOrders", "5", "chbVisible", "on", "btnSave", "x"));
            html = b.Post(page, html, F("btnElementAdd", "x"));
            // Choosing group MAIN_T15A the same way must prefill MAIN_T15A_ for the item's key.
            html = b.Post(page, html, F("__EVENTTARGET", "ddlGroupKey", "ddlGroupKey", "MAIN_T15A"));
            Assert.Equal("MAIN_T15A_", Value(html, "txtMenuKey"));
            html = b.Post(page, html, F("txtMenuKey", "MAIN_T15A_ITEM", "txtElement", "Pozycja T15", "txtMenuToolTip", "/Tabs3.aspx?TGR=MAIN", "txtOrders", "0", "chbVisible", "on", "btnSave", "x"));
            Assert.Contains("Pozycja T15</span> [MAIN_T15A_ITEM]", html);

            // Both the group key and the item key are granted. The master page menu for T15USER
            // must then show the group caption and an anchor whose href is the item's MenuToolTip.
            GrantMenu("MAIN_T15A", "MAIN_T15A_ITEM");
            string menu = new Browser().Get("TabH.aspx?u=T15USER");
            Assert.Contains("Grupa T15", menu);
            Assert.Contains("href=\"/Tabs3.aspx?TGR=MAIN\">Pozycja T15", menu);
        }

        [Fact]
        public void AdminMenuRefusesToCopyOntoAKeyThatExists()
        {
            Browser b = new Browser();
            const string page = "AdminMenu.aspx?u=ADMIN";
            string html = b.Post(page, b.Get(page), F("ddlCGModuleName", "MAIN", "txtCGMenuKey", "MAIN_ADM", "txtCGMenuKeyNew", "MAIN_ADM_MENU", "txtCGGroupNew", "x", "btnCopy", "Copy"));
            // The label must be red and its text must not start with 1 or be empty. The second
            // assert checks that the existing item MAIN_ADM_MENU still has the caption Menu.
            Assert.Matches("id=\"lblSaveElement\" style=\"color:Red;\">[^1<][^<]*<", html);
            Assert.Equal("Menu", Exec("SELECT MenuCaption FROM SYMenus WHERE ModuleName = 'MAIN' AND MenuKey = 'MAIN_ADM_MENU'"));
        }

        [Fact]
        public void MenuLinkCreatorMakesTheAddressOfATabGroupItem()
        {
            Browser b = new Browser();
            // DATA carries a Tabs.aspx address whose MID and TAB the page must turn into the
            // preselected option MAIN;CUSTOMERS.
            string page = "MenuLinkCreator.aspx?u=ADMIN&MID=MAIN_X&DATA=" + Uri.EscapeDataString("/Tabs.aspx?MID=MAIN&TAB=CUSTOMERS&FID=FCUSTOMERS&");
            string html = b.Get(page);
            Assert.Matches("<option selected=\"selected\" value=\"MAIN;CUSTOMERS\">", html);
            Assert.Contains("value=\"SimpleForm.aspx\">Popup</option>", html);
            // With type Tabs2.aspx and chkAddMenuID on, the address gets MID=MAIN_X, from the
            // page's own MID, ahead of TGR and TAB.
            html = b.Post(page, html, F("__EVENTTARGET", "ddlFormType", "ddlFormType", "Tabs2.aspx", "chkAddMenuID", "on"));
            Assert.Equal("/Tabs2.aspx?MID=MAIN_X&TGR=MAIN&TAB=CUSTOMERS&", Value(html, "txtFormTypeCust"));
            // Posting the checkbox's autopostback without its field unchecks it, and MID drops out
            // of the address.
            html = b.Post(page, html, F("__EVENTTARGET", "chkAddMenuID"));
            Assert.Equal("/Tabs2.aspx?TGR=MAIN&TAB=CUSTOMERS&", Value(html, "txtFormTypeCust"));
        }

        [Fact]
        public void MenuLinkCreatorsItemWithoutTabsOpensItsFormForTheGroupGrantedIt()
        {
            Browser b = new Browser();
            const string page = "MenuLinkCreator.aspx?u=ADMIN&MID=MAIN_T15_CUST";
            string html = b.Post(page, b.Get(page), F("__EVENTTARGET", "ddlFormType", "ddlFormType", "Tabs.aspx?MID=&TAB="));
            // The form FCUSTOMERS is picked in a second autopostback that posts ddlFormType again,
            // so the chosen type holds. The resulting address is read from txtFormTypeCust.
            string link = Value(b.Post(page, html, F("__EVENTTARGET", "ddlForms", "ddlFormType", "Tabs.aspx?MID=&TAB=", "ddlForms", "FCUSTOMERS")), "txtFormTypeCust");
            // The item is stored directly under MAIN_ADM with the generated address as its
            // MenuToolTip.
            Exec("INSERT INTO SYMenus (ModuleName, MenuKey, MenuCaption, MenuToolTip, IsGroup, IsVisible, GroupKey, Orders) VALUES ('MAIN', 'MAIN_T15_CUST', N'Klienci', @l, 0, 1, 'MAIN_ADM', 9)",
                new SqlParameter("@l", link));
            GrantMenu("MAIN_ADM", "MAIN_T15_CUST");
            // Substring(1) drops the leading slash so the address resolves against the site.
            // Appending u=T15USER expects the address to end in a separator.
            string form = new Browser().Get(link.Substring(1) + "u=T15USER");
            Assert.DoesNotContain("Brak dostępu", form);
            // The Simple1$ fields show that the form itself rendered for the granted group.
            Assert.Contains("Simple1$", form);
        }

        [Fact]
        public void MenuRightsHideAnItemFromTheUsersOfAGroup()
        {
            // Granting three keys and then only two checks that the second GrantMenu takes
            // ReportConfigure away from T15. ADMIN's menu still lists it.
            GrantMenu("MAIN_ADM", "MAIN_ADM_RIGHTS", "MAIN_ADM_REPORTS");
            Assert.Contains("href=\"/ReportConfigure.aspx\"", new Browser().Get("TabH.aspx?u=T15USER"));
            GrantMenu("MAIN_ADM", "MAIN_ADM_RIGHTS");
            string menu = new Browser().Get("TabH.aspx?u=T15USER");
            Assert.Contains("href=\"/MenuRights.aspx\"", menu);
            Assert.DoesNotContain("href=\"/ReportConfigure.aspx\"", menu);
            Assert.Contains("href=\"/ReportConfigure.aspx\"", new Browser().Get("TabH.aspx?u=ADMIN"));
        }

        [Fact]
        public void RightsMakeFieldsAndButtonsOfAFormReadOnlyOrHiddenForAGroup()
        {
            Browser b = new Browser();
            const string page = "Rights.aspx?u=ADMIN&FID=FCUSTOMERS";
            string html = b.Post(page, b.Get(page), F("ddlGroups", "T15", "btnLoad", "Load"));
            html = b.Post(page, html, F("__EVENTTARGET", "btnRightsSimple"));
            // Finds the repeater row whose label is the given control ID and turns its client id
            // into the name prefix its dropdowns post under, e.g. repA_ctl03 becomes repA$ctl03.
            Func<string, string> row = id => Regex.Match(html, "id=\"(rep\\w+?_ctl\\d+)_lblControlID[^\"]*\">" + id + "<").Groups[1].Value.Replace('_', '$');
            // btnSave.x and btnSave.y are the click coordinates an image input posts, which is how
            // the save button is seen as clicked.
            html = b.Post(page, html, F(row("Name") + "$ddlFLDSimpleReadOnly", "1", row("Email") + "$ddlFLDSimpleVisible", "0",
                row("NEW") + "$ddlBTNSimpleVisible", "0", row("SAVE") + "$ddlBTNSimpleReadOnly", "1", "btnSave.x", "1", "btnSave.y", "1"));
            Assert.Contains("id=\"lblInfo\" style=\"color:Green;\"", html);

            // As T15USER the form must show Name read-only, leave out Email and the new button,
            // and show Save disabled. ADMIN's view keeps Email and the new button.
            string form = new Browser().Get("SimpleForm.aspx?FID=FCUSTOMERS&u=T15USER");
            Assert.Matches("<input[^>]*readonly=\"ReadOnly\" name=\"Simple1\\$txtName\"", form);
            Assert.DoesNotContain("Simple1$txtEmail", form);
            Assert.DoesNotContain("Simple1$btnAddNew", form);
            Assert.Matches("name=\"Simple1\\$btnSave\"[^>]*disabled=\"disabled\"", form);
            string admin = new Browser().Get("SimpleForm.aspx?FID=FCUSTOMERS&u=ADMIN");
            Assert.Contains("Simple1$txtEmail", admin);
            Assert.Contains("Simple1$btnAddNew", admin);
        }

        [Fact]
        public void TabRightsGiveAGroupATabGroupAndHideATabStoredAsFalse()
        {
            // The tab-rights menu entry and tab group MAIN are granted first, so T15USER sees
            // CUSTOMERS listed before any tab is hidden.
            GrantMenu("MAIN_ADM", "MAIN_ADM_TABS");
            GrantTabGroup("MAIN");
            Assert.Contains("TAB=CUSTOMERS", new Browser().Get("Tabs3.aspx?TGR=MAIN&u=T15USER"));

            Browser b = new Browser();
            const string page = "RightsTab.aspx?u=ADMIN&FID=FCUSTOMERS&TGR=MAIN";
            string html = b.Post(page, b.Get(page), F("ddlGroups", "T15", "btnLoad", "Load"));
            html = b.Post(page, html, F("__EVENTTARGET", "btnTabRightsSimple"));
            // ctl01 is the repeater's first row, which the query below expects to be the CUSTOMERS
            // tab. rVisible is read back as the string 0.
            html = b.Post(page, html, F("repTabRightsSimple$ctl01$ddlSimpleVisible", "0", "btnSave.x", "1", "btnSave.y", "1"));
            Assert.Equal("0", Exec("SELECT rVisible FROM VS_Rights WHERE UserID = 'T15' AND FormID = 'MAIN' AND FieldID = 'CUSTOMERS' AND Cond = 'FCUSTOMERS'"));
            // After the save, the reply's dropdown must show the stored 0 as selected, with its
            // text in either language.
            string shown = Regex.Match(html, "name=\"repTabRightsSimple\\$ctl01\\$ddlSimpleVisible\".*?</select>", RegexOptions.Singleline).Value;
            Assert.Matches("<option selected=\"selected\" value=\"0\">(False|Fałsz)</option>", shown);
            string tabs = new Browser().Get("Tabs3.aspx?TGR=MAIN&TAB=CUSTOMERS&FID=FCUSTOMERS&u=T15USER");
            // The tab strip must drop the CUSTOMERS link but keep ORDERS.
            Assert.DoesNotContain("href='Tabs3.aspx?TGR=MAIN&TAB=CUSTOMERS", tabs);
            Assert.Contains("href='Tabs3.aspx?TGR=MAIN&TAB=ORDERS", tabs);
        }

        [Fact]
        public void TabConfigureDefinesATabSetThatTheTabsPagesOpen()
        {
            Browser b = new Browser();
            const string page = "TabConfigure.aspx?u=ADMIN";
            string html = b.Post(page, b.Get(page), F("btnAddTabGroup", "x"));
            html = b.Post(page, html, F("txtTabGroupID", "T15TG", "txtTabGroupName", "Zestaw T15", "chkTabGroupVisible", "on", "btnSaveTabGroup", "x"));
            html = b.Post(page, html, F("btnAddTab", "x"));
            // The tab joins the new set T15TG as type TAB, shows form FCUSTOMERS and is ordered
            // first.
            html = b.Post(page, html, F("ddlTabGroups", "T15TG", "txtTabID", "T15TAB", "txtTabName", "Klienci T15", "ddlTabType", "TAB",
                "ddlTabFormID", "FCUSTOMERS", "chkTabVisible", "on", "txtTabOrder", "1", "btnSaveTab", "x"));
            Assert.Contains("ID zakładki: T15TAB", html);

            GrantTabGroup("T15TG");
            // With T15TG granted, Tabs4.aspx must render the new tab's link with its caption, and
            // the FCUSTOMERS form with its filter field.
            string tabs = new Browser().Get("Tabs4.aspx?TGR=T15TG&TAB=T15TAB&FID=FCUSTOMERS&u=T15USER");
            Assert.Contains("href='Tabs4.aspx?TGR=T15TG&TAB=T15TAB&FID=FCUSTOMERS' title='' onclick='javascript:showWB();'>Klienci T15<", tabs);
            Assert.Contains("Simple1$ddlFilterField", tabs);

            // A new group under the taken ID is refused on the second save too, not written over the group.
            html = b.Post(page, b.Post(page, b.Get(page), F("btnAddTabGroup", "x")), F("txtTabGroupID", "T15TG", "txtTabGroupName", "Inny", "btnSaveTabGroup", "x"));
            // The same save is posted a second time on the refused reply. The set's own row in
            // vsTabs, the one with an empty TabName, must still carry the first caption.
            b.Post(page, html, F("txtTabGroupID", "T15TG", "txtTabGroupName", "Inny", "btnSaveTabGroup", "x"));
            Assert.Equal("Zestaw T15", Exec("SELECT TabCaption FROM vsTabs WHERE MenuID = 'T15TG' AND TabName = ''"));
        }

        [Fact]
        public void LinkManagerEncodesALinkThatLinkOpensAndDecodesIt()
        {
            Browser b = new Browser();
            const string page = "LinkManager.aspx?u=ADMIN&FID=FCUSTOMERS";
            string html = b.Post(page, b.Get(page), F("txtToEncode", "Tabs3.aspx?TGR=MAIN&u=ADMIN", "btnEncodeToBase64", "x"));
            string link = Value(html, "txtResultToBase64");
            // The expected link is the site address plus Link.aspx?B= followed by the UTF-8 Base64
            // of the address.
            string encoded = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("Tabs3.aspx?TGR=MAIN&u=ADMIN"));
            Assert.Equal(VisionSite.Url + "Link.aspx?B=" + encoded, link);
            html = b.Post(page, html, F("txtToDecode", encoded, "btnDecodeFromBase643", "x"));
            Assert.Equal("Tabs3.aspx?TGR=MAIN&u=ADMIN", Value(html, "txtResultFromBase64"));
            Assert.Contains("txtURLParam", b.Post(page, b.Get(page), F("btnGenerateHyperlink", "x"))); // no FCUSTOMERS in this session
            // Opening the encoded link against the site must reach the tab page with CUSTOMERS.
            // Giving B straight to LinkManager does the same.
            Assert.Contains("TAB=CUSTOMERS", b.Get(link.Substring(VisionSite.Url.Length)));
            Assert.Contains("TAB=CUSTOMERS", b.Get("LinkManager.aspx?u=ADMIN&B=" + Uri.EscapeDataString(encoded)));
            // A Link query value must be encoded on load into the same link.
            Assert.Equal(link, Value(b.Get("LinkManager.aspx?u=ADMIN&FID=FCUSTOMERS&Link=" + Uri.EscapeDataString("Tabs3.aspx?TGR=MAIN&u=ADMIN")), "txtResultToBase64"));
            // An outside address, given as L or Base64-encoded as B, must leave the page showing
            // its encode field.
            Assert.Contains("txtToEncode", b.Get("LinkManager.aspx?u=ADMIN&L=http://example.com/"));
            Assert.Contains("txtToEncode", b.Get("LinkManager.aspx?u=ADMIN&B=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("http://example.com/"))));
        }

        [Fact]
        public void ChangePassSavesTheNewPasswordOfTheLoggedInUserOnly()
        {
            Browser b = new Browser();
            const string page = "SimpleForm.aspx?FID=SYS_CHANGEPASS&u=T15USER";
            string html = b.Get(page);
            Assert.Equal("T15USER", Value(html, "Simple1$txtUserID"));
            // The user ID is prefilled from u. ADMIN is posted in its place, yet only T15USER's
            // password changes and ADMIN's stays admin.
            Assert.Contains("Dane zapisane", b.Post(page, html, F("Simple1$txtUserID", "ADMIN", "Simple1$txtPassword", "t15nowe", "Simple1$btnSave", "x")));
            Assert.Equal("t15nowe", Exec("SELECT [Password] FROM SYUsers WHERE UserID = 'T15USER'"));
            Assert.Equal("admin", Exec("SELECT [Password] FROM SYUsers WHERE UserID = 'ADMIN'"));
        }

        [Fact]
        public void FiltersKeepTheGridOfAFormToTheGroupsRows()
        {
            Browser b = new Browser();
            const string page = "Filters.aspx?u=ADMIN&FID=FCUSTOMERS";
            Assert.Contains(">FCUSTOMERS - ", b.Get("Filters.aspx?u=ADMIN")); // opened without a form, it lists every form
            string html = b.Post(page, b.Get(page), F("btnAddNewFilter", "x"));
            // The group is chosen by autopostback before the filter is saved.
            html = b.Post(page, html, F("__EVENTTARGET", "ddlUserGroups", "ddlUserGroups", "T15"));
            html = b.Post(page, html, F("txtSqlWhere", "City = 'Kraków'", "btnSaveFilter", "x"));
            // After the save, exactly one tree node must exist for FCUSTOMERS with group T15 and
            // an empty user, and the row must store the table name Customers.
            Assert.Single(Regex.Matches(html, ">FCUSTOMERS - \\[T15\\] \\[\\]<").Cast<Match>());
            Assert.Equal("Customers", Exec("SELECT TableName FROM VS_Filters WHERE FormID = 'FCUSTOMERS' AND GroupID = 'T15'"));

            // T15USER's grid must show only rows matching City = 'Kraków'. ADMIN's grid still
            // shows a row the filter leaves out.
            string grid = new Browser().Get("SimpleForm.aspx?FID=FCUSTOMERS&u=T15USER");
            Assert.Contains("Nowak i Syn", grid);
            Assert.DoesNotContain("Kowalski", grid);
            Assert.Contains("Kowalski", new Browser().Get("SimpleForm.aspx?FID=FCUSTOMERS&u=ADMIN"));

            // A stored filter whose user is gone: the error shows and no group stays picked for a save or delete.
            Exec("INSERT INTO VS_Filters (FormID, GroupID, UserID) VALUES ('FCUSTOMERS', 'T15', 'T15GONE')");
            html = b.Get(page);
            // Selecting the node posts the tree's sel| argument with the index path read from the
            // node's id.
            html = b.Post(page, html, F("__EVENTTARGET", "trvFilters", "__EVENTARGUMENT", "sel|" + Regex.Match(html, "trvFilters_([\\d_]+)_txt\"[^>]*>FCUSTOMERS - \\[T15\\] \\[T15GONE\\]<").Groups[1].Value));
            Assert.Contains("lblInfo\" style=\"color:Red", html);
            // No T15 option may be marked selected in the reply.
            Assert.DoesNotContain("selected=\"selected\" value=\"T15\"", html);
        }
    }
}
