// Stand-in for the DayPilot web controls (DayPilotCalendar, DayPilotScheduler, DayPilotMenu, DayPilotNavigator, DayPilotBubble):
// events from a data source drawn on a day/resource grid; a click, a menu command or a drop posts back and raises the event.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DayPilot.Web.Ui.Enums;
using DayPilot.Web.Ui.Events;
using DayPilot.Web.Ui.Events.Navigator;

namespace DayPilot.Utils
{
    public static class Week
    {
        /// <summary>The Monday of the week holding d (today when none).</summary>
        public static DateTime FirstDayOfWeek(DateTime d)
        {
            return d.Date.AddDays(-(((int)d.DayOfWeek + 6) % 7));
        }

        public static DateTime FirstDayOfWeek()
        {
            return FirstDayOfWeek(DateTime.Today);
        }
    }
}

namespace DayPilot.Web.Ui.Data
{
    /// <summary>An event's source row, read by field name.</summary>
    public class DataItemWrapper
    {
        private readonly object item;
        public DataItemWrapper(object item) { this.item = item; }
        public object this[string field] { get { return DataBinder.Eval(item, field); } }
    }
}

namespace DayPilot.Web.Ui.Resources
{
    /// <summary>The scheduler's rows.</summary>
    public class ResourceCollection : List<Resource> { }
}

namespace DayPilot.Web.Ui
{
    /// <summary>A calendar column (a day or a resource), with its sub-columns.</summary>
    public class Column
    {
        public Column() { Children = new List<Column>(); }
        public string Name { get; set; }
        public string Value { get; set; }
        public DateTime Date { get; set; }
        public string ToolTip { get; set; }
        public List<Column> Children { get; private set; }
    }

    /// <summary>A scheduler row, with its sub-rows.</summary>
    public class Resource
    {
        public Resource() { Children = new Resources.ResourceCollection(); }
        public Resource(string name, string value) : this() { Name = name; Value = value; }
        public string Name { get; set; }
        public string Value { get; set; }
        public bool Expanded { get; set; }
        public Resources.ResourceCollection Children { get; private set; }
    }

    public enum MenuItemAction { JavaScript, PostBack, CallBack }

    public class MenuItem
    {
        public string Text { get; set; }
        public MenuItemAction Action { get; set; }
        public string Command { get; set; }
        public string JavaScript { get; set; }
    }

    /// <summary>A context menu of commands; the calendar shows it for an event. An item runs its JavaScript with the event as e, or posts its command back to the calendar.</summary>
    public class DayPilotMenu : Control
    {
        public DayPilotMenu() { MenuItems = new List<MenuItem>(); }
        public List<MenuItem> MenuItems { get; private set; }

        /// <summary>Script opening the menu at the mouse for the target e; post(c) is the target's postback of command c.</summary>
        internal string Open(string e, string post)
        {
            return "event.preventDefault();event.stopPropagation();var m=document.getElementById('" + ClientID + "');m.e=" + e + ";m.post=function(c){" + post +
                "};m.style.left=event.clientX+'px';m.style.top=event.clientY+'px';m.style.display='';return false;";
        }

        protected override void Render(HtmlTextWriter w)
        {
            w.Write("<div id=\"" + ClientID + "\" class=\"dp_menu\" style=\"display:none;position:fixed;background:#fff;border:1px solid #999;z-index:9100\">");
            foreach (MenuItem m in MenuItems)
                w.Write("<div style=\"padding:2px 8px;cursor:pointer\" onclick=\"" + HttpUtility.HtmlAttributeEncode("var m=document.getElementById('" + ClientID + "');m.style.display='none';var e=m.e;" +
                    (m.Action == MenuItemAction.JavaScript ? m.JavaScript : "m.post('" + HttpUtility.JavaScriptStringEncode(m.Command ?? "") + "');")) + "\">" + HttpUtility.HtmlEncode(m.Text ?? "") + "</div>");
            w.Write("</div><script type=\"text/javascript\">document.addEventListener('click',function(){document.getElementById('" + ClientID + "').style.display='none';});</script>");
        }
    }

