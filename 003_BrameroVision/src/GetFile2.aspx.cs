/*
 * Popup page that, on its first load, emits a script whose save function writes a value into a
 * field of the opener window's first form and then closes the popup. The field's name comes from
 * the co query parameter. Under the VisionCenter application type, users outside the admin group
 * are redirected before anything else runs.
 */
using System;
using System.Web;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public class GetFile2 : VisionBasePage
    {
        protected System.Web.UI.WebControls.Literal liScript;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected Bramero.Base.Controls.ARxLookAndFeel ARxLookAndFeel1;
        protected System.Web.UI.UpdatePanel up;
        protected System.Web.UI.WebControls.FileUpload fi;
        protected Bramero.Base.Controls.ARxButton btnSaveFile;

        /// <summary>
        /// A new page instance is built for each request, so on postbacks this field stays empty.
        /// </summary>
        private string co = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (mySettings.APP_TYPE == mySettings.eAppType.VisionCenter && LoginUser.GroupID!=mySettings.AdminGroupID)
                Response.Redirect("AccessDenied.aspx");

            if (!IsPostBack)
            {
                doTranslate();
                co = Request.QueryString["co"];
                liScript.Text = "<script type=\"text/javascript\">\r\n";
                liScript.Text += "function save(object)\r\n";
                liScript.Text += "{\r\n";
                // JavaScriptStringEncode escapes the field name so it stays inside the
                // single-quoted script string.
                liScript.Text += "opener.document.forms[0]['" + HttpUtility.JavaScriptStringEncode(co) + "'].value=object;\r\n";
                liScript.Text += "window.close();\r\n";
                liScript.Text += "}\r\n";
                liScript.Text += "</script>\r\n";
            }
        }

        private void doTranslate()
        {
            // The current text and tooltip are passed as the fallback values for the message
            // lookup.
            btnSaveFile.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btn_txt_Edit, btnSaveFile.Text);
            btnSaveFile.ToolTip = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.VSA_GetFile2_S1, btnSaveFile.ToolTip);

        }

    }
}
