/*
 * Checks the calendar, scheduler and timeline pages of forms FCALENDAR and FSCHEDULER. Each test
 * seeds events with AddEvent, opens a view with Open and sends one user action with Act. The
 * action argument is a pipe-separated command such as move|id|start|resource. The tests then check
 * both the CalEvents rows, through TestDb.Sql, and the reply's event boxes and column headings,
 * scraped by Events and Columns. The constructor and Dispose both run the same cleanup and reset
 * Color's F_TLType to 6, so a test that fails leaves nothing behind for the next.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;
using static Enterprise.Tests.TestDb;

namespace Enterprise.Tests.Vision
{
    // The calendar, scheduler and timeline of a form with dates (FCALENDAR, FSCHEDULER over CalEvents), through the pages.
    // Own rows: events whose subject starts with "T19" or that lie in March 2030, resources whose ID starts with "T19".
    [Collection("Vision")]
    public class CalendarTests : IDisposable
    {
        const string Cal = "SimpleFormCalendar.aspx?u=ADMIN&FID=FCALENDAR";
        /// <summary>
        /// The calendar control's posted name, used as the __EVENTTARGET of every calendar action.
        /// </summary>
        const string Dp = "SimpleCalendar1$myDayPilot";

        /// <summary>
        /// xUnit makes a new instance for each test, so the cleanup also runs before every test and
        /// clears rows left by an aborted run.
        /// </summary>
        public CalendarTests()
        {
            Dispose();
        }

        public void Dispose()
        {
            // AND binds before OR, so the first delete removes T19 subjects and every event
            // starting in March 2030, including events the page creates from a range or a menu
            // command. The last statement undoes the timeline test's change of Color's F_TLType to
            // 7.
            Sql("DELETE FROM CalEvents WHERE Subject LIKE 'T19%' OR StartDate >= '2030-03-01T00:00:00' AND StartDate < '2030-04-01T00:00:00'; DELETE FROM VS_TLines WHERE TLineID = 'T19TL'; DELETE FROM CalResources WHERE ResourceID LIKE 'T19%'; UPDATE VS_FormFields SET F_TLType = 6 WHERE F_FormID = 'FCALENDAR' AND F_FieldID = 'Color'");
        }

        static int AddEvent(string subject, DateTime start, DateTime end, string resource)
        {
            // The insert and SCOPE_IDENTITY run in one batch, so the result is the new row's ID.
            // The resource may be null.
            return Convert.ToInt32(Sql("INSERT INTO CalEvents (Subject, StartDate, EndDate, ResourceID) VALUES (@p0, @p1, @p2, @p3); SELECT CAST(SCOPE_IDENTITY() AS int)", subject, start, end, resource));
        }

        static string Iso(DateTime d)
        {
            // The sortable format, e.g. 2030-03-12T00:00:00, in which the postback arguments carry
            // times.
            return d.ToString("s", CultureInfo.InvariantCulture);
        }

        // The calendar in the given view (Day, Week), moved to the given day as the navigator moves it.
        static string Open(Browser b, string mode, DateTime day)
        {
            string html = b.Get(Cal);
            html = b.Post(Cal, html, new Dictionary<string, string> { { "__EVENTTARGET", "SimpleCalendar1$ddlSelectMode" }, { "SimpleCalendar1$ddlSelectMode", mode } });
            // The navigate argument gives a start and an end, one day later in Day view and seven
            // in Week view: 11 March 2030 in Week view spans to 18 March.
            return Act(b, html, "navigate|" + Iso(day) + "|" + Iso(day.AddDays(mode == "Week" ? 7 : 1)));
        }

        // A user action on the calendar, as its postback carries it.
        static string Act(Browser b, string html, string argument)
        {
            return b.Post(Cal, html, new Dictionary<string, string> { { "__EVENTTARGET", Dp }, { "__EVENTARGUMENT", argument } });
        }

        static List<string> Events(string html)
        {
            List<string> ids = new List<string>();
            // Each event box's data-value holds its EventID, so callers compare the list with IDs
            // as strings.
            foreach (Match m in Regex.Matches(html, "class=\"dp_event\"[^>]*data-value=\"([^\"]*)\"")) ids.Add(m.Groups[1].Value);
            return ids;
        }

        static List<string> Columns(string html)
        {
            List<string> cols = new List<string>();
            // Each day or resource heading is a th with a title: one in Day view, seven in Week
            // view.
            foreach (Match m in Regex.Matches(html, "<th title=\"[^\"]*\">([^<]*)</th>")) cols.Add(m.Groups[1].Value);
            return cols;
        }

        [Fact]
        public void CalendarShowsItsEventsByDayAndByWeek()
        {
            int tuesday = AddEvent("T19 Tuesday", new DateTime(2030, 3, 12, 10, 0, 0), new DateTime(2030, 3, 12, 11, 0, 0), null);
            int thursday = AddEvent("T19 Thursday", new DateTime(2030, 3, 14, 9, 0, 0), new DateTime(2030, 3, 14, 10, 0, 0), null);
            Browser b = new Browser();

            string day = Open(b, "Day", new DateTime(2030, 3, 12));
            Assert.Single(Columns(day));
            Assert.Contains(tuesday.ToString(), Events(day));
            Assert.DoesNotContain(thursday.ToString(), Events(day));

            // 11 March 2030 is a Monday, so the week holds Tuesday the 12th and Thursday the 14th.
            string week = Open(b, "Week", new DateTime(2030, 3, 11));
            Assert.Equal(7, Columns(week).Count);
            Assert.Contains(tuesday.ToString(), Events(week));
            Assert.Contains(thursday.ToString(), Events(week));
        }

        [Fact]
        public void SelectingATimeRangeAddsAnEvent()
        {
            Browser b = new Browser();
            // range|start|end| ends with an empty field. The new row is found by its exact times,
            // and its ID must appear in the reply.
            string html = Act(b, Open(b, "Week", new DateTime(2030, 3, 11)), "range|2030-03-13T15:00:00|2030-03-13T16:00:00|");
            object id = Sql("SELECT EventID FROM CalEvents WHERE StartDate = '2030-03-13T15:00:00' AND EndDate = '2030-03-13T16:00:00'");
            Assert.NotNull(id);
            Assert.Contains(id.ToString(), Events(html));
        }

        [Fact]
        public void DroppingAnEventOnACellMovesIt()
        {
            int id = AddEvent("T19 Move", new DateTime(2030, 3, 12, 10, 0, 0), new DateTime(2030, 3, 12, 11, 30, 0), null);
            Browser b = new Browser();
            // move keeps the event's length: 10:00 to 11:30 moved to 14:00 on 15 March must end at
            // 15:30.
            Act(b, Open(b, "Week", new DateTime(2030, 3, 11)), "move|" + id + "|2030-03-15T14:00:00|");
            Assert.Equal(new DateTime(2030, 3, 15, 14, 0, 0), Sql("SELECT StartDate FROM CalEvents WHERE EventID = @p0", id));
            Assert.Equal(new DateTime(2030, 3, 15, 15, 30, 0), Sql("SELECT EndDate FROM CalEvents WHERE EventID = @p0", id));
        }

        [Fact]
        public void DroppingTheEndOfAnEventResizesIt()
        {
            int id = AddEvent("T19 Resize", new DateTime(2030, 3, 12, 10, 0, 0), new DateTime(2030, 3, 12, 11, 0, 0), null);
            Browser b = new Browser();
            // resize leaves the start field empty. StartDate must stay at 10:00 and only the end
            // moves, to 13:00.
            Act(b, Open(b, "Week", new DateTime(2030, 3, 11)), "resize|" + id + "||2030-03-12T13:00:00");
            Assert.Equal(new DateTime(2030, 3, 12, 10, 0, 0), Sql("SELECT StartDate FROM CalEvents WHERE EventID = @p0", id));
            Assert.Equal(new DateTime(2030, 3, 12, 13, 0, 0), Sql("SELECT EndDate FROM CalEvents WHERE EventID = @p0", id));
        }

        [Fact]
        public void EditingAnEventsTextRenamesIt()
        {
            int id = AddEvent("T19 Edit", new DateTime(2030, 3, 12, 10, 0, 0), new DateTime(2030, 3, 12, 11, 0, 0), null);
            Browser b = new Browser();
            string html = Act(b, Open(b, "Week", new DateTime(2030, 3, 11)), "edit|" + id + "|T19 Renamed");
            Assert.Equal("T19 Renamed", Sql("SELECT Subject FROM CalEvents WHERE EventID = @p0", id));
            Assert.Contains("T19 Renamed", html);
        }

        [Fact]
        public void DeletingAnEventRemovesIt()
        {
            int id = AddEvent("T19 Delete", new DateTime(2030, 3, 12, 10, 0, 0), new DateTime(2030, 3, 12, 11, 0, 0), null);
            Browser b = new Browser();
            string html = Open(b, "Week", new DateTime(2030, 3, 11));
            // The page must carry the delete callback before the delete postback is sent.
            Assert.Contains("dpc1.eventDeleteCallBack(e)", html);
            html = Act(b, html, "delete|" + id);
            Assert.Null(Sql("SELECT EventID FROM CalEvents WHERE EventID = @p0", id));
            Assert.DoesNotContain(id.ToString(), Events(html));
        }

        [Fact]
        public void EventMenuOpensOnRightClickAndPostsItsCommand()
        {
            int id = AddEvent("T19 Menu", new DateTime(2030, 3, 12, 10, 0, 0), new DateTime(2030, 3, 12, 11, 0, 0), null);
            Browser b = new Browser();
            string html = Open(b, "Week", new DateTime(2030, 3, 11));
            string box = Regex.Match(html, "<div class=\"dp_event\"[^>]*data-value=\"" + id + "\"[^>]*>").Value;
            // The event's box must carry an oncontextmenu handler that opens the menu element and
            // posts menu|id| plus the chosen command. The menu must offer new.
            Assert.Contains("oncontextmenu=\"event.preventDefault();event.stopPropagation();var m=document.getElementById(&#39;SimpleCalendar1_myDayPilotMenu&#39;)", box);
            Assert.Contains("menu|" + id + "|&#39;+c)", box);
            Assert.Contains("m.post(&#39;new&#39;);\">Nowy</div>", html);
            Act(b, html, "menu|" + id + "|new");
            // menu|id|new adds a second event with the clicked one's times, so exactly two rows
            // match.
            Assert.Equal(2, Sql("SELECT COUNT(*) FROM CalEvents WHERE StartDate = '2030-03-12T10:00:00' AND EndDate = '2030-03-12T11:00:00'"));
        }

        // The calendar's commands run once each: "next" moves a week on, not two.
        [Fact]
        public void NextMovesTheCalendarOneWeek()
        {
            Browser b = new Browser();
            string html = Act(b, Open(b, "Week", new DateTime(2030, 3, 11)), "next");
            // From Monday 11 March, one next must give a first column of 18.03; a command run
            // twice would give 25.03.
            Assert.Contains("18.03", Columns(html)[0]);
        }

        [Fact]
        public void SchedulerShowsEventsInResourceRowsAndMovesOneToAnother()
        {
            // The booking sits on the third day of the current month because the scheduler page is
            // opened with no date. R1 and R2 show as rows Sala A and Sala B.
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            int id = AddEvent("T19 Booking", first.AddDays(2).AddHours(10), first.AddDays(2).AddHours(12), "R1");
            Browser b = new Browser();
            string page = "TabH.aspx?u=ADMIN&FID=FSCHEDULER";
            string html = b.Get(page);
            Assert.Contains("data-value=\"" + id + "\"", Row(html, "Sala A"));

            // The control's postback target is read from the page's __doPostBack call rather than
            // fixed.
            string target = Regex.Match(html, "__doPostBack\\(&#39;([^&]*myDayPilot)&#39;").Groups[1].Value;
            // The move goes to the fifth day of the month and to resource R2. The time of day,
            // 10:00, must be kept.
            html = b.Post(page, html, new Dictionary<string, string> { { "__EVENTTARGET", target }, { "__EVENTARGUMENT", "move|" + id + "|" + Iso(first.AddDays(4)) + "|R2" } });
            Assert.Equal("R2", Sql("SELECT ResourceID FROM CalEvents WHERE EventID = @p0", id));
            Assert.Equal(first.AddDays(4).AddHours(10), Sql("SELECT StartDate FROM CalEvents WHERE EventID = @p0", id));
            Assert.Contains("data-value=\"" + id + "\"", Row(html, "Sala B"));
        }

        static string Row(string html, string resource)
        {
            // A resource row begins with a cell holding its name, and the lazy match stops at that
            // row's end.
            return Regex.Match(html, "<tr style=\"height:30px\"><td>" + resource + "</td>.*?</tr>", RegexOptions.Singleline).Value;
        }

        [Fact]
        public void PopupShowsTheCalendarOfItsForm()
        {
            // The event is placed today so the popup's week view, opened with no date, includes
            // it.
            int id = AddEvent("T19 Popup", DateTime.Today.AddHours(10), DateTime.Today.AddHours(11), null);
            Browser b = new Browser();
            string page = "SimplePopupCal2.aspx?u=ADMIN&FID=FCALENDAR";
            string html = b.Get(page);
            html = b.Post(page, html, new Dictionary<string, string> { { "__EVENTTARGET", "SimpleCalendar1$ddlSelectMode" }, { "SimpleCalendar1$ddlSelectMode", "Week" } });
            Assert.Contains("data-value=\"" + id + "\"", html);
        }

        [Fact]
        public void CalendarFormWithATreeShowsResourceColumns()
        {
            int id = AddEvent("T19 Room", new DateTime(2030, 3, 12, 10, 0, 0), new DateTime(2030, 3, 12, 11, 0, 0), "R2");
            Browser b = new Browser();
            string page = "SimpleFormScheduler.aspx?u=ADMIN&FID=FSCHEDULER";
            string html = b.Get(page);
            html = b.Post(page, html, new Dictionary<string, string> { { "__EVENTTARGET", "SimpleCalendar1$ddlSelectMode" }, { "SimpleCalendar1$ddlSelectMode", "Day" } });
            // The navigator posts the day as a count of days since 1 January 2000: 12 March 2030
            // gives 10958 + 70 = 11028.
            html = b.Post(page, html, new Dictionary<string, string> { { "__EVENTTARGET", "SimpleCalendar1$myNavigateCalendar" },
                { "__EVENTARGUMENT", ((new DateTime(2030, 3, 12) - new DateTime(2000, 1, 1)).Days).ToString() } });
            List<string> cols = Columns(html);
            // Day view with resources gives one column per resource, and Sala B is the second.
            Assert.Equal(2, cols.Count);
            Assert.EndsWith("Sala B", cols[1]);
            Match row = Regex.Match(html, "<td style=\"vertical-align:top\">10:00</td>(.*?)</tr>", RegexOptions.Singleline);
            // Splitting the 10:00 row at </td> leaves the resource cells in order after the time
            // cell, so cells[1] is Sala B's column, where the R2 event must be.
            string[] cells = Regex.Split(row.Groups[1].Value, "</td>");
            Assert.Contains("data-value=\"" + id + "\"", cells[1]);

            // A resource under another one is a column under its parent's.
            Sql("INSERT INTO CalResources (ResourceID, ResourceName, ParentID) VALUES ('T19 O''Brien', N'Sala B1', 'R2')");
            // A fresh Browser reloads the page so the new resource is read.
            b = new Browser();
            html = b.Post(page, b.Get(page), new Dictionary<string, string> { { "__EVENTTARGET", "SimpleCalendar1$ddlSelectMode" }, { "SimpleCalendar1$ddlSelectMode", "Day" } });
            Assert.EndsWith("Sala B Sala B1", Columns(html)[1]);
        }

        [Fact]
        public void TimelineConfiguredInTLineConfigureShowsOnTheFormAndInItsPreview()
        {
            AddEvent("T19 Timeline", new DateTime(2026, 12, 21, 8, 0, 0), new DateTime(2026, 12, 22, 16, 0, 0), "R1");
            Browser b = new Browser();
            string page = "TLineConfigure.aspx?u=ADMIN";
            string html = b.Get(page);
            // The timeline T19TL is saved over FCALENDAR, grouped by ResourceID, spanning
            // StartDate to EndDate and labelled by Subject.
            html = b.Post(page, html, new Dictionary<string, string> { { "txtTLineID", "T19TL" }, { "ddlForms", "FCALENDAR" }, { "txtCaption", "T19 events" },
                { "txtFieldGroup", "ResourceID" }, { "txtFieldStart", "StartDate" }, { "txtFieldEnd", "EndDate" }, { "txtFieldValue", "Subject" }, { "ddlFieldValueType", "T" }, { "btnSave", "x" } });
            Assert.Equal("FCALENDAR", Sql("SELECT FormID FROM VS_TLines WHERE TLineID = 'T19TL'"));
            Assert.Contains("value=\"T19TL\"", html);

            // The form page must show the timeline item's title and a link to its preview.
            string form = b.Get("SimpleForm.aspx?u=ADMIN&FID=FCALENDAR");
            Assert.Contains("title=\"T19 Timeline\"", form);
            Assert.Contains("TLinePreview.aspx?FID=FCALENDAR", form);

            byte[] png = b.GetBytes("TLinePreview.aspx?u=ADMIN&Img=1&FID=FCALENDAR");
            // FCALENDAR's year view of December with the multiplier 20 it registers: 31 days of 20 px and a divider each, and a border
            int width = png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19];
            Assert.Equal(31 * 21 + 1, width);

            // Color as the start colour field (7 ItemBGColorStart): the preview is still drawn
            Sql("UPDATE VS_FormFields SET F_TLType = 7 WHERE F_FormID = 'FCALENDAR' AND F_FieldID = 'Color'");
            // After Color becomes type 7, the form is opened again in a new session before the
            // preview is fetched.
            b = new Browser();
            b.Get("SimpleForm.aspx?u=ADMIN&FID=FCALENDAR");
            // 0x89 is the first byte of the PNG signature, so the reply is still an image.
            Assert.Equal(0x89, b.GetBytes("TLinePreview.aspx?u=ADMIN&Img=1&FID=FCALENDAR")[0]);
        }
    }
}
