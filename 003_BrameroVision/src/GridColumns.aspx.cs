/*
 * Lets an administrator edit the grid column settings of the form given by FID. Visible columns
 * are bound to a repeater, and each row gets client-side buttons that write marker values into
 * that row's own text boxes. Saving walks the repeater, loads each field record by field and form
 * ID and writes the caption, index and width back. After a plain save the list is reloaded from
 * the database; save-and-close redirects to a page that closes the window.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Bramero.Vision.Lib;
using Bramero.Base.Controls.Support;
using Bramero.Base.Controls;
using System.Drawing;
using System.Web.UI.WebControls;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class GridColumns : VisionAdminBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The handler is attached on every request and before any binding, so rows bound on
            // first load or after a save all get their button scripts.
            this.repFields.ItemDataBound += new RepeaterItemEventHandler(repFields_ItemDataBound);

            if (!IsPostBack)
            {
                doLoadFields();
            }
        }
        private void repFields_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items lack these controls, so only data items are
            // wired.
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                ARxButtonHTML btnDelete = (ARxButtonHTML)e.Item.FindControl("btnDelete");
                ARxTextBox hfC = (ARxTextBox)e.Item.FindControl("hfGridColIndex");
                // Delete removes nothing at once: it sets the row's column index box to 0 in the
                // browser, and doSave stores that value on the next save.
                btnDelete.ARxOnClick = "document.getElementById('" + hfC.ClientID + "').value = '0';";

                ARxButtonHTML btnHide = (ARxButtonHTML)e.Item.FindControl("btnHide");
                ARxTextBox hfW = (ARxTextBox)e.Item.FindControl("txtGridColWidth");
                // Hide likewise sets the width box to -1, which doSave stores as the column width.
                btnHide.ARxOnClick = "document.getElementById('" + hfW.ClientID + "').value = '-1';";

                ARxButtonHTML btnAdmin = (ARxButtonHTML)e.Item.FindControl("btnAdmin");
                ARxTextBox hfControlID = (ARxTextBox)e.Item.FindControl("hfFieldID");
                // Values are URL-encoded with apostrophes escaped because they sit inside a
                // single-quoted JavaScript string.
                btnAdmin.ARxOnClick = "javascript:popUp('Admin.aspx?FID=" + EncodeQueryValue(FormID) + "&FD=" + EncodeQueryValue(hfControlID.Text) + "',1070,630);";
            }
        }

        public string FormID
        {
            get
            {
                if (Request.QueryString["FID"] != null)
                    return Request.QueryString["FID"].ToString();
                else
                    return "";
            }
        }

        public ARxStyle ARxStyle
        {
            get
            {
                ARxLookAndFeel la = (ARxLookAndFeel)this.FindControl("ARxLookAndFeel1");
                return la.StyleShema;
            }
        }
        private void doLoadFields()
        {
            dtVS_FormFields[] FF = dtVS_FormFields.DB_GetByFormIDVisibleColumns(FormID);
            repFields.DataSource = FF;
            repFields.DataBind();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                doSave();
                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = "Zmiany zapisano.";
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = "Wystąpił błąd podczas zapisu o treści " + ex.Message;
            }
            finally
            {
                // Runs after success and after failure, so the list shows what is stored and the
                // rebound rows get their scripts again.
                doLoadFields();
            }
        }

        /// <summary>
        /// Unlike btnSave_Click, nothing is reloaded on failure, so the entered values stay on
        /// screen next to the error.
        /// </summary>
        protected void btnSaveClose_Click(object sender, EventArgs e)
        {
            try
            {
                doSave();
                Response.Redirect("JsWindowClose.aspx?O=x");

            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = "Wystąpił błąd podczas zapisu o treści " + ex.Message;
            }
        }

        protected void btnSetDefault_Click(object sender, EventArgs e)
        {
        }

        private void doSave()
        {
            for (int i = 0; i < repFields.Items.Count; i++)
            {
                if ((repFields.Items[i].ItemType == ListItemType.Item) || (repFields.Items[i].ItemType == ListItemType.AlternatingItem))
                {
                    ARxTextBox hfControlID = (ARxTextBox)repFields.Items[i].FindControl("hfFieldID");
                    ARxTextBox hfGridColIndex = (ARxTextBox)repFields.Items[i].FindControl("hfGridColIndex");
                    ARxTextBox txtGridColCaption = (ARxTextBox)repFields.Items[i].FindControl("txtGridColCaption");
                    ARxTextBox txtGridColWidth = (ARxTextBox)repFields.Items[i].FindControl("txtGridColWidth");
                    ARxTextBox txtCaption = (ARxTextBox)repFields.Items[i].FindControl("txtCaption");

                    dtVS_FormFields FD = dtVS_FormFields.DB_GetByID(hfControlID.Text, FormID);
                    // Rows whose record is no longer found are skipped without notice.
                    if (FD != null)
                    {
                        FD.F_FormID = FormID;
                        FD.F_FieldID = hfControlID.Text;
                        FD.F_UserID = this.LoginUser.UserID;
                        FD.F_GridColCaption = txtGridColCaption.Text;
                        // int.Parse throws on non-numeric index or width text; that stops the loop
                        // with earlier rows already updated, and the calling handler shows the
                        // message.
                        FD.F_GridColIndex = int.Parse(hfGridColIndex.Text);
                        FD.F_GridColWidth = int.Parse(txtGridColWidth.Text);
                        FD.F_Caption = txtCaption.Text;
                        FD.DB_Update();
                    }
                }
            }

        }

        public string CreateLink(string ControlID)
        {
            // The trailing void(0) keeps the browser from replacing the page with the script's
            // result when this is used as a link.
            string Ret = "javascript:popUp('Admin.aspx?FID=" + EncodeQueryValue(FormID) + "&FD=" + EncodeQueryValue(ControlID) + "',1070,630);void(0);";
            return Ret;
        }

        private static string EncodeQueryValue(string value)
        {
            return HttpUtility.UrlEncode(value ?? "").Replace("'", "%27");
        }

    }
}
