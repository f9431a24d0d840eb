/*
 * Edits a personal sort order in a popup window. On first load it takes the current order string
 * from Session["tmpCustOrder"] and removes that entry. It sets the ASC/DESC radio from the last
 * word of the string, splits the string on commas into rows of a one-column DataTable kept in view
 * state, and binds the rows to a repeater. The field dropdown is filled from
 * dtVS_FormFields.DB_GetFieldNameToCustOrder for the FID request value. Users add "[Field] ASC" or
 * "[Field] DESC" entries (exact duplicates are rejected) or remove rows by index. Return joins the
 * rows with ", " and emits a script that writes the result into the opener's txtCustOrder box and
 * closes the window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bramero.Vision;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using System.Text;

namespace Bramero.Vision
{
    /// <summary>
    /// Sortowanie osobiste dla list panelowych adminkowej lisy
    /// </summary>
    public partial class CustOrder : VisionAdminBasePage
    {
        /// <summary>
        /// The table lives in ViewState["T"] so that added and removed rows survive postbacks. On
        /// the first read it is created with a single string column, Field, and stored. Callers
        /// change its rows in place rather than assigning a new table.
        /// </summary>
        public DataTable DT
        {
            get
            {
                if (ViewState["T"] == null)
                {
                    DT = CreateDatatable();
                    ViewState["T"] = DT;
                    return DT;
                }
                else
                    return (DataTable)ViewState["T"];

            }
            set { ViewState["T"] = value; }

        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                doTranslate();

                // The opener must put the order string in the session before this popup loads,
                // because ToString on a missing entry throws. The entry is removed right after it
                // is read, so a later first load does not reuse it.
                string S = Session["tmpCustOrder"].ToString();
                Session.Remove("tmpCustOrder");
                string mything;

                // The direction is taken only from the text after the last space of the whole
                // string. Example: "[Name] ASC, [Date] DESC" yields "DESC", so rbtnDesc is
                // checked. If the last word is neither ASC nor DESC, neither radio button is
                // changed here.
                if (S.LastIndexOf(" ") != -1)
                {
                    mything = S.Substring(S.LastIndexOf(" ") + 1);
                    if (mything == "ASC")
                    {
                        rbtnAsc.Checked = true;
                    }
                    else if (mything == "DESC")
                    {
                        rbtnDesc.Checked = true;
                    }


                }

                // Empty pieces are dropped and each piece is trimmed. The example above becomes
                // two rows: "[Name] ASC" and "[Date] DESC".
                string[] FF = S.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < FF.Length; i++)
                {
                    var row = DT.NewRow();

                    row["Field"] = FF[i].Trim();
                    DT.Rows.Add(row);
                }


                doLoad();
                doLoadDdl();
            }
        }

        /// <summary>
        /// Tłumaczenia
        /// </summary>
        private void doTranslate()
        {
            lblFields.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg83, "Pola");
            btnAddField.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg84, btnAddField.Text);
            btnAddField.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg85, btnAddField.ToolTip);
            rbtnAsc.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg90, rbtnAsc.Text);
            rbtnDesc.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg91, rbtnDesc.Text);
            btnReturn.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg92, btnReturn.Text);
        }

        protected void rpTable_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Only data rows carry a Remove button, so header and footer items are skipped before
            // FindControl is called.
            if ((e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem))
            {
                Bramero.Base.Controls.ARxButton btnGTemplate_Remove = (Bramero.Base.Controls.ARxButton)e.Item.FindControl("btnRemove");

                btnGTemplate_Remove.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg89, btnGTemplate_Remove.Text);
            }

        }

        private void doLoadDdl()
        {
            ddlFields.Items.Clear();

            // Request["FID"] searches the query string, form, cookies and server variables in
            // turn. Each item is shown as "name [id]" and uses the field name as its value, which
            // is what gets bracketed into a sort entry.
            dtVS_FormFields[] l = dtVS_FormFields.DB_GetFieldNameToCustOrder(Request["FID"].ToString());

            if (l.Length > 0)
            {
                foreach (dtVS_FormFields item in l)
                {
                    ddlFields.Items.Add(new ListItem(item.F_FieldName + " [" + item.F_FieldID + "]", item.F_FieldName));
                }
            }
        }

        private DataTable CreateDatatable()
        {
            DataTable dt = new DataTable();
            DataColumn clmStringData = new DataColumn("Field", System.Type.GetType("System.String"));
            dt.Columns.Add(clmStringData);
            return dt;
        }

        protected void on_Command(object sender, CommandEventArgs e)
        {
            lblError.Text = "";
            // The command argument is the row's index as text. It must match the row's position in
            // DT as last bound by doLoad.
            DataRow row = DT.Rows[int.Parse(e.CommandArgument.ToString())];
            row.Delete();
            doLoad();
        }

        protected void btnAdd_OnClick(object sender, EventArgs e)
        {
            lblError.Text = "";
            doAdd();

        }

        private void doAdd()
        {
            // The duplicate check compares the exact entry text including direction. So "[Name]
            // ASC" and "[Name] DESC" may both be added, but the same pair twice may not.
            if (checkRows())
            {
                var row = DT.NewRow();
                // Example: field Price with Descending selected produces "[Price] DESC".
                row["Field"] = "[" + ddlFields.SelectedValue + "] " + ((rbtnAsc.Checked) ? "ASC" : "DESC");
                DT.Rows.Add(row);

            }
            else
            {
                lblError.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblError.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg86, "Nie można dodać dwa razy tego samego pola.");

            }

            // The repeater is rebound on both paths, so it always reflects DT.
            doLoad();
        }

        private bool checkRows()
        {
            bool Bo = true;
            foreach (DataRow item in DT.Rows)
            {
                // Builds the same text as doAdd and stops at the first match.
                if (item["Field"].ToString() == "[" + ddlFields.SelectedValue + "] " + ((rbtnAsc.Checked) ? "ASC" : "DESC"))
                {
                    Bo = false;
                    break;
                }
            }
            return Bo;
        }

        private void doLoad()
        {
            rpTable.DataSource = DT;
            rpTable.DataBind();

        }

        /// <summary>
        /// Joins rows in table order, with ", " before every row except the first. Two rows give
        /// "[Name] ASC, [Date] DESC", and an empty table gives an empty string.
        /// </summary>
        protected void btnReturn_Click(object sender, EventArgs e)
        {
            litJS.Text = "";
            StringBuilder st = new StringBuilder();
            if (DT.Rows.Count > 0)
            {
                int a = 0;

                foreach (DataRow item in DT.Rows)
                {
                    st.Append(((a!=0)?", ":"") + item["Field"].ToString());
                    a++;
                }
            }


            // The literal is replaced on each click. The emitted script sets the first form's
            // txtCustOrder field in the opener window and then closes this window.
            litJS.Text = "<script language=\"javascript\" type=\"text/javascript\">";
            litJS.Text += "opener.document.forms[0].txtCustOrder.value = '" + st.ToString() + "';";
            litJS.Text += "window.close();";
            litJS.Text += "</script>";
        }


        


    }
}
