/*
 * Lets an administrator choose a user group and a module, then shows that module's menu as a
 * checkbox tree in which checked nodes are the menu entries the group holds in dtSYUserMenu. On
 * the first load the page translates its labels, fills the group and module lists and builds the
 * tree. The lists must be filled first, because the tree reads the selected item of both. Saving
 * walks the tree: each checked node is written with DB_Update and each unchecked one is deleted
 * with DB_Remove. A separate copy action hands a source and a target group/module pair to
 * dtSYUserMenu.DB_Copy.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Bramero.Base;
using Bramero.Base.Data;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class MenuRights : VisionAdminBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only in AREXBusiness mode is access limited to the admin group. In other modes any
            // logged-in user of this base page passes.
            if (mySettings.APP_TYPE == mySettings.eAppType.AREXBusiness && base.LoginUser.GroupID != mySettings.AdminGroupID)
            {
                // The one-argument Response.Redirect ends the current response, so nothing below
                // runs for a denied user.
                Response.Redirect("AccessDenied.aspx");
            }

            if (!IsPostBack)
            {
                doTranslate();
                doLoadCombos();
                // The GroupID query value preselects a group. It must be set after doLoadCombos
                // has filled ddlGroups and before doLoadTree, which reads the selected group.
                if (Request.QueryString["GroupID"] != null && Request.QueryString["GroupID"].ToString() != "")
                {
                    ddlGroups.ARxValue = Request.QueryString["GroupID"].ToString();
                }
                doLoadTree();
            }
        }

        private void doTranslate()
        {
            // Each caption goes through GetAdminMsg with the control's current text or a literal
            // string as the last argument.
            btnBackToMenu.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Button_Back, btnBackToMenu.Text); 
            btnSave.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Button_Save, btnSave.Text);

            lblCGGroups.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.GrupaUzytkownikow, "Grupa użytkowników");
            lblCGModules.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Menu_ModuleName, "Moduł");
            lblCTGroups.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.KopiujDoGrupy, "Kopiuj do grupy");
            lblCTModules.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.KopiujDoModulu, "Kopiuj do modułu");

            lblGroups.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.GrupaUzytkownikow, "Grupa użytkowników");
            lblModules.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Menu_ModuleName, "Moduł");
            lblMenu.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.StrukturaMenu, "Struktura menu");
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The top level holds only the module root node that doLoadTree adds, so this loop
                // saves the root and its direct children. updateDelete then handles every deeper
                // level.
                for (int i = 0; i < trvMenu.Nodes.Count; i++)
                {
                    Bramero.Base.Controls.ARxTreeNode n = (Bramero.Base.Controls.ARxTreeNode)trvMenu.Nodes[i];
       
                    if (n.Checked)
                    {
                        // The root node is saved with its display text as the menu key and the
                        // module code as the last value. doLoadTree looks the root up by that same
                        // display text, so the two must stay in step.
                        dtSYUserMenu.DB_Update(ddlGroups.SelectedItem.Value.ToString(), n.Text.ToString(), n.Value.ToString(), false, false, false);
                    }
                    else
                    {
                        dtSYUserMenu.DB_Remove(n.Text.ToString(), ddlGroups.SelectedItem.Value.ToString()); // ak je odznaceny, tak ho vymazeme
                    }
                     
                    for (int j = 0; j < n.ChildNodes.Count; j++)
                    {
                        Bramero.Base.Controls.ARxTreeNode nChild = (Bramero.Base.Controls.ARxTreeNode)n.ChildNodes[j];
                        if (nChild.Checked)
                        {
                            // Child values are "menuKey|module", as built by treeViewGroupsGet and
                            // treeViewItemsGet. For example "MNU1|FIN" gives key "MNU1" and module
                            // "FIN". A value with no "|" makes Substring throw, and the catch
                            // below shows that message.
                            dtSYUserMenu.DB_Update(ddlGroups.SelectedItem.Value.ToString(), nChild.Value.Substring(0, nChild.Value.IndexOf("|")), nChild.Value.Substring(nChild.Value.IndexOf("|") + 1), false, false, false);
                        }
                        else
                        {
                            dtSYUserMenu.DB_Remove(nChild.Value.Substring(0, nChild.Value.IndexOf("|")), ddlGroups.SelectedItem.Value.ToString());// ak je odznaceny, tak ho vymazeme
                        }
                        // Recursion descends into this child's own children. Without it, items
                        // below the group level would not be saved.
                        this.updateDelete(nChild);
                    }
                }
                lblSaveInfo.ForeColor =  System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                // On success the label shows the translated confirmation and the current time, so
                // a repeated save can be told apart.
                lblSaveInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DaneZapisano, "Dane zapisano") + " - " + DateTime.Now.ToString();
            }
            catch (Exception ex)
            {
                lblSaveInfo.ForeColor =  System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                // Any exception from a database call or node parsing stops the loop at that node.
                // Nodes already processed stay written, and only the exception text is shown.
                lblSaveInfo.Text = ex.Message;
            }
        }

        /// <summary>
        /// Applies the same rule as btnSave_Click to every descendant of _tn, depth first: checked
        /// nodes are updated and unchecked ones removed.
        /// </summary>
        private void updateDelete(Bramero.Base.Controls.ARxTreeNode _tn)
        {
            for (int j = 0; j < _tn.ChildNodes.Count; j++)
            {
                Bramero.Base.Controls.ARxTreeNode nChild = (Bramero.Base.Controls.ARxTreeNode)_tn.ChildNodes[j];
                if (nChild.Checked)
                {
                    dtSYUserMenu.DB_Update(ddlGroups.SelectedItem.Value.ToString(), nChild.Value.Substring(0, nChild.Value.IndexOf("|")), nChild.Value.Substring(nChild.Value.IndexOf("|") + 1), false, false, false);
                }
                else
                {
                    dtSYUserMenu.DB_Remove(nChild.Value.Substring(0, nChild.Value.IndexOf("|")), ddlGroups.SelectedItem.Value.ToString()); // ak je odznaceny, tak ho vymazeme
                }
                this.updateDelete(nChild);
            }
        }

        /// <summary>
        /// Each group and module is added to three lists: the main selector, the copy source and
        /// the copy target. Item text is "[id] - name" and the value is the id, so group 5 "Admins"
        /// shows as "[5] - Admins" with value "5".
        /// </summary>
        private void doLoadCombos()
        {
            dtVS_Groups[] arrGroups = dtVS_Groups.DB_Get();
            foreach (dtVS_Groups p in arrGroups)
            {
                this.ddlGroups.Items.Add(new ListItem("[" + p.F_GroupID + "] - " + p.F_GroupName, p.F_GroupID));
                this.ddlCGGroups.Items.Add(new ListItem("[" + p.F_GroupID + "] - " + p.F_GroupName, p.F_GroupID));
                this.ddlCTGroups.Items.Add(new ListItem("[" + p.F_GroupID + "] - " + p.F_GroupName, p.F_GroupID));
            }

            dtSYModules[] arrMod = dtSYModules.DB_Get();
            foreach (dtSYModules p in arrMod)
            {
                this.ddlModules.Items.Add(new ListItem("[" + p.F_ModuleCode + "] - " + p.F_ModuleDesc, p.F_ModuleCode));
                this.ddlCGModules.Items.Add(new ListItem("[" + p.F_ModuleCode + "] - " + p.F_ModuleDesc, p.F_ModuleCode));
                this.ddlCTModules.Items.Add(new ListItem("[" + p.F_ModuleCode + "] - " + p.F_ModuleDesc, p.F_ModuleCode));
            }
        }

        private void doLoadTree()
        {
            // The tree is rebuilt from scratch for the current group and module, so the check
            // states always reflect the database.
            this.trvMenu.Nodes.Clear();
      
            // The root node takes the module list's text as its own text and the module code as
            // its value.
            Bramero.Base.Controls.ARxTreeNode tn = new Bramero.Base.Controls.ARxTreeNode(this.ddlModules.SelectedItem.Text.ToString(), this.ddlModules.SelectedItem.Value.ToString());
            trvMenu.Nodes.Add(tn);

            // A row keyed by the root's display text and the group marks the whole module as
            // granted.
            dtSYUserMenu menu = dtSYUserMenu.DB_GetByID(this.ddlModules.SelectedItem.Text.ToString(), ddlGroups.SelectedItem.Value.ToString());

            if (menu != null)
            {
                tn.Checked = true;
            }

            trvMenu.ExpandAll();

            this.treeViewGroupsGet(this.ddlModules.SelectedItem.Value.ToString(), tn);
        }

        /// <summary>
        /// Adds one node per menu group of the module. Each node is checked when the selected group
        /// has a dtSYUserMenu row for that key, and its items are then loaded below it.
        /// </summary>
        private void treeViewGroupsGet(string _moduleName, Bramero.Base.Controls.ARxTreeNode _tn)
        {
            dtSYMenus[] menuG = dtSYMenus.DB_GetGroupsByModule(_moduleName);
            foreach (dtSYMenus g in menuG)
            {
                string menuKey = g.F_MenuKey;
                // The value packs the key and the module with "|", which btnSave_Click and
                // updateDelete split apart again.
                Bramero.Base.Controls.ARxTreeNode c = new Bramero.Base.Controls.ARxTreeNode(g.F_MenuCaption  + " [" + menuKey + "]", menuKey + "|" + _moduleName);

                dtSYUserMenu menu = dtSYUserMenu.DB_GetByID(menuKey, ddlGroups.SelectedItem.Value.ToString());
                if (menu != null)
                {
                    c.Checked = true;
                }
                _tn.ChildNodes.Add(c);

                this.treeViewItemsGet(menuKey, _moduleName, c);
            }
        }

        /// <summary>
        /// Loads the items under _menuKey and recurses with each item's key. Nesting therefore goes
        /// as deep as the data does and stops where DB_GetItemsByGroup returns nothing. Each node
        /// costs one DB_GetByID lookup.
        /// </summary>
        private void treeViewItemsGet(string _menuKey, string _moduleName, Bramero.Base.Controls.ARxTreeNode _tn)
        {
            dtSYMenus[] menuI = dtSYMenus.DB_GetItemsByGroup(_moduleName, _menuKey);
            foreach (dtSYMenus i in menuI)
            {
                string menuKey = i.F_MenuKey;
                Bramero.Base.Controls.ARxTreeNode c = new Bramero.Base.Controls.ARxTreeNode(i.F_MenuCaption  + " [" + menuKey + "]", menuKey + "|" + _moduleName);

                dtSYUserMenu menu = dtSYUserMenu.DB_GetByID(menuKey, ddlGroups.SelectedItem.Value.ToString());
                if (menu != null)
                {
                    c.Checked = true;
                }

                _tn.ChildNodes.Add(c);

                this.treeViewItemsGet(menuKey, _moduleName, c);
            }
        }


        /// <summary>
        /// A module change copies the current module and group into both copy panels as defaults,
        /// then rebuilds the tree for the new module.
        /// </summary>
        protected void ddlModules_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            ddlCTModules.ARxValue = ddlModules.ARxValue;
            ddlCGModules.ARxValue = ddlModules.ARxValue;

            ddlCGGroups.ARxValue = ddlGroups.ARxValue;
            ddlCTGroups.ARxValue = ddlGroups.ARxValue;
            doLoadTree();
        }

        protected void btnCopyG_Click(object sender, EventArgs e)
        {
            try
            {
                // Arguments are passed in the order source group, source module, target group,
                // target module.
                dtSYUserMenu.DB_Copy(ddlCGGroups.ARxValue.ToString(), ddlCGModules.ARxValue.ToString(), ddlCTGroups.ARxValue.ToString(), ddlCTModules.ARxValue.ToString());
                lblSaveInfo.ForeColor =  System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                lblSaveInfo.Text = "Skopiowano dane.";
            }
            catch (Exception ex)
            {
                lblSaveInfo.ForeColor =  System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                // A failed copy shows a fixed prefix and the exception message, with no
                // translation.
                lblSaveInfo.Text = "Wystąpił błąd: " + ex.Message;
            }
        }

    }
}
