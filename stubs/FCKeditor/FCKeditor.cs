// Stand-in for FredCK.FCKeditorV2.FCKeditor: an HTML text editor shown as a text area whose posted text is its Value.
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FredCK.FCKeditorV2
{
    public class FCKeditor : Control, IPostBackDataHandler
    {
        public string Value { get { return (string)ViewState["Value"] ?? ""; } set { ViewState["Value"] = value; } }
        /// <summary>Where the editor's scripts live; the text area needs none.</summary>
        public string BasePath { get; set; }
        public string ToolbarSet { get; set; }
        public Unit Width { get; set; }
        public Unit Height { get; set; }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            // The pages copy each editor into its linked field before a submit; the text area is its own field.
            Page.ClientScript.RegisterClientScriptBlock(typeof(FCKeditor), "FCKeditorAPI",
                "if(!window.FCKeditorAPI){window.FCKeditorAPI={GetInstance:function(id){return{UpdateLinkedField:function(){}};}};window.FCKUpdateLinkedField=function(id){};}", true);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "FCKeditor " + (ToolbarSet ?? "Default"));
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.IsEmpty ? "100%" : Width.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, Height.IsEmpty ? "200px" : Height.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Textarea);
            writer.Write("\r\n"); // a text area drops the first line break after its tag
            writer.WriteEncodedText(Value);
            writer.RenderEndTag();
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string v = postCollection[postDataKey];
            if (v == null || v == Value) return false;
            Value = v;
            return true;
        }

        public void RaisePostDataChangedEvent() { }
    }
}
