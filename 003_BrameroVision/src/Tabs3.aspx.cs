/*
 * A tab page like Tabs2, with an optional header-hiding mode and a second form control. On a first
 * request with "r" in the query string, it removes this window's cached form objects from session
 * before the tabs load. Tab links built during binding are kept in tabLinks, so TabLinkToTab can
 * return one by its 1-based position. For link-type tabs the URL is extended with the user ID, and
 * for virtual-table forms the orientation literal is cleared.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Vision.Lib.Data;
using Bramero.Base.Data;

namespace Bramero.Vision
{
    public partial class Tabs3 : VisionBasePage, IARTabPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            int tmpI;
            if (!IsPostBack)
            {
                if (Reset)
                {
                    // Walks the session backwards because entries are removed by position; walking
                    // forwards would skip the entry after each removal.
                    for (tmpI = Session.Count - 1; tmpI >= 0; tmpI--)
                    {
                        string keyName = Session.Keys[tmpI];
                        // Only entries whose key starts with wName and that hold a Lib.myObject
                        // with a form lacking F_NoReset are removed; everything else in session is
                        // kept.
                        if (keyName.StartsWith(wName) && Session[tmpI] is Lib.myObject && ((Lib.myObject)Session[tmpI]).myConfigure.Form != null && !((Lib.myObject)Session[tmpI]).myConfigure.Form.F_NoReset)
                        {
                            Session[tmpI] = null;
                            Session.Remove(keyName);
                        }
                    }
                }
            }
            // As in Tabs2, the template and tabLinks must be ready before DataBind, because
            // binding calls TabLink.
            repTab.ItemTemplate = new TabHeader(this);
            doLoadTabs();
            
            dtVS_Tabs t = dtVS_Tabs.DB_GetByID(TabGroup, TabID);
            if (t != null)
            {
                // Access here is checked against the group pattern "TGR=<group>&%" rather than a
                // single tab, and only on the first request.
                if (!IsPostBack && !dtSYMenus.DB_GetAccess(LoginUser.GroupID, mySettings.APPCODE, TabGroup, t.F_FormID, "TGR="+TabGroup+"&%"))
                    Response.Redirect("AccessDenied.aspx");
                switch (t.F_TabType)
                {
                    case "TAB":
                        Simple1.tmpFormID = t.F_FormID;
                        ramePage.Visible = false;
                        break;
                    case "HTTP":
                        ramePage.Visible = true;
                        Simple1.Visible = false;
                        // Appends uid with "&" if the URL has a '?' after its first character, and
                        // with "?" otherwise. For example, "rep.aspx?x=1" becomes
                        // "rep.aspx?x=1&uid=42", and "rep.aspx" becomes "rep.aspx?uid=42".
                        ramePage.Attributes["src"] = t.F_FormID + (t.F_FormID.IndexOf('?') > 0 ? "&" : "?") + "uid=" + LoginUser.UserID;
                        break;
                 }
            }

            if (TabGroup == "")
            {
                this.Simple1.Visible = false;
            }

            // Reads Simple1's form configuration even when Simple1 was hidden above; for a form
            // over a virtual table the orientation markup is emptied.
            if(Simple1.myObject.myConfigure.Form != null && Simple1.myObject.myConfigure.Form.F_IsVirtualTable)
                liOrientation.Text = "";
        }

        public string TabGroup
        {
            get
            {
                if (Request.QueryString["TGR"] != null)
                {
                    return Request.QueryString["TGR"].ToString();
                }
                else return "";
            }
        }

        public string FormID
        {
            get
            {
                if (Request.QueryString["FID"] != null)
                {
                    return Request.QueryString["FID"].ToString();
                }
                else return "";
            }
        }

        public bool Reset
        {
            get
            {
                if (Request.QueryString["r"] != null)
                {
                    return true;
                }
                else return false;
            }
        }

        public string MenuID
        {
            get
            {
                if (Request.QueryString["MID"] == null) return "";
                else return Request.QueryString["MID"].ToString();
            }
        }

        public string TabID
        {
            get
            {
                if (Request.QueryString["TAB"] == null) return "";
                else return Request.QueryString["TAB"].ToString();
            }
        }

        /// <summary>
        /// True whenever "H" is present. TabLink then carries "&amp;H=0" forward, and the master
        /// page hides its header on the same key.
        /// </summary>
        public bool HideHeader
        {
            get
            {
                if (Request.QueryString["H"] != null) return true; return false;
            }
        }

       /// <summary>
       /// Filled by TabLink in binding order and recreated in doLoadTabs on every load, so it holds
       /// only the current request's links.
       /// </summary>
       ArrayList tabLinks;
       /// <summary>
       /// Builds the tab URL, records it in tabLinks and, for the current tab, passes its form ID
       /// to Simple1. For example, menu "M", tab "T1" and form "F" with H present give
       /// Tabs3.aspx?TGR=M&amp;TAB=T1&amp;FID=F&amp;H=0.
       /// </summary>
       public string TabLink(dtVS_Tabs t)
        {
            if (t.F_TabName == TabID)
            {
                Simple1.tmpFormID = t.F_FormID;
            }
            string lnk = "Tabs3.aspx?TGR=" +t.F_MenuID+"&TAB=" + t.F_TabName + "&FID=" + t.F_FormID;
            if (HideHeader) lnk += "&H=0";
            tabLinks.Add(lnk);
            return lnk;
        }

        /// <summary>
        /// Always returns "", although it first reads F_ConfirmChanges from Simple1's form, which
        /// therefore has to be set.
        /// </summary>
        public string GetConfirm()
        {
            string s = "";
            bool confirmChanges = this.mySimple1.myObject.myConfigure.Form.F_ConfirmChanges;
            return s;
        }
        private void doLoadTabs()
        {
            // The list must exist before DataBind, because TabLink adds to it while items are
            // bound.
            tabLinks = new ArrayList();
            dtVS_Tabs[] tabs = dtVS_Tabs.DB_TABGetToUseByMenuID(TabGroup, LoginUser.GroupID, LoginUser.LangID, LoginUser.UserID);

            this.repTab.DataSource = tabs;
            this.repTab.DataBind();
        }

        protected void repTab_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            foreach (RepeaterItem ri in repTab.Items)
            {
                if (ri.ItemType == ListItemType.Item || ri.ItemType == ListItemType.AlternatingItem)
                {
                    Literal li = (Literal)ri.FindControl("litTabActive");
                    Literal liL = (Literal)ri.FindControl("litTabActiveL");
                    Literal liR = (Literal)ri.FindControl("litTabActiveR");
                    li.Text = "";
                    liL.Text = "";
                    liR.Text = "";
                }
            }

            Literal li1 = (Literal)e.Item.FindControl("litTabActive");
            Literal liL1 = (Literal)e.Item.FindControl("litTabActiveL");
            Literal liR1 = (Literal)e.Item.FindControl("litTabActiveR");
            li1.Text = "Active";
            liL1.Text = "Active";
            liR1.Text = "Active";
        }

        public string GetTabName(dtVS_Tabs t)
        {
            return t.F_TabName;
        }

        protected void repTab_ItemCreated(object sender, RepeaterItemEventArgs e)
        {
        }

        /// <summary>
        /// Same rule as in Tabs2: -1 or less skips the control, 0 hides it, and any other value
        /// shows it; the lookup uses repeater item IDs, which are the tab names.
        /// </summary>
        public void TabSet(Bramero.Vision.Lib.Shareds.sRightItem[] items)
        {
            foreach (Lib.Shareds.sRightItem i in items)
            {
                if (i.Visible > -1)
                {
                    System.Web.UI.Control c = repTab.FindControl(i.ControlID);
                    if (c != null)
                    {
                        c.Visible = i.Visible == 0 ? false : true;
                    }
                }
            }
        }

        #region IARTabPage Members


        /// <summary>
        /// Unlike Tabs2, this page exposes both of its form controls to IARTabPage callers.
        /// </summary>
        public Simple2 mySimple1
        {
            get { return this.Simple1; }
        }

        public Simple2 mySimple2
        {
            get { return this.Simple2; }
        }

        /// <summary>
        /// Positions are 1-based, so tabLP 1 returns the first recorded link; a position greater
        /// than the number of links returns "".
        /// </summary>
        public string TabLinkToTab(int tabLP)
        {
            if (tabLinks.Count < tabLP) return "";
            return (string)tabLinks[tabLP-1];
        }

        #endregion
    }

    
}
