using System.Web;
using System.Web.UI;

namespace Bramero.Base.Controls
{
    /// <summary>A file field: ARxValue is the stored file's ID; beside the name a link opens the file (GetFilePage)
    /// and a button the upload page (PopupPage, GetFile.aspx?O=E unless set), which writes the new ID into the field
    /// named by H and the file's name into the element named by L.</summary>
    public class ARxFile : ARxTextBox
    {
        public string PopupPage { get; set; } = "GetFile.aspx?O=E";
        public string GetFilePage { get; set; }
        /// <summary>The file's name or path shown.</summary>
        public string ARxFilePath { get; set; }
        /// <summary>Folder for the uploaded file before it is stored.</summary>
        public string ARxTMPFilePath { get; set; }

        private static string Add(string page, string arg)
        {
            return (page ?? "") + ((page ?? "").Contains("?") ? "&" : "?") + arg;
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            base.AddAttributesToRender(writer);
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            ARxClick.RegisterPopup(Page);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            string id = Text;
            writer.Write("<span id=\"" + ClientID + "_l\">");
            if (!string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(GetFilePage))
                writer.Write("<a href=\"" + HttpUtility.HtmlAttributeEncode(Add(GetFilePage, "ID=" + HttpUtility.UrlEncode(id))) + "\" target=\"_blank\">" + HttpUtility.HtmlEncode(string.IsNullOrEmpty(ARxFilePath) ? id : ARxFilePath) + "</a>");
            writer.Write("</span> ");
            if (!ARxReadOnly && Enabled && !string.IsNullOrEmpty(PopupPage))
                writer.Write("<input type=\"button\" value=\"...\" onclick=\"" + HttpUtility.HtmlAttributeEncode(ARxClick.Popup(this, Add(PopupPage, "H=" + ClientID + "&L=" + ClientID + "_l&ID=" + HttpUtility.UrlEncode(id)), 500, 300, ClientID, "", Support.eFormPlace.Popup)) + "\" />");
        }
    }

    /// <summary>The file field of the file manager.</summary>
    public class ARxFile2 : ARxFile { }

    /// <summary>The file field of the newer forms.</summary>
    public class ARxFile3 : ARxFile { }
}
