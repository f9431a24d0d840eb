/*
 * Renders a tab strip for the menu group named in the query string and shows the selected tab's
 * content. The content appears either in the embedded Simple1 form control or, for link-type tabs,
 * in the ramePage element pointed at a URL. On each load the repeater gets a TabHeader template
 * bound to this page, and then the tabs allowed for the logged-in user are bound. Each item's
 * data-binding handler calls back into TabID and TabLink to mark the active tab and build its
 * link. TabLink also hands the active tab's form ID to Simple1, so Simple1.tmpFormID is set as a
 * side effect of binding the tabs.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Vision.Lib.Data;
using System.Text;
using Bramero.Base.Data;

namespace Bramero.Vision
{
    public partial class Tabs2 : VisionBasePage, IARTabPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The template must be assigned before DataBind in doLoadTabs, because TabHeader
            // builds each item's markup during that binding.
            repTab.ItemTemplate = new TabHeader(this);
            doLoadTabs();
            
            // Looks up the tab named by TGR and TAB; when none is found, neither the access check
            // nor the content switch runs.
            dtVS_Tabs t = dtVS_Tabs.DB_GetByID(TabGroup, TabID);
            if (t != null)
            {
                // Access is checked only on the first request, not on postbacks, using the tab's
                // form ID and the string "TAB=<id>". A denied user is sent to AccessDenied.aspx,
                // and Response.Redirect ends the request there.
                if (!IsPostBack && !dtSYMenus.DB_GetAccess(LoginUser.GroupID, mySettings.APPCODE, TabGroup, t.F_FormID, "TAB="+TabID))
                    Response.Redirect("AccessDenied.aspx");
                {
                    // The braced block above is not an else branch, so it runs for every found tab
                    // on every request. Only the "TAB" and "HTTP" types change anything; any other
                    // type leaves both controls as the markup declares them.
                    switch (t.F_TabType)
                    {
                        case "TAB":
                            // For a form tab, the form ID goes to Simple1 and the frame element is
                            // hidden.
                            Simple1.tmpFormID = t.F_FormID;
                            ramePage.Visible = false;
                            break;
                        case "HTTP":
                            ramePage.Visible = true;
                            Simple1.Visible = false;
                            // For a link tab, F_FormID holds the URL, which is copied unchanged
                            // into the element's src.
                            ramePage.Attributes["src"] = t.F_FormID;
                            break;
                    }
                }
            }

            // With no TGR in the query string there is no tab group, so the form control is hidden
            // even after the steps above.
            if (TabGroup == "")
            {
                this.Simple1.Visible = false;
            }
        }

        /// <summary>
        /// These query-string accessors each return the raw value, or "" when the key is absent, so
        /// callers never receive null.
        /// </summary>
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

        /// <summary>
        /// True whenever "r" is present, whatever its value.
        /// </summary>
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
        /// Called by TabHeader once for each bound tab. Besides building the URL, it sets
        /// Simple1.tmpFormID when this tab is the current one. For example, tab "T1" in menu "M"
        /// with form "F" yields Tabs2.aspx?TGR=M&amp;TAB=T1&amp;FID=F.
        /// </summary>
        public string TabLink(dtVS_Tabs t)
        {
            if (t.F_TabName == TabID)
            {
                Simple1.tmpFormID = t.F_FormID;
            }
            return "Tabs2.aspx?TGR="+t.F_MenuID+"&TAB=" + t.F_TabName + "&FID=" + t.F_FormID;
        }

        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public string GetConfirm()
        {
            string s = "";
            return s;
        }
        private void doLoadTabs()
        {
            // Tabs come from the TGR group, filtered by the user's group, language and user ID;
            // with no TGR the lookup still runs with "".
            dtVS_Tabs[] tabs = dtVS_Tabs.DB_TABGetToUseByMenuID(TabGroup, LoginUser.GroupID, LoginUser.LangID, LoginUser.UserID);
            
            this.repTab.DataSource = tabs;
            this.repTab.DataBind();
        }

        /// <summary>
        /// Clears the active marker on every data item, then sets "Active" on the three literals of
        /// the item that raised the command, so exactly one item ends up marked. Each item is
        /// expected to contain all three named literals, because the FindControl results are used
        /// without a null check.
        /// </summary>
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
        /// Applies visibility rights. A Visible value of -1 or less leaves the control alone, 0
        /// hides it, and any other value shows it. Because TabHeader sets each item's ID to its tab
        /// name, a ControlID equal to a tab name toggles that tab; IDs that are not found are
        /// skipped.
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
        /// This page returns null for both form accessors and "" for TabLinkToTab, so IARTabPage
        /// callers get no form and no link from it.
        /// </summary>
        public Simple2 mySimple1
        {
            get { return null; }
        }

        public Simple2 mySimple2
        {
            get { return null; }
        }

        public string TabLinkToTab(int tabLP)
        {
            return "";
        }

        #endregion
    }

    #region class TabHeader

    /// <summary>
    /// Repeater template that builds each tab's markup at bind time rather than at instantiation,
    /// because DataItem is only available during data binding. Binding reads mPage, so create it
    /// with the constructor that takes the page.
    /// </summary>
    public class TabHeader : System.Web.UI.ITemplate
    {
        private IARTabPage mPage;

        public TabHeader()
        {
        }

        public TabHeader(IARTabPage page)
        {
            mPage = page;
        }

        public void InstantiateIn(System.Web.UI.Control container)
        {
            container.DataBinding += new EventHandler(tr_DataBinding);
        }

        private void tr_DataBinding(object sender, EventArgs e)
        {
            RepeaterItem item = ((RepeaterItem)(sender));
            dtVS_Tabs t = (dtVS_Tabs)item.DataItem;

            // The item ID becomes the tab name, which is the ID that TabSet later finds by
            // ControlID.
            item.ID = t.F_TabName;

            StringBuilder sb = new StringBuilder();
            Literal l = new Literal();

            // The current tab gets the "Active" suffix on all three nested classes (ARxTabActive,
            // ARxTabActiveL, ARxTabActiveR); the other tabs get ARxTab, ARxTabL and ARxTabR.
            sb.Append("<div class='ARxTab"+(t.F_TabName == mPage.TabID ? "Active" : "")+"'>");
            sb.Append("<div class='ARxTab"+(t.F_TabName == mPage.TabID ? "Active" : "")+"L'>");
            sb.Append("<div class='ARxTab"+(t.F_TabName == mPage.TabID ? "Active" : "")+"R'>");
            // In multiple-window mode the link runs __checkConfirm and showWB in script and
            // navigates with the window name appended as wn. Otherwise it is a plain href that
            // calls showWB on click. Both branches call TabLink, which is where the current tab's
            // form ID reaches Simple1.
            if (mySettings.MULTIPLE_WIN)
            {
                sb.Append("<a href=\"javascript:void(0);\" title=\"" + t.F_TabTooltip);
                sb.Append("\" onclick=\"javascript:if(!__checkConfirm()) return;showWB();document.location.href ='" + mPage.TabLink(t) + "&wn='+window.name;return false;\" >");
            }
            else
            {
                sb.Append("<a href='" + mPage.TabLink(t) + "' title='" + t.F_TabTooltip + "' onclick='javascript:showWB();'>");
            }
            sb.Append(t.F_TabCaption);
            sb.Append("</a>");
            sb.Append("</div>");
            sb.Append("</div>");
            sb.Append("</div>");

            l.Text = sb.ToString();
            // The whole tab is added to the item as one Literal, so the item holds no server
            // controls of its own.
            item.Controls.Add(l);
        }
    }

    #endregion

    #region class TabHeader2

    /// <summary>
    /// Same markup as TabHeader but for IARTabPage2 pages, and it always uses the plain href link
    /// form.
    /// </summary>
    public class TabHeader2 : System.Web.UI.ITemplate
    {
        private IARTabPage2 mPage;

        public TabHeader2()
        {
        }

        public TabHeader2(IARTabPage2 page)
        {
            mPage = page;
        }

        public void InstantiateIn(System.Web.UI.Control container)
        {
            container.DataBinding += new EventHandler(tr_DataBinding);
        }

        private void tr_DataBinding(object sender, EventArgs e)
        {
            RepeaterItem item = ((RepeaterItem)(sender));
            dtVS_Tabs t = (dtVS_Tabs)item.DataItem;

            item.ID = t.F_TabName;

            StringBuilder sb = new StringBuilder();
            Literal l = new Literal();

            sb.Append("<div class='ARxTab" + (t.F_TabName == mPage.TabID ? "Active" : "") + "'>");
            sb.Append("<div class='ARxTab" + (t.F_TabName == mPage.TabID ? "Active" : "") + "L'>");
            sb.Append("<div class='ARxTab" + (t.F_TabName == mPage.TabID ? "Active" : "") + "R'>");
            sb.Append("<a href='" + mPage.TabLink(t) + "' title='" + t.F_TabTooltip + "' onclick='javascript:showWB();'>");
            sb.Append(t.F_TabCaption);
            sb.Append("</a>");
            sb.Append("</div>");
            sb.Append("</div>");
            sb.Append("</div>");

            l.Text = sb.ToString();
            item.Controls.Add(l);
        }
    }

    #endregion

}
