/*
 * Runs an admin popup page that edits a list of mapping entries, each a key paired with either a
 * plain value or a form and field. On first load it reads FID and Type from the query string and
 * picks one of three views. It fills that view's dropdowns and turns the serialized list in
 * Session["tmpQSObjects"] into rows of "a, b" or "a, b, c" text, kept in a ViewState DataTable.
 * The add, edit, save and delete handlers change those rows and rebind the repeater. The return
 * button turns the rows back into "key=value;" or "key=#form.field#;" text, writes it into a
 * textbox on the opener window, and closes the popup.
 */
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using System;
using System.Data;
using System.Web.UI.WebControls;
using Bramero.Base;
using Bramero.Base.Controls;
using System.Text;
using System.Drawing;

namespace Bramero.Vision
{
    public partial class QueryStringConfigure : VisionAdminBasePage
    {
        #region Przestrzen zmiennych

        /// <summary>
        /// FID is set only inside the first-load branch of Page_Load, so on later postbacks it
        /// keeps its initial empty string.
        /// </summary>
        private string FID = "", _type = "";
        /// <summary>
        /// Single-column table ("Object") holding one entry per row as comma-separated text. It
        /// lives in ViewState under "T", so it survives postbacks. On first access the getter
        /// creates the table, stores it through the setter, and returns it.
        /// </summary>
        public DataTable DT
        {
            get
            {
                if (ViewState["T"] == null)
                {
                    DT = CreateDatatable();
                    ViewState["T"] = DT;
                    return DT;
                }
                return (DataTable)ViewState["T"];
            }
            set { ViewState["T"] = value; }
        }
        /// <summary>
        /// Session-cached object keyed by the current FID. On a miss it builds one from a Configure
        /// for that FID and the login user's ID, then copies the user and group IDs onto it. Later
        /// reads return the same cached instance.
        /// </summary>
        public myObject myObject
        {
            get
            {
                myObject myObj;
                if (Session[FID] == null)
                {
                    myObj = new myObject(new Configure(FID, (LoginUser == null ? "" : LoginUser.UserID)));
                    myObj.UserID = LoginUser.UserID;
                    myObj.GroupID = LoginUser.GroupID;
                    Session[FID] = myObj;
                }
                else
                    myObj = (myObject)Session[FID];
                return myObj;
            }
            set { Session[FID] = value; }
        }
        #endregion

        #region Page_Loads

        /// <summary>
        /// All setup runs only on the first request; later requests rely on ViewState and the
        /// controls' own state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                doTranslate();

                // FID must be read before any loader that queries fields of the current form or
                // goes through the myObject property.
                FID = Request.QueryString["FID"];

