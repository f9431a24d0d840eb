/*
 * Works as a redirector and as an admin toolbox for building links. When the query string carries
 * B (a Base64 link) or L (a plain link), it checks that the target stays on this host, moves any
 * "&W=" tail into Session["ADDWHERE"] and redirects. Without them, the button handlers encode and
 * decode links and text, and build script fragments: URL commands, SELECT parameter lists, anchor
 * expressions and report strings. They read the form object kept in session under the wnp value
 * followed by FID, plus the report and command tables. Labels and drop-down lists are filled only
 * on the first load.
 */
using Bramero.Vision.Lib.Data;
using System;
using System.Linq;
using System.Web;
using Bramero.Base;
using Bramero.Base.Data;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Vision.Lib;
using Bramero.Base.Controls;
using Bramero.Vision;
using AjaxControlToolkit;
using System.Web.Services;

namespace Bramero.Vision
{
    public partial class LinkManager : VisionBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Labels and lists are filled only on the first load. Postbacks keep their values and
            // the user's selections.
            if (!Page.IsPostBack)
            {
                doTranslate();
                doLoadDdlReports();
            }

            // B is handled before L and Link, and every branch that redirects, or fails the host
            // check, returns from Page_Load. The rest of the page then never runs for that
            // request.
            if (QS_B != "")
            {
                string link = Decode(QS_B);
                // Only the part before "&W=" is checked, because that is the address the request
                // is sent on to.
                if (!IsLocalUrl(link.Contains("&W=") ? link.Substring(0, link.IndexOf("&W=")) : link)) return;
                // For example, "/Form.aspx?FID=5&W=x=1" stores "x=1" in ADDWHERE and redirects to
                // "/Form.aspx?FID=5".
                if (link.Contains("&W="))
                {
                    Session["ADDWHERE"] = link.Substring(link.IndexOf("&W=") + 3);
                    Response.Redirect(link.Substring(0, link.IndexOf("&W=")));
                    return;
                }
                else
                {
                    Response.Redirect(link);
                    return;
                }
            }

            // Same steps as for B, but the value is taken as is, with no Base64 decoding.
            if (QS_L != "")
            {
                string link = QS_L;
                if (!IsLocalUrl(link.Contains("&W=") ? link.Substring(0, link.IndexOf("&W=")) : link)) return;
                if (link.Contains("&W="))
                {
                    Session["ADDWHERE"] = link.Substring(link.IndexOf("&W=") + 3);
                    Response.Redirect(link.Substring(0, link.IndexOf("&W=")));
                    return;
                }
                else
                {
                    Response.Redirect(link);
                    return;
                }
            }

