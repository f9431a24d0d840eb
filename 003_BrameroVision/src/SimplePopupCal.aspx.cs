/*
 * Code-behind for a popup page, class SimplePopupCal2, that hosts SimpleCalendar1. On first load
 * only, when CheckPopupRight is on, it asks the menu access check whether the user's group may
 * open the form named by the FID query value, and redirects to AccessDenied.aspx if not. It also
 * exposes the popup width and height taken from the calendar's form configuration.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Bramero.Vision.Lib;
using Bramero.Base.Data;
using Bramero.Base.Data;

using Bramero.Base.Configuration;
using Bramero.Base.BaseClass;

using AjaxControlToolkit;
namespace Bramero.Vision
{
    public partial class SimplePopupCal2 : VisionBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (mySettings.CheckPopupRight)
                {                        
                    // The access pattern embeds the form ID. For example, FID=12 gives "FID=12&%",
                    // and a missing FID gives "FID=&%", since FormID then returns an empty string.
                    if (!dtSYMenus.DB_GetAccess(LoginUser.GroupID, mySettings.APPCODE, "", FormID, "FID=" + FormID + "&%"))
                    {
                        Response.Redirect("AccessDenied.aspx");
                    }
                }

            }
        }

        public string FormID
        {
            get
            {
                string fid = "";
                if (Request.QueryString["FID"] != null)
                {
                    fid = Request.QueryString["FID"].ToString();
                }
                return fid;
            }
        }
        
        /// <summary>
        /// Returns the configured width when it is positive, otherwise 400. A configured width of 0
        /// or less yields "400".
        /// </summary>
        public string myWidth
        {
            get
            {
                if (SimpleCalendar1.myObject.myConfigure.Form.F_pWidth > 0)
                {
                    return SimpleCalendar1.myObject.myConfigure.Form.F_pWidth.ToString();
                }
                else
                {
                    int ifw = 400;
                    return ifw.ToString(); 
                }
            }
        }

        /// <summary>
        /// Same rule as myWidth, with a default of 300 for a height of 0 or less.
        /// </summary>
        public string myHeight
        {
            get
            {
                if (SimpleCalendar1.myObject.myConfigure.Form.F_pHeight > 0)
                {
                    return SimpleCalendar1.myObject.myConfigure.Form.F_pHeight.ToString();
                }
                else
                {
                    int ifw = 300;
                    return ifw.ToString();
                }
            }
        }



    }
}
