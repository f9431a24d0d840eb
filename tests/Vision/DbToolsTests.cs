/*
 * Drives the database administration and audit pages through a Browser session, then checks both
 * the returned HTML and the database itself through TestDb.Sql. Each test works on a T17-prefixed
 * table of its own. WithTable and Drop create and remove that table together with its
 * VS_AuditConfig and VS_Audit rows, so a rerun starts from the same state even after an earlier
 * run stopped midway. F builds post bodies from alternating name/value pairs, and TreeNodes pulls
 * the visible node texts of a tree control out of the markup so column lists can be compared as
 * arrays.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Xunit;
using static Enterprise.Tests.TestDb;

namespace Enterprise.Tests.Vision
{
    // The database tools (TableCreator, TableManager, TableAndFields, the SQL editor DBEditor, SQLResult)
    // and the audit (AuditConfig, Audit), each on a table of its own (T17*), dropped at the end.
    [Collection("Vision")]
    public class DbToolsTests
    {
        // A table Code (key) / Name with one row 'K1', dropped with its audit rows after the test.
        static void WithTable(string table, Action test)
        {
            // Dropping first clears a table or audit rows left by an earlier run that never
            // reached its finally block; without it the CREATE below would fail on an existing
            // name.
            Drop(table);
            // The table name is pasted between brackets into the DDL, and the key constraint is
            // named PK_ plus that name, so callers pass plain identifiers only.
            Sql("CREATE TABLE [" + table + "] ([Code] nvarchar(20) NOT NULL, [Name] nvarchar(100) NULL, CONSTRAINT [PK_" + table + "] PRIMARY KEY ([Code]))");
            // The single row K1 with Name 'first' is the value later steps change and look for,
            // for example the audit's old value 'first' turning into 'second'.
            Sql("INSERT INTO [" + table + "] ([Code], [Name]) VALUES ('K1', N'first')");
            // The finally runs Drop even when an assertion inside test throws, so a failing test
            // still removes its table and audit rows.
            try { test(); }
            finally { Drop(table); }
        }

        static void Drop(string table)
        {
            // OBJECT_ID gives NULL for a missing table, so the drop is skipped on a first run.
            // DROP TABLE can't take its name as a parameter, so it goes through a dynamic EXEC.
            // The two DELETEs remove audit settings and audit history stored under the same table
            // name, so a later test on that name starts without old entries.
            Sql("IF OBJECT_ID(@p0) IS NOT NULL EXEC('DROP TABLE [' + @p0 + ']'); DELETE FROM VS_AuditConfig WHERE TableName = @p0; DELETE FROM VS_Audit WHERE TableName = @p0", table);
        }

        static Dictionary<string, string> F(params string[] kv)
        {
            // The result maps each control name to the value posted for it.
            Dictionary<string, string> d = new Dictionary<string, string>();
            // Items are read two at a time: F("a", "1", "b", "2") gives {a: 1, b: 2}. A repeated
            // name keeps its last value, and an odd count throws on the final index.
            for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
            return d;
        }

        static string[] TreeNodes(string html, string tree)
        {
            List<string> nodes = new List<string>();
            // The pattern matches anchors whose id is the tree id, an underscore, digits and
            // underscores, then _txt. An optional bold [PK] marker and its space are skipped, and
            // group 1 takes the text up to the next tag, so a key column rendered as "<b
            // ...>[PK]</b> [Code]" yields "[Code]", the same form as a plain column.
            foreach (Match m in Regex.Matches(html, "id=\"" + tree + "_[\\d_]+_txt\"[^>]*>(?:<b[^>]*>\\[PK\\]</b> )?([^<]*)</a>"))
                nodes.Add(m.Groups[1].Value);
            // Nodes come back in document order, which is the order the tests compare against.
            return nodes.ToArray();
        }

        [Fact]
        public void TableCreatorCreatesTheDesignedTable()
        {
            // This test creates its table through the page instead of WithTable, so it drops the
            // name itself both before and after.
            Drop("T17Create");
            try
            {
                Browser b = new Browser();
                string page = "TableCreator.aspx?u=ADMIN";
                // Each Post is handed the previous response, so the columns designed in one step
                // are still held by the page when the next step posts.
                string html = b.Get(page);
                // First column: nvarchar(20), primary key, with a description. The dictionary keys
                // are the page's control names.
                html = b.Post(page, html, F("txtColName", "Kod klienta", "ddlType", "nvarchar", "txtTypeLength", "20", "chbPrimaryKey", "on", "txtColDesc", "Kod", "btnSave", "x"));
                // Second column: a nullable int with default 0 and no key.
                html = b.Post(page, html, F("txtColName", "Qty", "ddlType", "int", "chbNullable", "on", "txtDefault", "0", "btnSave", "x"));
                // Saving the table before a name is given creates nothing and returns the page
                // with the table-name box, which the next assertion checks.
                html = b.Post(page, html, F("btnSaveTable", "x"));
                Assert.Contains("txtTableName", html);
                // With a name and CREDATE ticked the table is created; the column count of 3 below
                // is the two designed columns plus the one that box adds.
                html = b.Post(page, html, F("txtTableName", "T17Create", "chbCREDATE", "on", "btnSaveTable", "x"));
                Assert.Contains("Table [T17Create] has been created.", html);
                // The success message is shown without the generated CREATE TABLE statement being
                // echoed into the page.
                Assert.DoesNotContain("CREATE TABLE", html);
                Assert.Equal(3, Convert.ToInt32(Sql("SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'T17Create'")));
                // The scalar is the first column tied to a constraint on the new table; it must be
                // the key column, with its space kept as typed.
                Assert.Equal("Kod klienta", Sql("SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE WHERE TABLE_NAME = 'T17Create'"));
            }
            finally { Drop("T17Create"); }
        }

        [Fact]
        public void TableCreatorRefusesANullableKeyColumn()
        {
            Browser b = new Browser();
            string page = "TableCreator.aspx?u=ADMIN";
            // Nullable and primary key ticked on one column is refused with the message asserted
            // below. The column is not accepted, so the response carries no btnSaveTable.
            string html = b.Post(page, b.Get(page), F("txtColName", "Code", "ddlType", "int", "chbNullable", "on", "chbPrimaryKey", "on", "btnSave", "x"));
            Assert.Contains("Pole nie może być jednocześnie kluczem i przyjmować NULL", html);
            Assert.DoesNotContain("btnSaveTable", html);
        }

        [Fact]
        public void TableCreatorEditsAColumnOfACustomType()
        {
            Browser b = new Browser();
            string page = "TableCreator.aspx?u=ADMIN";
            // With the type list on "custom", the SQL type is taken from txtCustomField instead.
            string html = b.Post(page, b.Get(page), F("txtColName", "Code", "ddlType", "custom", "txtCustomField", "bigint", "btnSave", "x"));
            // The edit button's name holds a repeater index (rpList$ctlNN$btnEdit), so it is read
            // from the response instead of written out; the posted value is the button's caption.
            html = b.Post(page, html, F(Regex.Match(html, "name=\"(rpList\\$ctl\\d+\\$btnEdit)\"").Groups[1].Value, "Edytuj"));
            // Editing a column of a custom type must reselect "custom" in the type list rather
            // than any listed type.
            Assert.Contains("<option selected=\"selected\" value=\"custom\">", html);
        }

        [Fact]
        public void TableManagerAddsChangesAndDropsAColumn()
        {
            WithTable("T17Manage", () =>
            {
                Browser b = new Browser();
                string page = "TableManager.aspx?u=ADMIN&TAB=Customers";
                string html = b.Get(page);
                // Setting __EVENTTARGET to ddlTables imitates the list's own postback, which loads
                // the chosen table's columns into trvColumns.
                html = b.Post(page, html, F("__EVENTTARGET", "ddlTables", "ddlTables", "T17Manage"));
                // Both columns of the WithTable table appear in column order; TreeNodes strips the
                // key's [PK] marker, so the next assertion checks the marker in the raw markup.
                Assert.Equal(new[] { "[Code]", "[Name]" }, TreeNodes(html, "trvColumns"));
                Assert.Contains("<b style=\"color:red;\">[PK]</b> [Code]", html);

                // ddlTables is posted with every action so each one works on T17Manage. This adds
                // Qty as a nullable int with a description.
                html = b.Post(page, html, F("ddlTables", "T17Manage", "txtColumnName", "Qty", "ddlType", "int", "chkAllowNull", "on", "txtColDesc", "Ilość", "btnSaveColumn", "x"));
                Assert.Contains("Column added", html);
                // The new column is appended after the existing two.
                Assert.Equal(new[] { "[Code]", "[Name]", "[Qty]" }, TreeNodes(html, "trvColumns"));

                // The tree event argument "sel|1" selects node 1, the second column, which fills
                // the editor with Name.
                html = b.Post(page, html, F("__EVENTTARGET", "trvColumns", "__EVENTARGUMENT", "sel|1", "ddlTables", "T17Manage"));
                Assert.Contains("value=\"Name\" name=\"txtColumnName\"", html);
                // Saving under an existing column name changes that column. Name goes from
                // nvarchar(100) to nvarchar(200); the next checks read the new length and confirm
                // that the row's value survived the change.
                html = b.Post(page, html, F("ddlTables", "T17Manage", "txtColumnName", "Name", "ddlType", "nvarchar", "txtTypeLength", "200", "chkAllowNull", "on", "btnSaveColumn", "x"));
                Assert.Equal(200, Convert.ToInt32(Sql("SELECT CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'T17Manage' AND COLUMN_NAME = 'Name'")));
                Assert.Equal("first", Sql("SELECT Name FROM T17Manage WHERE Code = 'K1'"));

                // Delete removes the column named in txtColumnName, and the tree drops back to two
                // nodes.
                html = b.Post(page, html, F("ddlTables", "T17Manage", "txtColumnName", "Qty", "btnDeleteColumn", "x"));
                Assert.Contains("Column deleted", html);
                Assert.Equal(new[] { "[Code]", "[Name]" }, TreeNodes(html, "trvColumns"));
            });
        }

        /// <summary>
        /// Case one: numeric with precision 10 and no scale reports NUMERIC_PRECISION 10. Case two:
        /// nvarchar with length "max" becomes nvarchar(max), which INFORMATION_SCHEMA reports as
        /// CHARACTER_MAXIMUM_LENGTH -1.
        /// </summary>
        [Theory]
        [InlineData("Qty", "numeric", "10", "NUMERIC_PRECISION", 10)]
        [InlineData("Name", "nvarchar", "max", "CHARACTER_MAXIMUM_LENGTH", -1)]
        public void TableManagerSavesAColumnOfAPrecisionWithoutScaleOrOfLengthMax(string column, string type, string length, string size, int expected)
        {
            WithTable("T17Length", () =>
            {
                Browser b = new Browser();
                string page = "TableManager.aspx?u=ADMIN&TAB=Customers";
                string html = b.Post(page, b.Get(page), F("__EVENTTARGET", "ddlTables", "ddlTables", "T17Length"));
                // The type change is posted as its own ddlType event before the save, as a pick
                // from the list would be.
                html = b.Post(page, html, F("__EVENTTARGET", "ddlType", "ddlTables", "T17Length", "ddlType", type));
                html = b.Post(page, html, F("ddlTables", "T17Length", "txtColumnName", column, "ddlType", type, "txtTypeLength", length, "chkAllowNull", "on", "btnSaveColumn", "x"));
                Assert.Contains("Column added", html);
                // size is a column name taken from the inline data and is concatenated into the
                // query; the column name under test goes in as @p0.
                Assert.Equal(expected, Convert.ToInt32(Sql("SELECT " + size + " FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'T17Length' AND COLUMN_NAME = @p0", column)));
            });
        }

        [Fact]
        public void TableAndFieldsHandsThePickedTableAndFieldToTheOpener()
        {
            WithTable("T17Pick", () =>
            {
                Browser b = new Browser();
                // co names the opener's field to fill, type=forms asks for a table, and tab
                // preselects T17Pick in the list.
                string html = b.Get("TableAndFields.aspx?u=ADMIN&co=txtFTableName&type=forms&tab=T17Pick");
                Assert.Contains("<option selected=\"selected\" value=\"T17Pick\">", html);
                // The returned script writes the picked value into the opener's first form, in the
                // field named by co.
                Assert.Contains("opener.document.forms[0].txtFTableName.value=object;", html);
                // Inside an attribute the apostrophes come back encoded as &#39;, so the expected
                // text is written encoded.
                Assert.Contains("save(document.getElementById(&#39;ddlTables&#39;).value);", html);

                // With type=fields the page lists the table's columns and preselects the one given
                // by field.
                html = b.Get("TableAndFields.aspx?u=ADMIN&co=txtFieldName&type=fields&tab=T17Pick&field=Name");
                Assert.Contains("<option value=\"Code\">Code</option>", html);
                Assert.Contains("<option selected=\"selected\" value=\"Name\">Name</option>", html);
                Assert.Contains("save(document.getElementById(&#39;ddlFields&#39;).value);", html);
            });
        }

        [Fact]
        public void SqlEditorShowsAProcedureAndRunsABatch()
        {
            WithTable("T17Sql", () =>
            {
                Browser b = new Browser();
                // type=P with obj opens a stored procedure, and the page shows its definition as
                // an ALTER PROCEDURE script.
                string page = "DBEditor.aspx?u=ADMIN&type=P&obj=VS_AuditConfig_DB_GetByID";
                string html = b.Get(page);
                Assert.Contains("ALTER PROCEDURE [dbo].[VS_AuditConfig_DB_GetByID]", html);

                // btnExecute runs whatever is in txtBody, here an UPDATE unrelated to the shown
                // procedure. ddlObjectType is posted with its quotes included.
                html = b.Post(page, html, F("ddlObjectType", "'P'", "ddlObjects", "VS_AuditConfig_DB_GetByID", "txtBody", "UPDATE T17Sql SET Name = N'second' WHERE Code = 'K1'", "btnExecute", "x"));
                Assert.Contains("Polecenie wykonane poprawnie.", html);
                Assert.Equal("second", Sql("SELECT Name FROM T17Sql WHERE Code = 'K1'"));

                // A statement against a table that does not exist fails, and the error text, which
                // names that table, shows in lblResult instead of the success message.
                html = b.Post(page, html, F("ddlObjectType", "'P'", "ddlObjects", "VS_AuditConfig_DB_GetByID", "txtBody", "UPDATE T17NoSuchTable SET Name = ''", "btnExecute", "x"));
                // Singleline lets the dot cross line breaks in a multi-line error, and the lazy
                // .*? stops at the first closing span.
                Assert.Contains("T17NoSuchTable", Regex.Match(html, "<span id=\"lblResult\">(.*?)</span>", RegexOptions.Singleline).Groups[1].Value);
            });
        }

        [Fact]
        public void SqlResultBrowsesATableAndRunsAQuery()
        {
            WithTable("T17Rows", () =>
            {
                Browser b = new Browser();
                // Q names a table to browse, and the grid's headers are that table's columns.
                string page = "SQLResult.aspx?u=ADMIN&Q=T17Rows";
                string html = b.Get(page);
                Assert.Contains("<th>Code</th><th>Name</th>", html);
                // Each row has an extra leading cell, 1 for the first row, before the table's own
                // Code and Name values.
                Assert.Contains("<td>1</td><td>K1</td><td>first</td>", html);

                // A typed query replaces the browsed table in the same grid.
                html = b.Post(page, html, F("txtQuery", "SELECT COUNT(*) AS N FROM T17Rows", "btnRun", "x"));
                Assert.Contains("<th>N</th>", html);
                // The same layout holds for a query: the leading cell 1, then the count, 1 row.
                Assert.Contains("<td>1</td><td>1</td>", html);
            });
        }

        [Fact]
        public void AuditedChangeIsFoundByTableFieldKeyAndDate()
        {
            WithTable("T17Audit", () =>
            {
                // The ntext column exists only for this test, to check how the generated triggers
                // treat it.
                Sql("ALTER TABLE T17Audit ADD [Note] ntext NULL");
                Browser b = new Browser();
                string page = "AuditConfig.aspx?u=ADMIN&TAB=T17Audit";
                string html = b.Get(page);
                // The key column is marked in the field list rather than offered as one of the
                // choices.
                Assert.Contains("Code [KLUCZ]", html);
                // Checkbox list items are posted by index: item 1 is Name and item 2 is Note. No
                // item 0 is posted.
                html = b.Post(page, html, F("ddlTables", "T17Audit", "chkBoxFields$1", "Name", "chkBoxFields$2", "Note", "btnAddFields", "x"));
                // Name is still ticked after the save.
                Assert.Contains("checked=\"checked\" value=\"Name\"", html);
                // An ntext column can't be read from inserted/deleted: the triggers leave it out.
                Assert.DoesNotContain("[Note]", (string)Sql("SELECT definition FROM sys.sql_modules WHERE object_id = OBJECT_ID('TGR_T17Audit_UPDATE')"));

                // A form saves through LocalHelper, which first records its user for the connection (AdvancedUserControl).
                Bramero.Base.Configuration.Configure.AdvancedUserControl = true;
                // The update goes through a connection opened here, not through the pages, so the
                // flag set above applies to it.
                using (SqlConnection c = new SqlConnection(TestDb.ConnectionString))
                    try
                    {
                        // The finally clears the static flag even if the open or the update
                        // throws, so later tests in this process don't run with it on.
                        c.Open();
                        Bramero.Vision.Lib.LocalHelper.ExecuteNonQuery("ADMIN", CommandType.Text, "UPDATE T17Audit SET Name = N'second' WHERE Code = 'K1'", c);
                    }
                    finally { Bramero.Base.Configuration.Configure.AdvancedUserControl = false; }

                page = "Audit.aspx?u=ADMIN&TAB=T17Audit";
                html = b.Get(page);
                // The fields tree lists Name, then the key value K1 as the node under it, then
                // Note.
                Assert.Equal(new[] { "Name", "K1", "Note" }, TreeNodes(html, "trvFields"));
                // "sel|0_0" selects the first child of the first node, the key K1 under Name, so
                // loading narrows to that field and key.
                html = b.Post(page, html, F("__EVENTTARGET", "trvFields", "__EVENTARGUMENT", "sel|0_0", "ddlTables", "T17Audit"));
                string loaded = b.Post(page, html, F("ddlTables", "T17Audit", "btnLoadAudit", "x"));
                // Assert.Matches takes a regex; this row has no special characters, so it matches
                // literally: user, field, old value, new value.
                Assert.Matches("<td>ADMIN</td><td>Name</td><td>first</td><td>second</td>", loaded);

                // A range that starts and ends tomorrow leaves out the change just made, so the
                // loaded audit must not contain the new value.
                string tomorrow = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                // This posts from html, the page with the key still selected, not from the
                // previous result.
                loaded = b.Post(page, html, F("ddlTables", "T17Audit", "txtDateFrom", tomorrow, "txtDateTo", tomorrow, "btnLoadAudit", "x"));
                Assert.DoesNotContain("<td>second</td>", loaded);
            });
        }
    }
}
