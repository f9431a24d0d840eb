// Stand-in for DayPilot.Web.Ui.Events: the event arguments and handlers of the DayPilot controls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DayPilot.Web.Ui.Events
{
    public class DayPilotEventArgs : EventArgs
    {
        public string Value { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Text { get; set; }
        public string Resource { get; set; }
    }

    /// <summary>The event's tag values (the DataTagFields), by field name.</summary>
    public class TagCollection
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public string this[string field]
        {
            get { string v; return values.TryGetValue(field ?? "", out v) ? v : null; }
            set { values[field] = value; }
        }
    }

    public class BeforeEventRenderEventArgs : DayPilotEventArgs
    {
        public BeforeEventRenderEventArgs() { Tag = new TagCollection(); EventDeleteEnabled = EventMoveEnabled = EventResizeEnabled = true; }
        public TagCollection Tag { get; private set; }
        public string BackgroundColor { get; set; }
        public string DurationBarColor { get; set; }
        public string ToolTip { get; set; }
        public string InnerHTML { get; set; }
        public bool EventDeleteEnabled { get; set; }
        public bool EventMoveEnabled { get; set; }
        public bool EventResizeEnabled { get; set; }
    }

    public class BeforeCellRenderEventArgs : EventArgs
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string ResourceId { get; set; }
        public bool IsBusiness { get; set; }
        public string BackgroundColor { get; set; }
    }

    public class EventClickEventArgs : DayPilotEventArgs { }
    public class EventDeleteEventArgs : DayPilotEventArgs { }
    public class EventSelectEventArgs : DayPilotEventArgs { }
    public class EventEditEventArgs : DayPilotEventArgs { public string NewText { get; set; } }
    public class EventMoveEventArgs : DayPilotEventArgs
    {
        public DateTime NewStart { get; set; }
        public DateTime NewEnd { get; set; }
        public string NewResource { get; set; }
    }
    public class EventResizeEventArgs : DayPilotEventArgs
    {
        public DateTime NewStart { get; set; }
        public DateTime NewEnd { get; set; }
    }
    public class EventMenuClickEventArgs : DayPilotEventArgs
    {
        public string Command { get; set; }
        public string ResourceId { get { return Resource; } set { Resource = value; } }
    }
    public class TimeRangeSelectedEventArgs : DayPilotEventArgs { }
    /// <summary>A command sent to the control (refresh, navigate); Data holds its values ("start", "end").</summary>
    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(string command) { Command = command; Data = new Hashtable(); }
        public string Command { get; private set; }
        public Hashtable Data { get; private set; }
    }

    public delegate void BeforeEventRenderEventHandler(object sender, BeforeEventRenderEventArgs e);
    public delegate void BeforeCellRenderEventHandler(object sender, BeforeCellRenderEventArgs e);
    public delegate void EventClickEventHandler(object sender, EventClickEventArgs e);
    public delegate void EventDeleteEventHandler(object sender, EventDeleteEventArgs e);
    public delegate void EventSelectEventHandler(object sender, EventSelectEventArgs e);
    public delegate void EventEditEventHandler(object sender, EventEditEventArgs e);
    public delegate void EventMoveEventHandler(object sender, EventMoveEventArgs e);
    public delegate void EventResizeEventHandler(object sender, EventResizeEventArgs e);
    public delegate void EventMenuClickEventHandler(object sender, EventMenuClickEventArgs e);
    public delegate void TimeRangeSelectedEventHandler(object sender, TimeRangeSelectedEventArgs e);
    public delegate void CommandEventHandler(object sender, CommandEventArgs e);
}

namespace DayPilot.Web.Ui.Events.Navigator
{
    public class VisibleRangeChangedEventArgs : EventArgs
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    public delegate void VisibleRangeChangedEventHandler(object sender, VisibleRangeChangedEventArgs e);
}

namespace DayPilot.Web.Ui.Events.Scheduler
{
    /// <summary>A click on a scheduler time header.</summary>
    public class HeaderClickedEventArgs : EventArgs
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    /// <summary>The scheduler grid's cell size.</summary>
    public class GridProps
    {
        public int CellWidth { get; set; }
        public int CellDuration { get; set; }
    }
}

namespace DayPilot.Web.Ui.Events.Bubble
{
    /// <summary>The content a bubble shows for an event.</summary>
    public class RenderEventArgs : EventArgs
    {
        public string Value { get; set; }
        public string InnerHTML { get; set; }
    }
}
