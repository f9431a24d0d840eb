using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;

namespace Bramero.Base.Controls
{
    /// <summary>A date field: a browser date input whose ARxValue is the DateTime posted, or null when it holds none.</summary>
    public class ARxDateEdit : ARxTextBox
    {
        private const string Format = "yyyy-MM-dd";

        public ARxDateEdit()
        {
            TextMode = TextBoxMode.Date;
        }

        /// <summary>Where the calendar opens beside the field.</summary>
        public CalendarPosition ARxPopupPosition { get; set; }

        /// <summary>The name of a page script function called when the date changes (it posts the page back).</summary>
        public string ARxAutopostbackJS { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            if (!string.IsNullOrEmpty(ARxAutopostbackJS)) Attributes["onchange"] = ARxAutopostbackJS + "();" + Attributes["onchange"];
            base.Render(writer);
        }

        // Mono's TextBox writes neither the type nor the value for the HTML5 modes.
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "date");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            base.AddAttributesToRender(writer);
        }

        public override object ARxValue
        {
            get
            {
                DateTime d;
                if (DateTime.TryParse(Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                    return d;
                return null;
            }
            set { Text = value is DateTime ? ((DateTime)value).ToString(Format, CultureInfo.InvariantCulture) : Convert.ToString(value); }
        }
    }
}
