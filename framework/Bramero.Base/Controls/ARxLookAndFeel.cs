/*
 * Writes the page's skin links: the schema's style.css, calendar.css when the style asks for it,
 * and one load handler running the scripts queued on the style. Controls reach that shared style
 * through Find, and view state keeps the schema across postbacks.
 */
using System.Web.UI;
using Bramero.Base.Controls.Support;

namespace Bramero.Base.Controls
{
    /// <summary>The page's skin: it links the skin's style sheet, and tells the other controls its colours (StyleShema).</summary>
    public class ARxLookAndFeel : Control
    {
        private readonly ARxStyle style = new ARxStyle();

        public ARxStyleSchema ARxStyle
        {
            get { return style.StyleSchema; }
            // Saving to view state lets LoadViewState restore the schema on postback.
            set { style.StyleSchema = value; ViewState["ARxStyle"] = value; }
        }

        public ARxStyle StyleShema
        {
            get { return style; }
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            // Runs after the base restores ViewState, so a saved schema replaces the field's
            // default.
            if (ViewState["ARxStyle"] != null) style.StyleSchema = (ARxStyleSchema)ViewState["ARxStyle"];
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + ResolveClientUrl("~/Images/Schema/" + style.StyleSchema + "/style.css") + "\" />");
            if (style.registerDayPilotCal)
                writer.Write("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + ResolveClientUrl("~/Images/Schema/" + style.StyleSchema + "/calendar.css") + "\" />");
            if (style.ControlScripts.Count > 0)
                writer.Write("<script type=\"text/javascript\">window.addEventListener('load',function(){" + string.Join(";", style.ControlScripts) + ";});</script>");
        }

        /// <summary>The first look-and-feel control under c, or null.</summary>
        public static ARxLookAndFeel Find(Control c)
        {
            foreach (Control child in c.Controls)
            {
                // Depth-first: a child's subtree is searched before its later siblings.
                ARxLookAndFeel lf = child as ARxLookAndFeel ?? Find(child);
                if (lf != null) return lf;
            }
            return null;
        }
    }
}
