/*
 * Popup page that hosts two Simple2 controls and checks menu access for the form named by the FID
 * query value. Width and height come from Simple1's form settings, falling back to 400 and 300
 * when the setting is zero or below. It meets IARTabPage only in part: TabSet does nothing,
 * GetConfirm returns "", and the tab ID and link members throw NotSupportedException.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using static Bramero.Vision.Lib.Shareds;
using Bramero.Vision.Lib.Data;
using Bramero.Tools;
using System.Data.SqlClient;
using Bramero.Vision;
using Bramero.Base.Data;

namespace Bramero.Vision
{
    public partial class SimplePopup : VisionBasePage, IARTabPage
    {        
        protected void Page_Load(object sender, EventArgs e)
        {            
            // The check runs only on the first request and only when CheckPopupRight is on. It
            // uses the user's group, the app code and the form ID, and its last argument is "FID="
            // plus the ID plus "&%". A missing FID yields "" as the form ID.
            if (!IsPostBack && mySettings.CheckPopupRight && !dtSYMenus.DB_GetAccess(LoginUser.GroupID, mySettings.APPCODE, "", FormID, "FID=" + FormID + "&%"))
            {                
                Response.Redirect("AccessDenied.aspx");
            }
        }

        public string FormID
        {
            get
            {
                string reValue = "";
                if (Request.QueryString["FID"] != null)
                {
                    reValue = Request.QueryString["FID"].ToString();
                }
                return reValue;
            }
        }

        public string myWidth
        {
            get
            {
                // A zero or negative configured width falls back to 400.
                if (Simple1.myObject.myConfigure.Form.F_pWidth <= 0)
                {
                    return 400.ToString();
                }
                else
                {
                    return Simple1.myObject.myConfigure.Form.F_pWidth.ToString();
                }
            }
        }

        public string myHeight
        {
            get
            {
                // A zero or negative configured height falls back to 300.
                if (Simple1.myObject.myConfigure.Form.F_pHeight <= 0)
                {
                    return 300.ToString();
                }
                else
                {
                    return Simple1.myObject.myConfigure.Form.F_pHeight.ToString();
                }
            }
        }

        #region IARTabPage 成员

        void IARTabPage.TabSet(sRightItem[] items)
        {
        }

        public Simple2 mySimple1
        {
            get { return Simple1; }
        }

        public Simple2 mySimple2
        {
            get { return this.Simple2; }
        }

        string IARTabPage.TabID
        {
            get { throw new NotSupportedException(); }
        }

        string IARTabPage.TabLink(dtVS_Tabs t)
        {
            throw new NotSupportedException();
        }
        #endregion

        public string GetConfirm()
        {
            return "";
        }

        string IARTabPage.TabLinkToTab(int tabLP)
        {
            throw new NotSupportedException();
        }
    }   
}
