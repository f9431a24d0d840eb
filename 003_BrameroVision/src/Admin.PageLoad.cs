/*
 * Sets up the admin page for editing forms and their controls. Page_Load hides buttons by
 * application type and sends non-admin users away in normal mode. On the first load it copies the
 * form and control IDs from the query string into ViewState, fills the dropdowns and tree, and
 * picks the view to show. After that, postbacks read the ViewState copies.
 */
namespace Bramero.Vision {
	using System;
	using System.Data.SqlClient;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;
	using System.Web.UI.HtmlControls;

	public partial class Admin : VisionAdminBasePage {

		#region SESSION_KEYS

		/// <summary>
		/// Kept in ViewState so the selected form survives postbacks. Returns an empty string when
		/// nothing is stored.
		/// </summary>
		private string CurrentForm {
			get {
				if (this.ViewState["FormID"] != null)
					return this.ViewState["FormID"].ToString();
				else
					return "";
			}
			set {
				this.ViewState["FormID"] = value;
			}
		}

		private string CurrentControl {
			get {
				if (this.ViewState["ControlID"] != null)
					return this.ViewState["ControlID"].ToString();
				else
					return "";
			}
			set {
				this.ViewState["ControlID"] = value;
			}
		}

		private string CurrentTabForm {
			get {
				if (this.ViewState["FormTab"] != null)
					return this.ViewState["FormTab"].ToString();
				else
					return "";
			}
			set {
				this.ViewState["FormTab"] = value;
			}
		}

		/// <summary>
		/// Stored as an int but read back by parsing its string form. Returns 0 when nothing is
		/// stored.
		/// </summary>
		private int CurrentTabControl {
			get {
				if (this.ViewState["ControlTab"] != null)
					return int.Parse(this.ViewState["ControlTab"].ToString());
				else
					return 0;
			}
			set {
				this.ViewState["ControlTab"] = value;
			}
		}


		/// <summary>
		/// Reads FID from the query string, or an empty string when it is absent. Page_Load reads
		/// it only on the first load, through CurrentForm.
		/// </summary>
		public string FormID {
			get {
				if (Request.QueryString["FID"] != null)
					return Request.QueryString["FID"].ToString();
				else
					return "";
			}
		}

		public string FieldID {
			get {
				if (Request.QueryString["FD"] != null)
					return Request.QueryString["FD"].ToString();
				else
					return "";
			}
		}

		/// <summary>
		/// Returns 0 when T is absent. int.Parse throws a FormatException when T is present but not
		/// an integer.
		/// </summary>
		public int Tab {
			get {
				if (Request.QueryString["T"] != null)
					return int.Parse(Request.QueryString["T"].ToString());
				else
					return 0;
			}
		}

		#endregion

		#region PROPERTIES

		private string Sorting {
			get {
				return ddlSortType.SelectedValue;
			}
		}

		private string Filtering {
			get {
				return txtFiltr.Text;
			}
		}

		/// <summary>
		/// Stays false until true has been stored in ViewState.
		/// </summary>
		private bool IsNewControl {
			get {
				return (this.ViewState["IsNewControl"] != null && ((bool)this.ViewState["IsNewControl"]));
			}
			set { this.ViewState["IsNewControl"] = value; }
		}

		#endregion

		#region Page events

		protected override void OnInit(EventArgs e) {
			base.OnInit(e);
		}


		protected void Page_Load(object sender, EventArgs e) {
			Page.MaintainScrollPositionOnPostBack = true;

			// In SLAVE mode the admin, report, tab, filter and rights buttons are hidden on every
			// request.
			if (mySettings.APP_TYPE == mySettings.eAppType.SLAVE) {
				btnAdminmenu.Visible = false;
				btnReportConfigure.Visible = false;
				btnTabConfigure.Visible = false;
				btnUserReports.Visible = false;
				btnUserReporttables.Visible = false;
				btnFilters.Visible = false;
				btnRightsTab.Visible = false;
			}

			if (mySettings.APP_TYPE == mySettings.eAppType.NORMAL) {
				// The group check runs only in NORMAL mode. Other application types skip it.
				if ((LoginUser.GroupID) != (mySettings.AdminGroupID)) {
					Response.Redirect("AccessDenied.aspx");
				}
			}

			if (!Page.IsPostBack) {
				// Any exception from doTranslate is ignored and the page keeps loading.
				try {
					doTranslate();
				} catch { }

				if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.E2k) {
					trShortCut.Visible = false;
					chkIfFilter.Visible = false;
					trPHtml.Visible = false;
					trSHtml.Visible = false;
					chkEditOnGrid.Visible = false;
					chkDynamicTitle.Visible = false;
					chkHideTitle.Visible = false;
					chkAllowEditGrid.Visible = false;
					btnImports.Visible = false;
					chkNoCustomize.Visible = false;
					chkFCustomize.Visible = false;
					trCondFormatGrid.Visible = false;
					chkIsComputed.Visible = false;
					chkNoLoadList.Visible = false;
				}

				CurrentForm = FormID;
				CurrentControl = FieldID;

				doLoadDDLForms();

				this.lblVersion.Text = "Wersja " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

				doLoadTree();

				doLoadFDdlGroupID();

				// With FID=5 and no FD, only the form is loaded. With both set, the control is
				// loaded and its tab comes from T. Otherwise the default view is shown.
				if (CurrentForm != "" && CurrentControl == "") {
					doLoadForm();
				} else if (CurrentForm != "" && CurrentControl != "" ) {
					doLoadControl();
					CurrentTabControl = Tab;
					mvCTab.ActiveViewIndex = Tab;
				} else {
						mvMain.SetActiveView(mvDefault);
				}

				// Either ID means the page was opened for one item, so the close buttons replace
				// the return button and the tree height is set to 487.
				if (CurrentControl != "" || CurrentForm != "") {
					btnReturn.Visible = false;
					tvObjects.ARxHeight = new Unit(487);
					this.btnFClose.Visible = true;
					this.btnCClose.Visible = true;
				}
			}

			// Runs on every request, including postbacks.
			IsBtnCtrSourceEnabled();
		}


		#endregion
	}
}
