/*
 * Builds, on first load, a client function selectc for a popup grid hosted inside a parent page.
 * selectc parses the grid and alerts if no row is selected. It then copies values from the
 * selected row to parent controls. Either the single control named by "co" gets the form's
 * F_PopupReturn property, or each "ret" mapping writes a Base64-decoded source column to a parent
 * control, setting checked for checkbox targets. Afterwards it clears the selection, optionally
 * calls the parent's reload_ function named by A, and hides the parent's popup elements. When
 * CheckPopupRight is on, access is checked with dtSYMenus.DB_GetAccess first.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using Bramero.Vision;
using Bramero.Base.Data;

namespace Bramero.Vision
{
public partial class popUp3 : VisionBasePage
{
    /// <summary>
    /// Holds the "ret" query value. An empty value means single-value mode using "co".
    /// </summary>
    private string returns = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["ret"] != null)
            returns = Request.QueryString["ret"];

        if (!IsPostBack && mySettings.CheckPopupRight == true)
        {
            // Access is checked against menu entries for FID, using the pattern "FID=<id>&%"
            // together with the user's group and the app code.
            if (!dtSYMenus.DB_GetAccess(LoginUser.GroupID, mySettings.APPCODE, "", FormID, "FID=" + FormID + "&%"))             
                Response.Redirect("AccessDenied.aspx"); 
        }




        if (!this.Page.IsPostBack)
        {
            string Ta = "";
             // Ta is the parent ID prefix. For example, T=Edit gives "Edit_", and no T gives an
             // empty prefix.
             Ta =  HttpUtility.JavaScriptStringEncode((ParentType + (ParentType != "" ? "_" : "")));

            liScript.Text = "<script type=\"text/javascript\" language=\"javascript\">\n";
            liScript.Text += "  function selectc()\n";
            liScript.Text += "  {\n";
            // Client names are built from the grid's ClientID. With ClientID G the script calls
            // Gparse() and reads GSelectedValue and GSelecteds.
            liScript.Text += "  " + Simple.myGrid2.ClientID + "parse();\n";
            liScript.Text += "      if (" + Simple.myGrid2.ClientID + "SelectedValue==null)\n";
            liScript.Text += "      {\n";
            liScript.Text += "          alert('Nie wybrano żadnej wartości!');\n";
            liScript.Text += "          return;\n";
            liScript.Text += "      }\n";


            // Single-value mode expects a "co" request value naming the parent element. Returned()
            // supplies the property read from the selected row.
            if (returns == "")
                liScript.Text += "       parent.document.getElementById('" + HttpUtility.JavaScriptStringEncode(Request["co"].ToString()) + "').value=" + Simple.myGrid2.ClientID + "Selecteds." + Returned() + ";\n";
            else
            {
                // Entries are separated by ";" and have the form target<-source or target<source.
                // Replacing "<-" with "<" makes both forms split into [0]=target and [1]=source.
                // Example: "Name<-CustName;City<-CustCity" gives two mappings, and an empty entry
                // from a trailing ";" is skipped.
                string[] cc = returns.Split(';');

                // In debug mode the script first collects every mapped target missing from the
                // parent page and reports them all in one alert.
                if (Simple.myObject.myConfigure.InDebug)
                {
                    liScript.Text += "       var err = '';\n";
                    for (int i2 = 0; i2 < cc.Length; i2++)
                    {
                        string wPo = cc[i2].Replace("<-", "<");
                        if (wPo != "")
                        {
                            liScript.Text += "       if (parent.document.getElementById('" + Ta + mySettings.GetClientIDFromObjects(wName + ParentFormID, wPo.Split('<')[0], Session ) + "') == null)\n";
                            liScript.Text += "           err += '" + HttpUtility.JavaScriptStringEncode(wPo.Split('<')[0]) + "\\n';\n";
                        }
                    }
                    liScript.Text += "        if (err.length > 0)\n";
                    liScript.Text += "            alert('Źle zdefiniowany popup.\\nBrak pól:\\n' + err);\n";
                }


                for (int i = 0; i < cc.Length; i++)
                {
                    string w2 = cc[i].Replace("<-", "<");
                    // Each mapping has its own try block. Any exception, for example from an entry
                    // without "<" or an unknown field, is logged to myError with the entry text,
                    // and the remaining mappings are still processed.
                    try
                    {
                        if (w2 != "")
                        {
                            liScript.Text += "       if (parent.document.getElementById('" + Ta + mySettings.GetClientIDFromObjects(this.wName + ParentFormID, w2.Split('<')[0], Session) + "') != null)\n";

                            // Checkbox targets get checked from the decoded text, lowercased and
                            // parsed as a boolean. All other targets get value from the decoded
                            // text. The source property name comes from
                            // getField2(source).F_FieldName.
                            if (mySettings.GetmyObject(this.wName + ParentFormID, w2.Split('<')[0], Session).F_ControlType_ == dtVS_FormFields.eControlType.CheckBox)
                            {                               
                                liScript.Text += "           parent.document.getElementById('" + Ta + mySettings.GetClientIDFromObjects(this.wName + ParentFormID, w2.Split('<')[0], Session) + "').checked=Boolean.parse(Base64.decode(" + Simple.myGrid2.ClientID + "Selecteds." + Simple.myObject.getField2(w2.Split('<')[1]).F_FieldName + ").toLowerCase());\n";
                            }
                            else
                            {

                                liScript.Text += "           parent.document.getElementById('" + Ta + mySettings.GetClientIDFromObjects(this.wName + ParentFormID, w2.Split('<')[0], Session) + "').value=Base64.decode(" + Simple.myGrid2.ClientID + "Selecteds." + Simple.myObject.getField2(w2.Split('<')[1]).F_FieldName + ");\n";
                            }
                        }

                    }
                    catch (Exception E)
                    {
                        Simple.myObject.myError.Add(E, "Popup return configure [" + w2 + "]");
                    }
                }


            }

            // Clearing the selection means a later call to selectc starts with no row chosen.
            liScript.Text += "        " + Simple.myGrid2.ClientID + "Selecteds=null;\n";
            // A is trimmed. For example, A=Orders makes the script call parent['reload_Orders']().
            if (A != "")
                liScript.Text += "            parent['reload_" + HttpUtility.JavaScriptStringEncode(A) + "']();\n";
            // The popup element IDs use ParentType with no underscore. For example, T=Edit targets
            // Editdpu2 and Editdpu2Master.
            liScript.Text += "            parent.document.getElementById('" + HttpUtility.JavaScriptStringEncode(ParentType) + "dpu2').style.display='none';\n";
            liScript.Text += "            parent.document.getElementById('" + HttpUtility.JavaScriptStringEncode(ParentType) + "dpu2Master').style.display='none';\n";
            liScript.Text += "    }\n";
            liScript.Text += "  </script>";
        }     


    }
    /// <summary>
    /// The query-string properties below (T, KTO, FID and A) each return an empty string when their
    /// key is missing.
    /// </summary>
    private string ParentType
    {
        get
        {
            if (Request.QueryString["T"] != null)
                return Request.QueryString["T"];
            else
                return "";
        }
    }

    public string ParentFormID
    {
        get
        {
            string S = "";
            if (Request.QueryString["KTO"] != null)
                S = Request.QueryString["KTO"].ToString();
            return S;
        }
    }

    public string FormID
    {
        get
        {
            string S = "";
            if (Request.QueryString["FID"] != null)
                S = Request.QueryString["FID"].ToString();
            return S;
        }
    }
    public string A
    {
        get
        {
            string S = "";
            if (Request.QueryString["A"] != null)
                S = Request.QueryString["A"].ToString();
            return S.Trim();
        }
    }
    /// <summary>
    /// Returns the configured form's F_PopupReturn, or an empty string when no form is configured.
    /// </summary>
    public string Returned()
    {
        if (Simple.myObject.myConfigure.Form != null)
            return Simple.myObject.myConfigure.Form.F_PopupReturn;
        else
            return "";
    }
}
}
