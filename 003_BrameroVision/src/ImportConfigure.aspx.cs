/*
 * Administers import definitions and their items through one ASP.NET Web Forms page. A tree lists
 * each import as a top-level node, with that import's items as child nodes. Selecting a node
 * switches the MultiView between the import form and the item form and fills that form from the
 * database. The save, delete and copy handlers call the dtVS_Imports and dtVS_ImportItems data
 * methods, record the affected node in the ViewState key CurrentNode, and rebuild the tree so that
 * node is selected again. On the first request the page translates its labels, fills the tree and
 * lists, selects the first import and then applies the optional IMP query-string value.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

using Bramero.Base;
using Bramero.Base.Controls;
using Bramero.Vision;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using Bramero.Tools;

namespace Bramero.Vision
{
    /// <summary>
    /// Import (konfiguracja)
    /// </summary>
    public partial class ImportConfigure : VisionAdminBasePage
    {
        /// <summary>
        /// ViewState: Bieżący node
        /// </summary>
        private string CurrentNode
        {
            // Returns the stored key, or an empty string when none has been saved yet in this
            // page's ViewState.
            get
            {
                if (ViewState["CurrentNode"] != null)
                    return ViewState["CurrentNode"].ToString();
                else
                    return "";
            }
            // The value is either an import ID (for an import node) or "ImportID;ItemID" (for an
            // item node), for example "IMP1;P2"; doLoadTree and doLoadChilds compare node values
            // against this format.
            set { ViewState["CurrentNode"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request; postbacks keep their control state through
            // ViewState and are handled by the event methods below.
            if (!IsPostBack)
            {
                doTranslate();

                // The three query boxes get the same tooltip listing the @_ placeholders that can
                // be used in their SQL text.
                txtPreQuery.ARxTooltip = "@_RowCount - ilość wierszy\r\n" +
                                         "@_Current - bieżący wiersz\r\n" +
                                         "@_FileName - nazwa pliku\r\n" +
                                         "@_Page - arkusz (nieobsługiwane)";

                txtCommitQuery.ARxTooltip = "@_RowCount - ilość wierszy\r\n" +
                                            "@_Current - bieżący wiersz\r\n" +
                                            "@_FileName - nazwa pliku\r\n" +
                                            "@_Page - arkusz (nieobsługiwane)";

                txtSQLQuery.ARxTooltip = "@_RowCount - ilość wierszy\r\n" +
                                         "@_Current - bieżący wiersz\r\n" +
                                         "@_FileName - nazwa pliku\r\n" +
                                         "@_Page - arkusz (nieobsługiwane)";

                // Załadowanie drzewa
                doLoadTree();
                // Załadowanie list
                doLoadDdlImports();
                doLoadDdlFileType();

                // The import form is shown first because the node selected below is a top-level
                // import.
                mvMain.SetActiveView(vImports);

                // The check keeps doLoadImport from running with no selected node, since it reads
                // trvImports.SelectedNode.Value.
                if (trvImports.Nodes.Count > 0)
                {
                    trvImports.Nodes[0].Select();
                    doLoadImport();
                }

                // Ewentualne wybranie na drzewie danego importu
                doSelectImport(Request.QueryString["IMP"]);
            }
        }


        /// <summary>
        /// Wstaw tłumaczenie
        /// </summary>
        private void doTranslate()
        {
            // Each label text comes from GetAdminMsg using the logged-in user, a message key and
            // the Polish text given as the default.
            lblCImportID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1394, "ID importu");
            lblCNewImportID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1395, "ID kopii");
            lblCNewImportName.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1396, "Nazwa importu");
            btnCopy.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1397, "Kopiuj");

            btnAddImport.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1398, "Dodaj import");
            btnAddImportItem.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1399, "Dodaj pozycję");

            lblIImportID.Text = mySettings.GetAdminMsg(LoginUser , dtVS_LangMsgsAdmin.eMsg.CFrmSys1400, "ID importu");
            lblIImportName.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1401, "Nazwa importu");
            lblIDescription.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1402, "Opis");
            lblIUserDescription.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1403, "Opis dla użytkownia");
            lblFileExample.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1404, "Przykładowy plik importu");

            lblImports.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1405, "Wybierz import");
            lblImportItemID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1406, "ID pozycji importu");
            lblImportItemName.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1407, "Nazwa pozycji importu");
            lblFileType.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1408, "Typ pliku");
            lblSheetName.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1409, "Nazwa arkusza (EXCEL)");
            lblSeparator.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1410, "Separator");
            lblDescription.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1411, "Opis");
            lblStartRow.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1412, "Wiersz startowy");
            lblOrder.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1413, "Kolejność");
            lblErrEvent.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1414, "W przypadku wystąpienia błędu");
            lblPreQuery.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1415, "Początkowe zapytanie SQL");
            lblSQLQuery.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1416, "Zapytanie SQL do importu");
            lblCommitQuery.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CFrmSys1417, "Końcowe zapytanie SQL");
        }


        /// <summary>
        /// Załadowanie drzewa importów
        /// </summary>
        private void doLoadTree()
        {
            // The tree is cleared first because this method also runs after every save, delete and
            // copy.
            trvImports.Nodes.Clear();

            // Only the imports returned for the current user and group appear in the tree;
            // doLoadDdlImports uses the same call, so both lists show the same imports.
            dtVS_Imports[] tabs = dtVS_Imports.DB_GetByUserID( LoginUser.UserID , LoginUser.GroupID);
            ARxTreeNode tnImport;

            foreach (dtVS_Imports ta in tabs)
            {
                tnImport = new ARxTreeNode();
                // Node text is HTML: ID and name are HTML-encoded, the name is italic, and an
                // import with F_NoUsed set is shown struck through.
                tnImport.Text = HttpUtility.HtmlEncode(ta.F_ImportID) + " - " +
                                "<span style=\"font-style:italic;" + (ta.F_NoUsed ? "text-decoration:line-through;" : "") + "\">" + HttpUtility.HtmlEncode(ta.F_Name) + "</span>";
                tnImport.Value = ta.F_ImportID;
                tnImport.ToolTip = "ID importu: " + ta.F_ImportID;
                tnImport.ToolTip += "\r\nNazwa importu: " + ta.F_Name;

                trvImports.Nodes.Add(tnImport);

                // Porównanie dotyczy importu
                if (tnImport.Value == CurrentNode)
                {
                    tnImport.Select();
                    tnImport.Expand();
                }

                // Items are loaded for every import, not only the selected one, so the whole tree
                // is built on each call.
                doLoadChilds(tnImport, ta.F_ImportID);
            }
        }

        /// <summary>
        /// Załadowanie pozycji importu do drzewa
        /// </summary>
        /// <param name="tnParent"></param>
        /// <param name="vImportID"></param>
        private void doLoadChilds(ARxTreeNode tnParent, string vImportID)
        {
            dtVS_ImportItems[] ta2s = dtVS_ImportItems.DB_GetByImportID(vImportID);
            ARxTreeNode tnTable;

            foreach (dtVS_ImportItems ta in ta2s)
            {
                tnTable = new ARxTreeNode();
                // Item text shows the encoded ID, the name (struck through when F_NoUsed is set)
                // and the order value in red, for example "P2 - Name [O=3]".
                tnTable.Text = HttpUtility.HtmlEncode(ta.F_ImportItemID) +
                               " - <span style=\"" + (ta.F_NoUsed ? "text-decoration:line-through;" : "") + "\">" +
                               HttpUtility.HtmlEncode(ta.F_Name) + "</span> " +
                               "<span style=\"color:red;\">" +
                               "[O=" + ta.F_Order + "]<" + "/span>";

                tnTable.Value = ta.F_ImportItemID;
                tnTable.ToolTip = "ID importu: " + ta.F_ImportID;
                tnTable.ToolTip += "\r\nID pozycji: " + ta.F_ImportItemID;
                tnTable.ToolTip += "\r\nKolejność: " + ta.F_Order.ToString();

                tnParent.ChildNodes.Add(tnTable);

                // Porównanie dotyczy pozycji
                if (ta.F_ImportID + ";" + tnTable.Value == CurrentNode)
                {
                    tnTable.Select();
                    // Expanding the parent makes the selected item visible in the reloaded tree.
                    tnTable.Parent.Expand();
                }
            }
        }


        /// <summary>
        /// Załadowanie listy
        /// </summary>
        private void doLoadDdlImports()
        {
            ddlImports.Items.Clear();

            dtVS_Imports[] tabs = dtVS_Imports.DB_GetByUserID(LoginUser.UserID, LoginUser.GroupID);
            foreach (dtVS_Imports ta in tabs)
            {
                // The item value is the import ID; the visible text is "[ID] - name".
                ddlImports.Items.Add(new ListItem("[" + ta.F_ImportID + "] - " + ta.F_Name, ta.F_ImportID));
            }
        }


        /// <summary>
        /// Załadowanie importu
        /// </summary>
        private void doLoadImport()
        {
            // Precondition: a top-level node is selected, because its value is used directly as
            // the import ID; if no record is found, the form keeps its current values.
            dtVS_Imports ta = dtVS_Imports.DB_GetByID(trvImports.SelectedNode.Value);

            if (ta != null)
            {
                txtIImportID.Text = ta.F_ImportID;
                txtIImportName.Text = ta.F_Name;
                txtIDescription.Text = ta.F_Description;
                txtIUserDescription.Text = ta.F_UserDescription;
                chkIsPublic.Checked = ta.F_IsPublic;
                fileExample.ARxValue = ta.F_FileID;
                chkINoUsed.Checked = ta.F_NoUsed;
            }
        }


        /// <summary>
        /// Załadowanie pozycji importu
        /// </summary>
        private void doLoadImportItem()
        {
            // Takes the import ID from the parent node and the item ID from the selected node, so
            // this is valid only for child nodes.
            dtVS_ImportItems ta = dtVS_ImportItems.DB_GetByID(trvImports.SelectedNode.Parent.Value, trvImports.SelectedNode.Value);

            if (ta != null)
            {
                // Setting ddlImports matters beyond display: save and delete of an item read the
                // import ID from this list, not from the tree.
                ddlImports.ARxValue = ta.F_ImportID;
                txtImportItemID.Text = ta.F_ImportItemID;

                txtDescription.Text = ta.F_Description;
                txtCommitQuery.Text = ta.F_CommitQuery;
                txtImportItemName.Text = ta.F_Name;
                // Order and start row are numbers shown as text; the save handler parses them back
                // with int.Parse.
                txtOrder.Text = ta.F_Order.ToString();
                txtSeparator.Text = ta.F_Separator;
                txtSQLQuery.Text = ta.F_Query;
                txtStartRow.Text = ta.F_StartRow.ToString();
                ddlFileType.ARxValue = ta.F_FileType;
                txtSheetName.Text = ta.F_SheetName;
                txtPreQuery.Text = ta.F_PreQuery;
                ddlErrEvent.ARxValue = ta.F_ErrEvent;
                chkNoUsed.Checked = ta.F_NoUsed;
            }
        }


        #region "Wypełniacze list"

        /// <summary>
        /// Załadowanie typu pliku importu
        /// </summary>
        private void doLoadDdlFileType()
        {
            ddlFileType.Items.Clear();
            // The first entry is a placeholder with no file type; the others map a description to
            // the code stored in F_FileType.
            ddlFileType.Items.Add(new ListItem("<...>", ""));
            ddlFileType.Items.Add(new ListItem("Plik tekstowy (.txt, .csv)", "TXT"));
            ddlFileType.Items.Add(new ListItem("Plik dokumentu XML (.xml)", "XML"));
            ddlFileType.Items.Add(new ListItem("Plik arkusza EXCEL (.xls, .xlsx)", "XLS"));
            ddlFileType.Items.Add(new ListItem("Wszystkie pliki (*.*)", "*"));
        }

        #endregion



        #region "Eventy: Modyfikacja node'a"

        /// <summary>
        /// Wybór node'a drzewa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void trvImports_SelectedNodeChanged(object sender, EventArgs e)
        {
            // Messages from a previous action are cleared so they don't appear next to a different
            // node.
            lblInfo.Text = "";
            lblImportInfo.Text = "";

            // A node with no parent is an import; any node with a parent is an item, since the
            // tree has only these two levels.
            if (trvImports.SelectedNode.Parent == null)
            {
                mvMain.SetActiveView(vImports);
                doLoadImport();
            }
            else
            {
                mvMain.SetActiveView(vImportItems);
                doLoadImportItem();
            }
        }

        #endregion


        #region  Eventy

        /// <summary>
        /// Dodanie importu
        /// </summary>
        protected void btnAddImport_Click(object sender, EventArgs e)
        {
            mvMain.SetActiveView(vImports);
            // The cleared form is then filled in and saved through btnSaveImport_Click.
            doClearImport();
        }


        /// <summary>
        /// Dodanie pozycji importu
        /// </summary>
        protected void btnAddImportItem_Click(object sender, EventArgs e)
        {
            mvMain.SetActiveView(vImportItems);

            // Załadowanie wyboru listy importów
            doLoadDdlImports();

            doClearImportItem();
        }


        /// <summary>
        /// Zapisanie data importu
        /// </summary>
        protected void btnSaveImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The same call serves a form cleared by Add and a form loaded from the tree; all
                // values are read straight from the controls, with the current user passed as the
                // third argument.
                dtVS_Imports.DB_Update(txtIImportID.Text,
                                       txtIImportName.Text,
                                       LoginUser.UserID,
                                       txtIDescription.Text,
                                       chkIsPublic.Checked,
                                       fileExample.ARxValue.ToString(),
                                       chkINoUsed.Checked,
                                       txtIUserDescription.Text);

                lblImportInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblImportInfo.Text = "Dane zapisano.";

                // CurrentNode is set before doLoadTree so the rebuilt tree selects the saved
                // import; the item form's list is refreshed so a new or renamed import shows there
                // too.
                CurrentNode = txtIImportID.Text;
                doLoadTree();
                doLoadDdlImports();
            }
            catch (Exception ex)
            {
                lblImportInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblImportInfo.Text = ex.Message;
            }
        }


        /// <summary>
        /// Usunięcie data importu
        /// </summary>
        protected void btnDeleteImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The import is identified only by the ID text box; after removal the form is
                // cleared and CurrentNode is reset so no node is reselected.
                dtVS_Imports.DB_Remove(txtIImportID.Text);
                doClearImport();
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = "Dane usunięto.";

                CurrentNode = "";
                doLoadTree();
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
        }



        /// <summary>
        /// Zapisanie pozycji importu
        /// </summary>
        protected void btnSaveImportItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The int.Parse calls run before DB_Update, so empty or non-numeric start row,
                // order or error-event values throw a FormatException, DB_Update is never called,
                // and the catch below shows the message.
                dtVS_ImportItems.DB_Update(txtImportItemID.Text,
                                           ddlImports.ARxValue.ToString(),
                                           txtImportItemName.Text,
                                           txtDescription.Text,
                                           txtSQLQuery.Text,
                                           ddlFileType.ARxValue.ToString(),
                                           txtCommitQuery.Text,
                                           txtSeparator.Text,
                                           int.Parse(txtStartRow.Text),       // Tylko liczba
                                           int.Parse(txtOrder.Text),          // Tylko liczba
                                           txtSheetName.Text,
                                           txtPreQuery.Text,
                                           int.Parse(ddlErrEvent.ARxValue.ToString()),
                                           chkNoUsed.Checked);

                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = "Dane zapisano.";

                // For example, import "IMP1" and item "P2" give "IMP1;P2", which doLoadChilds
                // matches to reselect the saved item.
                CurrentNode = ddlImports.ARxValue.ToString() + ";" + txtImportItemID.Text;
                doLoadTree();
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
        }


        /// <summary>
        /// Usunięcie pozycji importu
        /// </summary>
        protected void btnDeleteImportItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The item is addressed by the import chosen in ddlImports plus the item ID text,
                // the same pair used when saving.
                dtVS_ImportItems.DB_Remove(ddlImports.ARxValue.ToString(),
                                           txtImportItemID.Text);

                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = "Dane usunięto.";

                // The form is cleared and CurrentNode reset so the rebuilt tree selects nothing.
                doClearImportItem();
                CurrentNode = "";
                doLoadTree();
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
        }


        /// <summary>
        /// Kopiowanie importu
        /// </summary>
        protected void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the import named in txtCImportID under the new ID and name; CurrentNode
                // is not changed, so the tree keeps the previous selection key.
                dtVS_Imports.DB_CopyImport(txtCImportID.Text, txtCNewImportID.Text, txtCNewImportName.Text);

                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblInfo.Text = "Import skopiowano.";
                doLoadTree();
            }
            catch (Exception ex)
            {
                lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblInfo.Text = ex.Message;
            }
        }

        #endregion


        #region "Czyszczenie formularza"

        /// <summary>
        /// Czyszczenie formularza data importu
        /// </summary>
        private void doClearImport()
        {
            txtIImportID.Text = "";
            txtIImportName.Text = "";
            txtIDescription.Text = "";
            txtIUserDescription.Text = "";
            chkIsPublic.Checked = false;
            // The example-file control is reset to 0, not to an empty value.
            fileExample.ARxValue = 0;
            chkINoUsed.Checked = false;
        }

        /// <summary>
        /// Czyszczenie formularza pozycji importu
        /// </summary>
        private void doClearImportItem()
        {
            try
            {
                // Any exception from selecting the first import is ignored, so the remaining
                // fields are still reset.
                ddlImports.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }

            txtImportItemID.Text = "";
            txtImportItemName.Text = "";
            txtOrder.Text = "";
            // A new item defaults to separator ";" and start row "1"; order is left empty and must
            // be filled in before saving because it is parsed as an integer.
            txtSeparator.Text = ";";
            txtSQLQuery.Text = "";
            txtStartRow.Text = "1";
            txtCommitQuery.Text = "";
            txtDescription.Text = "";
            txtSheetName.Text = "";
            txtPreQuery.Text = "";
            // Both lists lose their selection instead of being refilled; the file-type list keeps
            // its entries from doLoadDdlFileType.
            ddlFileType.ClearSelection();
            ddlErrEvent.ClearSelection();
            chkNoUsed.Checked = false;
        }

        #endregion



        /// <summary>
        /// Ewentualne wybranie na drzewie danego importu
        /// </summary>
        /// <param name="vImportID"></param>
        private void doSelectImport(string vImportID)
        {
            // A null or empty ID leaves the current selection unchanged.
            if (vImportID != null && vImportID != "")
            {
                // Only top-level nodes are searched, so the value can select an import but never
                // an item.
                foreach (TreeNode tn in trvImports.Nodes)
                {
                    if (tn.Value == vImportID)
                    {
                        tn.Select();
                        // The selection handler is called directly with null arguments; it does
                        // not use them, so this switches the view and loads the form the same way
                        // a click would.
                        trvImports_SelectedNodeChanged(null, null);
                    }
                }
            }
        }

    }
}
