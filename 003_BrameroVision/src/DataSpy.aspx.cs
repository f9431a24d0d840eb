/*
 * Lets a user build and save a grid filter as rows of field, test type, value, brackets and a
 * joining operator, and turns those rows into SQL condition text. The rows live in a DataTable
 * kept in ViewState and are shown through a repeater. Every handler that changes rows first copies
 * the repeater controls back into that table, then rebinds, so the row index in the table always
 * matches the repeater item index. Page_Load fills the table from stored header and child records
 * and regenerates the text. builtDS only writes the condition into the output box. btnSave_Click
 * builds the condition again, test-runs it inside the form's grid query, then deletes and rewrites
 * the stored records and redirects back with Saved=1.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Drawing;
using Bramero.Tools;
using Bramero.Tools.DataAccess;
using Bramero.Base.Controls;
using Bramero.Base.BaseClass;
using Bramero.Base.Configuration;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    /// <summary>
    /// Zaawansowane filtry
    /// </summary>
    public class DataSpy : VisionBasePage
    {
        #region "UI components"
        /// <summary>form1 control.</summary>
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        /// <summary>arxLaF control.</summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected Bramero.Base.Controls.ARxLookAndFeel arxLaF;
        /// <summary>ScriptManager1 control.</summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        /// <summary>UpdatePanel1 control.</summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        /// <summary>pln control.</summary>
        protected System.Web.UI.WebControls.Panel pln;
        /// <summary>plnAdvanced control.</summary>
        protected System.Web.UI.WebControls.Panel plnAdvanced;
        /// <summary>txtOutput control.</summary>
        protected Bramero.Base.Controls.ARxTextBox txtOutput;
        /// <summary>btnClose control.</summary>
        protected Bramero.Base.Controls.ARxButton btnClose;
        /// <summary>ModalPopupExtender control.</summary>
        protected AjaxControlToolkit.ModalPopupExtender ModalPopupExtender;
        /// <summary>lblSpyName control.</summary>
        protected Bramero.Base.Controls.ARxLabel lblSpyName;
        /// <summary>txtSpyName control.</summary>
        protected Bramero.Base.Controls.ARxTextBox txtSpyName;
        /// <summary>rep control.</summary>
        protected System.Web.UI.WebControls.Repeater rep;
        /// <summary>btnAdd control.</summary>
        protected Bramero.Base.Controls.ARxButton btnAdd;
        /// <summary>btnAdvanced control.</summary>
        protected Bramero.Base.Controls.ARxButton btnAdvanced;
        /// <summary>trPublic control.</summary>
        protected System.Web.UI.HtmlControls.HtmlTableRow trPublic;
        /// <summary>chkIsPublic control.</summary>
        protected Bramero.Base.Controls.ARxCheckBox chkIsPublic;
        /// <summary>btnSave control.</summary>
        protected Bramero.Base.Controls.ARxButton btnSave;
        /// <summary>btnRemove control.</summary>
        protected Bramero.Base.Controls.ARxButton btnRemove;
        /// <summary>btnSetDefault control.</summary>
        protected Bramero.Base.Controls.ARxButton btnSetDefault;
        /// <summary>lblError control.</summary>
        protected System.Web.UI.WebControls.Label lblError;
        #endregion

        /// <summary>
        /// Id of the filter being edited, read from the query string on every request in Page_Load;
        /// an empty string means a new filter that has not been stored yet.
        /// </summary>
        private string _DataSpyID = "";

        #region "Properties set/get"
        /// <summary>
        /// Dane wykorzystywane w repeater
        /// </summary>
        public DataTable DT
        {
            // Creates the table on first use. Assigning DT here goes through the setter into
            // ViewState, so the returned read of DT finds a non-null entry and takes the else
            // branch instead of recursing.
            get
            {
                if (this.ViewState["T"] == null)
                {
                    DT = CreateDatatable();
                    this.ViewState["T"] = DT;
                    return DT;
                }
                else
                {
                    return (DataTable)this.ViewState["T"];
                }
            }
            set
            {
                // The whole table is stored in ViewState, so the rows and their typed values
                // survive each postback without going back to the database.
                this.ViewState["T"] = value;
            }
        }
        #endregion

        #region "Events Handlers"
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, so any button caption set later in
            // Page_Load has to come after this call or it would be overwritten.
            doTranslate();
            // Cleared each request so that a status message from an earlier postback does not stay
            // on screen.
            lblError.Text = "";
            if (Request.QueryString["DataSpyID"] != null)
            {
                _DataSpyID = Request.QueryString["DataSpyID"];
            }
            // Database loading and the default empty rows happen only on the first GET. Postbacks
            // rely on the table in ViewState and on the control state.
            if (!Page.IsPostBack)
            {
            
                //Formularz wysłał dane
                if ((Request.QueryString["Saved"] != null) && (Request.QueryString["Saved"] == "1"))
                {
                    // Saved=1 is added by the redirect that follows a successful save, so this
                    // green message appears once on the page that loads after saving.
                    lblError.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                    lblError.Text = dtVS_LangMsgs.DB_GetCustomMsg(LoginUser.LangID, dtVS_LangMsgs.eMsg.SaveOK);
                }

                // Only members of the admin group see the row with the public flag.
                if(LoginUser.GroupID != mySettings.AdminGroupID)
                {
                    this.trPublic.Visible = false;
                }

                

                // An id is present, so an existing filter is opened: its header goes to the name
                // and public fields and its child records become table rows.
                if (_DataSpyID != "")
                {
                    // Pobieramy nagłówek danych
                    dtVS_DataSpy d = dtVS_DataSpy.DB_GetByID(_DataSpyID);
                    // When no header exists for the id, the name and flag keep their defaults, but
                    // child rows are still looked up and loaded below.
                    if (d != null)
                    {
                        txtSpyName.Text = d.F_SpyName;
                        chkIsPublic.Checked = d.F_IsPublic;
                        // A public filter that belongs to another user is read-only for anyone
                        // outside the admin group. The edit buttons are hidden, but the
                        // set-default button stays, so such a user can still pick it as their
                        // default.
                        if ((d.F_IsPublic) && ((myObject.GroupID != mySettings.AdminGroupID)) && (myObject.UserID != d.F_UserID))
                        {
                            this.btnAdd.Visible = false;
                            this.btnRemove.Visible = false;
                            this.btnSave.Visible = false;
                            this.btnAdvanced.Visible = false;
                        }
                    }

                    // Pobieramy zawartość
                    dtVS_DataSpy[] children;
                    // Child records are looked up by the query string id together with the current
                    // user's id.
                    children = dtVS_DataSpy.DB_GetByUserIDAndParentID(Request.QueryString["DataSpyID"], LoginUser.UserID);
                    foreach (dtVS_DataSpy child in children)
                    {
                        // Each stored child becomes one table row. The two bracket flags become
                        // "(" or ")" or an empty string, which are the values the bracket
                        // drop-downs and the builders expect.
                        DataRow r = DT.NewRow();
                        r["FilterField"] = child.F_FilterField;
                        r["FilterType"] = child.F_FilterType;
                        r["FilterValue"] = child.F_FilterValue;
                        r["FilterBrackedLeft"] = (child.F_BrackedLeft ? "(" : "");
                        r["FilterBrackedRight"] = (child.F_BrackedRight ? ")" : "");
                        r["FilterOperator"] = child.F_FilterOperator;
                        DT.Rows.Add(r);
                    }
                    // The form profile holds this user's default filter for this form. When it
                    // points at this filter, the button caption switches to the remove-default
                    // text. That caption is assigned after doTranslate, so it wins.
                    dtVS_FormProfiles t = dtVS_FormProfiles.DB_GetByID(FormID, LoginUser.UserID);
                    if ((t != null)) 
                    {
                        if (t.F_DefaultDataSpy == _DataSpyID)
                        {
                            btnSetDefault.Text = "Usuń domyślny";
                        }
                    }

                    // Wypełniamy
                    doLoad();

                    // With child rows present, the condition text is regenerated from them. A
                    // filter saved as hand-edited text has no child rows, so its stored
                    // F_OutputWhere is shown as it is. builtDS ignores its arguments, so passing
                    // nulls is enough, and it runs after doLoad so that the repeater items exist
                    // for doSave.
                    if (children.Length > 0)
                    {
                        builtDS(null, null);
                    }
                    else if (d != null)
                    {
                        this.txtOutput.Text = d.F_OutputWhere;
                    }                    
                    // Returning here skips the removal of buttons and the default rows, which
                    // apply only to a new filter.
                    return;
                }
                // A new filter has no stored record, so there is nothing to remove and nothing to
                // mark as default.
                btnRemove.Visible = false;
                btnSetDefault.Visible = false;
                // W pustej formie wyświetlamy 3 filtry do wypełnienia
                btnAdd_Click(sender, e);
                btnAdd_Click(sender, e);
                btnAdd_Click(sender, e);
            }
        }
        /// <summary>
        /// Tłumaczenie stringów w kontrolkach
        /// </summary>
        private void doTranslate()
        {
            // Captions come from the message table in the user's language, through
            // mySettings.GetCustomMsg.
            btnAdd.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.Button_Add);
            btnRemove.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.Button_Remove);
            btnSave.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.Button_Save);
            btnSetDefault.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DataSpy_Set);
            chkIsPublic.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DataSpy_Public);
            btnAdvanced.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DataSpy_Advanced);
            btnClose.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.Button_Close);
            lblSpyName.Text = mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DataSpy_Name);
        }
        /// <summary>
        /// Repeater Event
        /// </summary>
        protected void rep_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Only data items carry the filter controls. Header, footer and separator items are
            // skipped.
            if ((e.Item.ItemType == ListItemType.Item)
                    || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                // The repeater is bound straight to DT, so the item index is also the row index in
                // DT.
                int x = e.Item.ItemIndex;
                ARxDropDownList ddlFilterField = (ARxDropDownList)e.Item.FindControl("ddlFilterField");
                ARxDropDownList ddlFilterType = (ARxDropDownList)e.Item.FindControl("ddlFilterType");
                ARxTextBox txtFilterValue = (ARxTextBox)e.Item.FindControl("txtFilterValue");
                ARxDropDownList ddlFilterBrackedLeft = (ARxDropDownList)e.Item.FindControl("ddlFilterBrackedLeft");
                ARxDropDownList ddlFilterBrackedRight = (ARxDropDownList)e.Item.FindControl("ddlFilterBrackedRight");
                ARxDropDownList ddlFilterOperator = (ARxDropDownList)e.Item.FindControl("ddlFilterOperator");
                ARxButton btnRemove = (ARxButton)e.Item.FindControl("btnRemove");

                
                // The field and type lists are rebuilt for every item. They must be filled before
                // their SelectedValue is assigned below, because the selection is matched against
                // the list values.
                doLoadFilterDropDown(ddlFilterField);
                doLoadDdlFilterType(ddlFilterType);
                ddlFilterField.SelectedValue = DT.Rows[x]["FilterField"].ToString();
                ddlFilterType.SelectedValue = DT.Rows[x]["FilterType"].ToString();
                txtFilterValue.Text = DT.Rows[x]["FilterValue"].ToString();
                ddlFilterBrackedLeft.SelectedValue = DT.Rows[x]["FilterBrackedLeft"].ToString();
                ddlFilterBrackedRight.SelectedValue = DT.Rows[x]["FilterBrackedRight"].ToString();
                ddlFilterOperator.SelectedValue = DT.Rows[x]["FilterOperator"].ToString();

                // The per-row remove button is hidden for users outside the admin group.
                if (LoginUser.GroupID != mySettings.AdminGroupID)
                {
                    btnRemove.Visible = false;
                }

                // The last row has nothing after it to join, so its operator drop-down is hidden.
                if (x == (DT.Rows.Count - 1))
                {
                    ddlFilterOperator.Visible = false;
                }
            }
        }
        /// <summary>
        /// Wypełnia dropdown z listą pól
        /// </summary>
        /// <param name="ddl"></param>
        private void doLoadFilterDropDown(ARxDropDownList ddl)
        {
            if (myObject == null)
            {
                return;
            }
            ddl.Items.Clear();
            // The first entry has an empty value, and rows left on it count as "no filter": both
            // builders and the save routine skip them.
            ddl.Items.Add(new ListItem("--Brak filtra--",""));
            // Only grid columns marked as filterable are offered. The item value is F_FieldID,
            // which the builders put straight into the SQL text as the column expression.
            foreach (dtVS_FormFields z in myObject.myConfigure.GridColumns)
            {
                if (z.F_AllowFilter)
                {
                    ddl.Items.Add(new ListItem(z.F_Caption, z.F_FieldID));
                }
            }
        }
        /// <summary>
        /// Wypełnia ddl z typami filtrów
        /// </summary>
        /// <param name="ddl"></param>
        private void doLoadDdlFilterType(ARxDropDownList ddl)
        {
            // Codes "0" to "6" are the keys of the type switch in builtDS and btnSave_Click. They
            // are saved to child records as integers through int.Parse. Only "=" has a fixed
            // label; the other labels are translated.
            ddl.Items.Clear();
            ddl.Items.Add(new ListItem("=", "0"));
            ddl.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DataSpy_FilterStarts), "1"));
            ddl.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser,dtVS_LangMsgs.eMsg.DataSpy_FilterContain), "2"));
            ddl.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DataSpy_FilterNotContain), "3"));
            ddl.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DataSpy_FilterNotEnds), "4"));
            ddl.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DataSpy_FilterGreaterThan), "5"));
            ddl.Items.Add(new ListItem(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DataSpy_FilterLowerThan), "6"));
        }
        /// <summary>
        /// Repeater Event
        /// </summary>
        protected void rep_ItemCommand(object sender, RepeaterCommandEventArgs e)
        {
            // Any command raised inside a row removes that row, because CommandName is not
            // checked. doSave runs first so that values typed into the other rows are kept. Rows
            // added through Rows.Add and never accepted are in the Added state, and Delete on such
            // a row takes it out of the collection, so the rebind shows one item fewer before the
            // text is rebuilt.
            doSave();
            DT.Rows[e.Item.ItemIndex].Delete();
            doLoad();
            builtDS(null,null);
        }
        /// <summary>
        /// ID Formularza, ktorego definicje edytuje
        /// </summary>
        public string FormID
        {
            get
            {
                // FID may carry several parts separated by ';', and only the first part is used.
                // For example "F1;X" gives "F1". When FID is missing the result is an empty
                // string. The value is the session key for myObject and the key of the form
                // profile.
                if (Request.QueryString["FID"] != null)
                {
                    return Request.QueryString["FID"].Split(';')[0].ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Instancja myObject
        /// </summary>
        public myObject myObject
        {
            get
            {
                myObject f;
                // One object is kept per form id in Session. It is built and filled with user data
                // only the first time; after that the cached instance is returned unchanged.
                if (Session[FormID] == null)
                {
                    f = new myObject(new Bramero.Vision.Lib.Configure(FormID, LoginUser.LangID));
                    // In SLAVE mode the logged-in user is replaced by one whose id comes from the
                    // query string parameter named in the form configuration, before that user's
                    // ids are copied into the object.
                    if (mySettings.APP_TYPE == mySettings.eAppType.SLAVE)
                    {
                        LoginUser = new myUser(UserID(f), "", HttpContext.Current.ApplicationInstance);
                    }
                    // These copies are what Page_Load compares against the filter's owner and the
                    // admin group when deciding whether to hide the edit buttons.
                    f.UserID = LoginUser.UserID;
                    f.GroupID = LoginUser.GroupID;

                    Session[FormID] = f;
                }
                else
                {
                    f = (myObject)Session[FormID];
                }
                return f;
            }
            set
            {
                Session[FormID] = value;
            }
        }
        /// <summary>
        /// UserID
        /// </summary>
        private string UserID(myObject o)
        {
            // Returns an empty string when the form has no configuration, or when the query string
            // lacks the parameter named by F_QueryStringFieldUserID.
            if (o.myConfigure.Form == null)
            {
                return "";
            }
            if (Request.QueryString[o.myConfigure.Form.F_QueryStringFieldUserID] != null)
            {
                return Request.QueryString[o.myConfigure.Form.F_QueryStringFieldUserID].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Tworzy i zwraca strukturę danych wykorzystywaną przez repeater
        /// </summary>
        private DataTable CreateDatatable()
        {
            // Six string columns. Their names must match the names used in rep_ItemDataBound,
            // doSave, Page_Load and both builders. The bracket columns hold "(" or ")" or an empty
            // string, never a boolean.
            DataTable t = new DataTable();
            DataColumn c = new DataColumn("FilterField", System.Type.GetType("System.String"));
            t.Columns.Add(c);
            c = new DataColumn("FilterType", System.Type.GetType("System.String"));
            t.Columns.Add(c);
            c = new DataColumn("FilterValue", System.Type.GetType("System.String"));
            t.Columns.Add(c);
            c = new DataColumn("FilterBrackedLeft", System.Type.GetType("System.String"));
            t.Columns.Add(c);
            c = new DataColumn("FilterBrackedRight", System.Type.GetType("System.String"));
            t.Columns.Add(c);
            c = new DataColumn("FilterOperator", System.Type.GetType("System.String"));
            t.Columns.Add(c);
            return t;
        }
        /// <summary>
        /// Button Event
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // Copying the controls into DT first matters. The rebind in doLoad rebuilds every item
            // from DT, so without this step anything typed since the last postback would be lost.
            doSave();

            // The new row starts with all fields empty. The builders skip it until a field is
            // chosen.
            DataRow r = DT.NewRow();
            r["FilterField"] = "";
            r["FilterType"] = "";
            r["FilterValue"] = "";
            r["FilterBrackedLeft"] = "";
            r["FilterBrackedRight"] = "";
            r["FilterOperator"] = "";
            DT.Rows.Add(r);

            doLoad();
        }
        /// <summary>
        /// Button Event
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            string _ERR = "";
            // Saving is refused before anything is built when the user neither owns the stored
            // filter nor belongs to the admin group.
            if (!CanModify())
            {
                lblError.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblError.Text = "<h4>Danych nie zapisano!</h4>";
                return;
            }
            // The rest of the method reads only DT, so the current control values are copied into
            // it first.
            doSave();
            int _BL = 0;
            int _BR = 0;
            StringBuilder _Builder = new StringBuilder("");
            dtVS_FormFields.eControlType _fType;
            foreach (DataRow x in DT.Rows)
            {
                // The type falls back to the enum's zero value when the row's field is not found
                // among the grid columns. Any value other than Numeric, CheckBox or DateTime is
                // handled by the default branches as text.
                _fType = 0;
                foreach (dtVS_FormFields f in myObject.myConfigure.GridColumns)
                {
                   
                    if (f.F_FieldID == x["FilterField"].ToString())
                    {
                        _fType = f.F_ControlType_; 
                        break;
                    }
                }
                // A left bracket is written and counted even on a row with no field. A right
                // bracket is written and counted only for rows that have a field.
                if (x["FilterBrackedLeft"].ToString() != "")
                {
                    _Builder.Append(x["FilterBrackedLeft"].ToString()).Append(" ");
                    _BL++;
                }
                if (x["FilterField"].ToString() != "")
                {
                    // Every value has each single quote doubled before it goes between quotes. For
                    // example, field NAME with code "2" and value O'Neil gives NAME LIKE
                    // '%O''Neil%'. A code that matches no case adds no predicate, but the right
                    // bracket and the operator below are still appended.
                    switch(x["FilterType"].ToString())
                    {
                        case "0": //=
                            switch(_fType)
                            {
                                case dtVS_FormFields.eControlType.Numeric:
                                case dtVS_FormFields.eControlType.CheckBox:
                                    _Builder.Append(x["FilterField"].ToString()).Append(" = '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                break;
                                case dtVS_FormFields.eControlType.DateTime:
                                    // Style 121 formats a date as yyyy-mm-dd hh:mi:ss.mmm, and
                                    // NVARCHAR(10) keeps the first ten characters. The column is
                                    // therefore compared as yyyy-mm-dd text, and the value must be
                                    // typed in that form.
                                    _Builder.Append("CONVERT(NVARCHAR(10),").Append(x["FilterField"].ToString()).Append(",121) = '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                break;
                                default:
                                    _Builder.Append(x["FilterField"].ToString()).Append(" = '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                break;
                            }
                            break;
                        case "1": // LIKE predicate%
                            switch (_fType)
                            {
                                case dtVS_FormFields.eControlType.Numeric:
                                    // The LIKE-based codes are refused for numeric, bit and date
                                    // fields. The row adds an HTML error line instead of SQL,
                                    // which blocks the save later on.
                                    _ERR += "Pole numeryczne (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Zaczyna się od</b>)<br />";
                                    break;
                                case dtVS_FormFields.eControlType.CheckBox:
                                    _ERR += "Pole bitowe (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Zaczyna się od</b>)<br />";
                                    break;
                                case dtVS_FormFields.eControlType.DateTime:
                                    _ERR += "Pole daty (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Zaczyna się od</b>)<br />";
                                    break;
                                default:
                                    _Builder.Append(x["FilterField"].ToString()).Append(" LIKE '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("%' ");
                                    break;
                            }
                            break;
                        case "2": // LIKE %predicate%
                            switch(_fType)
                            {
                                case dtVS_FormFields.eControlType.Numeric:
                                    _ERR += "Pole numeryczne (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Zawiera</b>)<br />";
                                break;
                                case dtVS_FormFields.eControlType.CheckBox:
                                    _ERR += "Pole bitowe (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Zawiera</b>)<br />";
                                break;
                                case dtVS_FormFields.eControlType.DateTime:
                                    _ERR += "Pole daty (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Zawiera</b>)<br />";
                                break;
                                default:
                                    _Builder.Append(x["FilterField"].ToString()).Append(" LIKE '%").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("%' ");
                                break;
                            }
                            break;
                        case "3": // NOT LIKE %predicate%
                            switch (_fType)
                            {
                                case dtVS_FormFields.eControlType.Numeric:
                                    _ERR += "Pole numeryczne (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"NOT LIKE\" (<b>Nie zawiera</b>)<br />";
                                break;
                                case dtVS_FormFields.eControlType.CheckBox:
                                    _ERR += "Pole bitowe (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"NOT LIKE\" (<b>Nie zawiera</b>)<br />";
                                break;
                                case dtVS_FormFields.eControlType.DateTime:
                                    _ERR += "Pole daty (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"NOT LIKE\" (<b>Nie zawiera</b>)<br />";
                                break;
                                default:
                                    _Builder.Append(x["FilterField"].ToString()).Append(" NOT LIKE '%").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("%' ");
                                break;
                            }
                            break;
                        case "4": // LIKE %predicate
                            switch (_fType)
                            {
                                case dtVS_FormFields.eControlType.Numeric:
                                    _ERR += "Pole numeryczne (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Kończy się na</b>)<br />";
                                break;
                                case dtVS_FormFields.eControlType.CheckBox:
                                    _ERR += "Pole bitowe (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Kończy się na</b>)<br />";
                                break;
                                case dtVS_FormFields.eControlType.DateTime:
                                    _ERR += "Pole daty (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Kończy się na</b>)<br />";
                                break;
                                default:
                                    // Code "4" places the wildcard only in front, so it matches
                                    // values that end with the typed text.
                                    _Builder.Append(x["FilterField"].ToString()).Append(" LIKE '%").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                break;
                            }
                            break;
                        case "5": // >
                            switch(_fType)
                            {
                                case dtVS_FormFields.eControlType.Numeric:
                                case dtVS_FormFields.eControlType.CheckBox:
                                    // Numeric and bit fields are also compared against a quoted
                                    // literal, which leaves the conversion to SQL Server.
                                    _Builder.Append(x["FilterField"].ToString()).Append(" > '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                    break;
                                case dtVS_FormFields.eControlType.DateTime:
                                    _Builder.Append("CONVERT(NVARCHAR(10),").Append(x["FilterField"].ToString()).Append(",121) > '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                    break;
                                default:
                                    _Builder.Append(x["FilterField"].ToString()).Append(" > '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                    break;
                            }
                            break;
                        case "6": // <
                            switch(_fType)
                            {
                                case dtVS_FormFields.eControlType.Numeric:
                                case dtVS_FormFields.eControlType.CheckBox:
                                     _Builder.Append(x["FilterField"].ToString()).Append(" < '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                    break;
                                case dtVS_FormFields.eControlType.DateTime:
                                    _Builder.Append("CONVERT(NVARCHAR(10),").Append(x["FilterField"].ToString()).Append(",121) < '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                    break;
                                default:
                                    _Builder.Append(x["FilterField"].ToString()).Append(" < '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                    break;
                            }
                            break;
                    }
                    if (x["FilterBrackedRight"].ToString() != "")
                    {
                        _Builder.Append(x["FilterBrackedRight"].ToString()).Append(" ");
                        _BR++;
                    }
                    // The row's operator, plus one space, follows every row that has a field. The
                    // last row's operator is removed by the trailing trim below.
                    _Builder.Append(x["FilterOperator"].ToString()).Append(" ");
                }
            }
            // Only one trailing joiner is removed. For example "A = '1' AND B = '2' AND " becomes
            // "A = '1' AND B = '2' ". The OR check then sees "' " and leaves the text alone.
            if (_Builder.ToString().Length > 3)
            {
                if (_Builder.ToString().Substring(_Builder.ToString().Length - 4, 4) == "AND ")
                {
                    _Builder.Remove(_Builder.ToString().Length - 4, 4);
                }
                if ((_Builder.ToString().Length > 2) && (_Builder.ToString().Substring(_Builder.ToString().Length - 3, 3) == "OR "))
                {
                    _Builder.Remove(_Builder.ToString().Length - 3, 3);
                }
            }

            // When the output box differs from the text rebuilt from the rows, the box's own
            // content is the one tested and saved. It is stored as a header only, with no child
            // rows, which is why Page_Load shows F_OutputWhere for such a filter.
            if (txtOutput.Text != _Builder.ToString())
            {


                // The pattern finds "WHERE 1 = 1" in the grid query, with WHERE in any letter case
                // and any spacing, and appends the condition after it with AND. If the query has
                // no such clause, the query runs without the condition. Braces are doubled because
                // the text next goes through string.Format, where "{{" turns back into "{".
                System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(@"[wW][hH][eE][rR][eE]\s{1,}[1]\s{0,}[=]\s{0,}[1]");
                string _Select = rx.Replace(myObject.SQLSelectGrid, "WHERE 1 = 1 AND " + txtOutput.Text.Replace("{", "{{").Replace("}", "}}"));
                // Every @name parameter in the query becomes NULL, so the statement can run
                // without any parameter values.
                rx = new System.Text.RegularExpressions.Regex(@"[@]{1}[A-Za-z0-9_]{1,}");
                _Select = rx.Replace(_Select, "NULL");

                // Placeholder {0} receives the ordering. That is OrderBy when it is set, otherwise
                // PKLists without its last character and with ';' turned into ','. For example
                // "ID;CODE;" gives "ID,CODE". Placeholders {1} and {2} both receive "1".
                _Select = string.Format(_Select,
                    ((myObject.OrderBy == "") ?
                        myObject.PKLists.Substring(0, myObject.PKLists.Length - 1).Replace(';', ',')
                        : myObject.OrderBy),
                    "1", "1");

                dtVS_DataSpy _p;
                try
                {
                    // The query is run only to find out whether SQL Server accepts it. Its rows
                    // are discarded, and any error goes to the catch block below.
                    SqlHelper.ExecuteNonQuery(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, _Select);

                    // Jeżeli ok, to zapisujemy
                    if (_DataSpyID != "")
                    {
                        dtVS_DataSpy.DB_Remove(_DataSpyID);
                        dtVS_DataSpy.DB_RemoveByParentID(_DataSpyID);
                    }
                    _p = dtVS_DataSpy.DB_Update(_DataSpyID, FormID, LoginUser.UserID, "", txtSpyName.Text, txtOutput.Text, false, false, "", 0, "", "", 0, chkIsPublic.Checked);
                }

                catch (Exception ex)
                {
                    lblError.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                    lblError.Text = "<h4>Błędnie zbudowany DataSpy!</h4>" + ex.Message;
                    // In debug mode the exact failing SQL is added to the error text.
                    if (mySettings.IsDebugMode > 0)
                    {
                        lblError.Text += "<br /><br /><b>Twój DataSpy : </b><br />" + _Select;
                    }
                    return;
                }

                // The redirect sits outside the try block. It reloads the page from the database
                // with the stored id and Saved=1, and Response.Redirect ends the response, so the
                // return after it is never reached.
                Response.Redirect(Request.ServerVariables["SCRIPT_NAME"].ToString()
                + "?FID=" + FormID
                + "&DataSpyID=" + _p.F_DataSpyID + "&Saved=1");
                return;
            }
            // For example, two "(" and one ")" give counts of 2 and 1, and the save is refused.
            if (_BR != _BL)
            {
                _ERR += "Liczba otwartych nawiasów jest rózna od liczby zamkniętych nawiasów.<br />";
            }
            {
                // At least one row must have a field chosen. Rows still on the empty "no filter"
                // entry are not counted.
                int isFilter = 0;
                foreach (DataRow x in DT.Rows)
                {
                    if (x["FilterField"].ToString() != "")
                    {
                        isFilter++;
                    }
                }
                if (isFilter == 0)
                {
                    _ERR += "Nie wypełniono żadnego z filtrów.<br />";
                }
            }

            // The table is saved only when no message was collected. The same test run as above is
            // made against the rebuilt text first.
            if (_ERR == "")
            {
                System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(@"[wW][hH][eE][rR][eE]\s{1,}[1]\s{0,}[=]\s{0,}[1]");
                string _Select = rx.Replace(myObject.SQLSelectGrid, "WHERE 1 = 1 AND " + _Builder.ToString().Replace("{", "{{").Replace("}", "}}"));
                rx = new System.Text.RegularExpressions.Regex(@"[@]{1}[A-Za-z0-9_]{1,}");
                _Select = rx.Replace(_Select, "NULL");

                _Select = string.Format(_Select,
                    ((myObject.OrderBy == "") ?
                        myObject.PKLists.Substring(0, myObject.PKLists.Length - 1).Replace(';', ',')
                        : myObject.OrderBy),
                    "1", "1");

                try
                {
                    SqlHelper.ExecuteNonQuery(Bramero.Base.Configuration.Configure.ConnectionStringMSSQL, CommandType.Text, _Select);
                }

                catch (Exception ex)
                {
                    lblError.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                    lblError.Text = "<h4>Błędnie zbudowany DataSpy!</h4>" + ex.Message;
                    if (mySettings.IsDebugMode > 0)
                    {
                        lblError.Text += "<br /><br /><b>Twój DataSpy : </b><br />" + _Select;
                    }
                    return;
                }

                // Deleting first means an edited filter never keeps child rows from its previous
                // version.
                if (_DataSpyID != "")
                {
                    dtVS_DataSpy.DB_Remove(_DataSpyID);
                    dtVS_DataSpy.DB_RemoveByParentID(_DataSpyID);
                }

                // The header stores the rebuilt condition text. Its returned id becomes the parent
                // id of each child row.
                dtVS_DataSpy _p = dtVS_DataSpy.DB_Update(_DataSpyID, FormID, LoginUser.UserID,
                    "", txtSpyName.Text, _Builder.ToString(), false, false, "", 0, "", "", 0, 
                    chkIsPublic.Checked);

                // The order index counts only rows that have a field. For example, rows A, empty,
                // B are stored with indexes 0 and 1. The bracket strings become booleans again,
                // the reverse of what Page_Load does when it loads them.
                int i = 0;
                foreach (DataRow x in DT.Rows)
                {
                    if (x["FilterField"].ToString() != "")
                    {
                        dtVS_DataSpy.DB_Update("", "",
                            LoginUser.UserID, _p.F_DataSpyID, "", "",
                            (x["FilterBrackedLeft"].ToString().Length != 0),
                            (x["FilterBrackedRight"].ToString().Length != 0),
                            x["FilterField"].ToString(),
                            int.Parse(x["FilterType"].ToString()),
                            x["FilterValue"].ToString(),
                            x["FilterOperator"].ToString(),
                            i,
                            chkIsPublic.Checked);
                        i++;
                    }
                }

                Response.Redirect(Request.ServerVariables["SCRIPT_NAME"].ToString()
                    + "?FID=" + FormID
                    + "&DataSpyID=" + _p.F_DataSpyID + "&Saved=1");
                return;
            }
            else
            {
                // Nothing is written to the database, and every collected reason is shown at once.
                lblError.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblError.Text = "<h4>Danych nie zapisano!</h4>" + _ERR;
            }


        }
        /// <summary>
        /// Button Event
        /// </summary>
        protected void btnRemove_Click(object sender, EventArgs e)
        {
            // Deletion needs a stored filter and the right to change it. Otherwise the click only
            // reloads the page.
            if ((_DataSpyID != "") && CanModify())
            {
                dtVS_DataSpy.DB_Remove(_DataSpyID);
                dtVS_DataSpy.DB_RemoveByParentID(_DataSpyID);

                // The form profile is removed only when its default pointed at the filter being
                // deleted.
                dtVS_FormProfiles t = dtVS_FormProfiles.DB_GetByID(FormID, LoginUser.UserID);
                if ((t != null) && (t.F_DefaultDataSpy == _DataSpyID))
                {
                    dtVS_FormProfiles.DB_Remove(FormID, LoginUser.UserID);
                }
            }
            // Odswieżamy forme wyjsciową
            Response.Redirect(Request.ServerVariables["SCRIPT_NAME"].ToString() + "?FID=" + FormID + "&DataSpyID=");
        }
        /// <summary>
        /// Button Event
        /// </summary>
        protected void btnSetDefault_Click(object sender, EventArgs e)
        {
            // Toggles the default. A profile with another default is pointed at this filter. A
            // profile already pointing here is deleted as a whole. When no profile exists, one is
            // created with this filter as the default.
            if (_DataSpyID != "")
            {
                try
                {
                    dtVS_FormProfiles t = dtVS_FormProfiles.DB_GetByID(FormID, LoginUser.UserID);
                    if (t != null)
                    {
                        if (t.F_DefaultDataSpy != _DataSpyID)
                        {
                            t.F_DefaultDataSpy = _DataSpyID;
                            t.DB_Update();
                            lblError.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                            lblError.Text = string.Format(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DataSpy_SetMsgOK), txtSpyName.Text);
                        }
                        else
                        {
                            dtVS_FormProfiles.DB_Remove(FormID, LoginUser.UserID);
                            lblError.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                            lblError.Text = string.Format(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DataSpy_SetMsgOK2), txtSpyName.Text);
                        }
                    }
                    else
                    {
                        dtVS_FormProfiles.DB_Update(FormID, LoginUser.UserID, _DataSpyID);
                        lblError.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                        lblError.Text = string.Format(mySettings.GetCustomMsg(LoginUser, dtVS_LangMsgs.eMsg.DataSpy_SetMsgOK), txtSpyName.Text);
                    }
                }

                catch (Exception ex)
                {
                    lblError.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                    // Any database error is shown as its raw message, and nothing else is changed.
                    lblError.Text = ex.Message;
                }
            }
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Ładuje dane do repeater
        /// </summary>
        private void doLoad()
        {
            // Binding raises rep_ItemDataBound for each row and rebuilds every control from DT.
            // Any input not yet copied in by doSave is replaced.
            rep.DataSource = DT;
            rep.DataBind();
        }
        /// <summary>
        /// Czy bieżący użytkownik może zmieniać DataSpy
        /// </summary>
        private bool CanModify()
        {
            // A new filter, or a user in the admin group, may always save. Otherwise only the
            // stored owner may save, and also anyone when the record can no longer be found.
            if ((_DataSpyID == "") || (LoginUser.GroupID == mySettings.AdminGroupID))
            {
                return true;
            }
            dtVS_DataSpy d = dtVS_DataSpy.DB_GetByID(_DataSpyID);
            return (d == null) || (d.F_UserID == LoginUser.UserID);
        }
        /// <summary>
        /// Zapisuje dane z kontrolek do tabeli DT
        /// </summary>
        private void doSave()
        {
            // The index walks rep.Items alongside DT.Rows, so the repeater must have been bound to
            // this same table with the same row count. On a postback the items are rebuilt from
            // ViewState before any event handler runs.
            int i = 0;

            foreach (DataRow r in DT.Rows)
            {
                // Find UI controls in any Repeater Item 
                ARxDropDownList ddlFilterField = (ARxDropDownList)rep.Items[i].FindControl("ddlFilterField");
                ARxDropDownList ddlFilterType = (ARxDropDownList)rep.Items[i].FindControl("ddlFilterType");
                ARxTextBox txtFilterValue = (ARxTextBox)rep.Items[i].FindControl("txtFilterValue");
                ARxDropDownList ddlFilterBrackedLeft = (ARxDropDownList)rep.Items[i].FindControl("ddlFilterBrackedLeft");
                ARxDropDownList ddlFilterBrackedRight = (ARxDropDownList)rep.Items[i].FindControl("ddlFilterBrackedRight");
                ARxDropDownList ddlFilterOperator = (ARxDropDownList)rep.Items[i].FindControl("ddlFilterOperator");

                // Set value in DataTable
                r["FilterField"] = ddlFilterField.SelectedValue;
                // SelectedValue is copied as it is, so the type code and bracket strings keep
                // exactly the values the builders test for.
                r["FilterType"] =  ddlFilterType.SelectedValue;
                r["FilterValue"] = txtFilterValue.Text;
                r["FilterBrackedLeft"] = ddlFilterBrackedLeft.SelectedValue;
                r["FilterBrackedRight"] = ddlFilterBrackedRight.SelectedValue;
                r["FilterOperator"] = ddlFilterOperator.SelectedValue;
                i++;
            }
        }
        /// <summary>
        /// Button Event
        /// </summary>
        protected void builtDS(object sender, EventArgs e)
        {
            // Builds the same condition text as btnSave_Click and puts it into the output box,
            // without running it or saving anything. It serves as a button handler and is also
            // called directly with null arguments.
            string _ERR = "";
            doSave();
            int _BL = 0;
            int _BR = 0;
            StringBuilder _Builder = new StringBuilder("");
            dtVS_FormFields.eControlType _fType;
            foreach (DataRow x in DT.Rows)
            {
                // The field's control type picks how the value is compared. It falls back to the
                // zero value when the field is not a grid column.
                _fType = 0;
                foreach (dtVS_FormFields f in myObject.myConfigure.GridColumns)
                {

                    if (f.F_FieldID == x["FilterField"].ToString())
                    {
                        _fType = f.F_ControlType_;
                        break;
                    }
                }
                // As in the save routine, the left bracket is counted before the field check and
                // the right bracket only inside it.
                if (x["FilterBrackedLeft"].ToString() != "")
                {
                    _Builder.Append(x["FilterBrackedLeft"].ToString()).Append(" ");
                    _BL++;
                }
                if (x["FilterField"].ToString() != "")
                {
                    // The cases here must stay identical to those in btnSave_Click. Otherwise the
                    // output box would differ from the saved text, and a save would treat the
                    // result as hand-edited text.
                    switch (x["FilterType"].ToString())
                    {
                        case "0": //=
                            switch (_fType)
                            {
                                case dtVS_FormFields.eControlType.Numeric:
                                case dtVS_FormFields.eControlType.CheckBox:
                                    _Builder.Append(x["FilterField"].ToString()).Append(" = '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                    break;
                                case dtVS_FormFields.eControlType.DateTime:
                                    // The date is compared as yyyy-mm-dd text, through style 121
                                    // cut to ten characters.
                                    _Builder.Append("CONVERT(NVARCHAR(10),").Append(x["FilterField"].ToString()).Append(",121) = '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                    break;
                                default:
                                    _Builder.Append(x["FilterField"].ToString()).Append(" = '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                    break;
                            }
                            break;
                        case "1": // LIKE predicate%
                            switch (_fType)
                            {
                                case dtVS_FormFields.eControlType.Numeric:
                                    // Refused LIKE tests add only a message here. Because the
                                    // message is never shown, the row just leaves no predicate in
                                    // the text.
                                    _ERR += "Pole numeryczne (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Zaczyna się od</b>)<br />";
                                    break;
                                case dtVS_FormFields.eControlType.CheckBox:
                                    _ERR += "Pole bitowe (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Zaczyna się od</b>)<br />";
                                    break;
                                case dtVS_FormFields.eControlType.DateTime:
                                    _ERR += "Pole daty (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Zaczyna się od</b>)<br />";
                                    break;
                                default:
                                    _Builder.Append(x["FilterField"].ToString()).Append(" LIKE '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("%' ");
                                    break;
                            }
                            break;
                        case "2": // LIKE %predicate%
                            switch(_fType)
                            {
                                case dtVS_FormFields.eControlType.Numeric:
                                    _ERR += "Pole numeryczne (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Zawiera</b>)<br />";
                                break;
                                case dtVS_FormFields.eControlType.CheckBox:
                                    _ERR += "Pole bitowe (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Zawiera</b>)<br />";
                                break;
                                case dtVS_FormFields.eControlType.DateTime:
                                    _ERR += "Pole daty (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Zawiera</b>)<br />";
                                break;
                                default:
                                    _Builder.Append(x["FilterField"].ToString()).Append(" LIKE '%").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("%' ");
                                break;
                            }
                            break;
                        case "3": // NOT LIKE %predicate%
                            switch (_fType)
                            {
                                case dtVS_FormFields.eControlType.Numeric:
                                    _ERR += "Pole numeryczne (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"NOT LIKE\" (<b>Nie zawiera</b>)<br />";
                                break;
                                case dtVS_FormFields.eControlType.CheckBox:
                                    _ERR += "Pole bitowe (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"NOT LIKE\" (<b>Nie zawiera</b>)<br />";
                                break;
                                case dtVS_FormFields.eControlType.DateTime:
                                    _ERR += "Pole daty (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"NOT LIKE\" (<b>Nie zawiera</b>)<br />";
                                break;
                                default:
                                    _Builder.Append(x["FilterField"].ToString()).Append(" NOT LIKE '%").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("%' ");
                                break;
                            }
                            break;
                        case "4": // LIKE %predicate
                            switch (_fType)
                            {
                                case dtVS_FormFields.eControlType.Numeric:
                                    _ERR += "Pole numeryczne (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Kończy się na</b>)<br />";
                                break;
                                case dtVS_FormFields.eControlType.CheckBox:
                                    _ERR += "Pole bitowe (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Kończy się na</b>)<br />";
                                break;
                                case dtVS_FormFields.eControlType.DateTime:
                                    _ERR += "Pole daty (<b>" + x["FilterField"].ToString() + "</b>) nie obsługuje \"LIKE\" (<b>Kończy się na</b>)<br />";
                                break;
                                default:
                                    _Builder.Append(x["FilterField"].ToString()).Append(" LIKE '%").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                break;
                            }
                            break;
                        case "5": // >
                            switch (_fType)
                            {
                                case dtVS_FormFields.eControlType.Numeric:
                                case dtVS_FormFields.eControlType.CheckBox:
                                    _Builder.Append(x["FilterField"].ToString()).Append(" > '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                    break;
                                case dtVS_FormFields.eControlType.DateTime:
                                    _Builder.Append("CONVERT(NVARCHAR(10),").Append(x["FilterField"].ToString()).Append(",121) > '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                    break;
                                default:
                                    _Builder.Append(x["FilterField"].ToString()).Append(" > '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                    break;
                            }
                            break;
                        case "6": // <
                            switch (_fType)
                            {
                                case dtVS_FormFields.eControlType.Numeric:
                                case dtVS_FormFields.eControlType.CheckBox:
                                    _Builder.Append(x["FilterField"].ToString()).Append(" < '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                    break;
                                case dtVS_FormFields.eControlType.DateTime:
                                    _Builder.Append("CONVERT(NVARCHAR(10),").Append(x["FilterField"].ToString()).Append(",121) < '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                    break;
                                default:
                                    _Builder.Append(x["FilterField"].ToString()).Append(" < '").Append(x["FilterValue"].ToString().Replace("'", "''")).Append("' ");
                                    break;
                            }
                            break;
                    }
                    // The right bracket and the operator are still appended when the predicate was
                    // refused or the code was unknown.
                    if (x["FilterBrackedRight"].ToString() != "")
                    {
                        _Builder.Append(x["FilterBrackedRight"].ToString()).Append(" ");
                        _BR++;
                    }
                    _Builder.Append(x["FilterOperator"].ToString()).Append(" ");
                }
            }
            // Same single trailing-joiner trim as in btnSave_Click, so both produce byte-identical
            // text for the same rows.
            if (_Builder.ToString().Length > 3)
            {
                if (_Builder.ToString().Substring(_Builder.ToString().Length  - 4, 4) == "AND ")
                {
                    _Builder.Remove(_Builder.ToString().Length - 4, 4);
                }
                if ((_Builder.ToString().Length > 2) && (_Builder.ToString().Substring(_Builder.ToString().Length - 3, 3) == "OR "))
                {
                    _Builder.Remove(_Builder.ToString().Length - 3, 3);
                }
            }

            // Overwrites any text typed into the output box, so hand edits are lost whenever the
            // rows are rebuilt.
            txtOutput.Text = _Builder.ToString();
        }
        #endregion
    }
}
