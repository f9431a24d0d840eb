/*
 * Builds a small HTML fragment from the text in txtValue, using the formatting options picked on
 * the page, and shows the result in the litPreview literal. Page_Load runs doTranslate on the
 * first request, and doTranslate also fills the two marquee drop-downs. After that, the postback
 * handlers call the private buildHtml, which rewrites txtValue.Text in place, and then
 * btnPreview_Click, which copies that text unchanged into litPreview. The text box is the only
 * state the steps share: each build reads it and overwrites it.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using Bramero.Base;
using Bramero.Base.Controls;

namespace Bramero.Vision
{
    /// <summary>
    /// Strona kreatora HTML
    /// </summary>
    public partial class HtmlDesign : VisionAdminBasePage
    {
        /// <summary>
        /// When APP_TYPE is 0, only members of AdminGroupID may open the page; any other user is
        /// redirected to AccessDenied.aspx.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //Redirect
            if ((int)mySettings.APP_TYPE == 0)
                if (base.LoginUser.GroupID != mySettings.AdminGroupID)
                    Response.Redirect("AccessDenied.aspx");
            // Labels and list items are only set on the first request; on postbacks the controls
            // keep the values they already hold.
            if (!IsPostBack)
            {
                doTranslate();
                // The trStatement row is shown only when the query string has sl=1; with any other
                // value, or no sl at all, it keeps its markup visibility.
                if (Request.QueryString["sl"] != null)
                    if (Request.QueryString["sl"].ToString() == "1")
                        trStatement.Visible = true;
                // The preview starts as the raw text box content, so any markup it holds is
                // rendered, not escaped.
                litPreview.Text = this.txtValue.Text;
            }
        }

        /// <summary>
        /// Tłumaczenie
        /// </summary>
        private void doTranslate()
        {
            // Each label is looked up through GetAdminMsg for the logged-in user. The third
            // argument is either the control's current text or a fixed Polish string.
            lblAddToEnd.Text = (string)mySettings.GetAdminMsg(
                LoginUser,
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0014, lblAddToEnd.Text);
            lblBold.Text = (string)mySettings.GetAdminMsg(
                LoginUser, 
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0015, lblBold.Text);
            lblItalic.Text = (string)mySettings.GetAdminMsg(
                LoginUser, 
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0016, lblItalic.Text);
            lblUnderline.Text = (string)mySettings.GetAdminMsg(
                LoginUser, 
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0017, lblUnderline.Text);
            btnRefresh.Text = (string)mySettings.GetAdminMsg(
                LoginUser, 
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0018, btnRefresh.Text);
            btnGetImage.ARxText = (string)mySettings.GetAdminMsg(
                LoginUser,
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0021, btnGetImage.ARxText);
            btnPreview.Text = (string)mySettings.GetAdminMsg(
                LoginUser,
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0022, btnPreview.Text);
            btnReturn.ARxText = (string)mySettings.GetAdminMsg(
                LoginUser, 
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0023, btnReturn.ARxText);
            lblMarquee.Text = (string)mySettings.GetAdminMsg(
                LoginUser, 
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0107, lblMarquee.Text);
            // The list items are rebuilt here, so their captions use the same per-user lookup as
            // the labels.
            doLoadDdlMBehavior();
            doDdlMDirection();
            btnRefresh2.Text = (string)mySettings.GetAdminMsg(
                LoginUser, 
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0116, btnRefresh2.Text);
            btnReset.Text = (string)mySettings.GetAdminMsg(
                LoginUser, 
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0117, btnReset.Text);
            lblMBehavior.Text = (string)mySettings.GetAdminMsg(
                LoginUser,
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0108, "Zachowanie:");
            lblMDirection.Text = (string)mySettings.GetAdminMsg(
                LoginUser,
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0112, "Kierunek:");
            lblColor.Text = (string)mySettings.GetAdminMsg(
                LoginUser,
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0019, "Kolor tekstu");
            lblBColor.Text = (string)mySettings.GetAdminMsg(
                LoginUser, 
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0115, "Kolor tła");
            lblH.Text = (string)mySettings.GetAdminMsg(
                LoginUser,
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0020, "Nagłówek");
        }

        /// <summary>
        /// Zawartość ddlMBehavior
        /// </summary>
        private void doLoadDdlMBehavior()
        {
            // Clear comes first so that running this again does not add the three options twice.
            // The values scroll, alternate and slide are written as-is into the marquee behavior
            // attribute.
            ddlMBehavior.Items.Clear();
            ddlMBehavior.Items.Add(new ListItem((string)mySettings.GetAdminMsg(
                LoginUser, 
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0109, "tekst przechodzący ciągle"), "scroll"));
            ddlMBehavior.Items.Add(new ListItem((string)mySettings.GetAdminMsg(
                LoginUser,
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0110, "tekst odbijający się"), "alternate"));
            ddlMBehavior.Items.Add(new ListItem((string)mySettings.GetAdminMsg(
                LoginUser, 
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0111, "tekst przechodzący tylko raz"), "slide"));
        }

        /// <summary>
        /// Zawartość ddlMDirection
        /// </summary>
        private void doDdlMDirection()
        {
            // The values left and right go straight into the marquee direction attribute; the
            // first item, left, is the one restored by btnReset_Click.
            ddlMDirection.Items.Clear();
            ddlMDirection.Items.Add(new ListItem((string)mySettings.GetAdminMsg(
                LoginUser,
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0113, "w lewo"), "left"));
            ddlMDirection.Items.Add(new ListItem((string)mySettings.GetAdminMsg(
                LoginUser,
                Lib.Data.dtVS_LangMsgsAdmin.eMsg.Ins_HtmlDesign_0114, "w prawo"), "right"));
        }

        /// <summary>
        /// Buduje fragment html
        /// </summary>
        private void buildHtml()
        {
            // Each build starts from the current text passed through Shareds.RemoveHtmlTags, not
            // from the previous output as it stands. The layers are then added from the inside
            // out: a styled span, then a heading, then a marquee.
            StringBuilder html = new StringBuilder();
            html.Append(Base.BaseClass.Shareds.RemoveHtmlTags(txtValue.Text));
            // Tekst
            StringBuilder sb = new StringBuilder();
            if (txtColor.ARxValue.ToString() != "")
                sb.Append("color:" + txtColor.ARxValue.ToString() + "; ");
            if (chkBold.Checked)
                sb.Append("font-weight:bold; ");
            if (chkItalic.Checked)
                sb.Append("font-style:italic; ");
            if (chkUnderline.Checked)
                sb.Append("text-decoration:underline; ");
            if (chkLineThrough.Checked)
                sb.Append("text-decoration:line-through; ");
            if (txtBColor.Color != "")
                sb.Append("background-color:" + txtBColor.Color + "; ");
            // Every declaration added above is longer than five characters, so this only checks
            // that at least one style was chosen.
            if (sb.ToString().Length > 5)
            {
                // With add-to-end checked, the layer is appended as an empty element after the
                // text instead of wrapping it.
                if (chkAddToEnd.Checked)
                    html.Append("<span style=\"" + sb.ToString() + "\">" + "</span>");
                else
                {
                    // The three inserts at index 0 go in reverse order so that the text reads
                    // <span style=" + styles + "> before it. Example: color red and bold on "Hi"
                    // gives <span style="color:red; font-weight:bold; ">Hi</span>.
                    html.Insert(0, "\">");
                    html.Insert(0, sb.ToString());
                    html.Insert(0, "<span style=\"");
                    html.Append("</span>");
                }
            }
            // H
            if (ddlH.SelectedValue != "")
            {
                // Continuing the example with ddlH set to h1 and wrapping mode: <h1><span
                // …>Hi</span></h1>. An empty selected value adds no heading.
                if (chkAddToEnd.Checked)
                {
                    html.Append("<" + ddlH.SelectedValue + ">" + "</" + ddlH.SelectedValue + ">");
                }
                else
                {
                    html.Insert(0, "<" + ddlH.SelectedValue + ">");
                    html.Append("</" + ddlH.SelectedValue + ">");
                }
            }
            // MARQUEE
            if (chkMarquee.Checked)
            {
                // The marquee is the outermost layer, so in wrapping mode it encloses the heading
                // and the span.
                if (chkAddToEnd.Checked)
                {
                    html.Append("<marquee behavior=\"" + ddlMBehavior.SelectedValue + "\" direction=\"" + ddlMDirection.SelectedValue + "\"></marquee>");
                }
                else
                {
                    html.Insert(0, "<marquee behavior=\"" + ddlMBehavior.SelectedValue + "\" direction=\"" + ddlMDirection.SelectedValue + "\" >");
                    html.Append("</marquee>");
                }
            }
            // The result replaces the user's text, so the next build starts from this output.
            txtValue.Text = html.ToString();
        }

        /// <summary>
        /// Buduje html i wyświetla podgląd
        /// </summary>
        protected void buildHtml(object sender, EventArgs e)
        {
            // Handler bound to the formatting controls: it rebuilds the fragment and refreshes the
            // preview in a single postback.
            buildHtml();
            btnPreview_Click(null, null);
        }

        protected void btnPreview_Click(object sender, EventArgs e)
        {
            // Called with null arguments by the other handlers, which is possible because neither
            // argument is read.
            litPreview.Text = txtValue.Text;
        }

        protected void btnReset_Click(object sender, EventArgs e)
        {
            // The formatting is removed through RemoveHtmlTags and every option goes back to its
            // first or empty state, so the next build starts from plain text.
            txtValue.Text = Base.BaseClass.Shareds.RemoveHtmlTags(txtValue.Text);
            chkAddToEnd.Checked = false;
            chkBold.Checked = false;
            chkItalic.Checked = false;
            chkUnderline.Checked = false;
            chkLineThrough.Checked = false;
            chkMarquee.Checked = false;
            ddlMBehavior.SelectedIndex = 0;
            ddlMDirection.SelectedIndex = 0;
            ddlH.SelectedIndex = 0;
            txtBColor.ARxValue = "";
            txtColor.ARxValue = "";
            litPreview.Text = txtValue.Text;
        }

        protected void chkMarquee_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is cast to ARxCheckBox to read its state. The behavior and direction
            // lists are only usable while the marquee option is checked.
            ddlMBehavior.Enabled = ((ARxCheckBox)sender).Checked;
            ddlMDirection.Enabled = ((ARxCheckBox)sender).Checked;
            buildHtml();
            btnPreview_Click(null, null);
        }
 
    }
}
