/*
 * Builds a small menu for one form field. The form and field IDs come from the FID and FLD
 * query-string values, and on the first request Page_Load fills three literals: an HTML-encoded
 * caption and two buttons whose onclick opens popUp windows for the administration and translation
 * pages, passing both IDs through ScriptArg.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using Bramero.Vision;

namespace Bramero.Vision
{
    /// <summary>
    /// Dodatkowe menu dla okna szczegolowego, zawierajace wybrane pola
    /// z okna administracyjnego i translatora.
    /// / </summary>
    public partial class AdminMini :  VisionAdminBasePage
    {
        /// <summary>
        /// Returns an empty string, not null, when FID is absent, so the string concatenations in
        /// Page_Load never receive null.
        /// </summary>
        public String FormID
        {
            get
            {
                if (Request.QueryString["FID"] != null)
                    return Request.QueryString["FID"];
                else
                    return "";
            }
        }

        public String FieldID
        {
            get
            {
                if (Request.QueryString["FLD"] != null)
                    return Request.QueryString["FLD"];
                else
                    return "";
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                li0.Text = HttpUtility.HtmlEncode("Form = " + FormID + ", Field = " + FieldID);

                li1.Text = "<input type=\"button\" style=\"width:100px;\" class=\"btn\" "
                    + "onclick=\"javascript:popUp('Admin.aspx?FID="
                    + ScriptArg(FormID) + "&FD=" + ScriptArg(FieldID) + "',1070,630);\" value=\"Administracja\" "
                    + "onmousemove=\"over(this);\" onmouseout=\"out(this);\" "
                    + "onmousedown=\"press(this);\" />";
                li2.Text = "<input type=\"button\" style=\"width:100px;\" class=\"btn\" "
                    + "onclick=\"javascript:popUp('LangMsgsConfig.aspx?FID=" + ScriptArg(FormID)
                    + "&LANGID=" + (LoginUser == null ? "" : LoginUser.LangID)
                    + "&OBJTYPE=FIELD&FD=" + ScriptArg(FieldID) + "',900,465);\" "
                    + "value=\"Tłumaczenie\" onmousemove=\"over(this);\" "
                    + "onmouseout=\"out(this);\" onmousedown=\"press(this);\" />";
                
            }
        }

        /// <summary>
        /// Encodes in the order the value is nested: first as a URL query value, then as a
        /// JavaScript string literal, then as an HTML attribute. For example, a space becomes +
        /// before the other two passes see it.
        /// </summary>
        private static string ScriptArg(string value)
        {
            return HttpUtility.HtmlAttributeEncode(
                HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(value)));
        }
    }
}
