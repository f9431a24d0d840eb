/*
 * Starts the Windows Forms application by loading the main settings and then, unless the
 * command-line parser reports two or more parameters, running frmMain. Before that it either shows
 * the frmProfiles dialog or loads clsConfig directly. The public static fields keep these settings
 * objects for the rest of the program.
 */
using System;
using System.Windows.Forms;
using Bramero.Tools.CommandLine;

namespace Bramero.VisionMan
{
    static class Program
    {
        public static clsConfig mySettings;
        public static clsConfigMain myMainSettings;
        public static WebConfig myWebConfig;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            myMainSettings = new clsConfigMain();
            myMainSettings.Load();
            var cmd = new CommandLineParser(Environment.CommandLine);
            // With two or more parameters nothing below runs, and Main returns without opening a
            // window.
            if (cmd.Parameters.Length < 2)
            {
                if (myMainSettings.AutoLoadLast == false)
                {
                    frmProfiles myProfiles = new frmProfiles();
                    // Abort and Cancel end the process with exit code 0; any other dialog result
                    // falls through, and Main returns without showing frmMain.
                    switch (myProfiles.ShowDialog())
                    {
                        case DialogResult.Abort:
                            Environment.Exit(0);
                            break;
                        case DialogResult.Cancel:
                            Environment.Exit(0);
                            break;
                        case DialogResult.OK:
                            Application.Run(new frmMain());
                            break;
                    }
                }
                else
                {
                    mySettings = new clsConfig();
                    mySettings.Load();
                    // A WebConfig is created only when the loaded settings give a non-empty
                    // webConfigPath; otherwise myWebConfig stays null.
                    if (myWebConfig == null && mySettings.webConfigPath != "")
                        myWebConfig = new WebConfig();
                    Application.Run(new frmMain());
                }
            }
        }

        /// <summary>
        /// These status texts come paired with colours: green for a value read from the database,
        /// red for a default value, while the WebConfig text has no colour property.
        /// </summary>
        public static string LoadFromDB { get { return "Wczytano wartość z bazy."; } }
        public static System.Drawing.Color ColorLoadFromDB { get { return System.Drawing.Color.Green; } }
        public static string LoadDefault { get { return "Wczytano wartość domyślną."; } }
        public static System.Drawing.Color ColorLoadDefault { get { return System.Drawing.Color.Red; } }
        public static string LoadFromWebConfig { get { return "Wczytano wartość z WebConfig'a."; } }
    }
}
