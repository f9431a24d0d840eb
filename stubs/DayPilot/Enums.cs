// Stand-in for DayPilot.Web.Ui.Enums: the settings of the DayPilot controls.
namespace DayPilot.Web.Ui.Enums
{
    public enum ArrangementType { Full, Cascade, SideBySide }
    public enum CallBackUpdateType { None, EventsOnly, Full }
    public enum EventClickHandlingEnum { Disabled, JavaScript, PostBack, CallBack, Edit, Select, Bubble, ContextMenu }
    public enum GroupByEnum { None, Minute, Hour, Day, Week, Month }
    public enum HeightSpecEnum { Full, BusinessHours, BusinessHoursNoScroll, Fixed }
    public enum LayoutEnum { Auto, DivBased, TableBased, Dynamic }
    public enum NavigatorSelectMode { Day, Week, Month }
    public enum SchedulerHeightSpec { Auto, Fixed, Max, Parent100Pct }
    public enum TimeRangeSelectedHandling { Disabled, JavaScript, PostBack, CallBack }
    public enum UserActionHandling { Disabled, JavaScript, PostBack, CallBack, Notify }
    public enum ViewTypeEnum { Days, WorkWeek, Week, Resources }
}

// Namespaces DayPilot keeps its scheduler-only types in; each holds the one the parts name.
namespace DayPilot.Web.Ui.Enums.Scheduler
{
    /// <summary>How the scheduler's row headers fit.</summary>
    public enum RowHeaderWidthAutoFit { Disabled, Enabled }
}
