/*
 * Renders a timeline chart as a PNG image for a form whose state is kept in the session, and
 * serves that image through this same page. The first request outputs the page, with its image
 * pointed back at this page and Img=1 added. That second request runs createTLinePreview, which
 * reads the column layout, date range, pixel multiplier and view type from the session object. It
 * then counts the scale units with the timeLine…CountGet helpers, draws the header bands, row
 * labels, three time scales and one bar per record, and writes the bitmap to the response before
 * ending it. The count fields, eType, dateStart, dateEnd and _multiplier are set early in that
 * method and then read by the width, scale and day-range helpers, so the dates must be set before
 * any count is computed.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Bramero.Vision.Lib;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using Bramero.Vision.Lib.Data;
using Bramero.Base.Controls.Support;
using Bramero.Base.Controls;
using System.Drawing.Drawing2D;

namespace Bramero.Vision
{
    public partial class TLinePreview : VisionBasePage
    {
        /// <summary>
        /// Pixel width of one base scale unit, not counting its one-pixel separator, so each unit
        /// takes _multiplier + 1 pixels horizontally. It is overwritten from the session before any
        /// drawing happens.
        /// </summary>
        private int _multiplier=30;
        /// <summary>
        /// Chooses which three scales form the header bands (Week: days/hours/minutes, Quarter:
        /// days/hours/quarter-hours, Month: months/days/hours, Year: years/months/days) and how
        /// record times map to pixels.
        /// </summary>
        private eTLViewType eType;
        /// <summary>
        /// Unit counts for the current date range. A count is only filled in when the selected view
        /// needs it; the others stay 0 for the request.
        /// </summary>
        private int _timeLineMinutesCount;
        private int _timeLineQuartersCount;
        private int _timeLineHoursCount;
        private int _timeLineDaysCount;
        private int _timeLineMonthsCount;
        private int _timeLineYearsCount;
        /// <summary>
        /// Inclusive range of the timeline. Every count and the daysInYear, daysInMonth and
        /// monthsInYear helpers compare against these two values.
        /// </summary>
        private DateTime dateStart;
        private DateTime dateEnd;
        /// <summary>
        /// Form key taken from the FID query parameter, or an empty string when it is absent. It is
        /// used both as the session key for the form object and as the value passed on in the image
        /// URL.
        /// </summary>
        private String FormID
        {
            get
            {
                if (Request.QueryString["FID"] != null)
                {
                    return Request.QueryString["FID"].ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Turns off response caching, so both the page and the image request are built again on
        /// every hit.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The image URL points back at this page with Img=1 and the same FID, so the browser's
            // image request comes back here and takes the drawing branch.
            if (!IsPostBack)
            {
                imgPreview.Attributes.Add("src", "TLinePreview.aspx?Img=1&FID="+FormID);
                // Only the image request carries Img. That request draws the PNG, and the response
                // is ended inside createTLinePreview, so no page markup follows the image.
                if (Request.QueryString["Img"]!= null)
                {
                    createTLinePreview();

                }


            }
        }
        private void createTLinePreview()
        {
            // The form object must already be in the session under FormID. Casting a missing entry
            // gives null, and the next call then fails. LoadTLTable is called before the "TLine"
            // table is read from its Dataset further down.
            myObject _myObject = (myObject)Session[FormID];
            _myObject.LoadTLTable();
            object mqdt;
            int TLine_Width = 0;
            int TLine_Height = 500;
            int columnStart = 0;
            ARxTLColumn[] nColumns = new ARxTLColumn[] { };
            // Builds one ARxTLColumn per configured timeline field. The width comes from the grid
            // column width and falls back to the caption width when that is 0.
            if (_myObject.myConfigure.TLineColumns.Length > 0)
            {
                foreach (Bramero.Vision.Lib.Data.dtVS_FormFields tc in _myObject.myConfigure.TLineColumns)
                {
                    ARxTLColumn col = new ARxTLColumn();
                    col.DataField = tc.F_FieldName;
                    col.HeaderText = (tc.F_GridColCaption != null && tc.F_GridColCaption != "") ? tc.F_GridColCaption : tc.F_Caption;
                    col.Width = tc.F_GridColWidth == 0 ? tc.F_CaptionWidth : tc.F_GridColWidth;
                    col.DataFormatString = tc.F_DisplayGridFormat;
                    col.ColumnIndex = tc.F_GridColIndex;
                    col.Align = tc.F_GridAllign_;
                    col.ControlType = tc.F_ControlType;
                    col.FieldType = tc.F_TLType_;
                    // Only Description and ItemText columns are drawn as text on the left, so only
                    // their widths add up to columnStart, the x offset where the time scales
                    // begin.
                    if (tc.F_TLType_ == ARxTLColumn.eTLineFieldType.Description || tc.F_TLType_ == ARxTLColumn.eTLineFieldType.ItemText)
                    {
                        columnStart += tc.F_GridColWidth == 0 ? tc.F_CaptionWidth : tc.F_GridColWidth;
                    }
                    // The array grows by one element on each pass, so column order follows the
                    // configured field order. The row-drawing loop relies on that order.
                    Array.Resize<ARxTLColumn>(ref nColumns, nColumns.Length + 1);
                    nColumns[nColumns.Length - 1] = col;
                }
            }
            // Settings are read from register fields named "@RV_" plus the enum member name. A
            // null or empty value falls back to a fixed default. A value that is present but
            // unparsable makes DateTime.Parse, int.Parse or Enum.Parse throw, and no image is
            // written.
            Bramero.Vision.Lib.Configure.sQueryStringField registerField = _myObject.getOtherField("@RV_" + sSystemRegisterVar.TLineDateStart.ToString());
            mqdt = registerField.Value;
            if (mqdt != null && mqdt.ToString() != "")
            {
                // DateTime.Parse uses the current culture, so the stored text has to match that
                // culture's date format.
                dateStart = DateTime.Parse(mqdt.ToString());
            }
            else
            {
                dateStart = new DateTime(2008, 9, 1);
            }
            registerField = _myObject.getOtherField("@RV_" + sSystemRegisterVar.TLineDateEnd.ToString());
            mqdt = registerField.Value;
            if (mqdt != null && mqdt.ToString() != "")
            {
                dateEnd = DateTime.Parse(mqdt.ToString());
            }
            else
            {
                dateEnd = new DateTime(2008, 9, 30);
            }
            int multiplier;
            registerField = _myObject.getOtherField("@RV_" + sSystemRegisterVar.TLineMultiplier.ToString());
            mqdt = registerField.Value;
            if (mqdt != null && mqdt.ToString() != "")
            {
                multiplier = int.Parse(mqdt.ToString());
            }
            else
            {
                multiplier = 30;
            }
            _multiplier = multiplier;
            registerField = _myObject.getOtherField("@RV_" + sSystemRegisterVar.TLineViewType.ToString());
            mqdt = registerField.Value;
            if (mqdt != null && mqdt.ToString() != "")
            {
                // Enum.Parse accepts either a member name or its numeric value.
                eType = (eTLViewType)Enum.Parse(typeof(eTLViewType), mqdt.ToString());
            }
            else
            {
                eType = eTLViewType.Year;
            }
            // Only the counts for the view's three bands are computed. Days is counted first in
            // Week and Quarter, so the hour, minute and quarter helpers find a non-zero day count
            // and do not recount.
            switch (eType)
            {
                case eTLViewType.Week:
                    timeLineDaysCountGet();
                    timeLineHoursCountGet();
                    timeLineMinutesCountGet();
                    break;
                case eTLViewType.Quarter:
                    timeLineDaysCountGet();
                    timeLineHoursCountGet();
                    timeLineQuartersCountGet();
                    break;
                case eTLViewType.Month:
                    timeLineMonthsCountGet();
                    timeLineDaysCountGet();
                    timeLineHoursCountGet();
                    break;
                case eTLViewType.Year:
                    timeLineYearsCountGet();
                    timeLineMonthsCountGet();
                    timeLineDaysCountGet();
                    break;
            }
            // Each base unit takes _multiplier + 1 pixels, and one extra pixel is added for the
            // right border. For example, the Year view over 1–30 September with multiplier 30 and
            // columnStart 200 gives 30 * 30 + 30 + 200 + 1 = 1131 pixels.
            TLine_Width = baseUnitCount * _multiplier + baseUnitCount;
            TLine_Width += columnStart + 1;
            // Height in pixels of one header band and of one data row. The header is three bands,
            // hs * 3 = 39 pixels, and the data rows start below it.
            int hs = 13;
            ARxLookAndFeel ar = new ARxLookAndFeel();
            ar.ARxStyle = mySettings.SCHEMA;
            // The bitmap height is a fixed 500 pixels whatever the row count, so rows past that
            // height fall outside the image.
            Bitmap objBmp = new Bitmap(TLine_Width, TLine_Height);
            Graphics objGraphics = Graphics.FromImage(objBmp);

            SolidBrush objBrush = new SolidBrush(System.Drawing.ColorTranslator.FromHtml("#FFFFFF"));
            objGraphics.FillRectangle(objBrush, 0, 0, TLine_Width, TLine_Height);

            Pen blackPen = new Pen(System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.BorderColor));
            SolidBrush blackBrush = new SolidBrush(System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.BackgroundColorWorkArea));
            // A gradient strip covers all three header bands across the full width. The timeline
            // part of the header is painted again band by band after the last column.
            Rectangle rect = new Rectangle(0, 0, TLine_Width, (hs * 3 + 1));
            Brush blueBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedStart), System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedEnd), LinearGradientMode.Vertical);
            objGraphics.FillRectangle(blueBrush, rect);
            // Draws a one-pixel border around the image. The right and bottom lines sit at width-1
            // and height-1, the last pixel inside the bitmap.
            objGraphics.DrawLine(blackPen, new Point(0, 0), new Point(TLine_Width, 0));
            objGraphics.DrawLine(blackPen, new Point(0, TLine_Height - 1), new Point(TLine_Width, TLine_Height - 1));
            objGraphics.DrawLine(blackPen, new Point(0, 0), new Point(0, TLine_Height));
            objGraphics.DrawLine(blackPen, new Point(TLine_Width - 1, 0), new Point(TLine_Width - 1, TLine_Height));

            Font headerFont = new Font(new FontFamily("Verdana"), 8, FontStyle.Bold);
            SolidBrush blackFont = new SolidBrush(Color.Black);
            int objectStart = 0;
            // objectStart runs across the text columns, adding up the same widths that make up
            // columnStart. After each text column it draws that column's right separator and a
            // bold header centred in the middle band.
            for (int k = 0; k < nColumns.Length; k++)
            {
                if (nColumns[k].FieldType == ARxTLColumn.eTLineFieldType.Description || nColumns[k].FieldType == ARxTLColumn.eTLineFieldType.ItemText)
                {
                    objGraphics.DrawLine(blackPen, new Point(objectStart + (int)nColumns[k].Width.Value, 0), new Point(objectStart + (int)nColumns[k].Width.Value, hs * 3));
                    // The x position centres the caption: column start plus half the column width,
                    // minus half the measured text width.
                    objGraphics.DrawString(nColumns[k].HeaderText, headerFont, blackFont, objectStart + (int)nColumns[k].Width.Value / 2 - objGraphics.MeasureString(nColumns[k].HeaderText, headerFont).Width / 2, hs);
                    objectStart += (int)nColumns[k].Width.Value;
                }
                // On the last column, objectStart is at the end of the text area. The three
                // timeline header bands are then painted separately and the vertical divider is
                // drawn down the whole image. With no configured columns this block never runs.
                if (k + 1 == nColumns.Length)
                {
                    rect = new Rectangle(objectStart, 1, TLine_Width - objectStart - 1, hs);
                    blueBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedStart), System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedEnd), LinearGradientMode.Vertical);
                    objGraphics.FillRectangle(blueBrush, rect);
                    rect = new Rectangle(objectStart, hs, TLine_Width - objectStart - 1, hs);
                    blueBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedStart), System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedEnd), LinearGradientMode.Vertical);
                    objGraphics.FillRectangle(blueBrush, rect);
                    rect = new Rectangle(objectStart, 2 * hs, TLine_Width - objectStart - 1, hs);
                    blueBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedStart), System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedEnd), LinearGradientMode.Vertical);
                    objGraphics.FillRectangle(blueBrush, rect);
                    objGraphics.DrawLine(blackPen, new Point(objectStart, 0), new Point(objectStart, TLine_Height));
                    objGraphics.DrawLine(blackPen, new Point(0, hs * 3), new Point(TLine_Width, hs * 3));
                }
            }
            // These lines split the timeline header into its three bands at y = hs and y = 2 * hs.
            // They run only from columnStart to the right.
            objGraphics.DrawLine(blackPen, new Point(columnStart, hs), new Point(TLine_Width, hs));
            objGraphics.DrawLine(blackPen, new Point(columnStart, hs * 2), new Point(TLine_Width, hs * 2));
            DataTable dt = _myObject.Dataset.Tables["TLine"];
            string[] dataFields = new string[] { };
            // Label and price columns join the text columns as grouping fields, so each distinct
            // combination of their values becomes one chart row.
            foreach (ARxTLColumn tc in nColumns)
            {
                if (tc.FieldType == ARxTLColumn.eTLineFieldType.HoursLabel || tc.FieldType == ARxTLColumn.eTLineFieldType.ItemText || tc.FieldType == ARxTLColumn.eTLineFieldType.Description || tc.FieldType == ARxTLColumn.eTLineFieldType.PricesLabel)
                {
                    Array.Resize<string>(ref dataFields, dataFields.Length == 0 ? 1 : dataFields.Length + 1);
                    dataFields[dataFields.Length - 1] = tc.DataField;
                }
            }
            // ToTable(true, …) keeps only distinct value combinations of those fields, which gives
            // one row per item no matter how many records share it.
            DataTable localDataTable = dt.DefaultView.ToTable(true, dataFields);
            objectStart = 0;
            // k1 is the row index counted in hs units. It starts at 3 because the first three
            // bands are the header, so the first row is drawn at y = 3 * hs + 1.
            int k1 = 3;
            SolidBrush objRowColor = new System.Drawing.SolidBrush(System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.BackgroundRow));
            SolidBrush objAltRowColor = new System.Drawing.SolidBrush(System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.BackgroundRowAlternating));
            headerFont = new Font(new FontFamily("Verdana"), 8, FontStyle.Regular);
            foreach (DataRow row in localDataTable.Rows)
            {
                // Even rows take the normal background and odd rows the alternating one. The text
                // area and the timeline area are filled separately, leaving the divider pixel at
                // columnStart untouched.
                objGraphics.FillRectangle((((k1 - 3) % 2 == 0)) ? objRowColor : objAltRowColor, 1, k1 * hs + 1, columnStart - 1, hs);
                objGraphics.FillRectangle((((k1 - 3) % 2 == 0)) ? objRowColor : objAltRowColor, columnStart + 1, k1 * hs + 1, TLine_Width - columnStart - 2, hs);
                int j = 0;
                objectStart = 0;
                // j walks nColumns in step with the table's columns, one step per column, and only
                // text columns are drawn. This relies on the distinct table having its columns in
                // nColumns order.
                foreach (DataColumn red in localDataTable.Columns)
                {
                    if (nColumns[j].FieldType == ARxTLColumn.eTLineFieldType.Description || nColumns[j].FieldType == ARxTLColumn.eTLineFieldType.ItemText)
                    {
                        string DataFieldText = row[red].ToString();
                        Boolean SubString = false;
                        // Trims the cell text one character at a time until its measured width
                        // fits inside the column width less a 15-pixel margin. "..." is added only
                        // when something was removed.
                        while (objGraphics.MeasureString(DataFieldText, headerFont).Width > nColumns[j].Width.Value - 15)
                        {
                            DataFieldText = DataFieldText.Remove(DataFieldText.Length - 1);
                            SubString = true;
                        }
                        // Text is drawn 2 pixels in from the column's left edge. objectStart then
                        // moves by the column width, but only for text columns, which matches the
                        // header layout.
                        objGraphics.DrawString(SubString ? DataFieldText + "..." : DataFieldText, headerFont, blackFont, objectStart + 2, k1 * hs + 1);
                        objectStart += (int)nColumns[j].Width.Value;
                    }
                    j++;
                }
                k1++;
            }

            headerFont = new Font(new FontFamily("Verdana"), 8, FontStyle.Bold);
            // Every scale starts one pixel after the divider at columnStart. Each band walks
            // objectStart from there, and a band's cell widths plus separators add up to
            // baseUnitCount * (_multiplier + 1).
            objectStart = columnStart + 1;
            switch (eType)
            {
                case eTLViewType.Week:
                    for (int i = 0; i < _timeLineDaysCount; i++)
                    {
                        // One day in the Week view spans 24 * 60 minute units, each _multiplier +
                        // 1 wide. One pixel is subtracted here and added back when advancing, so
                        // the separator falls on the cell's last pixel.
                        int CellWidth_ = (_multiplier + 1) * 24 * 60 - 1;
                        switch (dateStart.AddDays(i).DayOfWeek)
                        {
                            // Saturday and Sunday get a red label and a reversed gradient fill in
                            // their band. The brush stays red until a weekday resets it to black.
                            case (System.DayOfWeek.Sunday): case (System.DayOfWeek.Saturday):
                                blackFont = new SolidBrush(Color.Red);
                                rect = new Rectangle(objectStart, 1, CellWidth_, hs);
                                blueBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedEnd), System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedStart), LinearGradientMode.Vertical);
                                objGraphics.FillRectangle(blueBrush, rect);
                                objGraphics.DrawLine(blackPen, new Point(objectStart, hs), new Point(CellWidth_ + objectStart, hs));
                                break;
                            default:
                                blackFont = new SolidBrush(Color.Black);
                                break;
                        }
                        // No separator is drawn after the last cell, because the image's right
                        // border already closes the band.
                        if (i + 1 < _timeLineDaysCount)
                        {
                            objGraphics.DrawLine(blackPen, new Point(CellWidth_ + objectStart, 1), new Point(CellWidth_ + objectStart, hs));
                        }
                        // The label is the day of the month, centred in the cell. Centring uses
                        // the integer half of the cell width minus half the measured text width.
                        objGraphics.DrawString(dateStart.AddDays(i).Day.ToString(), headerFont, blackFont, objectStart + CellWidth_ / 2 - objGraphics.MeasureString(dateStart.AddDays(i).Day.ToString(), headerFont).Width / 2, 0);
                        objectStart += CellWidth_ + 1;
                    }
                    objectStart = columnStart + 1;
                    blackFont = new SolidBrush(Color.Black);
                    for (int i = 0; i < _timeLineHoursCount; i++)
                    {
                        int CellWidth_ = (_multiplier + 1) * 60 - 1;
                        if (i + 1 < _timeLineHoursCount)
                        {
                            objGraphics.DrawLine(blackPen, new Point(CellWidth_ + objectStart, hs + 1), new Point(CellWidth_ + objectStart, hs * 2));
                        }
                        // Labels show the hour of day from dateStart.AddHours(i), so across
                        // several days they repeat 0 to 23, shifted by any time of day in
                        // dateStart.
                        objGraphics.DrawString(dateStart.AddHours(i).Hour.ToString(), headerFont, blackFont, objectStart + CellWidth_ / 2 - objGraphics.MeasureString(dateStart.AddHours(i).Hour.ToString(), headerFont).Width / 2, hs);
                        objectStart += CellWidth_ + 1;
                    }
                    objectStart = columnStart + 1;
                    // The bottom band is the base unit. Each boundary also gets a light grey grid
                    // line running down through every data row, from 3 * hs + 1 to 3 * hs + hs *
                    // rowCount.
                    Pen bluePen = new Pen(System.Drawing.ColorTranslator.FromHtml("#E5E5E5"));
                    for (int i = 0; i < _timeLineMinutesCount; i++)
                    {
                        int CellWidth_ = (_multiplier);
                        if (i + 1 < _timeLineMinutesCount)
                        {
                            objGraphics.DrawLine(blackPen, new Point(CellWidth_ + objectStart, 2 * hs + 1), new Point(CellWidth_ + objectStart, 3 * hs));
                            objGraphics.DrawLine(bluePen, new Point(CellWidth_ + objectStart, 3 * hs + 1), new Point(CellWidth_ + objectStart, 3 * hs + hs * localDataTable.Rows.Count));
                        }
                        objGraphics.DrawString(dateStart.AddMinutes(i).Minute.ToString(), headerFont, blackFont, objectStart + CellWidth_ / 2 - objGraphics.MeasureString(dateStart.AddMinutes(i).Minute.ToString(), headerFont).Width / 2, 2 * hs);
                        objectStart += CellWidth_ + 1;
                    }
                    break;
                case eTLViewType.Quarter:
                    for (int i = 0; i < _timeLineDaysCount; i++)
                    {
                        // One day in the Quarter view spans 24 * 4 quarter-hour units. Each hour
                        // below spans 4 units.
                        int CellWidth_ = (_multiplier + 1) * 24 * 4 - 1;
                        switch (dateStart.AddDays(i).DayOfWeek)
                        {
                            case (System.DayOfWeek.Sunday): case (System.DayOfWeek.Saturday):
                                blackFont = new SolidBrush(Color.Red);
                                rect = new Rectangle(objectStart, 1, CellWidth_, hs);
                                blueBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedEnd), System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedStart), LinearGradientMode.Vertical);
                                objGraphics.FillRectangle(blueBrush, rect);
                                objGraphics.DrawLine(blackPen, new Point(objectStart, hs), new Point(CellWidth_ + objectStart, hs));
                                break;
                            default:
                                blackFont = new SolidBrush(Color.Black);
                                break;
                        }
                        if (i + 1 < _timeLineDaysCount)
                        {
                            objGraphics.DrawLine(blackPen, new Point(CellWidth_ + objectStart, 1), new Point(CellWidth_ + objectStart, hs));
                        }
                        objGraphics.DrawString(dateStart.AddDays(i).Day.ToString(), headerFont, blackFont, objectStart + CellWidth_ / 2 - objGraphics.MeasureString(dateStart.AddDays(i).Day.ToString(), headerFont).Width / 2, 0);
                        objectStart += CellWidth_ + 1;
                    }
                    objectStart = columnStart + 1;
                    blackFont = new SolidBrush(Color.Black);
                    for (int i = 0; i < _timeLineHoursCount; i++)
                    {
                        int CellWidth_ = (_multiplier + 1) * 4 - 1;
                        if (i + 1 < _timeLineHoursCount)
                        {
                            objGraphics.DrawLine(blackPen, new Point(CellWidth_ + objectStart, hs + 1), new Point(CellWidth_ + objectStart, hs * 2));
                        }
                        objGraphics.DrawString(dateStart.AddHours(i).Hour.ToString(), headerFont, blackFont, objectStart + CellWidth_ / 2 - objGraphics.MeasureString(dateStart.AddHours(i).Hour.ToString(), headerFont).Width / 2, hs);
                        objectStart += CellWidth_ + 1;
                    }
                    objectStart = columnStart + 1;
                    // bluePen is declared in the Week section. Switch sections share one scope, so
                    // the name is visible here, but it must be assigned again because the Week
                    // assignment does not run on this path.
                    bluePen = new Pen(System.Drawing.ColorTranslator.FromHtml("#E5E5E5"));
                    for (int i = 0; i < _timeLineQuartersCount; i++)
                    {
                        int CellWidth_ = (_multiplier);
                        if (i + 1 < _timeLineQuartersCount)
                        {
                            objGraphics.DrawLine(blackPen, new Point(CellWidth_ + objectStart, 2 * hs + 1), new Point(CellWidth_ + objectStart, 3 * hs));
                            objGraphics.DrawLine(bluePen, new Point(CellWidth_ + objectStart, 3 * hs + 1), new Point(CellWidth_ + objectStart, 3 * hs + hs * localDataTable.Rows.Count));

                        }
                        // Quarter labels are the minute of dateStart plus i * 15, which gives 0,
                        // 15, 30, 45 when dateStart falls on a whole hour.
                        objGraphics.DrawString(dateStart.AddMinutes(i * 15).Minute.ToString(), headerFont, blackFont, objectStart + CellWidth_ / 2 - objGraphics.MeasureString(dateStart.AddMinutes(i * 15).Minute.ToString(), headerFont).Width / 2, 2 * hs);
                        objectStart += CellWidth_ + 1;
                    }

                    break;
                case eTLViewType.Month:
                    for (int i = 0; i < _timeLineMonthsCount; i++)
                    {
                        // A month cell's width uses only the days of that month that fall inside
                        // the range. With 15 September to 10 October and multiplier 30, September
                        // gets 31 * 24 * 16 - 1 pixels.
                        int CellWidth_ = ((_multiplier + 1) * 24 * daysInMonth(dateStart.AddMonths(i).Year, dateStart.AddMonths(i).Month)) - 1;
                        if (i + 1 < _timeLineMonthsCount)
                        {
                            objGraphics.DrawLine(blackPen, new Point(CellWidth_ + objectStart, 1), new Point(CellWidth_ + objectStart, hs));
                        }
                        // The month label is the month number.
                        objGraphics.DrawString(dateStart.AddMonths(i).Month.ToString() + "", headerFont, blackFont, objectStart + CellWidth_ / 2 - objGraphics.MeasureString(dateStart.AddMonths(i).Month.ToString(), headerFont).Width / 2, 0);
                        objectStart += CellWidth_ + 1;
                    }
                    objectStart = columnStart + 1;

                    bluePen = new Pen(System.Drawing.ColorTranslator.FromHtml("#E5E5E5"));
                    for (int i = 0; i < _timeLineDaysCount; i++)
                    {
                        // A day in the Month view spans 24 hour units. Weekend highlighting moves
                        // to the middle band here because days are the second scale in this view.
                        int CellWidth_ = ((_multiplier + 1) * 24) - 1;
                        switch (dateStart.AddDays(i).DayOfWeek)
                        {
                            case (System.DayOfWeek.Sunday): case (System.DayOfWeek.Saturday):
                                blackFont = new SolidBrush(Color.Red);
                                rect = new Rectangle(objectStart, hs + 1, CellWidth_, hs);
                                blueBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedEnd), System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedStart), LinearGradientMode.Vertical);
                                objGraphics.FillRectangle(blueBrush, rect);
                                objGraphics.DrawLine(blackPen, new Point(objectStart, 2 * hs), new Point(CellWidth_ + objectStart, 2 * hs));
                                break;
                            default:
                                blackFont = new SolidBrush(Color.Black);
                                break;
                        }

                        if (i + 1 < _timeLineDaysCount)
                        {
                            objGraphics.DrawLine(blackPen, new Point(CellWidth_ + objectStart, hs + 1), new Point(CellWidth_ + objectStart, 2 * hs));
                        }
                        objGraphics.DrawString(dateStart.AddDays(i).Day.ToString(), headerFont, blackFont, objectStart + CellWidth_ / 2 - objGraphics.MeasureString(dateStart.AddDays(i).Day.ToString(), headerFont).Width / 2, hs);
                        objectStart += CellWidth_ + 1;
                    }
                    objectStart = columnStart + 1;
                    blackFont = new SolidBrush(Color.Black);
                    for (int i = 0; i < _timeLineHoursCount; i++)
                    {
                        // Hours are the base unit in the Month view, each _multiplier wide plus a
                        // one-pixel separator, with grid lines running down through the rows.
                        int CellWidth_ = (_multiplier);
                        if (i + 1 < _timeLineHoursCount)
                        {
                            objGraphics.DrawLine(blackPen, new Point(CellWidth_ + objectStart, 2 * hs + 1), new Point(CellWidth_ + objectStart, 3 * hs));
                            objGraphics.DrawLine(bluePen, new Point(CellWidth_ + objectStart, 3 * hs + 1), new Point(CellWidth_ + objectStart, 3 * hs + hs * localDataTable.Rows.Count));
                        }
                        objGraphics.DrawString(dateStart.AddHours(i).Hour.ToString(), headerFont, blackFont, objectStart + CellWidth_ / 2 - objGraphics.MeasureString(dateStart.AddHours(i).Hour.ToString(), headerFont).Width / 2, 2 * hs);
                        objectStart += CellWidth_ + 1;
                    }
                    break;
                case eTLViewType.Year:
                    for (int i = 0; i < _timeLineYearsCount; i++)
                    {
                        // A year cell covers only the in-range days of that year. For 1–30
                        // September 2008 with multiplier 30, that is 31 * 30 - 1 = 929 pixels, one
                        // pixel short of the 930 the band advances.
                        int CellWidth_ = ((_multiplier + 1) * daysInYear(dateStart.AddYears(i).Year)) - 1;
                        if (i + 1 < _timeLineYearsCount)
                        {
                            objGraphics.DrawLine(blackPen, new Point(CellWidth_ + objectStart, 1), new Point(CellWidth_ + objectStart, hs));
                        }
                        objGraphics.DrawString(dateStart.AddYears(i).Year.ToString(), headerFont, blackFont, objectStart + CellWidth_ / 2 - objGraphics.MeasureString(dateStart.AddYears(i).Year.ToString(), headerFont).Width / 2, 0);
                        objectStart += CellWidth_ + 1;
                    }
                    objectStart = columnStart + 1;
                    for (int i = 0; i < _timeLineMonthsCount; i++)
                    {
                        int CellWidth_ = ((_multiplier + 1) * daysInMonth(dateStart.AddMonths(i).Year, dateStart.AddMonths(i).Month)) - 1;
                        if (i + 1 < _timeLineMonthsCount)
                        {
                            objGraphics.DrawLine(blackPen, new Point(CellWidth_ + objectStart, hs + 1), new Point(CellWidth_ + objectStart, 2 * hs));
                        }
                        objGraphics.DrawString(dateStart.AddMonths(i).Month.ToString(), headerFont, blackFont, objectStart + CellWidth_ / 2 - objGraphics.MeasureString(dateStart.AddMonths(i).Month.ToString(), headerFont).Width / 2, hs);
                        objectStart += CellWidth_ + 1;
                    }
                    objectStart = columnStart + 1;
                    bluePen = new Pen(System.Drawing.ColorTranslator.FromHtml("#E5E5E5"));
                    for (int i = 0; i < _timeLineDaysCount; i++)
                    {
                        // Here CellWidth_ already includes the separator, so the separator is
                        // drawn at CellWidth_ - 1 and objectStart moves by exactly _multiplier + 1
                        // per day.
                        int CellWidth_ = ((_multiplier + 1));
                        switch (dateStart.AddDays(i).DayOfWeek)
                        {
                            case (System.DayOfWeek.Sunday): case (System.DayOfWeek.Saturday):
                                blackFont = new SolidBrush(Color.Red);
                                // The weekend fill is _multiplier wide and sits in the bottom
                                // band, because days are the base unit in the Year view.
                                rect = new Rectangle(objectStart, 2 * hs + 1, _multiplier, hs);
                                blueBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedEnd), System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedStart), LinearGradientMode.Vertical);
                                objGraphics.FillRectangle(blueBrush, rect);
                                objGraphics.DrawLine(blackPen, new Point(objectStart, 3 * hs), new Point(CellWidth_ + objectStart - 1, 3 * hs));
                                break;
                            default:
                                blackFont = new SolidBrush(Color.Black);
                                break;
                        }
                        if (i + 1 < _timeLineDaysCount)
                        {
                            objGraphics.DrawLine(blackPen, new Point(CellWidth_ + objectStart - 1, 2 * hs + 1), new Point(CellWidth_ + objectStart - 1, 3 * hs));
                            objGraphics.DrawLine(bluePen, new Point(CellWidth_ + objectStart - 1, 3 * hs + 1), new Point(CellWidth_ + objectStart - 1, 3 * hs + hs * localDataTable.Rows.Count));

                        }
                        // The day label is centred on _multiplier rather than on CellWidth_, which
                        // keeps it inside the area to the left of the separator.
                        objGraphics.DrawString(dateStart.AddDays(i).Day.ToString(), headerFont, blackFont, objectStart + _multiplier / 2 - objGraphics.MeasureString(dateStart.AddDays(i).Day.ToString(), headerFont).Width / 2, 2 * hs);
                        objectStart += CellWidth_ + 1 - 1;
                    }

                    break;
                default:

                    break;
            }
            blackFont = new SolidBrush(Color.Black);

            //Отображение записей
            localDataTable = dt.DefaultView.ToTable(true, dataFields);
            string criteria = "";
            string dateFrom = "";
            // Each TLineFields entry gives a field name in the TLine table. A missing entry or
            // field name leaves an empty string. Only dateFrom, dateTo and description are read in
            // the drawing loop below.
            if (_myObject.myConfigure.TLineFields.ItemDateFrom != null && _myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldName != null)
            {
                dateFrom = _myObject.myConfigure.TLineFields.ItemDateFrom.F_FieldName;
            }
            string dateTo = "";
            if (_myObject.myConfigure.TLineFields.ItemDateTo != null && _myObject.myConfigure.TLineFields.ItemDateTo.F_FieldName != null)
            {
                dateTo = _myObject.myConfigure.TLineFields.ItemDateTo.F_FieldName;
            }
            string description = "";
            if (_myObject.myConfigure.TLineFields.Description != null && _myObject.myConfigure.TLineFields.Description.F_FieldName != null)
            {
                description = _myObject.myConfigure.TLineFields.Description.F_FieldName;
            }
            string BGColor = "";
            if (_myObject.myConfigure.TLineFields.ItemBGColor != null && _myObject.myConfigure.TLineFields.ItemBGColor.F_FieldName != null)
            {
                BGColor = _myObject.myConfigure.TLineFields.ItemBGColor.F_FieldName;
            }
            string StartColor = "";
            if (_myObject.myConfigure.TLineFields.ItemBGColorStart != null && _myObject.myConfigure.TLineFields.ItemBGColorStart.F_FieldName != null)
            {
                StartColor = _myObject.myConfigure.TLineFields.ItemBGColorStart.F_FieldName;
            }
            else
            {
                // Without configured colour fields, the scheme's gradient colours are used. A
                // configured value is a field name (the records' colours are in that field), so
                // the brushes below take the scheme's colours, not these names.
                StartColor = ar.StyleShema.GradientUnselectedStart;
            }
            SolidBrush BGColorStart = new SolidBrush(System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedStart));
            string StopColor = "";
            if (_myObject.myConfigure.TLineFields.ItemBGColorStop != null && _myObject.myConfigure.TLineFields.ItemBGColorStop.F_FieldName != null)
            {
                StopColor = _myObject.myConfigure.TLineFields.ItemBGColorStop.F_FieldName;
            }
            else
            {
                StopColor = ar.StyleShema.GradientUnselectedEnd;
            }
            SolidBrush BGColorStop = new SolidBrush(System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedEnd));
            string ItemsText = "";
            // objectStart now tracks the row's y position. It begins at the first data row, 3 *
            // hs, and moves down hs per distinct row, matching the background rows drawn earlier.
            objectStart = 3 * hs;
            headerFont = new Font(new FontFamily("Verdana"), 8, FontStyle.Regular);
            foreach (DataRow row in localDataTable.Rows)
            {
                ItemsText = "";
                foreach (DataColumn col in localDataTable.Columns)
                {
                    // The filter matches every column of the distinct table against this row's
                    // value. Single quotes are doubled, because DataTable filter expressions escape a
                    // quote that way.
                    ItemsText = ItemsText + (ItemsText == "" ? "" : " AND ") + col.ColumnName + "='" + row[col].ToString().Replace("'", "''") + "'";
                }
                // Select returns every record of the row's group, sorted by the start-date field.
                // Each record becomes one bar on that row.
                foreach (DataRow itemrow in dt.Select(ItemsText, dateFrom))
                {
                    int drawStart = 0, drawLenght = 0;
                    // Both dates are parsed from the record's text form with the current culture.
                    // A value that does not parse throws, and no image is written.
                    DateTime startTime = DateTime.Parse(itemrow[dateFrom].ToString()), endTime = DateTime.Parse(itemrow[dateTo].ToString());
                    // The offset from the timeline start is turned into base units and multiplied
                    // by _multiplier + 1 to get a pixel x relative to columnStart.
                    TimeSpan ddd = startTime - dateStart;
                    switch (eType)
                    {
                        case eTLViewType.Week:
                            // Week view: whole minutes from the start, with seconds dropped.
                            // Adding one second to the end makes an end like 10:29:59 count as
                            // 10:30, so 10:00 to 10:29:59 gives 30 units, which is 930 pixels at
                            // multiplier 30.
                            drawStart = ((ddd.Days * 1440) + (ddd.Hours * 60) + ddd.Minutes) * (_multiplier + 1);
                            ddd = endTime.AddSeconds(1) - startTime;
                            drawLenght = ((ddd.Days * 1440) + (ddd.Hours * 60) + ddd.Minutes) * (_multiplier + 1); ;
                            break;
                        case eTLViewType.Quarter:
                            // Quarter view: days * 96 + hours * 4 + minutes / 15. The integer
                            // division rounds a partial quarter down, so 10:00 to 10:44:59 (45
                            // minutes after the added second) gives 3 units.
                            drawStart = ((ddd.Days * 96) + (ddd.Hours * 4) + ddd.Minutes / 15) * (_multiplier + 1);
                            ddd = endTime.AddSeconds(1) - startTime;
                            drawLenght = ((ddd.Days * 96) + (ddd.Hours * 4) + ddd.Minutes / 15) * (_multiplier + 1); ;
                            break;
                        case eTLViewType.Month:
                            // Month view: whole hours from the start and for the length. The added
                            // second makes an end at hh:59:59 take up the full hour.
                            drawStart = (ddd.Days * 24 + ddd.Hours) * (_multiplier + 1);
                            ddd = (endTime.AddSeconds(1)) - startTime;
                            drawLenght = (ddd.Days * 24 + ddd.Hours) * (_multiplier + 1);
                            break;
                        case eTLViewType.Year:
                            // Year view: whole days. The length counts both end days, so 3 to 5
                            // September gives (2 + 1) * 31 = 93 pixels, starting 2 * 31 = 62
                            // pixels after columnStart when the range starts on 1 September.
                            drawStart = ddd.Days * (_multiplier + 1);
                            ddd = endTime - startTime;
                            drawLenght = (ddd.Days + 1) * (_multiplier + 1);
                            break;
                        default:
                            break;
                    }
                    // Builds the record's key from its primary-key fields. The result is not used
                    // by the drawing that follows.
                    string itemKey = GetItemKey(itemrow, _myObject.PKLists);
                    string txt = "";
                    if (description != "")
                    {
                        txt = itemrow[description].ToString();
                    }
                    // Only a positive length is filled with the gradient. The outline below is
                    // always drawn, so a zero-length record shows as a single vertical line.
                    if (drawLenght > 0)
                    {
                        rect = new Rectangle(columnStart + drawStart, objectStart + 1, drawLenght, hs);
                        blueBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedStart), System.Drawing.ColorTranslator.FromHtml(ar.StyleShema.GradientUnselectedEnd), LinearGradientMode.Vertical);
                        objGraphics.FillRectangle(blueBrush, rect);
                    }
                    objGraphics.DrawLine(blackPen, new Point(columnStart + drawStart, objectStart + 1), new Point(columnStart + drawStart, objectStart + 1 + hs));
                    objGraphics.DrawLine(blackPen, new Point((columnStart + drawStart + drawLenght), objectStart + 1), new Point((columnStart + drawStart + drawLenght), objectStart + 1 + hs));
                    objGraphics.DrawLine(blackPen, new Point((columnStart + drawStart), objectStart + 1), new Point((columnStart + drawStart + drawLenght), objectStart + 1));
                    objGraphics.DrawLine(blackPen, new Point((columnStart + drawStart), objectStart + 1 + hs), new Point((columnStart + drawStart + drawLenght), objectStart + 1 + hs));
                    // The description text is centred over the bar and can spill past short bars,
                    // since it is not trimmed.
                    objGraphics.DrawString(txt, headerFont, blackFont, columnStart + drawStart + drawLenght / 2 - objGraphics.MeasureString(txt, headerFont).Width / 2, objectStart + 1);
                }
                objectStart += hs;
            }

            // The bitmap is encoded to memory first, so Content-Length can be set from the exact
            // PNG size before any bytes are sent.
            MemoryStream OutStream = new MemoryStream();
            objBmp.Save(OutStream, ImageFormat.Png);
            // Clearing the content and headers drops the page markup and headers already buffered,
            // so the response carries only the image.
            Response.Clear();
            Response.ClearContent();
            Response.ClearHeaders();

            //Set buffer to true
            Response.BufferOutput = true;

            Response.AppendHeader("Content-Disposition", "filename=TLinePreview.png");
            Response.AddHeader("Content-Length", OutStream.Length.ToString());

            Response.ContentType = "image/x-png";
            // GetBuffer returns the stream's internal array, which can be larger than the data.
            // Passing OutStream.Length writes only the PNG bytes.
            Response.OutputStream.Write(OutStream.GetBuffer(), 0, (int)OutStream.Length);
            Response.Flush();
            Response.Close();
            // Response.End stops the rest of the page pipeline for this request, so nothing is
            // rendered after the image.
            Response.End();
        }

        #region TimeLine
        #region  Перерасчет количества меток интервалов времени (центральная шкала)
        /// <summary>
        /// Количество базовых интервалов времени (метки центральной шкалы)
        /// </summary>
        private int baseUnitCount
        {
            get
            {
                int ret = 0;
                // Returns the count of the view's finest scale. The image width and every band's
                // total width are built from it. Any other eType value leaves 0, and the image
                // then spans only the text columns.
                switch (eType)
                {
                    case eTLViewType.Week:
                        ret = _timeLineMinutesCount;
                        break;
                    case eTLViewType.Quarter:
                        ret = _timeLineQuartersCount;
                        break;
                    case eTLViewType.Month:
                        ret = _timeLineHoursCount;
                        break;
                    case eTLViewType.Year:
                        ret = _timeLineDaysCount;
                        break;
                }
                return ret;
            }
        }
        /// <summary>
        /// Подсчет количества минутных  интервалов от начала временной шкалы
        /// </summary>
        private void timeLineMinutesCountGet()
        {
            // The day count is recomputed only when it is still 0. For an empty range it stays 0,
            // and the minute count is then 0 as well.
            if (_timeLineDaysCount == 0)
            {
                timeLineDaysCountGet();
            }
            // Example: 7 days give 7 * 24 * 60 = 10080 minute units.
            _timeLineMinutesCount = _timeLineDaysCount * 24 * 60;
        }
        /// <summary>
        /// Подсчет количества четверти часовых интервалов от начала временной шкалы
        /// </summary>
        private void timeLineQuartersCountGet()
        {
            if (_timeLineDaysCount == 0)
            {
                timeLineDaysCountGet();
            }
            // Example: 30 days give 30 * 96 = 2880 quarter-hour units.
            _timeLineQuartersCount = _timeLineDaysCount * 24 * 4;
        }

        /// <summary>
        /// Подсчет количества часовых интервалов от начала временной шкалы
        /// </summary>
        private void timeLineHoursCountGet()
        {
            if (_timeLineDaysCount == 0)
            {
                timeLineDaysCountGet();
            }
            // Example: 30 days give 720 hour units.
            _timeLineHoursCount = _timeLineDaysCount * 24;
        }

        /// <summary>
        /// Подсчет количества дней от начала временной шкалы
        /// </summary>
        private void timeLineDaysCountGet()
        {
            // Counts days by stepping from dateStart while the step is not past dateEnd, so both
            // ends are included: 1 to 30 September gives 30. Time of day is compared too, so an
            // end earlier in the day than the start drops the last day. An end before the start
            // gives 0.
            _timeLineDaysCount = 0;
            DateTime date = dateStart;
            while (dateEnd >= date)
            {
                date = date.AddDays(1);
                _timeLineDaysCount++;
            }
        }
        /// <summary>
        /// Подсчет количества месяцев от начала временной шкалы
        /// </summary>
        private void timeLineMonthsCountGet()
        {
            _timeLineMonthsCount = 0;
            DateTime date = dateStart;
            // The start is moved to the first of its month so that the day of the month cannot
            // stop the loop early. Only year and month are compared: November 2008 to February
            // 2009 gives 4.
            date = new DateTime(date.Year, date.Month, 1);
            while (dateEnd.Year > date.Year || (dateEnd.Year == date.Year && dateEnd.Month >= date.Month))
            {
                _timeLineMonthsCount++;
                date = date.AddMonths(1);
            }
        }

        /// <summary>
        /// Подсчет количества лет от начала временной шкалы
        /// </summary>
        private void timeLineYearsCountGet()
        {
            _timeLineYearsCount = 0;
            DateTime date = dateStart;
            // Counts the calendar years from dateStart's year through dateEnd's year, so 2008 to
            // 2009 gives 2. AddYears from 29 February moves to 28 February and still changes the
            // year.
            while (dateEnd.Year >= date.Year)
            {
                date = date.AddYears(1);
                _timeLineYearsCount++;
            }
        }
        #endregion

        #region Прочие функции
        /// <summary>
        /// Определение количества дней в указаном году
        /// </summary>
        /// <param name="_Year">Год</param>
        /// <returns>Количество дней</returns>
        private int daysInYear(int _Year)
        {
            // The month lengths are summed to give the year's length, 365 or 366, and then every
            // day of the year is checked against the range. For 2008 with 1–30 September, 30 days
            // qualify.
            int _countDaysOfFullMonths = 0, _countDaysCriteria = 0;
            for (int _i = 1; _i < 13; _i++)
            {
                _countDaysOfFullMonths += DateTime.DaysInMonth(_Year, _i);
            }
            DateTime _date = new DateTime(_Year, 1, 1);
            for (int _i = 0; _i < _countDaysOfFullMonths; _i++)
            {
                // Each candidate day is at midnight, so a dateStart with a later time of day
                // leaves its own first day out.
                if (_date >= dateStart && _date <= dateEnd)
                {
                    _countDaysCriteria++;
                }
                _date = _date.AddDays(1);
            }
            return _countDaysCriteria;
        }
        /// <summary>
        /// Определение количества дней в указаном месяце
        /// </summary>
        /// <param name="_Year">Год</param>
        /// <param name="_Month">Месяц</param>
        /// <returns>Количество дней</returns>
        private int daysInMonth(int _Year, int _Month)
        {
            int _countDaysOfFullMonths = 0, _countDaysCriteria = 0;
            // Walks every day of the month and counts those between dateStart and dateEnd. The
            // month cells use this so that partial first and last months get only their in-range
            // width.
            _countDaysOfFullMonths = DateTime.DaysInMonth(_Year, _Month);
            DateTime _date = new DateTime(_Year, _Month, 1);
            for (int _i = 0; _i < _countDaysOfFullMonths; _i++)
            {
                if (_date >= dateStart && _date <= dateEnd)
                {
                    _countDaysCriteria++;
                }
                _date = _date.AddDays(1);
            }
            return _countDaysCriteria;
        }
        /// <summary>
        /// Определение количества месяцев в указаном году.
        /// </summary>
        /// <param name="_Year">Год</param>
        /// <returns>Количество месяцев</returns>
        private int monthsInYear(int _Year)
        {
            int _countMonths = 0;
            DateTime _date = new DateTime(_Year, 1, 1);
            for (int _i = 1; _i < 13; _i++)
            {
                // A month counts when its year and month lie between the start's and end's year
                // and month. Days are ignored, so any overlap counts the whole month.
                if ((_date.Year > dateStart.Year || (_date.Year == dateStart.Year && _date.Month >= dateStart.Month))
                    && (_date.Year < dateEnd.Year || (_date.Year == dateEnd.Year && _date.Month <= dateEnd.Month)))
                {
                    _countMonths++;
                }
                _date = _date.AddMonths(1);
            }
            return _countMonths;
        }
        /// <summary>
        /// Составление ключа объекта
        /// </summary>
        /// <param name="r">Строка результирующей таблицы</param>
        /// <param name="Keys">Список полей первичного ключа</param>
        private string GetItemKey(DataRow r, string Keys)
        {
            string ItemKey = "";
            // Empty parts from a trailing or doubled ";" are skipped. Each key value is followed
            // by ";", so "ID;Ver;" on a row with 12 and 3 gives "12;3;", and an empty key list
            // gives an empty key.
            string[] k = Keys.Split(';');
            for (int i = 0; i < k.Length; i++)
            {
                if (k[i] != "")
                {
                    ItemKey += r[k[i]].ToString() + ";";
                }
            }
            return ItemKey;
        }
        #endregion
        #endregion
    }
}
