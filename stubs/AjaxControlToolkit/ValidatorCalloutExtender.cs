// Stand-in for AjaxControlToolkit.ValidatorCalloutExtender: the target validator's message shows as a callout beside its field.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class ValidatorCalloutExtender : Control
    {
        public string TargetControlID { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // This only restyles the validator in place; the toolkit shows a popup callout.
            BaseValidator v = NamingContainer == null ? null : NamingContainer.FindControl(TargetControlID ?? "") as BaseValidator;
            if (v == null) return;
            v.Display = ValidatorDisplay.Dynamic;
            v.Style["border"] = "1px solid #c00";
            v.Style["background"] = "#ffe";
            v.Style["padding"] = "2px 4px";
        }
    }
}
