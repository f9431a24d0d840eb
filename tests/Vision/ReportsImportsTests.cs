/*
 * Drives the report, user-report, import and Excel/XML map pages of the Vision site end to end and
 * checks the outcome both in the returned HTML and in the database tables behind them. Each test
 * first deletes and reseeds its own rows under an id prefix such as T18 or T33, so it can be
 * rerun. It then walks the pages' forms in the order the pages require, through a Browser or, for
 * uploads, through PostFile. Inputs and PostFile scrape form fields from the returned HTML, and
 * MapReport and SheetImport seed data straight into the tables.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using static Enterprise.Tests.TestDb;

namespace Enterprise.Tests.Vision
{
    // Reports (ReportConfigure, SimpleReport), user reports, imports and the Excel/XML maps, through the pages.
    [Collection("Vision")]
    public class ReportsImportsTests
    {
        // The text boxes of a page with their values, to post a whole form back.
        static Dictionary<string, string> Inputs(string html)
        {
            // Later matches overwrite earlier ones, so a duplicated field name keeps its last
            // value.
            Dictionary<string, string> f = new Dictionary<string, string>();
            // The pattern matches only text inputs written with type, value and name in that
            // order, and reads name from group 2 and value from group 1; other inputs are skipped.
            foreach (Match m in Regex.Matches(html, "<input type=\"text\" value=\"([^\"]*)\" name=\"([^\"]*)\""))
                f[m.Groups[2].Value] = WebUtility.HtmlDecode(m.Groups[1].Value);
            return f;
        }

        // Posts the page's form as multipart with a file in the given field, as a browser uploads it.
        static string PostFile(string path, string html, string button, string field, string fileName, byte[] data)
        {
            MultipartFormDataContent form = new MultipartFormDataContent();
            // Only hidden inputs written as name, id and value in that order are copied. This
            // carries ASP.NET state fields such as view state, which the page needs to accept the
            // postback.
            foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form.Add(new StringContent(WebUtility.HtmlDecode(m.Groups[2].Value)), m.Groups[1].Value);
            // A posted field named after the button is what makes the page run that button's
            // handler; its value does not matter.
            form.Add(new StringContent("x"), button);
            ByteArrayContent file = new ByteArrayContent(data);
            file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
            form.Add(file, field, fileName);
            // A fresh HttpClient is used, so only the scraped hidden fields, the button and the
            // file are sent, with nothing from a Browser instance.
            using (HttpClient c = new HttpClient())
                return c.PostAsync(VisionSite.Url + path, form).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Read once when the class loads and shared by the import tests. Its Cities sheet has a
        /// header row, so rows 2 and 3 hold the two data rows, 'T18 Alpha' and 'T18 Beta'.
        /// </summary>
        static readonly byte[] Xlsx = File.ReadAllBytes(Path.Combine(TestDb.Root, "tests", "Vision", "data", "t18import.xlsx"));

        [Fact]
        public void ReportGroupReportAndParameterShowInSimpleReport()
        {
            // Clears the fields, selects and stored file of earlier runs, so the inserts and
            // equality checks below start from nothing.
            Sql("DELETE FROM SYReportFields WHERE ReportID = 'T18R'; DELETE FROM SYReportSelects WHERE ReportID = 'T18R'; DELETE FROM SYFiles WHERE FileID2 = 't18-rpt'");
            // The stored report file is XML text with two parameters, Year and Month. Their
            // prompts become the captions checked after default fields are created.
            Sql("INSERT INTO SYFiles (FileID2, FileName, FileSize, img) VALUES ('t18-rpt', 'T18Sales.rpt', 0, @p0)",
                Encoding.UTF8.GetBytes("<report name=\"T18Sales\"><parameter name=\"Year\" prompt=\"Sales year\" /><parameter name=\"Month\" prompt=\"Sales month\"><default /></parameter></report>"));
            Browser b = new Browser();
            string page = "ReportConfigure.aspx?u=ADMIN";
            string html = b.Get(page);
            html = b.Post(page, html, new Dictionary<string, string> { { "txtReportGroupID", "T18G" }, { "txtReportGroupName", "Group 18" }, { "chkVisible", "on" }, { "btnSaveReportGroup", "x" } });
            html = b.Post(page, html, new Dictionary<string, string> { { "btnReports", "x" } });
            // FileInDB with file 't18-rpt' points the report at the row seeded above, not at a
            // file on disk.
            html = b.Post(page, html, new Dictionary<string, string> { { "txtRReportID", "T18R" }, { "txtRReportName", "T18Sales" }, { "txtRReportCaption", "Sales 18" },
                { "ddlChooseRGroups", "T18G" }, { "chkFileInDB", "on" }, { "file", "t18-rpt" }, { "chkRVisible", "on" }, { "btnSaveReport", "x" } });
            // Default fields come from the parameters in the stored report file. Each prompt
            // becomes the caption of the field with the same name.
            html = b.Post(page, html, new Dictionary<string, string> { { "btnCreateDefaultFields", "x" } });
            Assert.Equal("Sales year", Sql("SELECT Caption FROM SYReportFields WHERE ReportID = 'T18R' AND FieldID = 'Year'"));
            Assert.Equal("Sales month", Sql("SELECT Caption FROM SYReportFields WHERE ReportID = 'T18R' AND FieldID = 'Month'"));
            html = b.Post(page, html, new Dictionary<string, string> { { "btnReportSelects", "x" } });
            Assert.Contains("name=\"txtSQLStmt\"", html);
            // The select uses @Year, which SimpleReport fills from the Year query value given
            // below.
            html = b.Post(page, html, new Dictionary<string, string> { { "ddlReports", "T18R" }, { "txtTableName", "Sales" }, { "txtSQLStmt", "SELECT Name FROM Customers WHERE @Year > 0" }, { "btnSaveReportSelect", "x" } });
            Assert.Equal("SELECT Name FROM Customers WHERE @Year > 0", Sql("SELECT SQLStmt FROM SYReportSelects WHERE ReportID = 'T18R' AND TableName = 'Sales'"));

            // R is the Base64 of "R;" plus the report id. The page shows the caption, the
            // parameter as "prompt: value" and the rows of the select.
            string shown = b.Get("SimpleReport.aspx?u=ADMIN&R=" + Convert.ToBase64String(Encoding.UTF8.GetBytes("R;T18R")) + "&Year=2026");
            Assert.Contains("Sales 18", shown);
            Assert.Contains("Sales year: 2026", shown);
            Assert.Contains("<td>Nowak i Syn</td>", shown);
            // Opening the group, with "G;T18G" in R, must list a link to the report whose R holds
            // "R;T18R" and which carries no parameters.
            Assert.Contains("href=\"SimpleReport.aspx?u=ADMIN&amp;R=" + Convert.ToBase64String(Encoding.UTF8.GetBytes("R;T18R")) + "\"",
                b.Get("SimpleReport.aspx?u=ADMIN&R=" + Convert.ToBase64String(Encoding.UTF8.GetBytes("G;T18G"))));
        }

        [Fact]
        public void ReportGroupOffersOnlyItsOwnReportsAsDefault()
        {
            Sql("DELETE FROM SYReports WHERE ReportID IN ('T18D1', 'T18D2'); DELETE FROM SYReportGroup WHERE ReportGroupId = 'T18D'");
            // T18D2 has no group, so it must not be offered as the default of T18D even though it
            // exists.
            Sql("INSERT INTO SYReportGroup (ReportGroupId, ReportGroupName) VALUES ('T18D', 'Defaults'); " +
                "INSERT INTO SYReports (ReportID, ReportGroupID, ReportName) VALUES ('T18D1', 'T18D', 'In group'), ('T18D2', NULL, 'No group')");
            Browser b = new Browser();
            string page = "ReportConfigure.aspx?u=ADMIN";
            string html = b.Get(page);
            // Reads the tree node index from the group's link, whose script argument is "sel|"
            // plus the index, HTML-encoded, before the "T18D - " text.
            string node = Regex.Match(html, "sel\\|(\\d+)&#39;\\)\"[^>]*>T18D - ").Groups[1].Value;
            // Posting with the tree as event target and "sel|index" as argument does what a click
            // on that node does.
            html = b.Post(page, html, new Dictionary<string, string> { { "__EVENTTARGET", "trvReports" }, { "__EVENTARGUMENT", "sel|" + node } });
            // Singleline lets .*? run across lines, and the lazy match stops at the first closing
            // select tag, so only this list is checked.
            string list = Regex.Match(html, "<select name=\"ddlDefaultReport\".*?</select>", RegexOptions.Singleline).Value;
            Assert.Contains("value=\"T18D1\"", list);
            Assert.DoesNotContain("value=\"T18D2\"", list);
        }

        [Fact]
        public void UserReportFromOfferedFieldsShowsItsResult()
        {
            Sql("DELETE FROM VS_Reports WHERE ReportID = 'T18U'");
            Browser b = new Browser();
            // Prefix that ASP.NET puts before the names of controls inside the master page's
            // content placeholder.
            string c = "ctl00$ContentPlaceHolder1$";
            string page = "UserReporttables.aspx?u=ADMIN";
            string html = b.Get(page);
            // Setting the event target to the table list reproduces its automatic postback, which
            // fills in the field checkboxes for Customers.
            html = b.Post(page, html, new Dictionary<string, string> { { "__EVENTTARGET", c + "ddlTables" }, { c + "ddlTables", "Customers" } });
            html = b.Post(page, html, new Dictionary<string, string> { { c + "ddlTables", "Customers" }, { c + "chkboxFields$1", "Name" }, { c + "chkboxFields$2", "City" }, { c + "btnAddFields", "x" } });

            page = "UserReports.aspx?u=ADMIN";
            html = b.Get(page);
            // The insert buttons append text to the query boxes. A field goes to the select box as
            // "Customers.City, " with a trailing comma and space, as the assertion shows.
            html = b.Post(page, html, new Dictionary<string, string> { { c + "ddlTables", "Customers" }, { c + "ddlFields", "City" }, { c + "btnInsertFieldToSelect", "x" } });
            html = b.Post(page, html, new Dictionary<string, string> { { c + "ddlTables", "Customers" }, { c + "ddlFields", "City" }, { c + "btnInsertTableToFrom", "x" } });
            Assert.Contains("value=\"Customers.City, \"", html);
            // The select text is replaced outright, so the trailing comma from the insert step is
            // not saved.
            html = b.Post(page, html, new Dictionary<string, string> { { c + "txtSQLSelect", "Customers.Name, Customers.City" }, { c + "txtReportID", "T18U" }, { c + "txtReportName", "Cities18" }, { c + "btnSaveReport", "x" } });
            html = b.Post(page, html, new Dictionary<string, string> { { c + "btnRunSQL", "x" } });
            Assert.Contains("UserReportResult.aspx", html);

            string result = b.Get("UserReportResult.aspx?u=ADMIN");
            Assert.Contains("<h3>Cities18</h3>", result);
            Assert.Contains("<td>Warszawa</td>", result);
            // A second request for the result page no longer lists the row, so the result is shown
            // only once.
            Assert.DoesNotContain("<td>Warszawa</td>", b.Get("UserReportResult.aspx?u=ADMIN"));
        }

        [Fact]
        public void UserReportListParameterOffersTheRowsOfItsQuery()
        {
            Sql("DELETE FROM VS_Reports WHERE ReportID = 'T33P'");
            Browser b = new Browser();
            string c = "ctl00$ContentPlaceHolder1$";
            string page = "UserReports.aspx?u=ADMIN";
            // The WHERE text holds a {DDL;...} marker whose query has two columns. After saving,
            // the page offers one option per row, with the first column as value and the second as
            // text.
            string html = b.Post(page, b.Get(page), new Dictionary<string, string> { { c + "txtSQLSelect", "Customers.Name" }, { c + "txtSQLFrom", "Customers" },
                { c + "txtSQLWhere", "Customers.City = '{DDL;city;'Warszawa';SELECT City, Name FROM Customers}'" }, { c + "txtReportID", "T33P" }, { c + "txtReportName", "List33" }, { c + "btnSaveReport", "x" } });
            Assert.Contains("value=\"Warszawa\">Kowalski Sp. z o.o.</option>", html);
        }

        [Fact]
        public void ImportCreatedFromXlsxAndAdjustedPutsTheFileRowsInTheTable()
        {
            Sql("DELETE FROM VS_ImportItems WHERE ImportID = 'T18IMP'; DELETE FROM VS_Imports WHERE ImportID = 'T18IMP'; DELETE FROM SYFiles WHERE FileID2 = 't18-xlsx'");
            // The target table is created on first use and emptied each time, so the row counts
            // below include only this run.
            Sql("IF OBJECT_ID('TMPt18import') IS NULL CREATE TABLE TMPt18import (Param1 nvarchar(100), Param2 nvarchar(100)); DELETE FROM TMPt18import");
            Sql("INSERT INTO SYFiles (FileID2, FileName, FileSize, img) VALUES ('t18-xlsx', 't18import.xlsx', @p0, @p1)", Xlsx.Length, Xlsx);
            Browser b = new Browser();
            string page = "ImportCreator.aspx?u=ADMIN";
            string html = b.Get(page);
            // Picks the stored workbook by its file id, just as the report file is picked.
            html = b.Post(page, html, new Dictionary<string, string> { { "file", "t18-xlsx" }, { "btnUpload", "x" } });
            html = b.Post(page, html, new Dictionary<string, string> { { "chkCities", "on" }, { "btnNext", "x" } });
            // After the sheet is chosen, the page proposes an INSERT into a table named after the
            // file with columns Param1 and Param2.
            Assert.Contains("INSERT INTO TMPt18import (Param1, Param2)", html);
            // Start row 2 skips the header row of the sheet.
            html = b.Post(page, html, new Dictionary<string, string> { { "ddlSheets", "Cities" }, { "txtImportItemID", "CITIES" }, { "txtImportItemName", "Cities" }, { "txtImportItemDesc", "" },
                { "txtStartRow", "2" }, { "txtSQL", "INSERT INTO TMPt18import (Param1, Param2) VALUES (@Param1, @Param2)" }, { "btnSaveImp", "x" } });
            html = b.Post(page, html, new Dictionary<string, string> { { "btnNextToStep3", "x" } });
            html = b.Post(page, html, new Dictionary<string, string> { { "txtImportID", "T18IMP" }, { "txtImportName", "Import 18" }, { "txtImportDesc", "" }, { "txtImportUserDesc", "Cities" }, { "btnConfirmImport", "x" } });

            page = "ImportConfigure.aspx?u=ADMIN&IMP=T18IMP";
            html = b.Get(page);
            // Reads the tree node index of import T18IMP from the encoded script in its node link.
            string node = Regex.Match(html, "trvImports&#39;,&#39;(\\d+)&#39;,&#39;T18IMP&#39;").Groups[1].Value;
            // Appending "_0" to the index selects the node under the import, which loads its item
            // into the text boxes.
            html = b.Post(page, html, new Dictionary<string, string> { { "__EVENTTARGET", "trvImports" }, { "__EVENTARGUMENT", "sel|" + node + "_0" } });
            // The whole set of text boxes is posted back, so values not overridden below stay as
            // the page shows them.
            Dictionary<string, string> item = Inputs(html);
            item["ddlImports"] = "T18IMP";
            item["ddlFileType"] = "XLS";
            item["ddlErrEvent"] = "1";
            // UPPER on Param2 shows that the adjusted query ran rather than the one the creator
            // saved.
            item["txtSQLQuery"] = "INSERT INTO TMPt18import (Param1, Param2) VALUES (@Param1, UPPER(@Param2))";
            item["btnSaveImportItem"] = "x";
            html = b.Post(page, html, item);

            page = "SimpleImport.aspx?u=ADMIN&IMP=T18IMP";
            // The file goes in the page's "fi" field, and btnImport starts the import.
            html = PostFile(page, b.Get(page), "btnImport", "fi", "t18import.xlsx", Xlsx);
            // The message must report 2 records, one for each data row from row 2 to row 3.
            Assert.Contains("Zaimportowano 2 rekordów", html);
            Assert.Equal("GDANSK", Sql("SELECT Param2 FROM TMPt18import WHERE Param1 = 'T18 Alpha'"));
            Assert.Equal(2, Sql("SELECT COUNT(*) FROM TMPt18import"));
        }

        // A report with one select, for the map pages.
        static void MapReport(string report, string table)
        {
            // Maps and selects are deleted before the report they belong to, and @p0 is reused for
            // all three statements.
            Sql("DELETE FROM SYExMaps WHERE ReportID = @p0; DELETE FROM SYReportSelects WHERE ReportID = @p0; DELETE FROM SYReports WHERE ReportID = @p0", report);
            // The single select returns Name and City, so each map page shows two rows, one for
            // each column.
            Sql("INSERT INTO SYReports (ReportID, ReportName) VALUES (@p0, @p0); INSERT INTO SYReportSelects (ReportID, TableName, SQLStmt) VALUES (@p0, @p1, 'SELECT Name, City FROM Customers')", report, table);
        }

        [Fact]
        public void ExcelMapPutsAReportColumnInACell()
        {
            MapReport("T18E", "Ex");
            Browser b = new Browser();
            string page = "ExMapsConfigure2.aspx?u=ADMIN&rep=T18E&tab=Ex";
            string html = b.Get(page);
            // The repeater row ctl02 is the City column. Column C and row 3 are saved as text.
            html = b.Post(page, html, new Dictionary<string, string> { { "repExMaps$ctl02$txtExColumn", "C" }, { "repExMaps$ctl02$txtExRow", "3" }, { "btnSaveExMaps", "x" } });
            Assert.Contains("Zapisano dane.", html);
            // ExColumn and ExRow are concatenated, so "C" and "3" give "C3".
            Assert.Equal("C3", Sql("SELECT ExColumn + ExRow FROM SYExMaps WHERE ReportID = 'T18E' AND FieldName = 'City' AND Type = 'FIELD'"));
        }

        [Fact]
        public void ExcelMapOptionsSavedForANewRowBelongToItsReportColumn()
        {
            MapReport("T33E", "Ex");
            Browser b = new Browser();
            string page = "ExMapsConfigure2.aspx?u=ADMIN&rep=T33E&tab=Ex";
            string html = b.Get(page);
            // The row has no map yet, so its hidden MapID field's client id is sent instead to say
            // which row the options belong to.
            string client = Regex.Match(html, "id=\"(repExMaps_ctl02_hfMapID[^\"]*)\"").Groups[1].Value;
            StringBuilder data = new StringBuilder("<xml><Controls MapID=\"\" ClientMapID=\"" + client + "\">");
            // The callback XML carries every option element, with the flags set to false and the
            // other options left empty, so only NumberFormat holds a value.
            foreach (string n in "BLeft BRight BTop BBottom Bold Italic Underline WrapText Autofit".Split(' '))
                data.Append("<" + n + ">false</" + n + ">");
            foreach (string n in ("BLeftWeight BLeftLineStyle BRightWeight BRightLineStyle BTopWeight BTopLineStyle BBottomWeight BBottomLineStyle ForeColor ForeColorAlt Font FontSize " +
                "BGColor BGColorAlt HorizontalAlignment VerticalAlignment Option ColumnWidth Orientation RowHeight BTopColor BRightColor BBottomColor BLeftColor").Split(' '))
                data.Append("<" + n + "></" + n + ">");
            data.Append("<NumberFormat>0.00 $</NumberFormat></Controls></xml>");
            // ASP.NET client callbacks post __CALLBACKID and __CALLBACKPARAM. The parameter here
            // is the "save$" command followed by the XML.
            b.Post(page, html, new Dictionary<string, string> { { "__CALLBACKID", "__Page" }, { "__CALLBACKPARAM", "save$" + data } });
            // The format must be stored on the City FIELD map of this report and table, even
            // though MapID was empty.
            Assert.Equal("0.00 $", Sql("SELECT NumberFormat FROM SYExMaps WHERE ReportID = 'T33E' AND TableName = 'Ex' AND FieldName = 'City' AND Type = 'FIELD'"));
        }

        [Fact]
        public void SaveReportCommandFillsTheReportsExcelTemplateWithItsMapsInTheirFormat()
        {
            MapReport("T18S", "Ex");
            XSSFWorkbook tpl = new XSSFWorkbook();
            // A template with one sheet, named after the select's table, and text in A1, which
            // must still be there after the report is saved.
            tpl.CreateSheet("Ex").CreateRow(0).CreateCell(0).SetCellValue("Klienci");
            MemoryStream ms = new MemoryStream();
            tpl.Write(ms);
            Sql("DELETE FROM SYFiles WHERE FileID2 = 't25-tpl'; INSERT INTO SYFiles (FileID2, FileName, FileSize, img) VALUES ('t25-tpl', 't25.xlsx', 0, @p0)", ms.ToArray());
            // The report now renders to XLS from the stored template, and its select is filtered
            // by @City. Name is mapped to B2 in bold, and a footer with a COUNTA formula goes in
            // column B with no row given.
            Sql("UPDATE SYReports SET OutputType = 'XLS', FileInDB = 1, RptFileID2 = 't25-tpl' WHERE ReportID = 'T18S'; UPDATE SYReportSelects SET SQLStmt = 'SELECT Name FROM Customers WHERE City = @City', Sheet = 1 WHERE ReportID = 'T18S'; " +
                "INSERT INTO SYExMaps (MapID, ReportID, TableName, FieldName, Type, ExColumn, ExRow, Bold) VALUES ('T18S1', 'T18S', 'Ex', 'Name', 'FIELD', 'B', '2', 1); " +
                "INSERT INTO SYExMaps (MapID, ReportID, TableName, FieldName, Type, ExColumn, ExRow, Formula) VALUES ('T18S2', 'T18S', 'Ex', 'Count', 'FOOTER', 'B', '', '=COUNTA(B2:B2)')");
            string file = Path.Combine(VisionSite.WebRoot, "t18s.xlsx");
            // The file is deleted first, so opening it below proves that this request wrote it.
            File.Delete(file);
            // The QSC command is Base64 of the command text, whose parts are separated by ¶: the
            // report id, then the output file name, then "/".
            string qsc = Convert.ToBase64String(Encoding.UTF8.GetBytes("SAVEREPORT T18S¶t18s.xlsx¶/;"));
            // City is passed percent-encoded as UTF-8 and fills the select's @City.
            new Browser().Get("SimpleForm.aspx?FID=FCUSTOMERS&u=ADMIN&City=Krak%C3%B3w&QSC=" + Uri.EscapeDataString(qsc));
            using (FileStream fs = File.OpenRead(file))
            {
                ISheet sheet = new XSSFWorkbook(fs).GetSheetAt(0);
                // The report fills the template's own sheet and adds none.
                Assert.Equal(1, sheet.Workbook.NumberOfSheets);
                Assert.Equal("Klienci", sheet.GetRow(0).GetCell(0).StringCellValue);
                ICell cell = sheet.GetRow(1).GetCell(1);
                Assert.Equal("Nowak i Syn", cell.StringCellValue);
                // The bold flag of the map must reach the cell's font.
                Assert.True(sheet.Workbook.GetFontAt(cell.CellStyle.FontIndex).IsBold);
                // The footer lands in row index 2, below the one data row at B2. NPOI returns the
                // formula without its leading '='.
                Assert.Equal("COUNTA(B2:B2)", sheet.GetRow(2).GetCell(1).CellFormula);
            }
        }

        [Fact]
        public void XmlMapFixesTheRowOfAReportColumn()
        {
            MapReport("T18X", "Xml");
            Browser b = new Browser();
            string page = "XmlMapsConfigure.aspx?u=ADMIN&REP=T18X&TAB=Xml";
            string html = b.Get(page);
            // Only the Name row, ctl01, is checked. The City row is posted unchecked and must save
            // false.
            html = b.Post(page, html, new Dictionary<string, string> { { "repXmlMaps$ctl01$chkIsFixedRow", "on" }, { "btnSaveXmlMaps", "x" } });
            Assert.Contains("Zapisano dane.", html);
            Assert.Equal(true, Sql("SELECT IsFixedRow FROM SYExMaps WHERE ReportID = 'T18X' AND FieldName = 'Name'"));
            Assert.Equal(false, Sql("SELECT IsFixedRow FROM SYExMaps WHERE ReportID = 'T18X' AND FieldName = 'City'"));
        }

        // An import of the test workbook's sheet with the given row query and error mode.
        static void SheetImport(string import, string query, int errEvent)
        {
            // Creates the target table if missing and empties it, so each test counts only its own
            // rows.
            Sql("IF OBJECT_ID('TMPt18import') IS NULL CREATE TABLE TMPt18import (Param1 nvarchar(100), Param2 nvarchar(100)); DELETE FROM TMPt18import");
            Sql("DELETE FROM VS_ImportItems WHERE ImportID = @p0; DELETE FROM VS_Imports WHERE ImportID = @p0", import);
            // One item reads sheet Cities from row 2 with order 10 and the given query and
            // ErrEvent. CommitQuery and PreQuery are empty strings.
            Sql("INSERT INTO VS_Imports (ImportID, Name, UserID, IsPublic, NoUsed) VALUES (@p0, @p0, 'ADMIN', 1, 0); " +
                "INSERT INTO VS_ImportItems (ImportItemID, ImportID, Name, Query, FileType, CommitQuery, Separator, StartRow, [Order], SheetName, PreQuery, ErrEvent, NoUsed) " +
                "VALUES ('CITIES', @p0, 'Cities', @p1, 'XLS', '', ';', 2, 10, 'Cities', '', @p2, 0)", import, query, errEvent);
        }

        [Fact]
        public void ImportInOneTransactionKeepsNoRowWhenARowFails()
        {
            // The query inserts each row and then raises an error for 'T18 Beta', the sheet's row
            // 3, after 'T18 Alpha' has already been inserted.
            SheetImport("T18TRAN", "INSERT INTO TMPt18import (Param1, Param2) VALUES (@Param1, @Param2); IF @Param1 = 'T18 Beta' RAISERROR('bad row', 16, 1)", 1);
            string page = "SimpleImport.aspx?u=ADMIN&IMP=T18TRAN";
            string html = PostFile(page, new Browser().Get(page), "btnImport", "fi", "t18import.xlsx", Xlsx);
            Assert.Contains("w wierszu o numerze 3", html);
            // No rows remain, so the insert of 'T18 Alpha' was rolled back along with the failing
            // row in ErrEvent mode 1.
            Assert.Equal(0, Sql("SELECT COUNT(*) FROM TMPt18import"));
        }

        [Fact]
        public void ImportOfTwoItemsReadsTheWorkbookForEach()
        {
            SheetImport("T25TWO", "INSERT INTO TMPt18import (Param1, Param2) VALUES (@Param1, @Param2)", 1);
            // A second item with order 20 reads the same sheet. Both items read the two data rows,
            // so 2 + 2 = 4 records are expected.
            Sql("INSERT INTO VS_ImportItems (ImportItemID, ImportID, Name, Query, FileType, CommitQuery, Separator, StartRow, [Order], SheetName, PreQuery, ErrEvent, NoUsed) " +
                "VALUES ('CITIES2', 'T25TWO', 'Cities 2', 'INSERT INTO TMPt18import (Param1, Param2) VALUES (@Param1, @Param2)', 'XLS', '', ';', 2, 20, 'Cities', '', 1, 0)");
            string page = "SimpleImport.aspx?u=ADMIN&IMP=T25TWO";
            string html = PostFile(page, new Browser().Get(page), "btnImport", "fi", "t18import.xlsx", Xlsx);
            Assert.Contains("Zaimportowano 4 rekordów", html);
            Assert.Equal(4, Sql("SELECT COUNT(*) FROM TMPt18import"));
        }

        [Fact]
        public void ImportOfAnExcelSheetRefusesAnotherKindOfFile()
        {
            SheetImport("T18EXT", "INSERT INTO TMPt18import (Param1, Param2) VALUES (@Param1, @Param2)", 1);
            string page = "SimpleImport.aspx?u=ADMIN&IMP=T18EXT";
            // A .csv name with CSV content is sent to an item of type XLS. The page must refuse it
            // by extension and insert nothing.
            string html = PostFile(page, new Browser().Get(page), "btnImport", "fi", "cities.csv", Encoding.UTF8.GetBytes("a;b\r\nT18 Alpha;Gdansk"));
            Assert.Contains("Powinno być .xls lub .xlsx", html);
            Assert.Equal(0, Sql("SELECT COUNT(*) FROM TMPt18import"));
        }

        [Fact]
        public void FileControlsOfReportsAndImportsUploadThroughTheFilePopup()
        {
            Browser b = new Browser();
            // File controls open GetFile.aspx, where H and L name the ids of the hidden field and
            // the label that the popup fills in.
            Assert.Contains("GetFile.aspx?O=E&amp;H=fileExample&amp;L=fileExample_l&amp;ID=", b.Get("ImportConfigure.aspx?u=ADMIN"));
            Assert.Contains("GetFile.aspx?O=E&amp;H=file&amp;L=file_l&amp;ID=", b.Get("ImportCreator.aspx?u=ADMIN"));
            string page = "ReportConfigure.aspx?u=ADMIN";
            string html = b.Post(page, b.Get(page), new Dictionary<string, string> { { "btnReports", "x" } });
            // The popup URL is taken from the HTML-encoded ARxOpen call and decoded so that &amp;
            // becomes &. u=ADMIN is added so the request runs as that user.
            string popup = WebUtility.HtmlDecode(Regex.Match(html, "ARxOpen\\(&quot;(GetFile\\.aspx\\?O=E&amp;H=file&amp;L=file_l&amp;ID=0)&quot;").Groups[1].Value) + "&u=ADMIN";
            try
            {
                // The report's empty template (0) gets a file of its own.
                html = PostFile(popup, b.Get(popup), "btnSave", "myFile", "t27.xls", Encoding.UTF8.GetBytes("T27"));
                // The saved file's new id is read from the script that writes it into the parent
                // page's 'file' field.
                string id = Regex.Match(html, "getElementById\\('file'\\).value = '([^']+)'").Groups[1].Value;
                Assert.NotEqual("0", id);
                Assert.Equal("t27.xls", Sql("SELECT FileName FROM SYFiles WHERE FileID2 = @p0", id));

                // A file's folder (P) inside the application's is still written; the name and field ids reach FileMan's script and link encoded.
                string man = "FileMan.aspx?O=E&H=O'Brien_h&L=O'Brien_l&ID=O'Brien&u=ADMIN";
                // With P, the upload is written into that folder under the web root; only the
                // file's existence is checked.
                PostFile(popup + "&P=t27files", b.Get(popup + "&P=t27files"), "btnSave", "myFile", "t27.xls", Encoding.UTF8.GetBytes("T27"));
                Assert.True(File.Exists(Path.Combine(VisionSite.WebRoot, "t27files", "t27.xls")));
                // Both the file name, which holds &, and the ids, which hold an apostrophe, are
                // echoed into script and markup.
                html = PostFile(man, b.Get(man), "btnSave", "myFile", "t27 & co.xls", Encoding.UTF8.GetBytes("T27"));
                Assert.Contains("getElementById('O\\u0027Brien_h').value = 'O\\u0027Brien';parent.document.getElementById('O\\u0027Brien_l').innerHTML = 't27 &amp; co.xls'", html);
                Assert.Contains(">t27 &amp; co.xls</a>", b.Get("FileMan.aspx?O=E&u=ADMIN&ID=O'Brien"));
            }
            finally
            {
                // Runs even when an assertion fails, removing the SYFiles rows of both uploaded
                // names.
                Sql("DELETE FROM SYFiles WHERE FileName IN ('t27.xls', 't27 & co.xls')");
            }
        }
    }
}
