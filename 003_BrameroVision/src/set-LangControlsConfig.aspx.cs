/*
 * Admin page for editing per-language translation records stored through dtVS_LangMsgs, in four
 * views: a form and its fields, tabs, menus, and an "others" list of records that already exist
 * for one object type. Page_Load checks access and, on the first request, fills the language,
 * object-type and form dropdowns, applies query-string preselections and shows the form view. Each
 * view follows the same cycle: a list is filled from the data layer, picking an item reads one
 * record into text boxes, and Save or Delete writes or removes that record. The keys come from the
 * language dropdown plus the selected list value, which for tabs, menus and others can pack two
 * keys as "first;second". ddlObjectType is shared state: every lookup, save and delete reads the
 * object type from it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Base.Controls;

namespace Bramero.Vision
{
/// <summary>
/// Code-behind for the translation editor; handlers work on the controls declared below and reach
/// storage only through static DB_ methods of the data classes.
/// </summary>
public class LangControlsConfig : VisionAdminBasePage
{
    /// <summary>
    /// Server controls from the page markup, bound by ID and grouped by view: shared selectors
    /// first, then the form view, tab view, menu view and others view, each with its own editors,
    /// Save/Delete buttons and info label.
    /// </summary>
    protected HtmlForm form1;
    protected AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
    protected UpdatePanel UpdatePanel1;
    protected ARxLabel lblLangs;
    protected ARxDropDownList ddlLangs;
    protected ARxLabel lblObjectType;
    protected ARxDropDownList ddlObjectType;
    protected ARxButton btnLoad;
    protected Label lblLoadInfo;
    protected LinkButton btnLangForm;
    protected LinkButton btnLangTab;
    protected LinkButton btnLangMenu;
    protected LinkButton btnLangOthers;
    protected Panel pnlTabPanel;
    /// <summary>
    /// Holds vLangForm, vLangTab, vLangMenu and vLangOthers; the btnLang*_Click handlers pick the
    /// active one.
    /// </summary>
    protected MultiView mvLangMsgsMain;
    protected View vLangForm;
    protected Panel plnvLangForm;
    protected ARxLabel lblForms;
    protected ARxDropDownList ddlForms;
    protected Panel plnLstFormFields;
    /// <summary>
    /// Item 0 is the form itself, item 1 a separator with an empty value, and the rest are the
    /// form's fields keyed by field ID; lstFormFields_SelectedIndexChanged relies on this layout.
    /// </summary>
    protected ListBox lstFormFields;
    protected ARxLabel lblCaption;
    protected ARxTextBox txtCaption;
    protected Panel plnField;
    protected ARxLabel lblControlID;
    protected ARxTextBox txtControlID;
    protected ARxLabel lblTooltip;
    protected ARxTextBox txtTooltip;
    protected ARxLabel lblValidateErrMessage;
    protected ARxTextBox txtValidateErrMessage;
    protected ARxLabel lblGridColCaption;
    protected ARxTextBox txtGridColCaption;
    protected ARxLabel lblCallbackMessage;
    protected ARxTextBox txtCallbackMessage;
    protected Panel plnForm;
    protected ARxLabel lblButtonTextNew;
    protected ARxTextBox txtButtonTextNew;
    protected ARxLabel lblButtonTextDelete;
    protected ARxTextBox txtButtonTextDelete;
    protected ARxLabel lblButtonTextSave;
    protected ARxTextBox txtButtonTextSave;
    protected ARxLabel lblAltSavePrompt;
    protected ARxTextBox txtAltSavePrompt;
    protected ARxLabel lblAltRequirePrompt;
    protected ARxTextBox txtAltRequirePrompt;
    protected ARxLabel lblAltRecCountPrompt;
    protected ARxTextBox txtAltRecCountPrompt;
    protected ARxButton btnSave;
    protected ARxButton btnDelete;
    protected Label lblInfo;
    protected View vLangTab;
    protected Panel plnLangTab;
    protected Panel plnLstTabs;
    /// <summary>
    /// Values are "MenuID;TabName", or just MenuID when the tab name is empty.
    /// </summary>
    protected ListBox lstTabs;
    protected ARxLabel lblTCaption;
    protected ARxTextBox txtTCaption;
    protected ARxLabel lblTTooltip;
    protected ARxTextBox txtTTooltip;
    protected ARxButton btnTSave;
    protected ARxButton btnTDelete;
    protected Label lblTInfo;
    protected View vLangMenu;
    protected Panel plnLangMenu;
    protected Panel plnLstMenus;
    /// <summary>
    /// Values are always "ModuleName;MenuKey".
    /// </summary>
    protected ListBox lstMenus;
    protected ARxLabel lblMCaption;
    protected ARxTextBox txtMCaption;
    protected ARxLabel lblMToolTip;
    protected ARxTextBox txtMToolTip;
    protected ARxButton btnMSave;
    protected ARxButton btnMDelete;
    protected Label lblMInfo;
    protected View vLangOthers;
    protected Panel plnLangOthers;
    protected Panel plnLstOthers;
    /// <summary>
    /// Values are "ObjectID;ControlID", or just ObjectID when the record has no control ID.
    /// </summary>
    protected ListBox lstOthers;
    protected ARxLabel lblOCaption;
    protected ARxTextBox txtOCaption;
    /// <summary>
    /// Tooltip row of the others view, shown for FIELD, TAB and MENU records and hidden for FORM
    /// and MSG.
    /// </summary>
    protected HtmlTableRow trToolTip;
    protected ARxLabel lblOTooltip;
    protected ARxTextBox txtOTooltip;
    protected Panel plnOControl;
    protected ARxLabel lblOControlID;
    protected ARxTextBox txtOControlID;
    protected ARxLabel lblOValidateErrMessage;
    protected ARxTextBox txtOValidateErrMessage;
    protected ARxLabel lblOGridColCaption;
    protected ARxTextBox txtOGridColCaption;
    protected ARxLabel lblOCallbackMessage;
    protected ARxTextBox txtOCallbackMessage;
    protected Panel plnOForm;
    protected ARxLabel lblOButtonTextNew;
    protected ARxTextBox txtOButtonTextNew;
    protected ARxLabel lblOButtonTextDelete;
    protected ARxTextBox txtOButtonTextDelete;
    protected ARxLabel lblOButtonTextSave;
    protected ARxTextBox txtOButtonTextSave;
    protected ARxLabel lblOAltSavePrompt;
    protected ARxTextBox txtOAltSavePrompt;
    protected ARxLabel lblOAltRequirePrompt;
    protected ARxTextBox txtOAltRequirePrompt;
    protected ARxLabel lblOAltRecCountPrompt;
    protected ARxTextBox txtOAltRecCountPrompt;
    protected ARxButton btnOSave;
    protected ARxButton btnODelete;
    protected Label lblOInfo;

    /// <summary>
    /// Runs on every request; the access check comes first, and Response.Redirect(string) ends the
    /// response, so a denied user gets no data loaded.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only CLIENT builds restrict the page, and there only members of the admin group pass;
        // other app types skip the group test.
        if (mySettings.APP_TYPE == mySettings.eAppType.CLIENT && LoginUser.GroupID != mySettings.AdminGroupID) Response.Redirect("AccessDenied.aspx");

        // The fill happens only on the first request; on postbacks the dropdowns and lists keep
        // their view state, and refilling here would drop the user's selection.
        if (!IsPostBack)
        {
            // Order matters below: the dropdowns must be filled before the query-string values are
            // applied, and ddlForms must hold a selection before doLoadListFormFields reads its
            // SelectedItem.
            doTranslate();
            doLoadDdlObjectType();
            doLoadDdlLangs();
            doLoadDdlForms();

            mvLangMsgsMain.SetActiveView(vLangForm);

            // Default object type; the OBJTYPE query value below may override it, and the
            // field-list handler called later sets it again to FORM or FIELD.
            ddlObjectType.SelectedValue = "FORM";

            // Each preselection is optional; the empty catch ignores a value the list refuses,
            // leaving the previous selection in place.
            try { ddlForms.SelectedValue = Request.QueryString["FID"]; }
            catch (Exception) { }

            try { ddlLangs.SelectedValue = Request.QueryString["LANGID"]; }
            catch (Exception) { }

            try { ddlObjectType.SelectedValue = Request.QueryString["OBJTYPE"]; }
            catch (Exception) { }

            // When the check returns true, the note about missing default translations is appended
            // with += so text already written by doLoadDdlLangs is kept; a null language is passed
            // as an empty string.
            if (Bramero.Vision.Lib.Data.dtVS_LangMsgs.DB_CheckDefTrans(ddlLangs.SelectedValue != null ? ddlLangs.SelectedValue : ""))
                lblLoadInfo.Text += @"Brak domyślnych tłumaczeń dla języka " + ddlLangs.SelectedValue + ". Przejdź na konfigurację języków i utwórz domyślne tłumaczenia.";


            // The field list is built for whichever form is now selected, then item 0 (the form
            // row) is selected and loaded by calling the change handler directly; it does not read
            // its null arguments.
            doLoadListFormFields();
            lstFormFields.SelectedIndex = 0;
            lstFormFields_SelectedIndexChanged(null, null);
            // If FD names a field in the list, that field replaces the form row and its record is
            // loaded; an unknown FD throws on assignment and the form row stays loaded.
            try
            {
                lstFormFields.SelectedValue = Request.QueryString["FD"];
                lstFormFields_SelectedIndexChanged(null, null);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Unlike Page_Load this replaces the info text instead of appending, and empties it when the
    /// check returns false. No list or editor is reloaded here, so the editors keep showing the
    /// previous language's values until Load or a new selection.
    /// </summary>
    protected void ddlLangs_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (Bramero.Vision.Lib.Data.dtVS_LangMsgs.DB_CheckDefTrans(ddlLangs.SelectedValue != null ? ddlLangs.SelectedValue : ""))
            lblLoadInfo.Text = @"Brak domyślnych tłumaczeń dla języka " + ddlLangs.SelectedValue + ". Przejdź na konfigurację języków i utwórz domyślne tłumaczenia.";
        else lblLoadInfo.Text = "";
    }

    #region Methods

    /// <summary>
    /// Sets display texts through mySettings.GetAdminMsg for the current LoginUser, one call per
    /// control. Buttons pass their markup Text as the third argument and labels pass a fixed Polish
    /// string; a new control needs its own eMsg key and line here.
    /// </summary>
    private void doTranslate()
    {
        btnLoad.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_LOAD, btnLoad.Text);
        btnLangForm.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_LANGFORM, btnLangForm.Text);
        btnLangTab.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_LANGTAB, btnLangTab.Text);
        btnLangMenu.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_LANGMENU, btnLangMenu.Text);
        btnLangOthers.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_LANGOTHERS, btnLangOthers.Text);

        btnSave.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_FSAVE, btnSave.Text);
        btnDelete.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_FDELETE, btnDelete.Text);

        btnTSave.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_TSAVE, btnTSave.Text);
        btnTDelete.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_TDELETE, btnTDelete.Text);

        btnMSave.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_MSAVE, btnMSave.Text);
        btnMDelete.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_MDELETE, btnMDelete.Text);

        btnOSave.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_OTHERS_SAVE, btnOSave.Text);
        btnODelete.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_OTHERS_DELETE, btnODelete.Text);

        lblLangs.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_LANGS, "Język");
        lblObjectType.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_OBJ_TYPE, "Typ");

        lblForms.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_FORM, "Formatka");
        lblCaption.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_FCAPTION, "Nazwa");
        lblControlID.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_FCONTROLID, "Kontrolka");
        lblTooltip.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_FTOOLTIP, "Tooltip");
        lblValidateErrMessage.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_VALIDATE, "Komunikat błędu walidacji danych");
        lblGridColCaption.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_GRIDCAPTION, "Tekst nagłówka kolumny grida");
        lblCallbackMessage.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_CALLBACKMESSAGE, "Callback Message");
        lblButtonTextNew.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_BUTTONTEXTNEW, "Tekst przycisku 'Nowy'");
        lblButtonTextDelete.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_BUTTONTEXTDEL, "Tekst przycisku 'Usuń'");
        lblButtonTextSave.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_BUTTONTEXTSAVE, "Tekst przycisku 'Zapisz");
        lblAltSavePrompt.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_ALTSAVEPROMT, "Alternatywny komunikat zapisu danych");
        lblAltRequirePrompt.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_ALTREQPROMT, "Alternatywny komunikat walidacji");
        lblAltRecCountPrompt.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_ALTRECCOUNTPROMT, "Alternatywny kominikat liczby rekordów np: Liczba {0}");

        lblTCaption.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_TABCAPTION, "Nazwa zakładki");
        lblTTooltip.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_TABTOOLTIP, "Tooltip zakładki");

        lblMCaption.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_MENUCAPTION, "Nazwa");
        lblMToolTip.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_MENUTOOLTIP, "Tooltip");

        lblOCaption.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_OTHERS_CAPTION, "Nazwa");
        lblOTooltip.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_OTHERS_TOOLTIP, "Tooltip");
        lblOControlID.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_OTHERS_CONTROLID, "Kontrolka");
        lblOValidateErrMessage.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_OTHERS_VALIDATE, "Komunikat błędu walidacji danych");
        lblOGridColCaption.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_OTHERS_GRIDCAPTION, "Tekst nagłówka kolumny grida");
        lblOCallbackMessage.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_OTHERS_CALLBACKMESSAGE, "Callback Message");
        lblOButtonTextNew.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_OTHERS_BUTTONTEXTNEW, "Tekst przycisku 'Nowy'");
        lblOButtonTextDelete.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_OTHERS_BUTTONTEXTDEL, "Tekst przycisku 'Usuń'");
        lblOButtonTextSave.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_OTHERS_BUTTONTEXTSAVE, "Tekst przycisku 'Zapisz'");
        lblOAltSavePrompt.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_OTHERS_ALTSAVEPROMT, "Alternatywny komunikat zapisu danych");
        lblOAltRequirePrompt.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_OTHERS_ALTREQPROMT, "Alternatywny komunikat walidacji");
        lblOAltRecCountPrompt.Text = mySettings.GetAdminMsg(LoginUser, Bramero.Vision.Lib.Data.dtVS_LangMsgsAdmin.eMsg.LANGCTR_OTHERS_ALTRECCOUNTPROMT, "Alternatywny kominikat liczby rekordów np: Liczba {0}");
    }

    /// <summary>
    /// Fills the object-type dropdown from the first column of DB_GetObjectTypes, using the same
    /// string as text and value. Page_Load and the view buttons assign literals such as FORM, TAB
    /// and MENU, so those must be among these rows or the assignment throws.
    /// </summary>
    private void doLoadDdlObjectType()
    {
        ddlObjectType.Items.Clear();
        DataTable tab = Bramero.Vision.Lib.Data.dtVS_LangMsgs.DB_GetObjectTypes();
        for (int i = 0; i < tab.Rows.Count; i++)
        {
            // Rows are read through DefaultView by index, so the order follows the table's default
            // view.
            ddlObjectType.Items.Add(new ListItem(tab.DefaultView[i][0].ToString(), tab.DefaultView[i][0].ToString()));
        }
    }

    /// <summary>
    /// Items show as "[ID] - Name" with the language ID as value, e.g. ID EN and name English give
    /// "[EN] - English".
    /// </summary>
    private void doLoadDdlLangs()
    {
        ddlLangs.Items.Clear();
        Bramero.Vision.Lib.Data.dtVS_Langs[] tabLangs = Bramero.Vision.Lib.Data.dtVS_Langs.DB_Get();
        if (tabLangs.Length > 0)
        {
            foreach (Bramero.Vision.Lib.Data.dtVS_Langs r in tabLangs)
            {
                ddlLangs.Items.Add(new ListItem("[" + r.F_LangID + "] - " + r.F_LangName, r.F_LangID));
            }
        }
        else
        {
            // With no languages the dropdown stays empty and this note stays in lblLoadInfo for
            // Page_Load to append to.
            lblLoadInfo.Text = "Brak zdefiniowanych języków.\nDodaj nowy język i dopiero zacznij tłumaczyć.";
        }
    }

    /// <summary>
    /// Fills the form dropdown with "[FormID] - Title", stripping HTML tags from titles; with no
    /// forms the list stays empty and no note is shown.
    /// </summary>
    private void doLoadDdlForms()
    {
        ddlForms.Items.Clear();
        Bramero.Vision.Lib.Data.dtVS_Forms[] tabForms = Bramero.Vision.Lib.Data.dtVS_Forms.DB_Get();
        if (tabForms.Length > 0)
        {
            foreach (Bramero.Vision.Lib.Data.dtVS_Forms r in tabForms)
            {
                ddlForms.Items.Add(new ListItem("[" + r.F_FormID + "] - " + Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(r.F_Title), r.F_FormID));
            }
        }
    }

    /// <summary>
    /// Loads one form-level or field-level record into the form view's editors. The lookup takes
    /// the control ID, the selected language, the selected form and the object type read from
    /// ddlObjectType; the lObjectType parameter is not read, so callers set the dropdown first.
    /// When nothing is found the text editors are cleared but txtControlID keeps its value.
    /// </summary>
    private void doLoadLangControl(string lControlID, string lObjectType)
    {
        Bramero.Vision.Lib.Data.dtVS_LangMsgs lm = Bramero.Vision.Lib.Data.dtVS_LangMsgs.DB_GetByIDToTrans(lControlID, ddlLangs.SelectedValue, ddlForms.SelectedValue, ddlObjectType.SelectedValue);
        if (lm != null)
        {
            // txtControlID is overwritten from the record, which is why the form-row branch of
            // lstFormFields_SelectedIndexChanged clears it again after this call.
            txtControlID.Text = lm.F_ControlID;
            txtCaption.Text = lm.F_Caption;
            txtTooltip.Text = lm.F_Tooltip;
            txtValidateErrMessage.Text = lm.F_ValidateErrMessage;
            txtGridColCaption.Text = lm.F_GridColCaption;
            txtCallbackMessage.Text = lm.F_CallbackMessage;
            txtButtonTextNew.Text = lm.F_ButtonTextNew;
            txtButtonTextDelete.Text = lm.F_ButtonTextDelete;
            txtButtonTextSave.Text = lm.F_ButtonTextSave;
            txtAltSavePrompt.Text = lm.F_AltSavePrompt;
            txtAltRequirePrompt.Text = lm.F_AltRequirePrompt;
            txtAltRecCountPrompt.Text = lm.F_AltRecCountPrompt;
        }
        else doClearLangControl();
    }

    /// <summary>
    /// Splits the selected tab value at the first ";": the text after it (tab name) goes first and
    /// the text before it (menu ID) third, the same order doLoadLangControl uses. A value without
    /// ";" passes an empty first key and the whole value third. Example: "M10;Details" looks up
    /// ("Details", lang, "M10", type).
    /// </summary>
    private void doLoadLangTab()
    {
        Bramero.Vision.Lib.Data.dtVS_LangMsgs lm = Bramero.Vision.Lib.Data.dtVS_LangMsgs.DB_GetByIDToTrans(
            lstTabs.SelectedValue.Contains(";") ? lstTabs.SelectedValue.Substring(lstTabs.SelectedValue.IndexOf(";") + 1) : "",
            ddlLangs.SelectedValue,
            lstTabs.SelectedValue.Contains(";") ? lstTabs.SelectedValue.Substring(0, lstTabs.SelectedValue.IndexOf(";")) : lstTabs.SelectedValue,
            ddlObjectType.SelectedValue);
        // A missing record clears the tab editors so no text from the previous selection remains.
        if (lm != null)
        {
            txtTCaption.Text = lm.F_Caption;
            txtTTooltip.Text = lm.F_Tooltip;
        }
        else doClearLangTab();
    }

    /// <summary>
    /// Same split as doLoadLangTab, but without a ";" check, since doLoadListMenus always joins
    /// module name and key with one; "ADM;USERS" looks up ("USERS", lang, "ADM", type).
    /// </summary>
    private void doLoadLangMenu()
    {
        Bramero.Vision.Lib.Data.dtVS_LangMsgs lm = Bramero.Vision.Lib.Data.dtVS_LangMsgs.DB_GetByIDToTrans(lstMenus.SelectedValue.Substring(lstMenus.SelectedValue.IndexOf(";") + 1), ddlLangs.SelectedValue, lstMenus.SelectedValue.Substring(0, lstMenus.SelectedValue.IndexOf(";")), ddlObjectType.SelectedValue);
        if (lm != null)
        {
            txtMCaption.Text = lm.F_Caption;
            txtMToolTip.Text = lm.F_Tooltip;
        }
        else doClearLangMenu();
    }

    /// <summary>
    /// Loads the selected others record with DB_GetByID. The text before ";" goes into lControlID
    /// and the text after into lObjectID; without ";" the whole value is lControlID and lObjectID
    /// stays empty. As in the tab and menu loaders, the after-";" key is passed first and the
    /// before-";" key third.
    /// </summary>
    private void doLoadLangOthers()
    {
        string lObjectID = "", lControlID = lstOthers.SelectedValue;
        if (lstOthers.SelectedValue.Contains(";"))
        {
            lObjectID = lstOthers.SelectedValue.Substring(lstOthers.SelectedValue.IndexOf(";") + 1);
            lControlID = lstOthers.SelectedValue.Substring(0, lstOthers.SelectedValue.IndexOf(";"));
        }
        Bramero.Vision.Lib.Data.dtVS_LangMsgs lm = Bramero.Vision.Lib.Data.dtVS_LangMsgs.DB_GetByID(lObjectID, ddlLangs.SelectedValue, lControlID, ddlObjectType.SelectedValue);
        if (lm != null)
        {
            // The object type decides which editors are visible and filled: FORM shows the button
            // and prompt panel, FIELD the control panel plus tooltip, TAB and MENU only caption
            // and tooltip, MSG only caption. Editors not filled for a type keep whatever text they
            // held.
            switch (ddlObjectType.SelectedValue)
            {
                case "FORM":
                    trToolTip.Visible = false;

                    plnOForm.Visible = true;
                    plnOControl.Visible = false;

                    txtOCaption.Text = lm.F_Caption;
                    txtOButtonTextNew.Text = lm.F_ButtonTextNew;
                    txtOButtonTextSave.Text = lm.F_ButtonTextSave;
                    txtOButtonTextDelete.Text = lm.F_ButtonTextDelete;
                    txtOAltSavePrompt.Text = lm.F_AltSavePrompt;
                    txtOAltRequirePrompt.Text = lm.F_AltRequirePrompt;
                    txtOAltRecCountPrompt.Text = lm.F_AltRecCountPrompt;

                    break;
                case "FIELD":
                    trToolTip.Visible = true;

                    plnOForm.Visible = false;
                    plnOControl.Visible = true;

                    txtOCaption.Text = lm.F_Caption;
                    txtOControlID.Text = lm.F_ControlID;
                    txtOTooltip.Text = lm.F_Tooltip;
                    txtOValidateErrMessage.Text = lm.F_ValidateErrMessage;
                    txtOGridColCaption.Text = lm.F_GridColCaption;
                    txtOCallbackMessage.Text = lm.F_CallbackMessage;

                    break;
                case "TAB":
                    trToolTip.Visible = true;

                    plnOForm.Visible = false;
                    plnOControl.Visible = false;

                    txtOCaption.Text = lm.F_Caption;
                    txtOTooltip.Text = lm.F_Tooltip;

                    break;
                case "MENU":
                    trToolTip.Visible = true;

                    plnOForm.Visible = false;
                    plnOControl.Visible = false;

                    txtOCaption.Text = lm.F_Caption;
                    txtOTooltip.Text = lm.F_Tooltip;

                    break;
                case "MSG":
                    trToolTip.Visible = false;

                    plnOControl.Visible = false;
                    plnOForm.Visible = false;

                    txtOCaption.Text = lm.F_Caption;

                    break;
                // Any other type fills nothing and leaves panel visibility as it was.
                default:
                    break;
            }
        }
        else doClearLangOthers();
    }

    /// <summary>
    /// Rebuilds the field list for the form selected in ddlForms; SelectedItem is read directly, so
    /// the dropdown needs a selection.
    /// </summary>
    private void doLoadListFormFields()
    {
        lstFormFields.Items.Clear();
        // Row 0 repeats the form itself with the form ID as value, and row 1 is a separator whose
        // empty value makes the selection handler ignore it.
        lstFormFields.Items.Add(new ListItem(ddlForms.SelectedItem.Text, ddlForms.SelectedItem.Value));
        lstFormFields.Items.Add(new ListItem("--------------------------------------------------------------", ""));
        // Fields follow in field-ID order, shown as "[FieldID] - Caption" with HTML stripped from
        // captions.
        Bramero.Vision.Lib.Data.dtVS_FormFields[] tabFormFields = Bramero.Vision.Lib.Data.dtVS_FormFields.DB_GetByFormIDSortedByFieldID(ddlForms.SelectedValue);
        if (tabFormFields.Length > 0)
            foreach (Bramero.Vision.Lib.Data.dtVS_FormFields r in tabFormFields)
                lstFormFields.Items.Add(new ListItem("[" + r.F_FieldID + "] - " + Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(r.F_Caption), r.F_FieldID));
        // Height grows to fit once there are more than 16 fields: 20 fields give 22 rows (fields
        // plus the two header rows), while 10 fields stay at 16.
        if (tabFormFields.Length > 16) lstFormFields.Rows = tabFormFields.Length + 2; else lstFormFields.Rows = 16;
    }

    /// <summary>
    /// Builds the tab list in the data layer's sorted order; the label shows "[MenuID.TabName]" and
    /// the value "MenuID;TabName", both dropping the suffix when TabName is empty.
    /// </summary>
    private void doLoadListTabs()
    {
        lstTabs.Items.Clear();
        Bramero.Vision.Lib.Data.dtVS_Tabs[] tabTabs = Bramero.Vision.Lib.Data.dtVS_Tabs.DB_GetSorted();
        if (tabTabs.Length > 0)
            foreach (Bramero.Vision.Lib.Data.dtVS_Tabs r in tabTabs)
                lstTabs.Items.Add(new ListItem("[" + r.F_MenuID + (r.F_TabName != "" ? "." + r.F_TabName : "") + "] - " + r.F_TabCaption, r.F_MenuID + (r.F_TabName != "" ? ";" + r.F_TabName : "")));

        // Height is 17 rows, or the tab count when above 17; e.g. 25 tabs give 25 rows.
        if (tabTabs.Length > 17) lstTabs.Rows = tabTabs.Length; else lstTabs.Rows = 17;
    }

    /// <summary>
    /// Builds the menu list from the base menu table; both parts are always joined with ";", which
    /// the menu loader and handlers rely on when they split without checking.
    /// </summary>
    private void doLoadListMenus()
    {
        lstMenus.Items.Clear();
        Bramero.Base.Data.dtSYMenus[] tabMenus = Bramero.Base.Data.dtSYMenus.DB_GetSorted();
        if (tabMenus.Length > 0)
            foreach (Bramero.Base.Data.dtSYMenus r in tabMenus)
                lstMenus.Items.Add(new ListItem("[" + r.F_ModuleName + "." + r.F_MenuKey + "] - " + r.F_MenuCaption, r.F_ModuleName + ";" + r.F_MenuKey));

        if (tabMenus.Length > 17) lstMenus.Rows = tabMenus.Length; else lstMenus.Rows = 17;
    }

    /// <summary>
    /// Lists stored translation records for the selected language and object type, so this list
    /// shows only what already exists, unlike the tab and menu lists which show every tab and menu.
    /// </summary>
    private void doLoadListOthers()
    {
        lstOthers.Items.Clear();
        Bramero.Vision.Lib.Data.dtVS_LangMsgs[] tabObjectType = Bramero.Vision.Lib.Data.dtVS_LangMsgs.DB_GetByObjectType(ddlLangs.SelectedValue, ddlObjectType.SelectedValue);
        if (tabObjectType.Length > 0)
            foreach (Bramero.Vision.Lib.Data.dtVS_LangMsgs r in tabObjectType)
                lstOthers.Items.Add(new ListItem("[" + r.F_ObjectID + (r.F_ControlID != "" ? "." + r.F_ControlID : "") + "] - " + Bramero.Base.BaseClass.Shareds.RemoveHtmlTags(r.F_Caption), r.F_ObjectID + (r.F_ControlID != "" ? ";" + r.F_ControlID : "")));

        if (tabObjectType.Length > 17) lstOthers.Rows = tabObjectType.Length; else lstOthers.Rows = 17;
    }
    #endregion

    #region FORM

    /// <summary>
    /// Reloads the lists for the current language, form and object type and resets the form view to
    /// its form-level panel. Tab and menu lists are rebuilt only in CLIENT builds. It ends by
    /// loading the others-view record and clearing all four info labels.
    /// </summary>
    protected void btnLoad_Click(object sender, EventArgs e)
    {
        plnField.Visible = false;
        plnForm.Visible = true;
        plnOForm.Visible = false;
        plnOControl.Visible = false;

        // Clearing txtControlID means a save from the form view right after Load writes the
        // form-level record.
        txtControlID.Text = "";
        doLoadListFormFields();

        if (mySettings.APP_TYPE == mySettings.eAppType.CLIENT) doLoadListTabs();
        if (mySettings.APP_TYPE == mySettings.eAppType.CLIENT) doLoadListMenus();
        doLoadListOthers();
        // Runs after doLoadListOthers has rebuilt the list, so it reads the selection state of the
        // fresh list.
        doLoadLangOthers();

        lblMInfo.Text = "";
        lblOInfo.Text = "";
        lblTInfo.Text = "";
        lblInfo.Text = "";
    }

    /// <summary>
    /// Writes the form view's record. DB_Update takes language, form, control ID and object type in
    /// that order, while DB_Remove and DB_GetByIDToTrans take the control ID first. An empty
    /// txtControlID saves the form-level record. Errors are shown in lblInfo in the error colour
    /// instead of propagating.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        try
        {
            Bramero.Vision.Lib.Data.dtVS_LangMsgs.DB_Update(
                ddlLangs.SelectedValue,
                ddlForms.SelectedValue,
                txtControlID.Text,
                ddlObjectType.SelectedValue,
                txtCaption.Text,
                txtTooltip.Text,
                txtValidateErrMessage.Text,
                txtGridColCaption.Text,
                txtCallbackMessage.Text,
                txtButtonTextNew.Text,
                txtButtonTextDelete.Text,
                txtButtonTextSave.Text,
                txtAltSavePrompt.Text,
                txtAltRequirePrompt.Text,
                txtAltRecCountPrompt.Text);
            lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
            lblInfo.Text = "Zapisano dane.";
        }
        catch (Exception ex)
        {
            lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
            lblInfo.Text = ex.Message;
        }
    }

    /// <summary>
    /// Removes the record keyed by control ID, language, form and object type; the finally block
    /// clears the editors whether or not the delete succeeded, while txtControlID and the field
    /// list stay as they were.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        try
        {
            Bramero.Vision.Lib.Data.dtVS_LangMsgs.DB_Remove(txtControlID.Text, ddlLangs.SelectedValue, ddlForms.SelectedValue, ddlObjectType.SelectedValue);
            lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
            lblInfo.Text = "Dane usunięto.";
        }
        catch (Exception ex)
        {
            lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
            lblInfo.Text = ex.Message;
        }
        finally
        {
            doClearLangControl();
        }
    }
    #endregion

    #region TAB

    /// <summary>
    /// Each view button switches the MultiView and fixes the object type to match; ddlObjectType is
    /// disabled in the form, tab and menu views and enabled only in the others view, where it
    /// filters the list.
    /// </summary>
    protected void btnLangForm_Click(object sender, EventArgs e)
    {
        mvLangMsgsMain.SetActiveView(vLangForm);
        ddlObjectType.Enabled = false;
        ddlObjectType.SelectedValue = "FORM";
        doLoadListFormFields();
        // Loads the record for an empty control ID, the form-level entry, into the form editors.
        doLoadLangControl("", "FORM");
    }

    /// <summary>
    /// Rebuilds the tab list but loads no record; the editors fill when a tab is picked.
    /// </summary>
    protected void btnLangTab_Click(object sender, EventArgs e)
    {
        mvLangMsgsMain.SetActiveView(vLangTab);
        ddlObjectType.Enabled = false;
        ddlObjectType.SelectedValue = "TAB";
        doLoadListTabs();
    }

    protected void btnLangMenu_Click(object sender, EventArgs e)
    {
        mvLangMsgsMain.SetActiveView(vLangMenu);
        ddlObjectType.Enabled = false;
        ddlObjectType.SelectedValue = "MENU";
        doLoadListMenus();
    }

    /// <summary>
    /// Keeps the current object type and rebuilds the records list for it.
    /// </summary>
    protected void btnLangOthers_Click(object sender, EventArgs e)
    {
        mvLangMsgsMain.SetActiveView(vLangOthers);
        ddlObjectType.Enabled = true;
        doLoadListOthers();
    }

    /// <summary>
    /// Saves caption and tooltip for the selected tab. The split is reversed from doLoadLangTab
    /// because DB_Update takes the owning ID before the sub-ID: "M10;Details" saves as (lang,
    /// "M10", "Details", type). The nine remaining texts are written as empty strings.
    /// </summary>
    protected void btnTSave_Click(object sender, EventArgs e)
    {
        try
        {
            Bramero.Vision.Lib.Data.dtVS_LangMsgs.DB_Update(
                ddlLangs.SelectedValue,
                lstTabs.SelectedValue.Contains(";") ? lstTabs.SelectedValue.Substring(0, lstTabs.SelectedValue.IndexOf(";")) : lstTabs.SelectedValue,
                lstTabs.SelectedValue.Contains(";") ? lstTabs.SelectedValue.Substring(lstTabs.SelectedValue.IndexOf(";") + 1) : "",
                ddlObjectType.SelectedValue,
                txtTCaption.Text,
                txtTTooltip.Text,
                "", "", "", "", "", "", "", "", "");
            lblTInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
            lblTInfo.Text = "Zapisano dane.";
        }
        catch (Exception ex)
        {
            lblTInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
            lblTInfo.Text = ex.Message;
        }
    }

    /// <summary>
    /// Deletes with the DB_Remove order (sub-ID, language, owning ID, type) and always clears the
    /// tab editors afterwards; the list is not rebuilt since it lists tabs, not records.
    /// </summary>
    protected void btnTDelete_Click(object sender, EventArgs e)
    {
        try
        {
            Bramero.Vision.Lib.Data.dtVS_LangMsgs.DB_Remove(lstTabs.SelectedValue.Contains(";") ? lstTabs.SelectedValue.Substring(lstTabs.SelectedValue.IndexOf(";") + 1) : "",
                ddlLangs.SelectedValue,
                lstTabs.SelectedValue.Contains(";") ? lstTabs.SelectedValue.Substring(0, lstTabs.SelectedValue.IndexOf(";")) : lstTabs.SelectedValue,
                ddlObjectType.SelectedValue);
            lblTInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
            lblTInfo.Text = "Dane usunięto.";
        }
        catch (Exception ex)
        {
            lblTInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
            lblTInfo.Text = ex.Message;
        }
        finally
        {
            doClearLangTab();
        }
    }

    #endregion

    #region MENU

    /// <summary>
    /// Mirrors the tab save: "ADM;USERS" saves as (lang, "ADM", "USERS", type), with the other nine
    /// texts empty.
    /// </summary>
    protected void btnMSave_Click(object sender, EventArgs e)
    {
        try
        {
            Bramero.Vision.Lib.Data.dtVS_LangMsgs.DB_Update(ddlLangs.SelectedValue,
                lstMenus.SelectedValue.Substring(0, lstMenus.SelectedValue.IndexOf(";")),
                lstMenus.SelectedValue.Substring(lstMenus.SelectedValue.IndexOf(";") + 1),
                ddlObjectType.SelectedValue,
                txtMCaption.Text,
                txtMToolTip.Text,
                "", "", "", "", "", "", "", "", "");
            lblMInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
            lblMInfo.Text = "Zapisano dane.";
        }
        catch (Exception ex)
        {
            lblMInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
            lblMInfo.Text = ex.Message;
        }
    }

    /// <summary>
    /// Deletes the menu translation and clears the menu editors in finally, whatever the outcome.
    /// </summary>
    protected void btnMDelete_Click(object sender, EventArgs e)
    {
        try
        {
            Bramero.Vision.Lib.Data.dtVS_LangMsgs.DB_Remove(lstMenus.SelectedValue.Substring(lstMenus.SelectedValue.IndexOf(";") + 1),
                ddlLangs.SelectedValue,
                lstMenus.SelectedValue.Substring(0, lstMenus.SelectedValue.IndexOf(";")),
                ddlObjectType.SelectedValue);
            lblMInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
            lblMInfo.Text = "Dane usunięto.";
        }
        catch (Exception ex)
        {
            lblMInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
            lblMInfo.Text = ex.Message;
        }
        finally
        {
            doClearLangMenu();
        }
    }

    #endregion

    #region Others

    /// <summary>
    /// Splits the selected value like doLoadLangOthers, then passes lControlID (text before ";")
    /// second and lObjectID third, the DB_Update order used by the tab and menu saves. All
    /// others-view editors are written, including ones hidden for the current type, so hidden
    /// fields are saved with whatever text they hold.
    /// </summary>
    protected void btnOSave_Click(object sender, EventArgs e)
    {
        string lObjectID = "", lControlID = lstOthers.SelectedValue;
        if (lstOthers.SelectedValue.Contains(";"))
        {
            lObjectID = lstOthers.SelectedValue.Substring(lstOthers.SelectedValue.IndexOf(";") + 1);
            lControlID = lstOthers.SelectedValue.Substring(0, lstOthers.SelectedValue.IndexOf(";"));
        }
        try
        {
            Bramero.Vision.Lib.Data.dtVS_LangMsgs.DB_Update(ddlLangs.SelectedValue,
                lControlID,
                lObjectID,
                ddlObjectType.SelectedValue,
                txtOCaption.Text,
                txtOTooltip.Text,
                txtOValidateErrMessage.Text,
                txtOGridColCaption.Text,
                txtOCallbackMessage.Text,
                txtOButtonTextNew.Text,
                txtOButtonTextDelete.Text,
                txtOButtonTextSave.Text,
                txtOAltSavePrompt.Text,
                txtOAltRequirePrompt.Text,
                txtOAltRecCountPrompt.Text);
            lblOInfo.Text = "Zapisano dane.";
        }
        catch (Exception ex)
        {
            lblOInfo.Text = ex.Message;
        }
    }

    /// <summary>
    /// Deletes the selected record, then in finally clears the editors and rebuilds the list, so a
    /// record that was deleted no longer appears in it.
    /// </summary>
    protected void btnODelete_Click(object sender, EventArgs e)
    {
        string lObjectID = "", lControlID = lstOthers.SelectedValue;
        if (lstOthers.SelectedValue.Contains(";"))
        {
            lObjectID = lstOthers.SelectedValue.Substring(lstOthers.SelectedValue.IndexOf(";") + 1);
            lControlID = lstOthers.SelectedValue.Substring(0, lstOthers.SelectedValue.IndexOf(";"));
        }
        try
        {
            Bramero.Vision.Lib.Data.dtVS_LangMsgs.DB_Remove(lObjectID, ddlLangs.SelectedValue, lControlID, ddlObjectType.SelectedValue);
            lblOInfo.Text = "Dane usunięto.";
        }
        catch (Exception ex)
        {
            lblOInfo.Text = ex.Message;
        }
        finally
        {
            doClearLangOthers();

            doLoadListOthers();
        }
    }

    #endregion

    #region Events
    /// <summary>
    /// Item 0 selects form-level editing: the object type becomes FORM, the record is loaded with
    /// an empty control ID and txtControlID is cleared after the load. Any other item with a
    /// non-empty value is a field: the object type becomes FIELD and the field ID goes into
    /// txtControlID. The dropdown is set before doLoadLangControl because that method reads it. The
    /// separator row has an empty value and matches neither branch.
    /// </summary>
    protected void lstFormFields_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (lstFormFields.SelectedIndex == 0)
        { plnField.Visible = false; plnForm.Visible = true; ddlObjectType.SelectedValue = "FORM"; doLoadLangControl("", "FORM"); txtControlID.Text = ""; lblInfo.Text = ""; }
        else if (lstFormFields.SelectedValue != "")
        { plnField.Visible = true; plnForm.Visible = false; ddlObjectType.SelectedValue = "FIELD"; txtControlID.Text = lstFormFields.SelectedValue; lblInfo.Text = ""; doLoadLangControl(lstFormFields.SelectedValue, "FIELD"); }
    }
    #endregion

    #region Clear information
    /// <summary>
    /// Clears the form view's text editors but not txtControlID, so the current control stays the
    /// target of a later save.
    /// </summary>
    private void doClearLangControl()
    {
        txtCaption.Text = "";
        txtTooltip.Text = "";
        txtValidateErrMessage.Text = "";
        txtGridColCaption.Text = "";
        txtCallbackMessage.Text = "";
        txtButtonTextNew.Text = "";
        txtButtonTextDelete.Text = "";
        txtButtonTextSave.Text = "";
        txtAltSavePrompt.Text = "";
        txtAltRequirePrompt.Text = "";
        txtAltRecCountPrompt.Text = "";
    }

    private void doClearLangTab()
    {
        txtTCaption.Text = "";
        txtTTooltip.Text = "";
    }

    private void doClearLangMenu()
    {
        txtMCaption.Text = "";
        txtMToolTip.Text = "";
    }

    /// <summary>
    /// Clears every others-view editor except txtOControlID; panel and row visibility are left
    /// unchanged.
    /// </summary>
    private void doClearLangOthers()
    {
        txtOCaption.Text = "";
        txtOTooltip.Text = "";
        txtOValidateErrMessage.Text = "";
        txtOGridColCaption.Text = "";
        txtOCallbackMessage.Text = "";
        txtOButtonTextNew.Text = "";
        txtOButtonTextDelete.Text = "";
        txtOButtonTextSave.Text = "";
        txtOAltSavePrompt.Text = "";
        txtOAltRequirePrompt.Text = "";
        txtOAltRecCountPrompt.Text = "";
    }
    #endregion

    /// <summary>
    /// Returns "Active" only when both the MultiView and the given View report Visible, otherwise
    /// an empty string.
    /// </summary>
    protected string isActive(MultiView mv, View v)
    {
        if (mv.Visible && v.Visible) return "Active";
        else return "";
    }

    /// <summary>
    /// Only rebuilds the field list; the editors keep the previous form's values until a list item
    /// is chosen.
    /// </summary>
    protected void ddlForms_SelectedIndexChanged(object sender, EventArgs e)
    {
        doLoadListFormFields();
    }
    /// <summary>
    /// Loads the tab record for the new selection and clears lblTInfo so an earlier save or delete
    /// message is not shown against it.
    /// </summary>
    protected void lstTabs_SelectedIndexChanged(object sender, EventArgs e)
    {
        doLoadLangTab();
        lblTInfo.Text = "";
    }
    /// <summary>
    /// Loads the menu record for the new selection and clears lblMInfo.
    /// </summary>
    protected void lstLangMenus_SelectedIndexChanged(object sender, EventArgs e)
    {
        doLoadLangMenu();
        lblMInfo.Text = "";
    }
    /// <summary>
    /// Loads the others record for the new selection, which also sets panel visibility for its
    /// type, and clears lblOInfo.
    /// </summary>
    protected void lstOthers_SelectedIndexChanged(object sender, EventArgs e)
    {
        doLoadLangOthers();
        lblOInfo.Text = "";       
    }
}
}
