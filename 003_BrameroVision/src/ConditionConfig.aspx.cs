/*
 * Edits a list of condition rows in a popup and returns them as one ";"-separated string. A Base64
 * DATA query parameter seeds a DataTable kept in view state, the repeater shows it, and the row
 * commands and the save button change it. Every change ends in doLoad, which rebinds the list,
 * clears the editor and rewrites the return string into hdfRet. The TYPE query value decides
 * whether a row has two items (condition, clause) or three (with a replacement), and that one
 * choice drives both parsing and output, so the string round-trips.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Text;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using System.Web.UI.HtmlControls;
using Bramero.Base.Controls;

namespace Bramero.Vision
{
    public partial class ConditionConfig : VisionAdminBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request; on postbacks the list comes back from view
            // state, and reading the query string again would add its rows a second time.
            if (!IsPostBack)
            {
                doTranslate();
                doLoadddlVariables();
                btnClause.ARxModalFormLink = "SourceConfig.aspx?FID=" + EncodeQueryValue(this.FormID);
                btnRepTo.ARxModalFormLink = "SourceConfig.aspx?FID=" + EncodeQueryValue(this.FormID);
                // The table must be filled from the query string before doLoad binds it, so these
                // two calls keep this order.
                doLoadFromQS();
                doLoad();
            }
        }
        /// <summary>
        /// UrlEncode leaves apostrophes as they are, so they are percent-encoded here as well; a
        /// null value becomes an empty string.
        /// </summary>
        private static string EncodeQueryValue(string value)
        {
            return HttpUtility.UrlEncode(value ?? "").Replace("'", "%27");
        }
        private void doTranslate()
        {
            lblCond.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Condition, "Warunek");
            lblClause.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Clause, "Klauzula");
            lblRepTo.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Clause, "Zamień na");
        }
        private void doLoadddlVariables()
        {
            Common.doPopulateVariable(this.myObject, ref ddlVariables, false);
            foreach (ListItem li in ddlVariables.Items)
            {
                // Items whose value begins with "@" lose their first character in both value and
                // text, so value "@Name" becomes "Name".
                if (li.Value.StartsWith("@"))
                {
                    li.Value = li.Value.Substring(1);
                    li.Text = li.Text.Substring(1);
                }
            }
        }

        #region mechanizm tworzenia listy warunków

        /// <summary>
        /// Created with its three columns on first access and stored under view state key "T", so
        /// edits survive postbacks; on_Command and doSave treat command arguments and the hdfID
        /// value as row indexes into this table.
        /// </summary>
        public DataTable DT
        {
            get
            {
                if (this.ViewState["T"] == null)
                {
                    DT = CreateDatatable();
                    this.ViewState["T"] = DT;
                    return DT;
                }
                else
                    return (DataTable)this.ViewState["T"];
            }
            set
            {
                this.ViewState["T"] = value;
            }
        }

        private myObject mO = null;
        /// <summary>
        /// Built on first use from the form ID and the user ID, then reused for the rest of the
        /// request.
        /// </summary>
        public myObject myObject
        {
            get
            {
                if (mO == null)
                    mO = new myObject(new Configure(this.FormID, this.LoginUser.UserID));

                return mO;
            }
        }

        private void doLoad()
        {
            rpList.DataSource = DT;
            rpList.DataBind();
            hdfID.ARxValue = "";
            txtCond.Text = "";
            txtClause.Text = "";
            txtRepTo.Text = "";
            doSetRet();
        }
        private void doLoadFromQS()
        {
            try
            {
                // Query-string decoding turns "+" into spaces, so spaces are turned back into "+"
                // before the Base64 decoding.
                string cond = Bramero.Base.BaseClass.Shareds.Base64Decode(Request.QueryString["DATA"].ToString().Replace(" ","+"));
                if (cond != "")
                {
                    // Items are split on ";" keeping empty entries, so an empty condition or
                    // clause keeps every later item in its own column.
                    string[] cnd = cond.Split(new string[] { ";" }, StringSplitOptions.None);
                    int step = 1;
                    if(IsCR)
                        step = 3;
                    else
                        step =2;
                    // Rows are read in groups of step items: "a;b;c;d;" splits into five items, so
                    // with step 2 the loop runs for i=0 and i=2 and stops at i=4, giving rows
                    // (a,b) and (c,d) and dropping the empty item after the final ";".
                    for (int i = 0; i + step <= cnd.Length; i = i + step)
                    {
                        DataRow dr = DT.NewRow();
                        dr["Cond"] = cnd[i];
                        // A trailing incomplete group is skipped by the loop, and a missing DATA
                        // parameter gives an empty list through the empty catch.
                        dr["Clause"] = cnd[i + 1];
                        if (IsCR)
                        {
                            dr["RepTo"] = cnd[i + 2];
                        }
                        DT.Rows.Add(dr);
                    }
                }
            }
            catch (Exception)
            { }
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            doSave();
        }

        private DataTable CreateDatatable()
        {
            DataTable Ret = new DataTable();
            DataColumn C;
            C = new DataColumn("Cond", System.Type.GetType("System.String"));
            Ret.Columns.Add(C);
            C = new DataColumn("Clause", System.Type.GetType("System.String"));
            Ret.Columns.Add(C);
            C = new DataColumn("RepTo", System.Type.GetType("System.String"));
            Ret.Columns.Add(C);

            return Ret;
        }

        /// <summary>
        /// "E" copies the chosen row into the editor and keeps its index in hdfID so the next save
        /// overwrites that row; "D" deletes the row and reloads, which also clears any edit in
        /// progress.
        /// </summary>
        protected void on_Command(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "E": //EDYCJA
                    {
                        int Nr = int.Parse(e.CommandArgument.ToString());
                        DataRow DR = DT.Rows[Nr];
                        hdfID.ARxValue = Nr.ToString();
                        txtCond.Text = DR["Cond"].ToString();
                        txtClause.Text = DR["Clause"].ToString();
                        if(IsCR)
                            txtRepTo.Text = DR["RepTo"].ToString();
                        break;
                    }
                case "D": //USUNIECIE
                    {
                        DataRow DR = DT.Rows[int.Parse(e.CommandArgument.ToString())];
                        DR.Delete();
                        doLoad();
                        break;
                    }
            }
        }

        private void doSave()
        {
            DataRow DR;
            // An empty hdfID means a new row is appended; otherwise its value is the index stored
            // by the "E" command, and that row is overwritten in place.
            if ((hdfID.ARxValue == null) || ((object)hdfID.ARxValue == (object)""))
            {
                DR = DT.NewRow();
                DR["Cond"] = txtCond.Text;
                DR["Clause"] = txtClause.Text;
                if(IsCR)
                    DR["RepTo"] = txtRepTo.Text;
                DT.Rows.Add(DR);
            }
            else
            {
                int Nr = int.Parse(hdfID.ARxValue.ToString());
                DR = DT.Rows[Nr];
                DR["Cond"] = txtCond.Text;
                DR["Clause"] = txtClause.Text;
                if (IsCR)
                    DR["RepTo"] = txtRepTo.Text;
            }
            // doLoad clears hdfID, so every save ends editing mode and the next save adds a new
            // row.
            doLoad();
        }
        /// <summary>
        /// Each item is followed by ";", so rows ("x&gt;1","A") and ("y","B") without TYPE=CR give
        /// "x&gt;1;A;y;B;", the same form that doLoadFromQS splits back; RepTo is written only when
        /// IsCR.
        /// </summary>
        private void doSetRet()
        {
            StringBuilder Ret = new StringBuilder();
            foreach (DataRow DR in DT.Rows)
            {
                  Ret.Append(DR["Cond"].ToString()).Append(";").Append(DR["Clause"].ToString()).Append(";");
                if(IsCR)
                    Ret.Append(DR["RepTo"].ToString()).Append(";");
            }
            hdfRet.ARxValue = Ret.ToString();
        }

        #endregion

        #region obsługa parametru FID

        public string FormID
        {
            get
            {
                if (Request.QueryString["FID"] != null)
                    return Request.QueryString["FID"].ToString();
                else
                    return "";
            }
        }

        #endregion

        /// <summary>
        /// Only the exact, case-sensitive TYPE value "CR" turns on the third column.
        /// </summary>
        public bool IsCR
        {
            get
            {
                string Type = Request.QueryString["TYPE"] == null? "" : Request.QueryString["TYPE"].ToString();
                if (Type == "CR")
                    return true;
                else
                    return false;
            }
        }
    }
}
