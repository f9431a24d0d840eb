using Bramero.Vision.Lib.Data;

namespace Bramero.Vision.Lib
{
    /// <summary>
    /// Names of system variables; members are compared by name.
    /// </summary>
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
        TLWORKTO
    }
}
