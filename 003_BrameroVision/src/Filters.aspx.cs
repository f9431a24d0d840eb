/*
 * Lists forms as tree roots with their stored filters as children, and edits one filter at a time
 * through form, group and user dropdowns, a private flag and a WHERE text. A filter is keyed by
 * form, group and user. That key travels as a semicolon-joined tree node value, is split back when
 * a child node is picked, and is read from the dropdowns on save or delete. After each save or
 * delete the tree is rebuilt, and the key last saved, kept in view state, is reselected and its
 * form expanded. On the first request the dropdowns are filled before the tree, because building
 * the tree may select a form in the form dropdown.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;

using Bramero.Base.Controls;
using Bramero.Base.BaseClass;

using Bramero.Base.Data;

using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class Filters : VisionAdminBasePage
    {
        
        /// <summary>
        /// Obsługa przechowania obecnego filtra  
        /// </summary>
        private string CurrentFilter
        {
            // Returns an empty string until a save has succeeded, so before then doLoadChild has
            // no stored key to reselect.
            get
            {
                if (ViewState["CurrentFilter"] != null)
                {
                    return ViewState["CurrentFilter"].ToString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Kept in view state so it survives postbacks, which lets the tree rebuilt after a
                // save select that filter again.
                ViewState["CurrentFilter"] = value;
            }
        }

        /// <summary>
        /// Odczyt
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //Admin only
            if (mySettings.APP_TYPE == mySettings.eAppType.VISION && LoginUser.GroupID != mySettings.AdminGroupID)
                Response.Redirect("AccessDenied.aspx");

            // Dropdowns and tree are built only on the first request; on postbacks the controls
            // keep their state and each handler rebuilds only what it changes.
            if (! IsPostBack)
            {
                doTranslate();

                // Forms must be listed before the tree is built, because doLoadTreeView may set
                // ddlForms.SelectedValue from the FID query-string value.
                doLoadForms();

                doLoadUserGroups();

                // Runs after the groups are loaded, so it reads the group placeholder's value, an
                // empty string.
                doLoadUsers();

                doLoadTreeView();

                lblInfo.Text = "";
            }
        }

        /// <summary>
        /// Tłumaczenia
        /// </summary>
        private void doTranslate()
        {
            // The third argument is the control's current text for the three buttons and a fixed
            // Polish string for the four labels below.
            btnAddNewFilter.Text    = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.LMA_ADMIN_FILT_Dodaj_filtr,             btnAddNewFilter.Text);


            lblIsPrivate.Text       = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.LMA_ADMIN_FILT_Filtr_prywatny,          lblIsPrivate.Text);
            btnSaveFilter.Text      = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.LMA_ADMIN_FILT_Zapisz_dane,             btnSaveFilter.Text);
            btnDeleteFilter.Text    = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.LMA_ADMIN_FILT_Usuń_dane,                btnDeleteFilter.Text);
           

            lblForms.Text           = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.LMA_ADMIN_FILT_Formatki,                "Formatki:");
            lblUserGroups.Text      = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.LMA_ADMIN_FILT_Grupy_użytkownników,    "Grupy użytkowników:");
            lblUsers.Text           = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.LMA_ADMIN_FILT_Użytkownicy,             "Użytkownicy:");
            lblSqlWhere.Text        = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.LMA_ADMIN_FILT_Klauzula_WHERE,          "Klauzula WHERE:");
        }

        /// <summary>
        /// Wczytaj listę formatek
        /// </summary>
        private void doLoadForms()
        {
            ddlForms.Items.Clear();
            // Index 0 is this placeholder with an empty value; doClearFilter and the error path in
            // doLoadFilter reset to it by index.
            ddlForms.Items.Add(new ListItem("<...>", ""));

            dtVS_Forms[] aVS_Forms = dtVS_Forms.DB_Get();
            if (aVS_Forms.Length > 0)
            {
                foreach (dtVS_Forms dr in aVS_Forms)
                {
                    // Text follows "[id] - title (name)"; btnSaveFilter takes the part inside the
                    // first parentheses back out, e.g. "[F1] - Orders (TB_ORD)" gives "TB_ORD".
                    ddlForms.Items.Add(new ListItem("[" + dr.F_FormID + "] - " + Shareds.RemoveHtmlTags(dr.F_Title) + " (" + dr.F_TableName + ")", dr.F_FormID));
                }
            }
        }

        /// <summary>
        /// Wczytaj listę grup
        /// </summary>
        private void doLoadUserGroups()
        {
            ddlUserGroups.Items.Clear();
            ddlUserGroups.Items.Add(new ListItem("<...>", ""));

            dtVS_Groups[] aSYGroups = dtVS_Groups.DB_GetSorted();
            if (aSYGroups.Length > 0)
            {
                foreach (dtVS_Groups dr in aSYGroups)
                {
                    // The item value is the group ID alone, which is what ends up in a filter key.
                    ddlUserGroups.Items.Add(new ListItem("[" + dr.F_GroupID + "] - " + dr.F_GroupName, dr.F_GroupID));
                }
            }
        }

        /// <summary>
        /// Wczytaj listę użytkowników
        /// </summary>
        private void doLoadUsers()
        {
            ddlUsers.Items.Clear();
            ddlUsers.Items.Add(new ListItem("<...>", ""));

            // Users are listed only for the group selected at this moment, so this must run again
            // whenever that selection changes.
            dtSYUsers[] aSYUsers = dtSYUsers.DB_GetByUserGroupID(ddlUserGroups.SelectedValue);
            if (aSYUsers.Length > 0)
            {
                foreach (dtSYUsers dr in aSYUsers)
                {
                    ddlUsers.Items.Add(new ListItem(dr.F_UserID, dr.F_UserID));
                }
            }
        }

        /// <summary>
        /// Załaduj drzewo Filtrów
        /// </summary>
        private void doLoadTreeView()
        {
            // The whole tree is rebuilt each time, which drops the previous selection; the FID
            // form and the CurrentFilter child are selected again below.
            trvFilters.Nodes.Clear();

            dtVS_Forms[] aVS_Forms = dtVS_Forms.DB_Get();
            if (aVS_Forms.Length > 0)
            {
                ARxTreeNode tnFormRoot;
                foreach (dtVS_Forms dr in aVS_Forms)
                {
                    tnFormRoot      = new ARxTreeNode();
                    tnFormRoot.Text = dr.F_FormID + " - " + Shareds.RemoveHtmlTags(dr.F_Title);
                    tnFormRoot.Value = dr.F_FormID;

                    trvFilters.Nodes.Add(tnFormRoot);

                    //Default
                    if (tnFormRoot.Value == Request.QueryString["FID"])
                    {
                        // A root whose form ID equals the FID query-string value is selected,
                        // chosen in ddlForms, and the WHERE popup is linked to that form.
                        tnFormRoot.Select();
                        ddlForms.SelectedValue = tnFormRoot.Value;

                        btnSqlWhere.ARxModalFormLink = "SourceConfig.aspx?FID=" + Request.QueryString["FID"].ToString();
                    }

                    // Filters are queried per form, one DB_GetByFormID call for each root.
                    doLoadChild(tnFormRoot, dr.F_FormID);
                }
            }
        }

        /// <summary>
        /// Załaduj pochodne
        /// </summary>
        private void doLoadChild(ARxTreeNode tnParent, string FormID)
        {
            dtVS_Filters[] aVS_Filters = dtVS_Filters.DB_GetByFormID(FormID);
            if (aVS_Filters.Length > 0)
            {
                ARxTreeNode tnChild;
                foreach (dtVS_Filters dr in aVS_Filters)
                {
                    tnChild         = new ARxTreeNode();
                    tnChild.Text    = dr.F_FormID + " - [" + dr.F_GroupID + "] [" + dr.F_UserID + "]";
                    // The value is the filter key "form;group;user"; an empty group and user give
                    // e.g. "F1;;", which doLoadFilter splits back into "F1", "" and "".
                    tnChild.Value   = dr.F_FormID + ";" + dr.F_GroupID + ";" + dr.F_UserID;

                    tnParent.ChildNodes.Add(tnChild);
                    
                    //Zaznacz ostatnio zaznaczony
                    if (CurrentFilter == tnChild.Value)
                    {
                        // Matching CurrentFilter reselects the filter just saved and expands its
                        // form so the node is visible.
                        tnChild.Select();
                        tnChild.Parent.Expand();
                    }
                }
            }
        }

        /// <summary>
        /// Wczytać wartości pól
        /// </summary>
        private void doLoadFilter()
        {
            // The key is split at the first and last semicolon: for "F1;G2;U3" they sit at 2 and
            // 5, so Substring(0,2) is "F1", Substring(3, 5-2-1) is "G2" and Substring(6) is "U3".
            dtVS_Filters dr = dtVS_Filters.DB_GetByID(trvFilters.SelectedNode.Value.Substring(0, trvFilters.SelectedNode.Value.IndexOf(";")),
                                                      trvFilters.SelectedNode.Value.Substring(trvFilters.SelectedNode.Value.IndexOf(";") + 1, trvFilters.SelectedNode.Value.LastIndexOf(";") - trvFilters.SelectedNode.Value.IndexOf(";") - 1),
                                                      trvFilters.SelectedNode.Value.Substring(trvFilters.SelectedNode.Value.LastIndexOf(";") + 1));

            // When no record matches the key, every field keeps its current value.
            if (dr != null)
            {
                try
                {
                    ddlForms.SelectedValue = dr.F_FormID;
                    ddlUserGroups.SelectedValue = dr.F_GroupID;
                    // Users must be reloaded for the stored group before the stored user can be
                    // selected. A stored group or user missing from its list (the setter throws or,
                    // where it does not, the selection differs) sends group and user back to the
                    // empty placeholder, so a save or delete does not take another filter's key,
                    // and the error is shown. The private flag and WHERE text are still loaded.
                    doLoadUsers();
                    ddlUsers.SelectedValue = dr.F_UserID; 
                    if (ddlUserGroups.SelectedValue != dr.F_GroupID || ddlUsers.SelectedValue != dr.F_UserID)
                        throw new ArgumentOutOfRangeException("value", "[" + dr.F_GroupID + "] [" + dr.F_UserID + "]");
                }
                catch (Exception ex)
                {
                    ddlUserGroups.SelectedIndex = 0;
                    doLoadUsers();
                    lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                    lblInfo.Text = ex.Message;
                }

                chkIsPrivate.Checked = dr.F_IsPrivate;
                txtSqlWhere.Text = dr.F_SqlWhere;
            }
        }

        #region Events

        /// <summary>
        /// Add new filter
        /// </summary>
        protected void btnAddNewFilter_Click(object sender, EventArgs e)
        {
            doClearFilter();
            lblInfo.Text = "";

            // A root node's value is the form ID and a child's parent holds it, so the new filter
            // starts on the selected form; with no node selected the exception is swallowed and
            // the form stays on the placeholder.
            try
            {
                if (trvFilters.SelectedNode.Parent == null)
                      ddlForms.SelectedValue = trvFilters.SelectedValue;
                else  ddlForms.SelectedValue = trvFilters.SelectedNode.Parent.Value;
            }
            catch (Exception) {}

        }       

        /// <summary>
        /// Save filter
        /// </summary>
        protected void btnSaveFilter_Click(object sender, EventArgs e)
        {
            lblInfo.Text = "";

            //Do DB
            try
            {
                // The second argument is the text inside the first parentheses of the selected
                // form's item; with the placeholder "<...>" selected, both IndexOf calls return
                // -1, Substring gets length -1 and throws, so nothing is written and the message
                // is shown.
                dtVS_Filters.DB_Update(ddlForms.SelectedValue,
                                       ddlForms.SelectedItem.Text.Substring(ddlForms.SelectedItem.Text.IndexOf("(")+1, ddlForms.SelectedItem.Text.IndexOf(")") - ddlForms.SelectedItem.Text.IndexOf("(")-1),
                                       ddlUserGroups.SelectedValue,
                                       ddlUsers.SelectedValue,
                                       chkIsPrivate.Checked,
                                       txtSqlWhere.Text);                

                //OK
                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                // After this message the saved key goes into CurrentFilter, only on success, so
                // the rebuild below reselects the filter just written.
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.LMA_ADMIN_FILT_Zapisano_dane, "Zapisano dane.");
                 

                //Zapamietaj ostatnio wybrany
                CurrentFilter = ddlForms.SelectedValue + ";" + ddlUserGroups.SelectedValue + ";" + ddlUsers.SelectedValue;
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }

            // Runs after success or failure alike, so the tree reflects the database either way.
            doLoadTreeView();
        }

        /// <summary>
        /// Delete filter
        /// </summary>
        protected void btnDeleteFilter_Click(object sender, EventArgs e)
        {
            lblInfo.Text = "";
            
            //Do DB
            try
            {
                // The key comes from the dropdowns, not from the tree selection, so the form,
                // group and user currently shown are what gets removed.
                dtVS_Filters.DB_Remove(ddlForms.SelectedValue,
                                       ddlUserGroups.SelectedValue,
                                       ddlUsers.SelectedValue);

                //OK
                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.LMA_ADMIN_FILT_Dane_usunięto, "Dane usunięto.");
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }

            // The tree is rebuilt before the fields are cleared; CurrentFilter is left as it was,
            // so a deleted key just finds no node to reselect.
            doLoadTreeView();
            doClearFilter();
        }

        /// <summary>
        /// Clear filter fields
        /// </summary>
        private void doClearFilter()
        {
            // Relies on each dropdown having its placeholder at index 0.
            ddlForms.SelectedIndex = 0;
            ddlUserGroups.SelectedIndex = 0;
            ddlUsers.SelectedIndex = 0;
            chkIsPrivate.Checked = false;
            txtSqlWhere.Text = "";
        }

        protected void ddlUserGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilding the list drops the previous user and leaves the placeholder selected.
            doLoadUsers();
            lblInfo.Text = "";
        }

        protected void trvFilters_SelectedNodeChanged(object sender, EventArgs e)
        {
            lblInfo.Text = "";

            // Child nodes are filters and load their stored values; roots are forms, which clear
            // the fields and preselect that form for a new filter.
            if (trvFilters.SelectedNode.Parent != null)
            {
                doLoadFilter();
            }
            else
            {   
                doClearFilter();
                ddlForms.ARxValue = trvFilters.SelectedValue;
            }
        }

        /// <summary>
        /// Wyczyść informację po zmianie wyboru
        /// </summary>
        protected void ddl_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblInfo.Text = "";
        }

        /// <summary>
        /// Focus na wybranej kontrolce
        /// </summary>
        private void FocusCtr(string vCtrlClientID)
        {
            String csname = "DoFocus";

            String cstext = "window.setTimeout('DoFocus()', 1);";
            cstext += "function DoFocus()  { ";
            cstext += "try { ";
            cstext += "var textInput = $get('" + vCtrlClientID + "'); ";
            cstext += "if (textInput.createTextRange) { ";
            cstext += "var range = textInput.createTextRange(); ";
            cstext += "range.moveStart('character', (textInput.value.length)); ";
            cstext += "range.collapse(); ";
            cstext += "range.select(); ";
            cstext += " } ";
            cstext += "} catch (ex) {}";
            cstext += " } ";

            ScriptManager.RegisterStartupScript(this, GetType(), csname, cstext, true);
        }

        #endregion Events

    }
}
