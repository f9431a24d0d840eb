// Stand-in for AjaxControlToolkit.ModalPopupExtender: clicking the target control shows the popup panel over a dimmed page; the cancel control hides it.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class ModalPopupExtender : Control
    {
        private bool show;

        public string TargetControlID { get; set; }
        public string PopupControlID { get; set; }
        public string CancelControlID { get; set; }
        /// <summary>
        /// OkControlID and PopupDragHandleControlID are ignored here; in the toolkit, the OK
        /// control closes the popup and the handle drags it.
        /// </summary>
        public string OkControlID { get; set; }
        public string BackgroundCssClass { get; set; }
        public string PopupDragHandleControlID { get; set; }
        public bool DropShadow { get; set; }

        /// <summary>Shows the popup when the page comes back.</summary>
        public void Show()
        {
            show = true;
        }

        public void Hide()
        {
            show = false;
        }

        private string ClientIDOf(string id)
        {
            Control c = string.IsNullOrEmpty(id) || NamingContainer == null ? null : NamingContainer.FindControl(id);
            return c == null ? "" : c.ClientID;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            string popup = ClientIDOf(PopupControlID);
            // The popup opens fixed at 50% across and 30% down, not centred as in the toolkit.
            writer.Write("<script type=\"text/javascript\">window.addEventListener('load',function(){var p=document.getElementById('" + popup + "');if(!p)return;" +
                "var b=document.createElement('div');b.className='" + (BackgroundCssClass ?? "") + "';b.style.cssText='position:fixed;left:0;top:0;width:100%;height:100%;z-index:9000;display:none;" +
                (string.IsNullOrEmpty(BackgroundCssClass) ? "background:#000;opacity:.4;" : "") + "';document.body.appendChild(b);" +
                "p.style.position='fixed';p.style.zIndex=9001;p.style.left='50%';p.style.top='30%';p.style.transform='translate(-50%,-30%)';" +
                (DropShadow ? "p.style.boxShadow='4px 4px 8px #666';" : "") +
                "function s(v){p.style.display=v?'block':'none';b.style.display=v?'block':'none';}s(" + (show ? "true" : "false") + ");" +
                "var t=document.getElementById('" + ClientIDOf(TargetControlID) + "');if(t)t.onclick=function(){s(true);return false;};" +
                "var c=document.getElementById('" + ClientIDOf(CancelControlID) + "');if(c)c.onclick=function(){s(false);return false;};});</script>");
        }
    }
}
