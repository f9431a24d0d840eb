/*
 * A page class with no logic of its own, which exposes its form and controls as protected fields.
 */
using DayPilot;
using System.Web;
using Bramero.Base.Controls;
using Bramero.Vision.Lib;
using System.Web.Profile;

namespace Bramero.Vision {
    public class SimpleForm : VisionBasePage {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ARxLookAndFeel ARxLookAndFeel1;
        protected AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;
        protected Simple2 Simple1;
    }
}
