/*
 * On the first load only, sets the return button's caption and fills the section text boxes from
 * the "Data" query value. That value is Base64 text holding "key=value" pairs separated by ';'.
 * Each known key is copied into its matching box. Any failure while decoding or parsing is
 * swallowed, and the boxes keep their markup values. Postbacks do nothing here.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bramero.Vision;
using Bramero.Vision.Lib.Data;
using Bramero.Base.BaseClass;
using Bramero.Base.Controls;
using Bramero.Base.Data;
using Bramero.Base.Configuration;

namespace Bramero.Vision
{
    public partial class SectionNames : VisionAdminBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                doTranslate();
                if (Request.QueryString["Data"] != null)
                {
                    try
                    {
                        // Spaces are turned back into '+' because query-string decoding maps '+'
                        // to a space, which would break the Base64.
                        string b = Bramero.Base.BaseClass.Shareds.Base64Decode(Request.QueryString["Data"].ToString().Replace(" ", "+"));
                        Hashtable ht = new Hashtable();

                        // Example: "A=Intro;B=Body" gives {A: Intro, B: Body}. Items without '='
                        // are skipped, and a value containing '=' keeps only the text before its
                        // next '='. A repeated key makes Hashtable.Add throw, so no box is filled
                        // at all.
                        foreach (string item in b.Split(';'))
                        {
                            string[] itemKey = item.Split('=');
                            if (itemKey.Length > 1)
                            {
                                ht.Add(itemKey[0], itemKey[1]);

                            }
                        }

                        // Keys are matched case-sensitively; absent keys leave their box untouched
                        // and unknown keys are ignored.
                        if (ht["0"] != null) txtSec0.Text = ht["0"].ToString();
                        if (ht["02"] != null) txtSec02.Text = ht["02"].ToString();
                        if (ht["A"] != null) txtSecA.Text = ht["A"].ToString();
                        if (ht["A1"] != null) txtSecA1.Text = ht["A1"].ToString();
                        if (ht["F"] != null) txtSecF.Text = ht["F"].ToString();
                        if (ht["A2"] != null) txtSecA2.Text = ht["A2"].ToString();
                        if (ht["A3"] != null) txtSecA3.Text = ht["A3"].ToString();
                        if (ht["B"] != null) txtSecB.Text = ht["B"].ToString();
                        if (ht["C"] != null) txtSecC.Text = ht["C"].ToString();
                        if (ht["C2"] != null) txtSecC2.Text = ht["C2"].ToString();
                        if (ht["D"] != null) txtSecD.Text = ht["D"].ToString();
                        if (ht["D2"] != null) txtSecD2.Text = ht["D2"].ToString();
                        if (ht["E"] != null) txtSecE.Text = ht["E"].ToString();
                        if (ht["E2"] != null) txtSecE2.Text = ht["E2"].ToString();
                    }
                    catch (Exception)
                    {
                    }
                }
           }
        }
        /// <summary>
        /// Replaces the return button's caption with the admin message looked up for the logged-in
        /// user, passing the current caption along as the last argument.
        /// </summary>
        private void doTranslate()
        {
            btnReturn.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ViewsUnitsBtnReturn, btnReturn.ARxText);
        }
    }
}
