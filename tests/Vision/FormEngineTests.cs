/*
 * Exercises the form engine pages over HTTP with Browser sessions, checking the rendered HTML, the
 * exports and the database rows they change. Small helpers cut a grid's markup out of a page by
 * its div id, post __EVENTTARGET/__EVENTARGUMENT pairs the way grid clicks do, and run SQL through
 * SqlHelper on TestDb's connection. Tests that write data use T13, T27 or T32 names and remove
 * those rows in finally blocks. WithOwnForm copies the sample form onto a fresh T27Items table and
 * deletes both afterwards. Several pages read forms that an earlier request opened in the same
 * session, so one Browser is reused wherever that order matters.
 */
using System.Data;
using Bramero.Tools.DataAccess;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Xunit;

namespace Enterprise.Tests.Vision
{
    // The form engine (Simple2) on the sample form FCUSTOMERS, as SimpleForm.aspx hosts it.
    [Collection("Vision")]
    public class FormEngineTests
    {
        /// <summary>
        /// Opens the sample form alone as ADMIN, so its controls carry the plain Simple1$ prefix.
        /// </summary>
        const string Form = "SimpleForm.aspx?FID=FCUSTOMERS&u=ADMIN";

        static object Scalar(string sql, params SqlParameter[] p)
        {
            // Parameters are passed through. A query that finds no row gives null, which the tests
            // use to check that a delete happened.
            return SqlHelper.ExecuteScalar(TestDb.ConnectionString, CommandType.Text, sql, p);
        }

        static string Grid(string html)
        {
            // Singleline plus the lazy .*? take the grid's div up to its first </table>. If the
            // grid is missing the result is empty, and every Contains check on it fails.
            Match m = Regex.Match(html, "<div id=\"Simple1_myGrid2\".*?</table>", RegexOptions.Singleline);
            return m.Value;
        }

        static string Event(Browser b, string html, string target, string argument)
        {
            // Only the event pair is posted; the page state comes from the html passed in.
            return b.Post(Form, html, new Dictionary<string, string> { { "__EVENTTARGET", target }, { "__EVENTARGUMENT", argument } });
        }

        [Fact]
        public void GridListsTheRowsAndSortsByAClickedColumn()
        {
            Browser b = new Browser();
            string html = b.Get(Form);
            // The two names compared below are both in the first grid, in this order at the start.
            string grid = Grid(html);
            Assert.Contains("Kowalski Sp. z o.o.", grid);
            Assert.Contains("Nowak i Syn", grid);
            Assert.True(grid.IndexOf("Kowalski") < grid.IndexOf("Nowak"));

            html = Event(b, html, "Simple1$myGrid2", "sort$Name");
            // The header of the same column is clicked twice, and afterwards the two names must
            // come in the reverse of their starting order.
            html = Event(b, html, "Simple1$myGrid2", "sort$Name");
            grid = Grid(html);
            // The >= 0 check matters because a missing name gives -1, which would compare as less
            // than any position.
            Assert.True(grid.IndexOf("Nowak") >= 0 && grid.IndexOf("Nowak") < grid.IndexOf("Kowalski"));
        }

        [Fact]
        public void QuickFilterKeepsTheRowsHoldingItsText()
        {
            Browser b = new Browser();
            // The "qf" event shows the quick filter row, whose boxes are named qf0, qf1 and so on,
            // one for each column.
            string html = Event(b, b.Get(Form), "Simple1$myGrid2", "qf");
            Assert.Contains("Simple1$myGrid2$qf1", html);
            // qf0 left empty puts no filter on the first column. The lowercase text in qf1 still
            // keeps the capitalised name, so this filter ignores case.
            html = b.Post(Form, html, new Dictionary<string, string> { { "__EVENTTARGET", "Simple1$myGrid2" }, { "__EVENTARGUMENT", "filter" }, { "Simple1$myGrid2$qf0", "" }, { "Simple1$myGrid2$qf1", "nowak" } });
            string grid = Grid(html);
            Assert.Contains("Nowak i Syn", grid);
            Assert.DoesNotContain("Kowalski", grid);
        }

        [Fact]
        public void AClickedRowLoadsIntoTheEditPanel()
        {
            Browser b = new Browser();
            string html = b.Get(Form);
            // The edit panel starts filled from the first grid row. A regex is used because other
            // attributes can stand between value and name.
            Assert.Matches("value=\"Kowalski Sp. z o.o.\"[^>]*name=\"Simple1\\$txtName\"", html);
            // The index in "sel$1" counts from zero, so this selects the second row.
            html = Event(b, html, "Simple1$myGrid2", "sel$1");
            Assert.Matches("value=\"Nowak i Syn\"[^>]*name=\"Simple1\\$txtName\"", html);
        }

