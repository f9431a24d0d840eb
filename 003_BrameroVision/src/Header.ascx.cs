/*
 * Builds the page header on first load. It fills the horizontal menu from the database, picks the
 * header text and background by skin mode, and shows the user's IDs plus the menu and tab named by
 * the MID and TGR query values. OnInit runs a login check first and redirects to LogOff.aspx when
 * the check returns 2, except on the login page itself. The menu must be loaded before styling,
 * because IsHorizontalMenu only reports whether ARxExMenu1 has items, and that decides whether
 * header heights are cut to 70px. OnPreRender adds an optional debug table on every request,
 * postbacks included.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Vision.Lib;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Bramero.Base.Data;
using Bramero.Vision.Lib.Data;
using Bramero.Base.Configuration;
using Bramero.Base.BaseClass;
using Configure = Bramero.Base.Configuration.Configure;


namespace Bramero.Vision
{
    public partial class Header : BaseControl
    {
        protected override void OnInit(System.EventArgs e)
        {

            try
            {
                string n = mySettings.MENU_VERTICAL_KEY;
                string m = mySettings.MENU_HORIZONTAL_KEY;
                var s = mySettings.SCHEMA;
            }
            catch (Exception)
            {
            }

            // The base initialization runs before the login check, so the check can use whatever
            // the base control prepares, such as LoginUser.
            base.OnInit(e);

            //sprawdzanie sesji
            try
            {
                // The login check is skipped when SCRIPT_NAME is exactly "/login.aspx". A
                // differently cased or differently placed login path is still checked.
                if (Page.Request.ServerVariables["SCRIPT_NAME"] != "/login.aspx")
                {
                    if (LoginUser.ValidateLogin() == 2)
                    {
                        Response.Redirect("~/LogOff.aspx?Q=1");
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // All header content is set only on the first request. Postbacks rely on view state to
            // keep the menu, labels and styles.
            if (!Page.IsPostBack)
            {
                // Load Menu content
                doLoadExMenu(null);

                if (LoginUser != null)
                {
                    divBaner.Visible = mySettings.BanerShow;
                    // The custom message text is the format pattern. Placeholders 0 to 3 receive
                    // UserID, GroupID, DepID and SecID in that order, so the message must not use
                    // a higher index.
                    lblUserInfo.Text = string.Format(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.HEADER_USERINFO),

                    LoginUser.UserID,
                    LoginUser.GroupID,
                    LoginUser.DepID,
                    LoginUser.SecID
                    );

                    if(mySettings.HMENU_ALIGNL)
                        ARxExMenu1.Attributes.Add("style", "float:left;");
                    else
                        ARxExMenu1.Attributes.Add("style", "float:right;");

                    // Mode 1 styles the header from the user's own skin, mode 2 from the user's
                    // department record, and any other value from the global header settings.
                    switch (mySettings.SKIN_MODE)
                    {
                        // Srodowisko User
                        case 1:
                            Bramero.Base.Controls.Support.ARxStyle stuser = new Bramero.Base.Controls.Support.ARxStyle();
                            
                            stuser.StyleSchema = (Bramero.Base.Controls.Support.ARxStyleSchema)(LoginUser.Skin);
                           
                            lblHeaderText.Text = stuser.getDefaultHeaderTextUser();
                            // With no horizontal menu the header is made shorter. For example,
                            // "height:95px;" in the background markup becomes "height:70px;". Only
                            // that exact spelling, with no space and with the semicolon, is
                            // matched.
                            litHeaderBg.Text = IsHorizontalMenu() ? stuser.getDefaultHeaderBG() : stuser.getDefaultHeaderBG().Replace("height:93px;", "height:70px;").Replace("height:95px;", "height:70px;");
                            break;
                        // Srodowisko Dzial
                        case 2:
                            Bramero.Base.Controls.Support.ARxStyle st = new Bramero.Base.Controls.Support.ARxStyle();
                           
                            // If no department record is found, mode 2 sets neither the header
                            // text nor the background, so both keep their markup defaults.
                            dtVS_Departments Dep = dtVS_Departments.DB_GetByID(LoginUser.DepID);
                            if (Dep != null)
                            {
                                if (Dep.F_SkinID != null)
                                {
                                    // An empty F_SkinID falls back to the numeric value of VISION
                                    // as a string, which Enum.Parse accepts. A null F_SkinID
                                    // leaves st with the schema a new ARxStyle starts with. Text
                                    // that is neither a member name nor a number makes Enum.Parse
                                    // throw.
                                    st.StyleSchema = (Bramero.Base.Controls.Support.ARxStyleSchema)Enum.Parse(typeof(Bramero.Base.Controls.Support.ARxStyleSchema), 
                                        Dep.F_SkinID == "" ? ((int)(Bramero.Base.Controls.Support.ARxStyleSchema.VISION)).ToString() : Dep.F_SkinID);
                                }
                              
                                // Only null falls back to the global header text. An empty string
                                // from the department is shown as an empty header.
                                if (Dep.F_HeaderText != null)
                                {
                                    lblHeaderText.Text = Dep.F_HeaderText;
                                }
                                else
                                {
                                    lblHeaderText.Text = mySettings.HeaderText; 
                                }

                                if (IsHorizontalMenu())
                                {
                                    // The menu strip image path is built from the schema name,
                                    // /Images/Schema/<schema>/24t.png, and is set only when a
                                    // horizontal menu exists.
                                    VisionHeaderMenu2.Attributes.Add("style", "background: url(/Images/Schema/" + st.StyleSchema.ToString() + @"/24t.png) repeat-x;");
                                    litHeaderBg.Text = st.getDefaultHeaderBG();
                                }
                                else
                                {
                                    litHeaderBg.Text = st.getDefaultHeaderBG().Replace("height:93px;", "height:70px;").Replace("height:95px;", "height:70px;");
                                }

                            }
                            break;

                        //  Standardowe zasady
                        default:
                            lblHeaderText.Text = mySettings.HeaderText;
                            Bramero.Base.Controls.Support.ARxStyle s = new Bramero.Base.Controls.Support.ARxStyle();
                            VisionHeaderMenu2.Attributes.Add("style", "background-image: url(/Images/Schema/" + s.StyleSchema.ToString() + @"/18t.png) repeat-x;");
                            // A non-empty HeaderMenuBackground replaces the whole style attribute,
                            // including the 18t.png image set on the line above.
                            if (mySettings.HeaderMenuBackground != "") VisionHeaderMenu2.Attributes["style"] = mySettings.HeaderMenuBackground;
                            litHeaderBg.Text = IsHorizontalMenu() ? mySettings.HeaderBackground : mySettings.HeaderBackground.Replace("height:93px;", "height:70px;").Replace("height:95px;", "height:70px;");
                            break;
                    }

                    dtSYMenus Menu = null;
                    dtVS_Tabs Tab = null;
                    string addtitle = "";
                    // TabGroup and MenuID return "" when their query value is missing, so an empty
                    // string here means no lookup.
                    if (TabGroup != "")
                    {
                        Tab = dtVS_Tabs.DB_GetByID(TabGroup, "");
                    }
                    if (MenuID != "")
                    {
                        // The menu is looked up under the horizontal menu key, the same key
                        // doLoadExMenu uses, so MID is expected to name an item of the header
                        // menu.
                        Menu = dtSYMenus.DB_GetByID(MenuID, mySettings.MENU_HORIZONTAL_KEY);
                    }
                    if (Menu != null)
                    {
                        // Example: menu caption "Orders" and tab caption "List" give "Orders /
                        // List". The final text appended to the user info is ". ", the localized
                        // message, then " <b>Orders / List</b>".
                        addtitle = addtitle + Menu.F_MenuCaption + " /";
                    }
                    if (Tab != null)
                    {
                        // A null tab caption adds only blanks. With no menu found, addtitle is
                        // then whitespace and the trim test below drops it.
                        addtitle = addtitle + " " + (Tab.F_TabCaption == null ? " " : Tab.F_TabCaption);
                    }
                    if (addtitle.Trim().Length > 0)
                    {
                        addtitle = ". " + mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.Instr_PageLocalized) + " <b>" + addtitle + "</b>";
                    }
                    if (addtitle.Trim().Length > 0)
                    {
                        lblUserInfo.Text = lblUserInfo.Text + addtitle;
                    }
                }
                else
                {
                    // Without a logged-in user, the header uses the global text and background
                    // with the default schema. The banner visibility and user info label are left
                    // as they are.
                    lblHeaderText.Text = mySettings.HeaderText;
                    Bramero.Base.Controls.Support.ARxStyle st = new Bramero.Base.Controls.Support.ARxStyle();
                    VisionHeaderMenu2.Attributes.Add("style", "background-image: url(/Images/Schema/" + st.StyleSchema.ToString() + @"/18t.png) repeat-x;");
                    litHeaderBg.Text = IsHorizontalMenu() ? mySettings.HeaderBackground : mySettings.HeaderBackground.Replace("height:93px;", "height:70px;").Replace("height:95px;", "height:70px;");
                }
            }
        }


        public string TabGroup
        {
            get
            {
                return (Request.QueryString["TGR"] == null ? "" : Request.QueryString["TGR"].ToString());
            }
        }

        public string MenuID
        {
            get
            {
                return (Request.QueryString["MID"] == null ? "" : Request.QueryString["MID"].ToString());
            }
        }

        /// <summary>
        /// Does nothing unless IsDebugMode is positive. The SqlConnection is never opened; only its
        /// DataSource and Database values, read from the connection string, are shown.
        /// </summary>
        private void DebugInfo()
        {

            LoginUser u = LoginUser;
            if (mySettings.IsDebugMode > 0)
            {
                pnlDBInfo.Visible = true;
                using (SqlConnection oC = new SqlConnection(Configure.ConnectionStringMSSQL))
                {
                    //Zlicz pamieć na sesje: 
                    Int64 totalmem = 0;
                    // Session size counts only values whose runtime type name is exactly
                    // Bramero.Vision.Lib.myObject. Each is serialized with BinaryFormatter, and
                    // values that fail to serialize are silently left out of the total.
                    foreach (string itm in Session.Keys)
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        MemoryStream ms = new MemoryStream();
                        object o = Session[itm];

                        if (o != null)
                        {
                            if (o.GetType().ToString() == "Bramero.Vision.Lib.myObject")
                            {
                                try
                                {
                                    bf.Serialize(ms, o);
                                    totalmem = totalmem + ms.Length;
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    // Integer division gives kilobytes rounded down. For example, 2500 bytes shows
                    // as 2 kB.
                    totalmem = totalmem / 1000;

                    lblDBInfo.Text = "<table>";

                    if (mySettings.SERVER_INFO)
                    {
                        lblDBInfo.Text += "<tr><td align=\"right\"><span style=\"color:red;\">SERVER:</span></td><td align=\"left\"><span style=\"color:green;\">" + oC.DataSource + "</span></td></tr>" +
                                          "<tr><td align=\"right\"><span style=\"color:red;\">DB:</span></td><td align=\"left\"><span style=\"color:green;\">" + oC.Database + "</span></td></tr>";
                    }

                    lblDBInfo.Text += "<tr><td align=\"right\"><span style=\"color:red;\">Wersja:</span></td><td align=\"left\"><span style=\"color:green;\">" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + "</span></td></tr>";


                    if (LoginUser != null)
                    {
                        if (mySettings.SESSION_INFO)
                        {

                            System.Web.Security.FormsAuthenticationTicket formsAuthenticationTicket = null;
                            // The expiry date comes from decrypting the ".VISION" forms cookie.
                            // Without that cookie the expiry text is empty.
                            if (Request.Cookies[".VISION"] != null)
                                formsAuthenticationTicket = FormsAuthentication.Decrypt(Request.Cookies[".VISION"].Value);

                            lblDBInfo.Text += "<tr><td align=\"right\"><span style=\"color:red;\">Rozmiar sesji:</span></td><td align=\"left\"><span style=\"color:green;\"><a href=\"javascript:void(0);\" onclick=\"javascript:window.open('ObjectMon.aspx');\" >" + totalmem + " kB</a> Błedów :" +
                                              "<a href=\"javascript:void(0);\" style=\"color:red\" onclick=\"javascript:window.open('ErrorMon.aspx');\" >" + mySettings.Error_Count(Session) + "</a>, Cookie Expires: "
                                              + (formsAuthenticationTicket == null ? "" : formsAuthenticationTicket.Expiration.ToString()) +
                                              "</span></td></tr>";


                        }
                    }

                    lblDBInfo.Text += "</table>";
                }
            }
        }

        /// <summary>
        /// Recursive menu builder. A null parent loads the top-level groups, and any other parent
        /// loads the items stored under its Value, which holds that item's F_MenuKey. Recursion
        /// ends when a query returns no rows. Nothing is built for unauthenticated users.
        /// </summary>
        private void doLoadExMenu(MenuItem mnuparent)
        {
            if (Page.User.Identity.IsAuthenticated)
            {

                dtSYMenus[] menu;
                if (mnuparent == null)
                {
                    menu = dtSYMenus.DB_GetVisibleGroupByModuleForUser(mySettings.MENU_HORIZONTAL_KEY, LoginUser.GroupID, LoginUser.LangID, mySettings.APPCODE, LoginUser.DepID);
                }
                else
                {
                    menu = dtSYMenus.DB_GetVisibleItemsByGroupForUser(mySettings.MENU_HORIZONTAL_KEY, mnuparent.Value, LoginUser.GroupID, LoginUser.LangID, mySettings.APPCODE, LoginUser.DepID);
                }

                foreach (dtSYMenus m in menu)
                {
                    MenuItem mnu;
                    // F_MenuToolTip holds the target URL. Values starting with "/simpl" in any
                    // case, and longer than six characters, open a popup window instead of
                    // navigating the page.
                    if (m.F_MenuToolTip.Length > 6 && m.F_MenuToolTip.Substring(0, 6).ToLower() == "/simpl")
                    {
                        mnu = new MenuItem("<b>" + m.F_MenuCaption + "</b>", m.F_MenuKey);

                        // Example: "/SimplePopupCal.aspx?FID=7|400|300" gives url
                        // "SimplePopupCal.aspx?FID=7", height 400 and width 300. The call becomes
                        // OpenWindow('SimplePopupCal.aspx?FID=7',300,400,'caption'), with width
                        // before height. Missing parts keep height 600 and width 500.
                        string[] urlparams = m.F_MenuToolTip.Substring(1).Split('|');
                        string height = "600";
                        string width = "500";
                        string url = urlparams[0];

                        if (urlparams.Length > 1)
                        {
                            height = urlparams[1];
                        }

                        if (urlparams.Length > 2)
                        {
                            width = urlparams[2];
                        }
                        mnu.NavigateUrl = "javascript:OpenWindow('" + url + "'," + width + "," + height + ",'" + m.F_MenuCaption + "')";
                    }
                    else
                    {
                        //menu zwykłe zachowanie
                        mnu = new MenuItem("<b>" + m.F_MenuCaption + "</b>", m.F_MenuKey);
                        // Navigation to the stored URL happens only when the client function
                        // __checkConfirm() returns true.
                        mnu.NavigateUrl = "javascript:if(__checkConfirm()){showWB();document.location.href ='" + m.F_MenuToolTip + "';}";
                    }

                    // Items with no URL, such as group headings, are shown but cannot be selected.
                    if (m.F_MenuToolTip == "")
                    {
                        mnu.Selectable = false;
                    }

                    // Children are attached before the item is added to its parent, so every
                    // subtree is complete when it is inserted.
                    doLoadExMenu(mnu);

                    if (mnuparent == null)
                    {
                        // Only top-level items go into ARxExMenu1. If the top-level query returns
                        // nothing, trMenu and VisionHeaderMenu2 keep their markup visibility.
                        ARxExMenu1.Items.Add(mnu);
                        if (ARxExMenu1.Items.Count > 0)
                        {
                            trMenu.Visible = true;
                        }
                        else
                        {
                            VisionHeaderMenu2.Visible = false;
                            trMenu.Visible = false;
                        }
                    }
                    else
                    {
                        mnuparent.ChildItems.Add(mnu);

                    }



                }
            }
        }

        /// <summary>
        /// Gives a meaningful answer only after doLoadExMenu has run. Before that the menu has no
        /// items and this always returns false.
        /// </summary>
        public bool IsHorizontalMenu()
        {
            if (ARxExMenu1.Items.Count == 0)
                return false; 
            else
                return true;
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Runs on every request, unlike the first-load-only work in Page_Load, so the debug
            // figures are refreshed on postbacks too.
            DebugInfo();
            base.OnPreRender(e);
        }


        /// <summary>
        /// Returns "Baner.aspx" only when the banner is enabled and a user with a non-empty UserID
        /// is logged in. Otherwise it returns an empty string.
        /// </summary>
        public string BanerSrc()
        {
            if (mySettings.BanerShow && LoginUser != null && (LoginUser.UserID != ""))
            {
                const string baneraddr = @"Baner.aspx";
                return baneraddr;
            }
            else
            {
                return "";
            }
        }





    }
}
