/*
 * Renders a timeline header as HTML into litHeader, with rows for years, months and days across
 * the period held in _dateFrom and _dateTo. Page_Load first counts the days, months and years the
 * period spans into fields. headerGet then sizes every row and cell from those counts and the
 * pixels per day, so the counts must be taken first. The counting methods add to their fields, so
 * calling one twice doubles its count.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

namespace Bramero.Vision
{
    public partial class TestTimeLine : VisionBasePage
    {
        protected int _timeLineDaysCount;
        private int _timeLineMonthsCount;
        private int _timeLineYearsCount;
        /// <summary>
        /// Pixel width of one day cell; year and month cells use this plus one pixel per day.
        /// </summary>
        protected int _multiplier = 30;
        private DateTime _dateFrom = new DateTime(2008, 08, 1);
        private DateTime _dateTo = new DateTime(2008, 09, 1);
        /// <summary>
        /// Width of the outer box; overflow is hidden, so wider rows are clipped to it.
        /// </summary>
        private int _lineWidth = 700;

        protected void Page_Load(object sender, EventArgs e)
        {
            timeLineDaysCountGet();
            timeLineMonthsCountGet();
            timeLineYearsCountGet();
            litHeader.Text = headerGet();
        }

        private string headerGet()
        {
            StringBuilder s = new StringBuilder();
            // Each row is (multiplier + 1) × days + multiplier + 17 px wide; with 31 days and 30
            // px that is 31 × 31 + 47 = 1008 px, wider than the 700 px box.
            s.Append("<div id=\"dHeader\" class=\"dHeader\" style=\"width:").Append(_lineWidth).Append("px; overflow:hidden;\">");

            // year header
            s.Append("<div id=\"dHeaderY\" class=\"dHeaderY\" style=\"width:")
                .Append((_multiplier + 1) * _timeLineDaysCount + _multiplier + 17).Append("px;\">");

            for (int i = 0; i < _timeLineYearsCount; i++)
            {
                // A cell is 31 px per counted day less one; for the set period daysInYear gives
                // 32, so the cell is 31 × 32 − 1 = 991 px.
                s.Append("<div style=\"width:")
                    .Append((_multiplier + 1) * daysInYear(_dateFrom.AddYears(i).Year) - 1)
                    .Append("px; float:left;\">").Append(_dateFrom.AddYears(i).Year).Append("</div>");
            }

            s.Append("</div>");

            // month header
            s.Append("<div id=\"dHeaderM\" class=\"dHeaderM\" style=\"width:")
                .Append((_multiplier + 1) * _timeLineDaysCount + _multiplier + 17).Append("px;\">");

            // The loop is inclusive, so a period counted as one month yields cells for the start
            // month and the month after it.
            for (int m = 0; m <= _timeLineMonthsCount; m++)
            {
                s.Append("<div style=\"width:")
                    .Append((_multiplier + 1) * daysInMonth(_dateFrom.AddMonths(m).Year, _dateFrom.AddMonths(m).Month) - 1)
                    .Append("px; float:left;\">")
                    .Append(_dateFrom.AddMonths(m).Month).Append("</div>");
            }

            s.Append("</div>");

            //days header
            s.Append("<div id=\"dHeaderD\" class=\"dHeaderD\" style=\"width:")
                .Append((_multiplier + 1) * _timeLineDaysCount + _multiplier + 17).Append("px;\">");

            // Also inclusive: 31 counted days give 32 cells, running from the start date through
            // the end date.
            for (int d = 0; d <= _timeLineDaysCount; d++)
            {
                s.Append("<div style=\"width:").Append(_multiplier)
                    .Append("px; float:left;\">")
                    .Append(_dateFrom.AddDays(d).Day).Append("</div>");
            }

            s.Append("</div>");

            s.Append("</div>");
            return s.ToString();
        }

        /// <summary>
        /// The date is stepped before it is tested, so the days checked run from the year's second
        /// day through the next year's first day. Each day inside the inclusive from–to range
        /// counts, which for the set period is all 32 dates.
        /// </summary>
        private int daysInYear(int _Year)
        {
            int _days = 0;
            int _daysInTimeFrame = 0;

            for (int i = 1; i < 13; i++) _days += DateTime.DaysInMonth(_Year, i);

            DateTime d1 = new DateTime(_Year, 1, 1);
            for (int i = 0; i < _days; i++)
            {
                d1 = d1.AddDays(1);
                if (d1 >= _dateFrom && d1 <= _dateTo) _daysInTimeFrame++;
            }
            return _daysInTimeFrame;
        }

        /// <summary>
        /// With the same stepping, the month's second day through the next month's first day are
        /// checked, so the start date itself is not counted; the start month gives 31.
        /// </summary>
        private int daysInMonth(int _Year, int _Month)
        {
            int _days = 0;
            int _daysInTimeFrame = 0;
            _days = DateTime.DaysInMonth(_Year, _Month);
            DateTime d1 = new DateTime(_Year, _Month, 1);
            for (int d = 0; d < _days; d++)
            {
                d1 = d1.AddDays(1);
                if (d1 >= _dateFrom && d1 <= _dateTo) _daysInTimeFrame++;
            }
            return _daysInTimeFrame;
        }

        /// <summary>
        /// Counts the one-day steps from _dateFrom needed to reach or pass _dateTo; the set period
        /// gives 31, and the month and year versions below give 1 each.
        /// </summary>
        private void timeLineDaysCountGet()
        {
            DateTime d = _dateFrom;
            while (_dateTo > d)
            {
                d = d.AddDays(1);
                _timeLineDaysCount++;
            }
        }

        private void timeLineMonthsCountGet()
        {
            DateTime d = _dateFrom;
            while (_dateTo > d)
            {
                d = d.AddMonths(1);
                _timeLineMonthsCount++;
            }
        }

        private void timeLineYearsCountGet()
        {
            DateTime d = _dateFrom;
            while (_dateTo > d)
            {
                d = d.AddYears(1);
                _timeLineYearsCount++;
            }
        }

    }
}
