/*
 * Admin page that shows audit records for one key of one audited field of a database table.
 * Page_Load blocks non-admin users in Work mode. On the first load it fills the table list and
 * preselects the table named in the TAB query string. doLoadFields then builds a two-level tree:
 * each root is an enabled audited field, and its children are that field's stored keys.
 * btnLoadAudit_Click reads the selected key, its parent field, the table and the date range, and
 * binds the matching audits to the repeater, while lblInfo reports the outcome of each action.
 */
namespace Bramero.Vision
{
    using AjaxControlToolkit;
    using Bramero.Base.Configuration;
    using Bramero.Base.Controls;
    using Bramero.Tools.DataAccess;
    using Bramero.Vision.Lib.Data;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public partial class Audit : VisionAdminBasePage
    {
        protected HtmlForm form1;
        protected ToolkitScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected ARxDropDownList ddlTables;
        protected ARxButton btnLoadFields;
        protected ARxTree trvFields;
        protected ARxDateEdit txtDateFrom;
        protected ARxDateEdit txtDateTo;
        protected ARxButton btnLoadAudit;
        protected Panel plnInfo;
        protected Label lblInfo;
        protected Panel plnFields;
        protected Repeater repAudits;

        protected void btnLoadAudit_Click(object sender, EventArgs e)
        {
            if (this.trvFields.SelectedNode != null)
            {
                // A root node is a field name, not a key, so a key is accepted only when the
                // selected node has a parent.
                if (this.trvFields.SelectedNode.Parent != null)
                {
                    // The parent supplies the field name and the node's Value supplies the raw
                    // key, which still ends in ';'. The date filters are passed as the controls'
                    // text.
                    dtVS_Audit[] _aAudits = dtVS_Audit.DB_GetByRowID(this.ddlTables.SelectedValue, this.trvFields.SelectedNode.Parent.Value, this.trvFields.SelectedNode.Value, this.txtDateFrom.Text, this.txtDateTo.Text);
                    if (_aAudits != null)
                    {
                        this.repAudits.DataSource = _aAudits;
                        this.repAudits.DataBind();
                    }
                    this.lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                    this.lblInfo.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.Audit_2TreeNodes_Selected_Audit_Load, "Wczytano dane.");
                }
                else
                {
                    this.lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                    this.lblInfo.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.Audit_2TreeNodes_Key_Not_Selected_Error, "Proszę wybrać klucz na drzewie, a nie nazwę pola.");
                }
            }
            else
            {
                this.lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                this.lblInfo.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.Audit_2TreeNodes_Not_Selected_Key_Error, "Nie wybrano klucza na drzewie.");
            }
        }

        protected void btnLoadFields_Click(object sender, EventArgs e)
        {
            this.doLoadFields();
            // Clears audits bound for the previously selected table or key so they don't stay on
            // screen beside the new tree.
            this.repAudits.DataSource = null;
            this.repAudits.DataBind();
            this.lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
            this.lblInfo.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.Audit_2TreeNodes_Data_Load, "Wczytano dane do drzewa.");
        }

        private void doLoadChilds(ARxTreeNode tn)
        {
            DataTable _dt = dtVS_Audit.DB_GetRows(this.ddlTables.SelectedValue, tn.Value);
            if (_dt != null)
            {
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    ARxTreeNode _tn = new ARxTreeNode();
                    // Drops the trailing ';' of the stored key before display.
                    String _tipString = _dt.DefaultView[i][0].ToString().Remove(_dt.DefaultView[i][0].ToString().Length - 1);
                    _tipString = _tipString.Replace(";", ", ");
                    // Value keeps the untouched key string because btnLoadAudit_Click sends it
                    // back to the data layer as-is.
                    _tn.Value = _dt.DefaultView[i][0].ToString();
                    // Labels longer than 40 characters are cut to 37 characters plus "...", so a
                    // 50-character key shows as exactly 40 characters. The full text stays in the
                    // tooltip.
                    _tn.Text = (_tipString.Length > 40) ? (_tipString.Substring(0, 0x25) + "...") : _tipString;
                    _tn.ToolTip = "Klucz na wartościach: " + _tipString;
                    tn.ChildNodes.Add(_tn);
                }
            }
        }

        private void doLoadDdlTables()
        {
            this.ddlTables.Items.Clear();
            // Reads the user tables (xtype 'U') from sysobjects, sorted by name, and uses each
            // name as both the item text and its value.
            SqlDataReader _dr = SqlHelper.ExecuteReader(Configure.ConnectionStringMSSQL, CommandType.Text, "SELECT name FROM sysobjects WHERE xtype='U' ORDER BY name");
            if (_dr != null)
            {
                while (_dr.Read())
                {
                    this.ddlTables.Items.Add(new ListItem(_dr[0].ToString(), _dr[0].ToString()));
                }
                _dr.Close();
            }
        }

        private void doLoadFields()
        {
            // Clears the tree first so reloading doesn't append duplicate fields.
            this.trvFields.Nodes.Clear();
            dtVS_AuditConfig[] _aAuditConfig = dtVS_AuditConfig.DB_GetEnableByTableName(this.ddlTables.SelectedValue);
            if (_aAuditConfig.Length > 0)
            {
                foreach (dtVS_AuditConfig _auditConfig in _aAuditConfig)
                {
                    ARxTreeNode _tn = new ARxTreeNode();
                    _tn.Text = _auditConfig.F_FieldName;
                    _tn.Value = _auditConfig.F_FieldName;
                    this.trvFields.Nodes.Add(_tn);
                    // Children are loaded right after each root is added, so each field's keys sit
                    // under it.
                    this.doLoadChilds(_tn);
                }
            }
            this.trvFields.ExpandAll();
        }

        private void doTranslate()
        {
            // The current button text is passed as the fallback in case no translated message is
            // found.
            this.btnLoadFields.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.Audit_btn_btnLoadFields, this.btnLoadFields.Text); ;
            this.btnLoadAudit.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.Audit_btn_btnLoadAudit, this.btnLoadAudit.Text);
        }

        protected void ddlTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblInfo.Text = "";
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if ((mySettings.APP_TYPE == mySettings.eAppType.Work) && (base.LoginUser.GroupID != mySettings.AdminGroupID))
            {
                // Redirect ends the response here, so a denied user never reaches the loading code
                // below.
                base.Response.Redirect("AccessDenied.aspx");
            }
            if (!base.IsPostBack)
            {
                this.doTranslate();
                this.lblInfo.Text = "";
                this.doLoadDdlTables();
                try
                {
                    // If TAB isn't one of the listed tables, setting SelectedValue throws. The
                    // exception is swallowed and the list's default selection stays.
                    this.ddlTables.SelectedValue = base.Request.QueryString["TAB"];
                }
                catch (Exception)
                {
                }
                // Runs after the table is selected so the tree matches the preselected table.
                this.doLoadFields();
                // The default range runs from midnight yesterday to the current moment.
                this.txtDateFrom.ARxValue = DateTime.Now.Date.AddDays(-1.0);
                this.txtDateTo.ARxValue = DateTime.Now;
            }
        }

        protected void trvFields_SelectedNodeChanged(object sender, EventArgs e)
        {
            this.lblInfo.Text = "";
        }
    }
}
