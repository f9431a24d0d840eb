/*
 * Admin page that edits which user groups get tab groups and forms. A tree lists every group, with
 * child branches for its tab-group and form rights, and three drop-downs edit one right at a time.
 * Selecting a right leaf fills the drop-downs, and the add-tab and add-form buttons prepare an
 * entry for the selected node's group. The visibility of the trTabGroups row decides whether Add
 * and Delete act on tab rights or form rights. Both buttons rebuild the tree afterwards.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using Bramero.Base.Configuration;
using Bramero.Base.Controls;
using Bramero.Tools.DataAccess;

using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
	public partial class TabRightsConfig : VisionAdminBasePage
	{
		#region Page & controls

		protected void Page_Load(object sender, EventArgs e)
		{
			if (IsPostBack == false)
			{
				doLoadTree();
				doLoadUserGroups();
				doLoadDdlTabGroups();
				doLoadDdlForms();
			}
		}

		/// <summary>
		/// Rebuilds the whole tree with one root per group, valued by group ID, so any descendant
		/// can reach its group by walking up its parents.
		/// </summary>
		private void doLoadTree()
		{
			trvUserRights.Nodes.Clear();
			dtVS_Groups[] userGroups = dtVS_Groups.DB_GetSorted();
			if (userGroups.Length > 0)
			{
				ARxTreeNode tn;
				foreach (dtVS_Groups ug in userGroups)
				{
					tn = new ARxTreeNode();
					tn.Text = "[" + ug.F_GroupID + "] - " + ug.F_GroupName;
					tn.Value = ug.F_GroupID;

					trvUserRights.Nodes.Add(tn);

					doLoadTabGroups(tn);
					doLoadForms(tn);
				}
			}
		}

		/// <summary>
		/// Adds a TAB_GROUPS branch only when the group has tab rights. The branch Value marks its
		/// type, which the selection handler checks.
		/// </summary>
		private void doLoadTabGroups(ARxTreeNode tnParent)
		{
			dtVS_TabRights[] tabRights = dtVS_TabRights.DB_GetByUserID(tnParent.Value);
			if (tabRights != null && tabRights.Length > 0)
			{
				ARxTreeNode tnRights = new ARxTreeNode("Grupy zakładek", "TAB_GROUPS");
				tnParent.ChildNodes.Add(tnRights);

				ARxTreeNode tn;
				foreach (dtVS_TabRights tr in tabRights)
				{
					tn = new ARxTreeNode();
					tn.Text = tr.F_TabGroup;
					tn.Value = tr.F_TabGroup;

					tnRights.ChildNodes.Add(tn);
				}
			}
		}

		/// <summary>
		/// Same shape as doLoadTabGroups, but with a FORMS branch, and each leaf's text and value
		/// are the form ID.
		/// </summary>
		private void doLoadForms(ARxTreeNode tnParent)
		{
			dtVS_FormRights[] formRights = dtVS_FormRights.DB_GetByUserID(tnParent.Value);
			if (formRights != null && formRights.Length > 0)
			{
				ARxTreeNode tnRights = new ARxTreeNode("Formatki", "FORMS");
				tnParent.ChildNodes.Add(tnRights);

				ARxTreeNode tn;
				foreach (dtVS_FormRights fr in formRights)
				{
					tn = new ARxTreeNode(fr.F_FormID, fr.F_FormID);

					tnRights.ChildNodes.Add(tn);
				}
			}
		}

		private void doLoadUserGroups()
		{
			ddlUserGroups.Items.Clear();
			// The empty-valued <...> item sits at index 0, which the add buttons select to reset
			// the choice.
			ddlUserGroups.Items.Add(new ListItem("<...>", ""));
			dtVS_Groups[] userGroups = dtVS_Groups.DB_GetSorted();
			if (userGroups.Length > 0)
			{
				foreach (dtVS_Groups ug in userGroups)
				{
					ddlUserGroups.Items.Add(new ListItem("[" + ug.F_GroupID + "] - " + ug.F_GroupName, ug.F_GroupID));
				}
			}
		}

		private void doLoadDdlTabGroups()
		{
			ddlTabGroups.Items.Clear();
			ddlTabGroups.Items.Add(new ListItem("<...>", ""));
			dtVS_Tabs[] tabs = dtVS_Tabs.DB_GetGroup("");

			foreach (dtVS_Tabs tab in tabs)
			{
				ddlTabGroups.Items.Add(new ListItem("[" + tab.F_MenuID + "] - " + tab.F_TabCaption, tab.F_MenuID));
			}
		}

		private void doLoadDdlForms()
		{
			ddlForms.Items.Clear();
			ddlForms.Items.Add(new ListItem("<...>", ""));
			dtVS_Forms[] forms = dtVS_Forms.DB_Get();

			foreach (dtVS_Forms form in forms)
			{
				ddlForms.Items.Add(new ListItem("[" + form.F_FormID + "] - " + form.F_Title, form.F_FormID));
			}
		}

		protected void trvUserRights_SelectedNodeChanged(object sender, EventArgs e)
		{
			lblInfo.Text = "";

			// Root group nodes and branch headers carry no editable right. Only leaves under a
			// FORMS or TAB_GROUPS branch fill the editor, and their grandparent's value is the
			// group ID.
			if (trvUserRights.SelectedNode.Parent != null)
			{
				if (trvUserRights.SelectedNode.Parent.Value == "FORMS")
				{
					dtVS_FormRights fr = dtVS_FormRights.DB_GetByID(trvUserRights.SelectedNode.Value, trvUserRights.SelectedNode.Parent.Parent.Value);
					if (fr != null)
					{
						// The editor row shown here decides which table Add and Delete will
						// change.
						trTabGroups.Visible = false;
						trForms.Visible = true;

						ddlUserGroups.ARxValue = fr.F_UserID;
						ddlForms.ARxValue = fr.F_FormID;
					}
				}
				else
					if (trvUserRights.SelectedNode.Parent.Value == "TAB_GROUPS")
					{
						dtVS_TabRights tr = dtVS_TabRights.DB_GetByID(trvUserRights.SelectedNode.Value, trvUserRights.SelectedNode.Parent.Parent.Value);
						if (tr != null)
						{
							trTabGroups.Visible = true;
							trForms.Visible = false;

							ddlUserGroups.ARxValue = tr.F_UserID;
							ddlTabGroups.ARxValue = tr.F_TabGroup;
						}
					}
			}
		}

		protected void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				// The visible row picks the target table. If either selected value is null,
				// nothing is written, yet the success message is still set.
				if (trTabGroups.Visible)
				{
					if (ddlUserGroups.ARxValue != null && ddlTabGroups.ARxValue != null)
					{
						dtVS_TabRights.DB_Update(ddlUserGroups.ARxValue.ToString(), ddlTabGroups.ARxValue.ToString());
					}
				}
				else
				{
					if (ddlUserGroups.ARxValue != null && ddlForms.ARxValue != null)
					{
						dtVS_FormRights.DB_Update(ddlUserGroups.ARxValue.ToString(), ddlForms.ARxValue.ToString());
					}
				}
				lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
				lblInfo.Text = "Dane zapisano.";
			}
			catch (Exception ex)
			{
				lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
				lblInfo.Text = ex.Message;
			}
			finally
			{
				// This runs in finally so the tree matches the database after both success and
				// failure.
				doLoadTree();
			}
		}

		protected void btnDelete_Click(object sender, EventArgs e)
		{
			try
			{
				if (trTabGroups.Visible)
				{
					if (ddlUserGroups.ARxValue != null && ddlTabGroups.ARxValue != null)
					{
						// DB_Remove takes the right's ID first and the group second, the reverse
						// of DB_Update's argument order.
						dtVS_TabRights.DB_Remove(ddlTabGroups.ARxValue.ToString(), ddlUserGroups.ARxValue.ToString());
					}
				}
				else
				{
					if (ddlUserGroups.ARxValue != null && ddlForms.ARxValue != null)
					{
						dtVS_FormRights.DB_Remove(ddlForms.ARxValue.ToString(), ddlUserGroups.ARxValue.ToString());
					}
				}
				lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
				lblInfo.Text = "Dane usunięto.";
			}
			catch (Exception ex)
			{
				lblInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
				lblInfo.Text = ex.Message;
			}
			finally
			{
				doLoadTree();
			}
		}

		protected void btnAddTab_Click(object sender, EventArgs e)
		{
			trForms.Visible = false;
			trTabGroups.Visible = true;

			if (trvUserRights.SelectedNode != null)
			{
				TreeNode tn = trvUserRights.SelectedNode;
				// Climbing to the root gives the group ID whichever node is selected: a group, a
				// branch or a leaf.
				while (tn.Parent != null)
				{
					tn = tn.Parent;
				}
				ddlUserGroups.ARxValue = tn.Value;
			}
			else
			{
				ddlUserGroups.SelectedIndex = 0;
			}
			ddlTabGroups.SelectedIndex = 0;
		}

		/// <summary>
		/// Mirror of btnAddTab_Click that switches the editor to forms instead.
		/// </summary>
		protected void btnAddForm_Click(object sender, EventArgs e)
		{
			trForms.Visible = true;
			trTabGroups.Visible = false;

			if (trvUserRights.SelectedNode != null)
			{
				TreeNode tn = trvUserRights.SelectedNode;
				while (tn.Parent != null)
				{
					tn = tn.Parent;
				}
				ddlUserGroups.ARxValue = tn.Value;
			}
			else
			{
				ddlUserGroups.SelectedIndex = 0;
			}
			ddlForms.SelectedIndex = 0;
		}

		#endregion Page & controls
	}
}
