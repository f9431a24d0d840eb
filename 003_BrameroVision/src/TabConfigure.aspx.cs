/*
 * Lets an administrator maintain a two-level menu of tab groups and the tabs under them, shown in
 * a tree whose selection picks which of two edit views is active. Selecting a node loads that
 * group or tab record into its form. The save, delete and copy handlers write through the
 * dtVS_Tabs data methods and then rebuild the tree. The selection survives postbacks in view state
 * as a group ID or a "group;tab" pair, which each rebuild uses to reselect and expand the matching
 * node. A second view-state flag marks a group form opened by the add button, so only then is the
 * typed ID checked for duplicates.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Bramero.Base;
using Bramero.Base.Controls;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
  public partial class TabConfigure : VisionAdminBasePage
  {
    /// <summary>
    /// Selection key kept across postbacks: the group ID for a group node, or group ID and tab name
    /// joined by ';' for a tab node (e.g. "G1;T2"). It is empty until something is chosen, and then
    /// the tree rebuild selects nothing.
    /// </summary>
    private string CurrentTab
    {
      get { return ViewState["CurrentTab"] != null ? ViewState["CurrentTab"].ToString() : ""; }
      set { ViewState["CurrentTab"] = value; }
    }

    /// <summary>
    /// Set by btnAddTabGroup_Click and cleared only when a save passes the duplicate-ID test. It
    /// reads false when unset, so saving a group picked from the tree skips the test.
    /// </summary>
    private bool IsNewTabGroup
    {
      get { return ViewState["IsNewTabGroup"] != null ? (bool)ViewState["IsNewTabGroup"] : false; }
      set { ViewState["IsNewTabGroup"] = value; }
    }

    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
      // The admin-group check applies only in application mode; other app types skip it. The
      // one-argument Redirect ends the response, so a rejected user never reaches the loading
      // below.
      if (mySettings.APP_TYPE == mySettings.eAppType.Application && LoginUser.GroupID != mySettings.AdminGroupID)
      {
        Response.Redirect("AccessDenied.aspx");
      }

      // Controls and view state keep these values on postbacks, so translating and filling them
      // runs only on the first request.
      if (!IsPostBack)
      {
        doTranslate();
        doLoadTrvTabs();
        // The first view therefore opens with every group closed.
        trvTabs.CollapseAll();
        doLoadDdlTabType();

        mvMain.SetActiveView(mvTabGroup);
        
        // The default label matches the TAB type, which is the first entry in the type list.
        lblTabType.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.msgFormular, "Formatka:");
      }
    }

    /// <summary>
    /// Each caption, tooltip or required-field message is replaced by the admin message for the
    /// current user, with the control's current text passed as the last argument.
    /// </summary>
    protected void doTranslate()
    {
      this.btnAddTabGroup.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgAddTabGrp, this.btnAddTabGroup.Text);
      this.btnAddTabGroup.ToolTip = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgAddGroupTab, this.btnAddTabGroup.ToolTip);
      this.btnAddTab.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgAddTab, this.btnAddTab.Text);
      this.btnAddTab.ToolTip = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgAddTab2, this.btnAddTab.ToolTip);

      this.txtTabGroupID.ARxRequireMsg = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgCodeGroup, this.txtTabGroupID.ARxRequireMsg);
      this.chkTabGroupVisible.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgVisible, this.chkTabGroupVisible.Text);
      this.chkTabGroupNoUsed.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgNoActive, this.chkTabGroupNoUsed.Text);
      this.btnSaveTabGroup.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgSave, this.btnSaveTabGroup.Text);
      this.btnSaveTabGroup.ToolTip = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgSaveTabGroup, this.btnSaveTabGroup.ToolTip);
      this.btnDeleteTabGroup.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgDelete, this.btnDeleteTabGroup.Text);
      this.btnDeleteTabGroup.ToolTip = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgTDeleteGroup, this.btnDeleteTabGroup.ToolTip);
      // The button posts back only if the browser confirm returns true, so cancelling the dialog
      // stops the delete.
      this.btnDeleteTabGroup.OnClientClick = "return confirm('" + mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgQRemTabG, "Czy napewno chcesz usunąć grupę zakładek wraz z przypisanymi do niej zakładkami?") + "');";  
      
      this.txtTabID.ARxRequireMsg = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgTabCode, this.txtTabID.ARxRequireMsg);
      this.chkTabVisible.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgVisible2, this.chkTabVisible.Text);
      this.chkTabNoUsed.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgNoActive2, this.chkTabNoUsed.Text);
      this.btnSaveTab.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgSave2, this.btnSaveTab.Text);
      this.btnSaveTab.ToolTip = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgSaveTab, this.btnSaveTab.ToolTip);
      this.btnDeleteTab.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgDelete2, this.btnDeleteTab.Text);
      this.btnDeleteTab.ToolTip = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgDeleteTab, this.btnDeleteTab.ToolTip);
      this.btnDeleteTab.OnClientClick = "return confirm('" + mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgQRemTab, "Czy napewno chcesz usunąć zakładkę?") + "');";

      this.btnAutoCreate.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgAutomateCreate, this.btnAutoCreate.Text);
      this.btnAdmin.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgControlling, this.btnAdmin.Text);
      
      this.btnCopyTabs.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgCloneTabGroup, this.btnCopyTabs.Text);
      this.btnCopyTabs.ToolTip = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgTCloneTabGroup, this.btnCopyTabs.ToolTip);
      this.btnShowPanelCopyTabs.ARxText = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgClone, this.btnShowPanelCopyTabs.ARxText);
      this.btnShowPanelCopyTabs.ARxToolTip = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgTCloneTab, this.btnShowPanelCopyTabs.ARxToolTip);
      this.ibtGetTabFormID.ARxToolTip = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgTChoosingForm, this.ibtGetTabFormID.ARxToolTip);
      this.ibtTabFormIDRefresh.ARxToolTip = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.msgTloadingForm, this.ibtTabFormIDRefresh.ARxToolTip);
    }

    /// <summary>
    /// TAB is added first, so resetting SelectedIndex to 0 in doClearTab selects TAB.
    /// </summary>
    private void doLoadDdlTabType()
    {
      ddlTabType.Items.Clear();
      ddlTabType.Items.Add(new ListItem("TAB", "TAB"));
      ddlTabType.Items.Add(new ListItem("HTTP", "HTTP"));
    }

    /// <summary>
    /// Rebuilds the tree from scratch with one root per group matching the filter text and that
    /// group's tabs as children. It then reselects the node named by CurrentTab.
    /// </summary>
    private void doLoadTrvTabs()
    {
      trvTabs.Nodes.Clear();

      dtVS_Tabs[] arrGroup = dtVS_Tabs.DB_GetGroup(txtFiltr.Text);
      if (arrGroup.Length > 0)
      {
        foreach (dtVS_Tabs groupRow in arrGroup)
        {
          ARxTreeNode nodeGroup = new ARxTreeNode();
          nodeGroup.Value = groupRow.F_MenuID;
          nodeGroup.Text = groupRow.F_MenuID + " - <span style=\"font-style:italic;" +
            (groupRow.F_NoUsed ? "text-decoration:line-through;" : "") + "\">" + groupRow.F_TabCaption + "</span>";
          nodeGroup.ToolTip = "ID grupy: " + groupRow.F_MenuID;
          nodeGroup.ToolTip += "\r\nNazwa grupy: " + groupRow.F_TabCaption;
          trvTabs.Nodes.Add(nodeGroup);
          // A "G1;T2" key never equals a group ID, so a group is selected only when a group itself
          // was remembered.
          if (CurrentTab == nodeGroup.Value)
          {
            nodeGroup.Select();
          }

          // Rows with an empty tab name are skipped below, so only named tabs become child nodes.
          dtVS_Tabs[] arrTab = dtVS_Tabs.DB_GetByMenuID(groupRow.F_MenuID);
          if (arrTab.Length > 0)
          {
            foreach (dtVS_Tabs tabRow in arrTab)
            {
              if (tabRow.F_TabName != "")
              {
                ARxTreeNode nodeTab = new ARxTreeNode(tabRow.F_TabName + " - <span style=\"font-style:italic; text-decoration:underline;\">" + tabRow.F_TabCaption + "</span> <span style=\"color:red;\">[O=" + tabRow.F_TabOrder + "]</b>",
                                                      tabRow.F_TabName);
                // Unused entries are struck through, and the bracket shows the tab order, e.g.
                // "[O=3]".
                nodeTab.Text = tabRow.F_TabName + " - <span style=\"font-style:italic;" +
                               (tabRow.F_NoUsed ? "text-decoration:line-through;" : "") + "\">" + tabRow.F_TabCaption + "</span> <span style=\"color:red;\">[O=" + tabRow.F_TabOrder + "]</b>";
                nodeTab.Value = tabRow.F_TabName;
                nodeTab.ToolTip = "ID zakładki: " + tabRow.F_TabName;
                nodeTab.ToolTip += "\r\nNazwa zakładki: " + tabRow.F_TabCaption;
                nodeTab.ToolTip += "\r\nGrupa: " + groupRow.F_MenuID;
                nodeTab.ToolTip += "\r\nKolejność: " + tabRow.F_TabOrder;
                nodeGroup.ChildNodes.Add(nodeTab);
                // The key is split at its first ';': "G1;T2" gives group "G1" and tab "T2". The
                // parent is expanded so the selected tab is visible.
                if (CurrentTab.Contains(";") && 
                    CurrentTab.Substring(0, CurrentTab.IndexOf(";")) == tabRow.F_MenuID &&
                    CurrentTab.Substring(CurrentTab.IndexOf(";") + 1) == nodeTab.Value)
                {
                  nodeTab.Select();
                  nodeTab.Parent.Expand();
                }
              }
            }
          }
          else
          {
            // A group for which DB_GetByMenuID returns no rows is dropped from the tree and cannot
            // be picked here.
            trvTabs.Nodes.Remove(nodeGroup);
          }
        }
      }
    }

    /// <summary>
    /// Lists all groups without the tree filter, so a tab can be moved to any group; each item's
    /// value is the group ID.
    /// </summary>
    private void doLoadDdlTabGroups()
    {
      ddlTabGroups.Items.Clear();

      dtVS_Tabs[] arrGroups = dtVS_Tabs.DB_GetGroup("");
      foreach(dtVS_Tabs row in arrGroups)
      {
        ddlTabGroups.Items.Add(new ListItem("[" + row.F_MenuID + "] - " + row.F_TabCaption, row.F_MenuID));
      }
    }

    /// <summary>
    /// A group record is looked up by its ID with an empty tab name.
    /// </summary>
    private void doLoadTabGroup()
    {
      dtVS_Tabs objTab = dtVS_Tabs.DB_GetByID(trvTabs.SelectedNode.Value, "");
      if (objTab != null)
      {
        txtTabGroupID.Text = objTab.F_MenuID;
        txtTabGroupName.Text = objTab.F_TabCaption;
        chkTabGroupVisible.Checked = (objTab.F_Visible == 1);
        chkTabGroupNoUsed.Checked = objTab.F_NoUsed;
      }
    }

    /// <summary>
    /// Needs a tab node selected, since the parent node supplies the group ID.
    /// </summary>
    private void doLoadTab()
    {
      dtVS_Tabs objTab = dtVS_Tabs.DB_GetByID(trvTabs.SelectedNode.Parent.Value, trvTabs.SelectedNode.Value);
      if (objTab != null)
      {
        ddlTabGroups.ARxValue = objTab.F_MenuID;
        txtTabID.Text = objTab.F_TabName;
        txtTabName.Text = objTab.F_TabCaption;
        ddlTabType.SelectedValue = objTab.F_TabType;
        // The handler is called directly so the right input is visible and, for TAB, the form list
        // is refilled before the stored form ID is put into it.
        ddlTabType_SelectedIndexChanged(null, null);
        switch (objTab.F_TabType)
        {
          case "TAB": 
            ddlTabFormID.ARxValue = objTab.F_FormID;
            break;
          case "HTTP":
            txtTabFormID.Text = objTab.F_FormID;
            break;
        }
        txtTabTooltip.Text = objTab.F_TabTooltip;
        chkTabVisible.Checked = (objTab.F_Visible == 1);
        txtTabOrder.Text = objTab.F_TabOrder.ToString();
        chkTabNoUsed.Checked = objTab.F_NoUsed;
      }
    }

    private void doLoadDdlTabFormID()
    {
      ddlTabFormID.Items.Clear();
      // The placeholder carries an empty value, which is what gets saved when no form is chosen.
      ddlTabFormID.Items.Add(new ListItem("< . . . >", ""));

      dtVS_Forms[] arrTabFormID = dtVS_Forms.DB_Get();

      if (arrTabFormID.Length > 0)
      {
        foreach (dtVS_Forms row in arrTabFormID)
        {
          // HTML tags are stripped from titles because list items show plain text.
          ddlTabFormID.Items.Add(new ListItem("[" + row.F_FormID + "] - " + Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(row.F_Title), row.F_FormID));
        }
      }
    }

    private void doSaveTabGroup()
    {
      try
      {
        if (IsNewTabGroup)
        {
          // The flag is cleared only once the ID passes the duplicate test, so a later save after
          // a rejected ID runs the test again.
          dtVS_Tabs objFormCheck = dtVS_Tabs.DB_GetByID(txtTabGroupID.Text, "");
          if (objFormCheck != null)
          {
            lblSaveTabGroupInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
            lblSaveTabGroupInfo.Text = string.Format(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.msgFormIsIs, "Istnieje już grupa o nazwie {0}."), txtTabGroupID.Text);
            return;
          }
          IsNewTabGroup = false;
        }
        // A group is stored through the same call as a tab, with an empty tab name, form ID and
        // tooltip, order 0 and a null type.
        dtVS_Tabs.DB_Update(txtTabGroupID.Text, "", txtTabGroupName.Text, "", "", (chkTabGroupVisible.Checked ? 1 : 0), 0, null, chkTabGroupNoUsed.Checked);
        lblSaveTabGroupInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
        lblSaveTabGroupInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.msgDataSaved, "Zapisano dane.");
        // Setting the key before the rebuild makes the saved group the selected node.
        CurrentTab = txtTabGroupID.Text;
        doLoadTrvTabs();
      }
      catch (Exception ex)
      {
        lblSaveTabGroupInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
        lblSaveTabGroupInfo.Text = ex.Message;
      }
    }

    private void doSaveTab()
    {
      try
      {
        // Inner errors are shown in the label, and the outer finally rebuilds the tree whether or
        // not the save succeeded.
        try
        {
          // The form ID comes from whichever input is visible. A blank order is saved as 0, and
          // text such as "abc" makes Int32.Parse throw, so its message is shown.
          dtVS_Tabs.DB_Update(ddlTabGroups.SelectedValue, txtTabID.Text, txtTabName.Text,
                              (ddlTabFormID.Visible ? ddlTabFormID.SelectedValue : txtTabFormID.Text),
                              txtTabTooltip.Text, (chkTabVisible.Checked ? 1 : 0), Int32.Parse(txtTabOrder.Text.Trim() == "" ? "0" :  txtTabOrder.Text), ddlTabType.SelectedValue, chkTabNoUsed.Checked);
          lblSaveTabInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
          lblSaveTabInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.msgDataSaved2, "Zapisano dane.");
          // Reached only on success, so a failed save keeps the previous selection.
          CurrentTab = ddlTabGroups.SelectedValue + ";" + txtTabID.Text;
        }
        catch (Exception ex)
        {
          lblSaveTabInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
          lblSaveTabInfo.Text = ex.Message;
        }
      }
      finally
      {
        doLoadTrvTabs();
      }
    }

    private void doClearTabGroup()
    {
      txtTabGroupID.Text = "";
      txtTabGroupName.Text = "";
      // A new group defaults to visible and active.
      chkTabGroupVisible.Checked = true;
      lblSaveTabGroupInfo.Text = "";
      chkTabGroupNoUsed.Checked = false;
    }

    /// <summary>
    /// Resets the tab form to TAB mode: the form list is shown and reloaded and the URL box is
    /// hidden, matching type index 0.
    /// </summary>
    private void doClearTab()
    {
      txtTabID.Text = "";
      txtTabName.Text = "";
      txtTabFormID.Text = "";
      txtTabFormID.Visible = false;
      ddlTabFormID.Visible = true;
      doLoadDdlTabFormID();
      txtTabTooltip.Text = "";
      chkTabVisible.Checked = true;
      txtTabOrder.Text = "";
      ddlTabType.SelectedIndex = 0;
      lblSaveTabInfo.Text = "";
      chkTabNoUsed.Checked = false;
    }

    private void doDeleteTabGroup()
    {
      try
      {
        try
        {
          // Removes every row under the group ID, then the rights rows stored under that same ID.
          // Once both succeed the form is cleared.
          dtVS_Tabs.DB_RemoveByMenuID(txtTabGroupID.Text);
          dtVS_Rights.DB_RemoveByFormID(txtTabGroupID.Text);
          doClearTabGroup();
          lblSaveTabGroupInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
          lblSaveTabGroupInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.msgDataDeleted, "Dane zostały usunięte.");
        }
        catch (Exception ex)
        {
          lblSaveTabGroupInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
          lblSaveTabGroupInfo.Text = ex.Message;
        }
      }
      finally
      {
        doLoadTrvTabs();
      }
    }

    private void doDeleteTab()
    {
      try
      {
        try
        {
          // A blank tab ID skips the database call, but the form is still cleared and the deleted
          // message is shown.
          if (txtTabID.Text.Trim() != "")
          {
            dtVS_Tabs.DB_Remove(ddlTabGroups.SelectedValue, txtTabID.Text);
          }
          doClearTab();
          lblSaveTabInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
          lblSaveTabInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.msgDataDeleted2, "Usunięto dane.");
        }
        catch (Exception ex)
        {
          lblSaveTabInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
          lblSaveTabInfo.Text = ex.Message;
        }
      }
      finally
      {
        doLoadTrvTabs();
      }
    }
    #endregion

    protected void btnAddTabGroup_Click(object sender, EventArgs e)
    {
      mvMain.SetActiveView(mvTabGroup);
      // The flag is set before clearing, so the next save checks the typed ID for duplicates.
      IsNewTabGroup = true;
      doClearTabGroup();
    }

    protected void btnAddTab_Click(object sender, EventArgs e)
    {
      mvMain.SetActiveView(mvTab);
      doLoadDdlTabGroups();
      doClearTab();
      // Prefills the group selector from the tree: a group node gives its own value, and a tab
      // node gives its parent's.
      if (trvTabs.SelectedNode != null)
      {
        if (trvTabs.SelectedNode.Parent == null)
        {
          ddlTabGroups.ARxValue = trvTabs.SelectedNode.Value;
        }
        else
        {
          ddlTabGroups.ARxValue = trvTabs.SelectedNode.Parent.Value;
        }
      }
    }

    protected void trvTabs_SelectedNodeChanged(object sender, EventArgs e)
    {
      // Root nodes are groups and child nodes are tabs.
      if (trvTabs.SelectedNode.Parent == null)
      {
        mvMain.SetActiveView(mvTabGroup);
        trvTabs.SelectedNode.Expand();
        CurrentTab = trvTabs.SelectedNode.Value;
        doLoadTabGroup();        
        lblSaveTabGroupInfo.Text = "";
      }
      else
      {
        mvMain.SetActiveView(mvTab);
        trvTabs.SelectedNode.Parent.Expand();
        CurrentTab = trvTabs.SelectedNode.Parent.Value + ";" + trvTabs.SelectedNode.Value;
        // Both lists are filled before doLoadTab, which sets values in them.
        doLoadDdlTabGroups();
        doLoadDdlTabFormID();
        doLoadTab();
        lblSaveTabInfo.Text = "";
      }
    }

    protected void btnSaveTabGroup_Click(object sender, EventArgs e)
    {
      doSaveTabGroup();
    }

    protected void btnSaveTab_Click(object sender, EventArgs e)
    {
      doSaveTab();
    }

    protected void btnDeleteTabGroup_Click(object sender, EventArgs e)
    {
      doDeleteTabGroup();
    }

    protected void btnDeleteTab_Click(object sender, EventArgs e)
    {
      doDeleteTab();
    }

    /// <summary>
    /// Also called from doLoadTab with null arguments. Any value other than TAB or HTTP leaves the
    /// controls unchanged.
    /// </summary>
    protected void ddlTabType_SelectedIndexChanged(object sender, EventArgs e)
    {
      switch (ddlTabType.SelectedValue)
      {
        case "TAB":
          ddlTabFormID.Visible = true;
          txtTabFormID.Visible = false;
          ibtGetTabFormID.Visible = true;
          ibtTabFormIDRefresh.Visible = true;
          lblTabType.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.msgFormular, "Formatka:");
          doLoadDdlTabFormID();
          break;
        case "HTTP":
          ddlTabFormID.Visible = false;
          txtTabFormID.Visible = true;
          ibtGetTabFormID.Visible = false;
          ibtTabFormIDRefresh.Visible = false;
          lblTabType.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.msgURLadres, "Adres URL:");
          break;
      }
    }

    protected void btnTabFormIDRefresh_Click(object sender, EventArgs e)
    {
      doLoadDdlTabFormID();
    }

    protected void btnCopyTabs_Click(object sender, EventArgs e)
    {
      try
      {
        // The group currently loaded in the group form is the source; the popup fields give the
        // new ID and caption.
        dtVS_Tabs.DB_CopyTabs(txtTabGroupID.Text, txtNewTabGroupID.Text, txtNewTabGroupName.Text);
        doLoadTrvTabs();
      }
      catch (Exception ex)
      {
        lblSaveTabGroupInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);

        // Only the first line of the exception message is compared. A "1" is shown as a duplicate
        // target group, and any other message is shown as it stands.
        switch (ex.Message.Split('\n')[0])
        {
          case "1":
            lblSaveTabGroupInfo.Text = string.Format(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.msgIGroupC, "Istnieje już grupa zakładek o kodzie {0}"), txtNewTabGroupID.Text);
            break;
          default:
            lblSaveTabGroupInfo.Text = ex.Message;
            break;
        }
      }
    }

    protected void btnFiltr_Click(object sender, EventArgs e)
    {
      doLoadTrvTabs();
    }

    protected void btnExportObj_Click(object sender, EventArgs e)
    {
      // Export needs a loaded group ID, so it stops with a message when the group form is empty.
      if (txtTabGroupID.Text.Trim() == "")
      {
        lblSaveTabGroupInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
        lblSaveTabGroupInfo.Text = "Wczytaj grupę.";
        return;
      }

      // Exports the loaded group under the current app code and user, sends the resulting file to
      // the browser, then closes the exporter.
      ObjectExport objExp = new ObjectExport(ObjectExport.eObjectKind.Zakladki, txtTabGroupID.Text, mySettings.APPCODE, LoginUser.UserID);

      objExp.doExport();

      objExp.getFileForWeb(Page);
      objExp.Close();
    }
  }
}