            if (QS_Link != "")
            {
                // Any exception while building the address is swallowed, so the result box keeps
                // its previous text.
                txtToEncode.Text = QS_Link;
                try
                {
                    txtResultToBase64.Text = Request.Url.ToString().Substring(0, Request.Url.ToString().IndexOf("?")).Replace("LinkManager.aspx", "Link.aspx") + "?B=" + Encode(txtToEncode.Text);
                }
                catch (Exception)
                { }
            }
        }

        private void doTranslate()
        {
            lblToEncode.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1506, "Wpisz link do zakodowania");
            lblToDecode.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1507, "Wpisz link do odkodowania");
            lblAddNew.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1508, "Dodaj komende");
            lblURLParam.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1509, "Kod wyjściowy");
            lblURLEDInput.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1510, "URL encode / decode");
            lblReports.Text = mySettings.GetAdminMsg(this.LoginUser, dtVS_LangMsgsAdmin.eMsg.Msg1511, "Raport");
            lblRunCmd1.Text = "RunCmd1";
        }

        protected void btnEncodeToBase64_Click(object sender, EventArgs e)
        {
            txtResultToBase64.Text = Request.Url.GetLeftPart(UriPartial.Path).Replace("LinkManager.aspx", "Link.aspx") + "?B=" + Encode(txtToEncode.Text);
        }

        protected void btnDecodeFromBase64_Click(object sender, EventArgs e)
        {
            txtResultFromBase64.Text = Decode(txtToDecode.Text);
        }

        /// <summary>
        /// This getter and the ones below return an empty string when the parameter is absent, so
        /// callers test against "" rather than null.
        /// </summary>
        public string QS_L
        {
            get
            {
                return Request.QueryString["L"] != null ? Request.QueryString["L"].ToString() : "";
            }
        }

        public string QS_B
        {
            get
            {
                return Request.QueryString["B"] != null ? Request.QueryString["B"].ToString() : "";
            }
        }

        public string FormID
        {
            get
            {
                return Request.QueryString["FID"] != null ? Request.QueryString["FID"].ToString() : "";
            }
        }

        public string QS_Link
        {
            get
            {
                return Request.QueryString["Link"] != null ? Request.QueryString["Link"].ToString() : "";
            }
        }

        public string QS_LinkAbs
        {
            get
            {
                string LinkAbs = "";
                LinkAbs = Request.Url.Scheme + "://" + Request.Url.Authority + "/";
                string Link = QS_Link.Replace(LinkAbs, "");
                return Link.Replace("&R=1", "");
            }
        }

        /// <summary>
        /// Czy link prowadzi w obrębie tej aplikacji
        /// </summary>
        private bool IsLocalUrl(string url)
        {
            Uri target;
            // The url is resolved against the current request, so a relative path always lands on
            // this host. Backslashes become slashes first, so "\\other\x" is read as "//other/x",
            // which resolves to host "other" and fails.
            return Uri.TryCreate(Request.Url, url.Replace('\\', '/'), out target) && target.GetLeftPart(UriPartial.Authority) == Request.Url.GetLeftPart(UriPartial.Authority);
        }

        public string Encode(string str)
        {
            return Bramero.Base.BaseClass.Shareds.Base64Encode(str);
        }

        public string Decode(string str)
        {
            return Bramero.Base.BaseClass.Shareds.Base64Decode(str);
        }



        protected void btnGenerateURLParam_Click(object sender, EventArgs e)
        {
            string Var = "";
            // Pieces are joined as SQL string concatenation. Each piece ends with
            // ";'+char(13)+char(10)", and each later piece starts with "+'". RUNCMD is added only
            // inside this branch, so a chosen command with neither ADDNEW nor SQL still gives the
            // plain form.
            if (chkAddNew.Checked || txtSQL.Text != "")
            {
                if (chkAddNew.Checked)
                {
                    Var += "ADDNEW" + ";'+char(13)+char(10)";
                }
                if (txtSQL.Text != "")
                {
                    if (Var != "") Var += "+'";
                    // Single quotes are doubled so the SQL text stays valid inside the quoted
                    // literal.
                    Var += "SQL " + txtSQL.Text.Replace("'", "''") + ";'+char(13)+char(10)";
                }
                if (ddlRunCmd1.ARxValue != null)
                {
                    if (Var != "") Var += "+'";
                    Var += "RUNCMD " + ddlRunCmd1.ARxValue.ToString() + ";'+char(13)+char(10)";
                }
                if (Var != "")
                {
                    // With only ADDNEW checked and a link of "Form.aspx?FID=3", the result is "URL
                    // 'Form.aspx?FID=3&QSC=ADDNEW;'+char(13)+char(10):=useSQL;".
                    Var = "URL '" + QS_LinkAbs + "&QSC=" + Var;
                    Var += ":=useSQL;";
                }
            }
            else Var = "URL " + QS_LinkAbs + ";";
            // The plain branch yields, for example, "URL Form.aspx?FID=3;".
            txtURLParam.Text = Var;
        }

        protected void btnGenSQL_Click(object sender, EventArgs e)
        {
            // The session key is wnp followed by FID. Without that entry the result is just
            // "SELECT ".
            Lib.myObject MO = (Lib.myObject)Session[wName2 + FormID];

            string SQL = "";

            if (MO != null)
            {
                for (int i = 0; i < MO.myConfigure.Controls.Length; i++)
                {
                    dtVS_FormFields Col = MO.myConfigure.Controls[i];
                    if (Col.IsDBField)
                    {
                        SQL += "@" + Col.F_FieldName + "=null, ";
                    }
                }
            }

            // Fields A and B give "SELECT @A=null, @B=null, ", keeping the trailing comma and
            // space.
            txtSQL.Text = "SELECT " + SQL;

        }

        protected void btnGenerateHyperlink_Click(object sender, EventArgs e)
        {
            Lib.myObject MO = (Lib.myObject)Session[wName2 + FormID];

            string PK = "";
            if (MO != null)
            {
                for (int i = 0; i < MO.myConfigure.PK.Length; i++)
                {
                    dtVS_FormFields Col = MO.myConfigure.PK[i];
                    if (Col.IsDBField)
                    {
                        // Key fields Id=5 and Sub=x give "[Id]='5' AND [Sub]='x' ".
                        PK += (PK == "" ? "[" : "AND [") + Col.F_FieldName + "]='" + Col.Value + "' ";
                    }
                }
            }
            // Without the form in session there is no object to link to.
            if (MO == null) return;


            // Quotes in PK are doubled because PK is placed inside a SQL string literal. For LST
            // objects the update-object prefix is left out and the last argument is 0. Other
            // object types get "UpdateObject:" before PK and 1.
            txtURLParam.Text =
                "'<a href=\"'+ dbo.VS_CreateLink('" + QS_LinkAbs + "','" + (MO.myConfigure.Form.F_ObjType == "LST" ? "" : (MO.myConfigure.Form.F_UpdateObject == null ? "!!! UpdateObject NULL!!" : MO.myConfigure.Form.F_UpdateObject) + ":") + PK.Replace("'", "''") + "'," + (MO.myConfigure.Form.F_ObjType == "LST" ? "0" : "1") + ")+'\">";
            // The link body is either an icon or a fixed text. The closing "'" ends the SQL
            // literal opened at the start.
            if (chkImage.Checked)
            {
                txtURLParam.Text += "<img border=\"0\" src=\"/Images/16x16/History.png\" title=\"Przejdź\" />";
            }
            else
            {
                txtURLParam.Text += "Przekierowanie";
            }
            txtURLParam.Text += "</a>'";
        }


        protected void btnUrlEncode_Click(object sender, EventArgs e)
        {
            txtURLEDOutput.Text = System.Web.HttpUtility.UrlEncode(txtURLEDInput.Text);
        }

        protected void btnUrlDecode_Click(object sender, EventArgs e)
        {
            txtURLEDOutput.Text = System.Web.HttpUtility.UrlDecode(txtURLEDInput.Text);
        }

        protected void btnHTMLEncode_Click(object sender, EventArgs e)
        {
            txtURLEDOutput.Text = System.Web.HttpUtility.HtmlEncode(txtURLEDInput.Text);
        }

        protected void btnHTMLDecode_Click(object sender, EventArgs e)
        {
            txtURLEDOutput.Text = System.Web.HttpUtility.HtmlDecode(txtURLEDInput.Text);
        }

        private void doLoadDdlReports()
        {
            ddlReports.Items.Clear();
            // The empty first item leaves nothing chosen until the user picks an entry.
            ddlReports.Items.Add(new ListItem("", ""));
            dtSYReports[] lstReports = dtSYReports.DB_Get();
            foreach (dtSYReports Report in lstReports)
            {
                ddlReports.Items.Add(new ListItem("[" + Report.F_ReportID + "] - " + Report.F_ReportName, Report.F_ReportID));
            }

            //for runcmd
            ddlRunCmd1.Items.Clear();
            ddlRunCmd1.Items.Add(new ListItem("", ""));
            // Commands are listed only for the form named by FID.
            dtVS_FormCmd[] lstCommands = dtVS_FormCmd.DB_GetByFormID(FormID);
            foreach (dtVS_FormCmd Command in lstCommands)
            {
                ddlRunCmd1.Items.Add(new ListItem("[" + Command.F_Code + "] - " + Command.F_Description, Command.F_Code));
            }
        }

        protected void ddlReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlReports.ARxValue != null)
            {
                dtSYReports Report = dtSYReports.DB_GetByID(ddlReports.ARxValue.ToString());
                // Report 7 "Sales" with fields A and B, where B is flagged not used, gives
                // "R:=7;Sales;A=;B=<#nieuzywany#>;".
                txtReportLink.Text = "R:=" + ddlReports.ARxValue.ToString() + ";" + Report.F_ReportName + ";";
                dtSYReportFields[] RF = dtSYReportFields.DB_GetByReportID(ddlReports.ARxValue.ToString());
                foreach (dtSYReportFields Rf in RF)
                {
                    txtReportLink.Text += Rf.F_FieldID + "=" + (Rf.F_NoUsed ? "<#nieuzywany#>" : "") + ";";
                }
            }
        }

        public string wName2
        {
            get
            {
                // Together with FID, this value forms the session key under which the form object
                // is read.
                return Request.QueryString["wnp"] != null ? Request.QueryString["wnp"].ToString() : "";
            }
        }
    }
}
