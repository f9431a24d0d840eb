using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bramero.Base.Controls.Support;

namespace Bramero.Base.Controls
{
    /// <summary>A text field: required and read-only colours, server validation (required, ARxValidateReq) with its message,
    /// a value callback and autocomplete from a script service.</summary>
    public class ARxTextBox : TextBox, IARxControl, ICallbackEventHandler
    {
        private readonly ARxFieldValidator validator;
        private string callbackScript;

        public ARxTextBox()
        {
            validator = new ARxFieldValidator(this, () => Text);
        }

        /// <summary>The value: the text; subclasses give it a type.</summary>
        public virtual object ARxValue
        {
            get { return Text; }
            set { Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value); }
        }

        public bool ARxReadOnly { get { return ReadOnly; } set { ReadOnly = value; } }
        public bool ARxVisible { get { return Visible; } set { Visible = value; } }
        public bool ARxRequire { get { return ARxCore.Get(ViewState, "ARxRequire", false); } set { ViewState["ARxRequire"] = value; } }
        public string ARxRequireMsg { get { return ARxCore.Get(ViewState, "ARxRequireMsg", "*"); } set { ViewState["ARxRequireMsg"] = value; } }
        public string ARxValidateReq { get { return ARxCore.Get(ViewState, "ARxValidateReq", ""); } set { ViewState["ARxValidateReq"] = value; } }
        public string ARxValidateMsg { get { return ARxCore.Get(ViewState, "ARxValidateMsg", "*"); } set { ViewState["ARxValidateMsg"] = value; } }
        public string ARxValidateGroup { get { return ARxCore.Get(ViewState, "ARxValidateGroup", ""); } set { ViewState["ARxValidateGroup"] = value; } }
        public Color ARxBGColorRequire { get { return ARxCore.Get(ViewState, "ARxBGColorRequire", Color.Empty); } set { ViewState["ARxBGColorRequire"] = value; } }
        public Color ARxBGColorReadonly { get { return ARxCore.Get(ViewState, "ARxBGColorReadonly", Color.Empty); } set { ViewState["ARxBGColorReadonly"] = value; } }
        public Unit ARxWidth { get { return Width; } set { Width = value; } }
        public Unit ARxHeight { get { return Height; } set { Height = value; } }
        public int ARxMaxLength { get { return MaxLength; } set { MaxLength = Math.Max(0, value); } }
        public string ARxTooltip { get { return ToolTip; } set { ToolTip = value; } }
        public string ARxToolTip { get { return ToolTip; } set { ToolTip = value; } }
        public string ARxWaterText { get { return Attributes["placeholder"]; } set { Attributes["placeholder"] = value; } }
        public ARxControlTextCase ARxFontCase { get { return ARxCore.Get(ViewState, "ARxFontCase", ARxControlTextCase.Normal); } set { ViewState["ARxFontCase"] = value; } }
        public string ARxFormat { get { return ARxCore.Get(ViewState, "ARxFormat", ""); } set { ViewState["ARxFormat"] = value; } }
        public string ARxStyle { get { return ARxCore.Get(ViewState, "ARxStyle", ""); } set { ViewState["ARxStyle"] = value; } }
        public string ARxCallbackQuery { get { return ARxCore.Get(ViewState, "ARxCallbackQuery", ""); } set { ViewState["ARxCallbackQuery"] = value; } }
        public string ARxCallbackMessage { get { return ARxCore.Get(ViewState, "ARxCallbackMessage", ""); } set { ViewState["ARxCallbackMessage"] = value; } }
        public SqlParameter[] ARxBindedParams { get; set; }
        public event EventHandler BindParams;
        public bool ARxACEnable { get; set; }
        public string ARxACContextKey { get; set; }
        public string ARxACServicePath { get; set; }
        public string ARxACServiceMethod { get; set; }
        public int ARxACMinPrefixLength { get; set; }
        public int ARxACCompletionSetCount { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            validator.Register(Page);
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Mono keeps the ClientID read before the field joined its container; setting the ID again
            // renders the full one the form's scripts name.
            ID = ID;
            base.OnPreRender(e);
            callbackScript = ARxCore.CallbackScript(this, this);
        }

