/*
 * Hosts the Simple2 control in a popup for the form given by FID and supplies the popup size. On
 * the first load, when the CheckPopupRight setting is on, the user's group is checked for menu
 * access to this form, and a refused user is redirected to AccessDenied.aspx; postbacks are not
 * checked again. myWidth and myHeight return the form's configured popup size as strings.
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
using Bramero.Base.BaseClass;
using Bramero.Base.Data;

namespace Bramero.Vision
{
    public partial class SimplePopup2 : VisionBasePage 
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //Sprawdzamy czy jest możliwość zaczytania tego Oknam jeżeli używamy flagi CheckPopupRight
                if (mySettings.CheckPopupRight)
                {
                    // The last argument joins "FID=", the form ID and "&%" into one string.
                    if (!Bramero.Base.Data.dtSYMenus.DB_GetAccess(this.LoginUser.GroupID, mySettings.APPCODE, "", this.FormID, "FID=" + this.FormID + "&%"))
                        Response.Redirect("AccessDenied.aspx");
                }
            }
        }
        public string FormID
        {
            get
            {
                string Ret = "";
                if (Request.QueryString["FID"] != null)
                    Ret = Request.QueryString["FID"].ToString();
                return Ret;
            }
        }
        public string myWidth
        {
            get
            {
                // A configured width of zero or less falls back to 400, and a height of zero or
                // less falls back to 300.
                if (Simple1.myObject.myConfigure.Form.F_pWidth <= 0)
                {
                    return (400).ToString();
                }
                else
                    return (Simple1.myObject.myConfigure.Form.F_pWidth).ToString();
            }
        }
        public string myHeight
        {
            get
            {
                if (Simple1.myObject.myConfigure.Form.F_pHeight <= 0)
                {
                    return (300).ToString();
                }
                else
                    return (Simple1.myObject.myConfigure.Form.F_pHeight).ToString();
            }
        }

    }
}
