/*
 * Sets up an admin page for editing an input mask. On the first request only, it translates the
 * labels and fills the mask-type list from the toolkit's MaskedEditType enum values. If a DATA
 * query value is present, it then loads that value into the controls.
 */
using System;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class MaskConfigure : VisionAdminBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                doTranslate();

                ddlMaskType.Items.Add(new System.Web.UI.WebControls.ListItem("<...>", ""));
                ddlMaskType.DataSource= Enum.GetValues( typeof(AjaxControlToolkit.MaskedEditType)                );
                ddlMaskType.DataBind();

                if (Request.QueryString["DATA"] != null)
                {
                    doLoadData();
                }
            }
        }

        private void doTranslate()
        {
            // Each lookup passes the control's current text or a fixed label as the fallback
            // message.
            btnReturn.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.L_V_RETURN, btnReturn.ARxText);
            btnReturn.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.L_V_RETURN_TIP, btnReturn.ARxToolTip);

            lblMask.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.L_V_MASK, "Maska");
            lblMaskType.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.L_V_MASK_TYPE, "Typ maski");

        }

        private void doLoadData()
        {
            string data= Request.QueryString["DATA"].ToString();

            if (data != "")
            {
                // The text before the first semicolon is the mask and the rest is the type, so
                // "99/99;Date" gives the mask "99/99" and the type "Date".
                txtMask.Text= data.Substring(0, data.IndexOf(";"));
                ddlMaskType.ARxValue = data.Substring(data.IndexOf(";") + 1);
            }
        }
    }
}
