/*
 * Page that fills a dropdown from a lazily built object configured by the FID query value and the
 * logged-in user's ID, and copies the chosen value into a hidden field whenever the selection
 * changes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Vision.Lib.Data;
using Bramero.Vision.Lib;
using Bramero.Base;
using AjaxControlToolkit;

namespace Bramero.Vision
{
    public partial class Object : VisionBasePage
    {
        Lib.myObject mO;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                
                Common.doPopulateVariable(this.myObject, ref ddlItems, false);
            }
        }

        public string FormID
        {
            get
            {
                return (Request.QueryString["FID"] != null) ? Request.QueryString["FID"].ToString() : "";
            }
        }

        /// <summary>
        /// Built on first access and cached in mO for the rest of the request; a missing FID yields
        /// an empty form ID.
        /// </summary>
        public Lib.myObject myObject
        {
            get
            {
                if (mO == null)
                {
                    mO = new Lib.myObject(new Configure(FormID, this.LoginUser.UserID));
                }
                return mO;
            }
        }


        protected void ddlItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            hf.ARxValue = ddlItems.ARxValue;
        }
    }
}
