/*
 * Developer page that loads the text of a database object into txtBody and runs whatever is in
 * txtBody against the MSSQL connection. The object type list fills the object list, and picking an
 * object loads its body, so the two handlers must run in that order.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Bramero.Tools.DataAccess;
using System.Data;
using Bramero.Base.Configuration;

namespace Bramero.Vision
{
    /// <summary>
    /// Edytor na potrzeby developerów
    /// </summary>
    public partial class DBEditor : VisionAdminBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //parmatery
                if (Request.QueryString["type"] != null && Request.QueryString["obj"] != null)
                {
                    // A type or object that does not match the lists throws here. The exception is
                    // swallowed, so the page still renders with its default selection.
                    try
                    {
                        // The type from the query string is wrapped in single quotes before it is
                        // matched to the list values, so type=abc selects "'abc'".
                        this.ddlObjectType.ARxValue = "'" + Request.QueryString["type"].ToString() + "'";
                        this.ddlObjectType_SelectedIndexChanged(null, null);
                        this.ddlObjects.SelectedValue = Request.QueryString["obj"].ToString();
                        this.ddlObjects_SelectedIndexChanged(null, null);
                    }
                    catch (Exception) { }
                }
                // Show=0 hides the return button; any other value leaves it as it is.
                if (Request.QueryString["Show"] != null)
                    if (Request.QueryString["Show"].ToString() == "0")
                        this.btnReturn.Visible = false;
            }
        }

        protected void ddlObjectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Common.doPopulateDBObjects(ref ddlObjects, this.ddlObjectType.SelectedValue.ToString());
        }

        protected void ddlObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtBody.Text = Common.GetBodyObject(this.ddlObjects.SelectedValue.ToString());
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {
            try
            {
                // The whole text box is sent as one command. Success shows a message with the
                // time; any exception shows only its message.
                SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL, CommandType.Text, this.txtBody.Text);
                this.lblResult.Text = "Polecenie wykonane poprawnie. " + DateTime.Now.ToLongTimeString();
            }
            catch (Exception ex)
            {
                this.lblResult.Text = ex.Message;
            }
        }      
    }
}
