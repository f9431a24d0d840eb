/*
 * Shows a tab strip for the menu given in the query string and checks that the user may open it.
 * On the first load with an "r" parameter, it first clears this page's resettable session objects.
 * It then binds the tabs visible to the user's group and language, and redirects to
 * AccessDenied.aspx when access is refused. Clicking a tab moves the "Active" marker to that tab.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
namespace Bramero.Vision
{
	public partial class Tabs : VisionBasePage
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!this.IsPostBack && Reset)
			{
				// Walks the session keys backwards, so removing an entry does not shift the keys
				// still to be visited. Only myObject entries whose key starts with wName are
				// removed, and only when their form exists and F_NoReset is false.
				for (int i = (Session.Keys).Count - 1; i >= 0; i--)
				{
					string name = Session.Keys[i];
					if (name.StartsWith(this.wName))
					{
						if (Session[i] is myObject)
						{
							if (((myObject)Session[i]).myConfigure.Form != null)
								if (!((myObject)Session[i]).myConfigure.Form.F_NoReset)
								{
									Session[i] = null;
									Session.Remove(name);
								}
						}
					}
				}
			}
			if (!this.IsPostBack)
			{
				doLoadTabs();
			}
			// The access pattern is built from the form id; for example, FID=12 gives "FID=12&%".
			if (!this.IsPostBack && !Bramero.Base.Data.dtSYMenus.DB_GetAccess(LoginUser.GroupID, mySettings.APPCODE, this.MenuID, this.FormID, "FID=" + this.FormID + "&%"))
			{
				Response.Redirect("AccessDenied.aspx");
			}
			// With no FID in the query string there is no form to show, so the Simple1 control is
			// hidden.
			if (FormID == "")
			{
				Simple1.Visible = false;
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
				return "";
			}
		}
		/// <summary>
		/// MID must be present in the query string; unlike FormID there is no empty-string
		/// fallback.
		/// </summary>
		public string MenuID
		{
			get { return Request.QueryString["MID"].ToString(); }
		}

		public bool Reset
		{
			get
			{
				if (Request.QueryString["r"] != null)
				{
					return true;
				}
				return false;
			}
		}

		public string TabID
		{
			get
			{
				if (Request.QueryString["TAB"] == null)
				{
					return "";
				}
				return Request.QueryString["TAB"].ToString();
			}
		}

		#region Private
		private void doLoadTabs()
		{
			dtVS_Tabs[] tables = dtVS_Tabs.DB_GetVisibleByMenuID(this.MenuID, LoginUser.GroupID, LoginUser.LangID);
			repTab.DataSource = tables;
			repTab.DataBind();
		}
		/// <summary>
		/// First blanks the three markers on every data item, then writes "Active" into the three
		/// markers of the clicked item, so exactly one tab is marked.
		/// </summary>
		protected void repTab_ItemCommand(object source, RepeaterCommandEventArgs e)
		{
			// set all as simple
			foreach (RepeaterItem item in this.repTab.Items)
			{
				if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
				{
					Literal litTab = (Literal)item.FindControl("litTabActive");
					Literal litTabL = (Literal)item.FindControl("litTabActiveL");
					Literal litTabR = (Literal)item.FindControl("litTabActiveR");
					litTab.Text = "";
					litTabL.Text = "";
					litTabR.Text = "";
				}
			}
			// set active one
			Literal litTabX = (Literal)e.Item.FindControl("litTabActive");
			Literal litTabLX = (Literal)e.Item.FindControl("litTabActiveL");
			Literal litTabRX = (Literal)e.Item.FindControl("litTabActiveR");
			litTabX.Text = "Active";
			litTabLX.Text = "Active";
			litTabRX.Text = "Active";
		}
		#endregion
	}
}
