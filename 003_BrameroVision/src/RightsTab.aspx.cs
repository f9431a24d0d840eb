/*
 * Admin page where a user picks a user group, a tab group and a form, loads the stored visible and
 * read-only rights for each tab in that group, and writes edited values back. On the first request
 * the group and tab-group lists are filled; if the query string carries a tab group and a form id,
 * they are preselected and the rights load at once. btnLoad_Click builds one sRightItemDesign per
 * tab and binds the same list to two repeaters: the simple one offers fixed dropdown choices, and
 * the advanced one has free-text fields with a popup picker. doSave reads back whichever view is
 * active, so the active view decides which inputs are stored.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Base.BaseClass;
using Bramero.Base.Controls;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using static Bramero.Vision.Lib.Shareds;


namespace Bramero.Vision
{
    public partial class RightsTab : VisionAdminBasePage
    {
        /// <summary>
        /// Form id from the FID query string parameter, or an empty string when it is absent; empty
        /// turns off the automatic form selection and load in doLoadForms.
        /// </summary>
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
        /// Tab group from the TGR query string parameter; when it is not empty, doLoadCombos
        /// selects it and goes on to fill the form list.
        /// </summary>
        public string TabGroup
        {
            get
            {
                if (Request.QueryString["TGR"] != null)
                {
                    return Request.QueryString["TGR"].ToString();
                }
                return "";
            }

        }


        protected void Page_Load(object sender, EventArgs e)
        {
            // The group check runs only in production, where it lets through only members of the
            // admin group; other application types skip it.
            if ((int)mySettings.APP_TYPE == (int)mySettings.eAppType.Production && LoginUser.GroupID != mySettings.AdminGroupID)
            {
                Response.Redirect("AccessDenied.aspx");
            }

            // The handlers are attached on every request, not only the first, because postbacks
            // from Load and Save rebind the repeaters and need them to fill each row.
            repTabRightsSimple.ItemDataBound += new RepeaterItemEventHandler(repSimple_ItemDataBound);
            repTabRightsAdvanced.ItemDataBound += new RepeaterItemEventHandler(repTabRightsAdvanced_ItemDataBound);


            if (!IsPostBack)
            {
                doTranslate();

                // The advanced view is the default on first display.
                mvTabRights.SetActiveView(vTabRightsAdvanced);
                doLoadCombos();
            }
        }

        private void doTranslate()
        {
            // Each caption is replaced by the translated admin message for the logged-in user,
            // with the control's current markup text passed in as well.
            btnAdmin.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MsgAdmin_AdminButton, btnAdmin.Text);
            btnLoad.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MsgAdmin_LoadRigthsButton, btnLoad.Text);
            btnTabRightsSimple.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MsgAdmin_RightsTabSimple, btnTabRightsSimple.Text);
            btnTabRightsAdvanced.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MsgAdmin_RightsTabAdvanced, btnTabRightsAdvanced.Text);
            btnSave.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MsgAdmin_RightsRSaveToolTip, btnSave.ToolTip);
        }

        private void repSimple_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                ARxDropDownList ddlVis = (ARxDropDownList)e.Item.FindControl("ddlSimpleVisible");

                // Option values: empty means unset, and "-1", "0" and "1" are the ignore, false and
                // true choices that are stored.
                ddlVis.Items.Add(new ListItem("", ""));
                ddlVis.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MsgAdmin_TabVisibleIgnore), "-1"));
                ddlVis.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MsgAdmin_TabVisible_False), "0"));
                ddlVis.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MsgAdmin_TabVisible_True), "1"));

                // The stored value picks the matching option; if the selection does not end up
                // equal to it, the raw value is put in ARxValue instead.
                ddlVis.SelectedValue = ((sRightItemDesign)e.Item.DataItem).Visible;
                if (ddlVis.SelectedValue != ((sRightItemDesign)e.Item.DataItem).Visible)
                {
                    ddlVis.ARxValue = ((sRightItemDesign)e.Item.DataItem).Visible;
                }


                ARxDropDownList ddlRO = (ARxDropDownList)e.Item.FindControl("ddlSimpleReadOnly");

                ddlRO.Items.Add(new ListItem("", ""));
                ddlRO.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MsgAdmin_TabVisibleIgnore), "-1"));
                ddlRO.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MsgAdmin_TabVisible_False), "0"));
                ddlRO.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MsgAdmin_TabVisible_True), "1"));

                // The read-only dropdown gets the same four options and the same fallback to
                // ARxValue as the visible one above.
                ddlRO.SelectedValue = ((sRightItemDesign)e.Item.DataItem).ReadOnly;
                if (ddlRO.SelectedValue != ((sRightItemDesign)e.Item.DataItem).ReadOnly)
                {
                    ddlRO.ARxValue = ((sRightItemDesign)e.Item.DataItem).ReadOnly;
                }
            }
        }

        private void repTabRightsAdvanced_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                ARxImagePopup btnSQLVisible = (ARxImagePopup)e.Item.FindControl("btnSQLVisible");
                // Both popups open SourceConfig for the current form id and return their result
                // into the textbox of the same row, found through its client id.
                btnSQLVisible.ARxModalFormLink = "SourceConfig.aspx?FID=" + FormID;
                btnSQLVisible.ARxReturnToControl = ((ARxTextBox)e.Item.FindControl("txtVisible")).ClientID;

                ARxImagePopup btnSQLReadOnly = (ARxImagePopup)e.Item.FindControl("btnSQLReadOnly");
                btnSQLReadOnly.ARxModalFormLink = "SourceConfig.aspx?FID=" + FormID;
                btnSQLReadOnly.ARxReturnToControl = ((ARxTextBox)e.Item.FindControl("txtReadOnly")).ClientID;
            }
        }

        private void doLoadCombos()
        {

            // load combos with groups;

            dtVS_Groups[] dtVSG = dtVS_Groups.DB_Get();

            // A leading entry with the value "*" comes before the real groups, so rights can be
            // stored under that key instead of a group id.
            ddlGroups.Items.Add(new ListItem("*** Zasady ogólne ***", "*"));
            foreach (dtVS_Groups r in dtVSG)
            {
                ddlGroups.Items.Add(new ListItem(r.F_GroupName, r.F_GroupID));
            }



            // load combos with Tabs (Groups!)

            dtVS_Tabs[] dtVST = dtVS_Tabs.DB_GetGroup("");
            foreach (dtVS_Tabs r in dtVST)
            {
                // Tabs from DB_GetGroup("") are listed as "[menu id] - caption", with the menu id
                // as the value.
                ddlTab.Items.Add(new ListItem("[" + r.F_MenuID + "] - " + r.F_TabCaption, r.F_MenuID));
            }
            if (TabGroup != "")
            {
                ddlTab.SelectedValue = TabGroup;
                // In the code shown, doLoadForms runs only here, so the form list is filled only
                // when a tab group came in the query string.
                doLoadForms();
            }
        }

        private void doLoadForms()
        {

            // Forms of the selected tab group are fetched for the user's group, language and user
            // id; HTML tags are stripped from the caption shown.
            dtVS_Tabs[] dtVSTO = dtVS_Tabs.DB_TABGetToUseByMenuID(ddlTab.SelectedValue.ToString(), LoginUser.GroupID, LoginUser.LangID, LoginUser.UserID);
            foreach (dtVS_Tabs r in dtVSTO)
            {
                ddlForms.Items.Add(new ListItem("[" + r.F_FormID + "] - " + r.F_TabCaption.RemoveHtmlTags(), r.F_FormID));
            }


            if (FormID != "")
            {
                // Any exception from selecting the form or from the load is swallowed, so the page
                // still renders and btnAdmin is hidden whenever FormID is given.
                try
                {
                    ddlForms.SelectedValue = FormID;
                    // btnLoad_Click is called directly; it does not use its sender or event
                    // arguments, so nulls are enough.
                    btnLoad_Click(null, null);

                }
                catch (Exception) { }
                btnAdmin.Visible = false;
            }

        }

        protected void btnLoad_Click(object sender, EventArgs e)
        {
            ArrayList objList = new ArrayList();

            sRightItemDesign obj;

            // One row per tab of the selected tab group; rights are looked up by form, tab name,
            // tab group and user group.
            dtVS_Tabs[] dtVST = dtVS_Tabs.DB_TABGetToUseByMenuID(ddlTab.SelectedValue.ToString(), LoginUser.GroupID, LoginUser.LangID, LoginUser.UserID);
            foreach (dtVS_Tabs r in dtVST)
            {
                obj = new sRightItemDesign();

                obj.ObjectID = r.F_MenuID;
                obj.ControlID = r.F_TabName;
                obj.Desc = r.F_TabCaption;
                // Condition carries the selected form id for each row.
                obj.Condition = ddlForms.SelectedValue.ToString();

                dtVS_Rights dtVSR = dtVS_Rights.DB_GetByID(ddlForms.SelectedValue.ToString(), r.F_TabName, ddlTab.SelectedValue.ToString(), ddlGroups.SelectedValue.ToString());
                if (dtVSR != null)
                {
                    obj.ReadOnly = dtVSR.F_rReadOnly;
                    obj.Visible = dtVSR.F_rVisible;
                }
                else
                {
                    // When no rights record exists, empty strings are used, which the simple view
                    // shows as the blank option.
                    obj.ReadOnly = "";
                    obj.Visible = "";
                }

                objList.Add(obj);
            }




            // The same list is bound to both repeaters, so switching views needs no reload, and
            // both ItemDataBound handlers run on each load.
            repTabRightsSimple.DataSource = objList;
            repTabRightsSimple.DataBind();

            repTabRightsAdvanced.DataSource = objList;
            repTabRightsAdvanced.DataBind();


            lblLoadInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
            // In the format, {0} is the tab group, {1} the form and {2} the user group.
            lblLoadInfo.Text = string.Format(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MsgAdmin_RightsInfoLoad, "Wczytane uprawnienia grupy zakładek '{0}' dla formatki '{1}' i grupy '{2}'"),
                                             ddlTab.SelectedValue.ToString(), ddlForms.SelectedValue.ToString(), ddlGroups.SelectedValue.ToString());
            lblInfo.Text = "";

            // Save and save-and-close appear only after rights have been loaded.
            btnSave.Visible = true;
            btnCClose.Visible = true;
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            doSave();
            // Reloading after the save shows the stored values; lblInfo is set afterwards because
            // btnLoad_Click clears it.
            btnLoad_Click(null, null);

            lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
            lblInfo.Text = string.Format(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MsgAdmin_RightsInfoSave, "Zapisano uprawnienia grupy zakładek '{0}' dla formatki '{1}' i grupy '{2}'"),
                                         ddlTab.SelectedValue.ToString(), ddlForms.SelectedValue.ToString(), ddlGroups.SelectedValue.ToString());

        }

        protected void btnCClose_Click(object sender, EventArgs e)
        {
            // Saves and then redirects to a page that closes the window, without reloading the
            // rights.
            doSave();
            Response.Redirect("JsWindowClose.aspx?O=x");
        }

        protected void btnTabRightsSimple_Click(object sender, EventArgs e)
        {
            mvTabRights.SetActiveView(vTabRightsSimple);
        }

        protected void btnTabRightsAdvanced_Click(object sender, EventArgs e)
        {
            mvTabRights.SetActiveView(vTabRightsAdvanced);
        }

        /// <summary>
        /// A View reports Visible only while it is the active view of its MultiView, so this
        /// returns "Active" just for the current tab.
        /// </summary>
        protected string isActive(MultiView mv, View v)
        {
            if (mv.Visible && v.Visible)
            {
                return "Active";
            }
            return "";
        }

        private void doSave()
        {
            Label lblControlID;

            ARxDropDownList ddlRV;
            ARxDropDownList ddlRO;

            Label lblControlAdvancedID;

            ARxTextBox txtPath;
            ARxTextBox txtSQL;

            // The simple view is visible only when it is the active view, so only the inputs the
            // user is looking at are saved.
            if (vTabRightsSimple.Visible)
            {
                foreach (RepeaterItem item in repTabRightsSimple.Items)
                {
                    // Controls are taken by position in the item template, so adding or moving
                    // markup in that template shifts these indexes.
                    lblControlID = (Label)item.Controls[3];
                    ddlRV = (ARxDropDownList)item.Controls[5];
                    ddlRO = (ARxDropDownList)item.Controls[7];

                    // A null ARxValue is stored as an empty string; the read-only value goes in
                    // the argument before the visible one.
                    dtVS_Rights.DB_Update(ddlGroups.SelectedValue.ToString(), ddlTab.SelectedValue.ToString(), lblControlID.Text, "", ddlForms.SelectedValue.ToString(), (ddlRO.ARxValue ?? "").ToString(), (ddlRV.ARxValue ?? "").ToString(), "", "");
                }

            }
            else
            {

                foreach (RepeaterItem item in repTabRightsAdvanced.Items)
                {
                    lblControlAdvancedID = (Label)item.Controls[3];
                    txtPath = (ARxTextBox)item.Controls[5];
                    // Index 9 is the read-only textbox; txtSQL fills the read-only argument and
                    // txtPath the visible one, matching the order in the simple save.
                    txtSQL = (ARxTextBox)item.Controls[9];

                    dtVS_Rights.DB_Update(ddlGroups.SelectedValue.ToString(), ddlTab.SelectedValue.ToString(), lblControlAdvancedID.Text, "", ddlForms.SelectedValue.ToString(), txtSQL.Text, txtPath.Text, "", "");
                }
            }
        }

    }
}
