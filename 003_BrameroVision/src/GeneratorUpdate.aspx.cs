/*
 * Shows SQL generated for the form named by the FID query value and lets an administrator run an
 * object body against the MSSQL database. On first load it fills the procedure and call boxes,
 * picks the third object type, refills the object list, selects the object named FID plus
 * "_Update" and copies its body into txtBody. The execute button sends txtBody's current text as
 * one command and shows either the completion time or the error message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Vision.Lib.Data;
using Bramero.Tools.DataAccess;
using Bramero.Base.Configuration;
using Bramero.Base.Controls;

namespace Bramero.Vision
{
    public partial class GenUpdate : VisionAdminBasePage
    {

        public string FID
        {
            get
            {
                // Returns an empty string, not null, when the query has no FID.
                if (Request.QueryString["FID"] != null) return Request.QueryString["FID"].ToString();
                return "";
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if(!IsPostBack)
            {
                this.doTranslate();
                txtProcedure.Text = dtVS_Forms.DB_GenerateProcUpdate(FID);
                txtExecute.Text = dtVS_Forms.DB_GenerateUpdateProc(FID);

                // Any failure while preselecting, such as a missing list item, is swallowed, and
                // the generated texts above stay shown.
                try
                {
                    ddlObjectType.SelectedIndex = 2;
                    // Setting the selection in code raises no change event, so the handlers are
                    // called directly; the object list must be filled before its value is set.
                    this.ddlObjectType_SelectedIndexChanged(null, null);
                    ddlObjects.ARxValue = FID + "_Update";
                    this.ddlObjects_SelectedIndexChanged(null,null);
                }
                catch(System.Exception)
                { }
            }
        }
        #region Translate
        private void doTranslate()
        {
            lblProcedure.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Proc, "Procedura");
            lblExecute.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Exec, "Wywołanie");
        }
        #endregion

        protected void ddlObjectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Common.doPopulateDBObjects(ref this.ddlObjects, ddlObjectType.SelectedValue.ToString());
        }

        protected void ddlObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtBody.Text = Common.GetBodyObject(ddlObjects.SelectedValue.ToString());
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {
            
                try
                {
                    SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL, CommandType.Text, txtBody.Text);
                    lblResult.Text = "Polecenie wykonane poprawnie. " + DateTime.Now.ToLongTimeString();
                }
                catch (System.Exception ex)
                {
                    lblResult.Text = ex.Message;
                }
           
   
        }
    }
}
