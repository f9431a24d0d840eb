/*
 * Sets the display text of the admin page's controls from a per-user message store. doTranslate
 * looks up each label caption, button text, tooltip, validation message and confirmation prompt
 * through mySettings.GetAdminMsg, keyed by LoginUser and a dtVS_LangMsgsAdmin.eMsg member, and
 * writes the result straight onto the control. The early lookups pass fixed Polish captions as
 * their last argument, while most later ones pass the control's own current value, so those
 * results can depend on the markup or on an earlier run. Several drop-down loaders are called
 * along the way, mostly inside empty catch blocks so that a failing loader does not stop the
 * remaining assignments.
 */
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Bramero.Vision.Lib.Data;
using AjaxControlToolkit;

namespace Bramero.Vision
{
    public partial class Admin : VisionAdminBasePage
    {
        /// <summary>
        /// Runs as one straight sequence with no branches and no return value. Its only effects are
        /// on properties of the page's controls and on the lists that the loaders fill. Each
        /// assignment depends only on its key, LoginUser and, for most later lines, the target
        /// property's own current value. A control added to the page therefore needs both a
        /// matching eMsg member and its own statement here; nothing picks controls up
        /// automatically.
        /// </summary>
        private void doTranslate()
        {
            // The captions in this first block pass a fixed Polish string rather than the label's
            // current Text. Whatever the markup holds for these labels is never handed to the
            // lookup, so calling the method again gives the lookup exactly the same input every
            // time.
            lblStartupCmd.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblStartupCmd_Text, "Komendy startowe");
            lblFRegisterVariable.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFRegisterVariable_Text, "Rejestrowanie zmiennych");
            lblFRegisterVariableFromQS.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFRegisterVariableFromQS_Text, "Rejestrowanie zmiennych z QS");
            lblFQueryStringFieldUserID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFQueryStringFieldUserID_Text, "Klucz identyfikacyjny użytkownika z QueryString");
            // Each result replaces the label text outright. Nothing here appends to or merges with
            // the markup text, so the label shows only what this lookup returned.
            lblFTableName.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFTableName_Text, "Nazwa tabeli");
            lblFTablePrefix.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFTablePrefix_Text, "Prefix tabeli");
            lblFType.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFType_Text, "Typ obiektu");
            lblChild.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblChild_Text, "Obiekt powiązany");
            lblFGroupID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFGroupID_Text, "Grupa");
            // The captions for the alternative SELECT, UPDATE and DELETE queries, and those for
            // the WHERE and ORDER BY clauses, name SQL only in their wording. This method builds
            // and runs no query; it only sets what the labels say.
            lblFSQLSelect.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFSQLSelect_Text, "Alternatywne zapytanie SQL wyboru danych (SELECT)");
            lblFSQLGridSelect.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFSQLGridSelect_Text, "Alternatywne zapytanie SQL wyboru danych do listy (SELECT)");
            lblFAddWhere.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFAddWhere_Text, "Dodatkowa klauzula WHERE");
            lblFSQLTreeSelect.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFSQLTreeSelect_Text, "Alternatywne zapytanie SQL wyboru danych do drzewa (SELECT)");
            lblCustOrder.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCustOrder_Text, "Klauzula ORDER BY");
            lblFSQLUpdate.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFSQLUpdate_Text, "Alternatywne zapytanie SQL zapisu danych (INSERT, UPDATE)");
            lblFSQLDelete.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFSQLDelete_Text, "Alternatywne zapytanie SQL usuwania danych (DELETE)");
            lblCondFormatGrid.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCondFormatGrid_Text, "Formatowanie warunkowe listy");
            // The size captions for the grid, tree, edit area, window and DayPilot come in height
            // and width pairs. Each member of a pair has its own key, so a translation can exist
            // for one member of a pair and not for the other.
            lblFGridHeaderHeight.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFGridHeaderHeight_Text, "Wysokość nagłówka listy w px");
            lblFGridHeight.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFGridHeight_Text, "Wysokość listy");
            lblFGridWidth.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFGridWidth_Text, "Szerokość listy");
            lblFTreeHeight.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFTreeHeight_Text, "Wysokość drzewa");
            lblFTreeWidth.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFTreeWidth_Text, "Szerokość drzewa");
            lblFEditAreaHeight.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFEditAreaHeight_Text, "Wysokość pola edycji");
            lblFEditAreaWidth.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFEditAreaWidth_Text, "Szerokość pola edycji");
            lblPHeight.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblPHeight_Text, "Wysokość okna");
            lblPWidth.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblPWidth_Text, "Szerokość okna");
            lblFDayPilotHeight.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFDayPilotHeight_Text, "Wysokość DayPilota");
            lblFDayPilotWidth.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFDayPilotWidth_Text, "Szerokość DayPilota");
            lblFFieldTreeDescription.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFFieldTreeDescription_Text, "Pole opisu elementu drzewa");
            lblFFieldTreeID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFFieldTreeID_Text, "Pole ID elementu drzewa");
            lblFFieldTreeParentID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFFieldTreeParentID_Text, "Pole ParentID elementu drzewa");
            lblFFieldTreeTooltipID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFFieldTreeParentID_Text, "Pole tooltip elementu drzewa");
            lblTreeNullValue.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblTreeNullValue_Text, "Wartość NULL dla drzewa");
            lblPageSize.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblPageSize_Text, "Ilość rekordów na jednej stronie listy");
            lblDBTab.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblDBTab_Text, "DBTab");
            // The default caption carries a {0} placeholder as plain text. Nothing here runs
            // string.Format on it, so the label shows the braces exactly as the looked-up text
            // contains them.
            lblAltRecCountPrompt.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblAltRecCountPrompt_Text, "Alternatywny komunikat liczby rekordów np. Liczba {0}");
            lblTLGroupWidth.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblTLGroupWidth_Text, "Szerokość grupy");
            lblRowHeight.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblRowHeight_Text, "Wysokość wiersza");
            // These are only the captions for the New, Delete and Save button-text settings; no
            // button's own text is assigned from these keys anywhere in the method.
            lblFButtonTextNew.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFButtonTextNew_Text, "Tekst przycisku Nowy");
            lblFButtonTextDelete.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFButtonTextDelete_Text, "Tekst przycisku Usuń");
            lblFButtonTextSave.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFButtonTextSave_Text, "Tekst przycisku Zapisz");
            lblSectionsNames.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblSectionsNames_Text, "Nazwy sekcji");
            lblAlternativeTable.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblAlternativeTable_Text, "Tabela do zapisu");
            lblSQLTLine.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblSQLTLine_Text, "Zapytanie pobierające dane do TLine");
            // A few defaults in this block, this one and the pHtml, sHtml, service and
            // autocomplete ones further down, are short English identifiers rather than Polish
            // phrases. They are passed the same way, so the returned text alone decides what each
            // label shows.
            lblAdminWhere.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblAdminWhere_Text, "Cond Where");
            lblFQueryStringFieldID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFQueryStringFieldID_Text, "Klucz ident. obiektu z QS");
            lblFQueryStringGridFieldID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFQueryStringGridFieldID_Text, "Klucz ident. listy z QS");
            lblFPopupFieldReturn.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFPopupFieldReturn_Text, "Domyślne pole");
            lblPreLoadDefault.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblPreLoadDefault_Text, "PreLoadDefault");
            lblUserWhere.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblUserWhere_Text, "UserWhere");
            lblFUpdateObject.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFUpdateObject_Text, "Obiekt do aktualizacji po zapisie");
            lblAltSavePrompt.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblAltSavePrompt_Text, "Alternatywny komunikat zapisu");
            lblAltRequirePrompt.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblAltRequirePrompt_Text, "Alternatywny komunikat wymogu");
            lblFFormDescription.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFFormDescription_Text, "Opis formatki");
            lblFormID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFormID_Text, "Kod formatki");
            lblFieldID.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFieldID_Text, "Kod kontrolki");
            lblControlType.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblControlType_Text, "Typ kontrolki");
            lblCaption.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCaption_Text, "Label");
            lblDynCaption.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblDynCaption_Text, "Dynamiczny opis");
            lblDatatype.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblDatatype_Text, "Typ danych");
            lblLength.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblLength_Text, "Długość");
            lblControlSource.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblControlSource_Text, "Opcje kontrolki");
            lblCtrlStyle.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCtrlStyle_Text, "Style kontrolki");
            lblCaptionAlign.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCaptionAlign_Text, "Wyrównanie opisu kontrolki");
            lblCaptionVAlign.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCaptionAlign_Text, "Wyrównanie opisu kontrolki pionowe");
            lblTextTransform.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblTextTransform_Text, "Transformacja tekstu");
            lblCDisplayFieldFormat.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCDisplayFieldFormat_Text, "Format prezentacji danych");
            lblShortCut.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblShortCut_Text, "Skrót");
            lblFieldName.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFieldName_Text, "Nazwa pola");
            lblCDataTypeSQL.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCDataTypeSQL_Text, "Typ danych SQL");
            lblSrcTableName.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblSrcTableName_Text, "Tabela źródłowa");
            lblSrcFieldName.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblSrcFieldName_Text, "Pole źródłowe");
            lblInGrid.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblInGrid_Text, "Kolumna na liście");
            lblGridColWitdh.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblGridColWitdh_Text, "Szerokość kolumny");
            lblCDisplayGridFormat.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCDisplayGridFormat_Text, "Format prezentacji danych w komórce listy");
            lblCGridHeaderText.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCGridHeaderText_Text, "Tekst nagłówka kolumny (opcjonalnie)");
            lblGridAllign.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblGridAllign_Text, "Wyrównanie tekstu");
            lblTLType.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblTLType_Text, "TLType");
            lblCaptionWidth.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCaptionWidth_Text, "Szerokość opisu");
            lblControlWitdh.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblControlWitdh_Text, "Szerokość kontrolki");
            lblControlHeight.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblControlHeight_Text, "Wysokość kontrolki");
            // The row, column, colspan and rowspan captions go with the txtNoRow, txtNoColumn,
            // txtNoColspan and txtNoRowspan boxes, whose validation messages are set later in the
            // method. The captions and the messages use separate keys and separate defaults.
            lblNoRow.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblNoRow_Text, "Nr wiersza");
            lblNoColumn.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblNoColumn_Text, "Nr kolumny");
            lblNoColspan.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblNoColspan_Text, "W ilu kolumnach");
            lblNoRowspan.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblNoRowspan_Text, "W ilu wierszach");
            lblTextRows.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblTextRows_Text, "Kolejność kontrolek");
            lblTextColumns.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblTextColumns_Text, "Szerokość pola tekstowego");
            lblPanelGroup.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblPanelGroup_Text, "Sekcja");
            // pHtml and sHtml use their own names as defaults, so if the lookup hands the default
            // back the label shows the bare identifier.
            lblpHtml.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblpHtml_Text, "pHtml");
            lblsHtml.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblsHtml_Text, "sHtml");
            lblValidateQuery.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblValidateQuery_Text, "Walidacja danych");
            lblInputMask.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblInputMask_Text, "InputMask");
            lblCallbackMessage.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCallbackMessage_Text, "CallbackMessage");
            lblCallbackQuery.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCallbackQuery_Text, "CallbackQuery");
            lblServicePath.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblServicePath_Text, "ServicePath");
            lblServiceMethod.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblServiceMethod_Text, "ServiceMethod");
            lblMinimumPrefixLength.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblMinimumPrefixLength_Text, "MinimumPrefixLength");
            lblCompletionSetCount.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCompletionSetCount_Text, "CompletionSetCount");
            lblACSql.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblACSql_Text, "ACSql");
            // These are captions for the default value, tooltip and description settings. The
            // matching text boxes get their own tooltips much later, under different keys, so
            // translating a caption does not translate the box beside it.
            lblDefaultValue.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblDefaultValue_Text, "Wartość domyślna");
            lblTooltip.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblTooltip_Text, "ToolTip");
            lblDynToolTip.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblDynToolTip_Text, "Dynamiczny tooltip");
            lblFieldDesc.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFieldDesc_Text, "Opis pola");
            lblJSVariable.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblJSVariable_Text, "JSVariable QS/RPT");
            lblOnChange.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblOnChange_Text, "OnChange");
            // The three captions for the custom required, visible and read-only queries are
            // separate from the plain Require, Visible and ReadOnly label and checkbox pairs set
            // later, which use other keys.
            lblRequireQuery.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblRequireQuery_Text, "Niestandardowo pole wymagane");
            lblVisibleQuery.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblVisibleQuery_Text, "Niestandardowo widoczne");
            lblReadOnlyQuery.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblReadOnlyQuery_Text, "Niestandardowo Tylko do odczytu");
            lblFFilterOnChange.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFFilterOnChange_Text, "Filter OnChange");
            lblFCurrentFilterCond.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFCurrentFilterCond_Text, "Domyślny typ filtra");
            lblCp5.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCp5_Text, "Znak wodny");
            lblCp6.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCp6_Text, "Pomoc kontekstowa");
            // From here on, most assignments pass the control's current value as the last argument
            // instead of a literal. On the first call that value is whatever the markup set. On a
            // second call, or on a later request where the control keeps its text, it is the
            // result of the previous lookup, so the input changes between runs even though the key
            // stays the same.
            lblOperations.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblOperations_Text, lblOperations.Text);
            lblEditOnGrid.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblEditOnGrid_Text, lblEditOnGrid.Text);
            lblCb3.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCb3_Text, lblCb3.Text);
            lblCB2.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblCB2_Text, lblCB2.Text);
            lblFFormName.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFFormName_Text, lblFFormName.Text);
            lblFTitle.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFTitle_Text, lblFTitle.Text);
            lblToCompare.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblToCompare_Text, lblToCompare.Text);
            // These buttons carry their caption and hint in ARxText and ARxToolTip rather than
            // Text and ToolTip. Each button gets two lookups with separate _Text and _ToolTip
            // keys, and each lookup is handed the matching property's own current value.
            btnAutoCreate.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnAutoCreate_Text, btnAutoCreate.ARxText);
            btnAutoCreate.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnAutoCreate_ToolTip, btnAutoCreate.ARxToolTip);
            btnCopyForm.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnCopyForm_Text, btnCopyForm.ARxText);
            btnCopyForm.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnCopyForm_ToolTip, btnCopyForm.ARxToolTip);
            // Only the tooltip of btnRights is looked up; its Text is left as the markup set it.
            // The same holds for the other buttons in this run that have just a ToolTip statement.
            btnRights.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnRights_ToolTip, btnRights.ToolTip);
            btnTableCreator.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnTableCreator_Text, btnTableCreator.ARxText);
            btnTableCreator.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnTableCreator_ToolTip, btnTableCreator.ARxToolTip);
            btnReportConfigure.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnReportConfigure_Text, btnReportConfigure.ARxText);
            btnReportConfigure.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnReportConfigure_ToolTip, btnReportConfigure.ARxToolTip);
            btnAdminmenu.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnAdminmenu_Text, btnAdminmenu.ARxText);
            btnAdminmenu.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnAdminmenu_ToolTip, btnAdminmenu.ARxToolTip);
            btnUserReports.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnUserReports_Text, btnUserReports.ARxText);
            btnUserReports.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnUserReports_ToolTip, btnUserReports.ARxToolTip);
            btnUserReporttables.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnUserReporttables_Text, btnUserReporttables.ARxText);
            btnUserReporttables.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnUserReporttables_ToolTip, btnUserReporttables.ARxToolTip);
            btnTabConfigure.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnTabConfigure_Text, btnTabConfigure.ARxText);
            btnTabConfigure.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnTabConfigure_ToolTip, btnTabConfigure.ARxToolTip);
            // btnRightsTab is handled like btnRights: one ToolTip lookup and no caption lookup.
            btnRightsTab.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnRightsTab_ToolTip, btnRightsTab.ToolTip);
            btnLangsConfigure.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnLangsConfigure_Text, btnLangsConfigure.ARxText);
            btnLangsConfigure.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnLangsConfigure_ToolTip, btnLangsConfigure.ARxToolTip);
            btnTableMenager.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnTableMenager_Text, btnTableMenager.ARxText);
            btnTableMenager.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnTableMenager_ToolTip, btnTableMenager.ARxToolTip);
            // btnFilters through btnMoreOptions get tooltips only; the method never assigns their
            // Text.
            btnFilters.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFilters_ToolTip, btnFilters.ToolTip);
            btnReturn.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnReturn_ToolTip, btnReturn.ToolTip);
            btnRefresh.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnRefresh_ToolTip, btnRefresh.ToolTip);
            btnNewForm.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnNewForm_ToolTip, btnNewForm.ToolTip);
            btnReset.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnReset_ToolTip, btnReset.ToolTip);
            btnMoreOptions.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnMoreOptions_ToolTip, btnMoreOptions.ToolTip);
            // This call uses the two-argument form of GetAdminMsg. The tooltip already on
            // btnLoadTree is not passed in, so the property takes whatever that overload returns
            // for the key alone.
            btnLoadTree.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnLoadTree_ToolTip);
            try
            {
                // The sort-type list is filled here, in the middle of the caption lookups. The
                // empty catch discards any exception, so a failed load leaves the list in whatever
                // state it reached and the remaining captions are still set.
                doLoadDdlSortType();
            }
            catch
            {
            }
            // txtFiltr.ToolTip is assigned twice in this method. This first lookup uses the
            // txtFiltr_ToolTip key. A later statement passes the value produced here as the last
            // argument of a lookup with a different key, and its result overwrites the property.
            txtFiltr.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtFiltr_ToolTip, txtFiltr.ToolTip);
            lblFInDebug.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFInDebug_Text, lblFInDebug.Text);
            btnResetForm.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnResetForm_ToolTip, btnResetForm.ToolTip);
            ibtFTitle.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtFTitle_ToolTip, ibtFTitle.ToolTip);
            // These six tab buttons use the plain Text property, unlike the ARx buttons above. If
            // a control's type changes in the markup, the property assigned here has to change
            // with it.
            btnFTabForm.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFTabForm_Text, btnFTabForm.Text);
            btnFTabGetData.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFTabGetData_Text, btnFTabGetData.Text);
            btnFTabSaveAndDelete.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFTabSaveAndDelete_Text, btnFTabSaveAndDelete.Text);
            btnFTabGridTree.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFTabGridTree_Text, btnFTabGridTree.Text);
            btnFTabButtons.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFTabButtons_Text, btnFTabButtons.Text);
            btnFTabOthers.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFTabOthers_Text, btnFTabOthers.Text);
            // These two options receive captions only; no tooltip keys exist in this method for
            // the Excel export or horizontal-form settings.
            lblFAllowExcelExport.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFAllowExcelExport_Text, lblFAllowExcelExport.Text);
            lblFHorizontalForms.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFHorizontalForms_Text, lblFHorizontalForms.Text);
            try
            {
                // This uses the same guarded pattern as the sort-type list. A failing
                // doLoadDdlFType is silenced, and the method carries on with the SQL tooltips
                // below.
                doLoadDdlFType();
            }
            catch
            {
            }
            // The SQL text boxes and their related labels are set in alternation: each box gets a
            // tooltip and each lblNoS… label a caption, all under separate keys.
            txtFSQLSelect.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtFSQLSelect_ToolTip, txtFSQLSelect.ToolTip);
            lblNoSOAW.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblNoSOAW_Text, lblNoSOAW.Text);
            txtFSQLGridSelect.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtFSQLGridSelect_ToolTip, txtFSQLGridSelect.ToolTip);
            lblNoSSAW.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblNoSSAW_Text, lblNoSSAW.Text);
            txtFSQLUpdate.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtFSQLUpdate_ToolTip, txtFSQLUpdate.ToolTip);
            // The two generator buttons beside the update query each receive their own tooltip; no
            // caption is looked up for either of them.
            btnFSQLUpdateGenProc.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFSQLUpdateGenProc_ToolTip, btnFSQLUpdateGenProc.ToolTip);
            btnFSQLUpdateGenExec.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFSQLUpdateGenExec_ToolTip, btnFSQLUpdateGenExec.ToolTip);
            txtFSQLDelete.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtFSQLDelete_ToolTip, txtFSQLDelete.ToolTip);
            // Like the btnLoadTree tooltip, this validation message uses the two-argument lookup,
            // so the message set in markup for txtFGridHeaderHeight is not passed in. The other
            // size boxes below do pass their current message.
            txtFGridHeaderHeight.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtFGridHeaderHeight_ValidateMsg);
            // The auto-size buttons do not share one property. btnGridHeightAuto and
            // btnTreeWidthAuto are set through ARxToolTip, while btnGridWidthAuto,
            // btnTreeHeightAuto and btnAreaHeightAuto use ToolTip.
            txtFGridHeight.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtFGridHeight_ValidateMsg, txtFGridHeight.ARxValidateMsg);
            btnGridHeightAuto.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnGridHeightAuto_ToolTip, btnGridHeightAuto.ARxToolTip);
            txtFGridWidth.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtFGridWidth_ValidateMsg, txtFGridWidth.ARxValidateMsg);
            btnGridWidthAuto.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnGridWidthAuto_ToolTip, btnGridWidthAuto.ToolTip);
            txtFTreeHeight.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtFTreeHeight_ValidateMsg, txtFTreeHeight.ARxValidateMsg);
            btnTreeHeightAuto.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnTreeHeightAuto_ToolTip, btnTreeHeightAuto.ToolTip);
            txtFTreeWidth.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtFTreeWidth_ValidateMsg, txtFTreeWidth.ARxValidateMsg);
            btnTreeWidthAuto.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnTreeWidthAuto_ToolTip, btnTreeWidthAuto.ARxToolTip);
            txtFEditAreaHeight.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtFEditAreaHeight_ValidateMsg, txtFEditAreaHeight.ARxValidateMsg);
            btnAreaHeightAuto.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnAreaHeightAuto_ToolTip, btnAreaHeightAuto.ToolTip);
            // These are captions for the FShowGrid, FShowTree, ShowTLine, FMultiSelect and
            // RemHTMLTag options. Each label's current text goes into the lookup together with its
            // key.
            lblFShowGrid.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFShowGrid_Text, lblFShowGrid.Text);
            lblFShowTree.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFShowTree_Text, lblFShowTree.Text);
            lblShowTLine.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblShowTLine_Text, lblShowTLine.Text);
            lblFMultiSelect.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFMultiSelect_Text, lblFMultiSelect.Text);
            lblRemHTMLTag.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblRemHTMLTag_Text, lblRemHTMLTag.Text);
            // The page-size box and the page-size caption set earlier are independent. The caption
            // uses a fixed default, while this validation message is handed the control's current
            // one.
            txtPageSize.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtPageSize_ValidateMsg, txtPageSize.ARxValidateMsg);
            lblAllowSorting.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblAllowSorting_Text, lblAllowSorting.Text);
            lblAllowPagging.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblAllowPagging_Text, lblAllowPagging.Text);
            lblShowFilter.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblShowFilter_Text, lblShowFilter.Text);
            lblShowDataSpy.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblShowDataSpy_Text, lblShowDataSpy.Text);
            // Image-button tooltips such as this one use ToolTip, while some image buttons further
            // down use ARxToolTip. Which property is assigned follows each control's type, not the
            // ibt prefix.
            ibtAltRecCountPrompt.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtAltRecCountPrompt_ToolTip, ibtAltRecCountPrompt.ToolTip);
            btnShowTLine.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnShowTLine_Text, btnShowTLine.Text);
            txtTLGroupWidth.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtTLGroupWidth_ValidateMsg, txtTLGroupWidth.ARxValidateMsg);
            // The hide button for the timeline group width gets both a caption and a tooltip, each
            // from its own key.
            btnTLGroupWidthHide.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnTLGroupWidthHide_Text, btnTLGroupWidthHide.ARxText);
            btnTLGroupWidthHide.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnTLGroupWidthHide_ToolTip, btnTLGroupWidthHide.ARxToolTip);
            txtRowHeight.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtRowHeight_ValidateMsg, txtRowHeight.ARxValidateMsg);
            lblAllowQuickFilter.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblAllowQuickFilter_Text, lblAllowQuickFilter.Text);
            lblFShowSaveButton.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFShowSaveButton_Text, lblFShowSaveButton.Text);
            lblFShowDeleteButton.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFShowDeleteButton_Text, lblFShowDeleteButton.Text);
            lblFShowNewButton.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFShowNewButton_Text, lblFShowNewButton.Text);
            // These three tooltips and the lblFButtonText captions in the first block use
            // different keys and different fallbacks, so translating one leaves the other
            // unchanged.
            ibtFButtonTextNew.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtFButtonTextNew_ToolTip, ibtFButtonTextNew.ToolTip);
            ibtFButtonTextDelete.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtFButtonTextDelete_ToolTip, ibtFButtonTextDelete.ToolTip);
            ibtFButtonTextSave.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtFButtonTextSave_ToolTip, ibtFButtonTextSave.ToolTip);
            ddlFPopupFieldReturn.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ddlFPopupFieldReturn_ToolTip, ddlFPopupFieldReturn.ToolTip);
            lblFOvervrieDefaultByLink.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFOvervrieDefaultByLink_Text, lblFOvervrieDefaultByLink.Text);
            lblFAddNewIfEmpty.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFAddNewIfEmpty_Text, lblFAddNewIfEmpty.Text);
            ibtAltSavePrompt.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtAltSavePrompt_ToolTip, ibtAltSavePrompt.ToolTip);
            ibtAltRequirePrompt.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtAltRequirePrompt_ToolTip, ibtAltRequirePrompt.ToolTip);
            // These buttons take Text only. btnUpdateStructure additionally gets a confirmation
            // script two statements below.
            btnLangControlsConfig.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnLangControlsConfig_Text, btnLangControlsConfig.Text);
            btnGridConfigure.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnGridConfigure_Text, btnGridConfigure.Text);
            btnAuditConfig.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnAuditConfig_Text, btnAuditConfig.Text);
            btnAudit.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnAudit_Text, btnAudit.Text);
            btnUpdateStructure.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnUpdateStructure_Text, btnUpdateStructure.Text);
            // OnClientClick is rebuilt as a complete script on each call, so running the method
            // again replaces the script rather than appending to it. When the button is clicked,
            // the browser runs confirm with the looked-up text; returning false on Cancel stops
            // the postback, so any server-side handling of the click happens only after OK.
            btnUpdateStructure.OnClientClick = "return confirm('" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnUpdateStructure_Confirm, "Procedura sprawdzi i doda nowe pola do obiektu. Czy napewno chcesz zaktualizować formatkę?") + "');";
            // This uses the same confirm pattern for deleting the whole form. The default question
            // is a fixed Polish string rather than the button's existing OnClientClick, so any
            // script set in markup for this button is replaced.
            btnDeleteForm.OnClientClick = "return confirm('" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnDeleteForm_Confirm, "Czy napewno chcesz usunąć formatkę?") + "');";
            // txtFormID gets a tooltip, followed by the debug label and the second reset button.
            // btnResetForm2 has a key of its own, separate from btnResetForm's, so the two reset
            // buttons can show different hints.
            txtFormID.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtFormID_ToolTip, txtFormID.ToolTip);
            lblDebugControl.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblDebugControl_Text, lblDebugControl.Text);
            btnResetForm2.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnResetForm2_ToolTip, btnResetForm2.ToolTip);
            txtFieldID.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtFieldID_ToolTip, txtFieldID.ToolTip);
            // The ErrorMessage of rfvtxtFieldID is looked up under its own key and handed its
            // current text, so it is translated separately from the txtFieldID tooltip above it.
            rfvtxtFieldID.ErrorMessage = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.rfvtxtFieldID_ErrorMessage, rfvtxtFieldID.ErrorMessage);
            // These are tab captions for the six btnCTab buttons. Like the btnFTab buttons, they
            // use Text rather than an ARx property.
            btnCTabControl.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnCTabControl_Text, btnCTabControl.Text);
            btnCTabBase.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnCTabBase_Text, btnCTabBase.Text);
            btnCTabList.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnCTabList_Text, btnCTabList.Text);
            btnCTabLocation.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnCTabLocation_Text, btnCTabLocation.Text);
            btnCTabValidation.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnCTabValidation_Text, btnCTabValidation.Text);
            btnCTabOthers.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnCTabOthers_Text, btnCTabOthers.Text);
            // The caption box, its image button and the control-type list each get a tooltip. The
            // list's tooltip is set before the list is repopulated just below.
            txtCaption.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtCaption_ToolTip, txtCaption.ToolTip);
            ibtCaption.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtCaption_ToolTip, ibtCaption.ToolTip);
            ddlControlType.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ddlControlType_ToolTip, ddlControlType.ToolTip);
            try
            {
                // The field is passed with ref, so the helper may replace the ddlControlType field
                // itself as well as fill its items. The tooltip assigned just before this call
                // sits on the object the field held at that moment. The empty catch keeps a
                // failure here from stopping the remaining assignments.
                Common.doPopulateControlType(ref ddlControlType, LoginUser);
            }
            catch
            {
            }
            // txtLength gets both a validation message and a tooltip, under different keys. The
            // same split is used for the height, caption-width, control-width, row, column and
            // colspan boxes further down.
            txtLength.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtLength_ValidateMsg, txtLength.ARxValidateMsg);
            txtLength.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtLength_ToolTip, txtLength.ToolTip);
            // The Visible, NotUse, ReadOnly and Require options come as label and checkbox pairs.
            // The label's Text and the checkbox's ToolTip are looked up separately, so each pair
            // depends on two keys.
            lblVisible.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblVisible_Text, lblVisible.Text);
            chkVisible.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.chkVisible_ToolTip, chkVisible.ToolTip);
            lblNotUse.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblNotUse_Text, lblNotUse.Text);
            chkNotUse.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.chkNotUse_ToolTip, chkNotUse.ToolTip);
            lblReadOnly.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblReadOnly_Text, lblReadOnly.Text);
            chkReadOnly.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.chkReadOnly_ToolTip, chkReadOnly.ToolTip);
            lblRequire.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblRequire_Text, lblRequire.Text);
            chkRequire.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.chkRequire_ToolTip, chkRequire.ToolTip);
            txtControlSource.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtControlSource_ToolTip, txtControlSource.ToolTip);
            try
            {
                // The caption-alignment and text-transform lists are each loaded inside their own
                // try block, so a failure in one does not prevent the other from loading.
                doLoadDdlCaptionAlign();
            }
            catch
            {
            }
            try
            {
                doLoadDdlTextTransform();
            }
            catch
            {
            }
            // Unlike the loaders around it, this call has no try block. An exception from
            // doLoadDdlCaptionVAlign leaves doTranslate at this point, and none of the assignments
            // after it are made.
            doLoadDdlCaptionVAlign();
            // The height box gets a message and a tooltip. lblAutopostback and the field-name box
            // and button that follow each use their own key.
            txtControlHeight.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtControlHeight_ValidateMsg, txtControlHeight.ARxValidateMsg);
            txtControlHeight.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtControlHeight_ToolTip, txtControlHeight.ToolTip);
            lblAutopostback.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblAutopostback_Text, lblAutopostback.Text);
            txtFieldName.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtFieldName_ToolTip, txtFieldName.ToolTip);
            btnFieldName.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFieldName_ToolTip, btnFieldName.ToolTip);
            // lblPK and chkPK form a pair. The lblExFromWhere and lblTreePK labels after them get
            // captions only; no checkbox tooltip is looked up for either.
            lblPK.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblPK_Text, lblPK.Text);
            chkPK.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.chkPK_ToolTip, chkPK.ToolTip);
            lblExFromWhere.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblExFromWhere_Text, lblExFromWhere.Text);
            lblTreePK.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblTreePK_Text, lblTreePK.Text);
            // txtInGrid carries three texts, a required message, a validation message and a
            // tooltip, each under its own key. ARxRequireMsg and ARxValidateMsg are separate
            // properties, so an entry for one key changes only its own property.
            txtInGrid.ARxRequireMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtInGrid_RequireMsg, txtInGrid.ARxRequireMsg);
            txtInGrid.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtInGrid_ValidateMsg, txtInGrid.ARxValidateMsg);
            txtInGrid.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtInGrid_ToolTip, txtInGrid.ToolTip);
            // Only the caption of btnInGridHide is looked up. btnGridColHide below gets both a
            // caption and a tooltip.
            btnInGridHide.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnInGridHide_Text, btnInGridHide.ARxText);
            lblGridPK.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblGridPK_Text, lblGridPK.Text);
            chkGridPK.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.chkGridPK_ToolTip, chkGridPK.ToolTip);
            lblAllowSort.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblAllowSort_Text, lblAllowSort.Text);
            chkAllowSort.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.chkAllowSort_ToolTip, chkAllowSort.ToolTip);
            lblAllowFilter.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblAllowFilter_Text, lblAllowFilter.Text);
            chkAllowFilter.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.chkAllowFilter_ToolTip, chkAllowFilter.ToolTip);
            // This applies the same three-text pattern as txtInGrid to the column-width box.
            txtGridColWitdh.ARxRequireMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtGridColWitdh_RequireMsg, txtGridColWitdh.ARxRequireMsg);
            txtGridColWitdh.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtGridColWitdh_ValidateMsg, txtGridColWitdh.ARxValidateMsg);
            txtGridColWitdh.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtGridColWitdh_ToolTip, txtGridColWitdh.ToolTip);
            btnGridColHide.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnGridColHide_Text, btnGridColHide.ARxText);
            btnGridColHide.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnGridColHide_ToolTip, btnGridColHide.ARxToolTip);
            // The format and header-text settings each pair a text-box tooltip with an
            // image-button tooltip. The format button uses ARxToolTip, while the header button
            // uses ToolTip.
            txtCDisplayGridFormat.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtCDisplayGridFormat_ToolTip, txtCDisplayGridFormat.ToolTip);
            ibtCDisplayGridFormat.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtCDisplayGridFormat_ToolTip, ibtCDisplayGridFormat.ARxToolTip);
            txtCGridHeaderText.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtCGridHeaderText_ToolTip, txtCGridHeaderText.ToolTip);
            ibtCGridHeaderText.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtCGridHeaderText_ToolTip, ibtCGridHeaderText.ToolTip);
            try
            {
                // The grid-alignment list is loaded under the same silent guard as the other
                // lists.
                doLoadDdlGridAllign();
            }
            catch
            {
            }
            // Each layout box pairs a ValidateMsg with a ToolTip, except the text-rows and
            // text-columns boxes below, which get only a validation message.
            txtCaptionWidth.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtCaptionWidth_ValidateMsg, txtCaptionWidth.ARxValidateMsg);
            txtCaptionWidth.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtCaptionWidth_ToolTip, txtCaptionWidth.ToolTip);
            txtControlWitdh.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtControlWitdh_ValidateMsg, txtControlWitdh.ARxValidateMsg);
            txtControlWitdh.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtControlWitdh_ToolTip, txtControlWitdh.ToolTip);
            txtNoRow.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtNoRow_ValidateMsg, txtNoRow.ARxValidateMsg);
            txtNoRow.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtNoRow_ToolTip, txtNoRow.ToolTip);
            txtNoColumn.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtNoColumn_ValidateMsg, txtNoColumn.ARxValidateMsg);
            txtNoColumn.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtNoColumn_ToolTip, txtNoColumn.ToolTip);
            txtNoColspan.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtNoColspan_ValidateMsg, txtNoColspan.ARxValidateMsg);
            txtNoColspan.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtNoColspan_ToolTip, txtNoColspan.ToolTip);
            txtTextRows.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtTextRows_ValidateMsg, txtTextRows.ARxValidateMsg);
            txtTextColumns.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtTextColumns_ValidateMsg, txtTextColumns.ARxValidateMsg);
            try
            {
                // ddlPanelGroup is passed without ref, so the helper can change its items but
                // cannot make the field point at another control. A failure here is again
                // silenced.
                Common.doPopulatePanelGroup(ddlPanelGroup, LoginUser);
            }
            catch
            {
            }
            ibtPanelGroup.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtPanelGroup_ToolTip, ibtPanelGroup.ARxToolTip);
            // The validation query box, its test button and the message image buttons each have a
            // tooltip key of their own.
            txtValidateQuery.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtValidateQuery_ToolTip, txtValidateQuery.ToolTip);
            btnValidate.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnValidate_ToolTip, btnValidate.ToolTip);
            ibtValidateQueryMessage.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtValidateQueryMessage_ToolTip, ibtValidateQueryMessage.ToolTip);
            ibtCallbackMessage.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtCallbackMessage_ToolTip, ibtCallbackMessage.ToolTip);
            // ibtCDisplayFieldFormat is set through ARxToolTip, while ibtTxtTooltip a few
            // statements below uses ToolTip, even though both are image buttons tied to text
            // boxes.
            txtCDisplayFieldFormat.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtCDisplayFieldFormat_ToolTip, txtCDisplayFieldFormat.ToolTip);
            ibtCDisplayFieldFormat.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtCDisplayFieldFormat_ToolTip, ibtCDisplayFieldFormat.ARxToolTip);
            txtDefaultValue.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtDefaultValue_ToolTip, txtDefaultValue.ToolTip);
            txtTooltip.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtTooltip_ToolTip, txtTooltip.ToolTip);
            ibtTxtTooltip.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtTxtTooltip_ToolTip, ibtTxtTooltip.ToolTip);
            // These are captions for the report-parameter, JavaScript-registration and filter
            // options; no tooltips are looked up for them.
            lblAllowReportParam.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblAllowReportParam_Text, lblAllowReportParam.Text);
            lblRegisterInJS.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblRegisterInJS_Text, lblRegisterInJS.Text);
            lblIfFilter.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblIfFilter_Text, lblIfFilter.Text);
            // The delete confirmation for a single control is built the same way as the form-level
            // ones: OK lets the postback go ahead and Cancel stops it. The default question is
            // again a fixed string.
            btnCDeleteControl.OnClientClick = "return confirm('" + mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnCDeleteControl_Confirm, "Czy napewno chcesz usunąć kontrolke?") + "');";
            btnLangMsgsConfig.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnLangMsgsConfig_ToolTip, btnLangMsgsConfig.ToolTip);
            lblLGT.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblLGT_Text, lblLGT.Text);
            btnSetControlsPup.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnSetControlsPup_Text, btnSetControlsPup.Text);
            btnSetControls.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnSetControls_Text, btnSetControls.Text);
            // The seven …Des image buttons share their names, apart from Des, with image buttons
            // set earlier through ToolTip. These use ARxToolTip and their own _Des keys, so the
            // two buttons of each pair are translated separately.
            ibtFTitleDes.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtFTitleDes_ToolTip, ibtFTitleDes.ARxToolTip);
            ibtAltSavePromptDes.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtAltSavePromptDes_ToolTip, ibtAltSavePromptDes.ARxToolTip);
            ibtAltRequirePromptDes.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtAltRequirePromptDes_ToolTip, ibtAltRequirePromptDes.ARxToolTip);
            ibtCaptionDes.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtCaptionDes_ToolTip, ibtCaptionDes.ARxToolTip);
            ibtCGridHeaderTextDes.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtCGridHeaderTextDes_ToolTip, ibtCGridHeaderTextDes.ARxToolTip);
            ibtValidateQueryMessageDes.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtValidateQueryMessageDes_ToolTip, ibtValidateQueryMessageDes.ARxToolTip);
            ibtCallbackMessageDes.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtCallbackMessageDes_ToolTip, ibtCallbackMessageDes.ARxToolTip);
            // The images and links buttons each get a caption and a tooltip through the ARx
            // properties, under four separate keys.
            btnImages.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnImages_Text, btnImages.ARxText);
            btnImages.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnImages_ToolTip, btnImages.ARxToolTip);
            btnLinks.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnLinks_Text, btnLinks.ARxText);
            btnLinks.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnLinks_ToolTip, btnLinks.ARxToolTip);
            // The autocomplete switch caption and the SQL box tooltip go with the lblACSql caption
            // set in the first block, which uses a different key and a fixed default.
            lblACEnable.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblACEnable_Text, lblACEnable.Text);
            txtACSql.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtACSql_ToolTip, txtACSql.ToolTip);
            // The change-log button gets both an ARx caption and a tooltip. The control-source and
            // rename buttons after it get tooltips only.
            btnChangeLog.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnChangeLog_Text, btnChangeLog.ARxText);
            btnChangeLog.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnChangeLog_ToolTip, btnChangeLog.ARxToolTip);
            btnControlSource2.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnControlSource2_ToolTip, btnControlSource2.ARxToolTip);
            btnChangeFormName.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnChangeFormName_ToolTip, btnChangeFormName.ToolTip);
            // btnGDFilters gets only a caption, and txtDBTab only a validation message.
            btnGDFilters.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnGDFilters_Text, btnGDFilters.ARxText);
            txtDBTab.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtDBTab_ValidateMsg, txtDBTab.ARxValidateMsg);
            lblIs2Dir.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblIs2Dir_Text, lblIs2Dir.Text);
            // This overwrites the tooltip set earlier from txtFiltr_ToolTip. The value from that
            // earlier lookup is passed in here, and the result for the txtFiltr_FilterSpyToolTip
            // key is what stays on the control once the method ends.
            txtFiltr.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtFiltr_FilterSpyToolTip, txtFiltr.ToolTip);
            btnAddToolbar.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnAddToolbar_Text, btnAddToolbar.Text);
            btnShowATPanel.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnAddToolbar_Text, btnShowATPanel.Text);
            lblShowHelp.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblShowHelp_Text, lblShowHelp.Text);
            // The help option has a label and a button under separate keys, so their texts can
            // differ.
            btnShowHelp.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnShowHelp_Text, btnShowHelp.Text);
            lblFHideErr.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFHideErr_Text, lblFHideErr.Text);
            // This starts a run of tooltips for the ibt and btn helpers whose names refer to the
            // table-name, SQL, where, order, register-variable and update-object settings. ToolTip
            // or ARxToolTip is used control by control, and the choice must match each control's
            // type.
            ibtDBEditorUpdate.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtDBEditorUpdate_ToolTip, ibtDBEditorUpdate.ARxToolTip);
            btnFSQLUpdate.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFSQLUpdate_ToolTip, btnFSQLUpdate.ARxToolTip);
            ibtnGetForm.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtnGetForm_ToolTip, ibtnGetForm.ARxToolTip);
            // These structure and statement buttons use plain Text. They share no keys with the
            // btnUpdateStructure caption and confirmation set earlier.
            btnUpdateDBTypes.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnUpdateDBTypes_Text, btnUpdateDBTypes.Text);
            btnAddStatements.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnAddStatements_Text, btnAddStatements.Text);
            btnFTableName.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFTableName_ToolTip, btnFTableName.ToolTip);
            ibtTableManagerTableName.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtTableManagerTableName_ToolTip, ibtTableManagerTableName.ARxToolTip);
            ibtDBEditorUpdateTableName.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtDBEditorUpdateTableName_ToolTip, ibtDBEditorUpdateTableName.ARxToolTip);
            ibtGetChild.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtGetChild_ToolTip, ibtGetChild.ARxToolTip);
            ibtnFAddWhere.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtnFAddWhere_ToolTip, ibtnFAddWhere.ToolTip);
            btnFSQLSelect.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFSQLSelect_ToolTip, btnFSQLSelect.ARxToolTip);
            btnFSQLGridSelect.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFSQLGridSelect_ToolTip, btnFSQLGridSelect.ARxToolTip);
            btnCustOrder.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnCustOrder_ToolTip, btnCustOrder.ToolTip);
            btnFSQLDelete.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFSQLDelete_ToolTip, btnFSQLDelete.ARxToolTip);
            // The two register-variable buttons use plain ToolTip, while the startup, callback and
            // autocomplete buttons after them use ARxToolTip.
            btnFRegisterVariable.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFRegisterVariable_ToolTip, btnFRegisterVariable.ToolTip);
            btnFRegisterVariableFromQS.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFRegisterVariableFromQS_ToolTip, btnFRegisterVariableFromQS.ToolTip);
            ibtGetFUpdateObject.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtGetFUpdateObject_ToolTip, ibtGetFUpdateObject.ARxToolTip);
            btnStartupCmd.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnStartupCmd_ToolTip, btnStartupCmd.ARxToolTip);
            btnCallbackQuery.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnCallbackQuery_ToolTip, btnCallbackQuery.ARxToolTip);
            btnACSql.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnACSql_ToolTip, btnACSql.ARxToolTip);
            imbDefaultReg.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.imbDefaultReg_ToolTip, imbDefaultReg.ARxToolTip);
            ibtFSQLUpdateGenProcNew.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtFSQLUpdateGenProcNew_ToolTip, ibtFSQLUpdateGenProcNew.ToolTip);
            // This label goes back to a fixed Polish default rather than its current Text. Apart
            // from the confirmation prompts, it is the only lookup after the first block that does
            // so.
            lblValidateQueryMessage.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblValidateQueryMessage_Text, "Komunikat błędu walidacji danych");
            // btnCopyControl uses Text, while btnShowCopyControlPanel has an ARxText caption
            // together with a plain ToolTip, each under its own key.
            btnCopyControl.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnCopyControl_Text, btnCopyControl.Text);
            btnShowCopyControlPanel.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnShowCopyControlPanel_Text, btnShowCopyControlPanel.ARxText);
            btnShowCopyControlPanel.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnShowCopyControlPanel_ToolTip, btnShowCopyControlPanel.ToolTip);
            // The two title checkboxes and the form-group refresh button get tooltips only.
            // ibtFTitleSQL after them uses ARxToolTip.
            chkHideTitle.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.chkHideTitle_ToolTip, chkHideTitle.ToolTip);
            chkDynamicTitle.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.chkDynamicTitle_ToolTip, chkDynamicTitle.ToolTip);
            ibtFFormGroupRefresh.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtFFormGroupRefresh_ToolTip, ibtFFormGroupRefresh.ToolTip);
            ibtFTitleSQL.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ibtFTitleSQL_ToolTip, ibtFTitleSQL.ARxToolTip);
            // These are the grid-editing, tooltip-display and data-spy captions, followed by the
            // FCustomize and NoCustomize pairs, which each set a label caption and a checkbox
            // tooltip.
            lblAllowEditGrid.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblAllowEditGrid_Text, lblAllowEditGrid.Text);
            lblShowTooltip.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblShowTooltip_Text, lblShowTooltip.Text);
            lblEditDataspy.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblEditDataspy_Text, lblEditDataspy.Text);
            lblFCustomize.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblFCustomize_Text, lblFCustomize.Text);
            chkFCustomize.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.chkFCustomize_ToolTip, chkFCustomize.ToolTip);
            lblNoCustomize.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblNoCustomize_Text, lblNoCustomize.Text);
            chkNoCustomize.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.chkNoCustomize_ToolTip, chkNoCustomize.ToolTip);
            // These four options receive captions only; no tooltip is looked up for any of them.
            lblTryCatchSQL.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblTryCatchSQL_Text, lblTryCatchSQL.Text);
            lblEnableSystemTran.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblEnableSystemTran_Text, lblEnableSystemTran.Text);
            lblIsComputed.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblIsComputed_Text, lblIsComputed.Text);
            lblNoUseRSTATUS.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblNoUseRSTATUS_Text, lblNoUseRSTATUS.Text);
            txtNoRowspan.ARxValidateMsg = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.txtNoColspan_ValidateMsg, txtNoRowspan.ARxValidateMsg);
            // The DayPilot option caption starts the last group, which ends with the auto-size
            // tooltips for DayPilot height and width.
            lblShowDayPilot.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.lblShowDayPilot_Text, lblShowDayPilot.Text);
            // The form-group add button and the two DayPilot auto-size buttons take plain ToolTip.
            // After these, the method returns with no result, having changed only control
            // properties and the lists loaded above.
            btnFAddFormGroup.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFAddFormGroup_ToolTip, btnFAddFormGroup.ToolTip);
            btnFDayPilotHeightAuto.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFDayPilotHeightAuto_ToolTip, btnFDayPilotHeightAuto.ToolTip);
            btnFDayPilotWidthAuto.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.btnFDayPilotWidthAuto_ToolTip, btnFDayPilotWidthAuto.ToolTip);
        }
    }
}
