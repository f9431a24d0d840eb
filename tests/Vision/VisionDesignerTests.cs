/*
 * Drives the form designer pages of a running Vision site, posting forms back the way a browser
 * would and checking both the returned HTML and the rows in the test database. Fields rebuilds the
 * values a page would post from its HTML, and Submit lays a test's changes over them, so each
 * postback carries the page's state plus only the edits the test names. Generate makes a fresh
 * form over VD_Parts through AutoCreate under a random FVD-prefixed ID. The tests that use
 * Generate drop the form with RemoveForm in a finally block, while several others only read the
 * form FCUSTOMERS. Scalar serves both for reading results and for cleanup statements run straight
 * against the database.
 */
using System.Data;
using Bramero.Tools.DataAccess;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Enterprise.Tests.Vision
{
    // The form designer: forms generated from a table, edited in Admin and its helper pages, and seen at run time.
    [Collection("Vision")]
    public class VisionDesignerTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so every test gets its own
        /// Browser. Submit posts through this Browser.
        /// </summary>
        readonly Browser browser = new Browser();

        // What a browser sends back with a page: its text boxes, checked boxes, selected options and text areas.
        static Dictionary<string, string> Fields(string html)
        {
            Dictionary<string, string> f = new Dictionary<string, string>();
            // The attributes of each <input> are searched separately for name, type and value, so
            // their order inside the tag does not matter. A missing type is treated as text.
            foreach (Match m in Regex.Matches(html, "<input([^>]*)>"))
            {
                string a = m.Groups[1].Value;
                Match n = Regex.Match(a, "name=\"([^\"]*)\""), t = Regex.Match(a, "type=\"([^\"]*)\""), v = Regex.Match(a, "value=\"([^\"]*)\"");
                string type = t.Success ? t.Groups[1].Value : "text";
                // Nameless inputs, submit and image buttons, hidden fields and unchecked
                // checkboxes are left out. A checkbox counts as checked when its attribute text
                // contains "checked" anywhere.
                if (!n.Success || type == "submit" || type == "image" || type == "hidden" || (type == "checkbox" && !a.Contains("checked"))) continue;
                // The value is HTML-decoded, so value="a &amp; b" becomes "a & b". A checked box
                // with no value gives "on", and a text input with no value gives an empty string.
                // A later input with the same name overwrites an earlier one.
                f[n.Groups[1].Value] = v.Success ? WebUtility.HtmlDecode(v.Groups[1].Value) : type == "checkbox" ? "on" : "";
            }
            // Singleline lets .*? span the option lines, and the lazy match stops at the first
            // </select>, so each select is read on its own.
            foreach (Match m in Regex.Matches(html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                // Only an option written as selected="selected" value="..." in that attribute
                // order is recognised. A select without one adds no key, and reading that key
                // through the indexer throws KeyNotFoundException.
                Match o = Regex.Match(m.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                if (o.Success) f[m.Groups[1].Value] = WebUtility.HtmlDecode(o.Groups[1].Value);
            }
            foreach (Match m in Regex.Matches(html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                f[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value).TrimStart('\r', '\n');
            return f;
        }

        string Submit(string path, string html, Dictionary<string, string> changes)
        {
            // Starts from everything the page would post, then overwrites or adds each change. A
            // key the page lacks, such as __EVENTTARGET or a button name, is simply added.
            Dictionary<string, string> f = Fields(html);
            foreach (KeyValuePair<string, string> c in changes) f[c.Key] = c.Value;
            return browser.Post(path, html, f);
        }

        static object Scalar(string sql, params SqlParameter[] ps)
        {
            // Returns the first column of the first row, which the tests read as null when no row
            // matches. It is also used for DELETE and DDL, where the result is ignored.
            return SqlHelper.ExecuteScalar(TestDb.ConnectionString, CommandType.Text, sql, ps);
        }

        static void RemoveForm(string formID)
        {
            // One batch with a shared @f deletes the field rows before the form row.
            Scalar("DELETE FROM VS_FormFields WHERE F_FormID = @f DELETE FROM VS_Forms WHERE FormID = @f", new SqlParameter("@f", formID));
        }

        // A form of the parts table made by AutoCreate, under a name of the test's own; the user's remembered table filter is put back.
        string Generate(string type, out string proposed)
        {
            // FVD followed by the first eight hex digits of a new GUID in upper case, for example
            // FVD3F9A1C2B, so every call gets its own form ID.
            string formID = "FVD" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            string html = browser.Get("AutoCreate.aspx?u=ADMIN");
            // Read from the first page, before any post has changed it. The indexer throws if the
            // page has no txtFiltr input.
            string filter = Fields(html)["txtFiltr"];
            // Narrows the table list to VD_Parts and refreshes it, so the later posts work on that
            // table.
            html = Submit("AutoCreate.aspx?u=ADMIN", html, new Dictionary<string, string> { { "txtFiltr", "VD_Parts" }, { "btnRefreshTable", "x" } });
            // Posts back from ddlType with the chosen type. The reply carries the proposed ID in
            // txtFormID, which is FVD_PARTS_REC for MST in the first test.
            html = Submit("AutoCreate.aspx?u=ADMIN", html, new Dictionary<string, string> { { "__EVENTTARGET", "ddlType" }, { "ddlType", type } });
            proposed = Fields(html)["txtFormID"];
            // This post sets the filter back, replaces the proposed ID with the random one and
            // presses Generate.
            html = Submit("AutoCreate.aspx?u=ADMIN", html, new Dictionary<string, string> { { "txtFiltr", filter }, { "txtFormID", formID }, { "btnGenerate", "Generate" } });
            // The page HTML is the assertion message, so a failure shows what AutoCreate answered.
            Assert.True(Scalar("SELECT FormID FROM VS_Forms WHERE FormID = @f", new SqlParameter("@f", formID)) != null, html);
            return formID;
        }

        string Generate()
        {
            string proposed;
            // For callers that want an LST form and ignore the proposed ID.
            return Generate("LST", out proposed);
        }

        [Fact]
        public void AutoCreateGeneratesAFormThatRunsWithTheTablesRows()
        {
            string proposed;
            // MST is used so that both the proposed ID and the stored ObjType can be checked
            // against the type.
            string formID = Generate("MST", out proposed);
            try
            {
                Assert.Equal("FVD_PARTS_REC", proposed);
                Assert.Equal("MST", Scalar("SELECT ObjType FROM VS_Forms WHERE FormID = @f", new SqlParameter("@f", formID)));
                // Running the new form straight away must show its column and a row from VD_Parts.
                string run = browser.Get("SimpleForm.aspx?u=ADMIN&FID=" + formID);
                Assert.Contains("PartName", run);
                Assert.Contains("Nakrętka M8", run);
            }
            finally { RemoveForm(formID); }
        }

        [Fact]
        public void AutoCreateSaysTheFormIdIsTaken()
        {
            // Tries to generate under FCUSTOMERS, an ID that already exists in the database.
            string html = Submit("AutoCreate.aspx?u=ADMIN", browser.Get("AutoCreate.aspx?u=ADMIN"), new Dictionary<string, string> { { "txtFormID", "FCUSTOMERS" }, { "btnGenerate", "Generate" } });
            // lblinfo must be red and hold at least one character of text before the next tag.
            Assert.Matches("id=\"lblinfo\" style=\"color:Red;\">[^1<][^<]*<", html);
        }

        [Fact]
        public void AdminSavesTitleAndGridSqlThatShowAtRunTime()
        {
            string formID = Generate();
            try
            {
                string path = "Admin.aspx?u=ADMIN&FID=" + formID;
                string html = browser.Get(path);
                // Every Submit starts from the page the previous post returned, so earlier edits
                // travel in later posts as long as the page renders them back. The title goes with
                // the switch to btnFTabGetData.
                html = Submit(path, html, new Dictionary<string, string> { { "txtFTitle", "Części VD" }, { "__EVENTTARGET", "btnFTabGetData" } });
                // The grid SQL starts with | and adds a condition. At run time Śruba M8 must be
                // shown and Nakrętka M8 must not.
                html = Submit(path, html, new Dictionary<string, string> { { "txtFSQLGridSelect", "| AND Qty > 100" }, { "__EVENTTARGET", "btnFTabGridTree" } });
                // btnSaveForm is pressed the image-button way, by sending its .x and .y fields.
                Submit(path, html, new Dictionary<string, string> { { "txtPageSize", "7" }, { "btnSaveForm.x", "1" }, { "btnSaveForm.y", "1" } });
                Assert.Equal(7, Scalar("SELECT PageSize FROM VS_Forms WHERE FormID = @f", new SqlParameter("@f", formID)));
                string run = browser.Get("SimpleForm.aspx?u=ADMIN&FID=" + formID);
                Assert.Contains("Części VD", run);
                Assert.Contains("Śruba M8", run);
                Assert.DoesNotContain("Nakrętka M8", run);
            }
            finally { RemoveForm(formID); }
        }

        static Dictionary<string, string> Click(string imageButton)
        {
            // ASP.NET treats an image button as clicked when the post carries name.x and name.y,
            // whatever the numbers are. Click("btnSaveForm"), for example, gives btnSaveForm.x=1
            // and btnSaveForm.y=1.
            return new Dictionary<string, string> { { imageButton + ".x", "1" }, { imageButton + ".y", "1" } };
        }

        [Fact]
        public void AdminAddsChangesAndDeletesAField()
        {
            string formID = Generate();
            try
            {
                string path = "Admin.aspx?u=ADMIN&FID=" + formID;
                // Opens a new control, then sets its ID, caption and TXT type while switching to
                // the base tab.
                string html = Submit(path, browser.Get(path), Click("btnFNewControl"));
                html = Submit(path, html, new Dictionary<string, string> { { "txtFieldID", "Note" }, { "txtCaption", "Uwagi" }, { "ddlControlType", "TXT" }, { "__EVENTTARGET", "btnCTabBase" } });
                // The same save fields are reused for the duplicate attempt and for the edit, so
                // all three posts map the field to PartName.
                Dictionary<string, string> save = Click("btnCSaveControl");
                save["txtFieldName"] = "PartName";
                Submit(path, html, save);
                Assert.Equal("Uwagi", Scalar("SELECT F_Caption FROM VS_FormFields WHERE F_FormID = @f AND F_FieldID = 'Note'", new SqlParameter("@f", formID)));
                // A new field under the taken ID is refused on the second save too, not written over the field.
                html = Submit(path, Submit(path, browser.Get(path), Click("btnFNewControl")), new Dictionary<string, string> { { "txtFieldID", "Note" }, { "txtCaption", "Inne" }, { "ddlControlType", "TXT" }, { "__EVENTTARGET", "btnCTabBase" } });
                // The duplicate is saved twice on the same page and then closed twice. After that
                // the stored caption must still be Uwagi.
                Submit(path, Submit(path, html, save), save);
                Submit(path, Submit(path, html, Click("btnCClose")), Click("btnCClose"));
                Assert.Equal("Uwagi", Scalar("SELECT F_Caption FROM VS_FormFields WHERE F_FormID = @f AND F_FieldID = 'Note'", new SqlParameter("@f", formID)));

                // FD=Note opens the existing field instead of a new control.
                path += "&FD=Note";
                // A copy of save, so the original dictionary is left unchanged. The initializer
                // calls Add, so it would throw if save already held txtCaption.
                html = Submit(path, browser.Get(path), new Dictionary<string, string>(save) { { "txtCaption", "Uwagi VD" } });
                Assert.Contains("Uwagi VD", browser.Get("SimpleForm.aspx?u=ADMIN&FID=" + formID));

                // Deleting Note must leave three field rows for the form, the same count a copied
                // form gets.
                Submit(path, html, Click("btnCDeleteControl"));
                Assert.Null(Scalar("SELECT F_Caption FROM VS_FormFields WHERE F_FormID = @f AND F_FieldID = 'Note'", new SqlParameter("@f", formID)));
                Assert.Equal(3, Scalar("SELECT COUNT(*) FROM VS_FormFields WHERE F_FormID = @f", new SqlParameter("@f", formID)));
            }
            finally { RemoveForm(formID); }
        }

        [Fact]
        public void AdminsCloseButtonKeepsTheWindowOpenWhenTheFieldIsNotSaved()
        {
            string formID = Generate();
            try
            {
                // FD=PartName opens a generated field. A length of 1,5 is posted together with
                // Close, and the reply must carry lblControlInfo in red.
                string path = "Admin.aspx?u=ADMIN&FID=" + formID + "&FD=PartName";
                Dictionary<string, string> close = Click("btnCClose");
                close["txtLength"] = "1,5";
                Assert.Contains("id=\"lblControlInfo\" style=\"color:Red;\"", Submit(path, browser.Get(path), close));
            }
            finally { RemoveForm(formID); }
        }

        static string Place(string formID, string fieldID)
        {
            // Joins the panel group, row and column with underscores, so group B, row 1, column 2
            // gives B_1_2. ToString throws NullReferenceException when no row matches.
            return Scalar("SELECT F_PanelGroup + '_' + CAST(F_NoRow AS nvarchar(10)) + '_' + CAST(F_NoColumn AS nvarchar(10)) FROM VS_FormFields WHERE F_FormID = @f AND F_FieldID = @d",
                new SqlParameter("@f", formID), new SqlParameter("@d", fieldID)).ToString();
        }

        [Fact]
        public void FieldDesignMovesAFieldAndSavesTheLayout()
        {
            string formID = Generate();
            try
            {
                string path = "FieldDesign.aspx?u=ADMIN&FID=" + formID;
                // The event target names a slot and the argument names the field to put there.
                // kB_0_1 with Qty ends as B_1_2 after the save, and kB_1_0 in a later test ends as
                // B_2_1, so the stored row and column are one above the target's digits.
                string html = browser.Post(path, browser.Get(path), new Dictionary<string, string> { { "__EVENTTARGET", "kB_0_1" }, { "__EVENTARGUMENT", "Qty" } });
                // The layout reaches the database only with the ARxButton1 save, which is why
                // Place is read after this post.
                Assert.Contains("Zapisano", browser.Post(path, html, new Dictionary<string, string> { { "ARxButton1", "x" } }));
                Assert.Equal("B_1_2", Place(formID, "Qty"));
            }
            finally { RemoveForm(formID); }
        }

        [Fact]
        public void FieldDesign2MovesAFieldByCallbackAndSavesIt()
        {
            string formID = Generate();
            try
            {
                string path = "FieldDesign2.aspx?u=ADMIN&FID=" + formID;
                string html = browser.Get(path);
                // movectrl$A_1_2;PartName is answered with group A, row 2, column 3, the same
                // one-up shift on row and column as FieldDesign's targets.
                Assert.Contains("do A, Wiersz: 2, Kolumna: 3", browser.Post(path, html, new Dictionary<string, string> { { "__CALLBACKID", "__Page" }, { "__CALLBACKPARAM", "movectrl$A_1_2;PartName" } }));
                // Both callbacks post the same first page, so the move from the first callback
                // must be kept by the site between requests for save$0 to write A_2_3.
                Assert.Contains("stmt$", browser.Post(path, html, new Dictionary<string, string> { { "__CALLBACKID", "__Page" }, { "__CALLBACKPARAM", "save$0" } }));
                Assert.Equal("A_2_3", Place(formID, "PartName"));
            }
            finally { RemoveForm(formID); }
        }

        [Fact]
        public void AFieldMovedToSectionBRowTwoShowsAtRunTime()
        {
            string formID = Generate();
            try
            {
                string path = "FieldDesign.aspx?u=ADMIN&FID=" + formID;
                string html = browser.Post(path, browser.Get(path), new Dictionary<string, string> { { "__EVENTTARGET", "kB_1_0" }, { "__EVENTARGUMENT", "Qty" } });
                browser.Post(path, html, new Dictionary<string, string> { { "ARxButton1", "x" } });
                Assert.Equal("B_2_1", Place(formID, "Qty"));
                // At run time Qty is rendered as the control ntxQty inside Simple1.
                Assert.Contains("name=\"Simple1$ntxQty\"", browser.Get("SimpleForm.aspx?u=ADMIN&FID=" + formID));
            }
            finally { RemoveForm(formID); }
        }

        [Fact]
        public void FieldDesignShowsTheSeededFormsFields()
        {
            // Only reads the form FCUSTOMERS, where slot C_1_0 holds Name.
            Assert.Contains("name=\"C_1_0\" value=\"Name\"", browser.Get("FieldDesign.aspx?u=ADMIN&FID=FCUSTOMERS"));
        }

        [Fact]
        public void FieldDesignResetsAClearedSpan()
        {
            string path = "FieldDesign.aspx?u=ADMIN&FID=FCUSTOMERS";
            // Posts an empty nC_1_0 with the bC_1_0 button. The reply must still show Name in slot
            // C_1_0.
            Assert.Contains("name=\"C_1_0\" value=\"Name\"", browser.Post(path, browser.Get(path), new Dictionary<string, string> { { "nC_1_0", "" }, { "bC_1_0", "..." } }));
        }

        [Fact]
        public void FieldDesign2ShowsAFormWithAToolbar()
        {
            Assert.Contains("<div id=\"TB_NEW\"", browser.Get("FieldDesign2.aspx?u=ADMIN&FID=FCUSTOMERS"));
        }

        [Fact]
        public void AdminExportsAFormAsAScriptWithItsFields()
        {
            string formID = Generate();
            try
            {
                string path = "Admin.aspx?u=ADMIN&FID=" + formID;
                // btnExportObj is posted by name with any value, and the reply body is the script
                // itself.
                string script = browser.Post(path, browser.Get(path), new Dictionary<string, string> { { "btnExportObj", "x" } });
                Assert.Contains("INSERT INTO #tmpFORM SELECT [NOM_FORM] = N'" + formID + "'", script);
                Assert.Contains("INSERT INTO #tmpFIELD SELECT [NOM_FORM] = N'" + formID + "', [F_FieldID] = N'PartName'", script);
                // The field rows are inserted into #tmpFIELD before the script inserts into
                // [FIELD].
                Assert.True(script.IndexOf("INSERT INTO #tmpFIELD SELECT") < script.IndexOf("INSERT INTO [FIELD]"));
                // Rows from #tmpINFORMATION are inserted only where no row with the same NOM_FORM
                // exists.
                Assert.Contains("FROM #tmpINFORMATION s WHERE NOT EXISTS (SELECT 1 FROM [INFORMATION] WHERE [INFORMATION].[NOM_FORM] = s.NOM_FORM)", script);
            }
            finally { RemoveForm(formID); }
        }

        [Fact]
        public void AdminsPopupButtonsAndGridConfiguresLinksOpenTheirPages()
        {
            string admin = browser.Get("Admin.aspx?u=ADMIN&FID=FCUSTOMERS");
            Assert.Contains("function modal2(u, w, h) { window.open(u,", admin);
            // &#39; is the encoded apostrophe in the rendered onclick. AutoCreate opens through
            // modal2 at 950 by 600.
            Assert.Contains("onclick=\"modal2(&#39;AutoCreate.aspx&#39;, 950, 600);\" id=\"btnAutoCreate\"", admin);
            Assert.Contains("function popUp(u, w, h) { window.open(u,", browser.Get("GridConfigure.aspx?u=ADMIN&FID=FCUSTOMERS"));
        }

        [Fact]
        public void HtmlDesignReturnsItsHtmlToTheFieldItWasOpenedFor()
        {
            // The last ARxOpen argument, txtFTitle, names the Admin field that the HtmlDesign
            // result goes back to.
            Assert.Contains("ARxOpen(&quot;HtmlDesign.aspx?FID=FCUSTOMERS&quot;,600,400,&quot;txtFTitle&quot;", browser.Get("Admin.aspx?u=ADMIN&FID=FCUSTOMERS"));
            // HtmlDesign hands txtValue to the opener's ARxReturn and then closes its window.
            Assert.Contains("window.opener.ARxReturn(document.getElementById(&#39;txtValue&#39;).value);window.close();", browser.Get("HtmlDesign.aspx?u=ADMIN"));
        }

        [Fact]
        public void GridColumnsRenamesAColumnSeenAtRunTime()
        {
            string formID = Generate();
            try
            {
                string path = "GridColumns.aspx?u=ADMIN&FID=" + formID;
                // repFields$ctl02 addresses one repeater row by its generated index. Save must
                // report the change and the run-time grid must show the new caption.
                string html = Submit(path, browser.Get(path), new Dictionary<string, string> { { "repFields$ctl02$txtGridColCaption", "Nazwa części" }, { "btnSave", "Save" } });
                Assert.Contains("Zmiany zapisano", html);
                Assert.Contains("Nazwa części", browser.Get("SimpleForm.aspx?u=ADMIN&FID=" + formID));
            }
            finally { RemoveForm(formID); }
        }

        [Fact]
        public void GridConfigureTakesTickedFieldsOffTheGrid()
        {
            string formID = Generate();
            try
            {
                string path = "GridConfigure.aspx?u=ADMIN&FID=" + formID;
                // Ticks the checkbox in repeater row ctl03 and hides. Qty's grid index then reads
                // 0, while PartName keeps index 2.
                Submit(path, browser.Get(path), new Dictionary<string, string> { { "repFields$ctl03$chk", "on" }, { "btnGridHide", "x" } });
                Assert.Equal(0, Scalar("SELECT F_GridColIndex FROM VS_FormFields WHERE F_FormID = @f AND F_FieldID = 'Qty'", new SqlParameter("@f", formID)));
                Assert.Equal(2, Scalar("SELECT F_GridColIndex FROM VS_FormFields WHERE F_FormID = @f AND F_FieldID = 'PartName'", new SqlParameter("@f", formID)));
            }
            finally { RemoveForm(formID); }
        }

        [Fact]
        public void CopyFormMakesARunningCopyWithItsFields()
        {
            // The copy's ID is the source's ID plus _C. The finally block removes both forms.
            string formID = Generate(), copy = formID + "_C";
            try
            {
                string path = "CopyForm.aspx?u=ADMIN&FID=" + formID;
                string html = Submit(path, browser.Get(path), new Dictionary<string, string> { { "txtNewFormID", copy }, { "btnCopy", "x" } });
                Assert.Contains("Created copy '" + copy + "' based on '" + formID + "'", html);
                // The copy must carry three field rows.
                Assert.Equal(3, Scalar("SELECT COUNT(*) FROM VS_FormFields WHERE F_FormID = @f", new SqlParameter("@f", copy)));
                Assert.Contains("Nakrętka M8", browser.Get("SimpleForm.aspx?u=ADMIN&FID=" + copy));
            }
            finally { RemoveForm(formID); RemoveForm(copy); }
        }

        [Fact]
        public void GenUpdateMakesTheUpdateProcedureThatSavesTheFormsRow()
        {
            // A DTL form is generated. The part name includes the form ID, so every run inserts a
            // name of its own.
            string proposed, formID = Generate("DTL", out proposed), part = "Podkładka " + formID;
            try
            {
                string path = "GenUpdate.aspx?u=ADMIN&FID=" + formID;
                string html = browser.Get(path);
                // Values from the generated page are kept: txtProcedure holds the body to run, and
                // txtExecute the call that Admin then stores as the update SQL.
                Dictionary<string, string> generated = Fields(html);
                // Removes every CRLF followed by GO, because GO is a batch separator for client
                // tools and not T-SQL, and then runs the rest.
                html = Submit(path, html, new Dictionary<string, string> { { "txtBody", generated["txtProcedure"].Replace("\r\nGO", "") }, { "btnExecute", "x" } });
                Assert.Contains("Polecenie wykonane poprawnie", html);
                // Reloading the page now offers an ALTER for the procedure.
                Assert.Contains("ALTER PROCEDURE [dbo].[" + formID + "_Update]", browser.Get(path));

                path = "Admin.aspx?u=ADMIN&FID=" + formID;
                // The btnFTabSaveAndDelete tab is opened first, and the save is posted from the
                // page it returns.
                html = Submit(path, browser.Get(path), new Dictionary<string, string> { { "__EVENTTARGET", "btnFTabSaveAndDelete" } });
                Dictionary<string, string> save = Click("btnSaveForm");
                save["txtFSQLUpdate"] = generated["txtExecute"];
                Submit(path, html, save);

                path = "SimpleForm.aspx?u=ADMIN&FID=" + formID;
                // Add new, then save with a name and a quantity of 5. The row must reach VD_Parts
                // through the stored update SQL.
                html = Submit(path, browser.Get(path), new Dictionary<string, string> { { "Simple1$btnAddNew", "x" } });
                Submit(path, html, new Dictionary<string, string> { { "Simple1$txtPartName", part }, { "Simple1$ntxQty", "5" }, { "Simple1$btnSave", "x" } });
                Assert.Equal(5, Scalar("SELECT Qty FROM VD_Parts WHERE PartName = @p", new SqlParameter("@p", part)));
            }
            finally
            {
                // Cleanup runs in this order: the inserted row, the procedure if OBJECT_ID finds
                // it, then the form. The DROP is built through EXEC because a procedure name can't
                // be passed as a parameter.
                Scalar("DELETE FROM VD_Parts WHERE PartName = @p", new SqlParameter("@p", part));
                Scalar("IF OBJECT_ID(@n) IS NOT NULL EXEC('DROP PROCEDURE [dbo].[' + @f + '_Update]')", new SqlParameter("@n", formID + "_Update"), new SqlParameter("@f", formID));
                RemoveForm(formID);
            }
        }

        [Fact]
        public void SectionNamesAreEditedAndNameTheDesignersSections()
        {
            // The text A=...;C=... is encoded as UTF-8, then Base64, then escaped for the query
            // string. Each letter=name pair fills the box txtSec followed by that letter.
            string data = Uri.EscapeDataString(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("A=Nagłówek;C=Dane części")));
            Dictionary<string, string> boxes = Fields(browser.Get("SectionNames.aspx?u=ADMIN&Data=" + data));
            Assert.Equal("Nagłówek", boxes["txtSecA"]);
            Assert.Equal("Dane części", boxes["txtSecC"]);

            string formID = Generate();
            try
            {
                string path = "Admin.aspx?u=ADMIN&FID=" + formID;
                string html = Submit(path, browser.Get(path), new Dictionary<string, string> { { "__EVENTTARGET", "btnFTabButtons" } });
                Assert.Contains("ARxOpen(&quot;SectionNames.aspx?Data=", html);
                Dictionary<string, string> save = Click("btnSaveForm");
                // Section names are saved from Admin with a trailing semicolon. FieldDesign2 must
                // then show the name for section C.
                save["txtSectionsNames"] = "C=Dane części;";
                Submit(path, html, save);
                Assert.Contains("Dane części", browser.Get("FieldDesign2.aspx?u=ADMIN&FID=" + formID));
            }
            finally { RemoveForm(formID); }
        }

        [Fact]
        public void MaskConfigureShowsTheMaskAndOffersNoType()
        {
            // DATA carries the mask and the type, separated by a semicolon and not encoded.
            string html = browser.Get("MaskConfigure.aspx?u=ADMIN&DATA=99-999;Number");
            Assert.Equal("99-999", Fields(html)["txtMask"]);
            Assert.Equal("Number", Fields(html)["ddlMaskType"]);
            // The option with an empty value and the text &lt;...&gt; offers the choice of no
            // type.
            Assert.Contains("<option value=\"\">&lt;...&gt;</option>", html);
        }

        [Fact]
        public void ConditionConfigListsConditionsForTheOpener()
        {
            string path = "ConditionConfig.aspx?u=ADMIN&FID=FCUSTOMERS&TYPE=CW&DATA=";
            string html = Submit(path, browser.Get(path), new Dictionary<string, string> { { "txtCond", "@_UserID = 'X'" }, { "txtClause", "City = 'Sopot'" }, { "btnSave", "x" } });
            // Posted on the reply to the first save, so the first pair must still be there. hdfRet
            // ends with condition;clause; pairs in the order they were saved.
            html = Submit(path, html, new Dictionary<string, string> { { "txtCond", "@_UserID = 'Y'" }, { "txtClause", "City = 'Gdańsk'" }, { "btnSave", "x" } });
            // hdfRet is a hidden input, which Fields leaves out, so it is read with its own regex
            // and HTML-decoded.
            Assert.Equal("@_UserID = 'X';City = 'Sopot';@_UserID = 'Y';City = 'Gdańsk';", WebUtility.HtmlDecode(Regex.Match(html, "id=\"hdfRet\" name=\"hdfRet\" value=\"([^\"]*)\"").Groups[1].Value));
        }

        [Fact]
        public void ConditionConfigKeepsAnEmptyClauseInItsColumn()
        {
            // The empty clause after X stays in place as ;;, which keeps conditions and clauses in
            // their alternating positions.
            string saved = "@_UserID = 'X';;@_UserID = 'Y';City = 'Sopot';";
            // UTF-8 text, Base64-encoded and then URL-encoded. The page must return the same
            // string unchanged.
            string html = browser.Get("ConditionConfig.aspx?u=ADMIN&FID=FCUSTOMERS&TYPE=CW&DATA=" + WebUtility.UrlEncode(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(saved))));
            Assert.Equal(saved, WebUtility.HtmlDecode(Regex.Match(html, "id=\"hdfRet\" name=\"hdfRet\" value=\"([^\"]*)\"").Groups[1].Value));
        }

        [Fact]
        public void CustOrderReturnsEachFieldWithItsDirection()
        {
            string path = "Admin.aspx?u=ADMIN&FID=FCUSTOMERS";
            string html = Submit(path, browser.Get(path), new Dictionary<string, string> { { "__EVENTTARGET", "btnFTabGetData" } });
            // The order is posted to Admin first. CustOrder then reads it and writes it into the
            // opener's txtCustOrder.
            Submit(path, html, new Dictionary<string, string> { { "txtCustOrder", "[Name] ASC, [City] DESC" }, { "btnCustOrder", "x" } });
            path = "CustOrder.aspx?u=ADMIN&FID=FCUSTOMERS";
            html = Submit(path, browser.Get(path), new Dictionary<string, string> { { "btnReturn", "x" } });
            Assert.Contains("opener.document.forms[0].txtCustOrder.value = '[Name] ASC, [City] DESC';", html);
        }

        [Fact]
        public void QueryStringConfigureReturnsTheMapsToAdmin()
        {
            string path = "Admin.aspx?u=ADMIN&FID=FCUSTOMERS";
            string html = Submit(path, browser.Get(path), new Dictionary<string, string> { { "__EVENTTARGET", "btnFTabOthers" } });
            Submit(path, html, new Dictionary<string, string> { { "btnFQueryStringFieldID", "x" } });
            path = "QueryStringConfigure.aspx?u=ADMIN&FID=FCUSTOMERS&Type=QSFID";
            // Maps the current field CustomerID to the name ID. Return then writes CustomerID=ID;
            // into the opener's txtFQueryStringFieldID.
            html = Submit(path, browser.Get(path), new Dictionary<string, string> { { "ddlCurrentFields", "CustomerID" }, { "txtName", "ID" }, { "btnAddType1", "x" } });
            html = Submit(path, html, new Dictionary<string, string> { { "btnReturn", "x" } });
            Assert.Contains("opener.document.forms[0].txtFQueryStringFieldID.value = 'CustomerID=ID;'", html);
        }

        [Fact]
        public void SourceConfigBuildsACommandList()
        {
            string path = "SourceConfig.aspx?u=ADMIN&FID=FCUSTOMERS&Type=BTC&Data=";
            // The command list posts back from ddlVisionScriptCmds. MSG is added with txtText and
            // FORM with ddlBTCForms.
            string html = Submit(path, browser.Get(path), new Dictionary<string, string> { { "__EVENTTARGET", "ddlVisionScriptCmds" }, { "ddlVisionScriptCmds", "MSG" } });
            html = Submit(path, html, new Dictionary<string, string> { { "txtText", "Zapisano" }, { "btnAddVisionScriptCmd", "x" } });
            html = Submit(path, html, new Dictionary<string, string> { { "__EVENTTARGET", "ddlVisionScriptCmds" }, { "ddlVisionScriptCmds", "FORM" } });
            html = Submit(path, html, new Dictionary<string, string> { { "ddlBTCForms", "FCUSTOMERS" }, { "btnAddVisionScriptCmd", "x" } });
            // Each added command is appended to txtControlSource as a line ending in ;CRLF, in the
            // order the commands were added.
            Assert.Equal("MSG Zapisano;\r\nFORM FCUSTOMERS;\r\n", Fields(html)["txtControlSource"]);
            // A script with an if block, encoded as UTF-8 and Base64 and appended to the URL's
            // Data=. The page must show a MAIN node for it.
            string script = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("$\r\nif(1=1\r\nREFRESH;\r\n)"));
            Assert.Contains(">MAIN<", browser.Get(path + script));
        }

        [Fact]
        public void ChartConfigOpensAChartControlsDefinitionAsTheChartReadsIt()
        {
            string formID = Generate();
            try
            {
                string go = "GO\r\n"; // as a browser posts the lines of Admin's text area
                string path = "Admin.aspx?u=ADMIN&FID=" + formID;
                string html = Submit(path, browser.Get(path), Click("btnFNewControl"));
                Dictionary<string, string> save = Click("btnCSaveControl");
                save["txtFieldID"] = "Chart1";
                save["ddlControlType"] = "CHA";
                // The definition and the E:, D: and S: parts are joined with GO and CRLF.
                save["txtControlSource"] = "{\"title\":\"Stan\"}" + go + "E:SELECT 1" + go + "D:SELECT PartName, Qty FROM VD_Parts" + go + "S:SELECT 2";
                html = Submit(path, html, save);
                // ChartConfig is fetched afterwards without an FID, so it gets the source from
                // state the site keeps between this browser's requests.
                Submit(path, html, Click("btnControlSource3"));
                Dictionary<string, string> chart = Fields(browser.Get("ChartConfig.aspx?u=ADMIN"));
                // Each part lands in its own box without its E:, D: or S: prefix.
                Assert.Equal("{\"title\":\"Stan\"}", chart["txtCHADefinition"]);
                Assert.Equal("SELECT 1", chart["txtCHADataElements"]);
                Assert.Equal("SELECT PartName, Qty FROM VD_Parts", chart["txtCHADataSelect"]);
                Assert.Equal("SELECT 2", chart["txtCHASettingSelect"]);
            }
            finally { RemoveForm(formID); }
        }

        [Fact]
        public void ChartConfigReturnsTheChartJoinedAsItsDesignerSplitsIt()
        {
            // The Return button's onclick is HTML-decoded so the script text can be compared as
            // written.
            string click = WebUtility.HtmlDecode(Regex.Match(browser.Get("ChartConfig.aspx?u=ADMIN"), "onclick=\"([^\"]*)\" id=\"btnReturn\"").Groups[1].Value);
            // g must be COMMANDSEPARATORSTR as a JavaScript literal, with CR and LF written as \r
            // and \n, so the join matches the split used when the designer opens.
            Assert.Contains("var g=\"" + Bramero.Vision.Lib.AppConstans.COMMANDSEPARATORSTR.Replace("\r", "\\r").Replace("\n", "\\n") + "\"", click);
            Assert.Contains("getElementById('txtControlSource');if(o)o.value=d('txtCHADefinition')+g+'E:'+d('txtCHADataElements')+g+'D:'+d('txtCHADataSelect')+g+'S:'+d('txtCHASettingSelect');", click);
        }

        [Fact]
        public void DocumentationWritesAFieldsDescriptionAndReadsItBackFromTheColumn()
        {
            string formID = Generate();
            try
            {
                string path = "Documentation.aspx?u=ADMIN&FID=" + formID;
                // As on the login page, three loads of the page must raise the open-connection
                // count by fewer than three.
                int open = TestDb.OpenConnections();
                for (int i = 0; i < 3; i++) browser.Get(path);
                Assert.True(TestDb.OpenConnections() < open + 3, "the table list leaves its connection open");
                // Selects the first tree node through its postback argument sel|0_0, then picks
                // VD_Parts.
                string html = browser.Post(path, browser.Get(path), new Dictionary<string, string> { { "__EVENTTARGET", "tvObjects" }, { "__EVENTARGUMENT", "sel|0_0" } });
                html = Submit(path, html, new Dictionary<string, string> { { "__EVENTTARGET", "ddlSrcTableName" }, { "ddlSrcTableName", "VD_Parts" } });
                // The second pass writes a description to a column that already has one, and the
                // reply must show the new text.
                foreach (string desc in new[] { "Ilość sztuk", "Ilość w magazynie" })
                {
                    html = Submit(path, html, new Dictionary<string, string> { { "ddlSrcFieldName", "Qty" }, { "txtFieldDesc", desc }, { "btnSaveControl", "x" } });
                    html = Submit(path, html, new Dictionary<string, string> { { "btnUpdateDescInDB", "x" } });
                    Assert.Contains("Opis w bazie zaktualizowany.", html);
                    Assert.Equal(desc, Fields(html)["txtDescFromDB"]);
                }
                // Reads MS_Description for VD_Parts.Qty from the catalog views. It must hold the
                // last value written.
                Assert.Equal("Ilość w magazynie", Scalar("SELECT CAST(ex.value AS nvarchar(max)) FROM sys.columns c JOIN sys.extended_properties ex ON ex.major_id = c.object_id AND ex.minor_id = c.column_id AND ex.name = 'MS_Description' WHERE c.object_id = OBJECT_ID('VD_Parts') AND c.name = 'Qty'"));
            }
            finally
            {
                // Removes the description from Qty, so a later run starts without one.
                Scalar("IF EXISTS (SELECT * FROM sys.extended_properties WHERE major_id = OBJECT_ID('VD_Parts') AND name = 'MS_Description') EXEC sp_dropextendedproperty @name = N'MS_Description', @level0type = N'SCHEMA', @level0name = N'dbo', @level1type = N'TABLE', @level1name = N'VD_Parts', @level2type = N'COLUMN', @level2name = N'Qty'");
                RemoveForm(formID);
            }
        }

        [Fact]
        public void GetFormFindsFormsByTheFilter()
        {
            // With the filter set to FCUSTOMERS, the list shows that form and leaves out FORDERS.
            string html = Submit("GetForm.aspx?u=ADMIN", browser.Get("GetForm.aspx?u=ADMIN"), new Dictionary<string, string> { { "txtFiltr", "FCUSTOMERS" }, { "btnFiltr", "x" } });
            Assert.Contains("FCUSTOMERS - Klienci", html);
            Assert.DoesNotContain("FORDERS", html);
        }

        [Fact]
        public void GetFormReturnsTheChosenFormToItsOpener()
        {
            string path = "GetForm.aspx?u=ADMIN";
            string html = Submit(path, browser.Get(path), new Dictionary<string, string> { { "txtFiltr", "FCUSTOMERS" }, { "btnFiltr", "x" } });
            // The node's postback argument, sel| followed by its path digits, is taken from the
            // rendered link of the FCUSTOMERS entry.
            string node = Regex.Match(html, "(sel\\|[0-9_]+)&#39;\\)\">FCUSTOMERS - ").Groups[1].Value;
            html = Submit(path, html, new Dictionary<string, string> { { "__EVENTTARGET", "tvForms" }, { "__EVENTARGUMENT", node } });
            // Choosing the node returns the form ID to the opener's ARxReturn and closes the
            // window.
            Assert.Contains("window.opener.ARxReturn(&quot;FCUSTOMERS&quot;);window.close();", html);
        }

        [Fact]
        public void GetIconShowsTheIconsOfTheChosenFolderToPick()
        {
            // The default folder's icons are rendered with a save(...) onclick that passes their
            // own path.
            Assert.Contains("onclick=\"save('/Images/16x16/Folder.png', this);\" src=\"/Images/16x16/Folder.png\"", browser.Get("GetIcon.aspx?u=ADMIN"));
        }

        [Fact]
        public void LightListConfigureSavesAListAndTestsIt()
        {
            string path = "LightListConfigure.aspx?u=ADMIN";
            try
            {
                // Adds a list, then saves it with a DocType, caption and SQL. The caption must be
                // stored in SYDocListSQL.
                string html = Submit(path, browser.Get(path), new Dictionary<string, string> { { "btnAddList", "x" } });
                html = Submit(path, html, new Dictionary<string, string> { { "txtDocType", "VDPARTS" }, { "txtCaption", "Części" }, { "txtDocSQL", "SELECT PartName, Qty FROM VD_Parts" }, { "btnSaveListSQL", "x" } });
                Assert.Contains("Zapisano dane.", html);
                Assert.Equal("Części", Scalar("SELECT Caption FROM SYDocListSQL WHERE DocType = 'VDPARTS'"));
                // Testing the list leaves its result for UserReportResult, which this same browser
                // then fetches.
                Submit(path, html, new Dictionary<string, string> { { "btnTestList", "x" } });
                Assert.Contains("<td>Nakrętka M8</td>", browser.Get("UserReportResult.aspx?u=ADMIN"));
            }
            finally { Scalar("DELETE FROM SYDocListSQL WHERE DocType = 'VDPARTS'"); }
        }

        [Fact]
        public void HeaderConfigureSavesTheHeaderSettings()
        {
            // The ADMIN session is opened through TabH, so HeaderConfigure is then requested
            // without u.
            browser.Get("TabH.aspx?u=ADMIN");
            // Field names carry the ctl00$ContentPlaceHolder1$ prefix of the content area.
            const string title = "ctl00$ContentPlaceHolder1$txtHtmlTitle", bg = "ctl00$ContentPlaceHolder1$txtHtmlHeaderBg";
            try
            {
                // The background button fills txtHtmlHeaderBg with a div whose background image
                // lies under /Images/Header/.
                string html = Submit("HeaderConfigure.aspx", browser.Get("HeaderConfigure.aspx"), new Dictionary<string, string> { { "ctl00$ContentPlaceHolder1$btnHtmlHeaderBg", "x" } });
                Assert.StartsWith("<div style=\"height:95px; background:url(/Images/Header/", Fields(html)[bg]);
                html = Submit("HeaderConfigure.aspx", html, new Dictionary<string, string> { { title, "<h1>Magazyn VD</h1>" }, { "ctl00$ContentPlaceHolder1$btnSave", "x" } });
                Assert.Equal("<h1>Magazyn VD</h1>", Fields(html)[title]);
                // The title is stored in SYSettings under HEADER_TEXTMAINMAIN. The finally block
                // deletes that key and the two background keys.
                Assert.Equal("<h1>Magazyn VD</h1>", Scalar("SELECT SettingValue FROM SYSettings WHERE SettingKey = 'HEADER_TEXTMAINMAIN'"));
            }
            finally { Scalar("DELETE FROM SYSettings WHERE SettingKey IN ('HEADER_TEXTMAINMAIN', 'HEADER_MENU_BGMAINMAIN', 'HEADER_BGMAINMAIN')"); }
        }

        [Fact]
        public void HeaderConfiguresTitleShowsInTheHeader()
        {
            browser.Get("TabH.aspx?u=ADMIN");
            try
            {
                Submit("HeaderConfigure.aspx", browser.Get("HeaderConfigure.aspx"), new Dictionary<string, string> { { "ctl00$ContentPlaceHolder1$txtHtmlTitle", "<h1>Magazyn VD</h1>" }, { "ctl00$ContentPlaceHolder1$btnSave", "x" } });
                // Only whitespace may separate the title from the user info span in the header.
                Assert.Matches("<h1>Magazyn VD</h1>\\s*<span id=\"ctl00_ARxHeader_lblUserInfo\"", browser.Get("TabH.aspx?u=ADMIN"));
            }
            finally { Scalar("DELETE FROM SYSettings WHERE SettingKey IN ('HEADER_TEXTMAINMAIN', 'HEADER_MENU_BGMAINMAIN', 'HEADER_BGMAINMAIN')"); }
        }

        [Fact]
        public void ManagerShowsTheSettingsAndTestsTheConnection()
        {
            string html = browser.Get("Manager.aspx?u=ADMIN");
            // The connection string must point at the test database port and the Vision catalogue.
            Assert.StartsWith("Data Source=127.0.0.1," + TestDb.Port + ";Initial Catalog=Vision", Fields(html)["txtConnectionString"]);
            Assert.Equal("PL", Fields(html)["ddlAdminLang"]);
            Assert.Contains("Połacznie z bazą OK", Submit("Manager.aspx?u=ADMIN", html, new Dictionary<string, string> { { "btnTestConnection", "x" } }));
        }

        [Fact]
        public void ManagerSaveKeepsTheConnectionStringAndTheSiteRuns()
        {
            // The test site's own web.config: the saved keys stay (a changed web.config would restart the site).
            Submit("Manager.aspx?u=ADMIN", browser.Get("Manager.aspx?u=ADMIN"), new Dictionary<string, string> { { "txtRPTPath", "/raporty" }, { "btnSave", "x" } });
            // web.config is read from disk after the save. It must hold the new report path and
            // still the same connection string.
            string config = System.IO.File.ReadAllText(System.IO.Path.Combine(VisionSite.WebRoot, "web.config"));
            Assert.Contains("<add key=\"VISION_RPTPath\" value=\"/raporty\" />", config);
            Assert.Contains("<add name=\"ConnectionString\" connectionString=\"Data Source=127.0.0.1," + TestDb.Port + ";", config);
            // A new Browser, and so a new session, must still see the connection string, which
            // shows that the site still runs.
            Assert.StartsWith("Data Source=127.0.0.1," + TestDb.Port + ";Initial Catalog=Vision", Fields(new Browser().Get("Manager.aspx?u=ADMIN"))["txtConnectionString"]);
        }

        [Fact]
        public void ImagesUploadsAnImageToPick()
        {
            // HttpClient is used because the upload needs multipart/form-data. The cookie
            // container keeps the session from the GET to the POST.
            using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler { CookieContainer = new CookieContainer() }))
            try
            {
                // Added to the default headers, so both the GET and the POST carry it.
                client.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0");
                string url = VisionSite.Url + "Images.aspx?u=ADMIN";
                string html = client.GetStringAsync(url).Result;
                System.Net.Http.MultipartFormDataContent form = new System.Net.Http.MultipartFormDataContent();
                // Unlike Fields, this copies the hidden inputs. It matches them only with
                // attributes in the order type, name, id, value.
                foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                    form.Add(new System.Net.Http.StringContent(WebUtility.HtmlDecode(m.Groups[2].Value)), m.Groups[1].Value);
                form.Add(new System.Net.Http.StringContent("Śruba"), "txtAlt");
                form.Add(new System.Net.Http.StringContent("Zdjęcie śruby VD"), "txtDescription");
                form.Add(new System.Net.Http.StringContent("x"), "btnSaveImage");
                // Six ASCII bytes, so the stored FileSize must be 6.
                System.Net.Http.ByteArrayContent file = new System.Net.Http.ByteArrayContent(System.Text.Encoding.ASCII.GetBytes("GIF89a"));
                file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("image/gif");
                form.Add(file, "myFile", "vd-sruba.gif");
                html = client.PostAsync(url, form).Result.Content.ReadAsStringAsync().Result;
                Assert.Contains("Zdjęcie śruby VD", html);
                Assert.Equal(6, Scalar("SELECT FileSize FROM SYFiles WHERE TableName = 'CustomImg' AND FileName = 'vd-sruba.gif'"));
            }
            finally { Scalar("DELETE FROM SYFiles WHERE TableName = 'CustomImg' AND FileName = 'vd-sruba.gif'"); }
        }
    }
}
