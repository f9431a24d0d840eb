/*
 * Admin page that lists the uploaded images stored under the table name "CustomImg" and lets the
 * user upload, replace or delete them. When opened with a "co" query value, it also emits a script
 * so a chosen image can be written as an img tag into that field of the opener window's first
 * form. Page_Load does the access check and, on first load only, translates labels, builds the
 * script and binds the list. The Change button stores the row's ID in ViewState and opens the
 * modal popup. doSave reads that ID back when txtID is empty, then always rebinds the list and
 * clears the stored ID.
 */
using Bramero.Base;
using Bramero.Base.Controls;
using Bramero.Base.Data;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Bramero.Vision
{
    public partial class Images : VisionAdminBasePage
    {
        /// <summary>
        /// Keeps the ID of the image picked with Change across the postback to Save; returns an
        /// empty string when nothing is stored.
        /// </summary>
        private string ImageID
        {
            get
            {
                return ViewState["ImageID"] != null ? ViewState["ImageID"].ToString() : "";
            }
            set
            {
                ViewState["ImageID"] = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The admin group check runs only for the NORMAL application type; other types skip it
            // and any logged-in user gets the page.
            if (mySettings.APP_TYPE == mySettings.eAppType.NORMAL)
                if (this.LoginUser.GroupID != mySettings.AdminGroupID)
                    Response.Redirect("AccessDenied.aspx");

            // Labels, script and list are set up only on the first request; handlers rebind the
            // list themselves after each change.
            if (!Page.IsPostBack)
            {
                doTranslate();
                setJS();
                // Without a target field there is nothing to insert into, so the row holding the
                // insert-at-start and insert-at-end checkboxes is hidden.
                if (Request.QueryString["co"] == null)
                    trInsImg.Visible = false;

                doLoadImages();
            }
        }

        private void doTranslate()
        {
            // Each text comes from the admin message table for the user's language, with the
            // control's current text or a literal as the fallback.
            btnSaveImage.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1049, btnSaveImage.Text);
            btnSaveImage.ToolTip = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1050, btnSaveImage.ToolTip);
            btnAddImage.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1051, btnAddImage.Text);
            chkInsStart.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1053, chkInsStart.Text);
            chkInsEnd.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1054, chkInsEnd.Text);

            lblFile.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1046, "Ścieżka:");
            lblAlt.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1047, "Alt:");
            lblDescription.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1048, "Opis:");
            lblID.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1440, "ID [Opcjonalnie]");
        }

        protected void repImages_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Only data rows carry the Delete and Change buttons; header, footer and separator
            // rows are skipped.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                ARxButton btnDelete = (ARxButton)e.Item.FindControl("btnDelete");
                btnDelete.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1059, "Usuń");
                ARxButton btnChange = (ARxButton)e.Item.FindControl("btnChange");
                btnChange.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1101, "Zmień");
            }
        }

        private void doLoadImages()
        {
            // An empty result binds a null source, so the repeater renders no rows.
            dtSYFiles[] Images = dtSYFiles.DB_GetByTableName("CustomImg");
            if (Images.Length > 0)
            {
                repImages.DataSource = Images;
            }
            else repImages.DataSource = null;
            repImages.DataBind();
        }

        private void setJS()
        {
            // The save(vID, vAlt) function is always emitted; without "co" its body is empty.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("    <script type=\"text/javascript\">");
            sb.AppendLine("    function save(vID, vAlt) {");

            if (Request.QueryString["co"] != null)
            {
                // With the second argument true the encoder also wraps the value in double quotes,
                // so co is a complete JavaScript string literal used as the form element's name.
                string co = HttpUtility.JavaScriptStringEncode(Request.QueryString["co"], true);
                sb.AppendLine("        hu = window.location.search;");
                sb.AppendLine("        var val;");
                sb.AppendLine("        if (hu != '') {");
                sb.AppendLine("            if (document.getElementById('chkInsStart').checked) {");
                sb.AppendLine("                val = opener.document.forms[0][" + co + "].value;");

                // Insert at start goes just after the first opening marquee tag, e.g. "a<marquee
                // x>b</marquee>" becomes "a<marquee x><img .../>b</marquee>"; with no marquee tag
                // the img is prepended.
                sb.AppendLine("                if (val.indexOf('<marquee') != -1)");
                sb.AppendLine("                    val = val.substring(0, val.indexOf('<marquee')) + val.substr(val.indexOf('<marquee'), val.substring(val.indexOf('<marquee')).indexOf('>') + 1) + '<img src=\"/GetFile.aspx?O=G&ID=' + vID + '\" alt=\"' + vAlt + '\"/>' + val.substring(val.indexOf('<marquee') + val.substring(val.indexOf('<marquee')).indexOf('>') + 1);");
                sb.AppendLine("                else");
                sb.AppendLine("                    val = '<img src=\"/GetFile.aspx?O=G&ID=' + vID + '\" alt=\"' + vAlt + '\"/>' + val;");

                sb.AppendLine("                opener.document.forms[0][" + co + "].value = val;");
                sb.AppendLine("            }");
                // Insert at end goes just before the first closing marquee tag, or is appended
                // when there is none.
                sb.AppendLine("            else if (document.getElementById('chkInsEnd').checked) {");
                sb.AppendLine("                val = opener.document.forms[0][" + co + "].value;");
                sb.AppendLine("                if (val.indexOf('</marquee>') != -1)");
                sb.AppendLine("                    val = val.substring(0, val.indexOf('</marquee>')) + '<img src=\"/GetFile.aspx?O=G&ID=' + vID + '\" alt=\"' + vAlt + '\"/>' + val.substring(val.indexOf('</marquee>'), val.length);");
                sb.AppendLine("                else");
                sb.AppendLine("                    val += '<img src=\"/GetFile.aspx?O=G&ID=' + vID + '\" alt=\"' + vAlt + '\"/>'; ");
                sb.AppendLine("                opener.document.forms[0][" + co + "].value = val;");
                sb.AppendLine("            }");
                // With neither checkbox ticked, the img tag is appended to the field's value.
                sb.AppendLine("            else opener.document.forms[0][" + co + "].value+='<img src=\"/GetFile.aspx?O=G&ID=' + vID + '\" alt=\"' + vAlt + '\"/>'; ");
                sb.AppendLine("        window.close(); }");
            }

            sb.AppendLine("}");
            sb.AppendLine("</script>");

            litJS.Text = sb.ToString();
        }


        protected void btnSaveImage_Click(object sender, EventArgs e)
        {
            doSave();
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // CommandArgument carries the image ID; the list is rebound so the removed row
            // disappears.
            dtSYFiles.DB_Remove2(((ARxButton)sender).CommandArgument);
            doLoadImages();
            lblAddFileInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
            lblAddFileInfo.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1100, "Usunięto obrazek.");
        }

        protected void btnChange_Click(object sender, EventArgs e)
        {
            // Only remembers which image to replace and opens the popup; the replacement happens
            // in doSave.
            ImageID = ((ARxButton)sender).CommandArgument;
            lblAddFileInfo.Text = "";
            ModalPopupExtender1.Show();
        }

        private void doSave()
        {
            // With no file chosen nothing is saved, no message is shown and ImageID is kept.
            if ((myFile.PostedFile != null) && (myFile.PostedFile.FileName.Length > 0))
            {
                try
                {
                    try
                    {
                        // Keeps only the part after the last backslash, e.g. "C:\img\a.png" gives
                        // n = 6 and a length of 12 - 6 - 1 = 5, so "a.png"; with no backslash n is
                        // -1 and the whole name is kept.
                        int n = myFile.PostedFile.FileName.LastIndexOf(@"\");
                        byte[] imgContent = new Byte[myFile.PostedFile.ContentLength];
                        myFile.PostedFile.InputStream.Read(imgContent, 0, (int)myFile.PostedFile.ContentLength);

                        // An ID typed into txtID takes precedence over the one stored by Change;
                        // the record is written under the table name "CustomImg".
                        dtSYFiles.DB_Update2((txtID.Text != "" ? txtID.Text : ImageID), myFile.PostedFile.FileName.Substring(n + 1, myFile.PostedFile.FileName.Length - n - 1), int.Parse((myFile.PostedFile.ContentLength).ToString()), myFile.PostedFile.ContentType.ToString(), imgContent, "CustomImg", "", txtAlt.Text, txtDescription.Text,	null, 0);
                        lblAddFileInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                        lblAddFileInfo.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1052, "Dodano obrazek.");

                        txtAlt.Text = "";
                        txtDescription.Text = "";
                        txtID.Text = "";
                    }
                    catch (Exception ex)
                    {
                        // Any failure while reading or saving is shown to the user as the
                        // exception message in the error colour.
                        lblAddFileInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                        lblAddFileInfo.Text = ex.Message;
                    }
                }
                finally
                {
                    // Runs on success and failure alike, so the list is refreshed and the next
                    // save no longer targets the image picked by Change.
                    doLoadImages();
                    ImageID = "";
                }
            }
        }
    }
}
