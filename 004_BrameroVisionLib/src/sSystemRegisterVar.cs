/*
 * Lists variable names as enum members with no assigned values, so each takes its declaration
 * position from zero. Upper-case TL names come first; the rest, after the comment, are names the
 * pages register.
 */
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision.Lib
{
    public enum sSystemRegisterVar  {
        I, 
        TLDATEFROM, 
        TLDATETO,
        TLMULTIPLIER,
        TLVIEWTYPE,
        TLDAYS,
        TLPRINT, 
        TLSCALE,
        TLDAYFROM,
        TLWORKFROM,
        TLWORKTO,
        // Variables the pages register under their own names
        StartDate,
        EndDate,
        TLView,
        TLINE_DATE_START,
        TLINE_DATE_END,
        TLINE_MULTI,
        TLINE_VIEW_TYPE,
        TLINE_SHOW_PRINT,
        TLINE_SHOW_SCALE,
        ViewMode,
        BeginWork,
        EndWork,
        BeginDay,
        DP_start,
        DP_wto,
        DP_days,
        DP_viewtype,
        TLineDateStart,
        TLineDateEnd,
        TLineMultiplier,
        TLineViewType
    }
}
