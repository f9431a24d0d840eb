/*
 * Lists the myObject instances held in the current ASP.NET session and shows the state of the one
 * selected, as an admin view. doLoadCombo fills the drop-down with each session key, runtime type
 * and binary-serialized size, and preselects the key built from the wnp and FID query-string
 * values. The myObject property turns the drop-down's value back into that session entry. On every
 * request Page_Load renders the chosen object's fields, filters, user and paging values and
 * query-string variables into tlbObject through ARxButton1_Click, and btnDataset_Click binds the
 * object's Dataset to a grid. When the app type is Vision, users outside the admin group are
 * redirected.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class ObjectMon : VisionBasePage
    {
        /// <summary>
        /// Checks access first, fills the drop-down and the button caption only on the first
        /// request, then rebuilds the object table on every request, postbacks included. On the
        /// first request doLoadCombo must run before ARxButton1_Click, because the myObject
        /// property reads the drop-down value that doLoadCombo preselects. If nothing is selected
        /// or the key has no session entry, ARxButton1_Click returns and the table stays empty.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The group check applies only when the application runs as the Vision app type; other
            // app types reach the page without it.
            if (mySettings.APP_TYPE == mySettings.eAppType.Vision)
            {
                if (LoginUser.GroupID != mySettings.AdminGroupID)
                {
                    // Response.Redirect with a single argument ends the current response, so the
                    // rest of Page_Load does not run for a user outside the admin group.
                    Response.Redirect("AccessDenied.aspx");
                }
            }

            // On postback the list is not reloaded here; btnRefreshList_Click reloads it when
            // asked.
            if (!IsPostBack)
            {
                doLoadCombo();
                doTranslate();
            }
            // Called directly with null arguments, which the handler never reads, so this renders
            // the table for whatever key the drop-down holds at this point of the request.
            ARxButton1_Click(null, null);
        }

        /// <summary>
        /// Replaces the load button caption with the admin message for the logged-in user, passing
        /// the current caption as the third argument, the same way the table headers pass their
        /// literal text.
        /// </summary>
        private void doTranslate()
        {
            btnLoad.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__LANG_CALLOB, btnLoad.Text);
        }

        /// <summary>
        /// Appends one item per session entry whose value is a myObject; the is test also accepts
        /// derived types, and all other entries are skipped. Items are only appended, never
        /// cleared, so a caller that reloads must clear the list first, as btnRefreshList_Click
        /// does.
        /// </summary>
        private void doLoadCombo()
        {
            // Walks the session by index so that Session[i] and Session.Keys.Get(i) refer to the
            // same entry.
            for (int i = 0; i < Session.Keys.Count ; i++)
            {
                if (Session[i] is myObject)
                {
                    myObject o = (myObject)Session[i];
                    // Each object is serialized into a fresh in-memory stream only to measure its
                    // size; the bytes themselves are not kept.
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    bf.Serialize(ms, o);
                    // The item text is key, runtime type name and size, and the item value is the
                    // bare key, which the myObject property later uses for the session lookup.
                    // Size is integer division by 1000, so 1,999 bytes shows as 1 kB and anything
                    // under 1,000 bytes as 0 kB. Example: key Orders5 holding 2,500 bytes gives
                    // "Orders5 - Bramero.Vision.Lib.myObject [2 kB]".
                    ARxDropDownList1.Items.Add(new ListItem(Session.Keys.Get(i) + " - " + Session[i].GetType().ToString() + " [" + (ms.Length / 1000).ToString() + " kB]", Session.Keys.Get(i)));
                }
            }
            // Preselects the key formed by the wnp query-string value followed by FID. For
            // example, wnp=Orders and FID=5 give Orders5. Both default to empty strings, so with
            // neither supplied the key is empty.
            ARxDropDownList1.ARxValue = wName2 + FormID;

             
        }

        /// <summary>
        /// The FID query-string value, or an empty string when it is absent, so the concatenation
        /// in doLoadCombo never sees null.
        /// </summary>
        public string FormID
        {
            get
            {
                if (Request.QueryString["FID"] == null)
                {
                    return "";
                }
                else
                {
                    return Request.QueryString["FID"].ToString();
                }

            }
        }

        /// <summary>
        /// Resolves the selected drop-down value to its session object on each access. Nothing is
        /// cached, so every read in ARxButton1_Click repeats the session lookup. Returns null when
        /// no value is selected, when the key has no session entry, or when the entry cannot be
        /// cast to myObject.
        /// </summary>
        public myObject myObject
        {
            get
            {
                myObject o = null;

                if (ARxDropDownList1.ARxValue == null || Session[ARxDropDownList1.ARxValue.ToString()] == null)
                {
                    o = null;
                }
                else
                {
                    // The cast fails if another type is stored under the selected key; the catch
                    // turns that into null instead of an exception.
                    try
                    {
                        o = (myObject)Session[ARxDropDownList1.ARxValue.ToString()];
                    }
                    catch
                    {
                        o = null;
                    }
                }
                return o;
            }
        }

        /// <summary>
        /// Clears first because doLoadCombo only appends, then reloads and re-applies the
        /// query-string preselection. Page_Load runs before this click handler, so the table
        /// rendered on this request reflects the selection posted with the request.
        /// </summary>
        protected void btnRefreshList_Click(object sender, EventArgs e)
        {
            ARxDropDownList1.Items.Clear();
            doLoadCombo();
        }

        protected void ARxButton1_Click(object sender, EventArgs e)
        {
            if (myObject == null)
            {
                return;
            }
            // ms and bf are shared by the size calculation just below and the serialized-text box
            // filled at the end of the method.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();


            // Compares the exact runtime type name, so an object of a derived type is not
            // serialized here: liSize keeps its previous text and ms stays empty.
            if (myObject != null && myObject.GetType().ToString() == "Bramero.Vision.Lib.myObject")
            {
                bf.Serialize(ms, myObject);


                
                liSize.Text = "Size :" + (ms.Length / 1000).ToString() + " kB";
            }

            // Removes the rows of any earlier build so sections are not duplicated if the method
            // runs more than once on one request.
            tlbObject.Rows.Clear();
            HtmlTableRow tr = new HtmlTableRow();
            HtmlTableCell tbc = new HtmlTableCell();


            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            // Captions are set through InnerHtml so the b tag renders as bold; the literal text
            // goes to GetAdminMsg as the third argument alongside the message key.
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__LANG_DEFINEDFILEDS, "Zdefiniowane pola") + "</b>";
            tbc.ColSpan = 5;
            tbc.BgColor = "yellow";
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);


            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_VARIABLE_NAMES, "Nazwa zmiennej") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__FILED_NAME, "Nazwa pola") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__FIELD_VALUE, "Wartość") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__FIELD_VALUE_ORG, "Wartość oryginalna") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);


            // Skipped entirely when the configuration has no field list, leaving only the section
            // title and header rows.
            if (myObject.myConfigure.Fields != null)
            {
                // ArrayList.Adapter wraps the existing list without copying it, so Sort reorders
                // Fields itself, using the comparer in by-name mode. That is why the loop below,
                // which walks Fields and not sortedArrayList, still sees the entries in sorted
                // order.
                ArrayList sortedArrayList = ArrayList.Adapter(myObject.myConfigure.Fields);
                dtVS_FormFieldsComparer fc = new dtVS_FormFieldsComparer();
                fc.ComparisonMethod = dtVS_FormFieldsComparer.ComparisonType.ByName;
                sortedArrayList.Sort(fc);

                foreach (dtVS_FormFields field in myObject.myConfigure.Fields)
                {
                    // Only unbound fields and database fields get a row; a field flagged as
                    // neither is skipped.
                    if (field.IsUnboundField || field.IsDBField)
                    {
                        tr = new HtmlTableRow();
                        tbc = new HtmlTableCell();

                        // Unbound fields are named by ID with the NF_ prefix and database fields
                        // by name. For example, a database field Price shows as @Price, with
                        // @OLD_Price in the fourth column, while an unbound field with ID 7 shows
                        // as @NF_7 with an empty fourth cell. When both flags are set, the unbound
                        // branch wins.
                        if (field.IsUnboundField)
                        {
                            tbc.InnerHtml = "@NF_" + field.F_FieldID;
                        }
                        else
                        {
                            tbc.InnerHtml = "@" + field.F_FieldName;
                        }

                        // The #00AFCC background is used for the variable-name cells in this and
                        // every later section.
                        tbc.BgColor = "#00AFCC";
                        tr.Cells.Add(tbc);
                        tbc = new HtmlTableCell();
                        if (field.IsUnboundField)
                        {
                            // Comparing F_IsPK with true works whether the flag is bool or
                            // nullable bool; primary-key fields get a bold [PK] marker between the
                            // name and the control type.
                            tbc.InnerHtml = field.F_FieldID + ((field.F_IsPK == true) ? " <b>[PK]</b> " : " ") + field.F_ControlType;
                        }
                        else
                        {
                            tbc.InnerHtml = field.F_FieldName + ((field.F_IsPK == true) ? " <b>[PK]</b> " : " ") + field.F_ControlType;
                        }
                        
                        tr.Cells.Add(tbc);
                        tbc = new HtmlTableCell();
                        // Values go through InnerText, so they are HTML-encoded; both null and
                        // DBNull show as (null).
                        tbc.InnerText = ((field.Value != null && field.Value != System.DBNull.Value) ? field.Value.ToString() : "(null)");
                        tr.Cells.Add(tbc);

                        tbc = new HtmlTableCell();

                        if (field.IsUnboundField)
                        {
                            tbc.InnerHtml = "";
                        }
                        else
                        {
                            tbc.InnerHtml = "@OLD_" + field.F_FieldName;
                        }

                         
                        tbc.BgColor = "#00AFCC";
                        tr.Cells.Add(tbc);
                        tbc = new HtmlTableCell();
                        // ValueOrg is shown beside its @OLD_ name, with the same null and DBNull
                        // handling as the current value.
                        tbc.InnerText = ((field.ValueOrg != null && field.ValueOrg != System.DBNull.Value) ? field.ValueOrg.ToString() : "(null)");
                        tr.Cells.Add(tbc);

                        tlbObject.Rows.Add(tr);
                    }
                }
            }

            //----- Filtry

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__LANG_DEFINEDFILEDS, "Zdefiniowane filtry") + "</b>";
            // Spanning five columns lets the title cover the widest data rows, which have five
            // cells.
            tbc.ColSpan = 5;
            tbc.BgColor = "yellow";

            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_VARIABLE_NAMES, "Nazwa zmiennej") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__FILED_NAME, "Nazwa pola") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__FIELD_VALUE, "Wartość") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__FIELD_VALUE_ORG, "Reguła") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__FIELD_VALUE_ORG, "Wartośc domyślna") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);

            tlbObject.Rows.Add(tr);

            // Filters are sorted in place by name through the same adapter trick before they are
            // listed.
            if (myObject.myConfigure.Filters != null)
            {
                ArrayList sortedArrayList = ArrayList.Adapter(myObject.myConfigure.Filters);
                dtVS_FormFieldsComparer fc = new dtVS_FormFieldsComparer();
                fc.ComparisonMethod = dtVS_FormFieldsComparer.ComparisonType.ByName;
                sortedArrayList.Sort(fc);

                foreach (dtVS_FormFields field in myObject.myConfigure.Filters)
                {
                    // Only entries flagged as filter fields get a row, even though they come from
                    // the Filters list.
                    if (field.IsFilterField)
                    {
                        tr = new HtmlTableRow();
                        tbc = new HtmlTableCell();


                        // Filters are always named by ID with the FF_ prefix, e.g. @FF_3. The
                        // fourth column holds F_FieldName under the rule caption, and the fifth
                        // holds the default value.
                        tbc.InnerHtml = "@FF_" + field.F_FieldID;
                         

                        tbc.BgColor = "#00AFCC";
                        tr.Cells.Add(tbc);
                        tbc = new HtmlTableCell();
                        tbc.InnerHtml = field.F_FieldID + " " + field.F_ControlType;
                        
                        tr.Cells.Add(tbc);

                        tbc = new HtmlTableCell();
                        tbc.InnerText = ((field.Value != null && field.Value != System.DBNull.Value) ? field.Value.ToString() : "(null)");
                        tr.Cells.Add(tbc);

                        tbc = new HtmlTableCell();
                        tbc.InnerHtml = field.F_FieldName;

                        tbc.BgColor = "#00AFCC";
                        tr.Cells.Add(tbc);
                        tbc = new HtmlTableCell();
                        tbc.InnerText = field.F_DefaultValue;

                        tr.Cells.Add(tbc);
                        tlbObject.Rows.Add(tr);
                    }
                }
            }

            //----- Aktualne wartości
            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            // A second yellow title row opens the values that come from the logged-in user, the
            // application and the object's paging and filter state rather than from the form
            // configuration.
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_CURRENT_VALUES, "Bieżace wartości") + "</b>";
            tbc.ColSpan = 5;
            tbc.BgColor = "yellow";
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            // The rows from here through @_DataSpayKey have two cells each: a fixed variable name
            // and its current value.
            tbc.InnerHtml = "@_UserID";
            tbc.BgColor = "#00AFCC";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerText = Convert.ToString(LoginUser.UserID);
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "@_GroupID";
            tbc.BgColor = "#00AFCC";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerText = Convert.ToString(  LoginUser.GroupID);
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "@_LangID";
            tbc.BgColor = "#00AFCC";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerText = Convert.ToString(  LoginUser.LangID);
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "@_DepID";
            tbc.BgColor = "#00AFCC";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerText = Convert.ToString(  LoginUser.DepID);
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "@_SecID";
            tbc.BgColor = "#00AFCC";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerText = Convert.ToString(  LoginUser.SecID);
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);


            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "@_AppCode";
            tbc.BgColor = "#00AFCC";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            // APPCODE comes from application constants, so this row is the same for every user and
            // every object.
            tbc.InnerText = Convert.ToString(AppConstans.APPCODE);
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);


            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "@_CurrentRowNum";
            tbc.BgColor = "#00AFCC";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            // RowNum and CurrentPage appear again in the key rows further down, labelled there by
            // message caption instead of variable name.
            tbc.InnerText =  myObject.RowNum.ToString();
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "@_CurrentPage";
            tbc.BgColor = "#00AFCC";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerText = myObject.CurrentPage.ToString();
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "@_CurrentFilter";
            tbc.BgColor = "#00AFCC";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            // The filter's field name, condition type and value get separate rows here; they
            // appear again together in a single row further down.
            tbc.InnerText =  myObject.CurrentFilter.FieldName;
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "@_CurrentFilterCond";
            tbc.BgColor = "#00AFCC";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerText =  myObject.CurrentFilter.Type.ToString();
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "@_CurrentFilterValue";
            tbc.BgColor = "#00AFCC";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerText = myObject.CurrentFilter.FieldValue.ToString();
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);


            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "@_DataSpayKey";
            tbc.BgColor = "#00AFCC";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerText = myObject.DataspyKey.ToString();
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);


            //-------- SessionID

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            // Rows in this block have no background colour, and their first cell is a bold caption
            // rather than a variable name.
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__SESSION_ID, "SessionID") + "</b>";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();

            // Shows the user's own session ID followed by the ASP.NET session ID in brackets, e.g.
            // U1(abc) when they are U1 and abc.
            tbc.InnerText =  (LoginUser.SessionID + "(" + Session.SessionID + ")");
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__CURRENT_KEY, "CurrentKey") + "</b>";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerText =  myObject.CurrentKey;
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__CURRENT_KEY, "CurrentRowNum") + "</b>";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerText =  myObject.RowNum.ToString();
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__CURRENT_PAGE, "CurrentPage") + "</b>";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerText = myObject.CurrentPage.ToString();
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            // Unlike the @_CurrentFilter rows above, this row puts name, condition type and value
            // in three cells of one row.
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__CURRENT_FILTER, "CurrentFilter") + "</b>";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerText =  myObject.CurrentFilter.FieldName;
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerText =  myObject.CurrentFilter.Type.ToString();
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerText =  myObject.CurrentFilter.FieldValue.ToString();
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);
            //----- QS
            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QSF, "QueryStringFields") + "</b>";
            tbc.ColSpan = 5;
            tbc.BgColor = "yellow";
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QSF_VARIABLE_NAME, "Nazwa zmiennej") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QSF_FIELD_NAME, "Nazwa pola") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.BgColor = "Silver";
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_QSF_FIELD, "Pole z QS") + "</b>";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.BgColor = "Silver";
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QSF_VALUE, "Wartość") + "</b>";
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            // Each query-string field gives a four-cell row: @QS_ plus OFieldName, then
            // OFieldName, QFieldName and Value, with a null Value shown as (null).
            foreach (Configure.sQueryStringField QStringField in myObject.myConfigure.QueryStringFields)
            {
                tr = new HtmlTableRow();
                tbc = new HtmlTableCell();
                tbc.InnerHtml = "@QS_" + QStringField.OFieldName;
                tbc.BgColor = "#00AFCC";
                tr.Cells.Add(tbc);
                tbc = new HtmlTableCell();
                tbc.InnerText = QStringField.OFieldName;
                tr.Cells.Add(tbc);
                tbc = new HtmlTableCell();
                tbc.InnerText = QStringField.QFieldName;
                
                tr.Cells.Add(tbc);
                tbc = new HtmlTableCell();
                tbc.InnerText = (QStringField.Value == null) ? "(null)" : QStringField.Value.ToString();
                tr.Cells.Add(tbc);
                tlbObject.Rows.Add(tr);
            }

            //----- QSG
            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QSG, "QueryStringGrids") + "</b>";
            tbc.BgColor = "yellow";
            tbc.ColSpan = 5;
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QSG_VARIABLE_NAME, "Nazwa zmiennej") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.BgColor = "Silver";
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QSG_FIELD_NAME, "Nazwa pola") + "</b>";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.BgColor = "Silver";
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QSG_QSTRING_FIELD, "Pole z QS") + "</b>";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.BgColor = "Silver";
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QSG_VALUE, "Wartość") + "</b>";
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            // Grid entries use the same sQueryStringField layout and the same @QS_ plus OFieldName
            // naming as the fields above, so a name present in both lists appears twice under the
            // same variable name.
            foreach (Configure.sQueryStringField QStringField in myObject.myConfigure.QueryStringGrids)
            {
                tr = new HtmlTableRow();
                tbc = new HtmlTableCell();
                tbc.InnerHtml = "@QS_" + QStringField.OFieldName;
                tbc.BgColor = "#00AFCC";
                tr.Cells.Add(tbc);
                tbc = new HtmlTableCell();
                tbc.InnerText = QStringField.OFieldName;
                tr.Cells.Add(tbc);
                tbc = new HtmlTableCell();
                tbc.InnerText = QStringField.QFieldName;
                
                tr.Cells.Add(tbc);
                tbc = new HtmlTableCell();
                tbc.InnerText = (QStringField.Value == null) ? "(null)" : QStringField.Value.ToString();
                tr.Cells.Add(tbc);
                tlbObject.Rows.Add(tr);
            }

            //----- QSV
            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QSV, "QueryStringVariable") + "</b>";
            tbc.BgColor = "yellow";
            tbc.ColSpan = 5;
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QSV_VARIABLE_NAME, "Nazwa zmiennej") + "</b>";
            tbc.BgColor = "Silver";
            tbc.NoWrap = true;
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.BgColor = "Silver";
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QSV_FIELD_NAME, "Nazwa pola") + "</b>";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QSV_QSTRING_FIELD, "Pole z QS") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QSV_VALUE, "Wartość") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            // Unlike the two sections above, the variable name here is built from QFieldName; for
            // example, an entry whose QFieldName is id shows as @QS_id.
            foreach (Configure.sQueryStringField QStringField in myObject.myConfigure.QueryStringVariable)
            {
                tr = new HtmlTableRow();
                tbc = new HtmlTableCell();
                tbc.InnerHtml = "@QS_" + QStringField.QFieldName;
                tbc.BgColor = "#00AFCC";
                tr.Cells.Add(tbc);
                tbc = new HtmlTableCell();
                tbc.InnerText = QStringField.OFieldName;
                tr.Cells.Add(tbc);
                tbc = new HtmlTableCell();
                tbc.InnerText = QStringField.QFieldName;
                
                tr.Cells.Add(tbc);
                tbc = new HtmlTableCell();
                tbc.InnerText = (QStringField.Value == null) ? "(null)" : QStringField.Value.ToString();
                tr.Cells.Add(tbc);
                tlbObject.Rows.Add(tr);
            }

            //----- QP
            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.BgColor = "yellow";
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QP, "QuickParam") + "</b>";
            tbc.ColSpan = 5;
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QP_VARIABLE_NAME, "Nazwa zmiennej") + "</b>";
            tbc.BgColor = "Silver";
            tbc.NoWrap = true;
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QP_FIELD_NAME, "Nazwa pola") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_QP_VALUE, "Wartość") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            // QuickParam is enumerated as a dictionary, so rows follow its own enumeration order
            // and are not sorted. Each key becomes @ plus the key with no prefix, and each row has
            // three cells.
            foreach (DictionaryEntry qp in myObject.myConfigure.QuickParam)
            {
                tr = new HtmlTableRow();
                tbc = new HtmlTableCell();
                tbc.InnerHtml = "@" + qp.Key.ToString();
                tbc.BgColor = "#00AFCC";
                tr.Cells.Add(tbc);
                tbc = new HtmlTableCell();
                tbc.InnerText = qp.Key.ToString();
                tr.Cells.Add(tbc);
                tbc = new HtmlTableCell();
                tbc.InnerText = (qp.Value == null) ? "(null)" : qp.Value.ToString();
                tr.Cells.Add(tbc);
                tlbObject.Rows.Add(tr);
            }

            //----- RV
            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_RV, "RegisteredVariable") + "</b>";
            tbc.BgColor = "yellow";
            tbc.ColSpan = 5;
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            tr = new HtmlTableRow();
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__TITLE_VARIABLE_NAME, "Nazwa zmiennej") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_RV_VALUE_FIELD, "Nazwa pola") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS__ATR_RV_QSTRING_FIELD, "Pole z QS") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tbc = new HtmlTableCell();
            tbc.InnerHtml = "<b>" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VS_VALUE, "Wartość") + "</b>";
            tbc.BgColor = "Silver";
            tr.Cells.Add(tbc);
            tlbObject.Rows.Add(tr);

            // Registered variables are named with the RV_ prefix and OFieldName, e.g. @RV_Total,
            // in the same four-cell layout as the query-string sections.
            foreach (Configure.sQueryStringField QStringField in myObject.myConfigure.RegisteredVariable)
            {
                tr = new HtmlTableRow();
                tbc = new HtmlTableCell();
                tbc.InnerHtml = "@RV_" + QStringField.OFieldName;
                tbc.BgColor = "#00AFCC";
                tr.Cells.Add(tbc);
                tbc = new HtmlTableCell();
                tbc.InnerText = QStringField.OFieldName;
                tr.Cells.Add(tbc);
                tbc = new HtmlTableCell();
                tbc.InnerText = QStringField.QFieldName;
                
                tr.Cells.Add(tbc);
                tbc = new HtmlTableCell();
                tbc.InnerText = (QStringField.Value == null) ? "(null)" : QStringField.Value.ToString();
                tr.Cells.Add(tbc);
                tlbObject.Rows.Add(tr);
            }

            // Disposing the StreamReader also closes ms, so the stream cannot be used after this
            // block.
            using (System.IO.StreamReader sReader = new System.IO.StreamReader(ms))
            {
                txtSerialize.Text = sReader.ReadToEnd();
            }

        }

        /// <summary>
        /// The wnp query-string value, or an empty string when it is absent; doLoadCombo puts it in
        /// front of FormID to build the key it preselects.
        /// </summary>
        public string wName2
        {
            get
            {
                if (Request.QueryString["wnp"] == null)
                {
                    return "";
                }
                else
                {
                    return Request.QueryString["wnp"].ToString();
                }

            }
        }

        /// <summary>
        /// Binds the selected object's Dataset to grdDataset only when this button is pressed; with
        /// no selection, the grid is left as it was. Page_Load does not bind the grid.
        /// </summary>
        protected void btnDataset_Click(object sender, EventArgs e)
        {
            if (myObject == null)
            {
                return;
            }
            grdDataset.DataSource = myObject.Dataset;
            grdDataset.DataBind();
        }
    }
}
