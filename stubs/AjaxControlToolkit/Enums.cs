// Stand-in for AjaxControlToolkit's CalendarPosition and MaskedEditType enums: where a calendar opens, what a masked edit takes.
namespace AjaxControlToolkit
{
    public enum CalendarPosition { BottomLeft, BottomRight, TopLeft, TopRight, Right, Left }

    public enum MaskedEditType { None, Date, Number, Time, DateTime }
}
