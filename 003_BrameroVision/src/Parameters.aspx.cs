/*
 * An admin page that shows the SQL statements held by a per-form object kept in session state. The
 * query string gives a form id and a key prefix, and the two together name the session entry. On
 * the first access in a session that entry is built and stored, and later reads return the stored
 * instance. On every request, each SQL property is passed through mySettings.prepare and shown in
 * its own label or table cell. The caption labels are translated only on the first load, and users
 * outside the admin group are redirected away when APP_TYPE is 0.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Base.Controls;

using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class Parameters : VisionBasePage
    {
        /// <summary>
        /// Control fields come in pairs: each ARxLabel holds a translated caption, and the Label
        /// after it holds the matching prepared SQL text.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Bramero.Base.Controls.ARxLabel lblSelectInfo;
        protected System.Web.UI.WebControls.Label lblSelect;
        protected Bramero.Base.Controls.ARxLabel lblSelectGridInfo;
        protected System.Web.UI.WebControls.Label lblSelectGrid;
        protected Bramero.Base.Controls.ARxLabel lblSelectGridCountInfo;
        protected System.Web.UI.WebControls.Label lblSelectGridCount;
        protected Bramero.Base.Controls.ARxLabel lblSelectTreeInfo;
        protected System.Web.UI.WebControls.Label lblSelectTree;
        protected Bramero.Base.Controls.ARxLabel lblUpdateInfo;
        protected System.Web.UI.WebControls.Label lblUpdate;
        protected Bramero.Base.Controls.ARxLabel lblDeleteInfo;
        protected System.Web.UI.WebControls.Label lblDelete;
        protected Bramero.Base.Controls.ARxLabel lblTStampInfo;
        protected System.Web.UI.WebControls.Label lblTStamp;
        protected Bramero.Base.Controls.ARxLabel lblDefaultInfo;
        protected System.Web.UI.WebControls.Label lblDefault;
        protected Bramero.Base.Controls.ARxLabel lblSelectFilterDefaultInfo;
        protected System.Web.UI.WebControls.Label lblSelectFilterDefault;
        protected Bramero.Base.Controls.ARxLabel lblFieldRightsInfo;
        protected System.Web.UI.WebControls.Label lblFieldRights;
        /// <summary>
        /// The button and tab rights texts go into HTML table cells, not Label controls, so they
        /// are assigned through InnerHtml.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell lblButtonRights;
        protected System.Web.UI.HtmlControls.HtmlTableCell lblTabsRights;

        /// <summary>
        /// Returns the "FID" query value, or an empty string when it is absent, so it is never null
        /// when used in the session key.
        /// </summary>
        public string FormID
        {
            get
            {
                if (Request.QueryString["FID"] != null)
                    return Request.QueryString["FID"].ToString();
                return "";
            }
        }

        public myObject myObject
        {
            get
            {
                myObject obj;

                // The session key joins the prefix and the form id, so wnp=edit and FID=12 give
                // "edit12", and each pair has its own cached object.
                if (Session[wName2 + FormID] == null)
                {
                    // Built only when the entry is missing, from the form id and the logged-in
                    // user's ID.
                    obj = new myObject(new Configure(FormID, LoginUser.UserID));

                    Session[wName2 + FormID] = obj;
                }
                else
                {
                    obj = (myObject)Session[wName2 + FormID];
                }

                return obj;
            }
            set
            {
                Session[wName2 + FormID] = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                doTranslate();
            }

            // The admin-group check runs only when APP_TYPE is 0. Response.Redirect with one
            // argument ends the request, so denied users never reach the label filling below.
            if (mySettings.APP_TYPE == 0 && LoginUser.GroupID != mySettings.AdminGroupID)
            {
                Response.Redirect("AccessDenied.aspx");
            }

            // The labels are refilled on every request, postbacks included, so they always show
            // the current session object.
            lblSelect.Text = mySettings.prepare(myObject.SQLSelect);
            lblSelectGrid.Text = mySettings.prepare(myObject.SQLSelectGrid);
            lblSelectGridCount.Text = mySettings.prepare(myObject.SQLSelectGridCount);
            lblSelectTree.Text = mySettings.prepare(myObject.SQLSelectTree);
            lblUpdate.Text = mySettings.prepare(myObject.SQLUpdate);
            lblDelete.Text = mySettings.prepare(myObject.SQLDelete);
            lblTStamp.Text = mySettings.prepare(myObject.SQLTStamp);
            lblDefault.Text = mySettings.prepare(myObject.SQLGetDefaults);
            lblSelectFilterDefault.Text = mySettings.prepare(myObject.SQLGetFilterDefaults);
            lblFieldRights.Text = mySettings.prepare(myObject.SQLGetFieldRight);

            lblButtonRights.InnerHtml = mySettings.prepare(myObject.SQLGetButtonRight);
            lblTabsRights.InnerHtml = mySettings.prepare(myObject.SQLGetTabRight);
        }

        private void doTranslate()
        {
            // Each caption takes its text from GetAdminMsg for the user, with the last argument as
            // the text passed in for that message.
            lblSelectInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.SELECT_FORM, "Select");
            lblSelectGridInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.SELECT_GRID_FORM, "SelectGrid");
            lblSelectGridCountInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.SELECT_GRID_COUNT_FORM, "SelectGridCount");
            lblSelectTreeInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.SELECT_TREE_FORM, "SelectTree");
            lblUpdateInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.UPDATE_FORM, "Update");
            lblDeleteInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DELETE_FORM, "Delete");
            lblTStampInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.LABEL_TStamp, "TStamp");
            lblDefaultInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DEFAULTS_VALUES_FORM, "Wartości domyślne");
            lblSelectFilterDefaultInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DEFAULTS_VALUES_FORM, "Wartości domyślne filtra");
            lblFieldRightsInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.FIELD_RIGHTS_FROM, "Zasady uprawnień pól");
        }

        /// <summary>
        /// Returns the "wnp" query value, or an empty string when it is absent, and serves as the
        /// prefix of the session key.
        /// </summary>
        public string wName2
        {
            get
            {
                if (Request.QueryString["wnp"] != null)
                    return Request.QueryString["wnp"].ToString();
                return "";
            }
        }
    }
}
