using System.Collections.Generic;
using System.Web.UI;

namespace Bramero.Base.Controls.Support
{
    /// <summary>The skins; each has its images under /Images/Schema/&lt;name&gt;/ and /Images/Header/.</summary>
    public enum ARxStyleSchema { DEFAULT = 0, Green = 1, VISION = 2, Golden = 3, Factory_Bramero = 4 }

    /// <summary>Where an image popup opens its form.</summary>
    public enum eFormPlace { Popup = 0, Form = 1 }

    /// <summary>The input mask of ARxMaskBox / ARxDateTimeEdit.</summary>
    public enum eMaskType { None = 0, Number, Date, Time, DateTime }

    /// <summary>A skin's colours, and which client scripts the page registers for it.</summary>
    public class ARxStyle
    {
        // border, work area, gradient start, gradient end, row, alternating row, selected row
        private static readonly string[][] colors =
        {
            new[] { "#7F9DB9", "#FFFFFF", "#F5F8FC", "#D6E2F3", "#FFFFFF", "#EEF3FA", "#FFE7A2" },
            new[] { "#5E8C3A", "#FFFFFF", "#F3FAEE", "#C9E3B5", "#FFFFFF", "#EEF7E8", "#FFE7A2" },
            new[] { "#6B7B95", "#FFFFFF", "#F2F4F8", "#C8D0DE", "#FFFFFF", "#EDF0F5", "#FFE7A2" },
            new[] { "#A88B3D", "#FFFFFF", "#FCF8EC", "#EAD9A6", "#FFFFFF", "#FAF4E2", "#C9E3F8" },
            new[] { "#8A1F1F", "#FFFFFF", "#FBF1F1", "#E6BDBD", "#FFFFFF", "#F8ECEC", "#FFE7A2" },
        };

        public ARxStyleSchema StyleSchema = ARxStyleSchema.DEFAULT;
        /// <summary>Script sets the page asks for: date pickers, drop-downs, tooltips, the DayPilot calendar.</summary>
        public bool registerDTJ, registerDDJ, registerTTJ, registerDayPilotCal;
        /// <summary>Client statements hooking the page's controls (e.g. "id.onkeyup=handler"), run once the page has loaded.</summary>
        internal readonly List<string> ControlScripts = new List<string>();

        public void AddControl(string statement)
        {
            ControlScripts.Add(statement);
        }

        private string C(int i) { return colors[(int)StyleSchema % colors.Length][i]; }

        public string BorderColor { get { return C(0); } }
        public string BackgroundColorWorkArea { get { return C(1); } }
        public string GradientUnselectedStart { get { return C(2); } }
        public string GradientUnselectedEnd { get { return C(3); } }
        public string BackgroundRow { get { return C(4); } }
        public string BackgroundRowAlternating { get { return C(5); } }
        public string BackgroundRowSelected { get { return C(6); } }

        /// <summary>The header band of the skin.</summary>
        public string getDefaultHeaderBG()
        {
            return "<div style=\"height:95px; background:url(/Images/Header/" + StyleSchema + "HeaderBg.gif);\"><div style=\"height:95px; background:url(/Images/Header/" + StyleSchema + "Header.gif) no-repeat;\"></div></div>";
        }

        /// <summary>The header title shown when each user picks a skin.</summary>
        public string getDefaultHeaderTextUser()
        {
            return "<span style=\"color:" + BorderColor + "\">Vision</span>";
        }
    }

    public static class Support
    {
        /// <summary>The skin of the page holding c: its ARxLookAndFeel's (the master page's first), else the default.</summary>
        public static ARxStyle getARxStyle(Control c)
        {
            Page p = c as Page ?? c.Page;
            ARxLookAndFeel lf = null;
            if (p != null)
                lf = (p.Master != null ? p.Master.FindControl("ARxLookAndFeel1") : null) as ARxLookAndFeel ?? ARxLookAndFeel.Find(p);
            return lf != null ? lf.StyleShema : new ARxStyle();
        }
    }
}
