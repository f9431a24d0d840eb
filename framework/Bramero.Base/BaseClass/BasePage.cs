using System;
using System.Web.UI;

namespace Bramero.Base.BaseClass
{
    /// <summary>A page of the application: it knows the logged-in user, and sends a visitor with none to log in.</summary>
    public class BasePage : Page
    {
        public LoginUser LoginUser { get; set; }

        protected override void OnInit(EventArgs e)
        {
            if (LoginUser == null) LoginUser = LoginUser.Current(Context);
            if (LoginUser == null) LoginUser.RequireLogin(Context);
            base.OnInit(e);
        }
    }

    /// <summary>A user control of the application; its user is its page's.</summary>
    public class BaseControl : UserControl
    {
        private LoginUser user;

        public LoginUser LoginUser
        {
            get
            {
                BasePage p = Page as BasePage;
                return user ?? (p != null && p.LoginUser != null ? p.LoginUser : LoginUser.Current(Context));
            }
            set { user = value; }
        }
    }

    /// <summary>A master page of the application; its user is its page's.</summary>
    public class BaseMasterPage : MasterPage
    {
        private LoginUser user;

        public LoginUser LoginUser
        {
            get
            {
                BasePage p = Page as BasePage;
                return user ?? (p != null && p.LoginUser != null ? p.LoginUser : LoginUser.Current(Context));
            }
            set { user = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            if (LoginUser == null) LoginUser.RequireLogin(Context);
            base.OnInit(e);
        }
    }
}
