using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bramero.Base.Configuration;

namespace Bramero.Base.Controls.Support
{
    /// <summary>Checks a field control: required and ARxValidateReq (a regular expression); it joins the page's validators in the field's ARxValidateGroup.</summary>
    public class ARxFieldValidator : BaseValidator
    {
        private readonly IARxControl owner;
        private readonly Func<string> text;

        public ARxFieldValidator(IARxControl owner, Func<string> text)
        {
            this.owner = owner;
            this.text = text;
        }

        protected override bool ControlPropertiesValid()
        {
            return true;
        }

        protected override bool EvaluateIsValid()
        {
            Control c = (Control)owner;
            if (!c.Visible) return true;
            string v = text() ?? "";
            if (owner.ARxRequire && v.Trim() == "")
            {
                ErrorMessage = owner.ARxRequireMsg;
                return false;
            }
            if (!string.IsNullOrEmpty(owner.ARxValidateReq) && v != "" && !Regex.IsMatch(v, owner.ARxValidateReq))
            {
                ErrorMessage = owner.ARxValidateMsg;
                return false;
            }
            return true;
        }

        /// <summary>Joins the page's validators under the field's group (called once a request, from the field's OnLoad).</summary>
        public void Register(Page page)
        {
            ValidationGroup = owner.ARxValidateGroup ?? "";
            if (page != null && !page.Validators.Contains(this)) page.Validators.Add(this);
        }
    }

    /// <summary>The shared work of the ARx field controls: state, styles, the validation message and the value callback.</summary>
    public static class ARxCore
    {
        public static readonly Color DefaultRequireColor = Color.FromArgb(255, 255, 225);
        public static readonly Color DefaultReadonlyColor = Color.FromArgb(235, 235, 235);

        public static T Get<T>(StateBag state, string key, T def)
        {
            object o = state[key];
            return o == null ? def : (T)o;
        }

        /// <summary>Background, size, tooltip and case that a field shows: read-only wins over required.</summary>
        public static void ApplyStyle(WebControl c, IARxControl x, string cbScript)
        {
            if (x.ARxReadOnly)
                c.BackColor = x.ARxBGColorReadonly.IsEmpty ? DefaultReadonlyColor : x.ARxBGColorReadonly;
            else if (x.ARxRequire)
                c.BackColor = x.ARxBGColorRequire.IsEmpty ? DefaultRequireColor : x.ARxBGColorRequire;
            if (!x.ARxWidth.IsEmpty) c.Width = x.ARxWidth;
            if (!x.ARxHeight.IsEmpty) c.Height = x.ARxHeight;
            if (!string.IsNullOrEmpty(x.ARxTooltip)) c.ToolTip = x.ARxTooltip;
            if (x.ARxFontCase != ARxControlTextCase.Normal)
                c.Style["text-transform"] = x.ARxFontCase == ARxControlTextCase.Upper ? "uppercase" : "lowercase";
            ApplyCss(c, x.ARxStyle);
            if (!string.IsNullOrEmpty(cbScript)) c.Attributes["onchange"] = cbScript + ";" + c.Attributes["onchange"];
        }

        /// <summary>Adds a CSS text ("name:value;…") to the control's style.</summary>
        public static void ApplyCss(WebControl c, string css)
        {
            if (!string.IsNullOrEmpty(css))
                foreach (string p in css.Split(';'))
                {
                    int i = p.IndexOf(':');
                    if (i > 0) c.Style[p.Substring(0, i).Trim()] = p.Substring(i + 1).Trim();
                }
        }

        /// <summary>The client call that sends a changed value to the field's ARxCallbackQuery and shows the answer (before rendering).</summary>
        public static string CallbackScript(Control c, IARxControl x)
        {
            if (string.IsNullOrEmpty(x.ARxCallbackQuery) || c.Page == null) return null;
            return c.Page.ClientScript.GetCallbackEventReference(c, "this.value", "function(r){if(r!=''){alert(" +
                HttpUtility.JavaScriptStringEncode(x.ARxCallbackMessage ?? "", true) + "||r);}}", "null");
        }

        /// <summary>Writes the validator's message after the field when the last check failed.</summary>
        public static void RenderMessage(HtmlTextWriter w, ARxFieldValidator v)
        {
            if (v.IsValid) return;
            w.AddAttribute(HtmlTextWriterAttribute.Class, "ARxValidator");
            w.AddStyleAttribute(HtmlTextWriterStyle.Color, "red");
            w.RenderBeginTag(HtmlTextWriterTag.Span);
            w.WriteEncodedText(v.ErrorMessage ?? "");
            w.RenderEndTag();
        }

        /// <summary>Runs the field's ARxCallbackQuery with the parameters the page binds (BindParams) and answers with its first cell.</summary>
        public static string Callback(IARxControl x, Action raiseBindParams)
        {
            raiseBindParams();
            using (SqlConnection conn = new SqlConnection(Configure.ConnectionStringMSSQL))
            using (SqlCommand cmd = new SqlCommand(x.ARxCallbackQuery, conn))
            {
                if (x.ARxBindedParams != null)
                    foreach (SqlParameter p in x.ARxBindedParams)
                        cmd.Parameters.Add(new SqlParameter(p.ParameterName, p.Value ?? DBNull.Value));
                conn.Open();
                object r = cmd.ExecuteScalar();
                return r == null || r == DBNull.Value ? "" : r.ToString();
            }
        }
    }
}
