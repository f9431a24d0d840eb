/*
 * Lets an administrator generate form definitions from a database table or view. On the first
 * request Page_Load fills every input and proposes a form code. Later postbacks either reload the
 * table list (refresh), recompute the code (table or type change), or call dtVS_Forms.DB_Generate
 * (generate). The filter text is the state shared between requests: it is stored per user and
 * application by saveFilter and read back by doLoadFilter. Results and errors both go to lblinfo.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Bramero.Base.Configuration;
using Bramero.Tools.DataAccess;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class AutoCreate : VisionAdminBasePage
    {
        
        /// <summary>
        /// In the APP_VISION application type, users outside the admin group are redirected.
        /// Response.Redirect with one argument ends the response, so the rest of this method does
        /// not run for them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (mySettings.APP_TYPE == mySettings.eAppType.APP_VISION && LoginUser.GroupID != mySettings.AdminGroupID)
            {
                Response.Redirect("AccessDenied.aspx");
            }

            // The order of these calls matters. doLoadFilter must run before doLoadTable, because
            // the table query uses txtFiltr. setFormName runs last, because it reads ddlTables and
            // ddlType and sets a value in ddlDefaultPanel, so all three lists must already be
            // filled.
            if (!IsPostBack)
            {
                doTranslate();

                doLoadFilter();
                doLoadTable();
                doLoadType();
                doLoadColumnCount();
                doLoadFDdlGroupID();
                Common.doPopulatePanelGroup(ddlDefaultPanel,LoginUser);

                setFormName();
            }

        }

        private void doTranslate()
        {
            lblTables.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_AC_TABLE, "Tabela");
            lblTablePrefix.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_AC_TABLEPREFIX, "Prefix tabeli");
            lblType.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_AC_FORMTYPE, "Typ");
            lblFormID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_AC_FORMID, "Kod formatki");
            lblColumnCount.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_AC_COLUMNCOUNT, "Ilość kolumn");
            lblFormsCount.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_AC_FORMCOUNT, "Ilość formatek");
            lblFGroupID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CMS_CO_GROUP, "Grupa");

            // Some keys fall back to the control's current text rather than a literal, so the
            // markup text is kept when no translation exists.
            lblFiltr.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_SE_FILTER, lblFiltr.Text);
            lblDefaultPanel.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CMS_CO_GROUP, "Sekcja");
            btnRefreshTable.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_AC_REFRESH, btnRefreshTable.Text);

            txtFormsCount.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_AC_FORMCOUNTERROR, txtFormsCount.ARxValidateMsg);

            btnGenerate.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_AC_GENCREATE, btnGenerate.Text);

        }

        protected void btnRefreshTable_Click(object sender, EventArgs e)
        {
            // The filter is saved before reloading so the next first visit restores it. The form
            // code is then recomputed, because the selected table may have changed with the new
            // list.
            saveFilter();
            doLoadTable();
            setFormName();
        }

        private void doLoadTable()
        {
            ddlTables.Items.Clear();
            // Lists tables (xtype U) and views (xtype V) from sysobjects whose names contain the
            // filter text. For example, the filter "ord" becomes "%ord%", while an empty filter
            // gives "%%" and matches every name. Each item uses the same name as its text and
            // value.
            SqlDataReader sqlR = SqlHelper.ExecuteReader(Configure.ConnectionStringMSSQL, CommandType.Text, "SELECT name FROM sysobjects WHERE (xtype='U' OR xtype='V') AND name LIKE @filter ORDER BY name", new SqlParameter("@filter", "%" + txtFiltr.Text + "%"));
            if (sqlR != null){
                try {
                    while (sqlR.Read()){
                        ddlTables.Items.Add(new ListItem(sqlR[0].ToString(), sqlR[0].ToString()));
                    }
                }
                finally {
                    // The reader is closed in finally, so it is released even if filling the list
                    // throws.
                    sqlR.Close();
                }
            }
        }

        protected void btnGenerate_Click(object sender, EventArgs e)
        {
            try {
                saveFilter();
                lblinfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                // For type PUC the form is generated txtFormsCount times, with numbered suffixes.
                // For example, code FORDERS_POPUP with a count of 3 yields FORDERS_POPUPCAS1,
                // FORDERS_POPUPCAS2 and FORDERS_POPUPCAS3. A non-numeric count or column value
                // makes int.Parse throw, and the catch block below shows that message.
                if (ddlType.SelectedValue == "PUC"){
                    for (int i = 0; i < int.Parse(txtFormsCount.Text); i++){
                        dtVS_Forms.DB_Generate(ddlTables.Text, txtFormID.Text + "CAS" + (i + 1).ToString(), ddlType.Text, int.Parse(ddlColumnCount.SelectedItem.Text.ToString()), txtTablePrefix.Text,ddlFGroupID.SelectedValue,ddlDefaultPanel.SelectedValue);
                    }

                    lblinfo.Text = String.Format(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_AC_GENFORMFINISHED1, "Wygenerowano {0} obiekty dla tabeli {1}"), txtFormsCount.Text, ddlTables.Text);
                }
                else
                {
                    dtVS_Forms.DB_Generate(ddlTables.Text, txtFormID.Text, ddlType.Text, int.Parse(ddlColumnCount.SelectedItem.Text.ToString()), txtTablePrefix.Text, ddlFGroupID.SelectedValue, ddlDefaultPanel.SelectedValue);
                    lblinfo.Text = String.Format(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_AC_GENFORMFINISHED2, "Wygenerowano obiekt {0} dla tabeli {1}"), txtFormID.Text, ddlTables.Text);
                }
            }
            catch (Exception exc) {
                lblinfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                // Only the first line of the exception message is compared. A message of "1" is
                // reported as a duplicate form code using txtFormID; any other message is shown as
                // it is.
                switch (exc.Message.Split('\n')[0])
                {
                    case "1": lblinfo.Text = String.Format(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_FO_EXIST, "Formatka o kodzie {0} już istnieje."), txtFormID.Text); break;
                    default: lblinfo.Text = exc.Message; break;
                }
            }

        }

        protected void ddlTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            setFormName();
        }

        protected void ddlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            setFormName();
        }

        /// <summary>
        /// Builds "F", then the upper-cased table name, then the type suffix, cut to 50 characters.
        /// For example, table "orders" with type LST gives "FORDERS_LIST". Each call also resets
        /// the default panel to "C", which overwrites the user's earlier choice.
        /// </summary>
        private void setFormName()
        {
            txtFormID.Text = "F" + ddlTables.Text.ToUpper() + getType();
            if (txtFormID.Text.Length > 50){
                txtFormID.Text = txtFormID.Text.Substring(0, 50);
            }

            ddlDefaultPanel.SelectedValue = "C";
        }

        private void doLoadType()
        {
            Common.doPopulateFormType(ref ddlType,LoginUser);
        }

        private void doLoadColumnCount()
        {
            // btnGenerate parses the selected item's text, so every item must stay numeric.
            ddlColumnCount.Items.Clear();
            ddlColumnCount.Items.Add("1");
            ddlColumnCount.Items.Add("2");
            ddlColumnCount.Items.Add("3");
            ddlColumnCount.Items.Add("4");
            ddlColumnCount.Items.Add("5");
        }

        private void doLoadFDdlGroupID()
        {
            ddlFGroupID.Items.Clear();
            // The first item has an empty value, which lets no group be chosen. For each group,
            // the description is shown, or the ID when the description is null.
            ddlFGroupID.Items.Add(new ListItem("<...>", ""));
            dtVS_FormGroups[] lstFGroups = dtVS_FormGroups.DB_GetSorted();
            foreach (dtVS_FormGroups row in lstFGroups)
            {
                ddlFGroupID.Items.Add(new ListItem(row.F_GroupDesc==null?row.F_GroupID:row.F_GroupDesc, row.F_GroupID));
            }
        }

        /// <summary>
        /// Returns the suffix for the selected type and, as a side effect, shows the PUC count row
        /// only for PUC. PUP and PUC share "_POPUP". An unlisted type returns "" and leaves the
        /// row's visibility unchanged.
        /// </summary>
        private String getType()
        {
            String TypeGen = "";
            switch (ddlType.SelectedValue)
            {
                case "LST": TypeGen = "_LIST";trPopupCas.Visible = false; break;
                case "MST": TypeGen = "_REC";trPopupCas.Visible = false; break;
                case "DTL": TypeGen = "_LISTREC";trPopupCas.Visible = false; break;
                case "TRE": TypeGen = "_TREE";trPopupCas.Visible = false; break;
                case "DTE": TypeGen = "_TREEREC";trPopupCas.Visible = false; break;
                case "MIX": TypeGen = "_MIX";trPopupCas.Visible = false; break;
                case "PUP": TypeGen = "_POPUP";trPopupCas.Visible = false; break;
                case "PUC": TypeGen = "_POPUP";trPopupCas.Visible = true; break;
                case "CAL": TypeGen = "_CAL";trPopupCas.Visible = false; break;
            }
            return TypeGen;
        }

        private void doLoadFilter()
        {
            // The key combines the application code and user ID, so each user keeps a separate
            // filter per application. saveFilter must build the same key.
            txtFiltr.Text = Bramero.Base.Data.dtSYSettings.GetValue("~NEWFORMFILTER_" + mySettings.APPCODE + "_" + LoginUser.UserID);
        }

        private void saveFilter()
        {
            Bramero.Base.Data.dtSYSettings.SetValue("~NEWFORMFILTER_" + mySettings.APPCODE + "_" + LoginUser.UserID, txtFiltr.Text, "");
        }
        
    }
}
