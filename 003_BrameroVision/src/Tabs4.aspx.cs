/*
 * Shows the tabs of one tab group for the signed-in user, plus the content of the selected tab,
 * taken from the TGR, TAB and FID query parameters. A first request with r present first drops
 * this window's form objects from session. Every load rebinds the tab repeater after doLoadTabs
 * empties tabLinks, and TabLink appends each link it builds, so TabLinkToTab sees only links built
 * in the current request. The selected tab's type decides whether the Simple1 form or a frame is
 * shown.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Bramero.Vision
{
    public partial class Tabs4 : VisionBasePage, IARTabPage2
    {
        /// <summary>
        /// Links in the order TabLink built them; recreated on each load.
        /// </summary>
        private ArrayList tabLinks;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack && Reset)
            {
                // Walks keys from last to first so removing an entry does not shift the indices
                // still to be visited.
                for (int i = Session.Keys.Count - 1; i >= 0; i--)
                {
                    String s = Session.Keys[i];
                    // Only this window's form objects (keys starting with wName) are dropped on a
                    // reset, and not those of forms marked NoReset; all other session state survives.
                    if (s.StartsWith(wName) && Session[i] is Lib.myObject && ((Lib.myObject)Session[i]).myConfigure.Form != null && !((Lib.myObject)Session[i]).myConfigure.Form.F_NoReset)
                    {
                        Session[i] = null; Session.Remove(s);
                    }
                }
            }
            // The template must be set before doLoadTabs binds, and it is set on postbacks too
            // because binding happens on every load.
            repTab.ItemTemplate = new TabHeader2(this);
            doLoadTabs();
            // If no tab matches the group and tab name, neither branch runs and both content
            // controls keep their markup visibility.
            Lib.Data.dtVS_Tabs t = Lib.Data.dtVS_Tabs.DB_GetByID(TabGroup, TabID);
            if (t != null)
            {
                switch (t.F_TabType)
                {
                    case "TAB":
                        Simple1.tmpFormID = t.F_FormID;
                        ramePage.Visible = false;
                        break;
                    case "HTTP":
                        ramePage.Visible = true;
                        Simple1.Visible = false;
                        // For HTTP tabs, F_FormID holds the address loaded into the frame, not a
                        // form ID.
                        ramePage.Attributes["src"] = t.F_FormID;
                        break;
                    default:
                        break;
                }
            }
            // Without a TGR parameter the form control is hidden even if a tab was found above.
            if (TabGroup == "") Simple1.Visible = false;
            if (Simple1.myObject.myConfigure.Form != null && Simple1.myObject.myConfigure.Form.F_IsVirtualTable)
            {
                liOrientation.Text = "";
            }
        }



        /// <summary>
        /// These query-string accessors return an empty string when their parameter is absent;
        /// Reset is true whenever r is present, whatever its value.
        /// </summary>
        public string TabGroup
        {
            get
            {
                if (Request.QueryString["TGR"] != null) return Request.QueryString["TGR"].ToString();
                return "";
            }
        }

        public string FormID
        {
            get
            {
                if (Request.QueryString["FID"] != null) return Request.QueryString["FID"].ToString();
                return "";
            }
        }


        public bool Reset
        {
            get
            {
                if (Request.QueryString["r"] != null) return true;
                return false;
            }
        }

        public string MenuID
        {
            get
            {
                if (Request.QueryString["MID"] == null) return "";
                return Request.QueryString["MID"].ToString();
            }
        }

        public string TabID
        {
            get
            {
                if (Request.QueryString["TAB"] == null) return "";
                return Request.QueryString["TAB"].ToString();
            }
        }

        /// <summary>
        /// The link's TGR comes from the tab's F_MenuID; as a side effect, the tab named by TAB
        /// also sets Simple1's form ID.
        /// </summary>
        public string TabLink(Lib.Data.dtVS_Tabs t)
        {
            if (t.F_TabName == TabID) Simple1.tmpFormID = t.F_FormID;

            string s = "Tabs4.aspx?TGR=" + t.F_MenuID + "&TAB=" + t.F_TabName + "&FID=" + t.F_FormID;
            tabLinks.Add(s);
            return s;
        }

        #region IARTabPage2 Members

        public string GetConfirm()
        {
            return "";
        }

        #endregion

        /// <summary>
        /// Tabs are filtered by the user's group, language and user ID; tabLinks is reset first so
        /// links do not accumulate across calls.
        /// </summary>
        private void doLoadTabs()
        {
            tabLinks = new ArrayList();
            Lib.Data.dtVS_Tabs[] t = Lib.Data.dtVS_Tabs.DB_TABGetToUseByMenuID
                 (TabGroup, LoginUser.GroupID, LoginUser.LangID, LoginUser.UserID);
            repTab.DataSource = t;
            repTab.DataBind();
        }

        /// <summary>
        /// Clears the three Active literals on every item and alternating item, then sets them on
        /// the item that raised the command, so only the clicked tab keeps the marker.
        /// </summary>
        protected void repTab_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            foreach (RepeaterItem i in repTab.Items)
                if (i.ItemType == ListItemType.Item || i.ItemType == ListItemType.AlternatingItem)
                {
                    Literal litT3 = (Literal)i.FindControl("litTabActive");
                    Literal litT1 = (Literal)i.FindControl("litTabActiveL");
                    Literal litT2 = (Literal)i.FindControl("litTabActiveR");
                    litT3.Text = "";
                    litT1.Text = "";
                    litT2.Text = "";
                }
            Literal litTab3 = (Literal)e.Item.FindControl("litTabActive");
            Literal litTab1 = (Literal)e.Item.FindControl("litTabActiveL");
            Literal litTab2 = (Literal)e.Item.FindControl("litTabActiveR");
            litTab3.Text = "Active";
            litTab1.Text = "Active";
            litTab2.Text = "Active";
        }

        public string GetTabName(Lib.Data.dtVS_Tabs t)
        {
            return t.F_TabName;
        }


        protected void repTab_ItemCreated(object sender, RepeaterItemEventArgs e)
        {
        }

        #region IARTabPage2 Members


        /// <summary>
        /// A Visible of -1 or less leaves a control unchanged, 0 hides it, and any higher value
        /// shows it; IDs not found in the repeater are skipped.
        /// </summary>
        public void TabSet(Lib.Shareds.sRightItem[] items)
        {
            foreach (Lib.Shareds.sRightItem r in items)
            {
                if (r.Visible > -1)
                {
                    Control c = repTab.FindControl(r.ControlID);
                    if (c != null) c.Visible = r.Visible == 0 ? false : true;
                }
            }
        }

        #endregion

        #region IARTabPage2 Members

        public Simple3 mySimple1
        {
            get { return Simple1; }
        }

        public Simple3 mySimple2
        {
            get { return Simple2; }
        }


        #endregion

        #region IARTabPage2 Members


        /// <summary>
        /// tabLP counts from 1, so 1 returns the first link added; values outside 1 to the link
        /// count throw ArgumentOutOfRangeException.
        /// </summary>
        public string TabLinkToTab(int tabLP)
        {
            return tabLinks[tabLP - 1].ToString();
        }



        #endregion
    }
}
