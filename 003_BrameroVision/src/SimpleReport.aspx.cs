/*
 * Shows a report page whose report is chosen by a Base64-encoded, semicolon-separated option
 * string in the R query value. On first load, getReportKey decodes that string into the type,
 * typevalue and useSQL fields and builds the report parameter collection. Page_Load then reads
 * those fields to point ARxReport1 at a report group or a single report. Members of the admin
 * group also get a configure button showing the parameters as XML in its tooltip. Any exception
 * during this setup is shown in lblErr instead of failing the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using AjaxControlToolkit;
using Bramero.Base.Controls;
using Bramero.Base.Data;
using Bramero.Base.BaseClass;

namespace Bramero.Vision
{
    public partial class SimpleReport : Bramero.Vision.VisionBasePage
    {
        /// <summary>
        /// Report selector taken from the option string: "G" targets a group and "R" a single
        /// report. Any other value, including the empty default when R is absent, leaves both
        /// report keys unset.
        /// </summary>
        private string type = "";
        private string typevalue = "";
        /// <summary>
        /// Decoded option string; each item of its split is read by its eOptionsParam index.
        /// </summary>
        private string Options = "";

        /// <summary>
        /// Defaults to false and is only set to true by getReportKey.
        /// </summary>
        bool useSQL;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    getReportKey();
                    this.ARxReport1.ARxReportPath = mySettings.RPTPath;
                    switch (type)
                    {
                        case "G":
                            this.ARxReport1.ARxGroupKey = typevalue;
                            break;
                        case "R":
                            // Looks up the report by its ID. When a name is found, the key becomes
                            // "ID;Name"; otherwise the bare ID is used.
                            Bramero.Base.Data.dtSYReports temp = Bramero.Base.Data.dtSYReports.DB_GetByID(typevalue);
                            if (temp != null && temp.F_ReportName != null)
                            {
                                this.ARxReport1.ARxReportKey = typevalue + ";" + temp.F_ReportName;
                                temp = null;
                            }
                            else
                                this.ARxReport1.ARxReportKey = typevalue;
                            this.ARxReport1.ARxOptionInSQL = useSQL;
                            break;
                    }
                    this.ARxReport1.ARxListKey = "";
                    if (LoginUser.GroupID == mySettings.AdminGroupID)
                    {
                        this.btnReportConfigure.Visible = true;
                        // Admins see the serialized report parameters as the button's tooltip.
                        btnReportConfigure.ToolTip = this.ARxReport1.ARxParams.GetXml();
                    }

                }
                catch (Exception ex)
                { lblErr.Text = ex.Message; }

            }
            // Runs on every request, postbacks included. The value is URL-encoded to fit the REP
            // query value, then JavaScript-escaped because it sits inside a single-quoted script
            // string.
            btnReportConfigure.ARxOnClick = "modal('ReportConfigure.aspx?REP=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(typevalue)) + "', 1050, 620);";
        }

        public void getReportKey()
        {
            if (Request.QueryString["R"] != null)
            {
                // Base collection built from the session object stored under the WHO key, the
                // user's IDs, the app code and the raw query string. Report slots are added to it
                // below.
                ParamCollection pColl = new ParamCollection(
                  Common.AllParam((Bramero.Vision.Lib.myObject)Session[CurrentFormID],
                  LoginUser.UserID, LoginUser.GroupID, LoginUser.LangID, mySettings.APPCODE,
                  LoginUser.DepID, LoginUser.SecID,
                  Request.QueryString.ToString()));

                // Runs inside Page_Load's try block, so a decode failure surfaces as the lblErr
                // message.
                Options = Shareds.Base64Decode(Request.QueryString["R"].ToString());

                string[] currentOptions = Options.Split(';');

                // Split keeps empty items, so "a;;b" gives three items, and an empty middle slot
                // still counts toward Length.
                if (currentOptions.Length > (int)ARxReport.eOptionsParam.Type)
                {
                    type = currentOptions[(int)ARxReport.eOptionsParam.Type];
                }

                if (currentOptions.Length > (int)ARxReport.eOptionsParam.TypeValue)
                {
                    typevalue = currentOptions[(int)ARxReport.eOptionsParam.TypeValue];
                }
                // An item at the UseSQL index turns SQL on regardless of its text. With exactly
                // UseSQL items, only a last item equal to "useSQL" does.
                if (currentOptions.Length > (int)ARxReport.eOptionsParam.UseSQL)
                {
                    useSQL = true;
                }
                else if (currentOptions.Length > (int)ARxReport.eOptionsParam.UseSQL -1)
                {
                    if(currentOptions[(int)ARxReport.eOptionsParam.UseSQL - 1] == "useSQL")
                        useSQL = true;
                }
                if (currentOptions.Length > (int)ARxReport.eOptionsParam.ParamIn1)
                {
                    // Parameter names are "RP_" plus the enum member name, for example
                    // RP_ParamIn1. Empty items are still added as empty values.
                    pColl.AddParam("RP_" + ARxReport.eOptionsParam.ParamIn1.ToString(), currentOptions[(int)ARxReport.eOptionsParam.ParamIn1]);
                }
                if (currentOptions.Length > (int)ARxReport.eOptionsParam.ParamIn2)
                {
                    pColl.AddParam("RP_" + ARxReport.eOptionsParam.ParamIn2.ToString(), currentOptions[(int)ARxReport.eOptionsParam.ParamIn2]);
                }
                if (currentOptions.Length > (int)ARxReport.eOptionsParam.ParamIn3)
                {
                    pColl.AddParam("RP_" + ARxReport.eOptionsParam.ParamIn3.ToString(), currentOptions[(int)ARxReport.eOptionsParam.ParamIn3]);
                }
                if (currentOptions.Length > (int)ARxReport.eOptionsParam.ParamIn4)
                {
                    pColl.AddParam("RP_" + ARxReport.eOptionsParam.ParamIn4.ToString(), currentOptions[(int)ARxReport.eOptionsParam.ParamIn4]);
                }
                if (currentOptions.Length > (int)ARxReport.eOptionsParam.ParamIn5)
                {
                    pColl.AddParam("RP_" + ARxReport.eOptionsParam.ParamIn5.ToString(), currentOptions[(int)ARxReport.eOptionsParam.ParamIn5]);
                }
                if (currentOptions.Length > (int)ARxReport.eOptionsParam.ParamIn6)
                {
                    pColl.AddParam("RP_" + ARxReport.eOptionsParam.ParamIn6.ToString(), currentOptions[(int)ARxReport.eOptionsParam.ParamIn6]);
                }
                if (currentOptions.Length > (int)ARxReport.eOptionsParam.ParamIn7)
                {
                    pColl.AddParam("RP_" + ARxReport.eOptionsParam.ParamIn7.ToString(), currentOptions[(int)ARxReport.eOptionsParam.ParamIn7]);
                }
                if (currentOptions.Length > (int)ARxReport.eOptionsParam.ParamOrigin)
                {
                    pColl.AddParam("RP_" + ARxReport.eOptionsParam.ParamOrigin.ToString(), currentOptions[(int)ARxReport.eOptionsParam.ParamOrigin]);
                }
                if (currentOptions.Length > (int)ARxReport.eOptionsParam.TypeOut)
                {
                    pColl.AddParam("RP_" + ARxReport.eOptionsParam.TypeOut.ToString(), currentOptions[(int)ARxReport.eOptionsParam.TypeOut]);
                }
                if (currentOptions.Length > (int)ARxReport.eOptionsParam.FileNameOut)
                {
                    pColl.AddParam("RP_" + ARxReport.eOptionsParam.FileNameOut.ToString(), currentOptions[(int)ARxReport.eOptionsParam.FileNameOut]);
                }
                if (currentOptions.Length > (int)ARxReport.eOptionsParam.ReportActionType)
                {
                    // A "useSQL" marker in the action slot is passed on as the PDF action.
                    if (currentOptions[(int)ARxReport.eOptionsParam.ReportActionType] == "useSQL")
                    {
                        pColl.AddParam("RP_" + ARxReport.eOptionsParam.ReportActionType.ToString(), "PDF");
                    }
                    else
                    {
                        pColl.AddParam("RP_" + ARxReport.eOptionsParam.ReportActionType.ToString(), currentOptions[(int)ARxReport.eOptionsParam.ReportActionType]);
                    }
                }

                // Only assigned when R is present.
                ARxReport1.ARxParams = pColl.getParams();
            }


        }
        private string CurrentFormID
        {
            get
            {
                // The WHO value is the session key read in getReportKey; when it is absent, the
                // key is empty.
                if (Request.QueryString["WHO"] != null)
                {
                    return Request.QueryString["WHO"].ToString();
                }
                return "";
            }
        }
    }
}
