/*
 * Fills the form-designer admin page's drop-down lists and builds its object tree, with one root
 * node for the chosen form and one child node per field of that form. doLoadDDLForms and
 * doLoadFDdlGroupID fill the selection lists from the form and form-group tables. doLoadTreeForm
 * must run before doLoadTreeControl, because the second only adds children to the first root node
 * the first one created. Selecting a node in the tree switches the page between the form view and
 * the control view, and SetCurrentTabForm restores the active form tab from CurrentTabForm.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using Bramero.Base.Controls.Support;
using Bramero.Base;
using Bramero.Base.Controls;
using Bramero.Base.BaseClass;
using Bramero.Vision.Lib.Data;
using Bramero.Base.Configuration;
using Bramero.Tools.DataAccess;

namespace Bramero.Vision
{
    public partial class Admin : VisionAdminBasePage
    {
        #region Loading lists & objects
        
        private void doLoadDDLForms()
        {
            ddlTLType.Items.Clear();
            // Each line-field type becomes one item whose value is the enum's hash code, which
            // equals its numeric value for an int-based enum.
            foreach (ARxTLColumn.eTLineFieldType a in Enum.GetValues(typeof(ARxTLColumn.eTLineFieldType)))
                ddlTLType.Items.Add(new ListItem(a.ToString(), a.GetHashCode().ToString()));

                // One query feeds all five form lists below, so they always list the same forms in
                // the same order.
                dtVS_Forms[] forms = dtVS_Forms.DB_Get();

            ddlForms.Items.Clear();
            // Placeholder items have an empty value, which other code treats as nothing chosen
            // (see doLoadTreeForm).
            ddlForms.Items.Add(new ListItem("-- Wybierz --", ""));

            ddlFEditObj.Items.Clear();
            ddlFEditObj.Items.Add(new ListItem("-- Wybierz --", ""));

            ddlFEditResoureObj.Items.Clear();
            ddlFEditResoureObj.Items.Add(new ListItem("-- Wybierz --", ""));

            ddlChild.Items.Clear();
            ddlChild.Items.Add(new ListItem("<...>", ""));

            // Unlike the other lists, this one gets no placeholder, so its first form is selected
            // by default.
            ddlCCForms.Items.Clear();
            
            foreach (dtVS_Forms a in forms)
            {
                ddlForms.Items.Add(new ListItem(a.F_FormID + " - " + a.F_Title.RemoveHtmlTags(),
                                                a.F_FormID));
                ddlChild.Items.Add(new ListItem("[" + a.F_FormID + "] - " + a.F_Title.RemoveHtmlTags(),
                                                a.F_FormID));
                ddlCCForms.Items.Add(new ListItem("[" + a.F_FormID + "] - " + a.F_Title.RemoveHtmlTags(),
                                                a.F_FormID));
                ddlFEditObj.Items.Add(new ListItem(a.F_FormID + " - " + a.F_Title.RemoveHtmlTags(),
                                                a.F_FormID));
                ddlFEditResoureObj.Items.Add(new ListItem(a.F_FormID + " - " + a.F_Title.RemoveHtmlTags(),
                                                a.F_FormID));
            }
      
            
            // If FormID is not among the loaded forms, setting SelectedValue throws and the catch
            // leaves the placeholder selected.
            if (FormID != "")
            {
               
                    try
                    {
                        ddlForms.SelectedValue = FormID;

                       
                    }
                    catch (Exception) { }
              
               
            }
            
        }

        /// <summary>
        /// Do load(build) FormGroups
        /// </summary>
        private void doLoadFDdlGroupID()
        {
            ddlFGroupID.Items.Clear();
            ddlFGroupID.Items.Add(new ListItem("<...>", ""));

            // Groups without a description are listed by their ID, so every group gets a readable
            // entry.
            dtVS_FormGroups[] groups = dtVS_FormGroups.DB_GetSorted();

            foreach (dtVS_FormGroups a in groups)
            {
                ddlFGroupID.Items.Add(new ListItem((a.F_GroupDesc == null ? a.F_GroupID : a.F_GroupDesc),
                                                a.F_GroupID));
            }
        }


        #endregion

        #region Trees event & methods

        #region Controls
        
        protected void tvObjects_SelectedNodeChanged(object sender, EventArgs e)
        {
            // A node with no parent is the form root; every other node is a field, and its Value
            // is the field ID.
            if (tvObjects.SelectedNode.Parent == null)//form
            {
                mvMain.SetActiveView(mvForm);
                CurrentControl = "";
                doLoadForm();
            }
            else//field
            {
                mvMain.SetActiveView(mvControl);
                CurrentControl = tvObjects.SelectedNode.Value.ToString();
                doLoadControl();
            }

            IsBtnCtrSourceEnabled();

            // Both info labels are cleared on every selection so an old message does not stay next
            // to the newly loaded object.
            lblControlInfo.Text = ""; lblFormInfo.Text = "";
        }

        private void doLoadTreeForm()
        {
            tvObjects.Nodes.Clear();

            // With the placeholder selected, the tree stays empty, and doLoadTreeControl then
            // finds no root and does nothing.
            if (ddlForms.SelectedValue.ToString() == "")
            {
                return;
            }

            tvObjects.SelectedNodeStyle.ForeColor = Color.Red;
            tvObjects.SelectedNodeStyle.Font.Bold = true;
            /* FORM */
            dtVS_Forms form = dtVS_Forms.DB_GetByID(ddlForms.SelectedValue.ToString());
            if (form != null)
            {
                bool PKErr = false;

                // The query returns 1 when the form has no field marked as primary key and 0
                // otherwise, and that result sets PKErr.
                string checkpk = "IF NOT EXISTS (SELECT F_FieldID FROM VS_FormFields WHERE F_FormID = @FormID AND F_IsPK = 1) SELECT 1 ELSE SELECT 0 ";
                DataSet a = new DataSet();
                SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, checkpk, a, new string[] { "t" }, new SqlParameter("@FormID", (object)CurrentForm ?? DBNull.Value));
                if (a.Tables[0].DefaultView[0][0].ToString() == "1") { PKErr = true; }
                ARxTreeNode nod = new ARxTreeNode();
                if (form.F_FormDescription == null) { form.F_FormDescription = ""; }
                // A description longer than 20 characters is cut to 18 plus "...". A 25-character
                // description shows its first 18 characters, while a 20-character one is shown
                // whole. When PKErr is set, the label is wrapped in red bold.
                nod.Text = (PKErr ? "<b style=\"color:red;\">" : "") + form.F_FormID + " [Tabela: " + form.F_TableName + "] - " + (form.F_FormDescription.Length > 20 ? form.F_FormDescription.Substring(0, 18) + "..." : form.F_FormDescription) + (PKErr ? "</b>" : "");
                nod.Value = form.F_FormID;
                nod.ImageUrl = (PKErr ? "/Images/sys/Warning.png" : "/Images/16x16/Window.png");
                nod.ToolTip = (PKErr ? "BRAK KONTROLKI PK !!\r\n" : "") + "Tytuł : " + Shareds.RemoveHtmlTags(form.F_Title);
                // The form node is selected only while no field is current, so a field selection
                // is not replaced by the form.
                if (CurrentControl == "" && CurrentForm == form.F_FormID) { nod.Selected = true; }

                tvObjects.Nodes.Add(nod);
            }
        }

        private void doLoadTreeControl()
        {
            // The root is taken from the first node that doLoadTreeForm built; if none exists, no
            // fields are loaded.
            ARxTreeNode nodFrom = null;
            if (tvObjects.Nodes.Count > 0)
                nodFrom = (ARxTreeNode)tvObjects.Nodes[0];

            if (nodFrom != null)
            {
                // Old children are cleared first so that reloading does not duplicate field nodes.
                nodFrom.ChildNodes.Clear();

                dtVS_FormFields[] form;
                // A non-empty Sorting uses the sorted query; both queries apply Filtering.
                if (Sorting != "")
                {
                    form = dtVS_FormFields.DB_GetByFormIDSort(CurrentForm, Sorting, Filtering);
                }
                else
                {
                    form = dtVS_FormFields.DB_GetByFormID(CurrentForm, Filtering);
                }


                ARxTreeNode nod;
                foreach (dtVS_FormFields row in form)
                {
                    nod = new ARxTreeNode();
                    nod.Text = "<img style=\"border:none;\" src=\"Images/ctrl/" + row.F_ControlType + ".png\" /><tt style=\"font-size:13px;\">";
                    nod.Text += (row.F_IsPK ? "<img style=\"border:none;\" src=\"Images/ctrl/pk.png\" />" : "") +
                                (row.F_IsFilter ? "<img style=\"border:none;\" src=\"Images/ctrl/filter.png\" />" : "") +
                                (row.F_Is2Dir ? "<img style=\"border:none;\" src=\"Images/sys/is2dir.png\" />" : "") + "&nbsp;";

                    nod.Text += row.F_FieldID + " ";

                    if (row.F_NotUse) { nod.Text += "<span style=\"text-decoration: line-through;\">"; }
                    // A field that is hidden, has no grid column (index 0) and has no TLine type
                    // is struck through, and any other field is bolded. Either way a span is
                    // opened here and closed after the field name.
                    if (!row.F_Visible && row.F_GridColIndex == 0 && row.F_TLType == 0) { nod.Text += "<span style=\"text-decoration: line-through;\">"; } else { nod.Text += "<span style=\"font-style: bold ;\">"; }
                    if (row.F_Require) { nod.Text += "<span style=\"text-decoration: underline;font-style: bold ;\">"; }
                    if (row.F_ReadOnly) { nod.Text += "<span style=\"font-style: italic;\">"; }

                    nod.Text += "{";

                    // "@" marks a database field and "@NF_" marks an unbound field, placed before
                    // the trimmed field name inside braces.
                    if (row.IsDBField) { nod.Text += "@"; }
                    if (row.IsUnboundField) { nod.Text += "@NF_"; }

                    nod.Text += row.F_FieldName.Trim() + "}";

                    if (row.F_ReadOnly) { nod.Text += "</span>"; }
                    if (row.F_Require) { nod.Text += "</span>"; }

                    nod.Text += "</span>";
                    // A hidden field that still has a grid column gets only its layout bracket
                    // struck through; this span is closed once the bracket text is written.
                    if (!row.F_Visible && row.F_GridColIndex != 0) { nod.Text += "<span style=\"text-decoration: line-through;\">"; }

                    // An empty panel group is shown as "~C", and the span only when it is over 1.
                    // Panel "", row 2, column 3, colspan 1 gives " [~C(R2,C3) ", and colspan 2
                    // adds ",S2".
                    nod.Text += " [" + (row.F_PanelGroup == "" ? "~C" : row.F_PanelGroup) + "(R" + row.F_NoRow + ",C" + row.F_NoColumn + (row.F_NoColspan > 1 ? ",S" + row.F_NoColspan : "") + ") ";
                    if (!row.F_Visible && row.F_GridColIndex != 0) { nod.Text += "</span>"; }
                    // A grid index above 0 is shown in red, and a bold red "T" marks a field that
                    // has a TLine type.
                    nod.Text += (row.F_GridColIndex > 0 ? " <span style=\"color: red;\">" : "") + "G=" + row.F_GridColIndex + (row.F_GridColIndex > 0 ? " </span>" : "") + (row.F_TLType > 0 ? " <span style=\"color: red;\"><b>T</b></span>" : "") + "]";
                    if (row.F_NotUse) { nod.Text += "</span>"; }
                    nod.Text += "</tt>";

                    nod.Value = row.F_FieldID;
                    nod.ToolTip = "Label: " + row.F_Caption + "\r\nTyp pola: " + row.F_ControlType + "\r\nNazwa pola: " + row.F_FieldName + "\n\rWiersz: " + row.F_NoRow + ", Kolumna: " + row.F_NoColumn + "\r\nSekcja: " + (row.F_PanelGroup == "" ? "Domyślna C" : row.F_PanelGroup) + "\r\nNr kolumny: " + row.F_GridColIndex.ToString() + "\r\nTLine: " + row.F_TLType_.ToString();

                    // Reselects the node for the current field after a rebuild, and only if it
                    // belongs to the current form.
                    if (CurrentControl == nod.Value && CurrentForm == row.F_FormID) { nod.Selected = true; }
                    nodFrom.ChildNodes.Add(nod);
                }
                // The root is expanded so its field list is visible right after loading.
                nodFrom.Expand();
            }

        }

        private void SetCurrentTabForm()
        {  
            // Each known tab name activates the view of the same name; an empty or unknown value
            // falls back to vFTabForm.
            switch (CurrentTabForm)
            {
                case "vFTabForm":

                    mvFTab.SetActiveView(vFTabForm);

                    break;
                case "vFTabGetData":

                    mvFTab.SetActiveView(vFTabGetData);

                    break;
                case "vFTabGridTree":

                    mvFTab.SetActiveView(vFTabGridTree);

                    break;
                case "vFTabOthers":

                    mvFTab.SetActiveView(vFTabOthers);

                    break;
                case "vFTabSaveAndDelete":

                    mvFTab.SetActiveView(vFTabSaveAndDelete);

                    break;
                case "vFTabButtons":

                    mvFTab.SetActiveView(vFTabButtons);

                    break;

                case "vFTabTree":

                    mvFTab.SetActiveView(vFTabTree);

                    break;
                case "vFTabDayPilot":

                    mvFTab.SetActiveView(vFTabDayPilot);

                    break;

                default: mvFTab.SetActiveView(vFTabForm); break;
            }

          // The main view is switched to the form view as well, so the restored tab is visible
          // even if a field's control view was open.
          mvMain.SetActiveView(mvForm);
          
        }

      
        #endregion

        #endregion

  
    }
}