        [Fact]
        public void NewSaveAndDeleteChangeTheTable()
        {
            Browser b = new Browser();
            // New clears the edit panel, so the Save that follows inserts.
            string html = b.Post(Form, b.Get(Form), new Dictionary<string, string> { { "Simple1$btnAddNew", "" } });
            html = b.Post(Form, html, new Dictionary<string, string> { { "Simple1$btnSave", "" }, { "Simple1$txtName", "T13 Nowy klient" }, { "Simple1$txtCity", "Opole" } });
            // The new key is read back by its unique name rather than taken from the response.
            object id = Scalar("SELECT CustomerID FROM Customers WHERE Name = @n", new SqlParameter("@n", "T13 Nowy klient"));
            try
            {
                Assert.NotNull(id);
                Assert.Contains("Dane zapisane", html);
                Assert.Contains("T13 Nowy klient", Grid(html));

                // Posting the key along with Save updates that row: the city changes while the
                // count by name stays 1, so no second row was inserted.
                html = b.Post(Form, html, new Dictionary<string, string> { { "Simple1$btnSave", "" }, { "Simple1$txtName", "T13 Nowy klient" }, { "Simple1$txtCity", "Nysa" }, { "Simple1$ntxCustomerID", id.ToString() } });
                Assert.Equal("Nysa", Scalar("SELECT City FROM Customers WHERE CustomerID = @id", new SqlParameter("@id", id)));
                Assert.Equal(1, System.Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Customers WHERE Name = @n", new SqlParameter("@n", "T13 Nowy klient"))));

                // Delete is given the key of the row to remove, and the lookup by that key then
                // finds nothing.
                html = b.Post(Form, html, new Dictionary<string, string> { { "Simple1$btnDelete", "" }, { "Simple1$txtName", "T13 Nowy klient" }, { "Simple1$ntxCustomerID", id.ToString() } });
                Assert.Null(Scalar("SELECT CustomerID FROM Customers WHERE CustomerID = @id", new SqlParameter("@id", id)));
            }
            finally
            {
                // Deleting by name also covers a run that inserted the row but failed before the
                // delete step.
                Scalar("DELETE FROM Customers WHERE Name = @n", new SqlParameter("@n", "T13 Nowy klient"));
            }
        }

        [Fact]
        public void ARequiredFieldLeftEmptyIsRefusedWithItsMessage()
        {
            Browser b = new Browser();
            string html = b.Post(Form, b.Get(Form), new Dictionary<string, string> { { "Simple1$btnAddNew", "" } });
            // An empty required Name stops the save; the count by the unique city confirms that no
            // row was written.
            html = b.Post(Form, html, new Dictionary<string, string> { { "Simple1$btnSave", "" }, { "Simple1$txtName", "" }, { "Simple1$txtCity", "T13 Bez nazwy" } });
            Assert.Contains("Pole wymagane", html);
            Assert.Equal(0, System.Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Customers WHERE City = @c", new SqlParameter("@c", "T13 Bez nazwy"))));
        }
        [Fact]
        public void FilterPanelNarrowsTheGridByFieldOperatorAndValue()
        {
            Browser b = new Browser();
            // An image button posts its click coordinates as .x and .y. Filter type 2 with a
            // fragment from inside a name keeps only the row containing that fragment.
            string html = b.Post(Form, b.Get(Form), new Dictionary<string, string> { { "Simple1$btnSearch.x", "1" }, { "Simple1$btnSearch.y", "1" },
                { "Simple1$ddlFilterField", "Name" }, { "Simple1$ddlFilterType", "2" }, { "Simple1$txtFilterValue", "owak" } });
            string grid = Grid(html);
            Assert.Contains("Nowak i Syn", grid);
            Assert.DoesNotContain("Kowalski", grid);
        }

        [Fact]
        public void GridIsExportedWhole()
        {
            Browser b = new Browser();
            // The export follows a request for the form in the same session; after the database
            // change below the form is opened again before the second export.
            b.Get(Form);
            string csv = b.Get("ExportEx.aspx?FID=FCUSTOMERS");
            // Captions are separated by semicolons, and the last caption is followed by one as
            // well.
            Assert.StartsWith("Nr;Nazwa;Miasto;E-mail;Aktywny;", csv);
            Assert.Contains("3;Wiśniewski Transport;", csv);
            // The file ends with CRLF after its last row.
            Assert.EndsWith("\r\n", csv);
            // The city is given a value containing the separator and quotes; the export must wrap
            // it in quotes and double the inner ones, as the expected ;"..."; text shows. The
            // finally puts the plain value back.
            Scalar("UPDATE Customers SET City = N'Warszawa; \"Centrum\"' WHERE CustomerID = 1");
            try { b.Get(Form); Assert.Contains(";\"Warszawa; \"\"Centrum\"\"\";", b.Get("ExportEx.aspx?FID=FCUSTOMERS")); }
            finally { Scalar("UPDATE Customers SET City = N'Warszawa' WHERE CustomerID = 1"); }
        }

        /// <summary>
        /// A tab page that hosts the master form with an ORDERS detail; its controls take the
        /// master-page prefixes defined next.
        /// </summary>
        const string Tabs = "Tabs3.aspx?TGR=MAIN&TAB=ORDERS&FID=FCUSTMASTER&u=ADMIN";
        const string Master = "ctl00$ContentPlaceHolder1$Simple1$";
        const string Child = "ctl00$ContentPlaceHolder1$Simple2$";

        static string ChildGrid(string html)
        {
            // The same cut as Grid, but for the detail form's grid under the master-page prefix.
            Match m = Regex.Match(html, "<div id=\"ctl00_ContentPlaceHolder1_Simple2_myGrid2\".*?</table>", RegexOptions.Singleline);
            return m.Value;
        }

        [Fact]
        public void ChildOnTheTabFollowsTheMastersKeyAndTakesItForANewRow()
        {
            Browser b = new Browser();
            string html = b.Get(Tabs);
            // At first the detail lists only the first master row's orders.
            Assert.Contains("Toner", ChildGrid(html));
            Assert.DoesNotContain("Segregator", ChildGrid(html));

            // Selecting master row 1, the second, reloads the detail for that row's key, so it
            // swaps one item for the other.
            html = b.Post(Tabs, html, new Dictionary<string, string> { { "__EVENTTARGET", Master + "myGrid2" }, { "__EVENTARGUMENT", "sel$1" } });
            Assert.Contains("Segregator", ChildGrid(html));
            Assert.DoesNotContain("Toner", ChildGrid(html));

            html = b.Post(Tabs, html, new Dictionary<string, string> { { Child + "btnAddNew", "" } });
            try
            {
                // The detail's save posts no customer field. The check below expects CustomerID 2,
                // so the key came from the selected master row.
                b.Post(Tabs, html, new Dictionary<string, string> { { Child + "btnSave", "" }, { Child + "txtItem", "T13 Teczka" }, { Child + "ntxQuantity", "3" }, { Child + "ntxPrice", "4.5" } });
                Assert.Equal(2, System.Convert.ToInt32(Scalar("SELECT CustomerID FROM Orders WHERE Item = @i", new SqlParameter("@i", "T13 Teczka"))));
            }
            finally
            {
                // Deletes the test item even when the save or the check failed.
                Scalar("DELETE FROM Orders WHERE Item = @i", new SqlParameter("@i", "T13 Teczka"));
            }
        }

        [Fact]
        public void ObjectMonAndTracerShowTheSessionsFormsAndTheirSql()
        {
            Browser b = new Browser();
            // Opening the tab page puts both the master and the detail form into this session.
            b.Get(Tabs);
            string objects = b.Get("ObjectMon.aspx?u=ADMIN");
            // Each form in the session is listed as its id, " - ", and its object type name.
            Assert.Contains("FCUSTMASTER - Bramero.Vision.Lib.myObject", objects);
            Assert.Contains("FORDERS - Bramero.Vision.Lib.myObject", objects);
            objects = b.Post("ObjectMon.aspx?u=ADMIN", objects, new Dictionary<string, string> { { "btnRefreshList", "RefreshList" } });
            // After the refresh exactly one FORDERS entry is listed, so the refresh does not add
            // duplicates.
            Assert.Single(Regex.Matches(objects, "<option[^>]*>[^<]*FORDERS - "));
            Browser none = new Browser();
            // A fresh session holding no forms asks for the dataset view and still gets the page
            // with its refresh button.
            Assert.Contains("name=\"btnRefreshList\"", none.Post("ObjectMon.aspx?u=ADMIN", none.Get("ObjectMon.aspx?u=ADMIN"), new Dictionary<string, string> { { "btnDataset", "Dataset" } }));

            string tracer = b.Get("Tracer.aspx?FID=FORDERS&u=ADMIN");
            // After refresh the tracer shows the SQL run for FORDERS, including the load that
            // filters by the master key parameter.
            tracer = b.Post("Tracer.aspx?FID=FORDERS&u=ADMIN", tracer, new Dictionary<string, string> { { "btnRefresh", "Refresh" } });
            Assert.Contains("LoadGridTable", tracer);
            Assert.Contains("CustomerID = @RV_MasterID", tracer);
        }
        [Fact]
        public void DataSpyFilterSavedAndMadeDefaultNarrowsTheForm()
        {
            const string Spy = "DataSpy.aspx?FID=FCUSTMASTER&u=ADMIN";
            Browser b = new Browser();
            // The form is opened first, so the filter page has that form in the session.
            b.Get("SimpleForm.aspx?FID=FCUSTMASTER&u=ADMIN");
            try
            {
                // The filter is saved with one condition row, rep$ctl00, under a test name.
                b.Post(Spy, b.Get(Spy), new Dictionary<string, string> { { "txtSpyName", "T13 spy" },
                    { "rep$ctl00$ddlFilterField", "Name" }, { "rep$ctl00$ddlFilterType", "2" }, { "rep$ctl00$txtFilterValue", "owak" }, { "btnSave", "x" } });
                // Its id is read back by name and form; every later step works on this row.
                object id = Scalar("SELECT DataSpyID FROM VS_DataSpy WHERE SpyName = @n AND FormID = 'FCUSTMASTER'", new SqlParameter("@n", "T13 spy"));
                Assert.NotNull(id);

                string spy = Spy + "&DataSpyID=" + id;
                // Making the filter the default writes a profile row for ADMIN, which the finally
                // deletes.
                string html = b.Post(spy, b.Get(spy), new Dictionary<string, string> { { "btnSetDefault", "x" } });
                Assert.Contains("Filtr T13 spy jest domyślny", html);
                // A save that leaves out the name and has an incomplete condition must not remove
                // the saved filter, as the check by id confirms.
                b.Post(spy, b.Get(spy), new Dictionary<string, string> { { "txtOutput", "Name LIKE" }, { "btnSave", "x" } });
                Assert.NotNull(Scalar("SELECT DataSpyID FROM VS_DataSpy WHERE DataSpyID = @id", new SqlParameter("@id", id)));

                // A new session opening the form gets the default filter applied without choosing
                // it.
                string grid = Grid(new Browser().Get("SimpleForm.aspx?FID=FCUSTMASTER&u=ADMIN"));
                Assert.Contains("Nowak i Syn", grid);
                Assert.DoesNotContain("Kowalski", grid);
                // The condition text, quotes and a brace included, must be stored exactly as
                // typed.
                b.Post(spy, b.Get(spy), new Dictionary<string, string> { { "txtSpyName", "T13 spy" }, { "txtOutput", "Name LIKE '%owak%' AND Name NOT LIKE '%{%'" }, { "btnSave", "x" } });
                Assert.Equal("Name LIKE '%owak%' AND Name NOT LIKE '%{%'", Scalar("SELECT OutputWhere FROM VS_DataSpy WHERE DataSpyID = @id", new SqlParameter("@id", id)));
            }
            finally
            {
                // The default-filter profile goes first, then rows that point at the filter
                // through ParentID, then the filter itself.
                Scalar("DELETE FROM VS_FormProfiles WHERE FormID = 'FCUSTMASTER' AND UserID = 'ADMIN'");
                Scalar("DELETE FROM VS_DataSpy WHERE ParentID IN (SELECT DataSpyID FROM VS_DataSpy WHERE SpyName = @n)", new SqlParameter("@n", "T13 spy"));
                Scalar("DELETE FROM VS_DataSpy WHERE SpyName = @n", new SqlParameter("@n", "T13 spy"));
            }
        }
        [Fact]
        public void GridColumnsAUserHidesStayHiddenForHim()
        {
            const string Configure = "CustomGridConfigure.aspx?FID=FCUSTMASTER&u=ADMIN";
            Browser b = new Browser();
            string html = b.Get(Configure);
            // The box for the column left unticked below must exist in the repeater.
            Assert.Contains("repFields$ctl04$chkVisible", html);
            try
            {
                // Every column but the fourth (E-mail) stays ticked.
                html = b.Post(Configure, html, new Dictionary<string, string> { { "btnSave", "Zapisz" }, { "repFields$ctl01$chkVisible", "on" },
                    { "repFields$ctl02$chkVisible", "on" }, { "repFields$ctl03$chkVisible", "on" }, { "repFields$ctl05$chkVisible", "on" } });
                Assert.Contains("Zmiany zapisano.", html);

                // A new session still hides the column, so the choice is kept per user in
                // VS_FormFieldProfiles, which the finally clears.
                string grid = Grid(new Browser().Get("SimpleForm.aspx?FID=FCUSTMASTER&u=ADMIN"));
                Assert.Contains("Miasto", grid);
                Assert.DoesNotContain("E-mail", grid);
                Assert.DoesNotContain("biuro@kowalski.example", grid);
            }
            finally
            {
                Scalar("DELETE FROM VS_FormFieldProfiles WHERE FormID = 'FCUSTMASTER' AND UserID = 'ADMIN'");
            }
        }
        [Fact]
        public void AutocompleteSuggestsTheItemsOrderedBefore()
        {
            Browser b = new Browser();
            string html = b.Get(Tabs);
            // The detail's item box is linked to a suggestion list by its list attribute.
            Assert.Contains("list=\"ctl00_ContentPlaceHolder1_Simple2_txtItem_ac\"", html);
            // The suggestions read the form kept in the session, so the service is called in the page's session.
            string xml = b.Post("AutoComplete.asmx/GetCompletionList", "", new Dictionary<string, string> { { "prefixText", "T" }, { "count", "10" }, { "contextKey", "FORDERS;Item" } });
            Assert.Contains("<string>Toner</string>", xml);
            // Only items from the detail's current rows are offered: the first master row's item,
            // not the other row's.
            Assert.DoesNotContain("Segregator", xml);
        }

        [Fact]
        public void TabPagesShowTheTabsFormToAUserWhoseMenuHoldsTheTabGroup()
        {
            // Both tab page variants show the form, one reached by TGR and one by MID.
            Assert.Contains("Kowalski Sp. z o.o.", new Browser().Get("Tabs2.aspx?TGR=MAIN&TAB=CUSTOMERS&FID=FCUSTOMERS&u=ADMIN"));
            Assert.Contains("Kowalski Sp. z o.o.", new Browser().Get("Tabs.aspx?MID=MAIN&TAB=CUSTOMERS&FID=FCUSTOMERS&u=ADMIN"));
        }
        [Fact]
        public void FileAttachedIsDownloadedAndRemoved()
        {
            using (System.Net.Http.HttpClient c = new System.Net.Http.HttpClient())
            {
                // The multipart body has a file part and two plain fields, upload-div and
                // value-field.
                System.Net.Http.MultipartFormDataContent form = new System.Net.Http.MultipartFormDataContent();
                System.Net.Http.ByteArrayContent file = new System.Net.Http.ByteArrayContent(System.Text.Encoding.UTF8.GetBytes("Zamówienie T13"));
                file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("text/plain");
                form.Add(file, "file", "t13.txt");
                form.Add(new System.Net.Http.StringContent("d1"), "upload-div");
                form.Add(new System.Net.Http.StringContent("v1"), "value-field");
                // .Result blocks until the reply arrives. The JSON reply is searched with a regex,
                // not parsed.
                string answer = c.PostAsync(VisionSite.Url + "FileUpload.ashx", form).Result.Content.ReadAsStringAsync().Result;
                // If no id is found the later URLs use an empty id and the download checks fail.
                string id = Regex.Match(answer, "\"id\":\"([^\"]+)\"").Groups[1].Value;
                Assert.Contains("\"name\":\"t13.txt\"", answer);

                System.Net.Http.HttpResponseMessage got = c.GetAsync(VisionSite.Url + "GetFile.aspx?O=G&u=ADMIN&ID=" + id).Result;
                // O=G sends the file as an attachment under its original name, and its UTF-8 text
                // comes back unchanged.
                Assert.Equal("attachment; filename=t13.txt", got.Content.Headers.ContentDisposition.ToString());
                Assert.Equal("Zamówienie T13", got.Content.ReadAsStringAsync().Result);

                // An HTTP DELETE with file=id removes the file, after which the same download
                // carries no Content-Disposition.
                c.SendAsync(new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Delete, VisionSite.Url + "FileUpload.ashx?file=" + id)).Wait();
                Assert.Null(c.GetAsync(VisionSite.Url + "GetFile.aspx?O=G&u=ADMIN&ID=" + id).Result.Content.Headers.ContentDisposition);
            }
        }
        [Fact]
        public void LookupPopupReturnsThePickedRowsKeyToTheFormsField()
        {
            const string Field = "ctl00_ContentPlaceHolder1_Simple2_pupCustomerID";
            Browser b = new Browser();
            string html = b.Get(Tabs);
            Assert.Contains("id=\"" + Field + "\"", html);
            // The field's button opens the FCUSTOMERS lookup with the return mapping
            // CustomerID<CustomerID (encoded &lt;) and the id of the field to fill.
            Assert.Contains("Simple2modal2(&#39;FCUSTOMERS&#39;,&#39;CustomerID&lt;CustomerID&#39;, &#39;" + Field + "&#39;", html);

            // The same mapping is URL-encoded with %3C; co is the field to fill and KTO the
            // calling form.
            string popup = "popup2.aspx?FID=FCUSTOMERS&ret=CustomerID%3CCustomerID&co=" + Field + "&KTO=FORDERS&T=ctl00_ContentPlaceHolder1_Simple2&A=&FLD=CustomerID&u=ADMIN";
            html = b.Get(popup);
            // The popup's script writes the picked row's CustomerID, Base64-decoded, into the
            // opener's field.
            Assert.Contains("opener.document.getElementById('" + Field + "').value=Base64.decode(Simple_myGrid2Selecteds.CustomerID);", html);
            // Selects the second row of the lookup grid.
            html = b.Post(popup, html, new Dictionary<string, string> { { "__EVENTTARGET", "Simple$myGrid2" }, { "__EVENTARGUMENT", "sel$1" } });
            // The picked row carries its fields for Simple_myGrid2parse(): CustomerID 2 as "Mg==".
            Assert.Matches("<tr class=\"ARxGridSelected\"[^>]*data-row=\"\\{&quot;CustomerID&quot;:&quot;Mg==&quot;", html);
        }
        [Fact]
        public void OlderEngineOnTabs4ListsTheRowsAndLoadsAClickedOne()
        {
            const string Tabs4 = "Tabs4.aspx?TGR=MAIN&TAB=CUSTOMERS&u=ADMIN";
            Browser b = new Browser();
            string html = b.Get(Tabs4);
            Assert.Contains("Wiśniewski Transport", html);
            // sel$1 loads the second master row into the older engine's edit panel.
            html = b.Post(Tabs4, html, new Dictionary<string, string> { { "__EVENTTARGET", Master + "myGrid2" }, { "__EVENTARGUMENT", "sel$1" } });
            Assert.Matches("value=\"Nowak i Syn\"[^>]*name=\"ctl00\\$ContentPlaceHolder1\\$Simple1\\$txtName\"", html);
            // A reset ("r") drops the forms held in session, but not one marked NoReset.
            Scalar("UPDATE VS_Forms SET NoReset = 1 WHERE FormID = 'FCUSTMASTER'");
            // Tabs puts FORDERS into the session, then Tabs4 with r=1 resets it. The finally
            // clears the flag even if a request throws.
            try { b.Get(Tabs); b.Get(Tabs4 + "&r=1"); }
            finally { Scalar("UPDATE VS_Forms SET NoReset = NULL WHERE FormID = 'FCUSTMASTER'"); }
            string objects = b.Get("ObjectMon.aspx?u=ADMIN");
            // After the reset the flagged master form is still held and the detail is gone.
            Assert.Contains("FCUSTMASTER - ", objects);
            Assert.DoesNotContain("FORDERS - ", objects);
        }
        [Fact]
        public void GridPagesByTheFormsPageSize()
        {
            const string Paged = "SimpleForm.aspx?FID=FCUSTMASTER&u=ADMIN";
            Browser b = new Browser();
            string html = b.Get(Paged);
            Assert.Contains("Nowak i Syn", Grid(html));
            // The first page of FCUSTMASTER holds the first two sample rows but not the third.
            Assert.DoesNotContain("Wiśniewski", Grid(html));
            // "page$1" moves to the second page, counting from zero, where the third row appears
            // and the first does not.
            html = b.Post(Paged, html, new Dictionary<string, string> { { "__EVENTTARGET", "Simple1$myGrid2" }, { "__EVENTARGUMENT", "page$1" } });
            Assert.Contains("Wiśniewski Transport", Grid(html));
            Assert.DoesNotContain("Kowalski", Grid(html));
        }

        // The sample form copied as a user's own form (its key and Name only) over the table T27Items, whose Name has the
        // given SQL type, Name set up as the given control; the form and the table go afterwards.
        static void WithOwnForm(string form, string sqlType, string type, string dataType, int length, string source, System.Action test)
        {
            // The key is an identity column; Name gets the SQL type under test.
            Scalar("CREATE TABLE T27Items (CustomerID int IDENTITY(1,1) NOT NULL, Name " + sqlType + " NULL, CONSTRAINT PK_T27Items PRIMARY KEY (CustomerID))");
            try
            {
                // One batch copies FCUSTOMERS under the new id, points it at T27Items, keeps only
                // the CustomerID and Name fields, and sets Name's control type, data type, length
                // and source, with F_Require 0.
                Scalar("EXEC Bramero_Vision_Forms_CopyForm 'FCUSTOMERS', @f, 'SAMPLES'; UPDATE VS_Forms SET TableName = 'T27Items' WHERE FormID = @f; " +
                    "DELETE FROM VS_FormFields WHERE F_FormID = @f AND F_FieldID NOT IN ('CustomerID', 'Name'); UPDATE VS_FormFields SET F_TableName = 'T27Items' WHERE F_FormID = @f; " +
                    "UPDATE VS_FormFields SET F_ControlType = @t, F_DataType = @d, F_Length = @l, F_ControlSource = @s, F_Require = 0 WHERE F_FormID = @f AND F_FieldID = 'Name'",
                    new SqlParameter("@f", form), new SqlParameter("@t", type), new SqlParameter("@d", dataType), new SqlParameter("@l", length), new SqlParameter("@s", source));
                // The finally runs whether test passes or throws.
                test();
            }
            finally
            {
                // Drops the table and removes the form's fields, form row, rights and language
                // messages kept under the form id.
                Scalar("DROP TABLE T27Items; DELETE FROM VS_FormFields WHERE F_FormID = @f; DELETE FROM VS_Forms WHERE FormID = @f; DELETE FROM VS_FormRights WHERE FormID = @f; " +
                    "DELETE FROM VS_LangMsgs WHERE ObjectID = @f", new SqlParameter("@f", form));
            }
        }

        [Fact]
        public void DropDownListFieldListsItsQuerysRows()
        {
            // A DDL control over an int column, filled from a query that returns a value column
            // and a text column.
            WithOwnForm("T27DDL", "int", "DDL", "System.Int32", 0, "SELECT CustomerID, Name FROM Customers", () =>
            {
                // The stored value 2 must come back as the selected option with value 2 and that
                // customer's name.
                Scalar("INSERT INTO T27Items (Name) VALUES (2)");
                Assert.Matches("(?s)<select name=\"Simple1\\$ddlName\".*<option selected=\"selected\" value=\"2\">Nowak i Syn</option>",
                    new Browser().Get("SimpleForm.aspx?FID=T27DDL&u=ADMIN"));
            });
        }

        [Fact]
        public void FormOverAnNvarcharMaxColumnShowsItsField()
        {
            // Length -1 goes with the nvarchar(max) column.
            WithOwnForm("T27MAX", "nvarchar(max)", "TXT", "System.String", -1, "", () =>
            {
                // p2 holds script with a #Name# placeholder; the page must put the control's
                // element lookup in its place, and no placeholder may remain.
                Scalar("INSERT INTO T27Items (Name) VALUES (N'Długa notatka'); UPDATE VS_Forms SET p2 = 'f(#Name#);' WHERE FormID = 'T27MAX'");
                string html = new Browser().Get("SimpleForm.aspx?FID=T27MAX&u=ADMIN");
                Assert.Matches("value=\"Długa notatka\"[^>]*name=\"Simple1\\$txtName\"", html);
                Assert.Contains("f(document.getElementById('Simple1_txtName'));", html);
                Assert.DoesNotContain("#Name#", html);
            });
        }

        // Settings are read again after Admin's reset.
        static void ReadSettings()
        {
            Browser a = new Browser();
            const string Admin = "Admin.aspx?u=ADMIN&FID=FCUSTOMERS";
            // The reset is an image button, so it is posted with .x and .y coordinates.
            a.Post(Admin, a.Get(Admin), new Dictionary<string, string> { { "btnReset.x", "1" }, { "btnReset.y", "1" } });
        }

        [Fact]
        public void RequiredDateFieldLeftEmptyShowsItsCallout()
        {
            // A datetime column shown through a DTS control.
            WithOwnForm("T32DTS", "datetime", "DTS", "System.DateTime", 0, "", () =>
            {
                // Name is made required, a row is inserted so the grid has data, and a
                // VISION_VALID_TYPE setting is added.
                Scalar("UPDATE VS_FormFields SET F_Require = 1 WHERE F_FormID = 'T32DTS' AND F_FieldID = 'Name'; INSERT INTO T27Items (Name) VALUES ('2024-01-02'); " +
                    "INSERT INTO SYSettings (SettingKey, ModuleName, SettingValue) VALUES ('VISION_VALID_TYPE', 'VISION', 'JQT')");
                try
                {
                    // Settings are read again after the insert so the page uses the new value. The
                    // finally removes the setting and reads again so later tests don't see it.
                    ReadSettings();
                    const string Own = "SimpleForm.aspx?FID=T32DTS&u=ADMIN";
                    Browser b = new Browser();
                    // The required-date message must appear in the styled callout span.
                    Assert.Contains("padding:2px 4px;\">Pole wymagane</span>", b.Post(Own, b.Get(Own), new Dictionary<string, string> { { "Simple1$btnSave", "" }, { "Simple1$dtsName", "" } }));
                }
                finally { Scalar("DELETE FROM SYSettings WHERE SettingKey = 'VISION_VALID_TYPE'"); ReadSettings(); }
            });
        }

        [Fact]
        public void ChartDataListsKeepAnEmptyFirstValue()
        {
            // GO on a line of its own splits the chart source into a template and then queries,
            // each query tagged by a letter and a colon.
            string go = "GO" + System.Environment.NewLine;
            // Each query returns an empty first value and then one more value.
            WithOwnForm("T27CHA", "nvarchar(50)", "CHA", "System.String", 50, "#E.a#|#M.b#" + go + "E:SELECT '' AS a UNION ALL SELECT 'x'" + go + "D:SELECT '' AS b UNION ALL SELECT 'y'", () =>
            {
                Browser b = new Browser();
                b.Get("SimpleForm.aspx?FID=T27CHA&u=ADMIN");
                // Each list's values are joined with commas and the lists with '|'; the empty
                // first values stay, which gives the leading commas in ",x|,y".
                Assert.Equal(",x|,y", b.Get("chd.aspx?FID=T27CHA&FLD=Name&u=ADMIN"));
            });
        }

        [Theory]
        [InlineData("PU2", "FCUSTOMERS;CustomerID<CustomerID")]
        [InlineData("DDL", "SELECT CustomerID, Name FROM Customers")]
        [InlineData("D2L", "SELECT CustomerID, Name FROM Customers")]
        public void EmptyPopupOrListFieldOfAnIntColumnIsSavedAsNull(string type, string source)
        {
            // Each case uses the same control type for the form id suffix and for the control's
            // name prefix.
            WithOwnForm("T27" + type, "int", type, "System.Int32", 0, source, () =>
            {
                string Own = "SimpleForm.aspx?FID=T27" + type + "&u=ADMIN";
                Browser b = new Browser();
                string html = b.Post(Own, b.Get(Own), new Dictionary<string, string> { { "Simple1$btnAddNew", "" } });
                // The control's name is the type in lowercase plus Name, for example
                // Simple1$pu2Name. It is posted empty.
                b.Post(Own, html, new Dictionary<string, string> { { "Simple1$btnSave", "" }, { "Simple1$" + type.ToLower() + "Name", "" } });
                // The empty value must reach the int column as NULL, not as 0 or an error.
                Assert.Equal(1, System.Convert.ToInt32(Scalar("SELECT COUNT(*) FROM T27Items WHERE Name IS NULL")));
            });
        }

        [Fact]
        public void FileUploadedFromTheFieldsPopupIsSavedWithTheForm()
        {
            WithOwnForm("T27FIB", "nvarchar(50)", "FIB", "System.String", 50, "", () =>
            {
                const string Own = "SimpleForm.aspx?FID=T27FIB&u=ADMIN";
                Browser b = new Browser();
                string html = b.Post(Own, b.Get(Own), new Dictionary<string, string> { { "Simple1$btnAddNew", "" } });
                // The popup URL sits HTML-encoded in an ARxOpen call; decoding gives
                // GetFile.aspx?O=E with H and L naming the field and its label, and an empty ID.
                // If it is absent the result is "" and the next check fails.
                string popup = System.Net.WebUtility.HtmlDecode(Regex.Match(html, "ARxOpen\\(&quot;(GetFile\\.aspx\\?O=E&amp;H=Simple1_fibName&amp;L=Simple1_fibName_l&amp;ID=)&quot;").Groups[1].Value);
                Assert.NotEqual("", popup);
                using (System.Net.Http.HttpClient c = new System.Net.Http.HttpClient())
                try
                {
                    string page = c.GetStringAsync(VisionSite.Url + popup + "&u=ADMIN").Result;
                    System.Net.Http.MultipartFormDataContent form = new System.Net.Http.MultipartFormDataContent();
                    // Every hidden field of the popup page is copied, decoded from its attribute
                    // encoding, so the post counts as that page's postback.
                    foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                        form.Add(new System.Net.Http.StringContent(System.Net.WebUtility.HtmlDecode(m.Groups[2].Value)), m.Groups[1].Value);
                    form.Add(new System.Net.Http.StringContent("x"), "btnSave");
                    System.Net.Http.ByteArrayContent file = new System.Net.Http.ByteArrayContent(System.Text.Encoding.UTF8.GetBytes("T27"));
                    file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("text/plain");
                    // The file part is named myFile.
                    form.Add(file, "myFile", "t27.txt");
                    page = c.PostAsync(VisionSite.Url + popup + "&u=ADMIN", form).Result.Content.ReadAsStringAsync().Result;
                    // The reply's script sets the form's hidden field to the stored file id and
                    // its label to the file name.
                    string id = Regex.Match(page, "opener.document.getElementById\\('Simple1_fibName'\\).value = '([^']+)'").Groups[1].Value;
                    Assert.Contains("opener.document.getElementById('Simple1_fibName_l').innerHTML = 't27.txt'", page);

                    // Saving the form with that id puts it in Name, which joins to
                    // SYFiles.FileID2.
                    b.Post(Own, html, new Dictionary<string, string> { { "Simple1$btnSave", "" }, { "Simple1$fibName", id } });
                    Assert.Equal("t27.txt", Scalar("SELECT f.FileName FROM T27Items t JOIN SYFiles f ON f.FileID2 = t.Name"));
                }
                finally { Scalar("DELETE FROM SYFiles WHERE FileName = 't27.txt'"); }
            });
        }

        [Fact]
        public void ToolbarButtonsAddSaveAndDeleteARow()
        {
            Browser b = new Browser();
            // Toolbar buttons are named btnTB_ plus their command, with their captions as posted
            // values.
            string html = b.Post(Form, b.Get(Form), new Dictionary<string, string> { { "Simple1$btnTB_NEW", "Nowy" } });
            try
            {
                html = b.Post(Form, html, new Dictionary<string, string> { { "Simple1$btnTB_SAVE", "Zapisz" }, { "Simple1$txtName", "T27 Pasek" }, { "Simple1$txtCity", "Opole" } });
                object id = Scalar("SELECT CustomerID FROM Customers WHERE Name = 'T27 Pasek'");
                Assert.NotNull(id);
                b.Post(Form, html, new Dictionary<string, string> { { "Simple1$btnTB_DELETE", "Usuń" }, { "Simple1$txtName", "T27 Pasek" }, { "Simple1$ntxCustomerID", id.ToString() } });
                // The delete by key leaves no row with the test name.
                Assert.Null(Scalar("SELECT CustomerID FROM Customers WHERE Name = 'T27 Pasek'"));
            }
            finally { Scalar("DELETE FROM Customers WHERE Name = 'T27 Pasek'"); }
        }

        [Fact]
        public void SqlSelectedButtonRunsItsSqlForTheTickedRowsKey()
        {
            WithOwnForm("T27SEL", "nvarchar(50)", "TXT", "System.String", 50, "", () =>
            {
                // F_IsPK = 1 - F_IsPK swaps the 0/1 key flags, so Name becomes the key and
                // CustomerID does not. MultiSelect adds row checkboxes. A value holding an
                // apostrophe is inserted, and a toolbar button is added whose SQLSELECTED
                // statement has a {0} slot and ends with a GO line.
                Scalar("UPDATE VS_FormFields SET F_IsPK = 1 - F_IsPK WHERE F_FormID = 'T27SEL'; UPDATE VS_Forms SET MultiSelect = 1 WHERE FormID = 'T27SEL'; INSERT INTO T27Items (Name) VALUES (N'O''Brien'); " +
                    "INSERT INTO VS_FormFields (F_FieldID, F_FormID, F_Caption, F_FieldName, F_TableName, F_ControlType, F_OnChange, F_Visible, F_DataType, F_PanelGroup) " +
                    "VALUES ('TB_SEL', 'T27SEL', N'Oznacz', '', 'T27Items', 'BTN', 'SQLSELECTED UPDATE T27Items SET Name = Name + N''!'' WHERE Name = N''{0}''' + CHAR(10) + 'GO' + CHAR(10), 1, 'null', 'SYS_ToolbarPanel')");
                const string Own = "SimpleForm.aspx?FID=T27SEL&u=ADMIN";
                Browser b = new Browser();
                string html = b.Get(Own);
                // Posts the button with the first row checkbox's value in Simple1_myGrid2_m.
                b.Post(Own, html, new Dictionary<string, string> { { "Simple1$btnTB_SEL", "Oznacz" }, { "Simple1_myGrid2_m", Regex.Match(html, "<input type=\"checkbox\" value=\"([^\"]+)\"").Groups[1].Value } });
                // The update found the row, so the apostrophe in the key was doubled when placed
                // into N'{0}'; the "!" was appended once.
                Assert.Equal("O'Brien!", Scalar("SELECT Name FROM T27Items"));
            });
        }

        [Fact]
        public void FileShownInTheBrowserEndsWithItsBytes()
        {
            byte[] png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
            // Eight bytes are stored as the file's img content with size 8 and an image type.
            Scalar("INSERT INTO SYFiles (FileID2, FileName, FileSize, FileContentType, img) VALUES ('t27-png', 't27.png', 8, 'image/png', @img)", new SqlParameter("@img", png));
            // O=S shows the file inline, and the body must equal the stored bytes exactly, with
            // nothing after them.
            try { Assert.Equal(png, new Browser().GetBytes("GetFile.aspx?O=S&u=ADMIN&ID=t27-png")); }
            finally { Scalar("DELETE FROM SYFiles WHERE FileID2 = 't27-png'"); }
        }

        [Fact]
        public void TimelineAndSchedulerShowOnlyOnTheFormConfiguredForThem()
        {
            Browser b = new Browser();
            // The plain sample form and FCALENDAR are loaded in one session for comparison.
            string plain = b.Get(Form), calendar = b.Get("SimpleForm.aspx?FID=FCALENDAR&u=ADMIN");
            Assert.DoesNotContain("class=\"ARxTimeLine\"", plain);
            Assert.DoesNotContain("<div id=\"Simple1_myDayPilot\"", plain);
            Assert.Contains("class=\"ARxTimeLine\"", calendar);
            Assert.Contains("<div id=\"Simple1_myDayPilot\"", calendar);
        }

        [Fact]
        public void RedNamesTheWindowAndGoesBackToTheAddress()
        {
            // q is the escaped target address, c is empty, and wnq is the window name prefix.
            string html = new Browser().Get("red.aspx?u=ADMIN&q=" + System.Uri.EscapeDataString("/SimpleForm.aspx?FID=FCUSTOMERS") + "&c=&wnq=V1_");
            // The window is named with the prefix plus eight lowercase hex digits.
            Assert.Matches("window.name = 'V1_[0-9a-f]{8}';", html);
            Assert.Contains("var q = '/SimpleForm.aspx?FID=FCUSTOMERS';", html);
            // The page then replaces its own location with q plus a suffix.
            Assert.Contains("window.location.replace(q + ", html);
        }

        // The older engine (Simple3) on Tabs4: the master form with its detail, and the sample form.
        const string Tabs4Orders = "Tabs4.aspx?TGR=MAIN&TAB=ORDERS&FID=FCUSTMASTER&u=ADMIN";
        /// <summary>
        /// Tabs4 with the sample form on the CUSTOMERS tab.
        /// </summary>
        const string Tabs4Customers = "Tabs4.aspx?TGR=MAIN&TAB=CUSTOMERS&FID=FCUSTOMERS&u=ADMIN";

        static string MasterGrid(string html)
        {
            // Same cut as Grid for the master grid under the master-page prefix.
            return Regex.Match(html, "<div id=\"ctl00_ContentPlaceHolder1_Simple1_myGrid2\".*?</table>", RegexOptions.Singleline).Value;
        }

        static string Tabs4Grid(Browser b, string html, string argument)
        {
            // Posts a master grid event on the Tabs4 orders page.
            return b.Post(Tabs4Orders, html, new Dictionary<string, string> { { "__EVENTTARGET", Master + "myGrid2" }, { "__EVENTARGUMENT", argument } });
        }

        [Fact]
        public void MasterFormWithItsDetailAnswersOnTabs4AndInThePopup()
        {
            Browser b = new Browser();
            string html = b.Get(Tabs4Orders);
            Assert.Contains("Kowalski Sp. z o.o.", MasterGrid(html));
            // The detail's item field is rendered on the same page as the master.
            Assert.Contains("name=\"" + Child + "txtItem\"", html);
            html = Tabs4Grid(b, html, "sel$1");
            Assert.Matches("value=\"Nowak i Syn\"[^>]*name=\"ctl00\\$ContentPlaceHolder1\\$Simple1\\$txtName\"", html);

            // SimplePopup hosts the master without the master-page prefix; its detail, Simple2,
            // lists the first master row's orders.
            html = new Browser().Get("SimplePopup.aspx?FID=FCUSTMASTER&u=ADMIN");
            Assert.Contains("Toner", Regex.Match(html, "<div id=\"Simple2_myGrid2\".*?</table>", RegexOptions.Singleline).Value);
        }

        [Fact]
        public void OlderEngineSortsByAClickedColumnAndPagesInThatOrder()
        {
            Browser b = new Browser();
            // The inner call clicks first: two sort clicks on Name, the second posted from the
            // first one's result.
            string html = Tabs4Grid(b, Tabs4Grid(b, b.Get(Tabs4Orders), "sort$Name"), "sort$Name");
            string grid = MasterGrid(html);
            // After two clicks the third sample row comes before the second, and the first row is
            // not on the first page.
            Assert.True(grid.IndexOf("Wiśniewski") >= 0 && grid.IndexOf("Wiśniewski") < grid.IndexOf("Nowak"));
            Assert.DoesNotContain("Kowalski", grid);
            // "page$1" keeps the sorted order: the second page shows the first row but not the
            // second.
            grid = MasterGrid(Tabs4Grid(b, html, "page$1"));
            Assert.Contains("Kowalski", grid);
            Assert.DoesNotContain("Nowak", grid);
        }

        [Fact]
        public void OlderEngineFilterRowAndSavedSearchNarrowTheGrid()
        {
            Browser b = new Browser();
            // Filter type 0 with a full name keeps that row only.
            string html = b.Post(Tabs4Orders, b.Get(Tabs4Orders), new Dictionary<string, string> { { Master + "btnSearch.x", "1" }, { Master + "btnSearch.y", "1" },
                { Master + "ddlFilterField", "Name" }, { Master + "ddlFilterType", "0" }, { Master + "txtFilterValue", "Wiśniewski Transport" } });
            Assert.Contains("Wiśniewski Transport", MasterGrid(html));
            Assert.DoesNotContain("Kowalski", MasterGrid(html));

            // The saved filter is inserted directly with a LIKE condition, under a fixed id that
            // the finally deletes.
            Scalar("INSERT INTO VS_DataSpy (DataSpyID, FormID, UserID, SpyName, OutputWhere) VALUES ('T27SPY', 'FCUSTMASTER', 'ADMIN', 'T27 spy', @w)", new SqlParameter("@w", "Name LIKE '%owak%'"));
            try
            {
                b = new Browser();
                // Choosing it from ddlDataSpy in a new session applies its condition to the master
                // grid.
                html = b.Post(Tabs4Orders, b.Get(Tabs4Orders), new Dictionary<string, string> { { "__EVENTTARGET", Master + "ddlDataSpy" }, { Master + "ddlDataSpy", "T27SPY" } });
                Assert.Contains("Nowak i Syn", MasterGrid(html));
                Assert.DoesNotContain("Kowalski", MasterGrid(html));
            }
            finally
            {
                Scalar("DELETE FROM VS_DataSpy WHERE DataSpyID = 'T27SPY'");
            }
        }

        [Fact]
        public void OlderEngineNamesItsFilterOperatorsAndRefusesAnEmptyRequiredField()
        {
            Browser b = new Browser();
            string html = b.Get(Tabs4Customers);
            // The older engine shows each filter operator by its caption, here the option with
            // value 1.
            Assert.Contains("<option value=\"1\">zawiera</option>", html);
            // The inner post presses New, and the outer one saves with Name empty.
            html = b.Post(Tabs4Customers, b.Post(Tabs4Customers, html, new Dictionary<string, string> { { Master + "btnAddNew", "" } }),
                new Dictionary<string, string> { { Master + "btnSave", "" }, { Master + "txtName", "" } });
            // The older engine shows the required-field message in its red ARxValidator span.
            Assert.Contains("<span class=\"ARxValidator\" style=\"color:red;\">Pole wymagane</span>", html);
        }

        [Fact]
        public void EachEngineOpensAFormTheOtherHadAndSimple3ExportsIt()
        {
            Browser b = new Browser();
            b.Get(Form);
            // The sample form is opened with the newer engine, then the older engine must open it
            // in the same session.
            Assert.Contains("Wiśniewski Transport", b.Get(Tabs4Customers));
            // The export still works after the older engine has loaded the form.
            Assert.Contains("3;Wiśniewski Transport;", b.Get("ExportEx.aspx?FID=FCUSTOMERS"));
            // The newer engine must then open the form again and list its rows.
            Assert.Contains("Wiśniewski Transport", Grid(b.Get(Form)));
        }
    }
}
