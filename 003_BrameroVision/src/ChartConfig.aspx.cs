/*
 * Lets an admin edit a chart definition in four text boxes and hand it back to the window that
 * opened this page. On the first request, labels are translated, the template list is filled with
 * the .txt files in /OpenFlashChart/data-files/, and the session value "tmpChartQS" is split into
 * the boxes and removed, so it is read only once. Choosing a template replaces only the definition
 * box with that file's text. The Return button's client script joins the four boxes and writes the
 * result into the opener's txtControlSource.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using Bramero.Base.Data;
using Bramero.Base;
using System.Web.Hosting;
using Bramero.Base.Controls;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class ChartConfig : VisionAdminBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Loading only on the first request keeps the user's edits across postbacks. On a
            // postback the session value is already gone, so doLoadCha would fail, and the
            // refilled template list would lose its selection.
            if (!IsPostBack)
            {
                doTranslate();
                doLoadDdlCHATemplate();
                doLoadCha();
            }
            // Return joins the parts as doLoadCha and the chart split them, into the designer's control source.
            btnReturn.ARxOnClick = "var g=" + HttpUtility.JavaScriptStringEncode(Bramero.Vision.Lib.AppConstans.COMMANDSEPARATORSTR, true) + ",d=function(i){return document.getElementById(i).value;};"
                + "var o=window.opener&&window.opener.document.getElementById('txtControlSource');if(o)o.value=d('txtCHADefinition')+g+'E:'+d('txtCHADataElements')+g+'D:'+d('txtCHADataSelect')+g+'S:'+d('txtCHASettingSelect');window.close();";
        }

        private void doTranslate()
        {
            lblCHATemplate.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.cChartConfig_lblUsrReply, "Szablon");
            lblCHADefinition.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.cChartConfig_lblCusSms, "Definicja");
            lblCHADataElements.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.cChartConfig_lblUsrMail, "Definicja elementów");
            lblCHADataSelect.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.cChartConfig_lblCusMail, "Zapytanie danych");
            lblCHASettingSelect.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.cChartConfig_lblEmailSubject, "Zapytanie ustawień");
        }

        private void doLoadDdlCHATemplate()
        {
            ddlCHATemplate.Items.Clear();
            // The blank first item lets the user pick "no template". Its empty value maps to a
            // directory, so File.Exists fails and the definition box is cleared.
            ddlCHATemplate.Items.Add(new ListItem("", ""));
            System.IO.DirectoryInfo di = new DirectoryInfo(Server.MapPath("/OpenFlashChart/data-files/"));
            if (di.Exists)
            {
                foreach (FileInfo f in di.GetFiles())
                {
                    // The extension is lowercased before comparing, so "chart.TXT" is listed too.
                    // Text and value are both the virtual path, which the change handler maps back
                    // with Server.MapPath.
                    if (f.Extension.ToLower() == ".txt")
                    {
                        ddlCHATemplate.Items.Add(new ListItem("/OpenFlashChart/data-files/" + f.Name, "/OpenFlashChart/data-files/" + f.Name));
                    }
                }
            }
        }

        private void doLoadCha()
        {
            try
            {
                // A missing session entry makes ToString throw. The empty catch then leaves all
                // four boxes blank.
                string cha = Session["tmpChartQS"].ToString();
                Session.Remove("tmpChartQS");
                if (cha != "")
                {
                    // Parts are split on COMMANDSEPARATOR with empty entries removed. Part 0 is
                    // taken as is, and parts 1 to 3 lose their two-character tag, so
                    // "def|E:x|D:y|S:z" fills "def", "x", "y", "z". With fewer than four parts the
                    // indexing throws and only the boxes already assigned keep text.
                    txtCHADefinition.Text = cha.Split(Bramero.Vision.Lib.AppConstans.COMMANDSEPARATOR, StringSplitOptions.RemoveEmptyEntries)[0];
                    txtCHADataElements.Text = cha.Split(Bramero.Vision.Lib.AppConstans.COMMANDSEPARATOR, StringSplitOptions.RemoveEmptyEntries)[1].Substring(2);
                    txtCHADataSelect.Text = cha.Split(Bramero.Vision.Lib.AppConstans.COMMANDSEPARATOR, StringSplitOptions.RemoveEmptyEntries)[2].Substring(2);
                    txtCHASettingSelect.Text = cha.Split(Bramero.Vision.Lib.AppConstans.COMMANDSEPARATOR, StringSplitOptions.RemoveEmptyEntries)[3].Substring(2);
                }
            }
            catch (Exception) { }

        }

        protected void ddlCHATemplate_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // A null value falls back to MapPath(""), which is not a file, so the definition box
            // is cleared.
            if (File.Exists(Server.MapPath(ddlCHATemplate.ARxValue == null ? "" : ddlCHATemplate.ARxValue.ToString())))
            {
                txtCHADefinition.Text = File.ReadAllText(Server.MapPath(ddlCHATemplate.ARxValue.ToString()));
            }
            else
            {
                txtCHADefinition.Text = "";
            }
        }

    }
}
