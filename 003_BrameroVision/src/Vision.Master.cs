/*
 * A master page that sets up the header, skin, menu and a client callback for every content page
 * during OnInit. The skin comes from the user's department when SKIN_MODE is 2, and from the user
 * otherwise. The registered CallServer script lets the browser call back to the server. Any
 * callback logs the user off, abandons the session and empties the forms authentication cookie,
 * then answers "OK".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Bramero.Base.BaseClass;
using Bramero.Base.Controls;
using Bramero.Base.Controls.Support;

namespace Bramero.Vision
{
    public partial class Vision : Bramero.Base.BaseClass.BaseMasterPage, System.Web.UI.ICallbackEventHandler
    {
        protected override void OnInit(EventArgs e)
        {
            // The header is hidden whenever "H" is in the query string, which matches the links
            // Tabs3 builds.
            if (HideHeader) ARxHeader.Visible = false;
            try
            {
                // Reads both menu keys inside a try that discards any exception; the values read
                // here are not used.
                string str = mySettings.MENU_VERTICAL_KEY;
                str = mySettings.MENU_HORIZONTAL_KEY;
            }
            catch (Exception) { }
            // base.OnInit runs after the header choice but before the skin and menu setup.
            base.OnInit(e);

            switch (mySettings.SKIN_MODE)
            {
                case 2:
                    Bramero.Vision.Lib.Data.dtVS_Departments d = Bramero.Vision.Lib.Data.dtVS_Departments.DB_GetByID(LoginUser.DepID);
                    // A department with an empty skin ID falls back to Factory_Bramero, while a
                    // missing department or null skin ID leaves the style unchanged. Enum.Parse
                    // throws for any name that is not in ARxStyleSchema.
                    if (d != null)
                        if (d.F_SkinID != null)
                            ARxLookAndFeel1.ARxStyle = (ARxStyleSchema)Enum.Parse(typeof(ARxStyleSchema), d.F_SkinID == "" ? ARxStyleSchema.Factory_Bramero.ToString() : d.F_SkinID);
                    break;
                default:
                    ARxLookAndFeel1.ARxStyle = LoginUser.Skin;
                    break;
            }
            
            ARxMenu1.ARxGroupID = LoginUser.GroupID;
            ARxMenu1.ARxAppCode = mySettings.APPCODE;
            ARxMenu1.ARxDepID = LoginUser.DepID;
            ARxMenu1.ARxLangID = LoginUser.LangID;
            // An empty vertical menu key hides the menu cell; otherwise the key names the menu
            // module.
            if (mySettings.MENU_VERTICAL_KEY == "") tdMenuV.Visible = false;
            else ARxMenu1.ARxModuleName = mySettings.MENU_VERTICAL_KEY;

            System.Web.UI.ClientScriptManager cs = Page.ClientScript;
            // The generated call passes the script's arg as the argument, runs its context
            // parameter as the function on the reply, and passes '' as the context.
            string cbReference = cs.GetCallbackEventReference(this, "arg", "context", "''");
            string cbScript = String.Concat("function CallServer(arg, context) {", cbReference, "; }");
            cs.RegisterClientScriptBlock(this.GetType(), "CallServer", cbScript, true);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public bool HideHeader
        {
            get
            {
                 if (Request.QueryString["H"] != null) return true; return false;
            }
        }

        public string GetCallbackResult()
        {
            return "OK";
        }

        /// <summary>
        /// Every callback logs off, whatever its argument.
        /// </summary>
        public void RaiseCallbackEvent(string eventArgument)
        {
            unload();
        }

        private void unload()
        {
            // The log-off note carries the client's REMOTE_HOST in parentheses.
            LoginUser.OnLogOff(" (" + Request.ServerVariables["REMOTE_HOST"] + ")");
            Session.Abandon();
            // Adds a cookie with the forms authentication name and an empty value, which replaces
            // the ticket the browser holds.
            HttpCookie cookie = new HttpCookie(FormsAuthentication.FormsCookieName, "");
            Response.Cookies.Add(cookie);
        }
    }
}
