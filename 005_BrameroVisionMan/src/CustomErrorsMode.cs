/*
 * Defines the three customErrors mode values that WebConfig.Load parses from configuration.
 */
using System.Web;

namespace Bramero.VisionMan
{
    public enum CustomErrorsMode
    {
        RemoteOnly = 0,
        On = 1,
        Off = 2
    }
}
