/*
 * An ASP.NET WebForms admin page for editing a menu tree of modules, groups inside a module, and
 * elements under groups, where elements can also nest under other elements. On the first request
 * it translates the captions, fills the module dropdowns and builds tvPreview from dtSYModules and
 * dtSYMenus. Selecting a node loads that record into the module panel or into the shared element
 * panel, where the visibility of trGroup decides whether the form acts as a group editor or an
 * element editor. The save, delete and copy handlers write to the database and then rebuild the
 * tree. CurrentMenu, held in ViewState, carries the value of the last selected or saved node
 * across postbacks so that each rebuild can reselect and expand it.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bramero.Base.Controls;

namespace Bramero.Vision
{
    public partial class AdminMenu : VisionAdminBasePage 
    {

        #region ViewState

        /// <summary>
        /// Value of the node the page is working on, in the same format treeVievLoad gives node
        /// values: a bare module code for a module, or "MENUKEY|MODULECODE" for a group or element.
        /// Each node builder compares its node's Value to this for an exact match.
        /// </summary>
        private string CurrentMenu
        {
            get
            {
                // When nothing is stored yet, an empty string is returned, so callers always get a
                // string to compare.
                if (ViewState["CurrentMenu"] != null) return (ViewState["CurrentMenu"].ToString());
                else return "";
            }
            set { ViewState["CurrentMenu"] = value; }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// When the application runs as the Admins type, only users whose GroupID equals
        /// AdminGroupID may stay; all others are redirected. The initial fill runs only on the
        /// first GET, because on a postback the controls keep their state through ViewState and
        /// refilling would discard the user's current selection.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (mySettings.APP_TYPE == mySettings.eAppType.Admins)
            {
                if (base.LoginUser.GroupID != mySettings.AdminGroupID)
                {
                    this.Response.Redirect("AccessDenied.aspx");
                }
            }
            if (!Page.IsPostBack)
            {
                this.doTranslate();
                this.modulesGet();
                this.treeVievLoad();
                // The tree is collapsed after it is built, so the first view shows only the module
                // nodes.
                tvPreview.CollapseAll();
                lblSaveModule.Text = "";
                lblSaveElement.Text = "";
            }
        }

        /// <summary>
        /// Loads the clicked node into an editor. The node value is split on '|': a single part is
        /// a module code and opens the module panel, while two parts, as in "ABC_X|ABC", give the
        /// menu key ("ABC_X") and the module code ("ABC") of a group or element.
        /// </summary>
        protected void tvPreview_SelectedNodeChanged(object sender, EventArgs e)
        {
            this.lblSaveElement.Text = "";
            this.lblSaveModule.Text = "";

            string cValue = tvPreview.SelectedNode.Value;
            // Stored before the record is loaded, so a later save, delete or refresh rebuilds the
            // tree with this node selected.
            CurrentMenu = tvPreview.SelectedNode.Value;
            string[] parts = cValue.Split(new char[] { '|' });
            if (parts.Length == 1)
            {
                Bramero.Base.Data.dtSYModules s = Bramero.Base.Data.dtSYModules.DB_GetByID(cValue);
                if (s != null)
                {
                    this.panelShow(this.pnlModule);
                    this.txtModuleCode.Text = s.F_ModuleCode;
                    this.txtModuleDesc.Text = s.F_ModuleDesc;
                    this.litModuleLegend.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Edycja_modulu, "Edycja modułu");
                }
            }
            else
            {
                Bramero.Base.Data.dtSYMenus s = Bramero.Base.Data.dtSYMenus.DB_GetByID(parts[0].ToString(), parts[1].ToString());
                if (s != null)
                {
                    // Setting the module first lets the add handlers called below preselect
                    // consistently.
                    this.ddlModuleName.ARxValue = s.F_ModuleName;
                    this.ddlCEModuleName.ARxValue = s.F_ModuleName;
                    this.ddlCGModuleName.ARxValue = s.F_ModuleName;

                    if (s.F_IsGroup == true)
                    {
                        // The add-group handler resets the form and switches the panel into group
                        // mode (trGroup visible, element rows hidden). The record's values then
                        // overwrite the blank fields, so the panel edits the existing key instead
                        // of creating a new one.
                        this.btnGroupAdd_Click(sender, e);
                        this.txtGroup.Text = s.F_MenuCaption;
                        // The copy fields are prefilled with the current caption and key plus "_"
                        // as a starting point for the new names.
                        this.txtCGGroupNew.Text = s.F_MenuCaption + "_";
                        this.litElementLegend.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Edycja_grupy, "Edycja grupy");
                    }
                    else
                    {
                        // The add-element handler puts the panel into element mode, but it also
                        // resets the module dropdowns to index 0 and re-derives them from tree
                        // depth, so the record's module is set again right after.
                        this.btnElementAdd_Click(sender, e);
                        this.ddlModuleName.ARxValue = s.F_ModuleName;
                        this.ddlCEModuleName.ARxValue = s.F_ModuleName;
                        this.ddlCGModuleName.ARxValue = s.F_ModuleName;
                        this.txtElement.Text = s.F_MenuCaption;
                        this.txtCEElementNew.Text = s.F_MenuCaption + "_";
                        // The group list has to be rebuilt for this module before the parent key
                        // can be selected, because ddlGroupKey only holds keys of the module that
                        // ddlModuleName currently shows.
                        this.groupKeysGet();
                        this.ddlGroupKey.ARxValue = s.F_GroupKey;
                        this.litElementLegend.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Edycja_elementu, "Edycja elementu");
                    }
                    this.txtMenuKey.Text = s.F_MenuKey;
                    this.txtCEMenuKey.Text = s.F_MenuKey;
                    this.txtCGMenuKey.Text = s.F_MenuKey;
                    this.txtCEMenuKeyNew.Text = s.F_MenuKey + "_";
                    this.txtCGMenuKeyNew.Text = s.F_MenuKey + "_";
                    this.txtMenuToolTip.Text = s.F_MenuToolTip;
                    this.txtMenuToolTip.ToolTip = s.F_MenuToolTip;
                    // The link-creator dialog receives the menu key and the target address held in
                    // F_MenuToolTip. The address is URL-encoded because it can itself contain '&',
                    // '?' or '=' characters.
                    this.btnMenuLinkCreator.ARxModalFormLink =
                        "MenuLinkCreator.aspx?MID=" + s.F_MenuKey +
                        "&DATA=" + HttpUtility.UrlEncode(s.F_MenuToolTip);
                    // The stored order value goes through ToString and int.Parse, so it is shown
                    // as plain integer text.
                    this.txtOrders.Text = int.Parse(s.F_Orders.ToString()).ToString();
                    this.chbVisible.Checked = s.F_IsVisible;
                    this.txtToolTip.Text = s.F_ToolTip;
                }
            }
        }

        /// <summary>
        /// Rebuilds the parent list for the newly chosen module and proposes a key prefix. In group
        /// mode the prefix is the module code plus "_" (module "FIN" gives "FIN_"). In element mode
        /// it is the selected parent key plus "_".
        /// </summary>
        protected void ddlModuleName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.groupKeysGet();
            if (trGroup.Visible == true)
            {
                this.txtMenuKey.Text = (ddlModuleName.ARxValue == null ? "" : ddlModuleName.ARxValue.ToString()) + "_";
            }
            else
            {
                this.txtMenuKey.Text = (ddlGroupKey.ARxValue == null ? "" : ddlGroupKey.ARxValue.ToString()) + "_";
            }
        }

        /// <summary>
        /// In element mode the key prefix follows the chosen parent, so parent "FIN_REP" proposes
        /// "FIN_REP_".
        /// </summary>
        protected void ddlGroupKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtMenuKey.Text = (ddlGroupKey.ARxValue == null ? "" : ddlGroupKey.ARxValue.ToString()) + "_";
        }

        /// <summary>
        /// Clears the module fields and shows the module panel for entering a new module.
        /// btnModuleSave_Click then stores it.
        /// </summary>
        protected void btnModuleAdd_Click(object sender, EventArgs e)
        {
            this.lblSaveElement.Text = "";
            this.lblSaveModule.Text = "";
            try
            {
                Button btn = sender as Button;
                this.txtModuleCode.Text = "";
                this.txtModuleDesc.Text = "";
            }
            catch
            {
            }
            this.panelShow(this.pnlModule);
            this.litModuleLegend.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Dodawanie_nowego_modulu, "Dodawanie nowego modułu:");
        }

        /// <summary>
        /// Prepares the element panel for a new group. trGroup.Visible = true is the flag that
        /// btnSave_Click, copyMenu and ddlModuleName_SelectedIndexChanged read to treat the form as
        /// a group.
        /// </summary>
        protected void btnGroupAdd_Click(object sender, EventArgs e)
        {
            this.lblSaveElement.Text = "";
            this.lblSaveModule.Text = "";
            
            try
            {
                Button btn = sender as Button;
                this.ddlModuleName.SelectedIndex = 0;
                this.ddlCEModuleName.SelectedIndex = 0;
                this.ddlCGModuleName.SelectedIndex = 0;
                this.txtGroup.Text = "";
                this.txtMenuKey.Text = "";
                // A new group starts with order 0 and is visible by default.
                this.txtOrders.Text = "0";
                this.chbVisible.Checked = true;
            }
            catch
            {
            }
            this.litElementLegend.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Dodawanie_nowej_grupy, "Dodawanie nowej grupy");
            this.panelShow(this.pnlElement);
            this.trGroup.Visible = true;
            this.btnCopyGroup.Visible = true;
            this.btnCopyElement.Visible = false;
            this.trParent.Visible = false;
            this.trElement.Visible = false;
            this.trMenuToolTip.Visible = false;
            this.trToolTip.Visible = true;

            // Preselects the module from the tree position. A depth-0 node's value is the module
            // code itself, a depth-1 group takes its parent's value, and a depth-2 element takes
            // its grandparent's. Nodes deeper than 2 match none of these branches, so the
            // dropdowns stay on the "Wybierz moduł" entry at index 0.
            if (this.tvPreview.SelectedNode != null)
            {
                if (tvPreview.SelectedNode.Depth == 0)
                {
                    try
                    {
                        this.ddlModuleName.ARxValue = tvPreview.SelectedNode.Value;
                        this.ddlCEModuleName.ARxValue = tvPreview.SelectedNode.Value;
                        this.ddlCGModuleName.ARxValue = tvPreview.SelectedNode.Value;
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (tvPreview.SelectedNode.Depth == 1)
                {
                    try
                    {
                        this.ddlModuleName.ARxValue = tvPreview.SelectedNode.Parent.Value;
                        this.ddlCEModuleName.ARxValue = tvPreview.SelectedNode.Parent.Value;
                        this.ddlCGModuleName.ARxValue = tvPreview.SelectedNode.Parent.Value;
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (tvPreview.SelectedNode.Depth == 2)
                {
                    try
                    {
                        this.ddlModuleName.ARxValue = tvPreview.SelectedNode.Parent.Parent.Value;
                        this.ddlCEModuleName.ARxValue = tvPreview.SelectedNode.Parent.Parent.Value;
                        this.ddlCGModuleName.ARxValue = tvPreview.SelectedNode.Parent.Parent.Value;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            // Called last so that the proposed key prefix is built from the module picked from the
            // tree.
            this.ddlModuleName_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Prepares the element panel for a new element: it clears the fields, switches the rows
        /// into element mode, then preselects the module and the parent from the tree position.
        /// </summary>
        protected void btnElementAdd_Click(object sender, EventArgs e)
        {
            this.lblSaveElement.Text = "";
            this.lblSaveModule.Text = "";
            try
            {
                Button btn = sender as Button;
                this.ddlModuleName.SelectedIndex = 0;
                this.ddlCEModuleName.SelectedIndex = 0;
                this.ddlCGModuleName.SelectedIndex = 0;
                this.txtElement.Text = "";
                this.txtMenuKey.Text = "";
                this.txtOrders.Text = "0";
                this.txtMenuToolTip.Text = "";
                this.txtMenuToolTip.ToolTip = "";
                this.txtToolTip.Text = "";
                this.chbVisible.Checked = true;
            }
            catch
            {
            }
            this.litElementLegend.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Dodawanie_nowego_elementu, "Dodawanie nowego elementu");
            this.panelShow(this.pnlElement);
            this.trGroup.Visible = false;
            this.btnCopyGroup.Visible = false;
            this.btnCopyElement.Visible = true;
            this.trParent.Visible = true;
            this.trElement.Visible = true;
            this.trMenuToolTip.Visible = true;
            this.trToolTip.Visible = true;
            // At this point the module dropdowns are still at index 0. The key prefix is
            // recomputed at the end of the method, after the tree preselection.
            this.ddlModuleName_SelectedIndexChanged(sender, e);

            if (this.tvPreview.SelectedNode != null)
            {
                if (tvPreview.SelectedNode.Depth == 0)
                {
                    try
                    {
                        this.ddlModuleName.ARxValue = tvPreview.SelectedNode.Value;
                        this.ddlCEModuleName.ARxValue = tvPreview.SelectedNode.Value;
                        this.ddlCGModuleName.ARxValue = tvPreview.SelectedNode.Value;
                        this.groupKeysGet();
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (tvPreview.SelectedNode.Depth == 1)
                {
                    try
                    {
                        this.ddlModuleName.ARxValue = tvPreview.SelectedNode.Parent.Value;
                        this.ddlCEModuleName.ARxValue = tvPreview.SelectedNode.Parent.Value;
                        this.ddlCGModuleName.ARxValue = tvPreview.SelectedNode.Parent.Value;
                        this.groupKeysGet();
                        // A depth-1 node is a group with a value like "FIN_REP|FIN". The text
                        // before '|' is the group key, so the new element is placed under the
                        // selected group.
                        this.ddlGroupKey.ARxValue = tvPreview.SelectedNode.Value.Substring(0, tvPreview.SelectedNode.Value.IndexOf("|"));
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (tvPreview.SelectedNode.Depth == 2)
                {
                    try
                    {
                        this.ddlModuleName.ARxValue = tvPreview.SelectedNode.Parent.Parent.Value;
                        this.ddlCEModuleName.ARxValue = tvPreview.SelectedNode.Parent.Parent.Value;
                        this.ddlCGModuleName.ARxValue = tvPreview.SelectedNode.Parent.Parent.Value;
                        this.groupKeysGet();
                        // For a selected element, the parent list is set to that element's parent,
                        // so the new element becomes a sibling of it.
                        this.ddlGroupKey.ARxValue = tvPreview.SelectedNode.Parent.Value.Substring(0, tvPreview.SelectedNode.Parent.Value.IndexOf("|"));
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            // trGroup was hidden above, so in this handler the prefix is the parent key plus "_".
            if (this.trGroup.Visible == true)
            {
                this.txtMenuKey.Text = (ddlModuleName.ARxValue == null ? "" : ddlModuleName.ARxValue.ToString()) + "_";
            }
            else
            {
                this.txtMenuKey.Text = (ddlGroupKey.ARxValue == null ? "" : ddlGroupKey.ARxValue.ToString()) + "_";
            }
        }

        /// <summary>
        /// Saves the group or element shown in the panel. trGroup.Visible chooses the mode. A group
        /// is saved with IsGroup = true and with an empty URL and empty parent key, while an
        /// element sends its URL text and its chosen parent. The key is upper-cased and trimmed
        /// before it is written.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            
            try
            {
                // The arguments are positional. The empty strings and false values fill parameters
                // this form does not edit.
                Bramero.Base.Data.dtSYMenus.DB_Update(
                (ddlModuleName.ARxValue == null ? "" : ddlModuleName.ARxValue.ToString()),
                this.txtMenuKey.Text.ToUpper().Trim(),
                (this.trGroup.Visible == true ? this.txtGroup.Text : this.txtElement.Text),
                (this.trGroup.Visible == true ? "" : this.txtMenuToolTip.Text),
                (this.trGroup.Visible == true ? true : false),
                this.chbVisible.Checked,
                (this.trGroup.Visible == true ? "" : (ddlGroupKey.ARxValue == null ? "" : ddlGroupKey.ARxValue.ToString())),
                "",
                false,
                false,
                false,
                "",
                "",
                int.Parse(this.txtOrders.Text),
                this.txtToolTip.Text);
                
                this.lblSaveElement.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                this.lblSaveElement.Text = (this.trGroup.Visible == true ? mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Zapisano_grupe, "Zapisano grupę.") : mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Zapisano_element, "Zapisano element."));

                // Uses the same normalized key as the save, joined to the module code, so a key
                // typed as " fin_x " reselects the stored node "FIN_X|FIN" after the rebuild.
                this.CurrentMenu = this.txtMenuKey.Text.ToUpper().Trim() + "|" + (ddlModuleName.ARxValue == null ? "" : ddlModuleName.ARxValue.ToString());
            }
            catch (Exception ex)
            {
                this.lblSaveElement.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                this.lblSaveElement.Text = ex.Message;
            }
            // Only elements have a target address, so the link-creator URL is refreshed only in
            // element mode, using the key and address just entered.
            if (this.trGroup.Visible == false)
            {
                this.btnMenuLinkCreator.ARxModalFormLink =
                    "MenuLinkCreator.aspx?MID=" + this.txtMenuKey.Text +
                    "&DATA=" + HttpUtility.UrlEncode(this.txtMenuToolTip.Text);
            }
            // The tree is rebuilt whether or not the save succeeded.
            this.treeVievLoad();
        }

        /// <summary>
        /// Removes the menu row identified by the key text and the selected module. The tree, the
        /// panel and the parent list are then refreshed so that the removed key no longer appears
        /// in them.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            this.lblSaveElement.Text = "";
            this.lblSaveModule.Text = "";
            Bramero.Base.Data.dtSYMenus.DB_Remove(this.txtMenuKey.Text, (ddlModuleName.ARxValue == null ? "" : ddlModuleName.ARxValue.ToString()));
            this.treeVievLoad();
            this.pnlElement.Visible = false;
            this.groupKeysGet();
        }

        /// <summary>
        /// Writes the module code and description. The remaining arguments are passed as empty
        /// strings and 0. CurrentMenu is set to the code so the rebuilt tree selects that module
        /// node.
        /// </summary>
        protected void btnModuleSave_Click(object sender, EventArgs e)
        {
            try
            {
                Bramero.Base.Data.dtSYModules.DB_Update(
                    this.txtModuleCode.Text,
                    this.txtModuleDesc.Text,
                    "", "", 0);
                this.lblSaveModule.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                this.lblSaveModule.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Zapisano_modul, "Zapisano moduł.");
                this.CurrentMenu = this.txtModuleCode.Text;
            }
            catch (Exception ex)
            {
                this.lblSaveModule.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                this.lblSaveModule.Text = ex.Message;
            }
            this.treeVievLoad();
        }

        /// <summary>
        /// Deletes a module together with all of its menu rows. The menus are removed before the
        /// module itself. modulesGet then drops the module from the three dropdowns, and
        /// groupKeysGet clears the parent choices that belonged to it.
        /// </summary>
        protected void btnModuleDelete_Click(object sender, EventArgs e)
        {
            this.lblSaveElement.Text = "";
            this.lblSaveModule.Text = "";
            Bramero.Base.Data.dtSYMenus.DB_RemoveByModuleName(this.txtModuleCode.Text);
            Bramero.Base.Data.dtSYModules.DB_Remove(this.txtModuleCode.Text);
            this.treeVievLoad();
            this.pnlModule.Visible = false;
            this.modulesGet();
            this.groupKeysGet();
        }

        /// <summary>
        /// Reloads the module lists and the tree from the database and expands every node.
        /// </summary>
        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            this.lblSaveElement.Text = "";
            this.lblSaveModule.Text = "";
            this.modulesGet();
            this.treeVievLoad();
            tvPreview.ExpandAll();
        }

        /// <summary>
        /// Copies the element described by the CE fields to a new key and caption. If the new key
        /// is empty or only whitespace, a message is shown and nothing is copied.
        /// </summary>
        protected void btnCopyE_Click(object sender, EventArgs e)
        {
            this.lblSaveElement.Text = "";
            this.lblSaveModule.Text = "";

            if (this.txtCEMenuKeyNew.Text.Trim() == "")
            {
                this.lblSaveElement.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                this.lblSaveElement.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Nowy_klucz_nie_moze_byc_pusty, "Nowy klucz nie może być pusty.");
                return;
            }
            copyMenu(
                this.txtCEMenuKey.Text,
                (this.ddlCEModuleName.ARxValue != null ? this.ddlCEModuleName.ARxValue.ToString() : ""),
                this.txtCEMenuKeyNew.Text,
                this.txtCEElementNew.Text);
        }
          
        /// <summary>
        /// Group counterpart of btnCopyE_Click, reading the CG fields.
        /// </summary>
        protected void btnCopyG_Click(object sender, EventArgs e)
        {
            this.lblSaveElement.Text = "";
            this.lblSaveModule.Text = "";

            if (this.txtCGMenuKeyNew.Text.Trim() == "")
            {
                this.lblSaveElement.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                this.lblSaveElement.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Nowy_klucz_nie_moze_byc_pusty, "Nowy klucz nie może być pusty.");
                return;
            }
            copyMenu(
                this.txtCGMenuKey.Text,
                (this.ddlCGModuleName.ARxValue != null ? this.ddlCGModuleName.ARxValue.ToString() : ""),
                this.txtCGMenuKeyNew.Text,
                this.txtCGGroupNew.Text);
        }

        /// <summary>
        /// Exports the selected node as a menu object. parts[0] is the module code for a module
        /// node and the menu key for a group or element node. The export object is built, sent to
        /// the browser through the page, and then closed, in that order.
        /// </summary>
        protected void btnExportNode_Click(object sender, EventArgs e)
        {
            if (this.tvPreview.SelectedNode == null) return;

            string cValue = tvPreview.SelectedNode.Value;            
            string[] parts = cValue.Split(new char[] { '|' });

            Lib.ObjectExport oExport =
                new Lib.ObjectExport(
                    Lib.ObjectExport.eObjectKind.Menus,
                    parts[0],
                    mySettings.APPCODE,
                    base.LoginUser.UserID);
            oExport.doExport();
            oExport.getFileForWeb(Page);
            oExport.Close();

        }
          
        #endregion

        #region Common Propc

        /// <summary>
        /// Queues client script that opens a centered, scrollable, resizable popup. width and
        /// height are pasted into the script unquoted, so they must be numeric text. For width
        /// "800" on a 1920-pixel screen, left = (1920-800)/2 = 560. RegisterStartupScript with the
        /// key "newWindow" runs the script after the page, or an update panel, renders. The 1 ms
        /// timeout defers the window.open call until the script block has finished.
        /// </summary>
        private void openNewWindow(string url, string width, string height)
        {
            System.Text.StringBuilder cStr = new System.Text.StringBuilder();
            cStr.AppendLine("window.setTimeout('NewWindow()', 1);");
            cStr.AppendLine("function NewWindow(){ ");
            cStr.AppendLine("var win= null; ");
            cStr.AppendLine("var winl = (screen.width-" + width + ")/2; ");
            cStr.AppendLine("var wint = (screen.height-" + height + ")/2; ");
            cStr.AppendLine("var settings ='height='+" + height + "+','; ");
            cStr.AppendLine("settings +='width='+" + width + "+','; ");
            cStr.AppendLine("settings +='top='+wint+','; ");
            cStr.AppendLine("settings +='left='+winl+','; ");
            cStr.AppendLine("settings +='scrollbars=yes,'; ");
            cStr.AppendLine("settings +='resizable=yes'; ");
            cStr.AppendLine("win=window.open('" + url + "','',settings); }");
            ScriptManager.RegisterStartupScript(this, GetType(), "newWindow", cStr.ToString(), true);
        }

        /// <summary>
        /// Probuje zkopiować menu o wskazanym kluczu z wskazanego modułu pod nowy klucz
        /// </summary>
        /// <param name="vMenuKey">klucz menu źródłowy</param>
        /// <param name="vModuleName">kluk modułu w którym znajduje się menu źródłowe</param>
        /// <param name="vMenuKeyNew">nowy klucz menu</param>
        /// <param name="vMenuCaptionNew">nowy nazwa menu</param>
        private void copyMenu(string vMenuKey, string vModuleName, string vMenuKeyNew, string vMenuCaptionNew)
        {
            // The success text depends on trGroup.Visible, so it names a group or an element
            // according to the editor mode shown at the time of the copy. CurrentMenu is not
            // changed, so the rebuilt tree keeps the previous selection rather than the copy.
            try
            {
                Bramero.Base.Data.dtSYMenus.DB_CopyElement(vMenuKey, vModuleName, vMenuKeyNew, vMenuCaptionNew);
                this.lblSaveElement.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                this.lblSaveElement.Text = (this.trGroup.Visible == true ? mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Skopiowano_grupe, "Skopiowano grupę.") : mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Skopiowano_element, "Skopiowano element."));
            }
            catch (Exception ex)
            {
                this.lblSaveElement.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                
                // An exception message whose first line is "1" (Mono's SqlException repeats the
                // server's text on later lines) is turned into the duplicate-key text. Any other
                // message is shown unchanged.
                switch (ex.Message.Split('\n')[0])
                {
                    case "1": this.lblSaveElement.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Istnieje_juz_taki_klucz_menu_w_bazie, "Istnieje już taki klucz menu w bazie."); ; break;
                    default: this.lblSaveElement.Text = ex.Message; break;
                }     
            }
            // Rebuilt after both success and failure, so any copy that was written shows up.
            this.treeVievLoad();
        }
          
        /// <summary>
        /// Sets every label and button caption through GetAdminMsg. Labels fall back to a literal
        /// Polish text, while buttons fall back to the caption already set in the markup. It runs
        /// only on the first request, and the translated texts persist across postbacks through
        /// ViewState.
        /// </summary>
        private void doTranslate()
        {
            this.lblCGModuleName.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Modul, "Moduł:");
            this.lblCGMenuKey.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Klucz, "Klucz:");
            this.lblCGMenuKeyNew.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Nowy_klucz, "Nowy klucz:");
            this.lblCGGroupNew.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Grupa_nazwa, "Grupa (nazwa):");

            this.lblCEModuleName.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Modul, "Moduł:");
            this.lblCEMenuKey.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Klucz, "Klucz:");
            this.lblCEMenuKeyNew.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Nowy_klucz, "Nowy klucz:");
            this.lblCEElementNew.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Element_nazwa, "Element (nazwa):");

            this.lblModuleName.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Modul, "Moduł:");
            this.lblGroupKey.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Element_nadrzedny, "Element nadrzędny:");
            this.lblMenuKey.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Klucz, "Klucz:");
            this.lblGroup.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Grupa_nazwa, "Grupa (nazwa):");
            this.lblElement.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Element_nazwa, "Element (nazwa):");
            this.lblMenuToolTip.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Adres_docelowy_url, "Adres docelowy (url):");
            this.lblToolTip.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.ToolTip, "ToolTip:");
            this.lblOrders.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Kolejnosc, "Kolejność:");

            this.lblModuleDesc.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Nowy_modul_nazwa, "Nowy moduł (nazwa):");
            this.lblModuleCode.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Nowy_modul_kod, "Nowy moduł (kod):");

            this.btnRefresh.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Odswiez_drzewo_menu, this.btnRefresh.Text);
            this.btnModuleAdd.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Dodaj_nowy_modul, this.btnModuleAdd.Text);
            this.btnElementAdd.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Dodaj_nowy_element, this.btnElementAdd.Text);
            this.btnGroupAdd.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Dodaj_nowa_grupe, this.btnGroupAdd.Text);
            this.btnMenuRights.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Zarzadzaj_prawami_grupy, this.btnMenuRights.Text);
            this.lblVisible.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Widoczny, this.lblVisible.Text);
            this.btnSave.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Zapisz, this.btnSave.Text);
            this.btnDelete.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Usun, this.btnDelete.Text);
            // The client click returns the result of confirm, so pressing Cancel stops the
            // postback and nothing is deleted.
            this.btnDelete.OnClientClick = "return confirm('" + mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Czy_napewno_chcesz_usunac, "Czy napewno chcesz usunąć?") + "');";
            this.btnCopy.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Kopiuj, this.btnCopy.Text);
            // These two buttons fall back to btnCopy's caption, which has just been translated on
            // the line above.
            this.btnCopyGroup.ARxText = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Kopiuj, this.btnCopy.Text);
            this.btnCopyElement.ARxText = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Kopiuj, this.btnCopy.Text);
            this.btnModuleSave.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Utworz_modul, this.btnModuleSave.Text);
            this.btnModuleDelete.Text = mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Usun_modul, this.btnModuleDelete.Text);
            this.btnModuleDelete.OnClientClick = "return confirm('" + mySettings.GetAdminMsg(base.LoginUser, Lib.Data.dtVS_LangMsgsAdmin.eMsg.Czy_napewno_chcesz_usunac_modul_ze_wszystkimi_grupami_i_elementami, "Czy napewno chcesz usunąć moduł ze wszystkimi grupami i elementami?") + "');";
        }
        
        /// <summary>
        /// Rebuilds the whole tree: the module nodes at the root, each with its groups and their
        /// nested elements beneath. A node whose value equals CurrentMenu is selected. A module
        /// node is only selected, while group and element matches also expand their ancestors so
        /// the selection is visible.
        /// </summary>
        private void treeVievLoad()
        {
            this.tvPreview.Nodes.Clear();
            Bramero.Base.Data.dtSYModules[] dList = Bramero.Base.Data.dtSYModules.DB_Get();
            
            foreach (Bramero.Base.Data.dtSYModules m in dList)
            {
                // The node text is HTML: the description is underlined and italic, followed by the
                // code in brackets. The value is the bare module code, which
                // tvPreview_SelectedNodeChanged recognizes by the absence of '|'.
                Bramero.Base.Controls.ARxTreeNode tn =
                    new Bramero.Base.Controls.ARxTreeNode("<span style=\"text-decoration:underline; font-style:italic;\">" + m.F_ModuleDesc + "</span> [" + m.F_ModuleCode + "]", m.F_ModuleCode);
                tn.ToolTip = "Moduł: " + m.F_ModuleCode;
                tn.ToolTip += "\r\nNazwa modułu: " + m.F_ModuleDesc;
                this.tvPreview.Nodes.Add(tn);

                if (tn.Value == this.CurrentMenu)
                {
                    tn.Select();
                }

                this.treeViewGroupsGet(m.F_ModuleCode, tn);
            }
        }

        /// <summary>
        /// Adds the groups of one module under its node. Group values are "MENUKEY|MODULECODE" so
        /// that a selection carries both parts of the record's key.
        /// </summary>
        private void treeViewGroupsGet(string _moduleName, Bramero.Base.Controls.ARxTreeNode _tn)
        {
            Bramero.Base.Data.dtSYMenus[] dList = Bramero.Base.Data.dtSYMenus.DB_GetGroupsByModule(_moduleName);
            
            foreach (Bramero.Base.Data.dtSYMenus m in dList)
            {
                string cMenuKey = m.F_MenuKey;
                
                // The caption shows the order value after "O=" in red, so the sort order can be
                // seen in the tree.
                Bramero.Base.Controls.ARxTreeNode tn =
                    new Bramero.Base.Controls.ARxTreeNode("<span style=\"text-decoration:underline; font-style:italic;\">" + m.F_MenuCaption + "</span> [" + cMenuKey + "], <span style=\"color:red;\">O=" + m.F_Orders + "</span>]", cMenuKey + "|" + _moduleName);
                tn.ToolTip = "Grupa: " + cMenuKey;
                tn.ToolTip += "\r\nNazwa grupy: " + m.F_MenuCaption;
                tn.ToolTip += "\r\nKolejność: " + m.F_Orders;
                _tn.ChildNodes.Add(tn);

                if (tn.Value == this.CurrentMenu)
                {
                    tn.Select();
                    // Expanding the module node makes the selected group visible after a collapsed
                    // rebuild.
                    _tn.Expand();
                }
                this.treeViewItemsGet(cMenuKey, _moduleName, tn);
            }
        }

        /// <summary>
        /// Adds the elements whose parent is _menuKey, then recurses with each element's own key.
        /// This lets elements nest at any depth, and the recursion ends where a key has no
        /// children.
        /// </summary>
        private void treeViewItemsGet(string _menuKey, string _moduleName, Bramero.Base.Controls.ARxTreeNode _tn)
        {
            Bramero.Base.Data.dtSYMenus[] dList = Bramero.Base.Data.dtSYMenus.DB_GetItemsByGroup(_moduleName, _menuKey);
            
            foreach (Bramero.Base.Data.dtSYMenus m in dList)
            {
                string cMenuKey = m.F_MenuKey;
                
                Bramero.Base.Controls.ARxTreeNode tn =
                    new Bramero.Base.Controls.ARxTreeNode("<span style=\"text-decoration:underline; font-style:italic;\">" + m.F_MenuCaption + "</span> [" + cMenuKey + "], <span style=\"color:red;\">O=" + m.F_Orders + "</span>]", cMenuKey + "|" + _moduleName);
                tn.ToolTip = "Element: " + cMenuKey;
                tn.ToolTip += "\r\nNazwa elementu: " + m.F_MenuCaption;
                tn.ToolTip += "\r\nKolejność: " + m.F_Orders;
                _tn.ChildNodes.Add(tn);
                
                if (tn.Value == this.CurrentMenu)
                {
                    tn.Select();
                    _tn.Expand();
                    // Only the parent and the grandparent are expanded. For an element directly
                    // under a group, that is the group and its module.
                    _tn.Parent.Expand();
                }
                this.treeViewItemsGet(cMenuKey, _moduleName, tn);
            }
        }

        /// <summary>
        /// Shows exactly one of the two editor panels by hiding both and then revealing p.
        /// </summary>
        private void panelShow(Panel p)
        {
            this.pnlElement.Visible = false;
            this.pnlModule.Visible = false;
            p.Visible = true;
        }

        /// <summary>
        /// Fills the three module dropdowns with identical lists. The first entry, "Wybierz moduł",
        /// has the value "", and the add handlers select it through SelectedIndex = 0 to mean that
        /// no module is chosen.
        /// </summary>
        private void modulesGet()
        {
            this.ddlModuleName.Items.Clear();
            this.ddlCEModuleName.Items.Clear();
            this.ddlCGModuleName.Items.Clear();
            
            this.ddlModuleName.Items.Add(new ListItem("Wybierz moduł", ""));
            this.ddlCEModuleName.Items.Add(new ListItem("Wybierz moduł", ""));
            this.ddlCGModuleName.Items.Add(new ListItem("Wybierz moduł", ""));
            Bramero.Base.Data.dtSYModules[] dList = Bramero.Base.Data.dtSYModules.DB_Get();
            
            foreach (Bramero.Base.Data.dtSYModules m in dList)
            {
                this.ddlModuleName.Items.Add(new ListItem(m.F_ModuleDesc + " [" + m.F_ModuleCode + "]", m.F_ModuleCode));
                this.ddlCEModuleName.Items.Add(new ListItem(m.F_ModuleDesc + " [" + m.F_ModuleCode + "]", m.F_ModuleCode));
                this.ddlCGModuleName.Items.Add(new ListItem(m.F_ModuleDesc + " [" + m.F_ModuleCode + "]", m.F_ModuleCode));
            }
        }

        /// <summary>
        /// Lists every group of the selected module followed by its nested elements, so any group
        /// or element can be chosen as the parent of an element. Groups appear unindented, and
        /// their descendants are added depth-first by groupKeysGetByMenuKey.
        /// </summary>
        private void groupKeysGet()
        {
            this.ddlGroupKey.Items.Clear();
            Bramero.Base.Data.dtSYMenus[] dList = Bramero.Base.Data.dtSYMenus.DB_GetGroupsByModule((ddlModuleName.ARxValue == null ? "" : ddlModuleName.ARxValue.ToString()));
            foreach (Bramero.Base.Data.dtSYMenus m in dList)
            {
                string cMenuKey = m.F_MenuKey;
                
                this.ddlGroupKey.Items.Add(new ListItem(m.F_MenuCaption + " [" + cMenuKey + "]", cMenuKey));

                // Floor 1 indents the group's direct children by one marker.
                this.groupKeysGetByMenuKey(cMenuKey, 1);
            }
        }

        /// <summary>
        /// Adds the children of _menuKey prefixed with one " - - - " marker per level, so an item
        /// at floor 2 reads " - - -  - - - Caption [KEY]". It then recurses at the next floor.
        /// </summary>
        private void groupKeysGetByMenuKey(string _menuKey, int _floor)
        {
            Bramero.Base.Data.dtSYMenus[] dList = Bramero.Base.Data.dtSYMenus.DB_GetItemsByGroup(
                (ddlModuleName.ARxValue == null ? "" : ddlModuleName.ARxValue.ToString()),
                _menuKey);
            foreach (Bramero.Base.Data.dtSYMenus m in dList)
            {
                string cFloorText = "";
                for (int n = 0; n < _floor; n++)
                {
                    cFloorText += " - - - ";
                }
                cFloorText += m.F_MenuCaption + " [" + m.F_MenuKey + "]";
                string cMenuKey = m.F_MenuKey;
                
                this.ddlGroupKey.Items.Add(new ListItem(cFloorText, cMenuKey));
                this.groupKeysGetByMenuKey(cMenuKey, _floor + 1);
            }
        }

        #endregion
        
    }
}
