/*
 * Fills ASP.NET drop-down lists for the form designer and resolves the runtime values that Vision
 * forms exchange. The populate methods rebuild a list from one of three sources: fixed items,
 * items built from a form's configuration and sorted through SortList, or object names read from
 * SQL Server. Runtime values flow the other way. RegisterQSVariable and ReadQS copy request
 * query-string values into a form's configuration. RegisterVariable and GetValueFromObject pull
 * field values from other forms held in session under the page's wName plus the form ID. AllParam
 * then flattens all of these into one parameter DataSet. The configuration arrays are changed in
 * place, so callers see the results through the myObject they passed in.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using static Bramero.Vision.Lib.Configure;
using Bramero.Base.Configuration;
using Bramero.Base.BaseClass;
using Bramero.Base.Controls;
using Bramero.Tools.DataAccess;
using Configure = Bramero.Base.Configuration.Configure;
using Shareds = Bramero.Base.BaseClass.Shareds;

namespace Bramero.Vision
{
    /// <summary>
    /// Common Vision methods
    /// </summary>
	public class Common
	{
		/// <summary>A list field's value to save: its empty first choice ("< . . . >") is no value, null.</summary>
		public static object ListValue(ARxDropDownList list)
		{
			// A null ARxValue fails the Equals test and is returned as it is, so the result is
			// null in that case too. Any other text is returned unchanged.
			return "".Equals(list.ARxValue) ? null : list.ARxValue;
		}

		 public static void doPopulateVariable(myObject o
				, ref Bramero.Base.Controls.ARxDropDownList ddl
				, bool fields)
		{
			ddl.Items.Clear();

			// The blank first item lets the list stand for no variable chosen.
			ddl.Items.Add(new ListItem(""));
			ddl.Items.Add(new ListItem("@_AppCode"));
			ddl.Items.Add(new ListItem("@_UserID"));
			ddl.Items.Add(new ListItem("@_GroupID"));
			ddl.Items.Add(new ListItem("@_LangID"));
			ddl.Items.Add(new ListItem("@_DepID"));
			ddl.Items.Add(new ListItem("@_SecID"));

            // o1 is a scratch list that collects one group at a time before it is sorted and
            // copied into ddl.
            ArrayList o1 = new ArrayList();
            

			if (o != null)
			{
				foreach (sQueryStringField p in o.myConfigure.RegisteredVariable)
				{
                    o1.Add(new ListItem("@RV_" + p.OFieldName));
				}
                // Sorting happens per group, so a registered variable never sorts in among the
                // query-string ones.
                SortList(ref o1);
                for (int i = 0; i < o1.Count; i++)
                {
                    // Items were built from text alone, so their Value reads back as the same
                    // text, and the copied entry has equal text and value.
                    ddl.Items.Add(new ListItem(((ListItem)o1[i]).Text, ((ListItem)o1[i]).Value));
                }

                // A fresh list is needed here; reusing the old one would add the registered
                // variables a second time.
                o1 = new ArrayList();
                foreach (sQueryStringField p in o.myConfigure.QueryStringVariable)
                {
                    o1.Add(new ListItem("@QS_" + p.OFieldName));
                }
                SortList(ref o1);
                for (int i = 0; i < o1.Count; i++)
                {
                    ddl.Items.Add(new ListItem(((ListItem)o1[i]).Text, ((ListItem)o1[i]).Value));
                }


                // Fields may be null on a form with no fields; the check keeps the three field
                // loops from running on it.
                if (fields && o.myConfigure.Fields != null)
                {
                    o1 = new ArrayList();
                    foreach (dtVS_FormFields p in o.myConfigure.Fields)
                    {
                        if (p.IsUnboundField)
                        {
                            // Unbound fields are named by F_FieldID, while database fields below
                            // are named by F_FieldName.
                            o1.Add(new ListItem("@NF_" + p.F_FieldID));
                        }
                    }
                    SortList(ref o1);
                    for (int i = 0; i < o1.Count; i++)
                    {
                        ddl.Items.Add(new ListItem(((ListItem)o1[i]).Text, ((ListItem)o1[i]).Value));
                    }

                    o1 = new ArrayList();
					foreach (dtVS_FormFields p in o.myConfigure.Fields)
					{
						if (p.IsDBField)
						{
                            o1.Add(new ListItem("@" + p.F_FieldName));
                        }
                    }
                    SortList(ref o1);
                    for (int i = 0; i < o1.Count; i++)
                    {
                        ddl.Items.Add(new ListItem(((ListItem)o1[i]).Text, ((ListItem)o1[i]).Value));
                    }

                    // The same database fields are listed again with the @OLD_ prefix, so each one
                    // yields two entries, such as @Name and @OLD_Name.
                    o1 = new ArrayList();
					foreach (dtVS_FormFields p in o.myConfigure.Fields)
					{
						if (p.IsDBField)
						{
                            o1.Add(new ListItem("@OLD_" + p.F_FieldName));
                        }
                    }
                    SortList(ref o1);
                    for (int i = 0; i < o1.Count; i++)
                    {
                        ddl.Items.Add(new ListItem(((ListItem)o1[i]).Text, ((ListItem)o1[i]).Value));
                    }
                }
			}

		}

        /// <summary>
        /// Lists only controls flagged F_JSRegControl. Each entry is the lower-cased control type
        /// followed by the field ID; for example, type TXT and field ID 5 give txt5. There is no
        /// blank first entry, and the list stays empty when o or its Fields is null.
        /// </summary>
        public static void doPopulateJSVariable(myObject o
                , ref Bramero.Base.Controls.ARxDropDownList ddl)
        {
            ddl.Items.Clear();

            ArrayList o1 = new ArrayList();
            if (o != null)
            {
                if (o.myConfigure.Fields != null) 
                {
                    foreach (dtVS_FormFields p in o.myConfigure.Fields)
                    {
                        if (p.F_JSRegControl)
                        {
                            o1.Add(new ListItem(p.F_ControlType.ToLower()+p.F_FieldID));
                        }
                    }
                    SortList(ref o1);
                    for (int i = 0; i < o1.Count; i++)
                    {
                        ddl.Items.Add(new ListItem(((ListItem)o1[i]).Text, ((ListItem)o1[i]).Value));
                    }
                }
            }

        }

        /// <summary>
        /// Lists every form returned by dtVS_Forms.DB_Get after a blank first choice. The text is
        /// "[ID] - title", with the title passed through Shareds.RemoveHtmlTags, and the value is
        /// the bare form ID, so selecting an item yields just the ID.
        /// </summary>
        public static void doPopulateObjects(ref Bramero.Base.Controls.ARxDropDownList ddl)
		{
			ddl.Items.Clear();
			ddl.Items.Add(new ListItem("<...>", ""));

			dtVS_Forms[] Forms = dtVS_Forms.DB_Get();

			foreach (dtVS_Forms d in Forms)
			{
				ddl.Items.Add(new ListItem("[" + d.F_FormID + "] - " + Shareds.RemoveHtmlTags(d.F_Title), d.F_FormID));
			}
		}

        /// <summary>
        /// type is a comma-separated list of SQL Server sysobjects xtype codes, each optionally
        /// quoted. When type is empty, the method returns without touching ddl, not even clearing
        /// it.
        /// </summary>
        public static void doPopulateDBObjects(ref Bramero.Base.Controls.ARxDropDownList ddl, String type)
        {
            if (type != "")
            {
                ddl.Items.Clear();
                ddl.Items.Add(new ListItem("<...>", ""));

                // Each code is bound as its own parameter. For example, "'A', 'B'" gives @type0 =
                // A and @type1 = B, and names becomes "@type0, @type1" for the IN list.
                string[] types = type.Split(',');
                SqlParameter[] parameters = new SqlParameter[types.Length];
                string names = "";
                for (int i = 0; i < types.Length; i++)
                {
                    // Spaces are trimmed before quotes: " 'A'" becomes "'A'" and then "A".
                    // Reversing the order would leave the quotes in place.
                    parameters[i] = new SqlParameter("@type" + i, types[i].Trim().Trim('\''));
                    names += (i > 0 ? ", " : "") + "@type" + i;
                }

                SqlDataReader o;
                // Rows whose syscomments.encrypted is not 0, and objects with no syscomments row
                // at all (NULL fails the test), are filtered out by the WHERE clause. GROUP BY
                // collapses the several syscomments rows a long definition has into one name.
                o = SqlHelper.ExecuteReader(Configure.ConnectionStringMSSQL, System.Data.CommandType.Text, "SELECT sysobjects.name FROM sysobjects LEFT OUTER JOIN syscomments on sysobjects.id = syscomments.id WHERE sysobjects.xtype in(" + names + ") AND syscomments.encrypted = 0 GROUP BY sysobjects.name ORDER BY sysobjects.name", parameters);
                if (o != null)
                {
                    while (o.Read())
                    {                        
                        // The object name serves as both the text and the value.
                        ddl.Items.Add(new ListItem(o[0].ToString(), o[0].ToString()));
                    }
                    // The reader is closed only when rows were read without an exception.
                    o.Close();
                }

            }

        }

        /// <summary>
        /// Fills the panel-group choices. The first item has an empty value and is labelled as the
        /// default, section C. Each other item's value is the section code itself, and that code is
        /// what gets stored. Labels come from GetAdminMsg, which falls back to the given default
        /// text when no message is found.
        /// </summary>
        public static void doPopulatePanelGroup(ARxDropDownList ddlPanelGroup, LoginUser LoginUser)
		{
			ddlPanelGroup.Items.Clear();
            ddlPanelGroup.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DefaultSectionC, "Domyślnie - Sekcja C"), ""));
            ddlPanelGroup.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " 0", "0"));
            ddlPanelGroup.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " 02", "02"));
            ddlPanelGroup.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " A", "A"));
            ddlPanelGroup.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " A1", "A1"));
            ddlPanelGroup.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " A2", "A2"));
            ddlPanelGroup.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " A3", "A3"));
            ddlPanelGroup.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " B", "B"));
            ddlPanelGroup.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " C", "C"));
            ddlPanelGroup.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " C2", "C2"));
            ddlPanelGroup.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " D", "D"));
            ddlPanelGroup.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " D2", "D2"));
            ddlPanelGroup.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " E", "E"));
            ddlPanelGroup.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " E2", "E2"));
            ddlPanelGroup.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + " F", "F"));
            // Only the Z entry carries the extra " - confirm" suffix; its value is still just Z.
            ddlPanelGroup.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Section, "Sekcja") + "" + " Z - confirm", "Z"));
        }

        /// <summary>
        /// Returns the definition text of a view, procedure or function, rewritten so it can be run
        /// to replace the existing object. An empty name skips the query and returns an empty
        /// string.
        /// </summary>
        public static string GetBodyObject(String ObjectName)
        {
            StringBuilder ReturnValue = new StringBuilder();

            if (ObjectName != "")
            {
                SqlDataReader o;
                // sp_helptext returns the definition split over rows. The loop appends the first
                // column of each row in order to rebuild the full text.
                o = SqlHelper.ExecuteReader(Configure.ConnectionStringMSSQL, System.Data.CommandType.StoredProcedure, "sp_helptext"
                        , new SqlParameter("@objname", ObjectName));
                if (o != null)
                {
                    while (o.Read())
                    {
                        ReturnValue.Append(o[0]);
                    }
                    o.Close();
                }
            }

            // Replace is case-sensitive and matches only a single space, so "create view" or
            // "CREATE  VIEW" stays as written. Every matching occurrence in the text is changed,
            // not only the header.
            return ReturnValue.ToString()
                .Replace("CREATE VIEW", "ALTER VIEW")
                .Replace("CREATE PROCEDURE", "ALTER PROCEDURE")
                .Replace("CREATE FUNCTION", "ALTER FUNCTION");

        }


        /// <summary>
        /// Sorts in place with ListItemComparer; every caller in this class passes a list holding
        /// ListItem objects only.
        /// </summary>
        public static void SortList(ref System.Collections.ArrayList List)
        {
            List.Sort(new ListItemComparer());
        }

		/// <summary>
		/// Returns the popup size for a form, defaulting to 400 high and 600 wide. The defaults are
		/// kept when the form is not found and for any stored size below 1. Example: a stored
		/// height of 0 and width of 800 give 400 and 800.
		/// </summary>
		public static void getFormSize(string vFormID, string vUserID, out int rheight, out int rwidth)
		{
			rheight = 400;
			rwidth = 600;
			dtVS_Forms f = dtVS_Forms.DB_GetByIDToUse(vFormID, vUserID);
			if (f != null)
			{
				rheight = (f.F_pHeight < 1) ? 400 : f.F_pHeight;
				rwidth = (f.F_pWidth < 1) ? 600 : f.F_pWidth;
			}
			f = null;
		}

        /// <summary>
        /// Collects every value a report can receive into one parameter set, adding them in this
        /// order: form fields allowed as report parameters, query-string variables, registered
        /// variables, the raw QSString pairs, then the six system values. Null values are passed as
        /// empty strings. A field data type of "String" is rewritten to "System.String", and any
        /// other type is passed on as stored.
        /// </summary>
        public static System.Data.DataSet AllParam(myObject o, string UserID, string GroupID, string LangID, string AppCode, string DepID, string SecID, string QSString)
        {
            ParamCollection p = new ParamCollection();

            if (o != null)
            {
                foreach (dtVS_FormFields f in o.myConfigure.Fields)
                {
                    if (f.F_AllowReportParam)
                    {
                        if (f.IsUnboundField)
                        {
                            // "@NF_".Substring(1) is "NF_", so an unbound field with ID 7 becomes
                            // the parameter NF_7, without the @ used in the designer list.
                            p.AddParam("@NF_".Substring(1) + f.F_FieldID, (f.Value == null ? "" : f.Value.ToString()), (f.F_DataType == "String" ? "System.String" : f.F_DataType));
                        }
                        else
                        {
                            // "@".Substring(1) is empty, so a bound field's parameter name is its
                            // bare F_FieldID.
                            p.AddParam("@".Substring(1) + f.F_FieldID, (f.Value == null ? "" : f.Value.ToString()), (f.F_DataType == "String" ? "System.String" : f.F_DataType));
                        }
                    }
                }

                foreach (sQueryStringField qsf in o.myConfigure.QueryStringVariable)
                {
                    // Query-string variables are keyed by QFieldName, while the registered
                    // variables below are keyed by OFieldName.
                    p.AddParam("@QS_".Substring(1) + qsf.QFieldName, (qsf.Value == null ? "" : qsf.Value.ToString()), "System.String");
                }

                foreach (sQueryStringField qsf in o.myConfigure.RegisteredVariable)
                {
                    p.AddParam("@RV_".Substring(1) + qsf.OFieldName, (qsf.Value == null ? "" : qsf.Value.ToString()), "System.String");
                }
            }


            //Query String
            if (QSString.Length > 0)
            {
                // Pairs are split on & and then on =. Only pieces with exactly one = are added, so
                // "a=1&b&c=x=y" adds only a. This code does no URL decoding.
                string[] s1 = QSString.Split('&');

                foreach (string s in s1)
                {
                    string[] a = s.Split('=');
                    if (a.Length == 2)
                    {
                        p.AddParam(a[0], a[1], "System.String");
                    }
                }


            }


            //System
            p.AddParam("_UserID", UserID, "System.String");
            // The system values are added whether or not o is null. Their names match the @_
            // entries of doPopulateVariable without the @.
            p.AddParam("_GroupID", GroupID, "System.String");
            p.AddParam("_LangID", LangID, "System.String");
            p.AddParam("_AppCode", AppCode, "System.String");
            p.AddParam("_DepID", DepID, "System.String");
            p.AddParam("_SecID", SecID, "System.String");

            // getParams turns the collected entries into the DataSet that is returned.
            return p.getParams();
        }

        /// <summary>
        /// Lists control types with the three-letter code as the stored value and "code -
        /// description" as the text, in alphabetical code order. Some entries share a message key,
        /// such as BFF and BFL. Where a translation exists for a shared key, it is shown for both,
        /// and only the code tells them apart.
        /// </summary>
        public static void doPopulateControlType(ref Bramero.Base.Controls.ARxDropDownList d, LoginUser lu)
        {
            d.Items.Clear();
            d.Items.Add(new ListItem("<...>", ""));
            d.Items.Add(new ListItem("BFF - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonFormModal, "Przycisk formatki modalny"), "BFF"));
            d.Items.Add(new ListItem("BFI - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonModalImportForm, "Przycisk importu modalny"), "BFI"));
            d.Items.Add(new ListItem("BFL - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonFormModal, "Przycisk formatki kalendarza modalny"), "BFL"));
            d.Items.Add(new ListItem("BTC - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonFunktional, "Przycisk funkcyjny"), "BTC"));
            d.Items.Add(new ListItem("BTF - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonForm, "Przycisk formatki"), "BTF"));
            d.Items.Add(new ListItem("BTH - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonURL, "Przycisk URL"), "BTH"));
            d.Items.Add(new ListItem("BTI - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonImport, "Przycisk importu"), "BTI"));
            d.Items.Add(new ListItem("BTL - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonForm, "Przycisk formatki kalendarza"), "BTL"));
            d.Items.Add(new ListItem("BTM - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonMulti, "Przycisk multi"), "BTM"));
            d.Items.Add(new ListItem("BTN - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonSQL, "Przycisk SQL"), "BTN"));
            d.Items.Add(new ListItem("BTR - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonRPT, "Przycisk RPT"), "BTR"));
            d.Items.Add(new ListItem("CHA - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlCheckBox, "Chart"), "CHA"));
            d.Items.Add(new ListItem("CHK - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlCheckBox, "Pole opcji (CheckBox)"), "CHK"));
            d.Items.Add(new ListItem("CHL - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlCheckBoxList, "CheckBoxList"), "CHL"));
            d.Items.Add(new ListItem("COR - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlCheckBoxList, "ColorPicker"), "COR"));
            d.Items.Add(new ListItem("D2D - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlDropDownList_Dynamic, "Lista rozwijana (Dropdownlist AJAX - dynamiczna lista)"), "D2D"));
            d.Items.Add(new ListItem("D2L - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlDropDownList_Dynamic, "Lista rozwijana (Dropdownlist AJAX)"), "D2L"));
            d.Items.Add(new ListItem("DDD - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlDropDownList_Dynamic, "Lista rozwijana (Dropdownlist - dynamiczna lista)"), "DDD"));
            d.Items.Add(new ListItem("DDL - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlDropDownList, "Lista rozwijana (Dropdownlist)"), "DDL"));
            d.Items.Add(new ListItem("DTJ - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlDateJS, "Pole daty i czasu (jQuery)"), "DTJ"));
            d.Items.Add(new ListItem("DTS - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlDateJS, "Pole daty (JavaScript)"), "DTS"));
            d.Items.Add(new ListItem("DTX - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlDate, "Pole daty (AJAX)"), "DTX"));
            d.Items.Add(new ListItem("FI2 - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlFileInDB, "Plik binarny2"), "FI2"));
            d.Items.Add(new ListItem("FI3 - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlFileInDB, "Plik binarny3"), "FI3"));
            d.Items.Add(new ListItem("FIB - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlFileInDB, "Plik binarny"), "FIB"));
            d.Items.Add(new ListItem("HTM - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlHidden, "Pole HTML"), "HTM"));
            d.Items.Add(new ListItem("HTX - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlHidden, "Pole ukryte"), "HTX"));
            d.Items.Add(new ListItem("IFF - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonFormImageModal, "Przycisk graficzny formatki modalny"), "IFF"));
            d.Items.Add(new ListItem("IFI - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonModalImageImportForm, "Przycisk graficzny importu modalny"), "IFI"));
            d.Items.Add(new ListItem("IFL - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonFormImageModal, "Przycisk graficzny formatki kalendarza modalny"), "IFL"));
            d.Items.Add(new ListItem("IMC - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonFunktionalImage, "Przycisk graficzny funkcyjny"), "IMC"));
            d.Items.Add(new ListItem("IMF - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonFormImage, "Przycisk graficzny formatki"), "IMF"));
            d.Items.Add(new ListItem("IMH - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonURLImage, "Przycisk graficzny URL"), "IMH"));
            d.Items.Add(new ListItem("IMI - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonImportImage, "Przycisk graficzny importu"), "IMI"));
            d.Items.Add(new ListItem("IML - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonFormImage, "Przycisk graficzny formatki kalendarza"), "IML"));
            d.Items.Add(new ListItem("IMM - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonMultiImage, "Przycisk graficzny multi"), "IMM"));
            d.Items.Add(new ListItem("IMN - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonSQLImage, "Przycisk graficzny SQL"), "IMN"));
            d.Items.Add(new ListItem("IMR - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ButtonRPTImage, "Przycisk graficzny RPT"), "IMR"));
            d.Items.Add(new ListItem("LBC - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlLabelDynamic, "Label (Dynamiczny)"), "LBC"));
            d.Items.Add(new ListItem("LBL - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlLabel, "Label"), "LBL"));
            d.Items.Add(new ListItem("LBT - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlLabelTextBox, "Label - (textbox)"), "LBT"));
            d.Items.Add(new ListItem("MTX - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlMultiRow_Textarea, "Pole wieloliniowe (Textarea)"), "MTX"));
            d.Items.Add(new ListItem("NTX - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlNumberic, "Pole numeryczne"), "NTX"));
            d.Items.Add(new ListItem("PU2 - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlPopup2, "Popup 2"), "PU2"));
            d.Items.Add(new ListItem("PUP - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlPopup, "Popup"), "PUP"));
            d.Items.Add(new ListItem("RPR - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlPopup, "Repeater"), "RPR"));
            d.Items.Add(new ListItem("TME - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlMaskedEdit, "Pole tekstowe z maską wprowadzania"), "TME"));
            d.Items.Add(new ListItem("TXT - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlTextBox, "Pole tekstowe"), "TXT"));
            d.Items.Add(new ListItem("WRD - " + mySettings.GetAdminMsg(lu, dtVS_LangMsgsAdmin.eMsg.ControlWORDProcessor, "Pole WORD - (FCKEditor)"), "WRD"));
        }

        /// <summary>
        /// Lists script commands with their argument syntax in the text and only the bare command
        /// word as the value. For example, "SQL &lt;SQL Text&gt;" stores SQL. There is no blank
        /// first entry.
        /// </summary>
        public static void doPopulateVisionScriptCmds(ref Bramero.Base.Controls.ARxDropDownList ddlVisionScriptCmds)
        {
            ddlVisionScriptCmds.Items.Clear();
            ddlVisionScriptCmds.Items.Add(new ListItem("ADDNEW", "ADDNEW"));
            ddlVisionScriptCmds.Items.Add(new ListItem("ADDNEWCHILD", "ADDNEWCHILD"));
            ddlVisionScriptCmds.Items.Add(new ListItem("ADDNEWMASTER", "ADDNEWMASTER"));
            ddlVisionScriptCmds.Items.Add(new ListItem("BARCODE <FromFieldID> <ToFieldID>", "BARCODE"));
            ddlVisionScriptCmds.Items.Add(new ListItem("CLEARMULTI", "CLEARMULTI"));
            ddlVisionScriptCmds.Items.Add(new ListItem("CLOSE", "CLOSE"));
            ddlVisionScriptCmds.Items.Add(new ListItem("DELDIR <path>", "DELDIR"));
            ddlVisionScriptCmds.Items.Add(new ListItem("DELETE", "DELETE"));
            ddlVisionScriptCmds.Items.Add(new ListItem("DELETECHILD", "DELETECHILD"));
            ddlVisionScriptCmds.Items.Add(new ListItem("DELETEMASTER", "DELETEMASTER"));
            ddlVisionScriptCmds.Items.Add(new ListItem("DELFILE <path>", "DELFILE"));
            ddlVisionScriptCmds.Items.Add(new ListItem("FORM <FormID>", "FORM"));
            ddlVisionScriptCmds.Items.Add(new ListItem("GETFILEFROMDB <FileID>", "GETFILEFROMDB"));
            ddlVisionScriptCmds.Items.Add(new ListItem("GOTOTAB <nr>", "GOTOTAB"));
            ddlVisionScriptCmds.Items.Add(new ListItem("IF (condition) { Vision commands }", "IF"));
            ddlVisionScriptCmds.Items.Add(new ListItem("LOADDEFAULTFILTER", "LOADDEFAULTFILTER"));
            ddlVisionScriptCmds.Items.Add(new ListItem("MKDIR <path>", "MKDIR"));
            ddlVisionScriptCmds.Items.Add(new ListItem("MOVEFIRST", "MOVEFIRST"));
            ddlVisionScriptCmds.Items.Add(new ListItem("MOVELAST", "MOVELAST"));
            ddlVisionScriptCmds.Items.Add(new ListItem("MOVENEXT", "MOVENEXT"));
            ddlVisionScriptCmds.Items.Add(new ListItem("MOVENEXTPARENT", "MOVENEXTPARENT"));
            ddlVisionScriptCmds.Items.Add(new ListItem("MOVEPREV", "MOVEPREV"));
            ddlVisionScriptCmds.Items.Add(new ListItem("MOVEPREVPARENT", "MOVEPREVPARENT"));
            ddlVisionScriptCmds.Items.Add(new ListItem("MSG <text>", "MSG"));
            ddlVisionScriptCmds.Items.Add(new ListItem("REFRESH", "REFRESH"));
            ddlVisionScriptCmds.Items.Add(new ListItem("REFRESHPARENT", "REFRESHPARENT"));
            ddlVisionScriptCmds.Items.Add(new ListItem("REGISTERQS", "REGISTERQS"));
            ddlVisionScriptCmds.Items.Add(new ListItem("REGISTERVARIABLE", "REGISTERVARIABLE"));
            ddlVisionScriptCmds.Items.Add(new ListItem("RELOADAPPSETTINGS", "RELOADAPPSETTINGS"));
            ddlVisionScriptCmds.Items.Add(new ListItem("RESETALLOBJ", "RESETALLOBJ"));
            ddlVisionScriptCmds.Items.Add(new ListItem("RESETOBJ <FormID>", "RESETOBJ"));
            ddlVisionScriptCmds.Items.Add(new ListItem("RUNCMD <CMDCode>", "RUNCMD"));
            ddlVisionScriptCmds.Items.Add(new ListItem("SAVE", "SAVE"));
            ddlVisionScriptCmds.Items.Add(new ListItem("SAVECHILD", "SAVECHILD"));
            ddlVisionScriptCmds.Items.Add(new ListItem("SAVEMASTER", "SAVEMASTER"));
            ddlVisionScriptCmds.Items.Add(new ListItem("SAVEGRID", "SAVEGRID"));
            ddlVisionScriptCmds.Items.Add(new ListItem("SAVEREPORT <ReportID> <FileName> <Filepath>", "SAVEREPORT"));
            ddlVisionScriptCmds.Items.Add(new ListItem("SAVEREPORTDB <ReportID> <FileSaveAs> <LinkTable> <LinkID> <SQLCommit>", "SAVEREPORTDB"));
            ddlVisionScriptCmds.Items.Add(new ListItem("SQL <SQL Text>", "SQL"));
            ddlVisionScriptCmds.Items.Add(new ListItem("SQLMULTI <SQL Text>", "SQLMULTI"));
            ddlVisionScriptCmds.Items.Add(new ListItem("SQLSELECTED <SQL Text>", "SQLSELECTED"));
            ddlVisionScriptCmds.Items.Add(new ListItem("UPDATESYS <SysVariableName> <Value>", "UPDATESYS"));
            ddlVisionScriptCmds.Items.Add(new ListItem("URL <Url>", "URL"));
        }

        /// <summary>
        /// Lists form types, with the eFormType code (LST, MST, ...) stored as each value.
        /// Changing a code therefore changes what is saved.
        /// </summary>
        public static void doPopulateFormType(ref Bramero.Base.Controls.ARxDropDownList ddlFormType, LoginUser LoginUser)
        {
            ddlFormType.Items.Clear();
            ddlFormType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.List, "Lista"), "LST"));
            ddlFormType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Record, "Rekord"), "MST"));
            ddlFormType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ListRecord, "Lista + rekord"), "DTL"));
            ddlFormType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Tree, "Tree"), "TRE"));
            ddlFormType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.TreeRecord, "Tree + rekord"), "DTE"));
            ddlFormType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Popup, "Popup"), "PUP"));
            ddlFormType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.PopupCascade , "Popup kaskadowy"), "PUC"));
            ddlFormType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MIX, "MIX"), "MIX"));
            ddlFormType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Calendar, "Kalendarz"), "CAL"));
            // Scheduler reuses the Calendar message key, so once that key is translated it shows
            // the same text as CAL and only the stored SCH differs.
            ddlFormType.Items.Add(new ListItem(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Calendar, "Scheduler"), "SCH"));
        }

        /// <summary>
        /// The stored value is a filter code from 0 to 5, and the text is the localized name of
        /// that filter. Only code 0 shows a fixed "=" that is not localized.
        /// </summary>
        public static void doPopulateFilterType(ref Bramero.Base.Controls.ARxDropDownList ddl, LoginUser LoginUser)
        {
            ddl.Items.Clear();
            ddl.Items.Add(new ListItem("=", "0"));
            ddl.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.SimpleFilterTypeStartsWith), "1"));
            ddl.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.SimpleFilterTypeContains), "2"));
            ddl.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.SimpleFilterTypeNotContains), "3"));
            ddl.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.SimpleFilterTypeEndsWith), "4"));
            ddl.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.FilterNoEqualTo), "5"));
        }

        /// <summary>
        /// Register variables if reference is sent by QueryString
        /// </summary>
        /// <param name="myObject"></param>
        /// <param name="Request"></param>
        public static void RegisterQSVariable(myObject myObject, HttpRequest Request)
        {
            // A null form leaves nothing to update.
            if (myObject == null) return;

            string s1 = "";

            // Each configured variable takes its value from the query-string key named by
            // OFieldName. A key absent from the request gives null. s1 collects the names, each
            // followed by a semicolon, for example "id;mode;".
            for (int i = 0; i < myObject.myConfigure.QueryStringVariable.Length; i++)
            {
                sQueryStringField o = (sQueryStringField)myObject.myConfigure.QueryStringVariable[i];
                myObject.myConfigure.QueryStringVariable[i].Value = null;
                myObject.myConfigure.QueryStringVariable[i].Value = Request.QueryString[o.OFieldName];

                s1 = s1 + o.OFieldName + @";";
            }

            //check if other variables are in query string
            string[] t1 = Request.QueryString.AllKeys;

            foreach (string i in t1)
            {
                // Any request key whose name, followed by a semicolon, does not appear in s1 is
                // treated as unconfigured. It is appended with both names set to the key.
                if (s1.IndexOf(i + ";", 0) < 0)
                {
                    // Grows the array by one slot. For an empty array, Length + 1 is also 1, so
                    // both branches yield the same size. Array.Resize replaces the array in the
                    // field.
                    Array.Resize(ref myObject.myConfigure.QueryStringVariable, (myObject.myConfigure.QueryStringVariable.Length == 0 ? 1 : myObject.myConfigure.QueryStringVariable.Length + 1));
                    sQueryStringField l = new sQueryStringField();
                    l.QFieldName = i;
                    l.OFieldName = i;
                    l.Value = Request.QueryString[i];

                    // The new entry goes into the slot that the resize just added.
                    myObject.myConfigure.QueryStringVariable[myObject.myConfigure.QueryStringVariable.Length - 1] = l;
                }
            }
        }


        /// <summary>
        /// Fills the values of QueryStringFields and QueryStringGrids. A name beginning with "#" is
        /// read from another form through GetValueFromObject; any other name is read from the
        /// request query string. An empty name leaves Value as it was. Any exception, such as a
        /// missing key or an unknown form, sets Value to null. myObject must not be null.
        /// </summary>
        public static void ReadQS(myObject myObject, VisionBaseControl Page)
        {
            for (int i = 0; i < myObject.myConfigure.QueryStringFields.Length; i++)
            {
                try
                {
                    if (myObject.myConfigure.QueryStringFields[i].QFieldName != "")
                    {
                        // For a name such as "#F1.Name#", GetValueFromObject drops the first and
                        // last characters and reads field Name of form F1.
                        if (myObject.myConfigure.QueryStringFields[i].QFieldName.Substring(0,1)== "#")
                        {
                            myObject.myConfigure.QueryStringFields[i].Value = GetValueFromObject(myObject.myConfigure.QueryStringFields[i].QFieldName, Page).ToString();
                        }
                        else
                        {
                            // A key missing from the request gives null, and calling ToString on
                            // it throws. The catch below then turns that into a null Value.
                            myObject.myConfigure.QueryStringFields[i].Value = Page.Request.QueryString[myObject.myConfigure.QueryStringFields[i].QFieldName].ToString();
                        }
                    }
                }
                catch (Exception)
                {
                    myObject.myConfigure.QueryStringFields[i].Value = null;
                }
            }

            // Grids follow the same rules as the fields above.
            for (int i = 0; i < myObject.myConfigure.QueryStringGrids.Length; i++)
            {
                try
                {
                    if (myObject.myConfigure.QueryStringGrids[i].QFieldName != "")
                    {
                        if (myObject.myConfigure.QueryStringGrids[i].QFieldName.Substring(0, 1) == "#")
                        {
                            myObject.myConfigure.QueryStringGrids[i].Value = GetValueFromObject(myObject.myConfigure.QueryStringGrids[i].QFieldName, Page).ToString();
                        }
                        else
                        {
                            myObject.myConfigure.QueryStringGrids[i].Value = Page.Request.QueryString[myObject.myConfigure.QueryStringGrids[i].QFieldName].ToString();
                        }
                    }
                }
                catch (Exception)
                {
                    myObject.myConfigure.QueryStringGrids[i].Value = null;
                }
            }
        }


        /// <summary>
        /// Forms live in session under the page's wName followed by the form ID. For example, wName
        /// "w1" and form "F1" use the key "w1F1". The method returns null when nothing is stored
        /// there.
        /// </summary>
        public static myObject FindmyObject(string vFormID, VisionBaseControl Page)
        {
            if (Page.Session[Page.wName + vFormID] == null)
            {
                return null;
            }
            else
            {
                return (myObject)Page.Session[Page.wName + vFormID];
            }
        }


        /// <summary>
        /// complexID must be longer than two characters. Its first and last characters are dropped,
        /// and the rest is split on '.' into a form ID and a field ID; text with no '.' makes the
        /// [1] index throw. The callers in this class catch that. A missing form returns null.
        /// </summary>
        public static object GetValueFromObject(string complexID, VisionBaseControl Page)
        {
            if (complexID.Length > 2)
            {
                String s = complexID.Substring(1, complexID.Length - 2);

                String vFormID = s.Split('.')[0];
                String vFieldID = s.Split('.')[1];

                myObject myObject = FindmyObject(vFormID, Page);

                if (myObject != null)
                {
                    // Names starting with @RV_, @QS_ or @_ read an other-field entry through
                    // getOtherField, and @OLD_ reads through getValue. Any other @ name returns
                    // null.
                    if (vFieldID.Substring(0, 1) == "@")
                    {
                        if (vFieldID.StartsWith("@RV_", StringComparison.Ordinal))
                        {
                            sQueryStringField qs = myObject.getOtherField(vFieldID);
                            return qs.Value;
                        }
                        else
                            if (vFieldID.StartsWith("@QS_", StringComparison.Ordinal))
                            {
                                sQueryStringField qs = myObject.getOtherField(vFieldID);
                                return qs.Value;
                            }
                            else
                                if (vFieldID.StartsWith("@_", StringComparison.Ordinal))
                                {
                                    // .Value is read straight from the getOtherField result.
                                    return myObject.getOtherField(vFieldID).Value;
                                }
                                else
                                    if (vFieldID.StartsWith("@OLD_", StringComparison.Ordinal))
                                    {
                                        return (myObject.getValue(vFieldID));
                                    }
                                    else
                                    {
                                        return null;
                                    }
                    }
                    else
                    {
                        // A name without the @ prefix is read as a plain field value of the other
                        // form.
                        return (myObject.getValue(vFieldID));
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

       


        /// <summary>
        /// Register variables if reference is sent by Field in other Vision object.
        /// </summary>
        /// <param name="myObject"></param>
        /// <param name="Page"></param>
        public static void RegisterVariable(myObject myObject, VisionBaseControl Page)
        {
            // Refreshes each registered variable. A Field variable reads another form's field
            // through GetValueFromObject. A FieldExcel variable stores its own QFieldName text as
            // the value. Any other type is left unchanged, and an empty QFieldName sets the value
            // to null.
            if (myObject == null)
                return;

            for (int i = 0; i < myObject.myConfigure.RegisteredVariable.Length; i++)
            {
                try
                {
                    if (myObject.myConfigure.RegisteredVariable[i].QFieldName != "")
                    {
                        switch (myObject.myConfigure.RegisteredVariable[i].Type)
                        {
                            case sQueryStringFieldType.Field:
                                object v = GetValueFromObject(myObject.myConfigure.RegisteredVariable[i].QFieldName, Page);
                                myObject.myConfigure.RegisteredVariable[i].Value = v;
                                break;
                            case sQueryStringFieldType.FieldExcel:
                                myObject.myConfigure.RegisteredVariable[i].Value = myObject.myConfigure.RegisteredVariable[i].QFieldName.ToString();
                                break;
                        }
                    }
                    else
                    {
                        myObject.myConfigure.RegisteredVariable[i].Value = null;
                    }
                }
                catch (Exception)
                {
                    // On a failure, only Field variables are reset to null; a FieldExcel variable
                    // keeps whatever value it had.
                    if (myObject.myConfigure.RegisteredVariable[i].Type == sQueryStringFieldType.Field)
                        myObject.myConfigure.RegisteredVariable[i].Value = null;
                }
            }
        }


	}
}