                // "RV" and "RVQS" get their own views. Any other Type, including "QSFID" and
                // "QSGFID" used by the return button, falls back to the query-string view.
                switch (Request.QueryString["Type"])
                {
                    case "RV":
                        mvMain.SetActiveView(mvRegisterVariables);

                        doLoadDdlFormsRV();
                        doLoadDdlFormFieldsRV();
                        doLoadDdlRegVariable();
                        doLoadDdlTLViewType();
                        break;
                    case "RVQS":
                        mvMain.SetActiveView(mvRegisterVariablesFromQS);

                        doLaodDdlQSVars();
                        break;
                    default:
                        mvMain.SetActiveView(mvQueryString);
                        doLoadCombos();
                        break;
                }
                // Runs after the view is chosen so the rows exist before doLoad binds them to the
                // repeater.
                doLoadDTObjects();
                doLoad();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each label gets a localized message, with the literal Polish text as the fallback when
        /// no translation is found. The last three labels are always set to fixed text.
        /// </summary>
        protected void doTranslate()
        {
            btnAddType1.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG346, btnAddType1.Text);
            btnAddType2.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG347, btnAddType2.Text);
            btnAddRV.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG352, btnAddRV.Text);
            btnReturn.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG356, btnReturn.Text);

            ibtGetFUpdateObject.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG1311, ibtGetFUpdateObject.ARxToolTip);
            ibtGetFormRV.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG1312, ibtGetFormRV.ARxToolTip);

            lblCurrentFields.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG342, "Obiekt 1:");
            lblName.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG343, "Nazwa:");
            lblForms.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG344, "Formatka:");
            lblFormFields.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG345, "Obiekt 2:");
            lblRegVariable.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG349, "Nazwa zmiennej:");
            lblRegVariable2.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG349, "Nazwa zmiennej:");
            lblFormsRV.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG350, "Formatka:");
            lblFormFieldsRV.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG351, "Pole:");
            lblRegVarValue.Text = "Wartość zmiennej:";

            lblRegVariableQS.Text = "Nazwa zmiennej:";
            lblQSVars.Text = "Nazwa zmiennej:";
            lblQSVariable.Text = "Zmienna z QS:";
        }
        /// <summary>
        /// Builds the empty one-column string table used to seed DT.
        /// </summary>
        private DataTable CreateDatatable()
        {
            DataTable nDT = new DataTable();
            DataColumn dc = new DataColumn("Object", System.Type.GetType("System.String"));
            nDT.Columns.Add(dc);
            return nDT;
        }
        /// <summary>
        /// Forms must load first, because ddlFormFieldsLoad reads ddlForms.SelectedValue. With a
        /// freshly filled list, that value is the first form's ID.
        /// </summary>
        private void doLoadCombos()
        {
            ddlFormsLoad();
            ddlCurrentFieldsLoad();
            ddlFormFieldsLoad();
        }
        /// <summary>
        /// Rebinds the repeater and resets the entry inputs. Clearing hdfID ends any pending edit,
        /// so the next add appends a row again. Because Page_Load calls this after doTranslate, the
        /// add buttons end up with the fixed "Dodaj" text.
        /// </summary>
        private void doLoad()
        {
            rpTable.DataSource = DT;
            rpTable.DataBind();

            hdfID.ARxValue = "";
            btnAddRV.Text = "Dodaj";
            txtRegVariable.Text = "";
            txtRegVarValue.Text = "";

            btnAddRVQS.Text = "Dodaj";
            btnAddRVQS2.Text = "Dodaj";

            txtRegVariableQS.Text = "";
            txtQSVariable.Text = "";

            btnAddType1.Text = "Dodaj";
            btnAddType2.Text = "Dodaj";
        }
        /// <summary>
        /// Lists every form as "[ID] - title" with HTML tags stripped from the title; the item
        /// value is the bare form ID.
        /// </summary>
        private void ddlFormsLoad()
        {
            ddlForms.Items.Clear();
            dtVS_Forms[] aForms = dtVS_Forms.DB_Get();
            foreach (dtVS_Forms aFORM in aForms)
            {
                ddlForms.Items.Add(new ListItem("[" + aFORM.F_FormID + "] - " + Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(aFORM.F_Title), aFORM.F_FormID));
            }
        }
        private void ddlCurrentFieldsLoad()
        {
            ddlCurrentFields.Items.Clear();
            // Fields of the form being configured (FID), shown as the first object of a mapping.
            dtVS_FormFields[] aFormFields = dtVS_FormFields.DB_GetByFormIDSortedByFieldID(FID);
            foreach (dtVS_FormFields aFormField in aFormFields)
            {
                ddlCurrentFields.Items.Add(new ListItem("[" + aFormField.F_FieldID + "] - " + Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(aFormField.F_Caption), aFormField.F_FieldID));
            }
        }
        private void ddlFormFieldsLoad()
        {
            ddlFormFields.Items.Clear();
            // Fields of whichever form is selected in ddlForms. The page calls this again whenever
            // that selection changes.
            dtVS_FormFields[] aFormFields = dtVS_FormFields.DB_GetByFormIDSortedByFieldID(ddlForms.SelectedValue.ToString());
            foreach (dtVS_FormFields aFormField in aFormFields)
            {
                ddlFormFields.Items.Add(new ListItem("[" + aFormField.F_FieldID + "] - " + Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(aFormField.F_Caption), aFormField.F_FieldID));
            }
        }

        /// <summary>
        /// Same listing as ddlFormsLoad, but fills the register-variable view's form list.
        /// </summary>
        private void doLoadDdlFormsRV()
        {
            ddlFormsRV.Items.Clear();
            dtVS_Forms[] aForms = dtVS_Forms.DB_Get();
            foreach (dtVS_Forms aFORM in aForms)
            {
                ddlFormsRV.Items.Add(new ListItem("[" + aFORM.F_FormID + "] - " + Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(aFORM.F_Title), aFORM.F_FormID));
            }
        }
        private void doLoadDdlFormFieldsRV()
        {
            ddlFormFieldsRV.Items.Clear();
            dtVS_FormFields[] aFormFields = dtVS_FormFields.DB_GetByFormIDSortedByFieldID(ddlFormsRV.SelectedValue.ToString());
            foreach (dtVS_FormFields aFormField in aFormFields)
            {
                ddlFormFieldsRV.Items.Add(new ListItem("[" + aFormField.F_FieldID + "] - " + Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(aFormField.F_Caption), aFormField.F_FieldID));
            }

            // Starts empty and grows by one slot for each non-empty entry.
            Configure.sQueryStringField[] aQSVars = new Configure.sQueryStringField[0];
            Configure.sQueryStringField aSQS;
            string fieldCaption;

            dtVS_Forms aForm = dtVS_Forms.DB_GetByID(ddlFormsRV.SelectedValue.ToString());
            // F_RegisterVariable is text such as "a=x;b=@y;c=#f.g#". Entries are split on ';' and
            // each entry on '='.
            if (aForm != null && aForm.F_RegisterVariable != null)
            {
                string[] aRefKeysRV = aForm.F_RegisterVariable.Split(';');
                foreach (string aRefKeysRVStr in aRefKeysRV)
                {
                    if (aRefKeysRVStr != "")
                    {
                        // Both branches of the conditional give Length + 1, so the array grows by
                        // exactly one.
                        Array.Resize(ref aQSVars, aQSVars.Length == 0 ? 1 : aQSVars.Length + 1);

                        aSQS = new Configure.sQueryStringField();
                        // The key before '=' becomes OFieldName, which is the only part later used
                        // for the dropdown items.
                        aSQS.OFieldName = aRefKeysRVStr.Split('=')[0];
                        if (aRefKeysRVStr != "")
                        {
                            // Text after the first '='. An empty value is recorded as a CONSTANT
                            // with an empty name.
                            fieldCaption = aRefKeysRVStr.Split('=')[1];
                            if (fieldCaption.Length == 0)
                            {
                                aSQS.QFieldName = "";
                                aSQS.Type = Configure.sQueryStringFieldType.CONSTANT;
                            }
                            else
                            {
                                // The first character picks the kind. '#' keeps the whole text and
                                // leaves Type at its default. '@' drops the prefix and marks a
                                // VARIABLE, so "@user" becomes "user". Anything else is a
                                // CONSTANT.
                                switch (fieldCaption.Substring(0, 1))
                                {
                                    case "#":
                                        aSQS.QFieldName = fieldCaption;
                                        break;
                                    case "@":
                                        aSQS.QFieldName = fieldCaption.Substring(1);
                                        aSQS.Type = Configure.sQueryStringFieldType.VARIABLE;
                                        break;
                                    default:
                                        aSQS.QFieldName = fieldCaption;
                                        aSQS.Type = Configure.sQueryStringFieldType.CONSTANT;
                                        break;
                                }
                            }
                        }
                        aQSVars[aQSVars.Length - 1] = aSQS;
                    }
                }
            }
            // Appended after the real fields, so "@RV_" items always come last in the list.
            foreach (Configure.sQueryStringField aQSVar in aQSVars)
            {
                ddlFormFieldsRV.Items.Add(new ListItem("@RV_" + aQSVar.OFieldName, "@RV_" + aQSVar.OFieldName));
            }
        }
        /// <summary>
        /// Requires Session["tmpQSObjects"] to be set before the first load; it is removed once
        /// read, so it is used only once. For each ';'-separated entry, "A=#F.B#" becomes "A, F, B"
        /// and "A=x" becomes "A, x". Any '.' in a value also becomes ", ".
        /// </summary>
        private void doLoadDTObjects()
        {
            string str = Session["tmpQSObjects"].ToString();
            Session.Remove("tmpQSObjects");
            string s = str;
            string ss2;
            DataRow dt;
            foreach (string ob in s.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
            {
                // The replacement order matters. "=#" must be handled before the lone '#' and '='
                // replacements, so the form part is not left with an extra separator.
                ss2 = ob.Replace("=#", ", ");
                ss2 = ss2.Replace(".", ", ");
                ss2 = ss2.Replace("#", "");
                ss2 = ss2.Replace("=", ", ");
                try
                {
                    dt = DT.NewRow();
                    dt["Object"] = ss2;
                    DT.Rows.Add(dt);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Offers every member of sSystemRegisterVar as a predefined variable name.
        /// </summary>
        private void doLoadDdlRegVariable()
        {
            ddlRegVariable.DataSource = Enum.GetValues(typeof(sSystemRegisterVar));
            ddlRegVariable.DataBind();
        }
        /// <summary>
        /// Offers every eTLViewType member; this list is used when the chosen variable is
        /// TLVIEWTYPE.
        /// </summary>
        private void doLoadDdlTLViewType()
        {
            ddlTLViewType.DataSource = Enum.GetValues(typeof(Bramero.Base.Controls.eTLViewType));
            ddlTLViewType.DataBind();
        }
        /// <summary>
        /// Lists the query-string variables already configured on the session object for this FID,
        /// by name.
        /// </summary>
        private void doLaodDdlQSVars()
        {
            ddlQSVars.Items.Clear();
            foreach (Configure.sQueryStringField aQSVar in myObject.myConfigure.QueryStringVariable)
            {
                ddlQSVars.Items.Add(new ListItem(aQSVar.QFieldName, aQSVar.QFieldName));
            }
        }
        #endregion

        #region Button_Events

        /// <summary>
        /// Type 1 entry: current-form field plus a free-text name, stored as "field, name".
        /// </summary>
        protected void btnAddType1_OnClick(object sender, EventArgs e)
        {
            lblError.Text = "";
            doAdd(ddlCurrentFields.SelectedValue.ToString() + ", " + txtName.Text);
        }
        /// <summary>
        /// Type 2 entry: current-form field, other form and its field, stored as "field, form,
        /// field".
        /// </summary>
        protected void btnAddType2_OnClick(object sender, EventArgs e)
        {
            lblError.Text = "";
            doAdd(ddlCurrentFields.SelectedValue.ToString() + ", " + ddlForms.SelectedValue.ToString() + ", " + ddlFormFields.SelectedValue.ToString());
        }
        /// <summary>
        /// The row visibility set by change() decides the format. It builds either "name, form,
        /// field" or "name, value", with the name taken from the text box or the enum list.
        /// </summary>
        protected void btnAddRV_Click(object sender, EventArgs e)
        {
            lblError.Text = "";
            if (trTextFieldVariableName.Visible && trForm.Visible && trField.Visible)
            {
                doAdd(txtRegVariable.Text + ", " + ddlFormsRV.SelectedValue + ", " + ddlFormFieldsRV.SelectedValue);
            }
            else if (trForm.Visible && trField.Visible && trEnumFieldVariableName.Visible)
            {
                doAdd(ddlRegVariable.ARxValue.ToString() + ", " + ddlFormsRV.SelectedValue + ", " + ddlFormFieldsRV.SelectedValue);
            }
            else if (trTextFieldVariableName.Visible && trTextRegVarValue.Visible)
            {
                doAdd(txtRegVariable.Text + ", " + txtRegVarValue.Text);
            }
            else if (trEnumFieldVariableName.Visible && trTextRegVarValue.Visible)
            {
                // For TLVIEWTYPE the value comes from the view-type dropdown instead of the text
                // box.
                if (ddlRegVariable.SelectedValue == "TLVIEWTYPE")
                {
                    doAdd(ddlRegVariable.ARxValue.ToString() + ", " + ddlTLViewType.SelectedValue);
                }
                else
                {
                    doAdd(ddlRegVariable.ARxValue.ToString() + ", " + txtRegVarValue.Text);
                }
                // Resets the enum list to its first item after an enum-name/text-value add.
                ddlRegVariable.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Query-string variable entry built from two text boxes as "name, qsVariable".
        /// </summary>
        protected void btnAddRVQS_Click(object sender, EventArgs e)
        {
            lblError.Text = "";
            doAdd(txtRegVariableQS.Text + ", " + txtQSVariable.Text);
        }
        /// <summary>
        /// Same shape, but the name comes from the list of configured query-string variables; a
        /// null selection gives an empty name.
        /// </summary>
        protected void btnAddRVQS2_Click(object sender, EventArgs e)
        {
            lblError.Text = "";
            doAdd((ddlQSVars.ARxValue != null ? ddlQSVars.ARxValue.ToString() : "") + ", " + txtQSVariable.Text);
        }
        /// <summary>
        /// Serializes the rows and writes them into a textbox on the opener page chosen by Type.
        /// Any other Type leaves the control name empty.
        /// </summary>
        protected void btnReturn_OnClick(object sender, EventArgs e)
        {
            _type = Request.QueryString["Type"];
            string txtControl = "";
            switch (_type)
            {
                case "QSFID":
                    txtControl = "txtFQueryStringFieldID";
                    break;
                case "QSGFID":
                    txtControl = "txtFQueryStringGridFieldID";
                    break;
                case "RV":
                    txtControl = "txtFRegisterVariable";
                    break;
                case "RVQS":
                    txtControl = "txtFRegisterVariableFromQS";
                    break;
            }

            // A row with two separators gives "#middle.last#". For example "A, F, B" becomes
            // "A=#F.B#;" and "A, x" becomes "A=x;". Each row must contain ", ", because its first
            // occurrence marks the key.
            litJavaScript.Text = "";
            StringBuilder tmpQSObjects = new StringBuilder();
            foreach (DataRow vRow in DT.Rows)
            {
                tmpQSObjects.Append(vRow["Object"].ToString().Substring(0, vRow["Object"].ToString().IndexOf(", ")) + "=");
                tmpQSObjects.Append((vRow["Object"].ToString().IndexOf(", ") != vRow["Object"].ToString().LastIndexOf(", ") ?
                    "#" + vRow["Object"].ToString().Substring(vRow["Object"].ToString().IndexOf(", ") + 2, vRow["Object"].ToString().LastIndexOf(", ") - vRow["Object"].ToString().IndexOf(", ") - 2) + "." + vRow["Object"].ToString().Substring(vRow["Object"].ToString().LastIndexOf(", ") + 2) + "#" :
                    vRow["Object"].ToString().Substring(vRow["Object"].ToString().IndexOf(", ") + 2)) + ";");
            }
            // The value is JavaScript-string-encoded before it goes inside the single quotes of
            // the emitted script.
            litJavaScript.Text = "<script language=\"javascript\" type=\"text/javascript\">";
             litJavaScript.Text += "opener.document.forms[0]." + txtControl + ".value = '" + System.Web.HttpUtility.JavaScriptStringEncode(tmpQSObjects.ToString()) + "';";
            litJavaScript.Text += "window.close();";
            litJavaScript.Text += "</script>";
        }
        /// <summary>
        /// Cascading dropdown: reloads the second-object fields for the newly chosen form.
        /// </summary>
        protected void ddlForms_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            ddlFormFieldsLoad();
        }
        protected void ddlForms_OnSelectedIndexChangedRV(object sender, EventArgs e)
        {
            doLoadDdlFormFieldsRV();
        }
        #endregion
        #region Reapter_Events
        /// <summary>
        /// Repeater commands take the row index as their argument. "E" starts an edit, "S" saves
        /// the inline text box, and "D" deletes the row.
        /// </summary>
        protected void on_Command(object sender, CommandEventArgs e)
        {
            DataRow dRow;
            int ID;
            ARxTextBox txt;
            Label lbl;
            string[] objectToShow;
            switch (e.CommandName)
            {
                case "E":
                    // Storing the index in hdfID switches doAdd from appending to overwriting this
                    // row.
                    ID = int.Parse(e.CommandArgument.ToString());
                    dRow = DT.Rows[ID];

                    hdfID.ARxValue = ID.ToString();
                    // Swaps the label for an editable text box and turns the clicked button into a
                    // save ("S") button.
                    txt = (ARxTextBox)rpTable.Items[ID].FindControl("txtObject");
                    txt.Visible = true;

                    lbl = (Label)rpTable.Items[ID].FindControl("lblObject");
                    lbl.Visible = false;
                    ((Button)sender).Text = "Zapisz";
                    ((Button)sender).CommandName = "S";

                    // Splits the shown text on commas and trims each piece to refill the view's
                    // inputs. The number of pieces tells which entry shape it was.
                    objectToShow = lbl.Text.Split(new String[]{","}, StringSplitOptions.RemoveEmptyEntries);
                    // Views by index: 0 is query string, 1 is register variables, 2 is register
                    // variables from query string.
                    switch (mvMain.ActiveViewIndex) {
                        case 0:
                            btnAddType2.Text = "Zatwierdź zmiany";
                            btnAddType1.Text = "Zatwierdź zmiany";
                            // Two pieces mean a field plus name. Three mean field, form and field.
                            // The field list is reloaded before it is selected, so the saved value
                            // is present.
                            switch (objectToShow.Length) {
                                case 2:
                                    ddlCurrentFields.ARxValue = objectToShow[0].Trim();
                                    txtName.Text = objectToShow[1].Trim();
                                    break;
                                case 3:
                                    ddlCurrentFields.ARxValue = objectToShow[0].Trim();
                                    ddlForms.ARxValue = objectToShow[1].Trim();
                                    ddlFormFieldsLoad();
                                    ddlFormFields.ARxValue = objectToShow[2].Trim();
                                    break;
                            }
                            break;
                        case 1:
                            rbtnTextText.Checked = false;
                            rbtnTextField.Checked = false;
                            rbtnEnumText.Checked = false;
                            rbtnEnumField.Checked = false;
                            btnAddRV.Text = "Zatwierdź zmiany";
                            // Each radio button is cleared first, then one is checked and applied
                            // through change(). Two pieces use the text-name/text-value mode and
                            // three use the text-name/form/field mode.
                            switch (objectToShow.Length)
                            {
                                case 2:
                                        rbtnTextText.Checked = true;
                                        change(rbtnTextText.ID);
                                        txtRegVariable.Text = objectToShow[0].Trim();
                                        txtRegVarValue.Text = objectToShow[1].Trim();
                                    break;
                                case 3:
                                        rbtnTextField.Checked = true;
                                        change(rbtnTextField.ID);
                                        
                                        txtRegVariable.Text = objectToShow[0].Trim();
                                        ddlFormsRV.ARxValue = objectToShow[1].Trim();
                                        doLoadDdlFormFieldsRV();
                                        ddlFormFieldsRV.ARxValue = objectToShow[2].Trim();
                                    break;
                            }
                            break;
                        // The first piece fills both the free-text name and the variable list, so
                        // either add button can re-save the entry.
                        case 2:
                            btnAddRVQS.Text = "Zatwierdź zmiany";
                            btnAddRVQS2.Text = "Zatwierdź zmiany";

                            txtRegVariableQS.Text = objectToShow[0].Trim();
                            ddlQSVars.ARxValue = objectToShow[0].Trim();
                            txtQSVariable.Text = objectToShow[1].Trim();
                            break;
                    }
                    break;
                // Removes the row at the given index and rebinds.
                case "D":
                    dRow = DT.Rows[int.Parse(e.CommandArgument.ToString())];
                    dRow.Delete();
                    doLoad();
                    break;
                // Writes the inline text box's text straight into the row, with no duplicate
                // check.
                case "S":
                    ID = int.Parse(e.CommandArgument.ToString());
                    dRow = DT.Rows[ID];
                    txt = (ARxTextBox)rpTable.Items[ID].FindControl("txtObject");
                    dRow["Object"] = txt.Text;
                    doLoad();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Appends when no edit is pending, else overwrites the row whose index is held in hdfID.
        /// Either way doLoad then rebinds and clears the edit state.
        /// </summary>
        private void doAdd(string objectToAdd)
        {
            if (hdfID.ARxValue == null || hdfID.ARxValue == "")
            {
                // Duplicates are rejected only when appending; an exact string match shows the
                // error in the configured error colour.
                if (checkRows(objectToAdd))
                {
                    DataRow dt = DT.NewRow();
                    dt["Object"] = objectToAdd;
                    DT.Rows.Add(dt);
                }
                else
                {
                    lblError.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
                    lblError.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG353, "Istnieje już taki klucz.");
                }
            }
            else
            {
                // Overwrites in place without a duplicate check.
                int ID = int.Parse(hdfID.ARxValue.ToString());
                DataRow dt = DT.Rows[ID];
                dt["Object"] = objectToAdd;
            }
            doLoad();
        }

        /// <summary>
        /// Returns false as soon as a row's text exactly equals the candidate. The match is
        /// case-sensitive and includes the ", " spacing.
        /// </summary>
        private bool checkRows(string _objectToAdd)
        {
            bool ret = true;
            foreach (DataRow row in DT.Rows)
            {
                if (row["Object"].ToString() == _objectToAdd)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Lets the user reload the field list by hand, for example after editing a form in another
        /// window.
        /// </summary>
        protected void btnFormFieldsRVRefresh_Click(object sender, EventArgs e)
        {
            doLoadDdlFormFieldsRV();
        }
        /// <summary>
        /// Switching mode cancels any pending edit and resets the add button before the rows are
        /// re-shown.
        /// </summary>
        protected void rbtnChange_CheckedChanged(object sender, EventArgs e)
        {
            hdfID.ARxValue = "";
            btnAddRV.Text = "Dodaj";
            change(((RadioButton)sender).ID);
        }
        /// <summary>
        /// Shows the table rows for the chosen mode. btnAddRV_Click reads these visibility flags to
        /// decide which values to combine. Only the enum-name/text-value mode keeps the client-side
        /// onchange handler.
        /// </summary>
        private void change(string vID)
        {
            switch (vID)
            {
                case "rbtnTextField":
                    trTextFieldVariableName.Visible = true;
                    trForm.Visible = true;
                    trField.Visible = true;

                    trEnumFieldVariableName.Visible = false;
                    trTextRegVarValue.Visible = false;
                    txtRegVariable.Width = new Unit(537);
                    btnSetDefRegVariable.Visible = true;
                    ddlRegVariable.Attributes.Remove("onchange");
                    break;
                case "rbtnEnumField":
                    trTextFieldVariableName.Visible = false;
                    trForm.Visible = true;
                    trField.Visible = true;

                    trEnumFieldVariableName.Visible = true;
                    trTextRegVarValue.Visible = false;
                    ddlRegVariable.Attributes.Remove("onchange");
                    break;
                case "rbtnTextText":
                    trTextFieldVariableName.Visible = true;
                    trForm.Visible = false;
                    trField.Visible = false;

                    trEnumFieldVariableName.Visible = false;
                    trTextRegVarValue.Visible = true;
                    txtRegVariable.Width = new Unit(548);
                    btnSetDefRegVariable.Visible = false;
                    ddlRegVariable.Attributes.Remove("onchange");
                    break;
                case "rbtnEnumText":
                    trTextFieldVariableName.Visible = false;
                    trForm.Visible = false;
                    trField.Visible = false;

                    trEnumFieldVariableName.Visible = true;
                    trTextRegVarValue.Visible = true;

                    // The script function is expected on the page; it toggles the same two inputs
                    // on the client.
                    ddlRegVariable.Attributes.Add("onchange", "ddlRegVariable_change(this);");

                    // Shows either the view-type list or the value text box, depending on the
                    // variable currently selected, so the server-rendered state matches the
                    // script.
                    if (ddlRegVariable.ARxValue.ToString() == "TLVIEWTYPE")
                    {
                        ddlTLViewType.Style.Remove("display");
                        ddlTLViewType.Style.Add("display", "block");
                        txtRegVarValue.Style.Remove("display");
                        txtRegVarValue.Style.Add("display", "none");
                    }
                    else
                    {
                        ddlTLViewType.Style.Remove("display");
                        ddlTLViewType.Style.Add("display", "none");
                        txtRegVarValue.Style.Remove("display");
                        txtRegVarValue.Style.Add("display", "block");
                    }
                    break;
            }
        }
    }
}
