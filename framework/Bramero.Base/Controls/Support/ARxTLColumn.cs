namespace Bramero.Base.Controls.Support
{
    /// <summary>A column of the timeline control; eTLineFieldType is the role a form field plays in it (stored as its number in VS_FormFields.F_TLType).</summary>
    public class ARxTLColumn
    {
        public enum eTLineFieldType
        {
            None = 0, ItemDateFrom, ItemDateTo, Description, TLineColumns, TLineGroupColumns, ItemBGColor, ItemBGColorStart, ItemBGColorStop,
            ItemResourceID, ItemDeleteAllow, ItemMoveAllow, ItemResizeAllow, ItemDurationBGColor, ItemTooltip, ItemText
        }
    }
}
