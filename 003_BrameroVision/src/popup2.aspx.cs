/*
 * Builds a client-side selectc() function on first load. It reads the row selected in the Simple
 * control's grid, or its tree when showTree is set, and copies values into fields of the opener
 * window. It then clears the selection, optionally calls the opener's reload_ function named by A,
 * and closes the popup. The "ret" parameter decides whether one value goes to the element named by
 * "co" or several mapped fields are filled. When CheckPopupRight is on, a FID access check runs
 * first.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Base.Data;
using Bramero.Base;

namespace Bramero.Vision
{
	public partial class popUp2 : VisionBasePage
	{


		private string ParentType
		{
			get
			{
				if (Request.QueryString["T"] != null)
				{
					return Request.QueryString["T"];
				}
				return "";
			}
		}



		protected void Page_Load(object sender, EventArgs e)
		{
			if (Request.QueryString["ret"] != null)
			{
				// Read on every request, not only the first, so returns is set before the script
				// is built.
				returns = Request.QueryString["ret"];
			}
			if (!IsPostBack)
			{
				// check access
				if (mySettings.CheckPopupRight)
				{
					if (!Bramero.Base.Data.dtSYMenus.DB_GetAccess(LoginUser.GroupID, mySettings.APPCODE, "", this.FormID, "FID=" + this.FormID + "&%"))
						Response.Redirect("AccessDenied.aspx");
				}
			}
			if (!this.Page.IsPostBack)
			{
				// create selected command
				string suff = ParentType + (ParentType != "" ? "_" : "");
				liScript.Text = "<script type=\"text/javascript\" language=\"javascript\">\n";
				liScript.Text += "  function selectc()\n";
				liScript.Text += "  {\n";
				liScript.Text += "      " + Simple.myGrid2.ClientID + "parse();\n";
				liScript.Text += "      if (" + getObjectID + "SelectedValue==null)\n";
				liScript.Text += "      {\n";
				liScript.Text += "          alert('Nie wybrano żadnej wartości!');\n";
				liScript.Text += "          return;\n";
				liScript.Text += "      }\n";
				// Without ret, a single value goes to the element named by the "co" parameter,
				// which must be present. The property read is F_PopupReturn.
				if (returns == "")
				{
					liScript.Text += "       opener.document.getElementById('" + HttpUtility.JavaScriptStringEncode(Request["co"].ToString()) + "').value=" + getObjectID + "Selecteds." + Returned() + ";\n";
				}
				else
				{
					// ret lists target-source pairs separated by ';', written "a<-b" or "a<b". For
					// example, "NAME<-CUST;ID<-CID" gives NAME/CUST and ID/CID. Empty entries,
					// such as the one after a trailing ';', are skipped.
					string[] rets = returns.Split(';');
					// In debug mode the script collects every target whose element is missing in
					// the opener and shows them all in a single alert.
					if (Simple.myObject.myConfigure.InDebug)
					{
						liScript.Text += "       var err = '';";
						for (int i = 0; i < rets.Length; i++)
						{
							string col = rets[i].Replace("<-", "<");
							if (col != "")
							{
								// The target id is resolved from session objects stored under
								// wName plus the parent form id (KTO).
								liScript.Text += "       if (opener.document.getElementById('" + HttpUtility.JavaScriptStringEncode(suff + mySettings.GetClientIDFromObjects(wName + this.ParentFormID, col.Split('<')[0], Session)) + "') == null)\n";
								liScript.Text += "           err += '" + HttpUtility.JavaScriptStringEncode(col.Split('<')[0]) + "\\n';\n";
							}
						}
						liScript.Text += "        if (err.length > 0)\n";
						liScript.Text += "            alert('Źle zdefiniowany popup.\\nBrak pól:\\n' + err);\n";
					}
					if (Request.QueryString["showTree"] == null)
					{
						for (int i = 0; i < rets.Length; i++)
						{
							string col = rets[i].Replace("<-", "<");
							if (col != "")
							{
								liScript.Text += "       if (opener.document.getElementById('" + HttpUtility.JavaScriptStringEncode(suff + mySettings.GetClientIDFromObjects(wName + this.ParentFormID, col.Split('<')[0], Session)) + "') != null)\n";
								// The source side is mapped through getField2 to its field name.
								// The value is Base64-decoded on the client, and each assignment
								// is skipped if its target element is absent.
								liScript.Text += "           opener.document.getElementById('" + HttpUtility.JavaScriptStringEncode(suff + mySettings.GetClientIDFromObjects(wName + this.ParentFormID, col.Split('<')[0], Session)) + "').value=Base64.decode(" + getObjectID + "Selecteds." + this.Simple.myObject.getField2(col.Split('<')[1]).F_FieldName + ");\n";
							}
						}
					}
					else
					{
						// In tree mode ret only selects this branch: the tree's F_FieldTreeID
						// value goes to the "co" element.
						liScript.Text += "       if (opener.document.getElementById('" + HttpUtility.JavaScriptStringEncode(Request["co"].ToString()) + "') != null)\n";
						liScript.Text += "       opener.document.getElementById('" + HttpUtility.JavaScriptStringEncode(Request["co"].ToString()) + "').value=" + getObjectID + "Selecteds." + this.Simple.myObject.myConfigure.Form.F_FieldTreeID + ";\n";
					}
				}

				liScript.Text += "        " + getObjectID + "Selecteds=null;\n";
				if (A != "")
				{
					liScript.Text += "            opener['reload_" + HttpUtility.JavaScriptStringEncode(A) + "']();\n";
				}
				liScript.Text += "            window.close();\n";
				liScript.Text += "    }\n";
				liScript.Text += "  </script>";
			}
		}
		public string ParentFormID
		{
			get
			{
				string textValue = "";
				if (Request.QueryString["KTO"] != null)
				{
					textValue = Request.QueryString["KTO"].ToString();
				}
				return textValue;
			}
		}
		public string FormID
		{
			get
			{
				string formID = "";
				if (Request.QueryString["FID"] != null)
				{
					formID = Request.QueryString["FID"].ToString();
				}
				return formID;
			}
		}
		/// <summary>
		/// Trimmed, so a whitespace-only A skips the reload call.
		/// </summary>
		public string A
		{
			get
			{
				string A = "";
				if (Request.QueryString["A"] != null)
				{
					A = Request.QueryString["A"].ToString();
				}
				return A.Trim();
			}
		}
		private string returns = "";
		/// <summary>
		/// Returns an empty string when the object has no form configured.
		/// </summary>
		public string Returned()
		{
			if (this.Simple.myObject.myConfigure.Form != null)
			{
				return this.Simple.myObject.myConfigure.Form.F_PopupReturn;
			}
			else
			{
				return "";
			}
		}
		/// <summary>
		/// The client id prefixes the script globals SelectedValue and Selecteds, taken from the
		/// tree when showTree is present and otherwise from the grid.
		/// </summary>
		public string getObjectID
		{
			get
			{
				if (Request.QueryString["showTree"] != null)
				{
					return Simple.myTree.ClientID;
				}
				else
				{
					return Simple.myGrid2.ClientID;
				}
			}
		}

	}
}
