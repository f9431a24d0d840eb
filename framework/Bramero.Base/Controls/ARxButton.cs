/*
 * Builds the client onclick scripts of the ARx buttons, images and links, and renders them.
 * ARxClick.Script joins the fragments in a fixed order: debug script, confirm question, caller
 * script, extra script, one-click guard, then an optional return false. The posting buttons put
 * that script into OnClientClick only while they render. The popup controls register the shared
 * ARxOpen/ARxReturn functions during PreRender, and ClickScript then emits a call to ARxOpen.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bramero.Base.Controls.Support;

namespace Bramero.Base.Controls
{
    /// <summary>The client script of the ARx buttons: a confirm question, the caller's script, one click only.</summary>
    internal static class ARxClick
    {
        /// <summary>
        /// No debug script and noClick false, so the click still posts back.
        /// </summary>
        public static string Script(string confirm, string onClick, bool oneClick, string rest)
        {
            return Script(null, confirm, onClick, oneClick, rest, false);
        }

        /// <summary>debug runs before all (a ctrl-click for the administrator); noClick ends with no postback.</summary>
        public static string Script(string debug, string confirm, string onClick, bool oneClick, string rest, bool noClick)
        {
            // Example: confirm "Delete?", onClick "a()", oneClick true gives
            // if(!confirm("Delete?"))return false;a();if(this.ARxClicked)return
            // false;this.ARxClicked=true; and cancelling the question stops every later fragment.
            string s = debug ?? "";
            if (!string.IsNullOrEmpty(confirm)) s += "if(!confirm(" + HttpUtility.JavaScriptStringEncode(confirm, true) + "))return false;";
            // A missing semicolon is added so the fragment cannot run into the next one; trailing
            // whitespace is trimmed only for this test, and the fragment is kept as given.
            if (!string.IsNullOrEmpty(onClick)) s += onClick.TrimEnd().EndsWith(";") ? onClick : onClick + ";";
            if (!string.IsNullOrEmpty(rest)) s += rest.TrimEnd().EndsWith(";") ? rest : rest + ";";
            // The flag is set on the DOM element itself, so a postback reloading the page clears
            // it. A caller fragment that returns false earlier leaves it unset.
            if (oneClick) s += "if(this.ARxClicked)return false;this.ARxClicked=true;";
            // Ending with return false cancels the button's default submit.
            if (noClick) s += "return false;";
            return s;
        }

        /// <summary>Opens link in a window of w x h (or in this window for the Form place); the popup hands back a value through
        /// window.opener.ARxReturn(value), which fills the control retID and runs after.</summary>
        public static void RegisterPopup(Page page)
        {
            // Registration is keyed by this type and "ARxPopup", so a page with several popup
            // controls gets the functions once. ARxReturnTarget holds only the last opened popup's
            // target and callback. A target that already has a value is sent to the popup as a
            // Data parameter, Base64 of its UTF-8 text, unless the URL already carries data=.
            if (page != null)
                page.ClientScript.RegisterClientScriptBlock(typeof(ARxClick), "ARxPopup",
                    "function ARxOpen(u,w,h,r,a){var t=r?document.getElementById(r):null;window.ARxReturnTarget={t:t,a:a};" +
                    "if(t&&t.value&&!/[?&]data=/i.test(u)){u+=(u.indexOf('?')<0?'?':'&')+'Data='+encodeURIComponent(btoa(unescape(encodeURIComponent(t.value))));}" +
                    "window.open(u,'_blank','width='+w+',height='+h+',resizable=yes,scrollbars=yes');return false;}" +
                    "function ARxReturn(v){var r=window.ARxReturnTarget;if(r&&r.t){r.t.value=v;}if(r&&r.a){r.a();}}", true);
        }

        /// <summary>
        /// Example: width 0 and height 0 become 600 x 400. With an empty retID, ARxOpen finds no
        /// target, so ARxReturn fills nothing and only runs the callback. after is placed raw
        /// inside the callback body; null gives an empty body.
        /// </summary>
        public static string Popup(Control c, string link, int w, int h, string retID, string after, eFormPlace place)
        {
            if (place == eFormPlace.Form) return "window.location.href=" + HttpUtility.JavaScriptStringEncode(link ?? "", true) + ";return false;";
            return "return ARxOpen(" + HttpUtility.JavaScriptStringEncode(link ?? "", true) + "," + (w > 0 ? w : 600) + "," + (h > 0 ? h : 400) + "," +
                HttpUtility.JavaScriptStringEncode(retID ?? "", true) + ",function(){" + after + "});";
        }
    }

    /// <summary>A button posting back; ARxConfirmMessage asks first, ARxOnClick runs first on the client, ARxOneClick stops a second click,
    /// ARxNoClick stops the postback (a client script or popup handles the click).</summary>
    public class ARxButton : Button
    {
        public string ARxConfirmMessage { get; set; }
        public string ARxOnClick { get; set; }
        public bool ARxOneClick { get; set; }
        public bool ARxNoClick { get; set; }
        /// <summary>Script run before anything else on a click.</summary>
        public string ARxDebugScr { get; set; }
        /// <summary>CSS of the button ("name:value;…").</summary>
        public string ARxStyle { get; set; }
        public string ARxText { get { return Text; } set { Text = value; } }
        public string ARxToolTip { get { return ToolTip; } set { ToolTip = value; } }

        protected override void Render(HtmlTextWriter writer)
        {
            // The composed script exists only while rendering; restoring the property stops a
            // second render from wrapping the script around itself again. The caller's own
            // OnClientClick runs as the rest fragment, after ARxOnClick.
            string keep = OnClientClick;
            OnClientClick = ARxClick.Script(ARxDebugScr, ARxConfirmMessage, ARxOnClick, ARxOneClick, keep, ARxNoClick);
            ARxCore.ApplyCss(this, ARxStyle);
            base.Render(writer);
            OnClientClick = keep;
        }
    }

    /// <summary>The plain posting button.</summary>
    public class ARxButtonStd : ARxButton { }

    /// <summary>An image button posting back, with the ARx client click.</summary>
    public class ARxImageButton : ImageButton
    {
        public string ARxConfirmMessage { get; set; }
        public string ARxOnClick { get; set; }
        public bool ARxOneClick { get; set; }
        public bool ARxNoClick { get; set; }
        public string ARxDebugScr { get; set; }
        public string ARxSrc { get { return ImageUrl; } set { ImageUrl = value; } }
        public string ARxText { get { return AlternateText; } set { AlternateText = value; } }
        public string ARxToolTip { get { return ToolTip; } set { ToolTip = value; } }

        protected override void Render(HtmlTextWriter writer)
        {
            string keep = OnClientClick;
            OnClientClick = ARxClick.Script(ARxDebugScr, ARxConfirmMessage, ARxOnClick, ARxOneClick, keep, ARxNoClick);
            base.Render(writer);
            OnClientClick = keep;
        }
    }

    /// <summary>A client-side button: it runs ARxOnClick and does not post back.</summary>
    public class ARxButtonHTML : WebControl
    {
        /// <summary>
        /// Renders as an input tag; AddAttributesToRender makes it type button, so it never submits
        /// a form.
        /// </summary>
        public ARxButtonHTML() : base(HtmlTextWriterTag.Input) { }

        public string ARxOnClick { get; set; }
        public string ARxDebugScr { get; set; }
        public string ARxStyle { get; set; }
        /// <summary>
        /// Kept in ViewState so the caption survives postbacks; unset reads as "".
        /// </summary>
        public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        public string ARxText { get { return Text; } set { Text = value; } }
        public string ARxToolTip { get { return ToolTip; } set { ToolTip = value; } }
        public Unit ARxWidth { get { return Width; } set { Width = value; } }
        /// <summary>
        /// Markup that sets OnClientClick sets the same script as ARxOnClick.
        /// </summary>
        public string OnClientClick { get { return ARxOnClick; } set { ARxOnClick = value; } }
        public string ValidationGroup { get; set; }

        /// <summary>
        /// Popup subclasses override this to add the popup call.
        /// </summary>
        protected virtual string ClickScript() { return ARxOnClick; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            // A null debug script or click script concatenates as "", so the onclick attribute is
            // left out only when both are empty.
            string s = ARxDebugScr + ClickScript();
            if (!string.IsNullOrEmpty(s)) writer.AddAttribute(HtmlTextWriterAttribute.Onclick, s);
            ARxCore.ApplyCss(this, ARxStyle);
            base.AddAttributesToRender(writer);
        }
    }

    /// <summary>A client-side image: it runs ARxOnClick.</summary>
    public class ARxImageButtonHTML : WebControl
    {
        public ARxImageButtonHTML() : base(HtmlTextWriterTag.Img) { }

        public string ARxOnClick { get; set; }
        public string ARxDebugScr { get; set; }
        public string ARxSrc { get { return (string)ViewState["ARxSrc"] ?? ""; } set { ViewState["ARxSrc"] = value; } }
        public string ARxText { get; set; }
        public string Text { get { return ARxText; } set { ARxText = value; } }
        public string ARxToolTip { get { return ToolTip; } set { ToolTip = value; } }

        protected virtual string ClickScript() { return ARxOnClick; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            // ResolveClientUrl turns an application-relative "~/" path into one the browser can
            // load.
            writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveClientUrl(ARxSrc));
            writer.AddAttribute(HtmlTextWriterAttribute.Alt, ARxText ?? "");
            string s = ARxDebugScr + ClickScript();
            // A disabled image gets neither the handler nor the pointer cursor.
            if (!string.IsNullOrEmpty(s) && IsEnabled)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick, s);
                writer.AddStyleAttribute("cursor", "pointer");
            }
            base.AddAttributesToRender(writer);
        }
    }

    /// <summary>A client-side button opening ARxModalFormLink in a popup window.</summary>
    public class ARxButtonPopup : ARxButtonHTML
    {
        public string ARxModalFormLink { get { return (string)ViewState["ARxModalFormLink"]; } set { ViewState["ARxModalFormLink"] = value; } }
        public int ARxModalWidth { get; set; }
        public int ARxModalHeight { get; set; }
        public string ARxReturnToControl { get; set; }
        public string ARxOnAfterClick { get; set; }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            // Registered in PreRender because script blocks must be registered before the page
            // renders.
            ARxClick.RegisterPopup(Page);
        }

        protected override string ClickScript()
        {
            // With no confirm question, ARxOnClick runs first and the ARxOpen call comes last;
            // ARxOpen returns false, so nothing else happens on the click.
            return ARxClick.Script(null, ARxOnClick, false, ARxClick.Popup(this, ARxModalFormLink, ARxModalWidth, ARxModalHeight, ARxReturnToControl, ARxOnAfterClick, eFormPlace.Popup));
        }
    }

    /// <summary>A client-side image opening ARxModalFormLink in a popup window (or in this window, ARxFormPlace Form);
    /// the popup's value goes into ARxReturnToControl, then ARxOnAfterClick runs.</summary>
    public class ARxImagePopup : ARxImageButtonHTML
    {
        public string ARxModalFormLink { get { return (string)ViewState["ARxModalFormLink"]; } set { ViewState["ARxModalFormLink"] = value; } }
        public int ARxModalWidth { get; set; }
        public int ARxModalHeight { get; set; }
        public string ARxReturnToControl { get; set; }
        public string ARxOnAfterClick { get; set; }
        public eFormPlace ARxFormPlace { get; set; }
        /// <summary>CSS of the image ("name:value;…").</summary>
        public string ARxStyle { get; set; }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            ARxClick.RegisterPopup(Page);
        }

        protected override string ClickScript()
        {
            // In Form place the script navigates this window and ignores the size, return target
            // and after script.
            return ARxClick.Script(null, ARxOnClick, false, ARxClick.Popup(this, ARxModalFormLink, ARxModalWidth, ARxModalHeight, ARxReturnToControl, ARxOnAfterClick, ARxFormPlace));
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            // The style is written as given, so ARxStyle must already be valid CSS text.
            if (!string.IsNullOrEmpty(ARxStyle)) writer.AddAttribute(HtmlTextWriterAttribute.Style, ARxStyle);
            base.AddAttributesToRender(writer);
        }
    }

    /// <summary>A link opening ARxModalFormLink in a popup window.</summary>
    public class ARxLinkPopup : ARxImagePopup
    {
        /// <summary>
        /// Turns the image control into an anchor tag.
        /// </summary>
        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.A; } }

        /// <summary>
        /// Base is not called, so the link gets only href, onclick and title. It has no id, class,
        /// src or alt, and ARxDebugScr and IsEnabled play no part here.
        /// </summary>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            // Href "#" gives a clickable link, and the click script returns false, so the page
            // does not jump.
            writer.AddAttribute(HtmlTextWriterAttribute.Href, "#");
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick, ClickScript());
            if (!string.IsNullOrEmpty(ToolTip)) writer.AddAttribute(HtmlTextWriterAttribute.Title, ToolTip);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Encoded, so markup in the caption shows as text.
            writer.WriteEncodedText(ARxText ?? "");
        }
    }

    /// <summary>A popup window opener shown as a button.</summary>
    public class ARxPopUp : ARxButtonPopup { }
}
