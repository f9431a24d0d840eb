/*
 * Serves an icon picker page. It lists the image files of the folder chosen in ddlCatalogs as a
 * clickable table, split into pages of ddlLimit images, and previews the image path held in
 * hdfRet. doLoadPaging rebuilds the numbered page LinkButtons on every request, and doLoadIcons
 * renders only the slice of files for CurrentPage. A page button's command sets CurrentPage and
 * then reruns both methods in that order, so the highlighted button and the shown icons agree.
 * When opened with modal=0, the page also emits a saveToHtml script that writes an img tag into a
 * field of the opener window's first form.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class GetIcon : VisionAdminBasePage
    {
        /// <summary>
        /// One-based page number used by both doLoadPaging and doLoadIcons. It starts at 1 on each
        /// request and changes only in l_Command.
        /// </summary>
        private int CurrentPage = 1;

        protected override void OnInit(EventArgs e)
        {
            // Marks the response as not cacheable, so the browser asks the server for the page
            // again instead of reusing a stored copy.
            base.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The pager buttons are created in code, so they are rebuilt on every request,
            // postbacks included, before postback events run. This keeps their IDs and Command
            // handlers in place so a click can reach l_Command.
            this.doLoadPaging();
            if (!this.IsPostBack)
            {
                this.doTranslate();
                // Starts on the first folder in the list, so the first load shows that folder's
                // icons.
                this.ddlCatalogs.SelectedIndex = 0;
                // Both dropdowns show the element with id pgBar as soon as their value changes on
                // the client.
                this.ddlCatalogs.Attributes.Add("onchange", "document.getElementById('pgBar').style.display = 'block';");
                this.ddlLimit.Attributes.Add("onchange", "document.getElementById('pgBar').style.display = 'block';");
                this.doLoadIcons();
                // modal=0 turns on the insert row, the script that writes into the opener, and the
                // return-to-HTML button. Any other value, or none, only adds a base tag that
                // targets the same window.
                if (Request.QueryString["modal"] != null && Request.QueryString["modal"].ToString() == "0")
                {
                    setSaveJS();
                    trInsImg.Visible = true;
                    btnReturn.Visible = false;
                    btnReturnToHtml.Visible = true;
                }
                else
                {
                    litModalBase.Text = "<base target=\"_self\">";
                }
            }

            if (hdfRet.Value != null && hdfRet.Value != "")
            {
                // Previews the chosen path. The value is HTML-attribute-encoded before it goes
                // into the src attribute.
                tdChosen.InnerHtml = "<img src=\"" + HttpUtility.HtmlAttributeEncode(hdfRet.Value.ToString()) + "\" />";
            }
        }

        /// <summary>
        /// Each GetAdminMsg call takes the login user, a message key and the text to use as the
        /// default.
        /// </summary>
        private void doTranslate()
        {
            btnReturn.ARxText = mySettings.GetAdminMsg(
                base.LoginUser,
                dtVS_LangMsgsAdmin.eMsg.JestOsobie_Powrot, btnReturn.ARxText);
            btnReturn.ARxToolTip = mySettings.GetAdminMsg(
                base.LoginUser,
                dtVS_LangMsgsAdmin.eMsg.JestOsobie_Powrot_ToolTip, btnReturn.ARxToolTip);

            lblCatalogs.Text = mySettings.GetAdminMsg(
                base.LoginUser, 
                dtVS_LangMsgsAdmin.eMsg.Bootstrap_Icons_Zrodlo, "Wybierz katalog");
            lblLimit.Text = mySettings.GetAdminMsg(
                base.LoginUser, 
                dtVS_LangMsgsAdmin.eMsg.Bootstrap_GetIcons_IL, "Liczba obrazków na stornie:");
        }

        private static bool isValidFieldName(string name)
        {
            // Accepts only JavaScript-identifier-like names: a letter, underscore or dollar sign,
            // then letters, digits, underscores or dollar signs. A null name is rejected.
            return name != null && Regex.IsMatch(name, "^[A-Za-z_$][A-Za-z0-9_$]*$");
        }

        private void setSaveJS()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("    <script type=\"text/javascript\">");
            sb.AppendLine("    function saveToHtml() {");
            // The co query value is pasted into the script as a property of forms[0]. If it fails
            // the check, saveToHtml is emitted with an empty body.
            if (isValidFieldName(Request.QueryString["co"]))
            {
            sb.AppendLine("        var val;");
            // With chkInsStart checked, the img goes at the start of the field's text, or right
            // after the first opening marquee tag if one exists.
            sb.AppendLine("        if (document.getElementById('chkInsStart').checked) {");
            sb.AppendLine("            val = opener.document.forms[0]." + Request.QueryString["co"] + ".value;");
            sb.AppendLine("            if (val.indexOf('<marquee') != -1)");
            // Keeps everything up to and including the first '>' after '<marquee'. For example,
            // "<marquee loop=2>Hi" with path x becomes "<marquee loop=2><img src="x" />Hi".
            sb.AppendLine("                val = val.substring(0, val.indexOf('<marquee')) + val.substr(val.indexOf('<marquee'), val.substring(val.indexOf('<marquee')).indexOf('>') + 1) + '<img src=\"' + document.getElementById('hdfRet').value + '\" />' + val.substring(val.indexOf('<marquee') + val.substring(val.indexOf('<marquee')).indexOf('>') + 1);");
            sb.AppendLine("            else");
            sb.AppendLine("                val = '<img src=\"' + document.getElementById('hdfRet').value + '\" />' + val;");
            sb.AppendLine("            opener.document.forms[0]." + Request.QueryString["co"] + ".value = val;");
            sb.AppendLine("        }");
            // With chkInsEnd checked, the img goes just before the first '</marquee>', or at the
            // end if there is none.
            sb.AppendLine("        else if (document.getElementById('chkInsEnd').checked) {");
            sb.AppendLine("            val = opener.document.forms[0]." + Request.QueryString["co"] + ".value;");
            sb.AppendLine("            if (val.indexOf('</marquee>') != -1)");
            sb.AppendLine("                val = val.substring(0, val.indexOf('</marquee>')) + '<img src=\"' + document.getElementById('hdfRet').value + '\" />' + val.substring(val.indexOf('</marquee>'), val.length);");
            sb.AppendLine("            else");
            sb.AppendLine("                val += '<img src=\"' + document.getElementById('hdfRet').value + '\" />'; ");
            sb.AppendLine("            opener.document.forms[0]." + Request.QueryString["co"] + ".value = val;");
            sb.AppendLine("        }");
            // With neither box checked, the img tag is appended. The popup then closes in every
            // case.
            sb.AppendLine("        else opener.document.forms[0]." + Request.QueryString["co"] + ".value+='<img src=\"' + document.getElementById('hdfRet').value + '\" />'; ");
            sb.AppendLine("        window.close();");
            }
            sb.AppendLine("}");

            sb.AppendLine("</script>");

            litJS.Text = sb.ToString();
        }

        /// <summary>
        /// Writes an HTML table of img cells for the files on CurrentPage. Each cell's src and
        /// save() argument are the folder value joined to the file name. If the folder does not
        /// exist, litIcons is set to empty text.
        /// </summary>
        private void doLoadIcons()
        {
            StringBuilder sb = new StringBuilder();

            DirectoryInfo di = new DirectoryInfo(Server.MapPath(this.ddlCatalogs.ARxValue.ToString()));

            // This is the number of images per table row, not the number of rows. The later checks
            // override earlier ones: a 16x16 folder gets 20 per row, and any path containing
            // /custom, matched without regard to case, gets 1.
            int rows = 10;
            if (this.ddlCatalogs.ARxValue.ToString().IndexOf("/16x16") > -1)
            {
                rows = 20;
            }
            if (this.ddlCatalogs.ARxValue.ToString().IndexOf("/24x24") > -1)
            {
                rows = 15;
            }
            if (this.ddlCatalogs.ARxValue.ToString().IndexOf("/32x32") > -1)
            {
                rows = 12;
            }
            if (this.ddlCatalogs.ARxValue.ToString().IndexOf("/48x48") > -1)
            {
                rows = 9;
            }
            if (this.ddlCatalogs.ARxValue.ToString().IndexOf("/128x128") > -1)
            {
                rows = 3;
            }

            if (this.ddlCatalogs.ARxValue.ToString().IndexOf("/custom",StringComparison.OrdinalIgnoreCase) > -1)
            {
                rows = 1;
            }

            if(di.Exists)
            {
                int row = 1;
                FileInfo[] fil = di.GetFiles();
                int files = fil.Length;
                int limit = 0;
                // "-1" means all files on one page. Any other value must parse as an integer, or
                // int.Parse throws.
                if (this.ddlLimit.ARxValue.ToString() == "-1")
                {
                    limit = files;
                }
                else
                {
                    limit = int.Parse(this.ddlLimit.ARxValue.ToString());
                }

                // For example, page 3 with limit 20 and 45 files gives start 40; end is 60, which
                // is clamped to 45, so files 40 to 44 are shown.
                int start = ((this.CurrentPage - 1) * limit);
                int end = start + limit;
                if (files < end) { end = files; }

                sb.Append("<table border=\"0\" cellpadding=\"6\" cellspacing=\"6\"><tr>");
                for(int i = start; i < end; i++)
                {
                    FileInfo fi=fil[i];
                        sb.Append("<td><img title=\"").Append(fi.Name).Append("\" onmouseover=\"this.style.cursor = 'pointer';\" onclick=\"save('").Append(this.ddlCatalogs.ARxValue.ToString()).Append(fi.Name).Append("', this);\" src=\"").Append(this.ddlCatalogs.ARxValue.ToString()).Append(fi.Name).Append("\" /></td>");
                        // After rows cells, the current row closes and a new one opens.
                        if (row == rows)
                        {
                            row = 1;
                            sb.Append("</tr><tr>");
                        }
                        else row++;
                }
                sb.Append("</tr></table>");
            }
            this.litIcons.Text = sb.ToString();
        }
        protected void ddlCatalogs_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.doLoadIcons();
        }
        protected void ddlLimit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.doLoadPaging();
            this.doLoadIcons();
        }


        /// <summary>
        /// Clears trPager and adds one LinkButton per page. For 45 files at 20 per page,
        /// Ceiling(2.25) gives 3 buttons. The button for CurrentPage gets the pbtnSelected class,
        /// and the others get pbtn.
        /// </summary>
        private void doLoadPaging()
        {
            DirectoryInfo di = new DirectoryInfo(Server.MapPath(this.ddlCatalogs.ARxValue.ToString()));

            if (di.Exists)
            {
                int files = di.GetFiles().Length;
                int limit = 0;
                if (this.ddlLimit.ARxValue.ToString() == "-1")
                {
                    limit = files;
                }
                else
                {
                    limit = int.Parse(this.ddlLimit.ARxValue.ToString());
                }
                double fnp = (double)files / (double)limit;
                int np = (int)System.Math.Ceiling(fnp);

                trPager.Controls.Clear();
                for (int i = 0; i < np; i++)
                {
                    int p = i + 1;
                    LinkButton btn = new LinkButton();
                    btn.Text = p.ToString();
                    btn.ID = "lbl" + p.ToString();
                    btn.Attributes.Add("onclick", "document.getElementById('pgBar').style.display = 'block';");
                    // Every button routes its click to l_Command, passing its page number as
                    // CommandArgument.
                    btn.Command += new CommandEventHandler(l_Command);
                    btn.CommandArgument = p.ToString();
                    if (p != this.CurrentPage)
                    {
                        btn.CssClass = "pbtn";
                    }
                    else
                    {
                        btn.CssClass = "pbtnSelected";
                    }
                    // Registers each button as an async postback trigger of UpdatePanel1, so a
                    // page click does a partial update.
                    AsyncPostBackTrigger trigger = new AsyncPostBackTrigger();
                    trigger.ControlID = btn.ClientID;
                    this.UpdatePanel1.Triggers.Add(trigger);
                    this.trPager.Controls.Add(btn);
                }
            }
        }

        /// <summary>
        /// Rebuilds the pager after setting CurrentPage, so the selected style moves to the clicked
        /// button, then loads that page's icons.
        /// </summary>
        protected void l_Command(object sender, CommandEventArgs e)
        {
            this.CurrentPage = Int32.Parse(e.CommandArgument.ToString());
            this.doLoadPaging();
            this.doLoadIcons();
        }
    }
}
