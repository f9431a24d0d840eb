/*
 * Two settings classes: clsConfigMain holds start-up choices and passes "Main" and "cfv" to its
 * base, while clsConfig takes its profile name from Program.myMainSettings.DefaultProfile, so the
 * main settings must exist before it is built.
 */
using Bramero.Tools.Settings;

namespace Bramero.VisionMan
{
    class clsConfigMain : ConfigSettings
    {
        public bool AutoLoadLast = false;
        public string DefaultProfile = "VisionMan";
        public string Profiles = "";

        public clsConfigMain() : base("Main", "cfv") { }
    }
    internal class clsConfig : ConfigSettingsDatabase
    {
        public string appCode = "";
        public string webConfigPath = "";

        public clsConfig() : base(Program.myMainSettings.DefaultProfile, "cfv") { }
    }
}