        /// <summary>A browser posts a text area's lines with CR LF; the code splits them on Environment.NewLine (COMMANDSEPARATOR).</summary>
        protected override bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            bool changed = base.LoadPostData(postDataKey, postCollection);
            if (TextMode == TextBoxMode.MultiLine && Environment.NewLine != "\r\n") Text = Text.Replace("\r\n", Environment.NewLine);
            return changed;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            ARxCore.ApplyStyle(this, this, callbackScript);
            if (ARxACEnable) Attributes["list"] = ClientID + "_ac";
            // Mono indents a text area's value, and the browser would keep the indent as part of the value.
            int indent = writer.Indent;
            if (TextMode == TextBoxMode.MultiLine) writer.Indent = 0;
            base.Render(writer);
            writer.Indent = indent;
            if (ARxACEnable) RenderAutoComplete(writer);
            ARxCore.RenderMessage(writer, validator);
        }

        /// <summary>A datalist filled, as the user types, from the script service (prefixText, count, contextKey).</summary>
        private void RenderAutoComplete(HtmlTextWriter w)
        {
            string url = (string.IsNullOrEmpty(ARxACServicePath) ? "/AutoComplete.asmx" : ARxACServicePath) + "/" +
                (string.IsNullOrEmpty(ARxACServiceMethod) ? "GetCompletionList" : ARxACServiceMethod);
            w.Write("<datalist id=\"" + ClientID + "_ac\"></datalist><script type=\"text/javascript\">(function(){var t=document.getElementById('" + ClientID +
                "');t.addEventListener('input',function(){if(t.value.length<" + Math.Max(1, ARxACMinPrefixLength) + ")return;var x=new XMLHttpRequest();x.open('POST'," +
                HttpUtility.JavaScriptStringEncode(url, true) + ");x.setRequestHeader('Content-Type','application/json; charset=utf-8');x.onload=function(){var d=JSON.parse(x.responseText).d||[],l=document.getElementById('" +
                ClientID + "_ac');l.innerHTML='';for(var i=0;i<d.length;i++){var o=document.createElement('option');o.value=d[i];l.appendChild(o);}};x.send(JSON.stringify({prefixText:t.value,count:" +
                (ARxACCompletionSetCount > 0 ? ARxACCompletionSetCount : 20) + ",contextKey:" + HttpUtility.JavaScriptStringEncode(ARxACContextKey ?? "", true) + "}));});})();</script>");
        }

        public void RaiseCallbackEvent(string eventArgument)
        {
            Text = eventArgument;
        }

        public string GetCallbackResult()
        {
            return ARxCore.Callback(this, () => { if (BindParams != null) BindParams(this, EventArgs.Empty); });
        }
    }

    /// <summary>A number field; ARxValue is the decimal typed (null when empty), shown in ARxFormat.</summary>
    public class ARxNumericBox : ARxTextBox
    {
        public ARxNumericBox()
        {
            ARxValidateReq = @"^\s*-?\d+([.,]\d+)?\s*$";
        }

        public override object ARxValue
        {
            get
            {
                decimal d;
                return decimal.TryParse(Text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? (object)d : null;
            }
            set
            {
                if (value == null || value == DBNull.Value || Convert.ToString(value) == "") Text = "";
                else Text = Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(ARxFormat == "" ? "G" : ARxFormat, CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>A multi-line text field.</summary>
    public class ARxTextMulti : ARxTextBox
    {
        public ARxTextMulti()
        {
            TextMode = TextBoxMode.MultiLine;
        }
    }

    /// <summary>A text field with a mask: the typed text must match ARxMask (a regular expression) when set.</summary>
    public class ARxMaskBox : ARxTextBox
    {
        public eMaskType ARxMaskType { get; set; }
        public string ARxMask { get { return ARxValidateReq; } set { ARxValidateReq = value; } }
    }

    /// <summary>A text field with a button beside it that runs ARxOnClick (a client script, usually opening a picker).</summary>
    public class ARxTextBoxPopup : ARxTextBox
    {
        public string ARxOnClick { get; set; }
        /// <summary>The value comes only from the popup: the field takes no typing, yet posts what the popup set.</summary>
        public bool ARxLocked { get { return ARxCore.Get(ViewState, "ARxLocked", false); } set { ViewState["ARxLocked"] = value; } }

        /// <summary>The text, or null when empty.</summary>
        public override object ARxValue
        {
            get { return Text == "" ? null : Text; }
            set { base.ARxValue = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (ARxLocked) Attributes["readonly"] = "readonly";
            base.Render(writer);
            if (!ARxReadOnly && Enabled)
                writer.Write("<input type=\"button\" value=\"...\" onclick=\"" + HttpUtility.HtmlAttributeEncode(ARxOnClick ?? "") + "\" />");
        }
    }

    /// <summary>A colour field; ARxValue and Color are the colour chosen (HTML form).</summary>
    public class ARxColorPicker : ARxTextBox
    {
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "color");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            base.AddAttributesToRender(writer);
        }

        public string Color
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    /// <summary>A date and time field; ARxValue is the DateTime posted, or null.</summary>
    public class ARxDateTimeEdit : ARxTextBox
    {
        private const string Format = "yyyy-MM-ddTHH:mm";
        public eMaskType ARxMaskType { get; set; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "datetime-local");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            base.AddAttributesToRender(writer);
        }

        public override object ARxValue
        {
            get
            {
                DateTime d;
                return DateTime.TryParse(Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? (object)d : null;
            }
            set { Text = value is DateTime ? ((DateTime)value).ToString(Format, CultureInfo.InvariantCulture) : (value == null || value == DBNull.Value ? "" : Convert.ToString(value)); }
        }
    }

    /// <summary>A date field in the browser's plain date input.</summary>
    public class ARxDateEditStd : ARxDateEdit { }

    /// <summary>A date picker: the date field.</summary>
    public class ARxDatePicker : ARxDateEdit { }

    /// <summary>An HTML text editor: a multi-line field holding markup.</summary>
    public class ARxHTMLEditor : ARxTextMulti { }

    /// <summary>An SQL editor: a multi-line field.</summary>
    public class ARxSQLEditor : ARxTextMulti { }

    /// <summary>A field showing code: a multi-line field.</summary>
    public class ARxSyntaxHighlighter : ARxTextMulti { }

    /// <summary>A word-processor field: a multi-line field.</summary>
    public class ARxWord : ARxTextMulti { }
}
