/*
 * Round-trips the Vision data classes through the test database: each test writes with a class's
 * DB_ methods, reads the rows back through its query methods and usually removes them again. Keys
 * come from U(), so each test sees only its own rows. Some tests rely on seeded rows: form
 * FCUSTOMERS, menu MAIN and user ADMIN in group SA with language PL. Copying to an ID that already
 * exists is expected to throw SqlException.
 */
using Bramero.Tools.DataAccess;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Bramero.Vision.Lib.Data;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>The other 004 data classes (db/03_vs_procs.sql and the db/Lib2 scripts) on the stand-in.</summary>
    public class VisionDataTests
    {
        public VisionDataTests() { TestDb.Init(); }

        /// <summary>
        /// Takes the first 8 hex digits of a new GUID and upper-cases them.
        /// </summary>
        static string U() { return Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper(); }

        /// <summary>
        /// Runs raw SQL for checks that bypass the data classes.
        /// </summary>
        static object Scalar(string sql, params SqlParameter[] ps)
        {
            return SqlHelper.ExecuteScalar(TestDb.ConnectionString, CommandType.Text, sql, ps);
        }

        [Fact]
        public void GroupsAreKeptByTheLib2Scripts()
        {
            // A null ID creates a new group, whose ID comes back on the returned object.
            dtVS_Groups g = dtVS_Groups.DB_Update(null, "Group " + U());
            Assert.Equal(g.F_GroupName, dtVS_Groups.DB_GetByID(g.F_GroupID).F_GroupName);
            // "%" matches any ID, and the unique name narrows the result to this one group.
            Assert.Single(dtVS_Groups.DB_Search("%", g.F_GroupName));
            dtVS_Groups.DB_Remove(g.F_GroupID);
            Assert.Null(dtVS_Groups.DB_GetByID(g.F_GroupID));
        }

        [Fact]
        public void HistoryIsLogged()
        {
            string user = "U" + U();
            // An ID of 0 creates a new entry, which gets a positive ID.
            dtVS_History h = dtVS_History.DB_Update(0, user, "/Simple.aspx?FID=FCUSTOMERS", DateTime.Now);
            Assert.True(h.F_ID > 0);
            dtVS_History.DB_Add(user, "D1", "/Tabs.aspx", "GET", "Page");
            // DB_Update and DB_Add both write to the same history, so the search for the unique
            // user finds both entries; DateTime.MinValue as the date filter excludes neither.
            Assert.Equal(2, dtVS_History.DB_Search(0, user, "%", DateTime.MinValue).Length);
            dtVS_History.DB_Remove(h.F_ID);
            Assert.Null(dtVS_History.DB_GetByID(h.F_ID));
        }

        [Fact]
        public void ImportIsCopiedWithItsItems()
        {
            dtVS_Imports imp = dtVS_Imports.DB_Update(null, "Imp", "ADMIN", null, false, null, false, null);
            // The last argument is false for item A and true for item B.
            dtVS_ImportItems item = dtVS_ImportItems.DB_Update(null, imp.F_ImportID, "A", null, "SELECT 1", "XLS", null, ";", 1, 1, "S1", null, 0, false);
            dtVS_ImportItems.DB_Update(null, imp.F_ImportID, "B", null, "SELECT 2", "XLS", null, ";", 1, 2, "S1", null, 0, true);
            // Only A is returned as an item to use.
            Assert.Equal(new[] { "A" }, dtVS_ImportItems.DB_GetByImportIDToUse(imp.F_ImportID).Select(i => i.F_Name));
            Assert.Equal("S1", dtVS_ImportItems.DB_GetByID(imp.F_ImportID, item.F_ImportItemID).F_SheetName);

            string copy = "I" + U();
            // Copies the import, with its two items, under a new unique ID.
            dtVS_Imports.DB_CopyImport(imp.F_ImportID, copy, "Copy");
            Assert.Equal(2, dtVS_ImportItems.DB_GetByImportID(copy).Length);
            Assert.Contains(dtVS_Imports.DB_GetByUserID("ADMIN", "SA"), i => i.F_ImportID == copy);
            // Copying to an ID that is already taken fails in the database.
            Assert.Throws<SqlException>(() => dtVS_Imports.DB_CopyImport(imp.F_ImportID, copy, "Copy"));
        }

        [Fact]
        public void MessagesAreTranslated()
        {
            // The language ID is "L" plus four characters.
            string lang = "L" + U().Substring(0, 4);
            dtVS_LangMsgs.DB_Update(lang, "SimpleCancel", null, "MSG", "Abbrechen", null, null, null, null, null, null, null, null, null, null);
            Assert.Equal("Abbrechen", dtVS_LangMsgs.DB_GetCustomMsg(lang, "SimpleCancel"));
            // DB_CheckDefTrans is true while a language lacks its default (MSG) translations.
            Assert.False(dtVS_LangMsgs.DB_CheckDefTrans(lang));
            // The new language has no FORM row for FCUSTOMERS, yet the caption comes back as
            // "Customers" from the seeded data.
            Assert.Equal("Customers", dtVS_LangMsgs.DB_GetByIDToTrans("", lang, "FCUSTOMERS", "FORM").F_Caption);

            dtVS_LangMsgs.DB_RemoveByLangID(lang);
            // Removing the language's rows also removes its MSG translation, so the check is true
            // again.
            Assert.True(dtVS_LangMsgs.DB_CheckDefTrans(lang));
        }

        [Fact]
        public void AdminMessagesGoThroughTheirOwnProcedureNames()
        {
            string lang = "A" + U().Substring(0, 4);
            dtVS_LangMsgsAdmin.DB_Update(lang, "Admin_Title", "", "MSG", "Tytuł", null, null, null, null, null, null, null, null, null, null);
            Assert.Equal("Tytuł", dtVS_LangMsgsAdmin.DB_GetByObjectType(lang, "MSG").Single().F_Caption);
            dtVS_LangMsgsAdmin.DB_Remove("", lang, "Admin_Title", "MSG");
            Assert.Empty(dtVS_LangMsgsAdmin.DB_GetByObjectType(lang, "MSG"));
        }

        [Fact]
        public void LanguagesReportsAndReportTablesAreSaved()
        {
            // The language ID is "X" plus three characters.
            string lang = "X" + U().Substring(0, 3);
            dtVS_Langs.DB_Update(lang, "Test");
            Assert.Equal("Test", dtVS_Langs.DB_GetByID(lang).F_LangName);
            dtVS_Langs.DB_Remove(lang);

            string user = "U" + U();
            // The unique user makes this report the only one listed for that user.
            dtVS_Reports r = dtVS_Reports.DB_Update(null, "R", "*", "Customers", null, null, user, true);
            Assert.Equal(r.F_ReportID, dtVS_Reports.DB_GetByUserID(user).Single().F_ReportID);
            dtVS_Reports.DB_Remove(r.F_ReportID);

            string table = "T" + U();
            dtVS_Reporttables.DB_Update(table, "Name", "Nazwa");
            Assert.Equal("Nazwa", dtVS_Reporttables.DB_GetByTableName(table).Single().F_Description);
            dtVS_Reporttables.DB_Remove("Name", table);
        }

        [Fact]
        public void RightsAreListedForTheirHolder()
        {
            string group = "G" + U();
            // Stores a right for the group on FCUSTOMERS, control City.
            dtVS_Rights.DB_Update(group, "FCUSTOMERS", "City", "X");
            // The group's single right for the form reads back with an empty condition.
            Assert.Equal("", dtVS_Rights.DB_GetByObjectIDForUser(group, "FCUSTOMERS").Single().F_Cond);
            // Removal goes by form and control and names no holder, yet the group's listing is
            // empty afterwards.
            dtVS_Rights.DB_RemoveByControlID("FCUSTOMERS", "City", "");
            Assert.Empty(dtVS_Rights.DB_GetByObjectIDForUser(group, "FCUSTOMERS"));
        }

        [Fact]
        public void TabGroupIsUsedCopiedAndRemoved()
        {
            // "MAI", a leading part of the menu ID, finds MAIN and only MAIN.
            Assert.Equal("MAIN", dtVS_Tabs.DB_GetGroup("MAI").Single().F_MenuID);
            // The seeded ADMIN in SA with PL sees FCUSTOMERS on MAIN, while an unknown group and
            // user see nothing.
            Assert.Contains("FCUSTOMERS", dtVS_Tabs.DB_TABGetToUseByMenuID("MAIN", "SA", "PL", "ADMIN").Select(t => t.F_FormID));
            Assert.Empty(dtVS_Tabs.DB_TABGetToUseByMenuID("MAIN", "NOGROUP", "PL", "NOBODY"));

            string copy = "M" + U();
            dtVS_Tabs.DB_CopyTabs("MAIN", copy, "Copy");
            // The row with an empty form ID carries the caption given to the copy.
            Assert.Equal("Copy", dtVS_Tabs.DB_GetByID(copy, "").F_TabCaption);
            // The copy has as many rows as MAIN.
            Assert.Equal(dtVS_Tabs.DB_GetByMenuID("MAIN").Length, dtVS_Tabs.DB_GetByMenuID(copy).Length);
            Assert.Throws<SqlException>(() => dtVS_Tabs.DB_CopyTabs("MAIN", copy, "Copy"));
            dtVS_Tabs.DB_RemoveByMenuID(copy);
            Assert.Empty(dtVS_Tabs.DB_GetByMenuID(copy));
        }

        [Fact]
        public void TabRightsAreKeptPerUser()
        {
            string user = "U" + U(), tabs = "T" + U();
            dtVS_TabRights.DB_Update(user, tabs);
            Assert.Equal(tabs, dtVS_TabRights.DB_GetByUserID(user).Single().F_TabGroup);
            dtVS_TabRights.DB_Remove(tabs, user);
            Assert.Null(dtVS_TabRights.DB_GetByID(tabs, user));
        }

        [Fact]
        public void DataSpyConditionsHangOnTheirParent()
        {
            string user = "U" + U();
            // The parent has no parent ID; the child names it and carries the filter field, value
            // and operator.
            dtVS_DataSpy parent = dtVS_DataSpy.DB_Update(null, "FCUSTOMERS", user, null, "Active", null, false, false, null, 0, null, null, 1, false);
            dtVS_DataSpy.DB_Update(null, "FCUSTOMERS", user, parent.F_DataSpyID, null, null, false, false, "IsActive", 0, "1", "AND", 1, false);
            Assert.Equal("IsActive", dtVS_DataSpy.DB_GetByUserIDAndParentID(parent.F_DataSpyID, user).Single().F_FilterField);
            // Both the parent and the child belong to the form and user, so two rows are found.
            Assert.Equal(2, dtVS_DataSpy.DB_GetByUserIDAndFormID("FCUSTOMERS", user).Length);
            // Removing by parent ID deletes the child condition.
            dtVS_DataSpy.DB_RemoveByParentID(parent.F_DataSpyID);
            Assert.Empty(dtVS_DataSpy.DB_GetByUserIDAndParentID(parent.F_DataSpyID, user));
        }

        [Fact]
        public void SavedFilterWithoutGroupOrUserAppliesToAll()
        {
            string form = "F" + U();
            // A null group and user are stored as empty strings, so the filter applies to
            // everyone.
            dtVS_Filters f = dtVS_Filters.DB_Update(form, "Customers", null, null, false, "IsActive = 1");
            Assert.Equal("", f.F_GroupID);
            // A user with no rows of its own, "ANYONE", still gets the filter.
            Assert.Equal("IsActive = 1", dtVS_Filters.DB_GetByDataSpy(form, "ANYONE").Single().F_SqlWhere);
            dtVS_Filters.DB_Remove(form, "", "");
            Assert.Null(dtVS_Filters.DB_GetByID(form, "", ""));
        }

        [Fact]
        public void FormCommandIsFoundByCode()
        {
            string form = "F" + U();
            dtVS_FormCmd cmd = dtVS_FormCmd.DB_Add(null, form, null, "GO", "REFRESH;", null);
            // Updating the same ID replaces the command, which is then found by the form and its
            // code.
            dtVS_FormCmd.DB_Update(cmd.F_ID, form, null, "GO", "SAVE;", null);
            Assert.Equal("SAVE;", dtVS_FormCmd.DB_GetByCode(form, "GO").F_Command);
            dtVS_FormCmd.DB_Remove(cmd.F_ID);
            Assert.Null(dtVS_FormCmd.DB_GetByID(cmd.F_ID));
        }

        [Fact]
        public void FormGroupsFormTheirTree()
        {
            // A null parent makes a root group, which DB_GetMain lists.
            dtVS_FormGroups root = dtVS_FormGroups.DB_Update(null, null, "Root " + U());
            dtVS_FormGroups child = dtVS_FormGroups.DB_Update(null, root.F_GroupID, "Child");
            Assert.Contains(dtVS_FormGroups.DB_GetMain(), g => g.F_GroupID == root.F_GroupID);
            Assert.Equal(child.F_GroupID, dtVS_FormGroups.DB_GetByParentID(root.F_GroupID).Single().F_GroupID);
            // The child is removed before its root.
            dtVS_FormGroups.DB_Remove(child.F_GroupID);
            dtVS_FormGroups.DB_Remove(root.F_GroupID);
            Assert.Null(dtVS_FormGroups.DB_GetByID(root.F_GroupID));
        }

        [Fact]
        public void FormAccessAndDefaultDataSpyArePerUser()
        {
            string user = "U" + U(), form = "F" + U();
            // Access to a form and the default data spy for it are stored separately, each keyed
            // by form and user.
            dtVS_FormRights.DB_Update(user, form);
            dtVS_FormProfiles.DB_Update(form, user, "DS1");
            Assert.Equal(form, dtVS_FormRights.DB_GetByUserID(user).Single().F_FormID);
            Assert.Equal("DS1", dtVS_FormProfiles.DB_GetByID(form, user).F_DefaultDataSpy);
            dtVS_FormRights.DB_RemoveByUserID(user);
            dtVS_FormProfiles.DB_Remove(form, user);
            Assert.Null(dtVS_FormRights.DB_GetByID(form, user));
        }

        [Fact]
        public void TimelineIsSaved()
        {
            // Creates a timeline with a null ID and reads its caption back by the returned ID.
            dtVS_TLines t = dtVS_TLines.DB_Update(null, "FCUSTOMERS", "Plan", "City", "D1", "D2", null, null, "DAY", null, null, true, false, false, null, null, null);
            Assert.Equal("Plan", dtVS_TLines.DB_GetByID(t.F_TLineID).F_Caption);
            dtVS_TLines.DB_Remove(t.F_TLineID);
            Assert.Null(dtVS_TLines.DB_GetByID(t.F_TLineID));
        }

        [Fact]
        public void AdminDocumentationIsKeptPerControl()
        {
            string page = "P" + U();
            // The row with empty control IDs is the page row, which DB_UpdateText fills and
            // DB_GetPageByID reads back.
            dtVS_AdminDoc.DB_Update2(page, "", "", "Page", null, "1", DateTime.Now);
            dtVS_AdminDoc.DB_Update2(page, "btnSave", "ctl_btnSave", "Save", null, "1", DateTime.Now);
            dtVS_AdminDoc.DB_UpdateText(page, "", "The page");
            Assert.Equal("The page", dtVS_AdminDoc.DB_GetPageByID(page).F_Text);
        }

        [Fact]
        public void AuditIsReadBackByRowAndDate()
        {
            string table = "T" + U();
            // Auditing is on for Name and off for City, so only Name is listed as enabled.
            dtVS_AuditConfig.DB_Update(table, "Name", true);
            dtVS_AuditConfig.DB_Update(table, "City", false);
            Assert.Equal("Name", dtVS_AuditConfig.DB_GetEnableByTableName(table).Single().F_FieldName);

            dtVS_Audit.DB_Update(null, table, "Name", "7", "ADMIN", new DateTime(2020, 1, 1), "a", "b");
            dtVS_Audit.DB_Update(null, table, "Name", "7", "ADMIN", new DateTime(2021, 1, 1), "b", "c");
            // Changes made on or after 2020-06-01 leave only the 2021 change, whose new value is
            // "c".
            Assert.Equal("c", dtVS_Audit.DB_GetByRowID(table, "Name", "7", "2020-06-01", "").Single().F_NewValue);
            // The Changes column counts both changes made to the field.
            Assert.Equal(2, Convert.ToInt32(dtVS_Audit.DB_GetRows(table, "Name").Rows[0]["Changes"]));
            dtVS_AuditConfig.DB_RemoveByTableName(table);
            Assert.Empty(dtVS_AuditConfig.DB_GetEnableByTableName(table));
        }

        [Fact]
        public void ErrorsAreLogged()
        {
            string form = "F" + U();
            // The error is counted with raw SQL by its unique form ID.
            dtVS_Errors.DB_Add("Title", "Source", "Message", form, "ADMIN", null, "FID=" + form);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM VS_Errors WHERE FormID = @F", new SqlParameter("@F", form))));
        }

        [Fact]
        public void DepartmentIsReadById()
        {
            string dep = "D" + U();
            // The department is inserted with raw SQL and read back through the data class.
            Scalar("INSERT INTO VS_Departments (DepartmentID, DepartmentName) VALUES (@D, 'Centrala')", new SqlParameter("@D", dep));
            Assert.Equal("Centrala", dtVS_Departments.DB_GetByID(dep).F_DepartmentName);
        }

        [Fact]
        public void LoginUserGetsGroupAndLanguage()
        {
            // Calls the login procedure directly to check that the seeded ADMIN gets group SA and
            // language PL.
            using (SqlConnection c = new SqlConnection(TestDb.ConnectionString))
            using (SqlCommand cmd = new SqlCommand("VS_Groups_UserInfo", c) { CommandType = CommandType.StoredProcedure })
            {
                cmd.Parameters.AddWithValue("@UserID", "ADMIN");
                c.Open();
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal("SA", r["GroupID"]);
                    Assert.Equal("PL", r["LangID"]);
                }
                // AdvancedUserControl is a static setting, so the finally puts it back to false
                // and it cannot carry over into other tests.
                Bramero.Base.Configuration.Configure.AdvancedUserControl = true;
                try { Bramero.Vision.Lib.LocalHelper.UpdateSPID(c, "ADMIN"); }
                finally { Bramero.Base.Configuration.Configure.AdvancedUserControl = false; }
                // The same connection is used, so @@SPID is this session's, and UpdateSPID has
                // recorded ADMIN against it.
                Assert.Equal("ADMIN", new SqlCommand("SELECT UserID FROM VS_SPID WHERE SPID = @@SPID", c).ExecuteScalar());
            }
        }
    }
}
