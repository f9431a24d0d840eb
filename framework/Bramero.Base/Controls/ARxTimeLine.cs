/*
 * Draws data rows as a table: each row shows its Columns cells, then a cell with a bar whose left
 * offset and width are percentages of the ARxDateStart..ARxDateEnd span in minutes. OnPreRender
 * copies the DataSource rows, and Render draws them with a view selector, an editor of FieldsStd
 * inputs and three buttons. Each clickable element posts back an argument such as "click$key",
 * "view" or "save". RaisePostBackEvent updates SelectedKeyValue, ARxViewType or the FieldsStd
 * values from the posted form, then raises the matching event. Only the dates, view type and
 * selected key live in ViewState; the page sets the other properties on each request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bramero.Base.Controls.Support;

namespace Bramero.Base.Controls
{
    /// <summary>The span one timeline cell stands for (older names: eDay, eWeek, eMonth).</summary>
    public enum eTLViewType { Minutes, Cell60, Day, Week, Month, Quarter, Year, eDay, eWeek, eMonth }

    /// <summary>A field of the timeline's item editor: the form field and the value typed.</summary>
    [Serializable]
    public class sTLineItem
    {
        /// <summary>
        /// FieldID also names the editor input posted as UniqueID + "$f_" + FieldID, whose text
        /// RaisePostBackEvent copies into Value.
        /// </summary>
        public sTLineItem(string fieldID) { FieldID = fieldID; }
        public string FieldID { get; set; }
        public string Caption { get; set; }
        public string Type { get; set; }
        public bool ReadOnly { get; set; }
        public object Value { get; set; }
    }

    /// <summary>A timeline: one row a data row (its Columns first), a bar from ARxFieldStart to ARxFieldEnd within ARxDateStart..ARxDateEnd.
    /// Clicking a bar selects it (ItemClick); its editor (FieldsStd) saves it (ItemChanged), adds one (ItemAdd) or deletes it (ItemDelete).</summary>
    public class ARxTimeLine : WebControl, IPostBackEventHandler
    {
        /// <summary>
        /// Cleared and refilled in every OnPreRender, so rows never pile up across renders; Render
        /// only reads it.
        /// </summary>
        private readonly List<DataRowView> rows = new List<DataRowView>();

        public ARxTimeLine()
        {
            Columns = new List<ARxTLColumn>();
            FieldsStd = new sTLineItem[0];
            ARxMultiplier = 30;
        }

        public event EventHandler ItemChanged, ItemClick, ItemAdd, ItemDelete, ViewChanged;

        /// <summary>
        /// Defaults are worked out on each read, so with nothing stored the range runs from today
        /// to a month later, as of that read.
        /// </summary>
        public DateTime ARxDateStart { get { return ARxCore.Get(ViewState, "DS", DateTime.Today); } set { ViewState["DS"] = value; } }
        public DateTime ARxDateEnd { get { return ARxCore.Get(ViewState, "DE", DateTime.Today.AddMonths(1)); } set { ViewState["DE"] = value; } }
        public eTLViewType ARxViewType { get { return ARxCore.Get(ViewState, "VT", eTLViewType.Month); } set { ViewState["VT"] = value; } }
        /// <summary>
        /// A null is stored as "", the same value the getter gives when nothing is stored.
        /// </summary>
        public string SelectedKeyValue { get { return ARxCore.Get(ViewState, "SK", ""); } set { ViewState["SK"] = value ?? ""; } }
        public int ARxMultiplier { get; set; }
        public double ARxGroupWidth { get; set; }
        public string ARxItemEditForm { get; set; }
        public int ARxItemEditFormHeight { get; set; }
        public int ARxItemEditFormWidth { get; set; }
        public string ARxButtonNewText { get; set; }
        public string ARxButtonSaveText { get; set; }
        public string ARxButtonDeleteText { get; set; }
        public string ARxPreviewLink { get; set; }
        /// <summary>The message shown after the last change (an error, or "").</summary>
        public string ARxReturnMessage { get; set; }
        public string ARxFieldStart { get; set; }
        public string ARxFieldEnd { get; set; }
        public string ARxFieldDesc { get; set; }
        public string ARxFieldItemBGColor { get; set; }
        public string ARxFieldItemBGColorStart { get; set; }
        public string ARxFieldItemBGColorStop { get; set; }
        public sTLineItem[] FieldsStd { get; set; }
        public string KeyField { get; set; }
        public List<ARxTLColumn> Columns { get; private set; }
        public object DataSource { get; set; }
        public bool EnablePostbackChange { get; set; }
        public bool ShowPrint { get; set; }
        public bool ShowScale { get; set; }

        /// <summary>The rows of the DataSource as it stands when drawn (the form sets it, and binds nothing).</summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            rows.Clear();
            // A DataView is used as is, and a DataTable through its DefaultView, so that view's
            // sort and filter apply; any other DataSource type gives no rows.
            DataView v = DataSource as DataView ?? (DataSource is DataTable ? ((DataTable)DataSource).DefaultView : null);
            if (v != null) foreach (DataRowView r in v) rows.Add(r);
        }

        private string KeyOf(DataRowView r)
        {
            // Joins each named field that exists in the table, each followed by ';'. Empty or
            // missing names are skipped. For KeyField "Id;Ver" with Id=5 and Ver=2, this gives
            // "5;2;", which Render posts as "click$5;2;" and compares with SelectedKeyValue.
            string k = "";
            foreach (string f in (KeyField ?? "").Split(';'))
                if (f != "" && r.Row.Table.Columns.Contains(f)) k += Convert.ToString(r[f], CultureInfo.InvariantCulture) + ";";
            return k;
        }

        private static string Get(DataRowView r, string field)
        {
            // Gives "" for an empty field name or a column the table lacks; a DBNull value also
            // converts to "".
            return !string.IsNullOrEmpty(field) && r.Row.Table.Columns.Contains(field) ? Convert.ToString(r[field], CultureInfo.InvariantCulture) : "";
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            // Splits on every '$', so for "click" only the text up to the next '$' becomes the
            // selected key.
            string[] a = eventArgument.Split('$');
            switch (a[0])
            {
                case "click":
                    SelectedKeyValue = a.Length > 1 ? a[1] : "";
                    if (ItemClick != null) ItemClick(this, EventArgs.Empty);
                    break;
                case "view":
                    // The new view comes from the posted select named UniqueID + "$view", not from
                    // the argument. Enum.Parse throws if the posted text is not a member name;
                    // Render only offers five names.
                    ARxViewType = (eTLViewType)Enum.Parse(typeof(eTLViewType), Context.Request.Form[UniqueID + "$view"]);
                    if (ViewChanged != null) ViewChanged(this, EventArgs.Empty);
                    break;
                case "delete":
                    if (ItemDelete != null) ItemDelete(this, EventArgs.Empty);
                    break;
                case "save":
                case "add":
                    // Copies posted values into the FieldsStd items before raising the event. An
                    // item with no posted input keeps its Value. Since FieldsStd starts empty and
                    // is not in ViewState, values land only if the page has set it by now.
                    foreach (sTLineItem i in FieldsStd)
                    {
                        string v = Context.Request.Form[UniqueID + "$f_" + i.FieldID];
                        if (v != null) i.Value = v;
                    }
                    // Both commands share the field copy; "save" raises ItemChanged and "add"
                    // raises ItemAdd.
                    EventHandler h = a[0] == "save" ? ItemChanged : ItemAdd;
                    if (h != null) h(this, EventArgs.Empty);
                    break;
            }
        }

        private string PostBack(string arg)
        {
            // Encoded so the generated script fits inside the double-quoted onclick or onchange
            // attribute.
            return HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackEventReference(this, arg));
        }

        protected override void Render(HtmlTextWriter w)
        {
            // Kept at least 1 minute so the divisions below never divide by zero, even when the
            // end is not after the start.
            double span = Math.Max(1, (ARxDateEnd - ARxDateStart).TotalMinutes);
            w.Write("<div id=\"" + ClientID + "\" class=\"ARxTimeLine\" style=\"overflow:auto;" + (Width.IsEmpty ? "" : "width:" + Width + ";") + (Height.IsEmpty ? "" : "height:" + Height + ";") + "\">");
            w.Write("<div>" + ARxDateStart.ToString("yyyy-MM-dd") + " - " + ARxDateEnd.ToString("yyyy-MM-dd") + " <select name=\"" + UniqueID + "$view\" onchange=\"" + PostBack("view") + "\">");
            // Only five view types are offered. If ARxViewType holds another member, such as
            // Minutes, no option is marked selected.
            foreach (eTLViewType t in new[] { eTLViewType.Day, eTLViewType.Week, eTLViewType.Month, eTLViewType.Quarter, eTLViewType.Year })
                w.Write("<option" + (t == ARxViewType ? " selected=\"selected\"" : "") + ">" + t + "</option>");
            w.Write("</select>" + (string.IsNullOrEmpty(ARxPreviewLink) ? "" : " <a href=\"" + HttpUtility.HtmlAttributeEncode(ARxPreviewLink) + "\">[podgląd]</a>") + "</div>");
            // The message is HTML-encoded, so any markup in it shows as text.
            if (!string.IsNullOrEmpty(ARxReturnMessage)) w.Write("<div style=\"color:red\">" + HttpUtility.HtmlEncode(ARxReturnMessage) + "</div>");
            w.Write("<table cellspacing=\"0\" style=\"border-collapse:collapse;width:100%\">");
            foreach (DataRowView r in rows)
            {
                string key = KeyOf(r);
                w.Write("<tr>");
                foreach (ARxTLColumn c in Columns)
                    w.Write("<td style=\"white-space:nowrap" + (c.Width.IsEmpty ? "" : ";width:" + c.Width) + "\">" + HttpUtility.HtmlEncode(Get(r, c.DataField)) + "</td>");
                DateTime s, e;
                // The TryParse results are ignored; a value that fails to parse leaves
                // DateTime.MinValue, which puts the bar at left 0.
                DateTime.TryParse(Get(r, ARxFieldStart), CultureInfo.InvariantCulture, DateTimeStyles.None, out s);
                DateTime.TryParse(Get(r, ARxFieldEnd), CultureInfo.InvariantCulture, DateTimeStyles.None, out e);
                // For a 30-day range (43200 minutes), a row starting 15 days in (21600) gives left
                // 50, and one lasting 6 days (8640) gives width 20. Width is capped at 100 - left
                // and floored at 0.5, so zero-length, reversed or out-of-range bars still show a
                // sliver.
                double left = Math.Max(0, (s - ARxDateStart).TotalMinutes / span * 100), width = Math.Max(0.5, Math.Min(100 - left, (e - s).TotalMinutes / span * 100));
                // An empty colour field falls back to #6A9BD8 below; the colour text is written
                // into the style as it stands.
                string color = Get(r, ARxFieldItemBGColor);
                w.Write("<td style=\"position:relative;height:20px;min-width:300px;border-bottom:1px solid #ddd\"><div title=\"" + HttpUtility.HtmlAttributeEncode(Get(r, ARxFieldDesc)) +
                    "\" onclick=\"" + PostBack("click$" + key) + "\" style=\"position:absolute;cursor:pointer;top:2px;height:16px;left:" + left.ToString("0.##", CultureInfo.InvariantCulture) +
                    "%;width:" + width.ToString("0.##", CultureInfo.InvariantCulture) + "%;background:" + (color == "" ? "#6A9BD8" : color) + (key == SelectedKeyValue ? ";outline:2px solid #000" : "") + "\">" +
                    HttpUtility.HtmlEncode(Get(r, ARxFieldDesc)) + "</div></td></tr>");
            }
            w.Write("</table><div class=\"ARxTimeLineEdit\">");
            // Input names match what RaisePostBackEvent reads; the caption falls back to FieldID
            // when null.
            foreach (sTLineItem i in FieldsStd)
                w.Write(HttpUtility.HtmlEncode(i.Caption ?? i.FieldID) + " <input type=\"text\" name=\"" + UniqueID + "$f_" + i.FieldID + "\" value=\"" + HttpUtility.HtmlAttributeEncode(Convert.ToString(i.Value)) + "\"" + (i.ReadOnly ? " readonly=\"readonly\"" : "") + " /> ");
            // Each button text uses its built-in label when the property is null; the three
            // buttons post "save", "add" and "delete".
            w.Write("<input type=\"button\" value=\"" + HttpUtility.HtmlAttributeEncode(ARxButtonSaveText ?? "Zapisz") + "\" onclick=\"" + PostBack("save") + "\" />");
            w.Write("<input type=\"button\" value=\"" + HttpUtility.HtmlAttributeEncode(ARxButtonNewText ?? "Nowy") + "\" onclick=\"" + PostBack("add") + "\" />");
            w.Write("<input type=\"button\" value=\"" + HttpUtility.HtmlAttributeEncode(ARxButtonDeleteText ?? "Usuń") + "\" onclick=\"" + PostBack("delete") + "\" />");
            w.Write("</div></div>");
        }
    }
}
