using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DayPilot.Web.Ui;

namespace Bramero.Base.Controls
{
    /// <summary>Also under the names of DayPilot's NavigatorSelectMode, which the calendar form parses into it.</summary>
    public enum ARxCalendarSelectMode { DAY, WEEK, MONTH, Day = DAY, Week = WEEK, Month = MONTH }

    /// <summary>A month calendar picking a day or a week; days holding an event of the DataSource (DataStartField..DataEndField) show bold.</summary>
    public class ARxCalendar : Calendar
    {
        private readonly List<DateTime> busy = new List<DateTime>();

        /// <summary>Weeks begin on Monday, as the calendar's weeks do.</summary>
        public ARxCalendar() { FirstDayOfWeek = System.Web.UI.WebControls.FirstDayOfWeek.Monday; }

        public ARxCalendarSelectMode SelectMode
        {
            get { return SelectionMode == CalendarSelectionMode.DayWeek ? ARxCalendarSelectMode.WEEK : SelectionMode == CalendarSelectionMode.DayWeekMonth ? ARxCalendarSelectMode.MONTH : ARxCalendarSelectMode.DAY; }
            set { SelectionMode = value == ARxCalendarSelectMode.WEEK ? CalendarSelectionMode.DayWeek : value == ARxCalendarSelectMode.MONTH ? CalendarSelectionMode.DayWeekMonth : CalendarSelectionMode.Day; }
        }

        public object DataSource { get; set; }
        public string DataStartField { get; set; }
        public string DataEndField { get; set; }

        public override void DataBind()
        {
            base.DataBind();
            busy.Clear();
            IEnumerable rows = DataSource is System.Data.DataTable ? ((System.Data.DataTable)DataSource).DefaultView : DataSource as IEnumerable;
            if (rows == null) return;
            foreach (object r in rows)
            {
                object s = DataBinder.Eval(r, DataStartField), e = string.IsNullOrEmpty(DataEndField) ? s : DataBinder.Eval(r, DataEndField);
                if (!(s is DateTime)) continue;
                DateTime end = e is DateTime ? (DateTime)e : (DateTime)s;
                for (DateTime d = ((DateTime)s).Date; d <= end.Date && busy.Count < 10000; d = d.AddDays(1)) busy.Add(d);
            }
        }

        protected override void OnDayRender(TableCell cell, CalendarDay day)
        {
            base.OnDayRender(cell, day);
            if (busy.Contains(day.Date)) cell.Font.Bold = true;
        }
    }

    /// <summary>The DayPilot calendar of the forms.</summary>
    public class ARxDayPilotCalendar : DayPilotCalendar { }

    /// <summary>The DayPilot scheduler of the forms.</summary>
    public class ARxDayPilotScheduler : DayPilotScheduler { }
}
