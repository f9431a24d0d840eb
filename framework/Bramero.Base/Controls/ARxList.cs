/*
 * Wraps the standard drop-down, check box, check box list and hidden field, plus a label and a
 * panel, so forms can read and write each one through an object-valued ARxValue. Most of their
 * settings are kept in view state under the property's own name. The three input controls share
 * one pattern. A validator is built in the constructor with a delegate that returns the current
 * value, and it is registered in OnLoad. OnPreRender builds a callback script that Render hands to
 * ARxCore.ApplyStyle, and the validator's message is written after the control. Read-only works in
 * two ways: LoadPostData ignores the post, and Render disables the control only while it renders.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bramero.Base.Controls.Support;

namespace Bramero.Base.Controls
{
    /// <summary>A drop-down list; ARxValue is the selected value. Read-only shows it disabled and keeps the selection.</summary>
    public class ARxDropDownList : DropDownList, IARxControl, ICallbackEventHandler
    {
        /// <summary>
        /// Created once per control with a delegate rather than a value, so it reads the selection
        /// as it is at the moment it is called.
        /// </summary>
        private readonly ARxFieldValidator validator;
        /// <summary>
        /// Built in OnPreRender and then passed to ApplyStyle in Render; it stays null if Render
        /// runs without PreRender.
        /// </summary>
        private string callbackScript;

        public ARxDropDownList()
        {
            validator = new ARxFieldValidator(this, () => SelectedValue);
        }

        public object ARxValue
        {
            // Null when no item is selected; otherwise the selected item's value as a string.
            get { return SelectedIndex < 0 ? null : SelectedValue; }
            set
            {
                // Null and DBNull become "", which selects an item only if one has an empty value.
                // A value not found in Items leaves nothing selected. Example: the int 5 becomes
                // '5' and selects the item whose value is '5'.
                string v = value == null || value == DBNull.Value ? "" : Convert.ToString(value);
                ListItem i = Items.FindByValue(v);
                ClearSelection();
                if (i != null) i.Selected = true;
            }
        }

        /// <summary>
        /// Kept in view state so the read-only state survives postbacks; the default is false.
        /// </summary>
        public bool ARxReadOnly { get { return ARxCore.Get(ViewState, "ARxReadOnly", false); } set { ViewState["ARxReadOnly"] = value; } }
        public Unit ARxWidth { get { return Width; } set { Width = value; } }
        public Unit ARxHeight { get { return Height; } set { Height = value; } }
        public string ARxTooltip { get { return ToolTip; } set { ToolTip = value; } }
        public bool ARxVisible { get { return Visible; } set { Visible = value; } }
        public bool ARxRequire { get { return ARxCore.Get(ViewState, "ARxRequire", false); } set { ViewState["ARxRequire"] = value; } }
        /// <summary>
        /// The message defaults to '*' when none is set.
        /// </summary>
        public string ARxRequireMsg { get { return ARxCore.Get(ViewState, "ARxRequireMsg", "*"); } set { ViewState["ARxRequireMsg"] = value; } }
        public string ARxValidateReq { get { return ARxCore.Get(ViewState, "ARxValidateReq", ""); } set { ViewState["ARxValidateReq"] = value; } }
        public string ARxValidateMsg { get { return ARxCore.Get(ViewState, "ARxValidateMsg", "*"); } set { ViewState["ARxValidateMsg"] = value; } }
        public string ARxValidateGroup { get { return ARxCore.Get(ViewState, "ARxValidateGroup", ""); } set { ViewState["ARxValidateGroup"] = value; } }
        public Color ARxBGColorRequire { get { return ARxCore.Get(ViewState, "ARxBGColorRequire", Color.Empty); } set { ViewState["ARxBGColorRequire"] = value; } }
        public Color ARxBGColorReadonly { get { return ARxCore.Get(ViewState, "ARxBGColorReadonly", Color.Empty); } set { ViewState["ARxBGColorReadonly"] = value; } }
        public ARxControlTextCase ARxFontCase { get { return ARxCore.Get(ViewState, "ARxFontCase", ARxControlTextCase.Normal); } set { ViewState["ARxFontCase"] = value; } }
        public string ARxFormat { get { return ARxCore.Get(ViewState, "ARxFormat", ""); } set { ViewState["ARxFormat"] = value; } }
        public string ARxStyle { get { return ARxCore.Get(ViewState, "ARxStyle", ""); } set { ViewState["ARxStyle"] = value; } }
        public string ARxCallbackQuery { get { return ARxCore.Get(ViewState, "ARxCallbackQuery", ""); } set { ViewState["ARxCallbackQuery"] = value; } }
        public string ARxCallbackMessage { get { return ARxCore.Get(ViewState, "ARxCallbackMessage", ""); } set { ViewState["ARxCallbackMessage"] = value; } }
        /// <summary>
        /// The parameters, the event and the AC and watermark properties are plain members, not
        /// kept across postbacks, so they must be set on each request.
        /// </summary>
        public SqlParameter[] ARxBindedParams { get; set; }
        public event EventHandler BindParams;
        public string ARxWaterText { get; set; }
        public int ARxMaxLength { get; set; }
        public bool ARxACEnable { get; set; }
        public string ARxACContextKey { get; set; }
        public string ARxACServicePath { get; set; }
        public string ARxACServiceMethod { get; set; }
        public int ARxACMinPrefixLength { get; set; }
        public int ARxACCompletionSetCount { get; set; }

        public void RaiseCallbackEvent(string eventArgument)
        {
            // The callback argument is taken as the value to select, using the same rules as the
            // ARxValue setter.
            ARxValue = eventArgument;
        }

        public string GetCallbackResult()
        {
            // ARxCore.Callback receives a delegate that raises BindParams, so handlers can fill
            // ARxBindedParams during the callback.
            return ARxCore.Callback(this, () => { if (BindParams != null) BindParams(this, EventArgs.Empty); });
        }

        protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            // A read-only list ignores the posted value and reports no change.
            // SelectedIndexChanged is therefore not raised, and the selection restored from view
            // state stays.
            return !ARxReadOnly && base.LoadPostData(postDataKey, postCollection);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Registration happens in OnLoad, once the control is on a Page.
            validator.Register(Page);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // The script is stored here and used later by Render.
            callbackScript = ARxCore.CallbackScript(this, this);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // The style is applied on every render, before the enabled state is changed.
            ARxCore.ApplyStyle(this, this, callbackScript);
            bool enabled = Enabled;
            // Both Enabled and an explicit disabled attribute are set for the render. The two are
            // undone right after base.Render, so the control's own settings are unchanged for the
            // rest of the request.
            if (ARxReadOnly) { Enabled = false; Attributes["disabled"] = "disabled"; }
            base.Render(writer);
            if (ARxReadOnly) Attributes.Remove("disabled");
            Enabled = enabled;
            // The validator's message is written right after the list.
            ARxCore.RenderMessage(writer, validator);
        }
    }

    /// <summary>A drop-down list filled by the form engine.</summary>
    public class ARxDropDown : ARxDropDownList { }

    /// <summary>A drop-down list of the AJAX kind: the same list.</summary>
    public class ARxDropDownListAJAX : ARxDropDownList { }

    /// <summary>A combo box: the drop-down list.</summary>
    public class ARxComboBox : ARxDropDownList { }

    /// <summary>A check box; ARxValue is Checked. Read-only shows it disabled and keeps the state.</summary>
    public class ARxCheckBox : CheckBox, IARxControl, ICallbackEventHandler
    {
        private readonly ARxFieldValidator validator;
        private string callbackScript;

        public ARxCheckBox()
        {
            // The validator gets '1' for a checked box and "" for an unchecked one.
            validator = new ARxFieldValidator(this, () => Checked ? "1" : "");
        }

        public object ARxValue
        {
            // Returns a bool, not a string, even though the setter accepts strings.
            get { return Checked; }
            set
            {
                string v = value == null || value == DBNull.Value ? "" : Convert.ToString(value).Trim();
                // After trimming, only '1' or 'true' in any letter case checks the box. A bool
                // true converts to 'True' and checks; '0', 'yes', null and DBNull uncheck it.
                Checked = v == "1" || v.Equals("true", StringComparison.OrdinalIgnoreCase);
            }
        }

        public bool ARxReadOnly { get { return ARxCore.Get(ViewState, "ARxReadOnly", false); } set { ViewState["ARxReadOnly"] = value; } }
        public Unit ARxWidth { get { return Width; } set { Width = value; } }
        public Unit ARxHeight { get { return Height; } set { Height = value; } }
        public string ARxTooltip { get { return ToolTip; } set { ToolTip = value; } }
        public bool ARxVisible { get { return Visible; } set { Visible = value; } }
        public bool ARxRequire { get { return ARxCore.Get(ViewState, "ARxRequire", false); } set { ViewState["ARxRequire"] = value; } }
        public string ARxRequireMsg { get { return ARxCore.Get(ViewState, "ARxRequireMsg", "*"); } set { ViewState["ARxRequireMsg"] = value; } }
        public string ARxValidateReq { get { return ARxCore.Get(ViewState, "ARxValidateReq", ""); } set { ViewState["ARxValidateReq"] = value; } }
        public string ARxValidateMsg { get { return ARxCore.Get(ViewState, "ARxValidateMsg", "*"); } set { ViewState["ARxValidateMsg"] = value; } }
        public string ARxValidateGroup { get { return ARxCore.Get(ViewState, "ARxValidateGroup", ""); } set { ViewState["ARxValidateGroup"] = value; } }
        public Color ARxBGColorRequire { get { return ARxCore.Get(ViewState, "ARxBGColorRequire", Color.Empty); } set { ViewState["ARxBGColorRequire"] = value; } }
        public Color ARxBGColorReadonly { get { return ARxCore.Get(ViewState, "ARxBGColorReadonly", Color.Empty); } set { ViewState["ARxBGColorReadonly"] = value; } }
        public ARxControlTextCase ARxFontCase { get { return ARxCore.Get(ViewState, "ARxFontCase", ARxControlTextCase.Normal); } set { ViewState["ARxFontCase"] = value; } }
        public string ARxFormat { get { return ARxCore.Get(ViewState, "ARxFormat", ""); } set { ViewState["ARxFormat"] = value; } }
        public string ARxStyle { get { return ARxCore.Get(ViewState, "ARxStyle", ""); } set { ViewState["ARxStyle"] = value; } }
        public string ARxCallbackQuery { get { return ARxCore.Get(ViewState, "ARxCallbackQuery", ""); } set { ViewState["ARxCallbackQuery"] = value; } }
        public string ARxCallbackMessage { get { return ARxCore.Get(ViewState, "ARxCallbackMessage", ""); } set { ViewState["ARxCallbackMessage"] = value; } }
        public SqlParameter[] ARxBindedParams { get; set; }
        public event EventHandler BindParams;
        public string ARxWaterText { get; set; }
        public int ARxMaxLength { get; set; }
        public ARxControlTextAlign ARxAlign
        {
            // Any ARxAlign value other than Left maps to Right, and the getter returns only these
            // two values.
            get { return TextAlign == TextAlign.Left ? ARxControlTextAlign.Left : ARxControlTextAlign.Right; }
            set { TextAlign = value == ARxControlTextAlign.Left ? TextAlign.Left : TextAlign.Right; }
        }
        public bool ARxACEnable { get; set; }
        public string ARxACContextKey { get; set; }
        public string ARxACServicePath { get; set; }
        public string ARxACServiceMethod { get; set; }
        public int ARxACMinPrefixLength { get; set; }
        public int ARxACCompletionSetCount { get; set; }

        public void RaiseCallbackEvent(string eventArgument)
        {
            // The callback argument goes through the same rules as the ARxValue setter.
            ARxValue = eventArgument;
        }

        public string GetCallbackResult()
        {
            return ARxCore.Callback(this, () => { if (BindParams != null) BindParams(this, EventArgs.Empty); });
        }

        protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            // As with the drop-down, a read-only box ignores the post and raises no
            // CheckedChanged.
            return !ARxReadOnly && base.LoadPostData(postDataKey, postCollection);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            validator.Register(Page);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            callbackScript = ARxCore.CallbackScript(this, this);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            ARxCore.ApplyStyle(this, this, callbackScript);
            bool enabled = Enabled;
            // Only Enabled is switched here, with no explicit disabled attribute, and it is
            // restored after rendering.
            if (ARxReadOnly) Enabled = false;
            base.Render(writer);
            Enabled = enabled;
            ARxCore.RenderMessage(writer, validator);
        }
    }

    /// <summary>A list of check boxes; ARxValue is the checked values joined by ';'.</summary>
    public class ARxCheckBoxList : CheckBoxList, IARxControl, ICallbackEventHandler
    {
        private readonly ARxFieldValidator validator;
        private string callbackScript;

        public ARxCheckBoxList()
        {
            // The validator gets the same ';'-joined text as the ARxValue getter.
            validator = new ARxFieldValidator(this, () => (string)ARxValue);
        }

        public object ARxValue
        {
            get
            {
                List<string> v = new List<string>();
                // Example: items A, B and C with A and C checked give 'A;C'; no checked items give
                // "".
                foreach (ListItem i in Items) if (i.Selected) v.Add(i.Value);
                return string.Join(";", v.ToArray());
            }
            set
            {
                // Exactly the listed values are checked and all other items are unchecked. Null or
                // DBNull splits into a single "", which checks only an item whose value is empty.
                List<string> v = new List<string>((value == null || value == DBNull.Value ? "" : Convert.ToString(value)).Split(';'));
                foreach (ListItem i in Items) i.Selected = v.Contains(i.Value);
            }
        }

        public bool ARxReadOnly { get { return ARxCore.Get(ViewState, "ARxReadOnly", false); } set { ViewState["ARxReadOnly"] = value; } }
        /// <summary>
        /// ReadOnly is a second name for ARxReadOnly and uses the same view state entry.
        /// </summary>
        public bool ReadOnly { get { return ARxReadOnly; } set { ARxReadOnly = value; } }
        public Unit ARxWidth { get { return Width; } set { Width = value; } }
        public Unit ARxHeight { get { return Height; } set { Height = value; } }
        public string ARxTooltip { get { return ToolTip; } set { ToolTip = value; } }
        public bool ARxVisible { get { return Visible; } set { Visible = value; } }
        public bool ARxRequire { get { return ARxCore.Get(ViewState, "ARxRequire", false); } set { ViewState["ARxRequire"] = value; } }
        public string ARxRequireMsg { get { return ARxCore.Get(ViewState, "ARxRequireMsg", "*"); } set { ViewState["ARxRequireMsg"] = value; } }
        public string ARxValidateReq { get { return ARxCore.Get(ViewState, "ARxValidateReq", ""); } set { ViewState["ARxValidateReq"] = value; } }
        public string ARxValidateMsg { get { return ARxCore.Get(ViewState, "ARxValidateMsg", "*"); } set { ViewState["ARxValidateMsg"] = value; } }
        public string ARxValidateGroup { get { return ARxCore.Get(ViewState, "ARxValidateGroup", ""); } set { ViewState["ARxValidateGroup"] = value; } }
        public Color ARxBGColorRequire { get { return ARxCore.Get(ViewState, "ARxBGColorRequire", Color.Empty); } set { ViewState["ARxBGColorRequire"] = value; } }
        public Color ARxBGColorReadonly { get { return ARxCore.Get(ViewState, "ARxBGColorReadonly", Color.Empty); } set { ViewState["ARxBGColorReadonly"] = value; } }
        public ARxControlTextCase ARxFontCase { get { return ARxCore.Get(ViewState, "ARxFontCase", ARxControlTextCase.Normal); } set { ViewState["ARxFontCase"] = value; } }
        public string ARxFormat { get { return ARxCore.Get(ViewState, "ARxFormat", ""); } set { ViewState["ARxFormat"] = value; } }
        public string ARxStyle { get { return ARxCore.Get(ViewState, "ARxStyle", ""); } set { ViewState["ARxStyle"] = value; } }
        public string ARxCallbackQuery { get { return ARxCore.Get(ViewState, "ARxCallbackQuery", ""); } set { ViewState["ARxCallbackQuery"] = value; } }
        public string ARxCallbackMessage { get { return ARxCore.Get(ViewState, "ARxCallbackMessage", ""); } set { ViewState["ARxCallbackMessage"] = value; } }
        public SqlParameter[] ARxBindedParams { get; set; }
        public event EventHandler BindParams;
        public string ARxWaterText { get; set; }
        public int ARxMaxLength { get; set; }
        public bool ARxACEnable { get; set; }
        public string ARxACContextKey { get; set; }
        public string ARxACServicePath { get; set; }
        public string ARxACServiceMethod { get; set; }
        public int ARxACMinPrefixLength { get; set; }
        public int ARxACCompletionSetCount { get; set; }

        public void RaiseCallbackEvent(string eventArgument)
        {
            ARxValue = eventArgument;
        }

        public string GetCallbackResult()
        {
            return ARxCore.Callback(this, () => { if (BindParams != null) BindParams(this, EventArgs.Empty); });
        }

        protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            // A read-only list ignores the posted checks, and the items keep the state restored
            // from view state.
            return !ARxReadOnly && base.LoadPostData(postDataKey, postCollection);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            validator.Register(Page);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            callbackScript = ARxCore.CallbackScript(this, this);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            ARxCore.ApplyStyle(this, this, callbackScript);
            bool enabled = Enabled;
            // Only Enabled is switched for the render; it is restored afterwards.
            if (ARxReadOnly) Enabled = false;
            base.Render(writer);
            Enabled = enabled;
            ARxCore.RenderMessage(writer, validator);
        }
    }

    /// <summary>A hidden field of the form; ARxValue is Value.</summary>
    public class ARxHiddenField : HiddenField, IARxControl, ICallbackEventHandler
    {
        public object ARxValue
        {
            get { return Value; }
            // Null and DBNull store "". Other values are stored through Convert.ToString.
            set { Value = value == null || value == DBNull.Value ? "" : Convert.ToString(value); }
        }

        /// <summary>
        /// These four are plain properties, not kept in view state, unlike the validation settings
        /// below.
        /// </summary>
        public bool ARxReadOnly { get; set; }
        public Unit ARxWidth { get; set; }
        public Unit ARxHeight { get; set; }
        public string ARxTooltip { get; set; }
        public bool ARxVisible { get { return Visible; } set { Visible = value; } }
        public bool ARxRequire { get { return ARxCore.Get(ViewState, "ARxRequire", false); } set { ViewState["ARxRequire"] = value; } }
        public string ARxRequireMsg { get { return ARxCore.Get(ViewState, "ARxRequireMsg", "*"); } set { ViewState["ARxRequireMsg"] = value; } }
        public string ARxValidateReq { get { return ARxCore.Get(ViewState, "ARxValidateReq", ""); } set { ViewState["ARxValidateReq"] = value; } }
        public string ARxValidateMsg { get { return ARxCore.Get(ViewState, "ARxValidateMsg", "*"); } set { ViewState["ARxValidateMsg"] = value; } }
        public string ARxValidateGroup { get { return ARxCore.Get(ViewState, "ARxValidateGroup", ""); } set { ViewState["ARxValidateGroup"] = value; } }
        public Color ARxBGColorRequire { get { return ARxCore.Get(ViewState, "ARxBGColorRequire", Color.Empty); } set { ViewState["ARxBGColorRequire"] = value; } }
        public Color ARxBGColorReadonly { get { return ARxCore.Get(ViewState, "ARxBGColorReadonly", Color.Empty); } set { ViewState["ARxBGColorReadonly"] = value; } }
        public ARxControlTextCase ARxFontCase { get { return ARxCore.Get(ViewState, "ARxFontCase", ARxControlTextCase.Normal); } set { ViewState["ARxFontCase"] = value; } }
        public string ARxFormat { get { return ARxCore.Get(ViewState, "ARxFormat", ""); } set { ViewState["ARxFormat"] = value; } }
        public string ARxStyle { get { return ARxCore.Get(ViewState, "ARxStyle", ""); } set { ViewState["ARxStyle"] = value; } }
        public string ARxCallbackQuery { get { return ARxCore.Get(ViewState, "ARxCallbackQuery", ""); } set { ViewState["ARxCallbackQuery"] = value; } }
        public string ARxCallbackMessage { get { return ARxCore.Get(ViewState, "ARxCallbackMessage", ""); } set { ViewState["ARxCallbackMessage"] = value; } }
        public SqlParameter[] ARxBindedParams { get; set; }
        public event EventHandler BindParams;
        public string ARxWaterText { get; set; }
        public int ARxMaxLength { get; set; }
        public bool ARxACEnable { get; set; }
        public string ARxACContextKey { get; set; }
        public string ARxACServicePath { get; set; }
        public string ARxACServiceMethod { get; set; }
        public int ARxACMinPrefixLength { get; set; }
        public int ARxACCompletionSetCount { get; set; }

        public void RaiseCallbackEvent(string eventArgument)
        {
            // The callback argument becomes the field's Value, with the same conversion as the
            // setter.
            ARxValue = eventArgument;
        }

        public string GetCallbackResult()
        {
            return ARxCore.Callback(this, () => { if (BindParams != null) BindParams(this, EventArgs.Empty); });
        }
    }

    /// <summary>A label; ARxValue is its text, ARxAssignControlID names the control it describes.</summary>
    public class ARxLabel : Label
    {
        public object ARxValue
        {
            get { return Text; }
            // Null and DBNull show an empty label. Other values are shown through
            // Convert.ToString.
            set { Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value); }
        }

        /// <summary>
        /// Only stored here; it names another control as text.
        /// </summary>
        public string ARxAssignControlID { get; set; }
    }

    /// <summary>A panel with a header line (ARxHeaderText).</summary>
    public class ARxPanel : Panel
    {
        /// <summary>
        /// Null when it has never been set, and then no header is written.
        /// </summary>
        public string ARxHeaderText { get { return (string)ViewState["ARxHeaderText"]; } set { ViewState["ARxHeaderText"] = value; } }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // The header div comes before the panel's own children, so it always renders at the
            // top.
            if (!string.IsNullOrEmpty(ARxHeaderText))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "ARxPanelHeader");
                writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                // The text is HTML-encoded, so markup in the header shows literally.
                writer.WriteEncodedText(ARxHeaderText);
                writer.RenderEndTag();
            }
            base.RenderContents(writer);
        }
    }
}