    /// <summary>The bubble shown over an event: its tooltip text.</summary>
    public class DayPilotBubble : Control
    {
        /// <summary>
        /// This renders a hidden, empty box that nothing fills or shows; DayPilot's bubble appears
        /// on hover with the event's details.
        /// </summary>
        protected override void Render(HtmlTextWriter w)
        {
            w.Write("<div id=\"" + ClientID + "\" class=\"dp_bubble\" style=\"display:none\"></div>");
        }
    }

    /// <summary>A small month calendar; picking a day (or its week) posts back and raises VisibleRangeChanged.</summary>
    public class DayPilotNavigator : DataBoundControl, IPostBackEventHandler
    {
        private readonly List<DateTime> busy = new List<DateTime>();
        public NavigatorSelectMode SelectMode { get { return ViewState["SM"] == null ? NavigatorSelectMode.Day : (NavigatorSelectMode)ViewState["SM"]; } set { ViewState["SM"] = value; } }
        /// <summary>The length of the selection: 1, 7 or the days of StartDate's month.</summary>
        public int Days { get { return SelectMode == NavigatorSelectMode.Week ? 7 : SelectMode == NavigatorSelectMode.Month ? DateTime.DaysInMonth(StartDate.Year, StartDate.Month) : 1; } }
        public DateTime StartDate { get { return ViewState["SD"] == null ? DateTime.Today : (DateTime)ViewState["SD"]; } set { ViewState["SD"] = value; } }
        public string DataStartField { get; set; }
        public string DataEndField { get; set; }
        /// <summary>
        /// Ignored here: a pick always posts back, where DayPilot also offers callbacks and
        /// JavaScript.
        /// </summary>
        public UserActionHandling VisibleRangeChangedHandling { get; set; }
        /// <summary>The calendar a picked range is sent to, as its "navigate" command.</summary>
        public string BoundDayPilotID { get; set; }
        public event VisibleRangeChangedEventHandler VisibleRangeChanged;

