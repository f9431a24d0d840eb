/*
 * Checks form definitions (forms, fields, per-user list layouts and rights) and the myObject
 * engines against the test database. Each test either creates its own table or copies the seeded
 * form FCUSTOMERS under a name suffixed by U(). Because of that suffix, runs against the shared
 * database never reuse a name. When a test does touch FCUSTOMERS itself, it does so through a user
 * or group made only for that test. Exec runs set-up SQL and single-value checks. RightsRow runs
 * the rights SQL texts that the library generates and hands back their first row by column name.
 */
using Bramero.Tools.DataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using Bramero.Vision.Lib.Data;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>Forms, fields, the generator and the rights texts (db/04_vs_forms.sql) on the stand-in.</summary>
    public class VisionFormsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Init runs before each one. It sets the
        /// connection string and scripts folder that the data classes read, and starts the database
        /// server if nothing listens on the port.
        /// </summary>
        public VisionFormsTests() { TestDb.Init(); }

        /// <summary>
        /// Eight upper-case hex characters from a fresh GUID. Every table, form, user and group a
        /// test makes carries this suffix, so it lands in rows no other test or run shares.
        /// </summary>
        static string U() { return Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper(); }

        static object Exec(string sql, params SqlParameter[] ps)
        {
            // Runs one batch and gives the first cell of the first row. The tests use it both for
            // DDL and for reading back a single value.
            return SqlHelper.ExecuteScalar(TestDb.ConnectionString, CommandType.Text, sql, ps);
        }

        /// <summary>The first row of a rights text, run as myObject runs it, for a user of group @_GroupID.</summary>
        static Dictionary<string, object> RightsRow(string sql, string group)
        {
            using (SqlConnection c = new SqlConnection(TestDb.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sql, c))
            {
                // The user ID is fixed, so only the group varies between calls.
                cmd.Parameters.AddWithValue("@_UserID", "NOBODY");
                cmd.Parameters.AddWithValue("@_GroupID", group);
                c.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // Fails the test when the rights text yields no row at all.
                    Assert.True(dr.Read());
                    // Maps each column name to its first-row value. ToDictionary throws if two
                    // columns share a name, so each generated column name must be unique.
                    return Enumerable.Range(0, dr.FieldCount).ToDictionary(dr.GetName, i => dr[i]);
                }
            }
        }

        [Fact]
        public void GeneratedFormSavesThroughItsUpdateProcedure()
        {
            string table = "TGEN" + U(), form = "F" + table;
            // An identity key, a required Name and a nullable bit, giving the generator three
            // different column kinds.
            Exec("CREATE TABLE [" + table + "] (ID int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(50) NOT NULL, Active bit NULL)");
            dtVS_Forms.DB_Generate(table, form, "LST", 2, "", "SAMPLES", "");
            dtVS_FormFields[] fields = dtVS_FormFields.DB_GetByFormID(form, "");
            // Sorted before comparing, so the order in which the generator stores fields does not
            // matter.
            Assert.Equal(new[] { "Active", "ID", "Name" }, fields.Select(f => f.F_FieldName).OrderBy(n => n));
            Assert.True(fields.Single(f => f.F_FieldName == "ID").F_IsPK);

            // GO is a batch separator of the SQL tools, not T-SQL. The generated script is
            // therefore split on lines holding only GO, and each non-blank batch runs on its own.
            foreach (string batch in Regex.Split(dtVS_Forms.DB_GenerateProcUpdate(form), @"^GO\s*$", RegexOptions.Multiline))
                if (batch.Trim() != "") Exec(batch);
            // @ID goes in as NULL with InputOutput direction. The saved row's key is expected back
            // in it, and the next lines use that key to find the row.
            SqlParameter id = new SqlParameter("@ID", SqlDbType.Int) { Direction = ParameterDirection.InputOutput, Value = DBNull.Value };
            Exec(dtVS_Forms.DB_GenerateUpdateProc(form), id, new SqlParameter("@Name", "Alpha"), new SqlParameter("@Active", true));
            // Passes only when the procedure inserted the row and wrote its identity into @ID.
            Assert.Equal("Alpha", Exec("SELECT Name FROM [" + table + "] WHERE ID = @ID", new SqlParameter("@ID", id.Value)));
        }

        [Fact]
        public void SaveKeepsAChangeMadeSinceTheRecordWasLoaded()
        {
            string table = "TTS" + U(), form = "F" + table;
            // The loaded row will hold Name A and TimeStamp 1.
            Exec("CREATE TABLE [" + table + "] (ID int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(50) NULL, TimeStamp int NULL)");
            dtVS_Forms.DB_Generate(table, form, "LST", 2, "", "SAMPLES", "");
            Exec("INSERT INTO [" + table + "] (Name, TimeStamp) VALUES ('A', 1)");
            Bramero.Vision.Lib.myObject o = new Bramero.Vision.Lib.myObject(new Bramero.Vision.Lib.Configure(form, "ADMIN")) { GroupID = "SA", UserID = "ADMIN" };
            // The key text "1;" selects the row with ID 1, the only row in the table.
            o.SetSelectedKey("1;", 0, false);
            o.Load();
            // Another writer changes the row after Load, to Name B and TimeStamp 2.
            Exec("UPDATE [" + table + "] SET Name = 'B', TimeStamp = 2");
            o.setValue("Name", "C");
            // Save returns false rather than writing C over a row that changed since Load. The
            // check below confirms B is still there.
            Assert.False(o.Save(null));
            Assert.Equal("B", Exec("SELECT Name FROM [" + table + "]"));
        }

        [Fact]
        public void NewTableColumnsBecomeFields()
        {
            string table = "TSTR" + U(), form = "F" + table;
            Exec("CREATE TABLE [" + table + "] (Code nvarchar(10) PRIMARY KEY)");
            dtVS_Forms.DB_Generate(table, form, "LST", 1, "", "SAMPLES", "");
            // A column added after the form was generated.
            Exec("ALTER TABLE [" + table + "] ADD Price decimal(18,2) NULL");
            dtVS_Forms.DB_UpdateStructure(form);
            // DB_UpdateStructure picks up the new column as a field, and F_DataTypeSQL keeps
            // precision and scale in its text.
            Assert.Equal("decimal(18,2)", dtVS_FormFields.DB_GetByID("Price", form).F_DataTypeSQL);
        }

        [Fact]
        public void SampleFormLoadsInTheEngine()
        {
            // FCUSTOMERS is a seeded form; Configure loads its definition, language and layout for
            // ADMIN.
            Bramero.Vision.Lib.Configure c = new Bramero.Vision.Lib.Configure("FCUSTOMERS", "ADMIN");
            Assert.Equal("Klienci", c.Form.F_Title);
            Assert.Equal("PL", c.LangID);
            Assert.Equal("CustomerID", c.PK.Single().F_FieldName);
            Assert.Equal(5, c.GridColumns.Length);
            Assert.Equal(3, c.Buttons.Length);

            Bramero.Vision.Lib.myObject o = new Bramero.Vision.Lib.myObject(c) { GroupID = "SA", UserID = "ADMIN" };
            o.LoadGridTable();
            // The grid table holds all three seeded customers.
            Assert.Equal(3, o.Dataset.Tables[Bramero.Vision.Lib.AppConstans.STRGRIDTABLE].Rows.Count);
        }

        [Fact]
        public void PagedGridHoldsEachRowOnceAndMovesToTheNextRow()
        {
            Bramero.Vision.Lib.myObject o = new Bramero.Vision.Lib.myObject(new Bramero.Vision.Lib.Configure("FCUSTMASTER", "ADMIN")) { GroupID = "SA", UserID = "ADMIN" };
            // Pages count from zero: page 1 holds only customer 3, and no row appears on both
            // pages.
            o.CurrentPage = 1;
            o.LoadGridTable();
            Assert.Equal(new object[] { 3 }, o.Dataset.Tables[Bramero.Vision.Lib.AppConstans.STRGRIDTABLE].Rows.Cast<DataRow>().Select(r => r["CustomerID"]));

            // Returns to the first page, so the rows MoveNext walks start with the first
            // customers.
            o.CurrentPage = 0;
            o.LoadGridTable();
            o.RowNum = 1;
            // With RowNum 1, MoveNext selects the next row, whose key text is "2;". The error
            // message stays empty when the move succeeds.
            o.MoveNext();
            Assert.Equal("", o.myError.Message);
            Assert.Equal("2;", o.CurrentSelectedKey);
        }

        [Theory]
        [InlineData("")]
        [InlineData("Name")]
        public void OlderEnginePagesAFormsOwnGridSelect(string order)
        {
            string form = "FG" + U();
            // Works on a copy, so changing its grid select and page size leaves the seeded form as
            // it is.
            dtVS_Forms.DB_CopyForm("FCUSTOMERS", form, "SAMPLES");
            // The select already carries a WHERE clause. CustOrder is empty or Name, so paging is
            // checked with and without a custom order.
            Exec("UPDATE VS_Forms SET SQLGridSelect = 'SELECT CustomerID, Name FROM Customers WHERE 1=1', CustOrder = @o, PageSize = 2 WHERE FormID = @f",
                new SqlParameter("@o", order), new SqlParameter("@f", form));
            Bramero.Vision.Lib.myObject2 o = new Bramero.Vision.Lib.myObject2(new Bramero.Vision.Lib.Configure(form, "ADMIN")) { GroupID = "SA", UserID = "ADMIN" };
            // Three customers with page size 2 put two rows on page 0 and the remaining one on
            // page 1, which the count of 1 checks.
            o.CurrentPage = 1;
            o.LoadGridTable();
            Assert.Equal("", o.Error.Message);
            Assert.Equal(1, o.Dataset.Tables["List"].Rows.Count);
        }

        [Fact]
        public void FormIsSavedCopiedAndRenamed()
        {
            // DB_Update on a new form returns the saved record, which carries the F_FormID it got.
            dtVS_Forms saved = new dtVS_Forms { F_Title = "T", F_TableName = "Customers", F_SQLSelect = "", F_SQLUpdate = "" }.DB_Update();
            Assert.Equal("T", dtVS_Forms.DB_GetByID(saved.F_FormID).F_Title);
            dtVS_Forms.DB_Remove(saved.F_FormID);

            string copy = "FC" + U();
            dtVS_Forms.DB_CopyForm("FCUSTOMERS", copy, "SAMPLES");
            // FCUSTOMERS has 8 fields, and the copy gets all of them.
            Assert.Equal(8, dtVS_FormFields.DB_GetByFormID(copy, "").Length);
            // The new name comes first, then the current one; "1" means the rename went through.
            Assert.Equal("1", dtVS_Forms.DB_ChangeFormName(copy + "R", copy));
            Assert.Null(dtVS_Forms.DB_GetByID(copy));
            // The fields follow the form to its new ID.
            Assert.Equal(8, dtVS_FormFields.DB_GetByFormID(copy + "R", "").Length);
            // Renaming a form to FCUSTOMERS, which already exists, is refused with "0".
            Assert.Equal("0", dtVS_Forms.DB_ChangeFormName("FCUSTOMERS", copy + "R"));
        }

        [Fact]
        public void FieldsAreMovedAndReorderedOnTheList()
        {
            string form = "FL" + U();
            dtVS_Forms.DB_CopyForm("FCUSTOMERS", form, "SAMPLES");
            // After MoveBottom, City has row number 4.
            dtVS_FormFields.DB_MoveBottom("City", form);
            dtVS_FormFields.DB_GridColIndexTop("City", form);
            // Email is shown on this copy, so ShowHide hides it.
            dtVS_FormFields.DB_GridColIndexShowHide("Email", form);

            Assert.Equal(4, dtVS_FormFields.DB_GetByID("City", form).F_NoRow);
            // Expected visible order: City directly after CustomerID and ahead of Name, with Email
            // gone.
            Assert.Equal(new[] { "CustomerID", "City", "Name", "IsActive" },
                dtVS_FormFields.DB_GetByFormIDVisibleColumns(form).Select(f => f.F_FieldID));
        }

        [Fact]
        public void FieldIsCopiedAndRemoved()
        {
            string form = "FF" + U();
            dtVS_Forms.DB_CopyForm("FCUSTOMERS", form, "SAMPLES");
            // The arguments are source field and form, then the new field ID and target form. The
            // copy is stored under City2 but keeps the column name City.
            dtVS_FormFields.DB_CopyControl("City", form, "City2", form);
            Assert.Equal("City", dtVS_FormFields.DB_GetByID("City2", form).F_FieldName);
            // A second copy under the same ID fails in the database with a SqlException.
            Assert.Throws<SqlException>(() => dtVS_FormFields.DB_CopyControl("City", form, "City2", form));

            dtVS_FormFields.DB_Remove("City2", form);
            // DB_GetByID returns null once the field is gone.
            Assert.Null(dtVS_FormFields.DB_GetByID("City2", form));
        }

        [Fact]
        public void UsersListLayoutOverridesTheForms()
        {
            string user = "U" + U();
            // Writes a profile row for Email with 9, 250, "Mail" and false, for a user that exists
            // only in this test.
            dtVS_FormFieldProfiles.DB_Update("FCUSTOMERS", "Email", user, 9, 250, "Mail", false);
            dtVS_FormFields email = dtVS_FormFields.DB_GetByFormIDToUse("FCUSTOMERS", user).Single(f => f.F_FieldID == "Email");
            // For that user the merged field has grid index 0, even though 9 was passed, and it
            // carries the user's ID.
            Assert.Equal(0, email.F_GridColIndex);
            Assert.Equal(user, email.F__UserID);
            // ADMIN has no profile, so the form's own index 4 still applies.
            Assert.Equal(4, dtVS_FormFields.DB_GetByFormIDToUse("FCUSTOMERS", "ADMIN").Single(f => f.F_FieldID == "Email").F_GridColIndex);

            dtVS_FormFieldProfiles.DB_RemoveByFormID("FCUSTOMERS", user);
            // After the user's profiles for the form are removed, no row has the caption Mail.
            Assert.DoesNotContain(dtVS_FormFieldProfiles.DB_GetByFormID("FCUSTOMERS", user), p => p.F_GridColCaption == "Mail");
        }

        [Fact]
        public void FieldRightsTextGivesTheGroupsValues()
        {
            string group = "G" + U();
            // The "1" and "0" come back as the C_ and V_ columns, and the value left empty comes
            // back as R_ -1.
            dtVS_Rights.DB_Update(group, "FCUSTOMERS", "Name", "", "", "1", "0", "", "");
            string sql = dtVS_FormFields.DB_GetRightsByFormID("FCUSTOMERS", "ADMIN", "PL");

            // Each field gives columns named by a one-letter prefix, an underscore and the field
            // name.
            Dictionary<string, object> row = RightsRow(sql, group);
            Assert.Equal(1, Convert.ToInt32(row["C_Name"]));
            Assert.Equal(0, Convert.ToInt32(row["V_Name"]));
            Assert.Equal(-1, Convert.ToInt32(row["R_Name"]));
            // A group with no rights row gets -1 for C_Name as well.
            Assert.Equal(-1, Convert.ToInt32(RightsRow(sql, "OTHER")["C_Name"]));
            // Remove takes its arguments in a different order from Update: the two empty-or-key
            // values first, then field, form and group.
            dtVS_Rights.DB_Remove("", "Name", "FCUSTOMERS", group);
        }

        [Fact]
        public void ButtonRightsTextGivesTheGroupsValues()
        {
            string group = "G" + U();
            // Grants the button SAVE in BTN_MAIN a "1", which comes back as SAVE_ReadOnly.
            dtVS_Rights.DB_Update(group, "FCUSTOMERS", "SAVE", "", "BTN_MAIN", "1", "", "", "");
            Dictionary<string, object> row = RightsRow(dtVS_Forms.DB_GetButtonRights("FCUSTOMERS", "ADMIN", "PL"), group);
            Assert.Equal(1, Convert.ToInt32(row["SAVE_ReadOnly"]));
            // A button with no rights row comes back as -1.
            Assert.Equal(-1, Convert.ToInt32(row["NEW_Visible"]));
            // For FCUSTOMERS the text gives 24 columns in all.
            Assert.Equal(24, row.Count);
            dtVS_Rights.DB_Remove("BTN_MAIN", "SAVE", "FCUSTOMERS", group);
        }

        [Fact]
        public void TabRightsTextPairsVisibleAndReadOnly()
        {
            string group = "G" + U();
            // Here the menu comes first and the form fifth, with the tab CUSTOMERS in the field's
            // place.
            dtVS_Rights.DB_Update(group, "MAIN", "CUSTOMERS", "", "FCUSTOMERS", "0", "1", "", "");
            Dictionary<string, object> row = RightsRow(dtVS_Tabs.DB_TABGetRightsByFormID("FCUSTOMERS", "ADMIN", "MAIN"), group);
            // The first column belongs to the tab: its name is an 8-character prefix followed by
            // the tab ID.
            Assert.Equal("CUSTOMERS", row.Keys.First().Substring(8));
            // The first two values are 1 then 0, the reverse of the "0", "1" passed to DB_Update.
            Assert.Equal(new[] { 1, 0 }, row.Values.Take(2).Select(Convert.ToInt32));
            dtVS_Rights.DB_Remove("FCUSTOMERS", "CUSTOMERS", "MAIN", group);
        }
    }
}
