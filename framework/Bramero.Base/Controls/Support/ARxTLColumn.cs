using System;
using System.Web.UI.WebControls;

namespace Bramero.Base.Controls.Support
{
    /// <summary>A column of the timeline control; eTLineFieldType is the role a form field plays in it (stored as its number in VS_FormFields.F_TLType).</summary>
    [Serializable]
    public class ARxTLColumn
    {
        public enum eTLineFieldType
        {
            None = 0, ItemDateFrom, ItemDateTo, Description, TLineColumns, TLineGroupColumns, ItemBGColor, ItemBGColorStart, ItemBGColorStop,
            ItemResourceID, ItemDeleteAllow, ItemMoveAllow, ItemResizeAllow, ItemDurationBGColor, ItemTooltip, ItemText,
            // the names the older forms and the preview give the group columns, the description and the labels
            // (the preview's label columns are the timeline's columns and group columns)
            ChangeableGroup, Group, TreeViewHeader, TreeViewItem, GROUP_DESC, DESCRIPTION, HoursLabel = TLineColumns, PricesLabel = TLineGroupColumns
        }

        public string DataField { get; set; }
        public string HeaderText { get; set; }
        public Unit Width { get; set; }
        public string DataFormatString { get; set; }
        public int ColumnIndex { get; set; }
        public HorizontalAlign Align { get; set; }
        public string ControlType { get; set; }
        public eTLineFieldType FieldType { get; set; }
    }
}