        protected override void PerformDataBinding(IEnumerable data)
        {
            busy.Clear();
            if (data == null || string.IsNullOrEmpty(DataStartField)) return;
            foreach (object o in data)
            {
                object s = DataBinder.Eval(o, DataStartField);
                if (s is DateTime) busy.Add(((DateTime)s).Date);
            }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            DateTime d = DateTime.ParseExact(eventArgument, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            if (SelectMode == NavigatorSelectMode.Week) d = Utils.Week.FirstDayOfWeek(d);
            StartDate = d;
            int days = SelectMode == NavigatorSelectMode.Week ? 7 : SelectMode == NavigatorSelectMode.Month ? DateTime.DaysInMonth(d.Year, d.Month) : 1;
            if (VisibleRangeChanged != null) VisibleRangeChanged(this, new VisibleRangeChangedEventArgs { Start = d, End = d.AddDays(days) });
        }

        /// <summary>A day's click: the bound calendar's "navigate|start|end" command, else this navigator's postback.</summary>
        private string Pick(DateTime d)
        {
            Control cal = string.IsNullOrEmpty(BoundDayPilotID) ? null : NamingContainer.FindControl(BoundDayPilotID);
            if (cal == null) return Page.ClientScript.GetPostBackEventReference(this, d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            if (SelectMode == NavigatorSelectMode.Week) d = Utils.Week.FirstDayOfWeek(d);
            if (SelectMode == NavigatorSelectMode.Month) d = new DateTime(d.Year, d.Month, 1);
            int days = SelectMode == NavigatorSelectMode.Week ? 7 : SelectMode == NavigatorSelectMode.Month ? DateTime.DaysInMonth(d.Year, d.Month) : 1;
            return Page.ClientScript.GetPostBackEventReference(cal, "navigate|" + d.ToString("s", CultureInfo.InvariantCulture) + "|" + d.AddDays(days).ToString("s", CultureInfo.InvariantCulture));
        }

        protected override void Render(HtmlTextWriter w)
        {
            DateTime first = new DateTime(StartDate.Year, StartDate.Month, 1);
            DateTime d = Utils.Week.FirstDayOfWeek(first);
            w.Write("<table id=\"" + ClientID + "\" class=\"dp_navigator\"><tr><th colspan=\"7\">" + first.ToString("MMMM yyyy") + "</th></tr>");
            for (int r = 0; r < 6; r++)
            {
                w.Write("<tr>");
                for (int c = 0; c < 7; c++, d = d.AddDays(1))
                    w.Write("<td style=\"cursor:pointer;" + (busy.Contains(d) ? "font-weight:bold;" : "") + (d.Month != first.Month ? "color:#aaa;" : "") + "\" onclick=\"" +
                        HttpUtility.HtmlAttributeEncode(Pick(d)) + "\">" + d.Day + "</td>");
                w.Write("</tr>");
            }
            w.Write("</table>");
        }
    }

    /// <summary>What the calendar and the scheduler share: events read from the data source (start, end, text, value, resource, tags),
    /// the postback that carries a user action ("click|value", "move|value|start|resource", …), and the events raised for it.</summary>
    public abstract class DayPilotBase : DataBoundControl, IPostBackEventHandler
    {
        protected class Item
        {
            public DateTime Start, End;
            public string Text, Value, Resource;
            public BeforeEventRenderEventArgs Render;
        }

        protected readonly List<Item> Items = new List<Item>();

        public DateTime StartDate { get { return ViewState["SD"] == null ? DateTime.Today : (DateTime)ViewState["SD"]; } set { ViewState["SD"] = value; } }
        public int Days { get { return ViewState["D"] == null ? 1 : (int)ViewState["D"]; } set { ViewState["D"] = value; } }
        public string DataStartField { get; set; }
        public string DataEndField { get; set; }
        public string DataTextField { get; set; }
        public string DataValueField { get; set; }
        public string DataResourceField { get; set; }
        /// <summary>Fields handed to BeforeEventRender as e.Tag, comma-separated.</summary>
        public string DataTagFields { get; set; }
        public LayoutEnum Layout { get; set; }
        public int BusinessBeginsHour { get; set; }
        public int BusinessEndsHour { get; set; }
        /// <summary>
        /// Every Handling property is stored but ignored. Each user action here posts the whole
        /// page back and raises its event, whereas DayPilot uses these properties to choose between
        /// disabled, JavaScript, postback and AJAX callback.
        /// </summary>
        public UserActionHandling EventEditHandling { get; set; }
        public UserActionHandling EventMoveHandling { get; set; }
        public UserActionHandling EventResizeHandling { get; set; }
        public UserActionHandling EventSelectHandling { get; set; }
        public EventClickHandlingEnum EventDoubleClickHandling { get; set; }
        public EventClickHandlingEnum EventClickHandling { get; set; }
        /// <summary>ContextMenu (the default) opens the ContextMenuID menu on an event's right click.</summary>
        public EventClickHandlingEnum EventRightClickHandling { get; set; }
        /// <summary>The ID of the DayPilotMenu an event opens (with EventClickHandling or EventRightClickHandling ContextMenu).</summary>
        public string ContextMenuID { get; set; }
        public TimeRangeSelectedHandling TimeRangeSelectedHandling { get; set; }
        /// <summary>Run by an event's delete link with e (e.value(), e.text()); it calls ClientObjectName.eventDeleteCallBack(e) to delete. Unset: deletes at once.</summary>
        public string EventDeleteJavaScript { get; set; }
        /// <summary>The name of the control's client object in the page.</summary>
        public string ClientObjectName { get; set; }

        public event BeforeEventRenderEventHandler BeforeEventRender;
        public event BeforeCellRenderEventHandler BeforeCellRender;
        public event EventClickEventHandler EventClick;
        public event EventDeleteEventHandler EventDelete;
        public event EventSelectEventHandler EventSelect;
        public event EventEditEventHandler EventEdit;
        public event EventMoveEventHandler EventMove;
        public event EventResizeEventHandler EventResize;
        public event EventMenuClickEventHandler EventMenuClick;
        public event TimeRangeSelectedEventHandler TimeRangeSelected;
        public event DayPilot.Web.Ui.Events.CommandEventHandler Command;

        protected DayPilotBase()
        {
            BusinessBeginsHour = 9;
            BusinessEndsHour = 18;
            EventRightClickHandling = EventClickHandlingEnum.ContextMenu;
        }

        public DateTime EndDate { get { return StartDate.Date.AddDays(Days); } }

        /// <summary>The field naming an event's resource (the calendar's column field).</summary>
        protected virtual string ResourceField { get { return DataResourceField; } }

        /// <summary>The length of a cell an event is dropped on.</summary>
        protected virtual int CellMinutes { get { return 60; } }

        protected override void PerformDataBinding(IEnumerable data)
        {
            Items.Clear();
            if (data == null) return;
            foreach (object o in data)
            {
                Item i = new Item
                {
                    Start = Convert.ToDateTime(DataBinder.Eval(o, DataStartField)),
                    End = Convert.ToDateTime(DataBinder.Eval(o, DataEndField)),
                    Text = Convert.ToString(DataBinder.Eval(o, DataTextField)),
                    Value = Convert.ToString(DataBinder.Eval(o, DataValueField)),
                    Resource = string.IsNullOrEmpty(ResourceField) ? null : Convert.ToString(DataBinder.Eval(o, ResourceField)),
                };
                BeforeEventRenderEventArgs e = new BeforeEventRenderEventArgs { Value = i.Value, Start = i.Start, End = i.End, Text = i.Text, Resource = i.Resource, InnerHTML = HttpUtility.HtmlEncode(i.Text) };
                foreach (string f in (DataTagFields ?? "").Split(','))
                    if (f.Trim() != "") e.Tag[f.Trim()] = Convert.ToString(DataBinder.Eval(o, f.Trim()));
                if (BeforeEventRender != null) BeforeEventRender(this, e);
                i.Render = e;
                Items.Add(i);
            }
        }

        /// <summary>Redraws after a change; the stand-in draws the whole control on every postback.</summary>
        public void Update(CallBackUpdateType type)
        {
            // DayPilot sends changed events to the client after a callback. Here the page is
            // redrawn anyway, and Update only clears RequiresDataBinding for any type but None, so
            // the control does not bind again before rendering.
            if (type != CallBackUpdateType.None) RequiresDataBinding = false;
        }

        public void Update()
        {
            Update(CallBackUpdateType.Full);
        }

        public string UpdateMessage { get; private set; }

        /// <summary>
        /// Only DayPilotCalendar draws this message here; DayPilotScheduler renders none.
        /// </summary>
        public void UpdateWithMessage(string message)
        {
            UpdateMessage = message;
            Update();
        }

        /// <summary>The client object: eventDeleteCallBack(e) posts the deletion of e back.</summary>
        protected void RenderClientObject(HtmlTextWriter w)
        {
            // The client object has only eventDeleteCallBack here, while DayPilot's offers its
            // full client API, such as commandCallBack.
            if (!string.IsNullOrEmpty(ClientObjectName))
                w.Write("<script type=\"text/javascript\">var " + ClientObjectName + "={eventDeleteCallBack:function(e){" +
                    Page.ClientScript.GetPostBackEventReference(this, "delete|").Replace("'delete|'", "'delete|'+e.value()") + ";}};</script>");
        }

        protected string PostBack(params string[] parts)
        {
            return Page.ClientScript.GetPostBackEventReference(this, string.Join("|", parts));
        }

        protected BeforeCellRenderEventArgs Cell(DateTime start, DateTime end, string resource)
        {
            BeforeCellRenderEventArgs c = new BeforeCellRenderEventArgs { Start = start, End = end, ResourceId = resource, IsBusiness = start.Hour >= BusinessBeginsHour && start.Hour < BusinessEndsHour && start.DayOfWeek != DayOfWeek.Saturday && start.DayOfWeek != DayOfWeek.Sunday };
            c.BackgroundColor = c.IsBusiness ? "#FFFFD5" : "#FFF4BC";
            if (BeforeCellRender != null) BeforeCellRender(this, c);
            return c;
        }

        /// <summary>One event box: a click selects it (or opens the menu), a right click opens the menu, a double click edits its text, dragging it onto a cell moves it, dragging its bottom bar onto a cell ends it there.</summary>
        protected void RenderEvent(HtmlTextWriter w, Item i, string style)
        {
            BeforeEventRenderEventArgs r = i.Render;
            string e = "{value:function(){return '" + HttpUtility.JavaScriptStringEncode(i.Value) + "'},text:function(){return '" + HttpUtility.JavaScriptStringEncode(i.Text ?? "") + "'}}";
            DayPilotMenu menu = string.IsNullOrEmpty(ContextMenuID) ? null : NamingContainer.FindControl(ContextMenuID) as DayPilotMenu;
            string post = PostBack("menu", i.Value, ""), open = menu != null && menu.Visible ? menu.Open(e, post.Remove(post.Length - 1) + "+c)") : null;
            // Only the end can be dragged here, while DayPilot also resizes from the start.
            // Editing uses the browser's prompt box, not DayPilot's inline text editor.
            w.Write("<div class=\"dp_event\" draggable=\"" + (r.EventMoveEnabled ? "true" : "false") + "\" data-value=\"" + HttpUtility.HtmlAttributeEncode(i.Value) + "\" title=\"" +
                HttpUtility.HtmlAttributeEncode(r.ToolTip ?? i.Text ?? "") + "\" style=\"" + style + "background:" + (r.BackgroundColor ?? "#fff") + ";border-left:4px solid " + (r.DurationBarColor ?? "blue") +
                ";overflow:hidden;cursor:pointer\" ondragstart=\"event.dataTransfer.setData('text',this.getAttribute('data-value'))\" onclick=\"event.stopPropagation();" +
                HttpUtility.HtmlAttributeEncode(open != null && EventClickHandling == EventClickHandlingEnum.ContextMenu ? open : PostBack("click", i.Value)) + "\"" +
                (open != null && EventRightClickHandling == EventClickHandlingEnum.ContextMenu ? " oncontextmenu=\"" + HttpUtility.HtmlAttributeEncode(open) + "\"" : "") + " ondblclick=\"event.stopPropagation();var t=prompt('','" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(i.Text ?? "")) + "');if(t!=null){" +
                HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackEventReference(this, "edit|" + i.Value + "|").Replace("'edit|" + i.Value + "|'", "'edit|" + HttpUtility.JavaScriptStringEncode(i.Value) + "|'+t")) + "}return false;\">" +
                r.InnerHTML + (r.EventResizeEnabled ? "<div draggable=\"true\" title=\"&#8597;\" style=\"height:4px;cursor:s-resize;background:#999\" ondragstart=\"event.stopPropagation();event.dataTransfer.setData('text','resize:" +
                HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(i.Value)) + "')\"></div>" : "") + (r.EventDeleteEnabled ? " <a href=\"#\" onclick=\"event.stopPropagation();" + HttpUtility.HtmlAttributeEncode("var e=" + e + ";" + (EventDeleteJavaScript ?? PostBack("delete", i.Value))) + ";return false;\">x</a>" : "") + "</div>");
        }

