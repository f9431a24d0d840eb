/*
 * Lets an administrator edit three header settings: the title HTML, the menu background CSS and
 * the header background HTML. Each is stored under a key suffixed with the horizontal and vertical
 * menu keys, so every menu configuration has its own values. Helper buttons only fill a textbox
 * with a template for the current style schema. Nothing is stored until btnSave writes all three,
 * sets RequestRead and reloads the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Vision;
using System.Security.Cryptography;
using Bramero.Vision.Lib.Data;
using Bramero.Vision.Lib;
using Bramero.Base.Configuration;
using Bramero.Base.BaseClass;
using Bramero.Base.Data;

namespace Bramero.Vision
{
    public partial class HeaderConfigure : BasePage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            // The admin-group check applies only to BASIC applications. Other application types
            // reach the editor without a group check here.
            if (mySettings.APP_TYPE == mySettings.eAppType.BASIC)
                if (LoginUser.GroupID != mySettings.AdminGroupID)
                    Response.Redirect("AccessDenied.aspx");


            // Values are loaded only on first display, so a postback keeps the text being edited
            // instead of reloading stored values.
            if (!Page.IsPostBack)
            {
                doTranslate();
                headerGet();
            }
        }

        private void doTranslate()
        {
            // Each control's current text is passed along with the message key when fetching its
            // translated admin text.
            btnHtmlTitle.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.HeaderCONF_Title, btnHtmlTitle.ToolTip);
            btnHtmlHeaderBg.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.HeaderCONF_HeaderBg, btnHtmlHeaderBg.ToolTip);
            btnMenuBg.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.HeaderCONF_HeaderBgMenu, btnMenuBg.ToolTip);
            btnSave.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Save, btnSave.Text);
        }


        private void headerGet()
        {
            // Example: with horizontal key "H1" and vertical key "V1", the title is read from
            // "HEADER_TEXTH1V1". The title defaults to "VISION", and the other two settings
            // default to an empty string.
            txtHtmlTitle.Text = dtSYSettings.GetValue("HEADER_TEXT" + mySettings.MENU_HORIZONTAL_KEY + mySettings.MENU_VERTICAL_KEY, "VISION");
            txtMenuBg.Text = dtSYSettings.GetValue("HEADER_MENU_BG" + mySettings.MENU_HORIZONTAL_KEY + mySettings.MENU_VERTICAL_KEY, "");
            txtHtmlHeaderBg.Text = dtSYSettings.GetValue("HEADER_BG" + mySettings.MENU_HORIZONTAL_KEY + mySettings.MENU_VERTICAL_KEY, "");
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // All three settings are written on every save, even unchanged ones, under the same
            // suffixed keys that headerGet reads.
            dtSYSettings.DB_Update("HEADER_TEXT" + mySettings.MENU_HORIZONTAL_KEY + mySettings.MENU_VERTICAL_KEY, "VISION", txtHtmlTitle.Text, "Tytuł w nagłówku vision", 0, "", "", 0, true);
            dtSYSettings.DB_Update("HEADER_MENU_BG" + mySettings.MENU_HORIZONTAL_KEY + mySettings.MENU_VERTICAL_KEY, "VISION", txtMenuBg.Text, "Tło pod menu w nagłówku", 0, "", "", 0, true);
            dtSYSettings.DB_Update("HEADER_BG" + mySettings.MENU_HORIZONTAL_KEY + mySettings.MENU_VERTICAL_KEY, "VISION", txtHtmlHeaderBg.Text, "Tło pod nagłowkiem", 0, "", "", 0, true);
            mySettings.RequestRead = true;
            // Redirecting to SCRIPT_NAME reloads the page without its query string, so headerGet
            // runs again on the fresh request.
            Response.Redirect(Request.ServerVariables["SCRIPT_NAME"]);
        }

        /// <summary>
        /// The style is looked up again on each access, through btnSave, rather than being stored.
        /// </summary>
        Bramero.Base.Controls.Support.ARxStyle StyleShema { get { return Bramero.Base.Controls.Support.Support.getARxStyle(btnSave); } }

        protected void btnHtmlTitle_Click(object sender, EventArgs e)
        {
            // Schema names are compared in lower case, so matching ignores case. Unknown schemas
            // get a white title.
            switch (StyleShema.StyleSchema.ToString().ToLower())
            {
                case "d7i":
                    txtHtmlTitle.Text = "<h1 style=\"color:#000000; font-size:40px; font-weight:bold; font-family:Arial Black;\">VISION</h1>";
                    break;

                case "officeblue":
                    txtHtmlTitle.Text = "<h1 style=\"color:#3d6b9f; font-size:40px; font-weight:bold; font-family:Arial Black;\">VISION</h1>";
                    break;

                case "officesilver":
                    txtHtmlTitle.Text = "<h1 style=\"color:#312d68; font-size:40px; font-weight:bold; font-family:Arial Black;\">VISION</h1>";
                    break;

                case "officeolive":
                    txtHtmlTitle.Text = "<h1 style=\"color:#5a5b4c; font-size:40px; font-weight:bold; font-family:Arial Black;\">VISION</h1>";
                    break;

                case "officeorange":
                    txtHtmlTitle.Text = "<h1 style=\"color:#63473a; font-size:40px; font-weight:bold; font-family:Arial Black;\">VISION</h1>";
                    break;

                default:
                    txtHtmlTitle.Text = "<h1 style=\"color:#ffffff; font-size:40px; font-weight:bold; font-family:Arial Black;\">VISION</h1>";
                    break;
            }
        }

        protected void ARxButtonHTML1_Click(object sender, EventArgs e)
        {
            switch (StyleShema.StyleSchema.ToString().ToLower())
            {
                case "d7i":
                    txtHtmlHeaderBg.Text = @"<div style=""height:95px; background:red; filter: progid:DXImageTransform.Microsoft.Gradient(GradientType=0, StartColorStr='#ff8041', EndColorStr='#ffffff');"">
<table width=""100%"" cellspacing=""0"" cellpadding=""0"" style=""float:right;""><tr>
<td width=""50%""></td>
<td><img src=""/Images/D7iHeader.gif"" alt="""" /></td>
<td width=""50%"" style=""background:url(/Images/D7iHeaderBG.gif) repeat-x;""></td>
</tr>
</table>
</div>";
                    break;
                default:
                    // The default template builds both image paths from the schema name. For
                    // example, schema X uses /Images/Header/XHeaderBg.gif behind
                    // /Images/Header/XHeader.gif, both 95px high.
                    txtHtmlHeaderBg.Text = @"<div style=""height:95px; background:url(/Images/Header/" + StyleShema.StyleSchema.ToString() + @"HeaderBg.gif);""><div style=""height:95px; background:url(/Images/Header/" + StyleShema.StyleSchema.ToString() + @"Header.gif) no-repeat;""></div></div>";
                    break;
            }
        }

        protected void btnMenuBg_Click(object sender, EventArgs e)
        {
            switch (StyleShema.StyleSchema.ToString().ToLower())
            {
                case "d7i":
                    txtMenuBg.Text = "background:#c0c0c0;";
                    break;
                default:
                    // Like the header background, the menu background image is named after the
                    // schema, as <schema>HeaderMenuBg.gif.
                    txtMenuBg.Text = "background:url(/Images/Header/" + StyleShema.StyleSchema.ToString() + "HeaderMenuBg.gif);";
                    break;
            }
        }
    }
}
