/*
 * Declares the typed server-control fields through which Admin page code reaches the controls on
 * its page, as a partial class of Admin derived from VisionAdminBasePage; it holds no methods or
 * logic. Each protected field is assigned by ASP.NET from the server control with the same ID when
 * the page's control tree is built, so page code can read and set control state during the page
 * lifecycle. In declaration order the fields cover the script and update infrastructure, toolbar
 * buttons and a set of modal popups with their panels, a tree with load, sort and filter inputs,
 * and a MultiView whose mvForm and mvControl views each carry label-and-input pairs spread over a
 * tabbed inner MultiView.
 */
using System.Data.SqlTypes;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using DayPilot.Web.Ui;
using AjaxControlToolkit;
using Bramero.Base;
using Bramero.Base.Controls;
using Bramero.Vision.Lib;


namespace Bramero.Vision
{
    public partial class Admin : VisionAdminBasePage
    {
        /// <summary>
        /// Each field is protected because the page class ASP.NET builds from the .aspx markup
        /// derives from Admin and assigns these fields. A field is set only when a runat=server
        /// control with an ID equal to the field name exists; otherwise it stays null. Renaming
        /// just the field or just the control ID therefore turns later uses of the field into null
        /// references. form1 is the page's server form: Web Forms renders at most one visible
        /// server form per page, and any control that posts back must sit inside it.
        /// </summary>
        protected HtmlForm form1;
        /// <summary>
        /// The AJAX Control Toolkit's script manager. UpdatePanel, UpdateProgress and the
        /// ModalPopupExtender fields below all need a script manager on the page, and a page may
        /// hold only one.
        /// </summary>
        protected ToolkitScriptManager ToolkitScriptManager1;
        protected ARxLookAndFeel ARxLookAndFeel1;
        /// <summary>
        /// upp is shown by the AJAX framework while an asynchronous postback is running. A control
        /// changed on the server during such a postback is re-rendered in the browser only if it
        /// sits inside an UpdatePanel that refreshes, such as upx. Controls outside it keep what
        /// they showed before.
        /// </summary>
        protected UpdateProgress upp;
        protected UpdatePanel upx;
        /// <summary>
        /// A Panel renders as a div. Setting its Visible to false drops it and all its children
        /// from the output, while those children still exist on the server and keep their view
        /// state.
        /// </summary>
        protected Panel pln1;
        protected Panel plnMoreOptions;
        protected ARxButton btnClose;
        /// <summary>
        /// The toolbar buttons from here use two declared types, ARxImageButtonHTML and
        /// ARxImageButton. A field's declared type must be the control's type or one of its bases,
        /// otherwise the page fails to compile with a type-compatibility error. Changing a button's
        /// type therefore means changing both the field and the control tag.
        /// </summary>
        protected ARxImageButtonHTML btnAutoCreate;
        protected ARxImageButtonHTML btnCopyForm;
        protected ARxImageButtonHTML btnTableCreator;
        protected ARxImageButtonHTML btnTableMenager;
        protected ARxImageButtonHTML btnDBMenager;
        protected ARxImageButtonHTML btnCommands;
        protected ARxImageButtonHTML btnFormLinkObjs;
        protected ARxImageButtonHTML btnAdminmenu;
        protected ARxImageButtonHTML btnTabConfigure;
        protected ARxImageButtonHTML btnUserReports;
        protected ARxImageButtonHTML btnUserReporttables;
        protected ARxImageButtonHTML btnReportConfigure;
        protected ARxImageButton btnRightsTab;
        protected ARxImageButton btnRights;
        protected ARxImageButtonHTML btnUserRights;
        protected ARxImageButtonHTML btnLangsConfigure;
        protected ARxImageButton btnLangMsgsConfig;
        protected ARxImageButton btnFilters;
        protected ARxImageButtonHTML btnImages;
        protected ARxImageButtonHTML btnLinks;
        protected ARxImageButtonHTML btnChangeLog;
        protected ARxImageButtonHTML btnImports;
        protected ARxImageButtonHTML btnImportCreator;
        protected ARxImageButtonHTML btnDocumentation;
        /// <summary>
        /// A ModalPopupExtender attaches to a target control and shows its popup control as a modal
        /// overlay. Server code can also open or close it with Show() and Hide().
        /// </summary>
        protected ModalPopupExtender ModalPopupExtender1;
        protected Panel pln2;
        protected Panel plnCDisplayGridFormat;
        protected ARxButton btnCDisplayGridFormatClose;
        /// <summary>
        /// ModalPopupExtender2 and ModalPopupExtender3 are declared back to back with no panel
        /// between them, as are ModalPopupExtender10 and ModalPopupExtender11 further down. The
        /// extender numbers and the pln panel numbers therefore do not run in step. Pair each
        /// extender with its panel through its TargetControlID and PopupControlID, not by number.
        /// </summary>
        protected ModalPopupExtender ModalPopupExtender2;
        protected ModalPopupExtender ModalPopupExtender3;
        protected Panel pln3;
        protected Panel plnPanelGroup;
        protected ARxButton btnPanelGroupClose;
        protected ModalPopupExtender ModalPopupExtender4;
        protected Panel pln4;
        protected Panel plnSetControls;
        protected ARxButton btnPanelSetControlsClose;
        /// <summary>
        /// ddlColumnsCount and btnSetControls follow plnSetControls and its close button. The same
        /// sequence of panel, close button, input and action button repeats for plnAddToolbar with
        /// ddlSizes and btnAddToolbar, and for plnCopyControl with txtNewControlID, ddlCCForms and
        /// btnCopyControl.
        /// </summary>
        protected ARxDropDownList ddlColumnsCount;
        protected ARxButton btnSetControls;
        protected ModalPopupExtender ModalPopupExtender5;
        protected Panel pln5;
        protected Panel plnAddToolbar;
        protected ARxButton btnPanelAddToolbarClose;
        protected ARxDropDownList ddlSizes;
        protected ARxButton btnAddToolbar;
        protected ModalPopupExtender ModalPopupExtender6;
        protected Panel pln6;
        protected Panel plnCopyControl;
        protected ARxButton btnPlnCopyControlClose;
        protected ARxTextBox txtNewControlID;
        protected ARxDropDownList ddlCCForms;
        protected ARxButton btnCopyControl;
        protected ModalPopupExtender ModalPopupExtender7;
        protected Panel pln7;
        protected Panel plnRegExpSamples;
        protected ARxButton btnPlnRegExpSamplesClose;
        protected ModalPopupExtender ModalPopupExtender8;
        protected Panel pln8;
        protected Panel plnAdminMini;
        protected ARxButton btnAdminMiniClose;
        /// <summary>
        /// A Literal writes its Text into the response without HTML encoding unless its Mode is set
        /// to Encode. Any text placed in liDebug, litLink or litLinkControl is therefore emitted as
        /// markup, not as plain text.
        /// </summary>
        protected Literal liDebug;
        protected ModalPopupExtender ModalPopupExtender9;
        protected Panel pln9;
        protected Panel plnGridFOperation;
        protected ARxButton btnGridFOperationClose;
        protected ARxHiddenField hdfGFModalToClose;
        protected ARxHiddenField hdfGFRetToField;
        protected ModalPopupExtender ModalPopupExtender10;
        protected ModalPopupExtender ModalPopupExtender11;
        /// <summary>
        /// btnReturn through btnAdminMini form a second run of image buttons. They are followed by
        /// three panels, each declared with one input and one button: ddlForms with ibtnGetForm and
        /// btnLoadTree, ddlSortType with btnSort, and txtFiltr with btnFiltr.
        /// </summary>
        protected ARxImageButton btnReturn;
        protected ARxImageButton btnRefresh;
        protected ARxImageButton btnNewForm;
        protected ARxImageButton btnReset;
        protected ARxImageButton btnMoreOptions;
        protected ARxImageButton btnAdminMini;
        protected Panel plnDefaultLoad;
        protected ARxDropDownList ddlForms;
        protected ARxImagePopup ibtnGetForm;
        protected ARxImageButton btnLoadTree;
        protected Panel plnDefaultSort;
        protected ARxDropDownList ddlSortType;
        protected ARxImageButton btnSort;
        protected Panel plnDefaultFiltr;
        protected ARxTextBox txtFiltr;
        protected ARxImageButton btnFiltr;
        /// <summary>
        /// tvObjects is the only ARxTree field in the class.
        /// </summary>
        protected ARxTree tvObjects;
        /// <summary>
        /// mvMain shows at most one of its views, chosen through ActiveViewIndex or SetActiveView;
        /// the View fields sharing its mv prefix are mvDefault, mvForm and mvControl. Controls in
        /// an inactive view are not rendered, but they still exist on the server, so page code can
        /// read and set them whichever view is shown.
        /// </summary>
        protected MultiView mvMain;
        protected View mvDefault;
        protected Label lblVersion;
        /// <summary>
        /// The fields from mvForm down to lblFormInfo are declared as one run. It contains a name
        /// and title header, eight tab LinkButtons, the inner MultiView mvFTab with eight View
        /// fields, a row of operation buttons, and the new, delete, save and close buttons. The
        /// order in which fields are declared has no effect on which View or panel actually holds
        /// each control.
        /// </summary>
        protected View mvForm;
        protected ARxLabel lblFFormName;
        protected ARxTextBox txtFFormName;
        protected ARxImageButton btnChangeFormName;
        /// <summary>
        /// litLink is a Literal, so the encoding rule noted for liDebug applies to it as well.
        /// </summary>
        protected Literal litLink;
        protected ARxCheckBox chkFInDebug;
        protected ARxLabel lblFInDebug;
        protected ARxImageButton btnResetForm;
        protected ARxLabel lblFTitle;
        protected ARxTextBox txtFTitle;
        protected ARxCheckBox chkHideTitle;
        protected ARxCheckBox chkDynamicTitle;
        protected ARxImageButton ibtFTitle;
        protected ARxImagePopup ibtFTitleDes;
        protected ARxImagePopup ibtFTitleSQL;
        /// <summary>
        /// The eight LinkButtons match the eight View fields of mvFTab by suffix: btnFTabForm with
        /// vFTabForm, btnFTabGetData with vFTabGetData, and so on down to btnFTabOthers with
        /// vFTabOthers. Adding a tab means adding both a button and a view and keeping their
        /// suffixes aligned.
        /// </summary>
        protected LinkButton btnFTabForm;
        protected LinkButton btnFTabGetData;
        protected LinkButton btnFTabSaveAndDelete;
        protected LinkButton btnFTabGridTree;
        protected LinkButton btnFTabTree;
        protected LinkButton btnFTabDayPilot;
        protected LinkButton btnFTabButtons;
        protected LinkButton btnFTabOthers;
        protected Panel pnlTabPanel;
        /// <summary>
        /// mvFTab's active view is kept separately from mvMain's. A tab view appears only when
        /// mvFTab selects it and every enclosing MultiView also shows the view that contains
        /// mvFTab.
        /// </summary>
        protected MultiView mvFTab;
        protected View vFTabForm;
        protected Panel plnFTabForm;
        /// <summary>
        /// From here most entries come as a label and an input sharing a suffix, such as
        /// lblFTableName with txtFTableName or lblFShowGrid with chkFShowGrid. The label and the
        /// input are separate controls, so hiding, renaming or retyping one leaves the other
        /// unchanged.
        /// </summary>
        protected ARxLabel lblFRegisterVariable;
        protected ARxTextBox txtFRegisterVariable;
        protected ARxButton btnFRegisterVariable;
        protected ARxLabel lblFRegisterVariableFromQS;
        protected ARxTextBox txtFRegisterVariableFromQS;
        protected ARxButton btnFRegisterVariableFromQS;
        protected ARxLabel lblFQueryStringFieldUserID;
        protected ARxTextBox txtFQueryStringFieldUserID;
        protected ARxLabel lblFTableName;
        protected ARxTextBox txtFTableName;
        protected ARxButton btnFTableName;
        protected ARxImageButtonHTML ibtTableManagerTableName;
        protected ARxImagePopup ibtDBEditorUpdateTableName;
        protected ARxLabel lblFTablePrefix;
        protected ARxTextBox txtFTablePrefix;
        protected ARxLabel lblStartupCmd;
        protected ARxTextBox txtStartupCmd;
        protected ARxImagePopup btnStartupCmd;
        protected ARxCheckBox chkFAllowExcelExport;
        protected ARxLabel lblFAllowExcelExport;
        protected ARxLabel lblFType;
        protected ARxDropDownList ddlFType;
        /// <summary>
        /// An HtmlTableRow whose Visible is false is dropped from the output together with all its
        /// cells. That hides a whole label-and-input row at once. trShowHelp, trCondFormatGrid,
        /// trSectionsNames, trShortCut, trPHtml, trSHtml and Tr1 to Tr3 behave the same way.
        /// </summary>
        protected HtmlTableRow trChild;
        protected ARxLabel lblChild;
        protected ARxDropDownList ddlChild;
        protected ARxImagePopup ibtGetChild;
        protected ARxCheckBox chkFHorizontalForms;
        protected ARxLabel lblFHorizontalForms;
        protected HtmlTableRow trShowHelp;
        protected ARxCheckBox chkShowHelp;
        protected ARxLabel lblShowHelp;
        protected ARxButton btnShowHelp;
        protected ARxLabel lblFGroupID;
        protected ARxDropDownList ddlFGroupID;
        protected ARxImageButton ibtFFormGroupRefresh;
        protected ARxButtonHTML btnFAddFormGroup;
        protected ARxCheckBox chkToTrans;
        protected ARxLabel lblToTrans;
        protected ARxCheckBox chkNoReset;
        protected ARxLabel lblNoReset;
        protected ARxCheckBox chkAllowNoLogin;
        protected ARxLabel lblAllowNoLogin;
        /// <summary>
        /// vFTabGetData is the second of mvFTab's eight View fields. Its entries follow the same
        /// label-and-input pattern, each SQL text box being followed by an ARxImagePopup.
        /// </summary>
        protected View vFTabGetData;
        protected Panel plnFTabGetData;
        protected ARxLabel lblFSQLSelect;
        protected ARxTextBox txtFSQLSelect;
        protected ARxImagePopup btnFSQLSelect;
        protected ARxCheckBox chkNoSOAW;
        protected ARxLabel lblNoSOAW;
        protected ARxLabel lblFSQLGridSelect;
        protected ARxTextBox txtFSQLGridSelect;
        protected ARxImagePopup btnFSQLGridSelect;
        protected ARxCheckBox chkNoSSAW;
        protected ARxLabel lblNoSSAW;
        protected ARxCheckBox chkAutoPageOff;
        protected ARxLabel lblAutoPageOff;
        protected ARxLabel lblFAddWhere;
        protected ARxTextBox txtFAddWhere;
        protected ARxImageButton ibtnFAddWhere;
        protected ARxImagePopup ibtnFAddWhereSqlWizard;
        protected ARxLabel lblFSQLTreeSelect;
        protected ARxTextBox txtFSQLTreeSelect;
        protected ARxImagePopup btnFSQLTreeSelect;
        protected ARxLabel lblCustOrder;
        protected ARxTextBox txtCustOrder;
        protected ARxButton btnCustOrder;
        protected ARxButtonHTML btnGDFilters;
        protected ARxCheckBox chkAllowChangePK;
        protected ARxLabel lblAllowChangePK;
        protected ARxCheckBox chkDisableSGWhere;
        protected ARxLabel lblDisableSGWhere;
        protected ARxCheckBox chkDisableSOWhere;
        protected ARxLabel lblDisableSOWhere;
        protected View vFTabSaveAndDelete;
        protected Panel plnFTabSaveAndDelete;
        protected ARxLabel lblFSQLUpdate;
        protected ARxTextBox txtFSQLUpdate;
        protected ARxImagePopup btnFSQLUpdate;
        protected ARxImageButton btnFSQLUpdateGenProc;
        protected ARxImageButton ibtFSQLUpdateGenProcNew;
        protected ARxImageButton btnFSQLUpdateGenExec;
        protected ARxImagePopup ibtDBEditorUpdate;
        protected ARxLabel lblFSQLDelete;
        protected ARxTextBox txtFSQLDelete;
        protected ARxImagePopup btnFSQLDelete;
        protected HtmlTableRow trCondFormatGrid;
        protected ARxLabel lblCondFormatGrid;
        protected ARxTextBox txtCondFormatGrid;
        protected ARxCheckBox chkTryCatchSQL;
        protected ARxLabel lblTryCatchSQL;
        protected ARxCheckBox chkEnableSystemTran;
        protected ARxLabel lblEnableSystemTran;
        protected View vFTabGridTree;
        protected Panel plnFTabGridTree;
        protected ARxLabel lblFGridHeaderHeight;
        /// <summary>
        /// The size entries on this and the following tree and DayPilot views use ARxNumericBox
        /// rather than ARxTextBox. Several of them are followed by an ARxButtonHTML whose name ends
        /// in Auto or Hide, for example txtFGridHeight with btnGridHeightAuto.
        /// </summary>
        protected ARxNumericBox txtFGridHeaderHeight;
        protected ARxLabel lblFGridHeight;
        protected ARxNumericBox txtFGridHeight;
        protected ARxButtonHTML btnGridHeightAuto;
        protected ARxLabel lblFGridWidth;
        protected ARxNumericBox txtFGridWidth;
        protected ARxButtonHTML btnGridWidthAuto;
        protected ARxLabel lblFEditAreaHeight;
        protected ARxNumericBox txtFEditAreaHeight;
        protected ARxButtonHTML btnAreaHeightAuto;
        protected ARxLabel lblFEditAreaWidth;
        protected ARxNumericBox txtFEditAreaWidth;
        protected ARxLabel lblPHeight;
        protected ARxNumericBox txtPHeight;
        protected ARxLabel lblPWidth;
        protected ARxNumericBox txtPWidth;
        protected ARxCheckBox chkFShowGrid;
        protected ARxLabel lblFShowGrid;
        protected ARxCheckBox chkShowTLine;
        protected ARxLabel lblShowTLine;
        protected ARxCheckBox chkFTLinePostback;
        protected ARxLabel lblFTLinePostback;
        protected ARxCheckBox chkFMultiSelect;
        protected ARxLabel lblFMultiSelect;
        protected ARxCheckBox chkRemHTMLTag;
        protected ARxLabel lblRemHTMLTag;
        protected ARxLabel lblPageSize;
        protected ARxNumericBox txtPageSize;
        /// <summary>
        /// HtmlGenericControl stands for an element with no dedicated HTML server-control class;
        /// its TagName decides which element is rendered. Setting Visible to false on dvDBTab drops
        /// that element and everything nested in it.
        /// </summary>
        protected HtmlGenericControl dvDBTab;
        protected ARxLabel lblDBTab;
        protected ARxNumericBox txtDBTab;
        protected ARxCheckBox chkAllowSorting;
        protected ARxLabel lblAllowSorting;
        protected ARxCheckBox chkAllowPagging;
        protected ARxLabel lblAllowPagging;
        protected ARxCheckBox chkShowDataSpy;
        protected ARxLabel lblShowDataSpy;
        protected ARxLabel lblAltRecCountPrompt;
        protected ARxTextBox txtAltRecCountPrompt;
        protected ARxImageButton ibtAltRecCountPrompt;
        protected ARxButton btnShowTLine;
        protected ARxCheckBox chkShowFilter;
        protected ARxLabel lblShowFilter;
        protected ARxDropDownList ddlDefFField;
        protected ARxLabel lblTLGroupWidth;
        protected ARxNumericBox txtTLGroupWidth;
        protected ARxButtonHTML btnTLGroupWidthHide;
        protected ARxLabel lblRowHeight;
        protected ARxNumericBox txtRowHeight;
        protected ARxCheckBox chkAllowQuickFilter;
        protected ARxLabel lblAllowQuickFilter;
        protected ARxCheckBox chkLGT;
        protected ARxLabel lblLGT;
        protected ARxCheckBox chkAllowEditGrid;
        protected ARxLabel lblAllowEditGrid;
        protected ARxCheckBox chkEditDataspy;
        protected ARxLabel lblEditDataspy;
        protected ARxCheckBox chkFCustomize;
        protected ARxLabel lblFCustomize;
        protected ARxCheckBox chkNoLoadList;
        protected ARxLabel lblNoLoadList;
        protected ARxLabel lblFCurrentFilterCond;
        protected ARxDropDownList ddlFCurrentFilterCond;
        protected ARxLabel lblFp3;
        protected ARxTextBox txtFp3;
        protected ARxLabel lblFp4;
        protected ARxTextBox txtFp4;
        protected ARxLabel lblFWorkflowID;
        protected ARxTextBox txtFWorkflowID;
        protected ARxCheckBox chkFb3;
        protected ARxLabel lblFb3;
        protected ARxCheckBox chkFb4;
        protected ARxLabel lblFb4;
        protected ARxCheckBox chkFConfirmChanges;
        protected ARxLabel lblFConfirmChanges;
        /// <summary>
        /// vFTabTree is followed by four ARxDropDownList fields named after tree fields (ID,
        /// description, parent ID and tooltip ID), plus txtTreeNullValue with its label.
        /// </summary>
        protected View vFTabTree;
        protected Panel plnFTabTree;
        protected ARxCheckBox chkFShowTree;
        protected ARxLabel lblFShowTree;
        protected ARxCheckBox chkFAddNewIfEmpty;
        protected ARxLabel lblFAddNewIfEmpty;
        protected ARxLabel lblFTreeHeight;
        protected ARxNumericBox txtFTreeHeight;
        protected ARxButtonHTML btnTreeHeightAuto;
        protected ARxLabel lblFTreeWidth;
        protected ARxNumericBox txtFTreeWidth;
        protected ARxButtonHTML btnTreeWidthAuto;
        protected ARxLabel lblFFieldTreeID;
        protected ARxDropDownList ddlFFieldTreeID;
        protected ARxLabel lblFFieldTreeDescription;
        protected ARxDropDownList ddlFFieldTreeDescription;
        protected ARxLabel lblFFieldTreeParentID;
        protected ARxDropDownList ddlFFieldTreeParentID;
        protected ARxLabel lblTreeNullValue;
        protected ARxTextBox txtTreeNullValue;
        protected ARxLabel lblFFieldTreeTooltipID;
        protected ARxDropDownList ddlFFieldTreeTooltipID;
        /// <summary>
        /// vFTabDayPilot pairs its height and width numeric boxes with Auto buttons, in the same
        /// way as the grid and tree size entries, followed by two object drop-downs, each with an
        /// ARxImagePopup.
        /// </summary>
        protected View vFTabDayPilot;
        protected Panel pnlFTabDayPilot;
        protected ARxCheckBox chkShowDayPilot;
        protected ARxLabel lblShowDayPilot;
        protected ARxLabel lblFDayPilotHeight;
        protected ARxNumericBox txtFDayPilotHeight;
        protected ARxButtonHTML btnFDayPilotHeightAuto;
        protected ARxLabel lblFDayPilotWidth;
        protected ARxNumericBox txtFDayPilotWidth;
        protected ARxButtonHTML btnFDayPilotWidthAuto;
        protected ARxLabel lblFDayPilotEditObj;
        protected ARxDropDownList ddlFEditObj;
        protected ARxImagePopup ARxImagePopup1;
        protected ARxLabel lblFDayPilotEditResourceObj;
        protected ARxDropDownList ddlFEditResoureObj;
        protected ARxImagePopup ARxImagePopup2;
        protected ARxCheckBox chkDayPilotShowNavigator;
        protected ARxLabel lblDayPilotShowNavigator;
        protected ARxCheckBox chkDayPilotShowConfigure;
        protected ARxLabel lblDayPilotShowConfigure;
        protected ARxCheckBox chkFDayPilotAutoRefresh;
        protected ARxLabel lblFDayPilotAutoRefresh;
        protected ARxCheckBox chkFDayPilotChnageView;
        protected ARxLabel lblFDayPilotChnageView;
        protected ARxCheckBox chkFDayPilotChangeStyle;
        protected ARxLabel lblFDayPilotChangeStyle;
        protected View vFTabButtons;
        protected Panel plnFTabButtons;
        protected ARxCheckBox chkFShowSaveButton;
        protected ARxLabel lblFShowSaveButton;
        protected ARxCheckBox chkFShowDeleteButton;
        protected ARxLabel lblFShowDeleteButton;
        protected ARxCheckBox chkFShowNewButton;
        protected ARxLabel lblFShowNewButton;
        protected ARxLabel lblFButtonTextNew;
        protected ARxTextBox txtFButtonTextNew;
        protected ARxImageButton ibtFButtonTextNew;
        protected ARxLabel lblFButtonTextDelete;
        protected ARxTextBox txtFButtonTextDelete;
        protected ARxImageButton ibtFButtonTextDelete;
        protected ARxLabel lblFButtonTextSave;
        protected ARxTextBox txtFButtonTextSave;
        protected ARxImageButton ibtFButtonTextSave;
        protected ARxCheckBox chkFHideErr;
        protected ARxLabel lblFHideErr;
        protected HtmlTableRow trSectionsNames;
        protected ARxLabel lblSectionsNames;
        protected ARxTextBox txtSectionsNames;
        protected ARxImagePopup ibtSectionsNames;
        protected ARxLabel lblAlternativeTable;
        /// <summary>
        /// Here the label and input names do not share a suffix. lblAlternativeTable is declared
        /// just before txtP1, and lblJScriptBlock just before txtP2, so only their position ties
        /// them together. txtP2 is an ARxTextMulti, not an ARxTextBox.
        /// </summary>
        protected ARxTextBox txtP1;
        protected ARxLabel lblJScriptBlock;
        protected ARxTextMulti txtP2;
        protected ARxImagePopup ibtnP2;
        protected ARxCheckBox chkB1;
        protected ARxLabel lblB1;
        protected ARxCheckBox chkB2;
        protected ARxLabel lblB2;
        protected ARxLabel lblFUpdateObject;
        protected ARxDropDownList ddlFUpdateObject;
        protected ARxImagePopup ibtGetFUpdateObject;
        protected ARxLabel lblSQLTLine;
        protected ARxTextBox txtSQLTLine;
        protected ARxImagePopup ibtnSQLTLine;
        protected ARxLabel lblAdminWhere;
        protected ARxTextMulti txtAdminWhere;
        protected ARxImagePopup ibtnConditionWhere;
        protected View vFTabOthers;
        protected Panel plnFTabOthers;
        protected ARxLabel lblFQueryStringFieldID;
        protected ARxTextBox txtFQueryStringFieldID;
        protected ARxButton btnFQueryStringFieldID;
        protected ARxLabel lblFQueryStringGridFieldID;
        protected ARxTextBox txtFQueryStringGridFieldID;
        protected ARxButton btnFQueryStringGridFieldID;
        protected ARxLabel lblFPopupFieldReturn;
        protected ARxDropDownList ddlFPopupFieldReturn;
        protected ARxCheckBox chkFOvervrieDefaultByLink;
        protected ARxLabel lblFOvervrieDefaultByLink;
        protected ARxLabel lblPreLoadDefault;
        protected ARxTextBox txtPreLoadDefault;
        protected ARxLabel lblUserWhere;
        protected ARxTextBox txtUserWhere;
        protected ARxImagePopup ibtnConditionReplace;
        protected ARxLabel lblAltSavePrompt;
        protected ARxTextBox txtAltSavePrompt;
        protected ARxImageButton ibtAltSavePrompt;
        protected ARxImagePopup ibtAltSavePromptDes;
        protected ARxLabel lblAltRequirePrompt;
        protected ARxTextBox txtAltRequirePrompt;
        protected ARxImageButton ibtAltRequirePrompt;
        protected ARxImagePopup ibtAltRequirePromptDes;
        protected ARxLabel lblFFormDescription;
        protected ARxTextBox txtFFormDescription;
        protected ARxLabel lblFFilterOnChange;
        protected ARxTextBox txtFFilterOnChange;
        protected ARxImagePopup ibtnFFilterOnChange;
        /// <summary>
        /// Setting Visible to false on an HtmlTable drops the rendered table along with everything
        /// nested in it. lblOperations and eleven ARxButton fields, btnLangControlsConfig through
        /// btnSetGridColumns, are declared right after tabOperations.
        /// </summary>
        protected HtmlTable tabOperations;
        protected ARxLabel lblOperations;
        protected ARxButton btnLangControlsConfig;
        protected ARxButton btnGridConfigure;
        protected ARxButton btnShowATPanel;
        protected ARxButton btnAuditConfig;
        protected ARxButton btnAudit;
        protected ARxButton btnSetControlsPup;
        protected ARxButton btnAddStatements;
        protected ARxButton btnUpdateStructure;
        protected ARxButton btnUpdateDBTypes;
        protected ARxButton btnExportObj;
        protected ARxButton btnSetGridColumns;
        /// <summary>
        /// btnFNewControl, btnDeleteForm, btnSaveForm and btnFClose end the run that starts at
        /// mvForm. btnCNewControl, btnCDeleteControl, btnCSaveControl and btnCClose end the
        /// mvControl run in the same new, delete, save, close order.
        /// </summary>
        protected ARxImageButton btnFNewControl;
        protected ARxImageButton btnDeleteForm;
        protected ARxImageButton btnSaveForm;
        protected ARxImageButton btnFClose;
        /// <summary>
        /// lblFormInfo, like lblVersion and lblControlInfo, is a plain ASP.NET Label. A Label
        /// writes its Text without HTML encoding, so assigned text renders as markup.
        /// </summary>
        protected Label lblFormInfo;
        /// <summary>
        /// mvControl starts the second run, built like the mvForm one: header fields, seven
        /// LinkButtons from btnCTabControl to btnCTabOthers, and the inner MultiView mvCTab with
        /// seven View fields matched to those buttons by suffix (btnCTabBase with vCTabBase,
        /// btnCTabAC with vCTabAC, and so on).
        /// </summary>
        protected View mvControl;
        protected ARxLabel lblFormID;
        protected ARxTextBox txtFormID;
        protected Literal litLinkControl;
        protected ARxCheckBox chkDebugControl;
        protected ARxLabel lblDebugControl;
        protected ARxImageButton btnResetForm2;
        protected ARxLabel lblFieldID;
        protected ARxTextBox txtFieldID;
        /// <summary>
        /// A RequiredFieldValidator fails when the trimmed value of the input named in its
        /// ControlToValidate equals its InitialValue, which is empty by default. Client script
        /// normally blocks the postback when it fails, but if a post still arrives, server click
        /// handlers still run. Handlers must therefore check Page.IsValid, and buttons with
        /// CausesValidation set to false skip the check entirely.
        /// </summary>
        protected RequiredFieldValidator rfvtxtFieldID;
        protected ARxButton btnFakeButton;
        protected ARxImageButtonHTML btnShowCopyControlPanel;
        protected LinkButton btnCTabControl;
        protected LinkButton btnCTabBase;
        protected LinkButton btnCTabList;
        protected LinkButton btnCTabLocation;
        protected LinkButton btnCTabValidation;
        protected LinkButton btnCTabAC;
        protected LinkButton btnCTabOthers;
        protected Panel Panel1;
        /// <summary>
        /// mvCTab's active view is kept separately from mvMain's, just as mvFTab's is. Its views
        /// appear only while mvMain shows the view that contains mvCTab.
        /// </summary>
        protected MultiView mvCTab;
        protected View vCTabControl;
        protected Panel plnCTabControl;
        protected ARxLabel lblControlType;
        protected ARxDropDownList ddlControlType;
        protected ARxLabel lblCaption;
        protected ARxTextBox txtCaption;
        protected ARxImageButton ibtCaption;
        protected ARxImagePopup ibtCaptionDes;
        protected ARxImagePopup ibtCaptionIcon;
        protected ARxLabel lblDynCaption;
        protected ARxDropDownList ddlDynCaption;
        protected ARxLabel lblDatatype;
        protected ARxDropDownList ddlDatatype;
        protected ARxLabel lblLength;
        protected ARxNumericBox txtLength;
        protected ARxCheckBox chkVisible;
        protected ARxLabel lblVisible;
        protected ARxCheckBox chkNotUse;
        protected ARxLabel lblNotUse;
        protected ARxCheckBox chkReadOnly;
        protected ARxLabel lblReadOnly;
        protected ARxCheckBox chkRequire;
        protected ARxLabel lblRequire;
        protected ARxLabel lblControlSource;
        protected ARxTextBox txtControlSource;
        protected ARxImagePopup btnControlSource;
        protected ARxImagePopup btnControlSource2;
        protected ARxImageButton btnControlSource3;
        protected ARxLabel lblCtrlStyle;
        protected ARxTextBox txtCtrlStyle;
        protected ARxImagePopup ibtCtrlStyle;
        protected ARxLabel lblCaptionAlign;
        protected ARxDropDownList ddlCaptionAlign;
        protected ARxLabel lblCaptionVAlign;
        protected ARxDropDownList ddlCaptionVAlign;
        protected ARxLabel lblTextTransform;
        protected ARxDropDownList ddlTextTransform;
        protected ARxLabel lblCDisplayFieldFormat;
        protected ARxTextBox txtCDisplayFieldFormat;
        protected ARxImageButtonHTML ibtCDisplayFieldFormat;
        protected ARxCheckBox chkAutopostback;
        protected ARxLabel lblAutopostback;
        protected ARxCheckBox chkIfFilter;
        protected ARxLabel lblIfFilter;
        protected ARxCheckBox chkIsComputed;
        protected ARxLabel lblIsComputed;
        protected ARxCheckBox chkNoUseRSTATUS;
        protected ARxLabel lblNoUseRSTATUS;
        protected HtmlTableRow trShortCut;
        protected ARxLabel lblShortCut;
        protected ARxTextBox txtShortCut;
        protected ARxCheckBox chkEditOnGrid;
        protected ARxLabel lblEditOnGrid;
        protected ARxCheckBox chkCb4;
        protected ARxLabel lblCb4;
        protected ARxCheckBox chkToCompare;
        protected ARxLabel lblToCompare;
        protected ARxButton btnControlRights;
        protected View vCTabBase;
        protected Panel plnCTabBase;
        protected ARxLabel lblFieldName;
        protected ARxTextBox txtFieldName;
        protected ARxButton btnFieldName;
        protected ARxButtonPopup btnExFromWhereDesign;
        protected ARxImagePopup btnIsFilterDesign;
        /// <summary>
        /// chkPK, chkTreePK, chkGridPK and the other check boxes are each declared right after the
        /// label that shares their suffix, except where the suffixes differ, as noted for txtP1 and
        /// txtCJSKeyUp.
        /// </summary>
        protected ARxCheckBox chkPK;
        protected ARxLabel lblPK;
        protected ARxLabel lblCDataTypeSQL;
        protected ARxTextBox txtDataTypeSQL;
        protected ARxCheckBox chkExFromWhere;
        protected ARxLabel lblExFromWhere;
        protected ARxCheckBox chkTreePK;
        protected ARxLabel lblTreePK;
        protected ARxCheckBox chkIs2Dir;
        protected ARxLabel lblIs2Dir;
        protected ARxLabel lblSrcTableName;
        protected ARxTextBox txtSrcTableName;
        protected ARxButton btnSrcTableName;
        protected ARxLabel lblSrcFieldName;
        protected ARxTextBox txtSrcFieldName;
        protected ARxButton btnSrcFieldName;
        protected ARxLabel lblCP1;
        protected ARxTextBox txtCP1;
        protected ARxImageButtonHTML ibtObjFOperation;
        protected ARxImagePopup ibtObjFOperationSQL;
        protected ARxLabel lblCP2;
        protected ARxTextBox txtCP2;
        protected ARxImageButtonHTML ibtGridFOperation;
        protected ARxImagePopup ibtnGridFOperationSQL;
        protected ARxCheckBox chkCB1;
        protected ARxLabel lblCB1;
        protected View vCTabList;
        protected Panel plnCTabList;
        protected ARxLabel lblInGrid;
        protected ARxNumericBox txtInGrid;
        protected ARxButtonHTML btnInGridHide;
        protected ARxCheckBox chkGridPK;
        protected ARxLabel lblGridPK;
        protected ARxCheckBox chkAllowSort;
        protected ARxLabel lblAllowSort;
        protected ARxCheckBox chkAllowFilter;
        protected ARxLabel lblAllowFilter;
        protected ARxLabel lblGridColWitdh;
        protected ARxNumericBox txtGridColWitdh;
        protected ARxButtonHTML btnGridColHide;
        protected ARxLabel lblCDisplayGridFormat;
        protected ARxTextBox txtCDisplayGridFormat;
        protected ARxImageButtonHTML ibtCDisplayGridFormat;
        protected ARxLabel lblCGridHeaderText;
        protected ARxTextBox txtCGridHeaderText;
        protected ARxImageButton ibtCGridHeaderText;
        protected ARxImagePopup ibtCGridHeaderTextDes;
        protected ARxLabel lblGridAllign;
        protected ARxDropDownList ddlGridAllign;
        protected ARxLabel lblTLType;
        protected ARxDropDownList ddlTLType;
        protected ARxCheckBox chkShowTooltip;
        protected ARxLabel lblShowTooltip;
        protected ARxCheckBox chkNoCustomize;
        protected ARxLabel lblNoCustomize;
        protected View vCTabLocation;
        protected Panel plnCTabLocation;
        protected ARxLabel lblCaptionWidth;
        protected ARxNumericBox txtCaptionWidth;
        protected ARxLabel lblControlWitdh;
        protected ARxNumericBox txtControlWitdh;
        protected ARxLabel lblControlHeight;
        protected ARxNumericBox txtControlHeight;
        protected ARxLabel lblNoRow;
        protected ARxNumericBox txtNoRow;
        protected ARxLabel lblNoColumn;
        protected ARxNumericBox txtNoColumn;
        protected ARxLabel lblNoColspan;
        protected ARxNumericBox txtNoColspan;
        protected ARxLabel lblNoRowspan;
        protected ARxNumericBox txtNoRowspan;
        protected ARxLabel lblTextRows;
        protected ARxNumericBox txtTextRows;
        protected ARxLabel lblTextColumns;
        protected ARxNumericBox txtTextColumns;
        protected ARxLabel lblPanelGroup;
        protected ARxDropDownList ddlPanelGroup;
        protected ARxImageButtonHTML ibtPanelGroup;
        protected HtmlTableRow trPHtml;
        protected ARxLabel lblpHtml;
        protected ARxTextBox txtpHtml;
        protected HtmlTableRow trSHtml;
        protected ARxLabel lblsHtml;
        protected ARxTextBox txtsHtml;
        protected ARxLabel lblCp5;
        protected ARxTextBox txtCp5;
        protected ARxLabel lblCp6;
        protected ARxTextMulti txtCp6;
        protected ARxTextBox txtCWorkflowType;
        protected ARxCheckBox chkCb3;
        protected ARxLabel lblCb3;
        protected View vCTabValidation;
        protected Panel plnC;
        /// <summary>
        /// The fields from lblValidateQuery to btnACSql are declared under vCTabValidation, before
        /// vCTabAC. Field order has no effect on which View holds a control, so do not use this
        /// grouping to decide where a control appears.
        /// </summary>
        protected ARxLabel lblValidateQuery;
        protected ARxTextBox txtValidateQuery;
        protected ARxImageButtonHTML ibtnValidateSamples;
        protected ARxButtonPopup btnValidatePop;
        protected ARxButtonHTML btnValidate;
        protected ARxLabel lblValidateQueryMessage;
        protected ARxTextBox txtValidateQueryMessage;
        protected ARxImageButton ibtValidateQueryMessage;
        protected ARxImagePopup ibtValidateQueryMessageDes;
        protected ARxLabel lblInputMask;
        protected ARxTextBox txtInputMask;
        protected ARxLabel lblCallbackMessage;
        protected ARxTextBox txtCallbackMessage;
        protected ARxImageButton ibtCallbackMessage;
        protected ARxImagePopup ibtCallbackMessageDes;
        protected ARxLabel lblCallbackQuery;
        protected ARxTextBox txtCallbackQuery;
        protected ARxImagePopup btnCallbackQuery;
        protected ARxCheckBox chkACEnable;
        protected ARxLabel lblACEnable;
        protected ARxLabel lblServicePath;
        protected ARxTextBox txtServicePath;
        protected ARxLabel lblServiceMethod;
        protected ARxTextBox txtServiceMethod;
        protected ARxLabel lblMinimumPrefixLength;
        protected ARxNumericBox txtMinimumPrefixLength;
        protected ARxLabel lblCompletionSetCount;
        protected ARxNumericBox txtCompletionSetCount;
        protected ARxLabel lblACSql;
        protected ARxTextBox txtACSql;
        protected ARxImagePopup btnACSql;
        protected View vCTabAC;
        protected Panel plnCTabAC;
        protected ARxCheckBox chkCB2;
        protected ARxLabel lblCB2;
        /// <summary>
        /// lblCP3 and lblCP4 are declared before txtCJSKeyUp and txtCJSBlur, whose names do not
        /// share their suffixes. lblCJSOnClick, lblCJSOnFocus and lblCJSOnDblClick do match their
        /// inputs. Each of these five ARxTextMulti inputs is followed by an ARxImagePopup.
        /// </summary>
        protected ARxLabel lblCP3;
        protected ARxTextMulti txtCJSKeyUp;
        protected ARxImagePopup ibtnCP3;
        protected ARxLabel lblCP4;
        protected ARxTextMulti txtCJSBlur;
        protected ARxImagePopup ibtnCP4;
        protected ARxLabel lblCJSOnClick;
        protected ARxTextMulti txtCJSOnClick;
        protected ARxImagePopup ibtnCJSOnClick;
        protected ARxLabel lblCJSOnFocus;
        protected ARxTextMulti txtCJSOnFocus;
        protected ARxImagePopup ibtnCJSOnFocus;
        protected ARxLabel lblCJSOnDblClick;
        protected ARxTextMulti txtCJSOnDblClick;
        protected ARxImagePopup ibtnCJSOnDblClick;
        protected ARxCheckBox chkAllowReportParam;
        protected ARxLabel lblAllowReportParam;
        protected ARxCheckBox chkRegisterInJS;
        protected ARxLabel lblRegisterInJS;
        protected ARxLabel lblJSVariable;
        protected ARxTextBox txtJSVariable;
        protected View vCTabOthers;
        protected Panel plnCTabOthers;
        /// <summary>
        /// vCTabOthers holds entries with names like those under vFTabOthers: a default value, a
        /// tooltip, a description and an on-change entry. It is followed by the rows Tr1 to Tr3,
        /// each holding one label and one query text box.
        /// </summary>
        protected ARxLabel lblDefaultValue;
        protected ARxTextBox txtDefaultValue;
        protected ARxButtonHTML ARxButtonHTML1;
        protected ARxImageButtonHTML ARxImageButtonHTML1;
        protected ARxButtonHTML ARxButtonHTML3;
        protected ARxImagePopup imbDefaultReg;
        protected ARxLabel lblTooltip;
        protected ARxTextBox txtTooltip;
        protected ARxImageButton ibtTxtTooltip;
        protected ARxLabel lblDynToolTip;
        protected ARxDropDownList ddlDynToolTip;
        protected ARxLabel lblFieldDesc;
        protected ARxTextBox txtFieldDesc;
        protected ARxLabel lblOnChange;
        protected ARxTextBox txtOnChange;
        protected ARxImagePopup btnOnChange;
        /// <summary>
        /// Tr1, Tr2 and Tr3 are HtmlTableRow fields, so setting Visible on one of them hides its
        /// whole row, including the label and the text box declared right after it.
        /// </summary>
        protected HtmlTableRow Tr1;
        protected ARxLabel lblRequireQuery;
        protected ARxTextBox txtRequireQuery;
        protected HtmlTableRow Tr2;
        protected ARxLabel lblVisibleQuery;
        protected ARxTextBox txtVisibleQuery;
        protected HtmlTableRow Tr3;
        protected ARxLabel lblReadOnlyQuery;
        protected ARxTextBox txtReadOnlyQuery;
        /// <summary>
        /// These four buttons end the mvControl run, matching the four buttons that end the mvForm
        /// run.
        /// </summary>
        protected ARxImageButton btnCNewControl;
        protected ARxImageButton btnCDeleteControl;
        protected ARxImageButton btnCSaveControl;
        protected ARxImageButton btnCClose;
        protected Label lblControlInfo;
    }
}