        /// <summary>A cell: clicking it selects its time range; an event dropped on it moves there.</summary>
        protected string CellHandlers(DateTime start, DateTime end, string resource)
        {
            string s = start.ToString("s", CultureInfo.InvariantCulture), e = end.ToString("s", CultureInfo.InvariantCulture);
            // A click selects a single cell's range here, while DayPilot also lets the user drag
            // across several cells.
            return " onclick=\"" + HttpUtility.HtmlAttributeEncode(PostBack("range", s, e, resource ?? "")) + "\" ondragover=\"event.preventDefault()\" ondrop=\"event.preventDefault();var d=event.dataTransfer.getData('text');if(d.indexOf('resize:')==0){" +
                HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackEventReference(this, "resize||" + e).Replace("'resize||", "'resize|'+d.substr(7)+'||")) + "}else{" +
                HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackEventReference(this, "move||" + s + "|" + (resource ?? "")).Replace("'move||", "'move|'+d+'|")) + "}\"";
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            string[] a = eventArgument.Split('|');
            Item item = Items.Find(x => x.Value == (a.Length > 1 ? a[1] : null));
            switch (a[0])
            {
                case "click":
                    // A click raises both EventClick and EventSelect here; DayPilot raises them
                    // separately, as EventClickHandling and EventSelectHandling direct.
                    if (EventClick != null) EventClick(this, new EventClickEventArgs { Value = a[1] });
                    if (EventSelect != null) EventSelect(this, new EventSelectEventArgs { Value = a[1] });
                    break;
                case "delete":
                    if (EventDelete != null) EventDelete(this, new EventDeleteEventArgs { Value = a[1] });
                    break;
                case "edit":
                    if (EventEdit != null) EventEdit(this, new EventEditEventArgs { Value = a[1], NewText = a.Length > 2 ? a[2] : "" });
                    break;
                case "move":
                    DateTime ns = DateTime.Parse(a[2], CultureInfo.InvariantCulture);
                    // the event keeps its place within the cell it is dropped on
                    if (item != null) ns = ns.AddMinutes((item.Start - item.Start.Date).TotalMinutes % CellMinutes);
                    TimeSpan len = item != null ? item.End - item.Start : TimeSpan.FromHours(1);
                    if (EventMove != null) EventMove(this, new EventMoveEventArgs { Value = a[1], NewStart = ns, NewEnd = ns + len, NewResource = a.Length > 3 && a[3] != "" ? a[3] : null });
                    break;
                case "resize":
                    if (EventResize != null) EventResize(this, new EventResizeEventArgs { Value = a[1], NewStart = a[2] == "" && item != null ? item.Start : DateTime.Parse(a[2], CultureInfo.InvariantCulture), NewEnd = DateTime.Parse(a[3], CultureInfo.InvariantCulture) });
                    break;
                case "menu":
                    if (EventMenuClick != null) EventMenuClick(this, new EventMenuClickEventArgs { Command = a[2], Value = a[1], Start = item != null ? item.Start : DateTime.MinValue, End = item != null ? item.End : DateTime.MinValue, Resource = item != null ? item.Resource : null });
                    break;
                case "range":
                    if (TimeRangeSelected != null) TimeRangeSelected(this, new TimeRangeSelectedEventArgs { Start = DateTime.Parse(a[1], CultureInfo.InvariantCulture), End = DateTime.Parse(a[2], CultureInfo.InvariantCulture), Resource = a.Length > 3 && a[3] != "" ? a[3] : null });
                    break;
                default:
                    DayPilot.Web.Ui.Events.CommandEventArgs c = new DayPilot.Web.Ui.Events.CommandEventArgs(a[0]);
                    c.Data["start"] = a.Length > 2 ? DateTime.Parse(a[1], CultureInfo.InvariantCulture) : StartDate;
                    c.Data["end"] = a.Length > 2 ? DateTime.Parse(a[2], CultureInfo.InvariantCulture) : EndDate;
                    if (Command != null) Command(this, c);
                    break;
            }
        }
    }

    /// <summary>Days (or resources) side by side, hours down; events placed by their times.</summary>
    public class DayPilotCalendar : DayPilotBase
    {
        public DayPilotCalendar() { Columns = new List<Column>(); CellDuration = 30; }
        /// <summary>
        /// EventArrangement and HeaderLevels are ignored here. Overlapping events stack in their
        /// cell instead of sitting side by side, and nested columns show as one header row of
        /// joined names.
        /// </summary>
        public ArrangementType EventArrangement { get; set; }
        public ViewTypeEnum ViewType { get; set; }
        public HeightSpecEnum HeightSpec { get; set; }
        public int DayBeginsHour { get; set; }
        public int HeaderLevels { get; set; }
        public string DataColumnField { get; set; }
        public List<Column> Columns { get; private set; }
        protected override string ResourceField { get { return DataColumnField; } }
        public int CellDuration { get; set; }
        public int AutoRefreshInterval { get; set; }
        public bool AutoRefreshEnabled { get; set; }
        public string AutoRefreshCommand { get; set; }
        public string LoadingLabelText { get; set; }
        public bool LoadingLabelVisible { get; set; }

        /// <summary>The columns holding no sub-columns, each headed by its parents' names too (a day, then its resources).</summary>
        private static void Leaves(List<Column> columns, string prefix, List<Column> into)
        {
            foreach (Column c in columns)
                if (c.Children.Count == 0) into.Add(new Column { Name = prefix + c.Name, Value = c.Value, Date = c.Date, ToolTip = c.ToolTip });
                else Leaves(c.Children, prefix + c.Name + " ", into);
        }

        protected override void Render(HtmlTextWriter w)
        {
            List<Column> cols = new List<Column>();
            if (ViewType == ViewTypeEnum.Resources) Leaves(Columns, "", cols);
            else for (int d = 0; d < Days; d++) cols.Add(new Column { Date = StartDate.Date.AddDays(d), Name = StartDate.Date.AddDays(d).ToString("ddd d.MM") });
            int from = HeightSpec == HeightSpecEnum.BusinessHours ? BusinessBeginsHour : DayBeginsHour, to = HeightSpec == HeightSpecEnum.BusinessHours ? BusinessEndsHour : 24;
            RenderClientObject(w);
            w.Write("<table id=\"" + ClientID + "\" class=\"dp_calendar\" cellspacing=\"0\" style=\"border-collapse:collapse;" + (Width.IsEmpty ? "" : "width:" + Width) + "\"><tr><th></th>");
            foreach (Column c in cols) w.Write("<th title=\"" + HttpUtility.HtmlAttributeEncode(c.ToolTip ?? "") + "\">" + HttpUtility.HtmlEncode(c.Name) + "</th>");
            w.Write("</tr>");
            // This draws one row per hour whatever CellDuration is, while DayPilot draws a row for
            // each CellDuration minutes.
            for (int h = from; h < to; h++)
            {
                w.Write("<tr style=\"height:40px\"><td style=\"vertical-align:top\">" + h + ":00</td>");
                foreach (Column c in cols)
                {
                    DateTime day = ViewType == ViewTypeEnum.Resources && c.Date == DateTime.MinValue ? StartDate.Date : c.Date.Date;
                    DateTime s = day.AddHours(h), e = s.AddHours(1);
                    string res = ViewType == ViewTypeEnum.Resources ? c.Value : null;
                    w.Write("<td style=\"vertical-align:top;border:1px solid #ccc;background:" + Cell(s, e, res).BackgroundColor + "\"" + CellHandlers(s, e, res) + ">");
                    // An event is drawn only in the cell of its start hour, with its box tall by
                    // its length (40 px an hour, at least 18), overflowing below. DayPilot
                    // positions it by the minute across rows.
                    foreach (Item i in Items)
                        if (i.Start >= s && i.Start < e && (res == null || i.Resource == res))
                            RenderEvent(w, i, "height:" + Math.Max(18, (int)((i.End - i.Start).TotalMinutes * 40 / 60)) + "px;");
                    w.Write("</td>");
                }
                w.Write("</tr>");
            }
            w.Write("</table>");
            if (!string.IsNullOrEmpty(UpdateMessage)) w.Write("<div class=\"dp_message\">" + HttpUtility.HtmlEncode(UpdateMessage) + "</div>");
            // This refreshes by a full postback of AutoRefreshCommand (default "refresh") after
            // AutoRefreshInterval seconds, where DayPilot refreshes by callback.
            if (AutoRefreshEnabled && AutoRefreshInterval > 0)
                w.Write("<script type=\"text/javascript\">setTimeout(function(){" + PostBack(AutoRefreshCommand ?? "refresh") + "}," + AutoRefreshInterval * 1000 + ");</script>");
        }
    }

    /// <summary>Resources down, time across in cells of CellDuration minutes (grouped in the header by CellGroupBy); events placed in their row.</summary>
    public class DayPilotScheduler : DayPilotBase
    {
        public DayPilotScheduler() { Resources = new Resources.ResourceCollection(); CellDuration = 60; RowHeaderWidth = 80; }
        public Resources.ResourceCollection Resources { get; private set; }
        public GroupByEnum CellGroupBy { get; set; }
        public int CellDuration { get; set; }
        public int RowHeaderWidth { get; set; }
        /// <summary>
        /// HeightSpec is ignored here.
        /// </summary>
        public SchedulerHeightSpec HeightSpec { get; set; }
        protected override int CellMinutes { get { return Math.Max(1, CellDuration); } }

        protected override void Render(HtmlTextWriter w)
        {
            List<DateTime> cells = new List<DateTime>();
            for (DateTime t = StartDate.Date; t < EndDate; t = t.AddMinutes(Math.Max(1, CellDuration))) cells.Add(t);
            RenderClientObject(w);
            w.Write("<div id=\"" + ClientID + "\" style=\"overflow:auto;" + (Width.IsEmpty ? "" : "width:" + Width + ";") + (Height.IsEmpty ? "" : "height:" + Height + ";") + "\"><table class=\"dp_scheduler\" cellspacing=\"0\" style=\"border-collapse:collapse\"><tr><th style=\"width:" + RowHeaderWidth + "px\"></th>");
            // CellGroupBy only picks the label format here, while DayPilot draws an extra header
            // row grouping the cells.
            foreach (DateTime c in cells)
                w.Write("<th style=\"font-weight:normal\">" + (CellGroupBy == GroupByEnum.Hour || CellDuration < 60 * 24 ? c.ToString("d.MM HH:mm") : c.ToString("d.MM")) + "</th>");
            w.Write("</tr>");
            List<Resource> rows = new List<Resource>();
            // Only one level of children is shown, and only under an expanded top row; DayPilot's
            // resource tree can nest deeper.
            foreach (Resource r in Resources) { rows.Add(r); if (r.Expanded) rows.AddRange(r.Children); }
            foreach (Resource r in rows)
            {
                w.Write("<tr style=\"height:30px\"><td>" + HttpUtility.HtmlEncode(r.Name) + "</td>");
                foreach (DateTime c in cells)
                {
                    DateTime e = c.AddMinutes(Math.Max(1, CellDuration));
                    w.Write("<td style=\"border:1px solid #ddd;min-width:30px;background:" + Cell(c, e, r.Value).BackgroundColor + "\"" + CellHandlers(c, e, r.Value) + ">");
                    // An event is drawn only in the cell where it starts, not stretched across the
                    // cells it spans as in DayPilot.
                    foreach (Item i in Items)
                        if (i.Resource == r.Value && i.Start >= c && i.Start < e) RenderEvent(w, i, "white-space:nowrap;");
                    w.Write("</td>");
                }
                w.Write("</tr>");
            }
            w.Write("</table></div>");
        }
    }
}

namespace DayPilot.Web.Menu
{
    /// <summary>The menu's click handling.</summary>
    public enum MenuClickHandling { JavaScript, PostBack }
}

namespace DayPilot.Web.Ui.Events.Menu
{
    /// <summary>A menu command picked for a target.</summary>
    public class MenuItemClickEventArgs : EventArgs
    {
        public string Command { get; set; }
        public string Value { get; set; }
    }
}

namespace DayPilot.Web.Ui.Events.Scheduling
{
    /// <summary>A scheduler cell's range.</summary>
    public class TimeCellArgs : EventArgs
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }
}
