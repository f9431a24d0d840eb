using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Web.UI.WebControls;

namespace Bramero.Base.Controls.Support
{
    /// <summary>How the text typed into a field is cased (VS_FormFields.F_TextTransform: 0, 1, 2).</summary>
    public enum ARxControlTextCase { Normal = 0, Upper = 1, Lower = 2 }

    /// <summary>Which side of a check box its caption stands (VS_FormFields.F_CaptionAlign "left" / "right").</summary>
    public enum ARxControlTextAlign { Left = 0, Right = 1 }

    /// <summary>The members the form engine sets on every field control.</summary>
    public interface IARxControl
    {
        object ARxValue { get; set; }
        bool ARxReadOnly { get; set; }
        bool ARxVisible { get; set; }
        bool ARxRequire { get; set; }
        string ARxRequireMsg { get; set; }
        Color ARxBGColorRequire { get; set; }
        Color ARxBGColorReadonly { get; set; }
        Unit ARxWidth { get; set; }
        Unit ARxHeight { get; set; }
        int ARxMaxLength { get; set; }
        string ARxTooltip { get; set; }
        string ARxWaterText { get; set; }
        ARxControlTextCase ARxFontCase { get; set; }
        string ARxFormat { get; set; }
        string ARxStyle { get; set; }
        string ARxValidateGroup { get; set; }
        /// <summary>A regular expression the value must match.</summary>
        string ARxValidateReq { get; set; }
        string ARxValidateMsg { get; set; }
        /// <summary>SQL run on the server when the value changes on the client; its first cell answers.</summary>
        string ARxCallbackQuery { get; set; }
        string ARxCallbackMessage { get; set; }
        SqlParameter[] ARxBindedParams { get; set; }
        /// <summary>Raised before ARxCallbackQuery runs, for the page to fill ARxBindedParams.</summary>
        event EventHandler BindParams;
        bool ARxACEnable { get; set; }
        string ARxACContextKey { get; set; }
        string ARxACServicePath { get; set; }
        string ARxACServiceMethod { get; set; }
        int ARxACMinPrefixLength { get; set; }
        int ARxACCompletionSetCount { get; set; }
    }
}
