/*
 * Shows a popup tree of screens (forms) so the user can pick one and send its key back to the
 * window that opened the page. There are two views, and both clear and refill the same tvForms
 * control. The simple view nests form groups, with each group's forms under it, and narrows the
 * forms by a text filter. The advanced view walks from modules to menu groups to menu items, and
 * resolves each leaf item through the query string in its stored link to tabs or a saved form. The
 * radio buttons switch between the views, and the first request shows the advanced view.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Bramero.Tools;

using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class GetForm : VisionAdminBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // These headers stop the browser and proxies from caching the page, so each time the
            // popup opens it queries the current data.
            Response.CacheControl = "no-cache";
            Response.AddHeader("Pragma", "No-Cache");
            Response.Expires = -1;

            // In the VISION application type only members of the admin group may use the page;
            // Response.Redirect(string) ends the response, so no tree is built for anyone else.
            if (mySettings.APP_TYPE == mySettings.eAppType.VISION && LoginUser.GroupID != mySettings.AdminGroupID)
                Response.Redirect("AccessDenied.aspx");

            // The tree is built only on the first request; on a postback it is rebuilt only when
            // one of the handlers below asks for it.
            if (!IsPostBack)
            {
                this.doTranslate();
                this.treeVievLoad();
            }
        }

        // Return hands the selected node's key to the opener: a screen's ID (a group folder gives its group ID, a module-view folder "").
        protected void Page_PreRender(object sender, EventArgs e)
        {
            // The script is set at PreRender so it picks up a selection made during this postback;
            // JavaScriptStringEncode with true adds the surrounding quotes, the opener checks
            // avoid a script error when there is no opener or callback, and return false stops the
            // button from posting back.
            btnDReturn.ARxOnClick = "if(window.opener&&window.opener.ARxReturn)window.opener.ARxReturn(" + HttpUtility.JavaScriptStringEncode(tvForms.ARxSelectedKeyValue, true) + ");window.close();return false;";
        }

        private void doTranslate()
        {
            lblFiltr.Text = "Filtr";
        }

        private void doLoadTree(string vFiltr)
        {
            // Clearing first makes each filter run a full rebuild rather than adding to the old
            // nodes.
            tvForms.Nodes.Clear();

            // Forms with no group are placed at the root first, then the top-level group folders,
            // so ungrouped screens head the list.
            AddForms(null, vFiltr);
            addChilds(null, vFiltr);

            tvForms.CollapseAll();
        }

        /// <summary>
        /// Works depth-first: a null node means the top-level groups from DB_GetMain, and otherwise
        /// the children of the group whose ID is in tn.ARxItemKey. The group queries take no
        /// filter, so every folder appears even when none of its forms match. The recursion ends at
        /// groups that have no children.
        /// </summary>
        private void addChilds(Bramero.Base.Controls.ARxTreeNode tn, string vFiltr)
        {
            dtVS_FormGroups[] tCh = null;

            if (tn != null)
            {
                tCh = dtVS_FormGroups.DB_GetByParentID(tn.ARxItemKey);
            }
            else
            {
                tCh = dtVS_FormGroups.DB_GetMain();
            }

            foreach(dtVS_FormGroups ch in tCh)
            {
                // The group ID serves as the bold caption, the value and ARxItemKey; the recursive
                // calls read that key back to find subgroups and forms.
                Bramero.Base.Controls.ARxTreeNode t = new Bramero.Base.Controls.ARxTreeNode("<b>" + ch.F_GroupID + "</b>", ch.F_GroupID);
                t.ARxItemKey = ch.F_GroupID;
                t.ImageUrl = "/Images/16x16/Folder.png";
                
                if (tn != null)
                {
                    tn.ChildNodes.Add(t);
                }
                else
                {
                    tvForms.Nodes.Add(t);
                }
                // Subgroups are added before the group's own forms, so inside each folder the
                // subfolders come before the screens.
                addChilds(t, vFiltr);

                AddForms(t, vFiltr);
            }
        }

        /// <summary>
        /// Adds the forms of the group in tn.ARxItemKey that match vFiltr, or the forms with a null
        /// group when tn is null. Each node's caption is the form ID and its title run through
        /// RemoveHtmlTags, and its tooltip is the form description.
        /// </summary>
        private void AddForms(Bramero.Base.Controls.ARxTreeNode tn, string vFiltr)
        {
            dtVS_Forms[] frs;

            if (tn != null)
            {
                frs = dtVS_Forms.DB_GetByGroupID(tn.ARxItemKey, vFiltr);
            }
            else
            {
                frs = dtVS_Forms.DB_GetByGroupID(null, vFiltr);
            }

            foreach(dtVS_Forms fr in frs)
            {
                Bramero.Base.Controls.ARxTreeNode t = new Bramero.Base.Controls.ARxTreeNode(((fr.F_FormID + " - " + Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(fr.F_Title))), fr.F_FormID);
                // The icon marks root-level forms apart from the forms placed inside a group
                // folder.
                if (tn != null)
                    t.ImageUrl = "/Images/16x16/Window.png";
                else
                    t.ImageUrl = "/Images/16x16/Window Command Prompt.png";
                t.ARxItemKey = fr.F_FormID;
                t.ToolTip = fr.F_FormDescription;

                if (tn != null)
                {
                    tn.ChildNodes.Add(t);
                }
                else
                {
                    tvForms.Nodes.Add(t);
                }
            }
        }

        /// <summary>
        /// This always rebuilds the simple view, whichever radio button is checked.
        /// </summary>
        protected void btnFiltr_Click(object sender, EventArgs e)
        {
            this.doLoadTree(txtFiltr.Text);
        }
        /// <summary>
        /// Both radio buttons share this handler and it dispatches on the sender's ID; any other ID
        /// changes nothing, and the simple view reuses the current filter text.
        /// </summary>
        protected void rbtnChange_CheckedChanged(object sender, EventArgs e)
        {
            switch(((RadioButton)sender).ID)
            {
                case "rbtnSimple":
                    this.doLoadTree(txtFiltr.Text);
                    break;
                case "rbtnAdvanced":
                    this.treeVievLoad();
                    break;
            }
        }
        #region Advanced tools

        /// <summary>
        /// Builds the advanced view with one root folder per module and the module's menu groups
        /// under it; the filter text plays no part here.
        /// </summary>
        private void treeVievLoad()
        {
            tvForms.Nodes.Clear();

            Bramero.Base.Data.dtSYModules[] modules = Bramero.Base.Data.dtSYModules.DB_Get();

            foreach (Bramero.Base.Data.dtSYModules m in modules)
            {
                // Module nodes carry the module code as their value, but no ARxItemKey is set on
                // them.
                Bramero.Base.Controls.ARxTreeNode node = new Bramero.Base.Controls.ARxTreeNode(("<span style=\"text-decoration:underline; font-style:italic;\">" + m.F_ModuleDesc + "</span> [" + m.F_ModuleCode + "]"), m.F_ModuleCode);
                node.ToolTip = "Moduł: " + m.F_ModuleCode;
                node.ToolTip += "\r\nNazwa modułu: " + m.F_ModuleDesc;
                node.ImageUrl = "/Images/16x16/Folder.png";
                tvForms.Nodes.Add(node);

                treeViewGroupsGet(m.F_ModuleCode, node);
            }

            tvForms.CollapseAll();
        }

        private void treeViewGroupsGet(string _moduleName, Bramero.Base.Controls.ARxTreeNode _tn)
        {
            Bramero.Base.Data.dtSYMenus[] menuGroups = Bramero.Base.Data.dtSYMenus.DB_GetGroupsByModule(_moduleName);
            foreach (Bramero.Base.Data.dtSYMenus mG in menuGroups)
            {
                string _mGKey = mG.F_MenuKey;
                // The value joins the menu key and the module, for example key "MG1" in module
                // "SAL" gives "MG1|SAL"; ARxItemKey is left unset on these folder nodes.
                Bramero.Base.Controls.ARxTreeNode node = new Bramero.Base.Controls.ARxTreeNode(("<span style=\"text-decoration:underline; font-style:italic;\">" + mG.F_MenuCaption + "</span> [" + _mGKey + "]"), _mGKey + "|" + _moduleName);
                node.ToolTip = "Grupa: " + _mGKey;
                node.ToolTip += "\r\nNazwa grupy: " + mG.F_MenuCaption;
                node.ImageUrl = "/Images/16x16/Folder.png";
                _tn.ChildNodes.Add(node);

                treeViewItemsGet(_mGKey, _moduleName, node);
            }
        }

        /// <summary>
        /// Recurses through nested menu items. An item with children becomes a folder. A leaf is
        /// loaded again with DB_GetByID, and its F_MenuToolTip is read as a link whose query string
        /// decides what goes under it. When the link has neither TGR nor FID, the leaf stays empty.
        /// </summary>
        private void treeViewItemsGet(string _menuKey, string _moduleName, Bramero.Base.Controls.ARxTreeNode _tn)
        {
            Bramero.Base.Data.dtSYMenus[] menuItems = Bramero.Base.Data.dtSYMenus.DB_GetItemsByGroup(_moduleName, _menuKey);

            if (menuItems.Length > 0 )
            {
                foreach(Bramero.Base.Data.dtSYMenus mI in menuItems)
                {
                    string _mIKey = mI.F_MenuKey;
                    Bramero.Base.Controls.ARxTreeNode node = new Bramero.Base.Controls.ARxTreeNode(("<span style=\"text-decoration:underline; font-style:italic;\">" + mI.F_MenuCaption + "</span> [" + _mIKey + "]"), _mIKey + "|" + _moduleName);
                    node.ToolTip = "Element: " + _mIKey;
                    node.ToolTip += "\r\nNazwa elementu: " + mI.F_MenuCaption;
                    node.ImageUrl = "/Images/16x16/Folder.png";
                    _tn.ChildNodes.Add(node);

                    treeViewItemsGet(_mIKey, _moduleName, node);
                }
            }
            else
            {
                //pobierz wszystkie zakladki i formularze
                Bramero.Base.Data.dtSYMenus mIdx = Bramero.Base.Data.dtSYMenus.DB_GetByID(_menuKey, _moduleName);
                if (mIdx.F_MenuToolTip.Contains("?"))
                {
                    // The text after the first "?" is parsed; for example "Page.aspx?TGR=M1&x=2"
                    // gives "TGR=M1&x=2" and so TGR "M1". TGR wins when both keys are present.
                    string toparr = mIdx.F_MenuToolTip.Substring((mIdx.F_MenuToolTip.IndexOf("?") + 1));
                    System.Collections.Specialized.NameValueCollection qscoll = HttpUtility.ParseQueryString(toparr);
                    if (qscoll.Get("TGR") != null)
                    {
                        treeViewTabsGet(qscoll.Get("TGR"), _tn);
                    }
                    else if(qscoll.Get("FID") != null)
                    {
                        //znajdz zapisana formatke

                        string _FID = qscoll.Get("FID");
                        dtVS_Forms frm = dtVS_Forms.DB_GetByID(_FID);

                        Bramero.Base.Controls.ARxTreeNode nodeF = new Bramero.Base.Controls.ARxTreeNode();
                        nodeF.Value = _FID;
                        nodeF.ToolTip = "Formatka: " + _FID;
                        nodeF.ImageUrl = "/Images/16x16/Window.png";
                        nodeF.ARxItemKey = _FID;

                        // When the form lookup gives null, the node shows only the bare ID and no
                        // child form is looked up.
                        if(frm != null)
                        {
                            nodeF.Text = _FID + " - " + Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(frm.F_Title);
                            _tn.ChildNodes.Add(nodeF);
                            // The child form is added to _tn, so it sits beside the form node and
                            // not beneath it.
                            this.addChildForm(frm, _tn);
                        }
                        else
                        {
                            nodeF.Text = _FID;
                            _tn.ChildNodes.Add(nodeF);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists the tabs stored for a menu key, skipping tabs with an empty name. Under each tab
        /// it adds the tab's form and, when found, that form's child form.
        /// </summary>
        private void treeViewTabsGet(string _menuKey, Bramero.Base.Controls.ARxTreeNode _tn)
        {
            dtVS_Tabs[] tabs = dtVS_Tabs.DB_GetByMenuID(_menuKey);

            foreach(dtVS_Tabs t in tabs)
            {
                if (t.F_TabName == "")
                    continue;

                // Tabs marked F_NoUsed still appear, but with their caption struck through.
                Bramero.Base.Controls.ARxTreeNode nodeT = new Bramero.Base.Controls.ARxTreeNode((t.F_TabName + " - <span style=\"font-style:italic;" + (t.F_NoUsed ? "text-decoration:line-through;" : "") + "\">" + t.F_TabCaption + "</span>"), t.F_TabName);
                nodeT.ToolTip = "ID zakładki: " + t.F_TabName;
                nodeT.ToolTip += "\r\nNazwa zakładki: " + t.F_TabCaption;
                nodeT.ImageUrl = "/Images/16x16/Window Command Prompt.png";
                _tn.ChildNodes.Add(nodeT);

                dtVS_Forms frm = dtVS_Forms.DB_GetByID(t.F_FormID);

                Bramero.Base.Controls.ARxTreeNode nodeF = new Bramero.Base.Controls.ARxTreeNode();
                nodeF.Value = t.F_FormID;
                nodeF.ToolTip = "Formatka: " + t.F_FormID;
                nodeF.ImageUrl = "/Images/16x16/Window.png";
                nodeF.ARxItemKey = t.F_FormID;

                if (frm != null)
                {
                    nodeF.Text = t.F_FormID + " - " + Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(frm.F_Title);
                    nodeT.ChildNodes.Add(nodeF);
                    this.addChildForm(frm, nodeT);
                }
                else
                {
                    nodeF.Text = t.F_FormID;
                    nodeT.ChildNodes.Add(nodeF);
                }

            }
        }

        /// <summary>
        /// Goes one level only: the child form's own F_Child is not followed. A null or empty
        /// F_Child adds nothing.
        /// </summary>
        private void addChildForm(dtVS_Forms dt, Bramero.Base.Controls.ARxTreeNode _tn)
        {
            if (dt.F_Child != "" && dt.F_Child != null)
            {
                Bramero.Base.Controls.ARxTreeNode nodeF2 = new Bramero.Base.Controls.ARxTreeNode();
                nodeF2.Value = dt.F_Child;
                nodeF2.ToolTip = "Formatka: " + dt.F_Child;
                nodeF2.ImageUrl = "/Images/16x16/Window.png";
                nodeF2.ARxItemKey = dt.F_Child;

                dtVS_Forms frm = dtVS_Forms.DB_GetByID(dt.F_Child);

                if (frm != null)
                {
                    nodeF2.Text = dt.F_Child + " - " + Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(frm.F_Title);
                    _tn.ChildNodes.Add(nodeF2);
                }
                else
                {
                    nodeF2.Text = dt.F_Child;
                    _tn.ChildNodes.Add(nodeF2);
                }
            }
        }
        #endregion
    }
}
