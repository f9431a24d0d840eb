/*
 * Backs an admin page for maintaining the list of interface languages and their translation rows.
 * Page_Load guards access and, on first load only, localises the controls and fills the language
 * drop-down. The buttons then act on two text boxes: Load copies the selected language into them,
 * Add empties them, and Save, Delete and Create act on whatever they hold. Save and Delete rebuild
 * the drop-down when they finish, and each action reports its outcome in lblInfo. A debug-only
 * button renders every admin message in both built-in languages as an HTML table.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Base.Controls;

using Bramero.Vision;
using Bramero.Vision.Lib.Data;

using Bramero.Tools.DataAccess;
using System.Data.SqlClient;
using Bramero.Base.Configuration;

namespace Bramero.Vision
{
    public partial class LangsConfigure : VisionAdminBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // In SaaS deployments only members of the admin group may stay; Response.Redirect ends
            // the current response, so no other handler runs for other users.
            if (mySettings.APP_TYPE == mySettings.eAppType.SaaS)
            {
                if (LoginUser.GroupID != mySettings.AdminGroupID)
                {
                    Response.Redirect("AccessDenied.aspx");
                }
            }
            // Any positive debug level exposes the test button and the literal it fills.
            if (mySettings.IsDebugMode > 0)
            {
                btnTest.Visible = true;
                liTest.Visible = true;
            }
            // On postbacks the translated texts and drop-down items are kept from view state, so
            // they are not rebuilt here.
            if (!IsPostBack)
            {
                doTranslate();
                doLoadDdlLangs();
                lblInfo.Text = "";
            }
        }
        //======================================================================
        private void doTranslate()
        {
            // Each GetAdminMsg call takes the user, a message key and a fallback; the fallback is
            // the control's current text or a built-in literal.
            btnAdd.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._604, btnAdd.Text);
            btnAdd.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._605, btnAdd.ToolTip);
            btnLoad.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._606, btnLoad.Text);
            lblLangID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._607, "ID języka");
            txtLangID.ARxRequireMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._608, txtLangID.ARxRequireMsg);
            lblLangName.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._609, "Nazwa języka");
            btnSave.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._610, btnSave.Text);
            btnDelete.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._611, btnDelete.Text);
            btnCreate.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._612, btnCreate.Text);
            btnCreate.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._613, btnCreate.ToolTip);
            // The browser confirm dialog returns false on Cancel, which stops the postback, so
            // btnDelete_Click runs only after the admin agrees.
            btnDelete.OnClientClick = @"return confirm('" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._998, "Czy na pewno chcesz usunąć język oraz wszystkie przypisane do niego tłumaczenia?") + @"');";
        }
        //======================================================================
        private void doLoadDdlLangs()
        {
            // Clearing first keeps repeated calls after Save and Delete from duplicating items.
            ddlLangs.Items.Clear();
            dtVS_Langs[] aDtLang = dtVS_Langs.DB_Get();
            if (aDtLang.Length > 0)
            {
                foreach (dtVS_Langs dtLang in aDtLang)
                {
                    // Text shows ID and name, value keeps the bare ID; an ID "pl" named "Polski"
                    // shows as "[pl] - Polski".
                    ddlLangs.Items.Add(new ListItem("[" + dtLang.F_LangID + "] - " + dtLang.F_LangName, dtLang.F_LangID));
                }
            }
        }
        //======================================================================
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // Emptying the fields lets a new ID and name be typed; Save then sends whatever they
            // hold.
            doClearLang();
        }
        //======================================================================
        private void doClearLang()
        {
            txtLangID.Text = "";
            txtLangName.Text = "";
        }
        //======================================================================
        protected void ddlLangs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a language only clears the old status; the fields stay unchanged until Load
            // is pressed.
            lblInfo.Text = "";
        }
        //======================================================================
        protected void btnLoad_Click(object sender, EventArgs e)
        {
            doLoadLang();
        }
        //======================================================================
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            doDeleteLang();
        }
        //======================================================================
        private void doLoadLang()
        {
            // If no row comes back for the selected ID, the fields keep their previous values.
            dtVS_Langs dtVS_Lang = dtVS_Langs.DB_GetByID(ddlLangs.SelectedValue);
            if (dtVS_Lang != null)
            {
                txtLangID.Text = dtVS_Lang.F_LangID;
                txtLangName.Text = dtVS_Lang.F_LangName;
            }
        }
        //======================================================================
        protected void btnSave_Click(object sender, EventArgs e)
        {
            doSaveLang();
        }
        //======================================================================
        protected void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {
                // The language ID comes from the text box, so a language must be loaded or typed
                // before defaults can be created.
                if (txtLangID.Text != "")
                {
                    // Each index of the default message array becomes one stored-procedure call.
                    // Index 0 is converted to the eMsg member with value 0; its name goes in as
                    // ObjectID and Messages[0] as Caption.
                    for (int i = 0; i < dtVS_LangMsgs.Messages.Length; i++)
                    {
                        // If no eMsg member has value i, ToString yields the number itself as the
                        // ObjectID.
                        Enum typeEnum = (Enum)Enum.ToObject(typeof(dtVS_LangMsgs.eMsg), i);
                        SqlHelper.ExecuteNonQuery(
                            Configure.ConnectionStringMSSQL,
                            CommandType.StoredProcedure,
                            "VS_LangMsgs_CreateOtherMsgs",
                            new SqlParameter("@LangID", txtLangID.Text),
                            new SqlParameter("@ObjectID", typeEnum.ToString()),
                            new SqlParameter("@Caption", dtVS_LangMsgs.Messages[i])
                        );
                    }
                    lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                    lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._614, "Utworzono domyślne tłumaczenia.");
                }
                else
                {
                    lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                    lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._615, "Wczytaj język.");
                }
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
        }
        //======================================================================
        private void doSaveLang()
        {
            try
            {
                // Both values come straight from the text boxes, so the ID decides which language
                // is written.
                dtVS_Langs.DB_Update(txtLangID.Text, txtLangName.Text);
                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._616, "Zapisano dane.");
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            finally
            {
                // The drop-down is rebuilt whether or not the update succeeded, so a renamed
                // language shows its new name.
                doLoadDdlLangs();
            }
        }
        //======================================================================
        private void doDeleteLang()
        {
            try
            {
                // Translations for the language are removed before the language row itself.
                dtVS_LangMsgs.DB_RemoveByLangID(txtLangID.Text);
                dtVS_Langs.DB_Remove(txtLangID.Text);
                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._617, "Usunięto dane.");
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
            finally
            {
                doClearLang();
                doLoadDdlLangs();
            }
        }
        //======================================================================
        protected void btnTest_Click(object sender, EventArgs e)
        {
            System.Text.StringBuilder sbReturn = new System.Text.StringBuilder();

            sbReturn.Append("<table class=\"ARxTable\" border=\"1\">");

            sbReturn.Append("<tr>");
            sbReturn.Append("<th>");
            sbReturn.Append("Index");
            sbReturn.Append("</th>");
            sbReturn.Append("<th>");
            sbReturn.Append("Name");
            sbReturn.Append("</th>");
            sbReturn.Append("<th>");
            sbReturn.Append("PL");
            sbReturn.Append("</th>");
            sbReturn.Append("<th>");
            sbReturn.Append("EN");
            sbReturn.Append("</th>");
            sbReturn.Append("</tr>");

            // Enumerating the enum lists every admin message, including ones never used on this
            // page.
            foreach (dtVS_LangMsgsAdmin.eMsg value in Enum.GetValues(typeof(dtVS_LangMsgsAdmin.eMsg)))
            {
                sbReturn.Append("<tr>");
                sbReturn.Append("<td>");
                // For an enum, GetHashCode returns its underlying value, which serves both as the
                // displayed index and as the position in both message arrays.
                sbReturn.Append(value.GetHashCode());
                sbReturn.Append("</td>");
                sbReturn.Append("<td>");
                sbReturn.Append(value.ToString());
                sbReturn.Append("</td>");
                sbReturn.Append("<td>");
                sbReturn.Append(dtVS_LangMsgsAdmin.MessagesPL[value.GetHashCode()]);
                sbReturn.Append("</td>");
                sbReturn.Append("<td>");
                sbReturn.Append(dtVS_LangMsgsAdmin.MessagesEN[value.GetHashCode()]);
                sbReturn.Append("</td>");
                sbReturn.Append("</tr>");
            }
            sbReturn.Append("</table>");
            // The table is written as raw HTML into the literal, replacing any earlier output.
            liTest.Text = sbReturn.ToString();
        }
    }
}
