/*
 * Lets an administrator document a form record (dtVS_Forms) and its field records
 * (dtVS_FormFields), and copy field descriptions to and from the SQL Server MS_Description
 * extended property of each field's mapped source column. On the first request Page_Load fills the
 * labels and dropdowns; a form can be preselected through the FID query value. Choosing a form
 * builds a tree with the form as root and its fields as children, and selecting a node switches
 * the MultiView between the form and control editors. The chosen form and control keys live in
 * ViewState across postbacks. Most handlers save through the record objects, rebuild the tree with
 * doLoadTree, and report the outcome in one of three info labels using the configured OK and error
 * colours.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Bramero.Base.Controls;
using Bramero.Base.BaseClass;
using Bramero.Base.Configuration;

using Bramero.Vision.Lib.Data;
using Bramero.Tools.DataAccess;

using System.Drawing;
using System.Text;
using System.Data.SqlClient;

namespace Bramero.Vision
{
    public partial class Documentation : VisionAdminBasePage
    {
        #region Properties

        /// <summary>
        /// Read from the FID query value, or "" when absent. Only doLoadDDLForms reads it, on the
        /// first request, to preselect a form.
        /// </summary>
        public string FormID { get { return Request.QueryString["FID"] != null ? Request.QueryString["FID"].ToString() : ""; } }
        /// <summary>
        /// Held in ViewState so the selected form key survives postbacks; "" means no form has been
        /// chosen. btnLoadTree_Click and doLoadDDLForms set it, and the load and save routines read
        /// it.
        /// </summary>
        private string CurrentForm
        {
            get { return ViewState["FormID"] != null ? ViewState["FormID"].ToString() : ""; }
            set { ViewState["FormID"] = value; }
        }
        /// <summary>
        /// FieldID of the selected child node, or "" when the form root is selected. It is always
        /// used together with CurrentForm as the field record key.
        /// </summary>
        private string CurrentControl
        {
            get { return ViewState["ControlID"] != null ? ViewState["ControlID"].ToString() : ""; }
            set { ViewState["ControlID"] = value; }
        }
        /// <summary>
        /// "" is the value of the default location item, and it makes doLoadTreeControl use the
        /// unsorted query instead of DB_GetByFormIDSort.
        /// </summary>
        private string Sorting
        {
            get { return ddlSortType.SelectedValue; }
        }
        /// <summary>
        /// The raw filter text, passed unchanged to both field queries in doLoadTreeControl.
        /// </summary>
        private string Filtering
        {
            get { return txtFiltr.Text; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs only on the first request. Tables are loaded before fields because doLoadDdlFields
        /// builds its list from ddlSrcTableName. Forms are loaded last because, when FID is given,
        /// that step already builds the tree, and the tree reads the sort dropdown.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                doTranslate();
                doLoadDdlTables();
                doLoadDdlFields();
                doLoadDdlSortType();
                doLoadDDLForms();
            }
        }
        /// <summary>
        /// Does nothing when no form is selected. Resetting CurrentControl makes the form root the
        /// selection. The info labels are cleared at the end, after loading, so messages from
        /// earlier actions do not linger.
        /// </summary>
        protected void btnLoadTree_Click(object sender, EventArgs e)
        {
            if (ddlForms.ARxValue == null)
                return;

            CurrentForm = ddlForms.ARxValue.ToString();
            CurrentControl = "";
            doLoadTree();
            // The form editor is shown only when doLoadTreeForm found the form record and added a
            // root node.
            if (tvObjects.Nodes.Count > 0)
            {
                tvObjects.Nodes[0].Selected = true;
                mvMain.SetActiveView(mvForm);
                doLoadForm();
            }
            lblControlInfo.Text = "";
            lblFormInfo.Text = "";
        }
        /// <summary>
        /// Sorting reuses the full load, so the tree is rebuilt with the current Sorting value and
        /// the selection returns to the form root.
        /// </summary>
        protected void btnSort_Click(object sender, EventArgs e)
        {
            btnLoadTree_Click(null, null);
        }
        /// <summary>
        /// Filtering also reuses the full load; the Filtering text is applied inside
        /// doLoadTreeControl.
        /// </summary>
        protected void btnFiltr_Click(object sender, EventArgs e)
        {
            btnLoadTree_Click(null, null);
        }
        /// <summary>
        /// doSaveControl writes the record and rebuilds the tree. doLoadControl then re-reads the
        /// record so that the database description and the mismatch label are refreshed.
        /// </summary>
        protected void btnSaveControl_Click(object sender, EventArgs e)
        {
            doSaveControl();
            doLoadControl();
        }
        /// <summary>
        /// Only the description is written back; the title and table text boxes are for display
        /// only. When the record is not found, nothing is saved and no message is shown.
        /// </summary>
        protected void btnSaveForm_Click(object sender, EventArgs e)
        {
            try
            {
                dtVS_Forms rec = dtVS_Forms.DB_GetByID(CurrentForm);
                if (rec != null)
                {
                    rec.F_FormDescription = txtFFormDescription.Text;
                    rec.DB_Update();

                    doLoadTree();
                    lblFormInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                    lblFormInfo.Text = "Dane zapisano.";
                }
            }
            catch (Exception ex)
            {
                lblFormInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblFormInfo.Text = ex.Message;
            }
        }
        /// <summary>
        /// Copies the column's database description into the text box, then saves it together with
        /// the currently chosen source table and field. The message that doSaveControl sets is
        /// replaced by the "updated" message below.
        /// </summary>
        protected void btnUpdateDesc_Click(object sender, EventArgs e)
        {
            if (ddlSrcTableName.ARxValue != null && ddlSrcFieldName.ARxValue != null)
            {
                txtFieldDesc.Text = getDesc(ddlSrcTableName.ARxValue.ToString(), ddlSrcFieldName.ARxValue.ToString());
                doSaveControl();
                doLoadControl();

                lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblControlInfo.Text = "Opis zaktualizowano.";
            }
            else
            {
                lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblControlInfo.Text = "Wskaż tabelę i pole źródłowe.";
            }
        }
        /// <summary>
        /// Keyed by txtFFormID, which doLoadForm fills, with an empty filter so every field is
        /// read. Only fields that have both a source table and a source field and an empty
        /// description are filled, so existing descriptions are never overwritten.
        /// </summary>
        protected void btnUpdateDescAll_Click(object sender, EventArgs e)
        {
            dtVS_FormFields[] rset = dtVS_FormFields.DB_GetByFormID(txtFFormID.Text, "");
            foreach (var field in rset)
            {
                if (field.F_SrcTableName != null && field.F_SrcTableName != "" && field.F_SrcFieldName != null && field.F_SrcFieldName != "")
                {
                    if (field.F_FieldDesc == null || field.F_FieldDesc == "")
                    {
                        field.F_FieldDesc = getDesc(field.F_SrcTableName, field.F_SrcFieldName);
                        field.DB_Update();
                    }
                }
            }

            doLoadTree();
            lblFormInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
            lblFormInfo.Text = "Zakończono aktualizację opisów.";
        }
        /// <summary>
        /// A failed lookup inside checkTableExists writes its own error first, but it returns
        /// false, so the "does not exist" message below replaces it.
        /// </summary>
        protected void btnCheckTableExists_Click(object sender, EventArgs e)
        {
            if (ddlSrcTableName.ARxValue == null || ddlSrcTableName.ARxValue.ToString() == "")
            {
                lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblControlInfo.Text = "Nie wybrano tabeli z listy rozwijanej.";
                return;
            }
            if (checkTableExists(ddlSrcTableName.ARxValue.ToString()))
            {
                lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblControlInfo.Text = "Tabela " + ddlSrcTableName.ARxValue.ToString() + " istnieje w bazie.";
            }
            else
            {
                lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblControlInfo.Text = "Tabela " + ddlSrcTableName.ARxValue.ToString() + " nie istnieje w bazie.";
            }
        }
        /// <summary>
        /// Both dropdowns must have a value before the column lookup runs. Table first, then field,
        /// so the first missing choice is the one reported.
        /// </summary>
        protected void btnCheckFieldExists_Click(object sender, EventArgs e)
        {
            if (ddlSrcTableName.ARxValue == null || ddlSrcTableName.ARxValue.ToString() == "")
            {
                lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblControlInfo.Text = "Nie wybrano tabeli z listy rozwijanej.";
                return;
            }
            if (ddlSrcFieldName.ARxValue == null || ddlSrcFieldName.ARxValue.ToString() == "")
            {
                lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblControlInfo.Text = "Nie wybrano pola z listy rozwijanej.";
                return;
            }
            if (checkFieldExists(ddlSrcTableName.ARxValue.ToString(), ddlSrcFieldName.ARxValue.ToString()))
            {
                lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblControlInfo.Text = "Pole " + ddlSrcFieldName.ARxValue.ToString() + " istnieje w tabeli " + ddlSrcTableName.ARxValue.ToString() + ".";
            }
            else
            {
                lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblControlInfo.Text = "Pole " + ddlSrcFieldName.ARxValue.ToString() + " nie istnieje w tabeli " + ddlSrcTableName.ARxValue.ToString() + ".";
            }
        }
        /// <summary>
        /// Checks run in order: table chosen, field chosen, table exists, column exists. Each
        /// failure returns early without reloading the control. The text written to the database is
        /// the text box contents, not the stored record's description.
        /// </summary>
        protected void btnUpdateDescInDB_Click(object sender, EventArgs e)
        {
            if (ddlSrcTableName.ARxValue == null || ddlSrcTableName.ARxValue.ToString() == "")
            {
                lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblControlInfo.Text = "Nie wybrano tabeli z listy rozwijanej.";
                return;
            }
            if (ddlSrcFieldName.ARxValue == null || ddlSrcFieldName.ARxValue.ToString() == "")
            {
                lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblControlInfo.Text = "Nie wybrano pola z listy rozwijanej.";
                return;
            }
            if (!checkTableExists(ddlSrcTableName.ARxValue.ToString()))
            {
                lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblControlInfo.Text = "Tabela " + ddlSrcTableName.ARxValue.ToString() + " nie istnieje w bazie.";
                return;
            }
            if (!checkFieldExists(ddlSrcTableName.ARxValue.ToString(), ddlSrcFieldName.ARxValue.ToString()))
            {
                lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblControlInfo.Text = "Pole " + ddlSrcFieldName.ARxValue.ToString() + " nie istnieje w tabeli " + ddlSrcTableName.ARxValue.ToString() + ".";
                return;
            }

            StringBuilder sb = new StringBuilder();
            try
            {
                // Tries to add the column's MS_Description property first. If a SqlException with
                // the number tested in the catch is raised, the same values are resent through
                // sp_updateextendedproperty instead.
                sb.Append("EXEC sp_addextendedproperty ");
                sb.Append("@name=N'MS_Description', ");
                sb.Append("@value=N'").Append(toSqlText(txtFieldDesc.Text)).Append("', ");
                sb.Append("@level0type=N'SCHEMA', ");
                sb.Append("@level0name=N'dbo', ");
                sb.Append("@level1type=N'TABLE', ");
                sb.Append("@level1name=N'").Append(toSqlText(ddlSrcTableName.ARxValue.ToString())).Append("', ");
                sb.Append("@level2type=N'COLUMN', ");
                sb.Append("@level2name=N'").Append(toSqlText(ddlSrcFieldName.ARxValue.ToString())).Append("' ");

                SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL, CommandType.Text, sb.ToString());

                lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblControlInfo.Text = "Opis w bazie zaktualizowany.";
            }
            catch (Exception ex)
            {
                if (ex is SqlException)
                {
                    // Only "property exists" (15233) leads to the update retry. Any other SqlException, or
                    // any non-SQL exception, is shown as its message in lblControlInfo.
                    if (((SqlException)ex).Number == 15233)
                    {
                        // Rebuilds the command with the same parameters but with the update
                        // procedure. This call runs inside the catch block, so an exception it
                        // raises leaves this handler.
                        sb = new StringBuilder();
                        sb.Append("EXEC sp_updateextendedproperty ");
                        sb.Append("@name=N'MS_Description', ");
                        sb.Append("@value=N'").Append(toSqlText(txtFieldDesc.Text)).Append("', ");
                        sb.Append("@level0type=N'SCHEMA', ");
                        sb.Append("@level0name=N'dbo', ");
                        sb.Append("@level1type=N'TABLE', ");
                        sb.Append("@level1name=N'").Append(toSqlText(ddlSrcTableName.ARxValue.ToString())).Append("', ");
                        sb.Append("@level2type=N'COLUMN', ");
                        sb.Append("@level2name=N'").Append(toSqlText(ddlSrcFieldName.ARxValue.ToString())).Append("' ");

                        SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL, CommandType.Text, sb.ToString());

                        lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                        lblControlInfo.Text = "Opis w bazie zaktualizowany.";
                    }
                    else
                    {
                        lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                        lblControlInfo.Text = ex.Message;
                    }
                }
                else
                {
                    lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                    lblControlInfo.Text = ex.Message;
                }
            }

            // Runs after both success and error, so txtDescFromDB shows the database value as it
            // now stands.
            doLoadControl();
        }

        /// <summary>
        /// Fills in source mappings that are missing for the form's fields. A part of the mapping
        /// that is already set is kept. A missing table becomes the ddlSrcTableAll choice, and a
        /// missing column becomes the field's own F_FieldName. For example, a field named Amount
        /// with no mapping and the table Orders chosen is checked as Orders.Amount, and only if
        /// that column exists is the mapping stored.
        /// </summary>
        protected void btnSaveTable_Click(object sender, EventArgs e)
        {
            try
            {
                dtVS_FormFields[] rset = dtVS_FormFields.DB_GetFieldNameToCustOrder(txtFFormID.Text);

                // With nothing chosen the table is "", so fields that lack a table fail the column
                // check and are left unchanged.
                string table = ddlSrcTableAll.ARxValue == null ? "" : ddlSrcTableAll.ARxValue.ToString();

                foreach (var field in rset)
                {
                    if (field.F_SrcTableName == "" || field.F_SrcTableName == null || field.F_SrcFieldName == "" || field.F_SrcFieldName == null)
                    {
                        string stable = "";
                        string sfield = "";
                        if (field.F_SrcTableName != "" && field.F_SrcTableName != null)
                            stable = field.F_SrcTableName;
                        else
                            stable = table;
                        if (field.F_SrcFieldName != "" && field.F_SrcFieldName != null)
                            sfield = field.F_SrcFieldName;
                        else
                            sfield = field.F_FieldName;

                        if (checkFieldExists(stable, sfield))
                        {
                            field.F_SrcTableName = stable;
                            field.F_SrcFieldName = sfield;

                            // The database description is pulled in only when the field has none,
                            // so a description entered by hand is kept.
                            if (field.F_FieldDesc == null || field.F_FieldDesc == "")
                                field.F_FieldDesc = getDesc(field.F_SrcTableName, field.F_SrcFieldName);
                            
                            field.DB_Update();
                        }
                    }
                }
                doLoadTree();
                lblTableNameInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblTableNameInfo.Text = "Nadano tabelę oraz pola źródłowe kontrolkom.";
            }
            catch (Exception ex)
            {
                lblTableNameInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblTableNameInfo.Text = ex.Message;
            }
        }
        /// <summary>
        /// Clears the source table and field of every field of the form, with no filter applied;
        /// descriptions stay as they are.
        /// </summary>
        protected void btnDeleteTable_Click(object sender, EventArgs e)
        {
            try
            {
                dtVS_FormFields[] rset = dtVS_FormFields.DB_GetByFormID(txtFFormID.Text, "");

                foreach (var field in rset)
                {
                    field.F_SrcTableName = "";
                    field.F_SrcFieldName = "";
                    field.DB_Update();
                }
                doLoadTree();
                lblTableNameInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblTableNameInfo.Text = "Usunięto tabelę oraz pola źródłowe dla kontrolek.";
            }
            catch (Exception ex)
            {
                lblTableNameInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblTableNameInfo.Text = ex.Message;
            }
        }
        /// <summary>
        /// Clears only the stored descriptions; the MS_Description properties already written to
        /// the database are untouched.
        /// </summary>
        protected void btnDeleteDescAll_Click(object sender, EventArgs e)
        {
            try
            {
                dtVS_FormFields[] rset = dtVS_FormFields.DB_GetByFormID(txtFFormID.Text, "");

                foreach (var field in rset)
                {
                    field.F_FieldDesc = "";
                    field.DB_Update();
                }
                doLoadTree();
                lblTableNameInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblTableNameInfo.Text = "Usunięto opisy kontrolek.";
            }
            catch (Exception ex)
            {
                lblTableNameInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblTableNameInfo.Text = ex.Message;
            }
        }
        /// <summary>
        /// Writes each mapped field's stored description to its column in the database. The four
        /// conditions short-circuit, so a field with an empty name skips both lookups. A null
        /// F_FieldDesc becomes "" through toSqlText, so an empty description is written.
        /// </summary>
        protected void btnUpdateAllDescInDB_Click(object sender, EventArgs e)
        {
            try
            {
                dtVS_FormFields[] rset = dtVS_FormFields.DB_GetFieldNameToCustOrder(txtFFormID.Text);

                foreach (var field in rset)
                {
                    if (field.F_SrcTableName != "" && field.F_SrcFieldName != "" && checkTableExists(field.F_SrcTableName) && checkFieldExists(field.F_SrcTableName, field.F_SrcFieldName))
                    {
                        StringBuilder sb = new StringBuilder();
                        try
                        {
                            sb.Append("EXEC sp_addextendedproperty ");
                            sb.Append("@name=N'MS_Description', ");
                            sb.Append("@value=N'").Append(toSqlText(field.F_FieldDesc)).Append("', ");
                            sb.Append("@level0type=N'SCHEMA', ");
                            sb.Append("@level0name=N'dbo', ");
                            sb.Append("@level1type=N'TABLE', ");
                            sb.Append("@level1name=N'").Append(toSqlText(field.F_SrcTableName)).Append("', ");
                            sb.Append("@level2type=N'COLUMN', ");
                            sb.Append("@level2name=N'").Append(toSqlText(field.F_SrcFieldName)).Append("' ");

                            SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL, CommandType.Text, sb.ToString());
                        }
                        catch (Exception exx)
                        {
                            // This is the same add-then-update fallback as the single-field save,
                            // but applied per field. A failure for one field that does not match
                            // 15233 is swallowed, so the loop goes on with the next field
                            // and the final message still reports success.
                            if (exx is SqlException && ((SqlException)exx).Number == 15233)
                            {
                                sb = new StringBuilder();
                                sb.Append("EXEC sp_updateextendedproperty ");
                                sb.Append("@name=N'MS_Description', ");
                                sb.Append("@value=N'").Append(toSqlText(field.F_FieldDesc)).Append("', ");
                                sb.Append("@level0type=N'SCHEMA', ");
                                sb.Append("@level0name=N'dbo', ");
                                sb.Append("@level1type=N'TABLE', ");
                                sb.Append("@level1name=N'").Append(toSqlText(field.F_SrcTableName)).Append("', ");
                                sb.Append("@level2type=N'COLUMN', ");
                                sb.Append("@level2name=N'").Append(toSqlText(field.F_SrcFieldName)).Append("' ");

                                SqlHelper.ExecuteNonQuery(Configure.ConnectionStringMSSQL, CommandType.Text, sb.ToString());
                            }
                        }
                    }
                }
                // A rebuild here refreshes the tree after the loop, even though this handler does
                // not change any field record.
                doLoadTree();
                lblTableNameInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                lblTableNameInfo.Text = "Zaktualizowano opisy kontrolek w bazie.";
            }
            catch (Exception ex)
            {
                lblTableNameInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblTableNameInfo.Text = ex.Message;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Wypelnij tlumaczenia
        /// </summary>
        private void doTranslate()
        {
            // Each label text comes from GetAdminMsg for the logged-in user, with a literal text
            // passed as the third argument. lblSrcTableAll reuses the same message key as
            // lblSrcTableName.
            lblFFormID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MsgCodKat, "Kod formatki");
            lblFTitle.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Naglowek, "Nazwa (Nagłówek)");
            lblFTableName.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.NazwaTabeli, "Nazwa tabeli");
            lblFFormDescription.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.OpisFormetki, "Opis formatki");
            
            lblFieldID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.FormFieldPrefiksID, "Kod kontrolki");
            lblControlType.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.FormFieldControlType, "Typ kontrolki");
            lblCaption.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.FormFieldCaption, "Label");
            lblDataTypeSQL.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.FormFieldDataTypeSQL, "Typ danych SQL");
            lblCGridHeaderText.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.FormFieldCGridHeaderText, "Tekst nagłówka kolumny");
            lblDescFromDB.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DocFromDB, "Opis w bazie");
            lblSrcTableName.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DocTableName, "Tabela źródłowa");
            lblSrcFieldName.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DocFieldName, "Pole źródłowe");
            lblFieldDesc.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DocDesc, "Opis pola");

            lblSrcTableAll.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DocTableName, "Tabela źródłowa");
        }
        /// <summary>
        /// Wypelnij listę rozwijaną formatkami
        /// </summary>
        private void doLoadDDLForms()
        {
            // The first item has value "", which doLoadTreeForm treats as "no form" and which
            // leaves the tree empty. Titles have HTML removed for display in the item text.
            dtVS_Forms[] rset = dtVS_Forms.DB_Get();

            ddlForms.Items.Clear();
            ddlForms.Items.Add(new ListItem("-- Wybierz --", ""));
            foreach (var r in rset)
            {
                ddlForms.Items.Add(new ListItem(r.F_FormID + " - " + r.F_Title.RemoveHtmlTags(), r.F_FormID)); 
            }

            // With FID present, this repeats what btnLoadTree_Click does: it sets the form, builds
            // the tree and opens the form editor.
            if (FormID != "")
            {
                ddlForms.ARxValue = FormID;
                CurrentForm = FormID;
                doLoadTree();
                if (tvObjects.Nodes.Count > 0)
                {
                    tvObjects.Nodes[0].Selected = true;
                    mvMain.SetActiveView(mvForm);
                    doLoadForm();
                }
            }
        }
        /// <summary>
        /// Wczytaj formatkę
        /// </summary>
        private void doLoadForm()
        {
            // Fills the four form text boxes, or clears them when the record is missing.
            // txtFFormID then becomes the key used by the bulk field handlers. An exception is
            // caught and ignored, so the boxes keep their previous values.
            try
            {
                dtVS_Forms rec = dtVS_Forms.DB_GetByID(CurrentForm);
                if (rec != null)
                {
                    txtFFormID.Text = rec.F_FormID;
                    txtFTitle.Text = rec.F_Title;
                    txtFTableName.Text = rec.F_TableName;
                    txtFFormDescription.Text = rec.F_FormDescription;
                }
                else
                {
                    doClearForm();
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Wczytaj wszystkie dane (przeladowanie)
        /// </summary>
        private void doLoadTree()
        {
            // The form must be loaded first, because doLoadTreeControl attaches the field nodes to
            // the root node that doLoadTreeForm creates. Without a root, no field nodes are built.
            doLoadTreeForm();
            doLoadTreeControl();
        }
        /// <summary>
        /// Wczytaj do drzewa formatkę
        /// </summary>
        private void doLoadTreeForm()
        {
            // The tree is always cleared, and the form is looked up by the dropdown's selected
            // value, not by CurrentForm.
            tvObjects.Nodes.Clear();

            if (ddlForms.SelectedValue.ToString() == "")
                return;

            tvObjects.SelectedNodeStyle.ForeColor = Color.Red;
            tvObjects.SelectedNodeStyle.Font.Bold = true;

            dtVS_Forms rec = dtVS_Forms.DB_GetByID(ddlForms.SelectedValue.ToString());
            if (rec != null)
            {
                ARxTreeNode vNode = new ARxTreeNode();
                // A null description is replaced with "" so that the Length check and the icon
                // choice below work. The check icon marks a form that has a description, the
                // delete icon one that has none.
                if (rec.F_FormDescription == null)
                    rec.F_FormDescription = "";
                if (rec.F_FormDescription != "")
                    vNode.ImageUrl = "/Images/16x16/Symbol Check.png";
                else
                    vNode.ImageUrl = "/Images/16x16/Symbol Delete.png";

                // A description longer than 20 characters is cut to its first 18 plus "..."; for
                // example, 25 characters show as 18 + "...", while 19 or 20 are shown whole.
                vNode.Text = rec.F_FormID + " [Tabela: " + rec.F_TableName + "] - " + (rec.F_FormDescription.Length > 20 ? rec.F_FormDescription.Substring(0, 18) + "..." : rec.F_FormDescription);
                vNode.Value = rec.F_FormID;
                vNode.ToolTip = "Tytuł : " + rec.F_Title.RemoveHtmlTags();
                // The root is marked selected only while no control is chosen and it is the
                // current form.
                if (CurrentControl == "" && CurrentForm == rec.F_FormID)
                    vNode.Selected = true;

                tvObjects.Nodes.Add(vNode);
            }

        }
        /// <summary>
        /// Wczytaj do drzewa kontrolki
        /// </summary>
        private void doLoadTreeControl()
        {
            // The root is the node that doLoadTreeForm added; when there is none, no field nodes
            // are built.
            ARxTreeNode vNodRoot = null;
            if (tvObjects.Nodes.Count > 0)
                vNodRoot = (ARxTreeNode)tvObjects.Nodes[0];

            if (vNodRoot != null)
            {
                vNodRoot.ChildNodes.Clear();

                dtVS_FormFields[] rset;
                // Any non-empty sort value is one of the column names offered by
                // doLoadDdlSortType.
                if (Sorting != "")
                    rset = dtVS_FormFields.DB_GetByFormIDSort(CurrentForm, Sorting, Filtering);
                else
                    rset = dtVS_FormFields.DB_GetByFormID(CurrentForm, Filtering);

                foreach (var field in rset)
                {
                    ARxTreeNode vNode = new ARxTreeNode();

                    if (field.F_FieldDesc != null && field.F_FieldDesc != "")
                        vNode.ImageUrl = "/Images/16x16/Symbol Check.png";
                    else
                        vNode.ImageUrl = "/Images/16x16/Symbol Delete.png";

                    // Node text is HTML. The spans opened below are closed in reverse order:
                    // NotUse, then the visibility span, then Require, then ReadOnly around the
                    // field name. A red [PK] marks a key field, and a red field ID marks a mapping
                    // that is incomplete.
                    vNode.Text = "<tt style=\"font-size:13px;\">";
                    vNode.Text += field.F_IsPK ? "<span style=\"color:red;\"><b>[PK]</b></span>" : "";
                    if (field.F_SrcFieldName == null || field.F_SrcFieldName == "" || field.F_SrcTableName == null || field.F_SrcTableName == "")
                        vNode.Text += "<span style=\"color:red;\">" + field.F_FieldID + "</span> ";
                    else
                        vNode.Text += field.F_FieldID + " ";

                    if (field.F_NotUse)
                        vNode.Text += "<span style=\"text-decoration: line-through;\">";

                    // The name is struck through only when the field is not visible, not in the
                    // grid (index 0) and has TLType 0. Otherwise a bold span is opened, so one
                    // span is always open here, matching the unconditional close after the name.
                    if (!field.F_Visible && field.F_GridColIndex == 0 && field.F_TLType == 0)
                        vNode.Text += "<span style=\"text-decoration: line-through;\">";
		                else
			                vNode.Text += "<span style=\"font-style: bold ;\">";

                    if (field.F_Require)
                        vNode.Text += "<span style=\"text-decoration: underline;font-style: bold ;\">";

                    if (field.F_ReadOnly)
                        vNode.Text += "<span style=\"font-style: italic;\">";

                    vNode.Text += "{@" + field.F_FieldName + "}";

                    if (field.F_ReadOnly)
                        vNode.Text += "</span>";

                    if (field.F_Require)
                        vNode.Text += "</span>";

                    vNode.Text += "</span>";

                    // For a field that is hidden but still has a grid column, only the layout
                    // bracket is struck through, not the name.
                    if (!field.F_Visible && field.F_GridColIndex != 0)
                        vNode.Text += "<span style=\"text-decoration: line-through;\">";

                    // For example, ControlType TextBox at row 2, column 3, colspan 1 gives "
                    // [TextBox(R2,C3) "; a colspan of 2 adds ",S2".
                    vNode.Text += " [" + field.F_ControlType + "(R" + field.F_NoRow + ",C" + field.F_NoColumn + (field.F_NoColspan > 1 ? ",S" + field.F_NoColspan : "") + ") ";

                    if (!field.F_Visible && field.F_GridColIndex != 0)
                        vNode.Text += "</span>";

                    // G= is always shown and is wrapped in red when the grid index is positive;
                    // TLType above 0 adds a bold red T. For example, a grid index of 0 with TLType
                    // 0 ends the bracket as "G=0]".
                    vNode.Text += (field.F_GridColIndex > 0 ? " <span style=\"color: red;\">" : "") + "G=" + field.F_GridColIndex + (field.F_GridColIndex > 0 ? " </span>" : "") + (field.F_TLType>0 ? " <span style=\"color: red;\"><b>T</b></span>" : "") + "]";


                    if (field.F_NotUse)
                        vNode.Text += "</span>";
        
                    vNode.Text += "</tt>";
                    
                    // This Value is what tvObjects_SelectedNodeChanged stores in CurrentControl.
                    vNode.Value = field.F_FieldID;
                    // The tooltip is plain text on several lines; an empty PanelGroup is shown as
                    // the literal default section text.
                    vNode.ToolTip = "Label: " + field.F_Caption +
                                            "\r\nNazwa pola: " + field.F_FieldName +
                                            "\n\rWiersz: " + field.F_NoRow + ", Kolumna: " + field.F_NoColumn +
                                            "\r\nSekcja: " + (field.F_PanelGroup == "" ? "Domyślna C" : field.F_PanelGroup) +
                                            "\r\nNr kolumny: " + field.F_GridColIndex +
                                            "\r\nTLine: " + field.F_TLType_;
                    // Re-marks the previously chosen field after a rebuild, so the selection
                    // survives a save.
                    if (CurrentControl == vNode.Value && CurrentForm == field.F_FormID)
                        vNode.Selected = true;

                    vNodRoot.ChildNodes.Add(vNode);
                }
                vNodRoot.Expand();
            }
        }
        /// <summary>
        /// Wczytaj kontrolkę 
        /// </summary>
        private void doLoadControl()
        {
            // The table dropdown is set before doLoadDdlFields because the field list is built
            // from the chosen table; only after that can the field value be selected. The mismatch
            // label starts hidden and is shown only when a full mapping exists and the database
            // description differs from the stored one.
            dtVS_FormFields rec = dtVS_FormFields.DB_GetByID(CurrentControl, CurrentForm);
            if (rec != null)
            {
                lblCheckDescInfo.Visible = false;

                txtCaption.Text = rec.F_Caption;
                txtCGridHeaderText.Text = rec.F_GridColCaption;
                txtControlType.Text = rec.F_ControlType;
                txtDataTypeSQL.Text = rec.F_DataTypeSQL;
                txtFieldID.Text = rec.F_FieldID;
                txtFieldDesc.Text = rec.F_FieldDesc;
                ddlSrcTableName.ARxValue = rec.F_SrcTableName;
                doLoadDdlFields();
                ddlSrcFieldName.ARxValue = rec.F_SrcFieldName;

                if (rec.F_SrcTableName != null && rec.F_SrcTableName != "" && rec.F_SrcFieldName != null && rec.F_SrcFieldName != "")
                {
                    string desc = getDesc(rec.F_SrcTableName, rec.F_SrcFieldName);
                    txtDescFromDB.Text = desc;
                    if (desc != rec.F_FieldDesc)
                        lblCheckDescInfo.Visible = true;
                }
            }
            else
            {
                doClearControl();
            }
        }
        /// <summary>
        /// Wypelnij rozwijana sortowania
        /// </summary>
        private void doLoadDdlSortType()
        {
            // The item values are passed to DB_GetByFormIDSort; the first item's value of ""
            // selects the unsorted query.
            ddlSortType.Items.Clear();
            ddlSortType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.SortLocation, "Położenie (Domyślnie)"), ""));
            ddlSortType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.SortFieldID, "Kod kontrolki"), "FieldID"));
            ddlSortType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.SortCaption, "Opis kontrolki"), "Caption"));
            ddlSortType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.SortNameField, "Nazwa pola w bazie"), "FieldName"));
            ddlSortType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.SortCtrlType, "Typ kontrolki"), "ControlType"));
        }
        /// <summary>
        /// Lista pól wybranej perspektywy/tabeli
        /// </summary>
        private void doLoadDdlFields()
        {
            // A blank first item lets "no field" be selected. SELECT TOP 0 returns no rows but
            // does return the result columns, so the list holds the column names of the table
            // named in ddlSrcTableName.Text. Any closing bracket in that name is doubled so it
            // stays inside the brackets. If the query fails, only the blank item remains.
            ddlSrcFieldName.Items.Clear();
            ddlSrcFieldName.Items.Add(new ListItem("", ""));

            DataSet ds = new DataSet();
            try
            {
                SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, "SELECT TOP 0 * FROM [" + ddlSrcTableName.Text.Replace("]", "]]") + "]", ds, new string[] { "t" });
                foreach (DataColumn col in ds.Tables[0].Columns)
                {
                    ddlSrcFieldName.Items.Add(new ListItem(col.ColumnName, col.ColumnName));
                }
            }
            catch (Exception ex)
            {              
            }
        }
        /// <summary>
        /// Listwa źródłowych perspektyw/tabel
        /// </summary>
        private void doLoadDdlTables()
        {
            // Both table dropdowns get the same list: objects of type U and V from sysobjects,
            // sorted by name, each after a blank first item. The reader is closed after the loop.
            ddlSrcTableName.Items.Clear();
            ddlSrcTableAll.Items.Clear();
            ddlSrcTableName.Items.Add(new ListItem("", ""));
            ddlSrcTableAll.Items.Add(new ListItem("", ""));


            SqlDataReader dr = SqlHelper.ExecuteReader(Configure.ConnectionStringMSSQL, CommandType.Text, "SELECT name FROM sysobjects WHERE xtype in('U','V') ORDER BY name");
            if (dr != null)
            {
                while (dr.Read())
                {
                    ddlSrcTableName.Items.Add(new ListItem(dr[0].ToString(), dr[0].ToString()));
                    ddlSrcTableAll.Items.Add(new ListItem(dr[0].ToString(), dr[0].ToString()));
                }
                dr.Close();
            }
        }
        /// <summary>
        /// Sprawdź, czy tabela/widok isnieje
        /// </summary>
        private bool checkTableExists(string vTableName)
        {
            // Apostrophes are doubled for the N'...' literal and closing brackets for the
            // bracketed name; for example, a]b becomes N'[a]]b]'. Returns true only when the query
            // yields 1 and the object is a view or a user table. A query error writes its message
            // into lblControlInfo and returns false.
            bool ok = false;

            string sql = "IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = object_id(N'[" + toSqlText(vTableName).Replace("]", "]]") + "]') AND (OBJECTPROPERTY(id, N'IsView') = 1 OR OBJECTPROPERTY(id, N'IsUserTable') = 1)) SELECT 1 ELSE SELECT 0";
            DataSet ds = new DataSet();

            try
            {
                SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, sql, ds, new string[] { "t" });
                // The IF/ELSE always returns one single-value row, so row 0 of the view is read
                // directly.
                if (ds.Tables[0].DefaultView[0][0] != null)
                {
                    if (ds.Tables[0].DefaultView[0][0].ToString() == "1")
                        ok = true;
                    else
                        ok = false;
                }
            }
            catch (Exception ex)
            {
                lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblControlInfo.Text = ex.Message;
            }

            return ok;
        }
        /// <summary>
        /// Sprawdź, czy pole w tabeli isnieje
        /// </summary>
        private bool checkFieldExists(string vTableName, string vFieldName)
        {
            // The table name is passed to Object_id without brackets, and the column name is
            // compared exactly. An unknown table gives a null id, so no row matches and 0 is
            // returned. Errors are reported in lblControlInfo, as in checkTableExists.
            bool ok = false;

            string sql = "IF EXISTS (Select syscolumns.id From syscolumns join systypes on systypes.xtype=syscolumns.xtype where id=Object_id(N'" + toSqlText(vTableName) + "') and syscolumns.name='" + toSqlText(vFieldName) + "') SELECT 1 ELSE SELECT 0";
            DataSet ds = new DataSet();

            try
            {
                SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, sql, ds, new string[] { "t" });
                if (ds.Tables[0].DefaultView[0][0] != null)
                {
                    if (ds.Tables[0].DefaultView[0][0].ToString() == "1")
                        ok = true;
                    else
                        ok = false;
                }
            }
            catch (Exception ex)
            {
                lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblControlInfo.Text = ex.Message;
            }

            return ok;
        }
        /// <summary>
        /// Wyczysc pola formatki
        /// </summary>
        private void doClearForm()
        {
            // Clears only the four form text boxes that doLoadForm fills.
            txtFFormID.Text = "";
            txtFTitle.Text = "";
            txtFTableName.Text = "";
            txtFFormDescription.Text = "";
        }
        /// <summary>
        /// Wyczysc pola kontrolki
        /// </summary>
        private void doClearControl()
        {
            // Runs when the selected field record is not found; the source dropdowns and the
            // database description are left as they are.
            txtFieldID.Text = "";
            txtControlType.Text = "";
            txtCaption.Text = "";
            txtCGridHeaderText.Text = "";
            txtFieldDesc.Text = "";
        }
        /// <summary>
        /// Zapisz dane kontrolki
        /// </summary>
        private void doSaveControl()
        {
            // Saves the description text and the two dropdown selections, with "" when no dropdown
            // value is set. It then rebuilds the tree so icons and red markers reflect the new
            // mapping. Nothing is written when the record is missing.
            try
            {
                dtVS_FormFields rec = dtVS_FormFields.DB_GetByID(CurrentControl, CurrentForm);
                if (rec != null)
                {
                    rec.F_FieldDesc = txtFieldDesc.Text;
                    rec.F_SrcTableName = ddlSrcTableName.ARxValue != null ? ddlSrcTableName.ARxValue.ToString() : "";
                    rec.F_SrcFieldName = ddlSrcFieldName.ARxValue != null ? ddlSrcFieldName.ARxValue.ToString() : "";
                    rec.DB_Update();

                    doLoadTree();
                    lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
                    lblControlInfo.Text = "Dane zapisano.";
                }
            }
            catch (Exception ex)
            {
                lblControlInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblControlInfo.Text = ex.Message;
            }
        }
        /// <summary>
        /// Pobierz opis z definicji bazy danych
        /// </summary>
        private string getDesc(string vTable, string vField)
        {
            // The LEFT JOIN keeps a row for a column that has no MS_Description; its value is
            // DBNull, whose ToString is "". When no column matches, the view has no row 0 and the
            // exception is caught. Every failure path returns "". Tables are matched by name only,
            // excluding system-shipped objects.
            string desc = "";
            DataSet ds = new DataSet();

            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT ex.value AS [Value] ");
            sb.Append("FROM sys.columns c ");
            sb.Append("LEFT OUTER JOIN sys.extended_properties ex ");
            sb.Append("ON ex.major_id = c.object_id AND ex.minor_id = c.column_id AND ex.name = 'MS_Description' ");
            sb.Append("WHERE OBJECTPROPERTY(c.object_id, 'IsMsShipped')=0  AND OBJECT_NAME(c.object_id) = '").Append(toSqlText(vTable)).Append("' AND c.name = '").Append(toSqlText(vField)).Append("'");

            try
            {
                SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, sb.ToString(), ds, new string[] { "t" });
                desc = ds.Tables[0].DefaultView[0][0] != null ? ds.Tables[0].DefaultView[0][0].ToString() : "";
                return desc;
            }
            catch (Exception ex)
            {
                return desc;
            }
        }
        /// <summary>
        /// Przygotuj tekst do literału SQL (podwojone apostrofy)
        /// </summary>
        private string toSqlText(string vText)
        {
            // Returns "" for null and doubles each apostrophe so the text fits inside a quoted SQL
            // literal; for example, it's becomes it''s.
            return vText == null ? "" : vText.Replace("'", "''");
        }

        #endregion

        /// <summary>
        /// A node with no parent is the form root: the form editor is shown and CurrentControl is
        /// cleared. Any other node is a field, whose Value becomes CurrentControl before the field
        /// is loaded. The info labels are cleared last, so older messages do not carry over.
        /// </summary>
        protected void tvObjects_SelectedNodeChanged(object sender, EventArgs e)
        {
            if (tvObjects.SelectedNode.Parent == null)
            {
                mvMain.SetActiveView(mvForm);
                CurrentControl = "";
                doLoadForm();
            }
            else
            {
                mvMain.SetActiveView(mvControl);
                CurrentControl = tvObjects.SelectedNode.Value.ToString();
                doLoadControl();
            }
            lblControlInfo.Text = "";
            lblFormInfo.Text = "";
        }
        /// <summary>
        /// Rebuilds the source field list for the newly chosen table; the list is cleared first, so
        /// any earlier field choice is lost.
        /// </summary>
        protected void ddlSrcTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            doLoadDdlFields();
        }
    }
}
