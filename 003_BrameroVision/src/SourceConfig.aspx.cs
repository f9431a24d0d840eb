/*
 * Builds the configuration strings for form controls in an admin screen; the kind of string being
 * built is chosen by the Type query parameter. The kinds are SQL sources, popup field pairs,
 * report buttons, procedure calls, form lists, script commands, file paths, calendar position,
 * imports, repeater templates, chart settings and editor settings. On the first request Page_Load
 * activates one MultiView view and fills it from the Data query value, which is split into fields
 * and, for most types, Base64-decoded first. Working lists live in three ViewState DataTables.
 * Postback handlers edit those tables, rebind the repeater or tree, and rebuild the output string
 * into a hidden field or text box. Lookups come from the dtVS_/dtSY data classes and from direct
 * SQL on the MSSQL system catalogs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Bramero.Base;
using Bramero.Base.Configuration;
using Bramero.Base.Data;
using Bramero.Base.Controls;
using Bramero.Tools.DataAccess;
using Bramero.Vision;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using System.Text.RegularExpressions;
using System.Text;
using System.Drawing;
using System.IO;
using AjaxControlToolkit;
using BaseClass = Bramero.Base.BaseClass;
using Configure = Bramero.Base.Configuration.Configure;

namespace Bramero.Vision
{
	/// <summary>
	/// One admin page hosts every editor as a separate View. Only the view picked on the first
	/// request is filled, and later postbacks work on that view's ViewState.
	/// </summary>
	public class SourceConfig : VisionAdminBasePage
	{
		protected HtmlForm form1;
		protected ToolkitScriptManager ScriptManager1;
		/// <summary>
		/// Holds the drop-down sizes that are passed unchanged into the client resizeDdls call
		/// after partial postbacks.
		/// </summary>
		protected ARxHiddenField hdfDdlsSize;
		protected MultiView mvMain;
		protected View mvDDL;
		protected Literal litThDDL;
		/// <summary>
		/// Carries the query text that btnRunSQLQuery_Click runs or validates.
		/// </summary>
		protected ARxHiddenField hfdQuery;
		protected UpdatePanel updSQLWizard;
		protected ARxButtonHTML btnMaximalize;
		protected ARxButtonHTML btnPlus;
		protected ARxButtonHTML btnMmin;
		protected ARxCheckBox chkOnlyField;
		protected ARxCheckBox chkAddComma;
		protected ARxImagePopup btnDBEditor;
		protected ARxButtonHTML btnInsertTable;
		protected ARxDropDownList ddlTables;
		protected ARxImagePopup imgDataBrowse;
		protected ARxImageButton btnRefresh;
		protected ARxButtonHTML btnInsertFields;
		protected ARxDropDownList ddlFields;
		protected ARxButtonHTML btnInsertSqlValues;
		protected ARxDropDownList ddlSqlValues;
		protected ARxButtonHTML btnInsertSqlVariable;
		protected ARxDropDownList ddlVariables;
		protected UpdatePanel udpRunQuery;
		protected ARxCheckBox chkVarIntoNull;
		protected ARxButton btnRunSQLQuery;
		protected Label lblInfo;
		protected ARxButtonPopup btnDReturn;
		protected View mvPUP;
		protected UpdatePanel updPUP;
		protected ARxDropDownList ddlForms;
		protected ARxImagePopup ibtnGetForm;
		protected ARxButtonHTML btnAdminPup;
		protected ARxDropDownList ddlFormFields;
		protected ARxDropDownList ddlCurrentFields;
		protected ARxCheckBox chkOnlyFromList;
		protected ARxButton btnAdd;
		protected Label lblError;
		protected Repeater rpTable;
		protected Literal litJavaScript;
		/// <summary>
		/// Receives the popup mapping string built by prepareReturn, in the form
		/// "formId[,1];a&lt;-b;".
		/// </summary>
		protected ARxHiddenField hfdPup;
		protected ARxButtonPopup btnReturn;
		protected View mvBTR;
		protected UpdatePanel updBTR;
		protected ARxButton btnRReport;
		protected ARxButton btnRReportGroup;
		protected HtmlTableRow trRReport;
		protected ARxDropDownList ddlRReports;
		protected ARxButtonHTML btnOpenReport;
		protected HtmlTableRow trRReportGroup;
		protected ARxDropDownList ddlRReportGroups;
		protected HtmlTableRow trRFileName;
		protected ARxTextBox txtFileName;
		protected ARxImagePopup btnRFileName;
		protected HtmlTableRow trRReportPath;
		protected ARxTextBox txtRReportPath;
		protected ARxImagePopup btnRReportPathSelect;
		protected ARxCheckBox chkRDontShow;
		protected ARxCheckBox chkSaveInDB;
		protected ARxCheckBox chkSaveOnDisk;
		protected HtmlTableRow trRSQLBegin;
		protected ARxTextBox txtRSQLBegin;
		protected ARxImagePopup btnRSQLBegin;
		protected HtmlTableRow trRSQLCommit;
		protected ARxTextBox txtRSQLCommit;
		protected ARxImagePopup btnRSQLCommit;
		protected HtmlTableRow trRLinkTable;
		protected ARxTextBox txtRLinkTable;
		protected HtmlTableRow trRLinkID;
		protected ARxTextBox txtRLinkID;
		protected HtmlTableRow trRFileID;
		protected ARxTextBox txtRFileID;
		protected HtmlTableRow trROutputType;
		protected ARxDropDownList ddlRPTOutputType;
		protected HtmlTableRow trRUseSQL;
		protected ARxCheckBox chkRUseSQL;
		protected ARxHiddenField hfdBtr;
		protected ARxButtonPopup btnRReturn;
		protected View mvBTN;
		protected UpdatePanel updBTN;
		protected ARxDropDownList ddlProcedures;
		/// <summary>
		/// Receives the "exec" call text built when a procedure is chosen.
		/// </summary>
		protected ARxHiddenField hfdBtn;
		protected ARxButtonPopup btnSReturn;
		protected View mvBTF;
		protected UpdatePanel updBTF;
		protected ARxButton btnFormSingle;
		protected ARxButton btnFormMultiple;
		protected ARxDropDownList ddlBTFForms;
		protected Panel plnBTFFormMultiple;
		protected ARxButton btnBTFAdd;
		protected Label lblBTFError;
		protected Repeater repBTFForms;
		protected HtmlTableRow trBTFCmds;
		protected ARxTextBox txtBTFCmds;
		protected ARxImagePopup btnBTFCmds;
		protected Literal litBTFReturn;
		protected ARxHiddenField hfdBtf;
		protected ARxButtonPopup btnBTFReturn;
		protected View mvBTC;
		protected ARxButtonHTML btnBTCMaximalize;
		protected UpdatePanel updBTC;
		/// <summary>
		/// Index into DTCommands of the command being edited. Empty or null means the next save
		/// appends a new row.
		/// </summary>
		protected ARxHiddenField hdfID;
		protected ARxTree tvCommands;
		/// <summary>
		/// Shows the whole script text rebuilt by doPrepareCommandString from DTCommands.
		/// </summary>
		protected ARxTextBox txtControlSource;
		protected ARxButton btnAddNewCmd;
		protected ARxButton btnDeleteCmd;
		protected Repeater rpCommands;
		protected ARxDropDownList ddlVisionScriptCmds;
		protected HtmlTableRow trDdlForms;
		protected ARxDropDownList ddlBTCForms;
		protected HtmlTableRow trSQLSelect;
		protected ARxTextBox txtBTCSQLQuery;
		protected ARxImagePopup ibtSQLQuery;
		protected HtmlTableRow trText;
		protected ARxTextBox txtText;
		protected HtmlTableRow trSaveReport;
		protected ARxDropDownList ddlReportSave;
		protected ARxTextBox txtFileNameSave;
		protected Label lblPathLinkTable;
		protected ARxTextBox txtSavePath;
		protected HtmlTableRow trSaveReportDB;
		protected ARxTextBox txtLinkID;
		protected ARxTextBox txtSQLCommit;
		protected ARxImagePopup ibtSQLCommit;
		protected HtmlTableRow trUseSql;
		protected ARxCheckBox chkUseSql;
		protected ARxButton btnAddVisionScriptCmd;
		protected ARxButton btnAddFormCmd;
		protected ARxButtonHTML btnShowDBCmds;
		protected Label lblSaveToDBInfo;
		protected ARxButtonPopup btnBTCReturn;
		protected View mvFIB;
		protected ARxTextBox txtPath;
		protected ARxButtonHTML btnInsRegVar;
		protected ARxDropDownList ddlRegVar;
		protected ARxButtonPopup btnFReturn;
		protected View mvDTX;
		protected ARxDropDownList ddlCalendarPosition;
		protected ARxButtonPopup btnDTXReturn;
		protected View mvImport;
		protected ARxDropDownList ddlImports;
		protected ARxButtonHTML btnOpenImport;
		protected ARxButtonPopup btnImportReturn;
		protected View mvRepeater;
		protected ARxTextMulti txtHeader;
		protected ARxImagePopup btnHeader;
		protected ARxTextMulti txtItem;
		protected ARxImagePopup btnItem;
		protected ARxTextMulti txtAlternatingItem;
		protected ARxImagePopup btnAlternatingItem;
		protected ARxTextMulti txtFooter;
		protected ARxImagePopup btnFooter;
		protected ARxTextMulti txtSQL;
		protected ARxImagePopup btnRSQL;
		protected ARxTextMulti txtSettings;
		protected ARxImagePopup btnSSQL;
		protected ARxButtonPopup btnRPRReturn;
		protected ARxHiddenField hfdRpr;
		protected View mvChart;
		protected UpdatePanel UpdatePanel1;
		protected ARxDropDownList ddlCHATemplate;
		protected ARxTextBox txtCHADefinition;
		protected ARxTextBox txtCHADataSelect;
		protected ARxImagePopup ibtnCHADataSelect;
		protected ARxTextBox txtCHASettingSelect;
		protected ARxImagePopup ibtnCHASettingSelect;
		protected ARxButtonPopup btnCHAReturn;
		protected ARxHiddenField hfdCha;
		protected View vWRD;
		protected ARxDropDownList ddlToolbarType;
		protected ARxTextBox txtDataCatalog;
		protected ARxImagePopup btnDataCatalog;
		protected ARxDropDownList ddlSkins;
		protected ARxButtonPopup btnWRDReturn;
		protected ARxHiddenField hdfWRD;
		/// <summary>
		/// Cleared whenever a query is run or the table selection changes.
		/// </summary>
		protected Literal litControlSource;

		/// <summary>
		/// Set only on the first request. It is a plain field, so it is empty again on every
		/// postback.
		/// </summary>
		private string type = "";
		/// <summary>
		/// Same lifetime as type: empty on postbacks. FormID reads the query string on every access
		/// instead.
		/// </summary>
		private string FID = "";

		#region Properties

		/// <summary>
		/// Two-column table of popup field pairs (Object1, Object2), created on first access and
		/// cached in ViewState under "T" so it survives postbacks.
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
		/// One-column list of form ids for the multiple-form button, cached in ViewState under
		/// "TT".
		/// </summary>
		public DataTable DTBTF
		{
			get
			{
				if (ViewState["TT"] == null)
				{
					DTBTF = CreateDatatableBTF();
					ViewState["TT"] = DTBTF;
					return DTBTF;
				}
				return (DataTable)ViewState["TT"];
			}
			set { ViewState["TT"] = value; }
		}
		
		/// <summary>
		/// Script command rows kept in ViewState. A row's position is the value of its node in
		/// tvCommands and the argument used by the repeater commands, so any reordering must
		/// rebuild the tree.
		/// </summary>
		public DataTable DTCommands
		{
			get
			{
				if (ViewState["DTCommands"] == null)
				{
					DTCommands = CreateDTCommands();
					ViewState["DTCommands"] = DTCommands;
					return DTCommands;
				}
				return (DataTable)ViewState["DTCommands"];
			}
			set { ViewState["DTCommands"] = value; }
		}
		
		/// <summary>
		/// Returns the FID query value on every call, or an empty string when it is absent.
		/// </summary>
		public string FormID
		{
			get
			{
				if (Request.QueryString["FID"] != null)
				{
					return Request.QueryString["FID"].ToString();
				}
				return "";
			}
		}

		/// <summary>
		/// True when AF is absent or exactly "1"; any other value, such as "0" used by the repeater
		/// editor links, gives false. The result decides whether form fields are added to the
		/// variables list.
		/// </summary>
		public bool AddFields
		{
			get
			{
				if (Request.QueryString["AF"] != null)
				{
					if (Request.QueryString["AF"].ToString() == "1")
					{
						return true;
					}
					return false;
				}
				return true;
			}
		}
		
		/// <summary>
		/// Chooses which snippet and variable lists are loaded. Defaults to "sql" when the editor
		/// parameter is absent.
		/// </summary>
		public string EditorType
		{
			get
			{
				if (Request.QueryString["editor"] != null)
				{
					return Request.QueryString["editor"].ToString();
				}
				return "sql";
			}
		}

		private myObject mO;
		/// <summary>
		/// Built lazily from FormID and the logged-in user id on first access and reused for the
		/// rest of the request. The getter never returns null.
		/// </summary>
		public myObject myObject
		{
			get
			{
				if (mO == null)
				{
					mO = new myObject(new Lib.Configure(FormID, LoginUser.UserID));
				}
				return mO;
			}
		}
		
		#endregion

		/// <summary>
		/// In the Basic application type, users outside the admin group are redirected away before
		/// anything loads. All view setup runs only on the first request; postbacks rely on
		/// ViewState and the control state restored by ASP.NET.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			if (mySettings.APP_TYPE == mySettings.eAppType.Basic)
			{
				if (LoginUser.GroupID != mySettings.AdminGroupID)
				{
					Response.Redirect("AccessDenied.aspx");
				}
			}
			// Attached on every request, postbacks included, because the forms repeater is rebound
			// in postback handlers and needs its remove buttons translated each time.
			repBTFForms.ItemDataBound += new RepeaterItemEventHandler(repBTFForms_ItemDataBound);
			if (!IsPostBack)
			{
				// Order matters: translation and the ddlRegVar list come first, and doLoad binds
				// the empty pairs table before any view-specific loading.
				doTranslate();
				Common.doPopulateVariable(myObject, ref ddlRegVar, false);
				doLoad();
				type = Request.QueryString["Type"];
				FID = Request.QueryString["FID"];
				switch (type)
				{
					// "DDL" and "DDD" take the same path. Objects are listed, the form's own table
					// is preselected if present, and its columns are loaded. An exception from a
					// missing value or missing form is swallowed, so the first list entry stays
					// selected.
					case "DDL":
						mvMain.SetActiveView(mvDDL);
						doLoadTable();
						if (myObject != null)
						{
							try
							{
								ddlTables.ARxValue = myObject.myConfigure.Form.F_TableName;
							}
							catch
							{
							}
						}
						// Runs after the preselection so the field list matches the chosen table.
						doLoadFields();
						litThDDL.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DropDownSourceConfig, "Konfiguracja źródła dla listy rozwijanej");
						break;
						
					case "DDD":
						mvMain.SetActiveView(mvDDL);
						doLoadTable();
						if (myObject != null)
						{
							try
							{
								ddlTables.ARxValue = myObject.myConfigure.Form.F_TableName;
							}
							catch
							{
							}
						}
						doLoadFields();
						litThDDL.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DropDownSourceConfig, "Konfiguracja źródła dla listy rozwijanej");
						break;

					// The combos must be filled before doLoadDTObjects, which selects a form in
					// ddlForms and reloads that form's key fields.
					case "PUP":
						doLoadCombos();
						mvMain.SetActiveView(mvPUP);
						doLoadDTObjects();
						break;
					
					// The picker buttons open this page again for the same form, so nested values
					// can be edited in their own popup.
					case "BTR":
						mvMain.SetActiveView(mvBTR);
						btnRReportPathSelect.ARxModalFormLink = "SourceConfig.aspx?FID=" + FID;
						btnRFileName.ARxModalFormLink = "SourceConfig.aspx?FID=" + FID;
						btnRSQLBegin.ARxModalFormLink = "SourceConfig.aspx?FID=" + FID;
						btnRSQLCommit.ARxModalFormLink = "SourceConfig.aspx?FID=" + FID;
						chkRUseSQL.Attributes.Add("onclick", "setUseSQL(this);");
						doLoadBtr();
						break;
					
					case "BTN":
						mvMain.SetActiveView(mvBTN);
						doLoadDdlProcedures();
						break;
					
					// The command button opens this page in BTC mode for the same form. For one
					// particular CUSTOMER_RESELLER value the commands row is hidden.
					case "BTF":
						mvMain.SetActiveView(mvBTF);
						btnBTFCmds.ARxModalWidth = 850;
						btnBTFCmds.ARxModalHeight = 450;
						btnBTFCmds.ARxModalFormLink = "SourceConfig.aspx?FID=" + FID + "&Type=BTC";
						if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.Pelmetra)
						{
							trBTFCmds.Style.Add(HtmlTextWriterStyle.Display, "none");
						}
						doLoadDdlBTFForms();
						doBTFLoadDTBTF();
						break;

					// The command list is parsed from Data into DTCommands first, then shown in
					// the tree.
					case "BTC":
						mvMain.SetActiveView(mvBTC);
						Common.doPopulateVisionScriptCmds(ref ddlVisionScriptCmds);
						doLoadDTCommands();
						doRPCommandsLoad();
						ibtSQLQuery.ARxModalFormLink = "SourceConfig.aspx?FID=" + FID;
						ibtSQLCommit.ARxModalFormLink = "SourceConfig.aspx?FID=" + FID;
						break;

					// The path is copied straight from the query string, not decoded.
					case "FIB":
						mvMain.SetActiveView(mvFIB);
						txtPath.Text = Request.QueryString["Path"];
						break;
					
					case "DTX":
						mvMain.SetActiveView(mvDTX);
						doLoadDdlCalendarPosition();
						break;
					
					case "Import":
						mvMain.SetActiveView(mvImport);
						doLoadDdlImports();
						break;
						
					// The nested editor links pass AF=0, so their variable lists leave out form
					// fields.
					case "RPR":
						mvMain.SetActiveView(mvRepeater);
						doLoadRpr();
						btnHeader.ARxModalFormLink = "SourceConfig.aspx?FID=" + FID + "&AF=0";
						btnItem.ARxModalFormLink = "SourceConfig.aspx?FID=" + FID + "&AF=0";
						btnAlternatingItem.ARxModalFormLink = "SourceConfig.aspx?FID=" + FID + "&AF=0";
						btnFooter.ARxModalFormLink = "SourceConfig.aspx?FID=" + FID + "&AF=0";
						btnRSQL.ARxModalFormLink = "SourceConfig.aspx?FID=" + FID + "&AF=0";
						btnSSQL.ARxModalFormLink = "SourceConfig.aspx?FID=" + FID + "&AF=0";
						break;
					
					case "CHA":
						mvMain.SetActiveView(mvChart);
						doLoadDdlCHATemplate();
						doLoadCha();
						break;
					
					case "WRD":
						mvMain.SetActiveView(vWRD);
						doLoadWRD();
						break;

					// Unknown or missing Type opens the generic SQL configurator. Unlike the DDL
					// cases it checks Form for null before reading the table name.
					default:
						mvMain.SetActiveView(mvDDL);
						litThDDL.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.SqlQueryConfigurator, "Konfigurator zapytań SQL");
						doLoadTable();
						if (myObject != null)
						{
							try
							{
								if (myObject.myConfigure.Form != null)
								{
									ddlTables.ARxValue = myObject.myConfigure.Form.F_TableName;
								}
							}
							catch
							{
							}
						}
						doLoadFields();
						break;
				}
				// Runs for every Type. It fills the variables and snippet lists used by the query
				// and script editors.
				switch (EditorType)
				{
					case "sql":
						Common.doPopulateVariable(myObject, ref ddlVariables, AddFields);
						// add=1 appends a "{0}" placeholder entry, which stands for the filter
						// value.
						if (Request.QueryString["add"] != null)
						{
							if (Request.QueryString["add"].ToString() == "1")
							{
								ddlVariables.Items.Add(new System.Web.UI.WebControls.ListItem("Wartość filtra", "{0}"));
							}
						}
						doLoadAddSQL();
						break;
					// doLoadJSsyntax clears ddlSqlValues and adds fixed JavaScript snippets;
					// doLoadAddJS then appends the configured lines. Reversing the two would wipe
					// the configured lines.
					case "js":
						doLoadJSsyntax();
						Common.doPopulateJSVariable(myObject, ref ddlVariables);
						doLoadAddJS();
						break;
				}
			}
		}
		
		/// <summary>
		/// Each control's text is replaced by the admin message for the user's language. The
		/// control's current text is passed as the fallback.
		/// </summary>
		protected void doTranslate()
		{
			btnInsertTable.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.InsertTable, btnInsertTable.ARxText);
			btnInsertFields.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.InsertFields, btnInsertFields.ARxText);
			btnInsertSqlValues.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.InsertSqlValues, btnInsertSqlValues.ARxText);
			btnRunSQLQuery.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.RunSQLQuery, btnRunSQLQuery.Text);
			btnDReturn.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.QueryReturn, btnDReturn.ARxText);
			btnAdd.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.AddObjectPair, btnAdd.Text);
			btnReturn.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.PopupReturn, btnReturn.ARxText);
			btnRReport.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.Report, btnRReport.Text);
			btnRReportGroup.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ReportGroup, btnRReportGroup.Text);
			btnRReturn.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ReportReturn, btnRReturn.ARxText);
			btnSReturn.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ProcedureReturn, btnSReturn.ARxText);
			btnFormSingle.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.FormSingle, btnFormSingle.Text);
			btnFormMultiple.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.FormMultiple, btnFormMultiple.Text);
			btnBTFAdd.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.AddForm, btnBTFAdd.Text);
			btnBTFReturn.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.FormsReturn, btnBTFReturn.ARxText);
			btnAddVisionScriptCmd.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.AddScriptCommand, btnAddVisionScriptCmd.Text);
			btnAddVisionScriptCmd.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.AddScriptCommandToolTip, btnAddVisionScriptCmd.ToolTip);
			btnBTCReturn.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CommandsReturn, btnBTCReturn.ARxText);
			btnBTCReturn.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.CommandsReturnToolTip, btnBTCReturn.ARxToolTip);
			btnFReturn.ARxText = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.FilePathReturn, btnFReturn.ARxText);
			btnFReturn.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.FilePathReturn, btnFReturn.ARxToolTip);
			chkOnlyField.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.OnlyField, chkOnlyField.Text);
			chkAddComma.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.AddComma, chkAddComma.Text);
			chkVarIntoNull.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.VariablesIntoNull, chkVarIntoNull.Text);
			btnDBEditor.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DBEditorToolTip, btnDBEditor.ARxToolTip);
			imgDataBrowse.ARxToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DataBrowseToolTip, imgDataBrowse.ARxToolTip);
			chkRDontShow.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.DontShowReport, chkRDontShow.Text);
			chkOnlyFromList.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.OnlyFromList, chkOnlyFromList.Text);
		}
		
		#region DataTable
		
		/// <summary>
		/// Object1 holds a field of the current form (ddlCurrentFields) and Object2 a key field of
		/// the chosen form (ddlFormFields).
		/// </summary>
		private DataTable CreateDatatable()
		{
			DataTable dt = new DataTable();
			DataColumn dtc = new DataColumn("Object1", System.Type.GetType("System.String"));
			dt.Columns.Add(dtc);
			dtc = new DataColumn("Object2", System.Type.GetType("System.String"));
			dt.Columns.Add(dtc);
			return dt;
		}

		private DataTable CreateDatatableBTF()
		{
			DataTable dt = new DataTable();
			DataColumn dtc = new DataColumn("Forms", System.Type.GetType("System.String"));
			dt.Columns.Add(dtc);
			return dt;
		}

		/// <summary>
		/// Value to Value5 hold the command parameters by position, and UseSQL is a Boolean.
		/// doPrepareCommandString parses UseSQL with Boolean.Parse, so every path that writes a row
		/// sets it.
		/// </summary>
		private DataTable CreateDTCommands()
		{
			DataTable dt = new DataTable();
			DataColumn dtc = new DataColumn("Command", System.Type.GetType("System.String"));
			dt.Columns.Add(dtc);
			dtc = new DataColumn("Value", System.Type.GetType("System.String"));
			dt.Columns.Add(dtc);
			dtc = new DataColumn("Value2", System.Type.GetType("System.String"));
			dt.Columns.Add(dtc);
			dtc = new DataColumn("Value3", System.Type.GetType("System.String"));
			dt.Columns.Add(dtc);
			dtc = new DataColumn("Value4", System.Type.GetType("System.String"));
			dt.Columns.Add(dtc);
			dtc = new DataColumn("Value5", System.Type.GetType("System.String"));
			dt.Columns.Add(dtc);
			dtc = new DataColumn("UseSQL", System.Type.GetType("System.Boolean"));
			dt.Columns.Add(dtc);
			return dt;
		}

		#endregion

		/// <summary>
		/// Only Item and AlternatingItem rows contain the remove button, so header and footer rows
		/// are skipped. The template must contain a control named btnBTFRemove, or the cast and
		/// assignment fail.
		/// </summary>
		private void repBTFForms_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				ARxButton ib = (ARxButton)e.Item.FindControl("btnBTFRemove");
				ib.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.RemoveForm, "Usuń");
				ib.ToolTip = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.RemoveFormToolTip, "Usuń");
			}
		}
		
		/// <summary>
		/// Order matters: ddlFormFieldsLoad reads ddlForms.SelectedValue, so the forms list must be
		/// filled first. With nothing chosen, the first form is used.
		/// </summary>
		private void doLoadCombos()
		{
			ddlFormsLoad();
			ddlCurrentFieldsLoad();
			ddlFormFieldsLoad();
		}

		/// <summary>
		/// The setting is split on Environment.NewLine and blank entries are dropped. For example,
		/// "A\r\n\r\nB" yields the items A and B, each with the same text and value.
		/// </summary>
		private void doLoadAddSQL()
		{
			string str = "";
			str = dtSYSettings.GetValue(AppConstans.VISION_ADMIN_SQLSTATEMENT, "");
			foreach (string item in str.Split(new string[] { Environment.NewLine }, StringSplitOptions.None))
			{
				str = item;
				if (str != "")
				{
					ddlSqlValues.Items.Add(new System.Web.UI.WebControls.ListItem(str, str));
				}
			}
		}
		
		/// <summary>
		/// Same as doLoadAddSQL but with the JavaScript setting. It appends to the same
		/// ddlSqlValues list after the fixed snippets.
		/// </summary>
		private void doLoadAddJS()
		{
			string str = "";
			str = dtSYSettings.GetValue(AppConstans.VISION_ADMIN_JSSTATEMENT, "");
			foreach (string item in str.Split(new string[] { Environment.NewLine }, StringSplitOptions.None))
			{
				str = item;
				if (str != "")
				{
					ddlSqlValues.Items.Add(new System.Web.UI.WebControls.ListItem(str, str));
				}
			}
		}
		
		/// <summary>
		/// Item text is "[id] - title" with HTML tags stripped from the title; the value is the
		/// form id.
		/// </summary>
		private void ddlFormsLoad()
		{
			ddlForms.Items.Clear();
			dtVS_Forms[] F = dtVS_Forms.DB_Get();
			foreach (dtVS_Forms f in F)
			{
				ddlForms.Items.Add(new System.Web.UI.WebControls.ListItem("[" + f.F_FormID + "] - " + BaseClass.Shareds.RemoveHtmlTags(f.F_Title), f.F_FormID));
			}
		}
		
		/// <summary>
		/// Lists all fields of the form in the FID field, sorted by field id. FID is only set on
		/// the first request, which is the only place this runs.
		/// </summary>
		private void ddlCurrentFieldsLoad()
		{
			ddlCurrentFields.Items.Clear();
			dtVS_FormFields[] FF = dtVS_FormFields.DB_GetByFormIDSortedByFieldID(FID);
			foreach (dtVS_FormFields ff in FF)
			{
				ddlCurrentFields.Items.Add(new System.Web.UI.WebControls.ListItem("[" + ff.F_FieldID + "] - " + BaseClass.Shareds.RemoveHtmlTags(ff.F_Caption), ff.F_FieldID));
			}
		}

		/// <summary>
		/// Only primary-key fields of the form selected in ddlForms are offered as the target side
		/// of a pair.
		/// </summary>
		private void ddlFormFieldsLoad()
		{
			ddlFormFields.Items.Clear();
			dtVS_FormFields[] FF = dtVS_FormFields.DB_GetByFormIDSortedByFieldID(ddlForms.SelectedValue);
			foreach (dtVS_FormFields ff in FF)
			{
				if (ff.F_IsPK)
				{
					ddlFormFields.Items.Add(new System.Web.UI.WebControls.ListItem("[" + ff.F_FieldID + "] - " + BaseClass.Shareds.RemoveHtmlTags(ff.F_Caption), ff.F_FieldID));
				}
			}
		}
		
		/// <summary>
		/// The "&lt;...&gt;" entry with an empty value comes first so that no form is chosen by
		/// default.
		/// </summary>
		private void doLoadDdlBTFForms()
		{
			ddlBTFForms.Items.Clear();
			ddlBTFForms.Items.Add(new System.Web.UI.WebControls.ListItem("<...>", ""));
			dtVS_Forms[] F = dtVS_Forms.DB_Get();
			foreach (dtVS_Forms f in F)
			{
				ddlBTFForms.Items.Add(new System.Web.UI.WebControls.ListItem("[" + f.F_FormID + "] - " + BaseClass.Shareds.RemoveHtmlTags(f.F_Title), f.F_FormID));
			}
		}
		
		/// <summary>
		/// Rebinds the pairs repeater. It is called after every change to DT so the on-screen list
		/// matches the table.
		/// </summary>
		private void doLoad()
		{
			rpTable.DataSource = DT;
			rpTable.DataBind();
		}
		
		private void doBTFLoad()
		{
			repBTFForms.DataSource = DTBTF;
			repBTFForms.DataBind();
		}
		
		/// <summary>
		/// Rebuilds a flat tree with one node per row, whose value is the row index. It clears
		/// hdfID and the tree selection, so after any rebuild the next save adds a new command.
		/// </summary>
		private void doRPCommandsLoad()
		{
			hdfID.ARxValue = "";
			tvCommands.Nodes.Clear();
			for (int i = 0; i < DTCommands.Rows.Count; i++)
			{
				DataRow dr = DTCommands.Rows[i];
				ARxTreeNode tn = new ARxTreeNode(dr["Command"].ToString(), i.ToString());
				tvCommands.Nodes.Add(tn);
			}
			tvCommands.ARxSelectedKeyValue = "";
		}

		/// <summary>
		/// Same list as doLoadDdlReportSave, built for the report button view.
		/// </summary>
		private void doLoadDdlRReports()
		{
			ddlRReports.Items.Clear();
			ddlRReports.Items.Add(new System.Web.UI.WebControls.ListItem("<...>", ""));
			dtSYReports[] sYReports = dtSYReports.DB_Get();
			foreach (dtSYReports sYReport in sYReports)
			{
				ddlRReports.Items.Add(new System.Web.UI.WebControls.ListItem("[" + sYReport.F_ReportID + "] - " + sYReport.F_ReportName, sYReport.F_ReportID));
			}
		}
		
		/// <summary>
		/// Fills the report list used by the SAVEREPORT and SAVEREPORTDB editors, with a
		/// "&lt;...&gt;" entry of empty value first.
		/// </summary>
		private void doLoadDdlReportSave()
		{
			ddlReportSave.Items.Clear();
			ddlReportSave.Items.Add(new System.Web.UI.WebControls.ListItem("<...>", ""));
			dtSYReports[] sYReports = dtSYReports.DB_Get();
			foreach (dtSYReports sYReport in sYReports)
			{
				ddlReportSave.Items.Add(new System.Web.UI.WebControls.ListItem("[" + sYReport.F_ReportID + "] - " + sYReport.F_ReportName, sYReport.F_ReportID));
			}
		}

		/// <summary>
		/// Data is Base64. Spaces are turned back into '+' because '+' in a query string arrives as
		/// a space. The text is split on ";\r\n" with empty parts removed. The six parts fill
		/// header, item, alternating item, footer, SQL and settings, each with its first two
		/// characters dropped; for example a part "XY&lt;tr&gt;" gives "&lt;tr&gt;". If there are
		/// fewer parts, the index error is caught, and the boxes filled so far keep their text.
		/// </summary>
		private void doLoadRpr()
		{
			try
			{
				string s = BaseClass.Shareds.Base64Decode(Request.QueryString["Data"].ToString().Replace(" ", "+"));
				if (s != "")
				{
					txtHeader.Text = s.Split(new string[] { ";\r\n" }, StringSplitOptions.RemoveEmptyEntries)[0].Substring(2);
					txtItem.Text = s.Split(new string[] { ";\r\n" }, StringSplitOptions.RemoveEmptyEntries)[1].Substring(2);
					txtAlternatingItem.Text = s.Split(new string[] { ";\r\n" }, StringSplitOptions.RemoveEmptyEntries)[2].Substring(2);
					txtFooter.Text = s.Split(new string[] { ";\r\n" }, StringSplitOptions.RemoveEmptyEntries)[3].Substring(2);
					txtSQL.Text = s.Split(new string[] { ";\r\n" }, StringSplitOptions.RemoveEmptyEntries)[4].Substring(2);
					txtSettings.Text = s.Split(new string[] { ";\r\n" }, StringSplitOptions.RemoveEmptyEntries)[5].Substring(2);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same decoding and splitting as doLoadRpr, but the first part, the chart definition, is
		/// kept whole; only the data and settings queries lose their two-character prefix.
		/// </summary>
		private void doLoadCha()
		{
			try
			{
				string s = BaseClass.Shareds.Base64Decode(Request.QueryString["Data"].ToString().Replace(" ", "+"));
				if (s != "")
				{
					txtCHADefinition.Text = s.Split(new string[] { ";\r\n" }, StringSplitOptions.RemoveEmptyEntries)[0];
					txtCHADataSelect.Text = s.Split(new string[] { ";\r\n" }, StringSplitOptions.RemoveEmptyEntries)[1].Substring(2);
					txtCHASettingSelect.Text = s.Split(new string[] { ";\r\n" }, StringSplitOptions.RemoveEmptyEntries)[2].Substring(2);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Three parts: toolbar type, data catalog and skin, each with its first two characters
		/// dropped. Any parse error leaves the defaults.
		/// </summary>
		private void doLoadWRD()
		{
			try
			{
				string s = BaseClass.Shareds.Base64Decode(Request.QueryString["Data"].ToString().Replace(" ", "+"));
				if (s != "")
				{
					ddlToolbarType.ARxValue = s.Split(new string[] { ";\r\n" }, StringSplitOptions.RemoveEmptyEntries)[0].Substring(2);
					txtDataCatalog.Text = s.Split(new string[] { ";\r\n" }, StringSplitOptions.RemoveEmptyEntries)[1].Substring(2);
					ddlSkins.ARxValue = s.Split(new string[] { ";\r\n" }, StringSplitOptions.RemoveEmptyEntries)[2].Substring(2);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Unlike the other loaders, Data here is plain text split on ';'. Field 0 equal to "R"
		/// means a single report, anything else a report group. Field 1 is the report or group id.
		/// The else branch at the bottom runs only when Data is present but empty.
		/// </summary>
		private void doLoadBtr()
		{
			try
			{
				string s = Request.QueryString["Data"];
				if (s != "")
				{
					if (s.Split(';')[0] == "R")
					{
						trRReport.Visible = true;
						trRReportGroup.Visible = false;
						IsBTRAdvanced(true);
						doLoadDdlRReports();
						ddlRReports.ARxValue = s.Split(';')[1];
						// More than five fields means the extended layout: file name, path,
						// don't-show, save-in-DB, save-on-disk, begin SQL, commit SQL, link table,
						// link id, file id and output type at indexes 2 to 12. The flags count as
						// set when the field contains "1".
						if (s.Split(';').Length > 5)
						{
							txtFileName.Text = s.Split(';')[2];
							txtRReportPath.Text = s.Split(';')[3];
							chkRDontShow.Checked = (s.Split(';')[4].Contains("1") ? true : false);
							chkSaveInDB.Checked = (s.Split(';')[5].Contains("1") ? true : false);
							chkSaveOnDisk.Checked = (s.Split(';')[6].Contains("1") ? true : false);
							txtRSQLBegin.Text = s.Split(';')[7];
							txtRSQLCommit.Text = s.Split(';')[8];
							txtRLinkTable.Text = s.Split(';')[9];
							txtRLinkID.Text = s.Split(';')[10];
							txtRFileID.Text = s.Split(';')[11];
							// An output type that is missing or not in the list falls back to the
							// first entry without aborting the rest.
							try
							{
								ddlRPTOutputType.SelectedValue = s.Split(';')[12];
							}
							catch (Exception)
							{
								ddlRPTOutputType.SelectedIndex = 0;
							}
							// The useSQL marker is tested on the end of the whole string, not at a
							// fixed index.
							if (s.EndsWith("useSQL"))
							{
								chkRUseSQL.Checked = true;
							}
						}
						else
						{
							txtRReportPath.Text = (s.Split(';').Length > 2 ? s.Split(';')[2] : "");
							chkRDontShow.Checked = (s.Split(';').Length > 3 ? (s.Split(';')[3] == "1" ? true : false) : false);
							chkSaveInDB.Checked = (s.Split(';').Length > 4 ? (s.Split(';')[4] == "1" ? true : false) : false);
						}
					}
					else
					{
						// Group mode hides the advanced rows. Setting SelectedValue to an id not
						// in the list throws, and the outer catch then leaves the remaining fields
						// unset.
						trRReport.Visible = false;
						trRReportGroup.Visible = true;
						IsBTRAdvanced(false);
						doLoadDdlRReportGroups();
						ddlRReportGroups.SelectedValue = s.Split(';')[1];
						txtRReportPath.Text = (s.Split(';').Length > 2 ? s.Split(';')[2] : "");
						chkRDontShow.Checked = (s.Split(';').Length > 3 ? (s.Split(';')[3] == "1" ? true : false) : false);
						chkSaveInDB.Checked = (s.Split(';').Length > 4 ? (s.Split(';')[4] == "1" ? true : false) : false);
					}
				}
				else
				{
					trRReport.Visible = true;
					trRReportGroup.Visible = false;
					IsBTRAdvanced(true);
					doLoadDdlRReports();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Groups are listed as "[id] - name" after an empty "&lt;...&gt;" entry.
		/// </summary>
		private void doLoadDdlRReportGroups()
		{
			ddlRReportGroups.Items.Clear();
			ddlRReportGroups.Items.Add(new System.Web.UI.WebControls.ListItem("<...>", ""));
			dtSYReportGroup[] reportGroup = dtSYReportGroup.DB_Get();
			foreach (dtSYReportGroup rg in reportGroup)
			{
				ddlRReportGroups.Items.Add(new System.Web.UI.WebControls.ListItem("[" + rg.F_ReportGroupId + "] - " + rg.F_ReportGroupName, rg.F_ReportGroupId));
			}
		}
		
		/// <summary>
		/// Lists tables and views first, then stored procedures and functions that have parameters.
		/// Each procedure or function becomes an entry ready to insert as a call.
		/// </summary>
		private void doLoadTable()
		{
			// The cursor walks parameters ordered by object name, then parameter_id. When the name
			// changes it writes the previous object's accumulated text, and the last object is
			// written after the final fetch. For example, procedure X with @a and @b gives ID
			// "exec X @a=null, @b=null" and display "P-X @a=null, @b=null". Tables and views sort
			// first through the constant 1 in the final SELECT. The inner join means objects
			// without parameters never appear.
			const string sql = @"
Declare @id nvarchar(200), @name nvarchar(200), @name2 nvarchar(200),  @param nvarchar(max), @typ nvarchar(10)
declare @t table(id nvarchar(max), name nvarchar(max))
set @name2='' set @param=''
DECLARE C cursor for
	SELECT 
	param.name AS [ID],
	sp.name AS [Name],
	case when type='P' then 'P' else 'F' end Typ--, *
	FROM
	sys.all_objects AS sp
	INNER JOIN sys.all_parameters AS param ON param.object_id=sp.object_id
	WHERE type in ('P','FN','FS') AND sp.object_id>0  AND parameter_id>0 AND is_ms_shipped=0
	/* AND sp.Name NOT like 'SY_%' AND sp.Name NOT like 'VS_%' */
	AND sp.Name NOT like 'sp_alterdiagram'
	AND sp.Name NOT like 'sp_creatediagram'
	AND sp.Name NOT like 'sp_dropdiagram'
	AND sp.Name NOT like 'sp_helpdiagram%'
	AND sp.Name NOT like 'sp_renamediagram'
	AND sp.Name NOT like 'sqlvll'
	AND sp.Name NOT like 'P1'
	AND sp.Name NOT like 'Pass%'
	Order by 2,parameter_id
OPEN c
FETCH NEXT FROM c INTO @id,@name,@typ
while @@FETCH_STATUS=0 BEGIN
	if @name2='' set @name2=@name
	if @name2<>@name begin
		insert into @t(id,name) values('exec '+@name2 +' '+ @param, 'P-'+@name2 +' '+ @param)
		set @param=''
	end
	set @name2=@name
    if @param=''
	   set @param=@param+@ID+ '=null'
    else
	   set @param=@param+ ', ' + @ID+ '=null'

	FETCH NEXT FROM c INTO @id,@name,@typ
	IF @@FETCH_STATUS<>0
		insert into @t(id,name) values('exec '+@name2 +' '+ @param, 'P-'+@name2 +' '+ @param)
END
CLOSE C
DEALLOCATE C

SELECT name ID, [name], 1 o  FROM sysobjects WHERE xtype in('U','V') /* AND Name NOT like 'SY_%' AND Name NOT like 'VS_%' */
Union All
Select id,name, 2 o from @t
ORDER BY 3,name
";
			ddlTables.Items.Clear();
			// Column 1 (the name) becomes the item text and column 0 (ID) the value, so procedures
			// insert their exec text while tables insert their own name.
			SqlDataReader dr = SqlHelper.ExecuteReader(Configure.ConnectionStringMSSQL, CommandType.Text, sql);
			if (dr != null)
			{
				while (dr.Read())
				{
					ddlTables.Items.Add(new System.Web.UI.WebControls.ListItem(dr[1].ToString(), dr[0].ToString()));
				}
			}
		}
		
		/// <summary>
		/// An empty selection leaves the field list untouched. A display text starting with "P-"
		/// marks a procedure, whose columns cannot be listed, so the field list is disabled and the
		/// browse link hidden.
		/// </summary>
		private void doLoadFields()
		{
			if (ddlTables.Text.Trim() != "")
			{
				ddlFields.Items.Clear();
				if (ddlTables.SelectedItem.Text.Substring(0, 2) == "P-")
				{
					ddlFields.Enabled = false;
					imgDataBrowse.Visible = false;
					return;
				}
				else
				{
					ddlFields.Enabled = true;
					imgDataBrowse.Visible = true;
					// The browse popup gets the selected table name as its query parameter.
					imgDataBrowse.ARxModalFormLink = "SQLResult.aspx?Q=" + ddlTables.Text;
				}
				DataSet ds = new DataSet();
				// "TOP 0" returns only the schema, so column names are read without fetching rows.
				// Any ']' in the name is doubled to keep the bracket quoting intact.
				SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, "SELECT TOP 0 * FROM [" + ddlTables.Text.Replace("]", "]]") + "]", ds, new string[] { "t" });
				foreach (DataColumn dc in ds.Tables[0].Columns)
				{
					ddlFields.Items.Add(new System.Web.UI.WebControls.ListItem(dc.ColumnName, dc.ColumnName));
				}
			}
		}
		
		/// <summary>
		/// Reads the string built by prepareReturn. For example, "F1,1;A&lt;-B;C&lt;-D;" selects
		/// form F1, ticks only-from-list, and adds the rows (A,B) and (C,D).
		/// </summary>
		private void doLoadDTObjects()
		{
			string str = Request.QueryString["Data"];
			try
			{
				// Only the text before the first ';' is checked for the ",1" flag. The form id
				// then ends at the comma instead of the semicolon.
				if (str.Substring(0, str.IndexOf(";")).EndsWith(",1"))
				{
					ddlForms.SelectedValue = str.Substring(0, str.IndexOf(","));
					chkOnlyFromList.Checked = true;
				}
				else
				{
					ddlForms.SelectedValue = str.Substring(0, str.IndexOf(";"));
				}
				// Key fields are reloaded for the form just selected, so the restored pairs match
				// the target list.
				ddlFormFieldsLoad();
			}
			catch (Exception)
			{
			}
			// Object1 is the text before '<' and Object2 the text after the first '-'. Malformed
			// entries are skipped one at a time without stopping the rest.
			str = str.Substring(str.IndexOf(";") + 1);
			string[] strR = str.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < strR.Length; i++)
			{
				try
				{
					DataRow dr = DT.NewRow();
					dr["Object1"] = strR[i].Substring(0, strR[i].IndexOf("<"));
					dr["Object2"] = strR[i].Substring(strR[i].IndexOf("-") + 1);
					DT.Rows.Add(dr);
				}
				catch (Exception)
				{
				}
			}
			doLoad();
		}
		
		/// <summary>
		/// The decoded string begins with a two-character mode code, and three characters (code
		/// plus separator) are skipped. In "FP" mode the form id runs to the next ';', and the rest
		/// loses its first four characters and its final one, so "abcdXYZ;" gives "XYZ". In "FK"
		/// mode, for example "A;B;QSC=cmd;", the text splits at ";QSC=" into forms A and B plus
		/// commands "cmd". Unknown codes change nothing.
		/// </summary>
		private void doBTFLoadDTBTF()
		{
			string s = BaseClass.Shareds.Base64Decode(Request.QueryString["Data"].ToString().Replace(" ", "+"));
			if (s != "")
			{
				try
				{
					string rt = s.Substring(0, 2);
					s = s.Substring(3);
					switch (rt)
					{
						case "FP":
							plnBTFFormMultiple.Visible = false;
							ddlBTFForms.ARxValue = s.Substring(0, s.IndexOf(";"));
							s = s.Substring(s.IndexOf(";") + 1);
							txtBTFCmds.Text = s.Substring(4, s.Length - 4 - 1);
							break;
						case "FK":
							plnBTFFormMultiple.Visible = true;
							string[] left = s.Split(new string[] { ";QSC=" }, StringSplitOptions.RemoveEmptyEntries);
							string[] s1 = left[0].Split(';');
							for (int i = 0; i < s1.Length; i++)
							{
								if (s1[i].Trim() != "")
								{
									DataRow dr = DTBTF.NewRow();
									dr["Forms"] = s1[i];
									DTBTF.Rows.Add(dr);
								}
							}
							doBTFLoad();
							txtBTFCmds.Text = left[1].Substring(0, left[1].Length - 1);
							break;
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Shareds.ParseCommands turns the script into commands. Each parameter at position j goes
		/// to Value (j = 0) or Value{j+1}. A "useSQL" entry is skipped but still uses up its
		/// position. If any step throws, including a command with more than five parameters naming
		/// a column that does not exist, the whole table is cleared so no partial list is shown.
		/// </summary>
		private void doLoadDTCommands()
		{
			try
			{
				string s = BaseClass.Shareds.Base64Decode(Request.QueryString["Data"].ToString().Replace(" ", "+"));
				if (s != null && s != "")
				{
					dtVS_FormFields.sCommand[] c = Shareds.ParseCommands(s);
					for (int i = 0; i < c.Length; i++)
					{
						DataRow dr = DTCommands.NewRow();
						dr["Command"] = c[i].Command.ToString();
						dr["UseSQL"] = c[i].useSQL;
						if (c[i].param2 != null)
						{
							for (int j = 0; j < c[i].param2.Length; j++)
							{
								if (c[i].param2[j].ToString() == "useSQL")
									continue;
								if (j > 0)
								{
									dr["Value" + (j + 1).ToString()] = c[i].param2[j].ToString();
								}
								else
								{
									dr["Value"] = c[i].param2[j].ToString();
									string pv = c[i].param2[j].ToString();
									// For SAVEREPORT and SAVEREPORTDB the report id is written in
									// single quotes when UseSQL is on (see
									// doPrepareCommandString), so "'5'" is stored back as 5. A
									// lone "'" is left alone because of the length check.
									if ((c[i].Command.ToString() == "SAVEREPORT" || c[i].Command.ToString() == "SAVEREPORTDB") && pv.Length >= 2 && pv.StartsWith("'") && pv.EndsWith("'"))
										dr["Value"] = pv.Substring(1, pv.Length - 2);
								}
							}
						}
						DTCommands.Rows.Add(dr);
					}
				}
			}
			catch (Exception)
			{
				DTCommands.Rows.Clear();
			}
		}
		
		/// <summary>
		/// Builds a nested node for a command and its children. Node values encode the path, so
		/// child 2 of node "1" gets "1_2"; the same value is written to the command's id.
		/// </summary>
		private void createNode(dtVS_FormFields.sCommand c, int i, System.Web.UI.WebControls.TreeNode tnParent)
		{
			ARxTreeNode tn = new ARxTreeNode(c.Command.ToString(), tnParent == null ? i.ToString() : tnParent.Value + "_" + i.ToString());
			c.id = tnParent == null ? i.ToString() : tnParent.Value + "_" + i.ToString();
			if (tnParent == null)
				tvCommands.Nodes.Add(tn);
			else
				tnParent.ChildNodes.Add(tn);
			if (c.Commands != null)
				for (int j = 0; j < c.Commands.Length; j++)
					createNode(c.Commands[j], j, tn);
		}

		/// <summary>
		/// Lists procedures that have at least one entry in syscolumns, skipping "dt_" names and
		/// sysname-typed columns. GROUP BY removes the duplicates created by the joins. Each item
		/// has text only, so its value equals its text.
		/// </summary>
		private void doLoadDdlProcedures()
		{
			ddlProcedures.Items.Clear();
			ddlProcedures.Items.Add(new System.Web.UI.WebControls.ListItem("<...>", ""));
			string sql = "SELECT p.[name] name FROM sysobjects p JOIN syscolumns c ON         p.[id] = c.[id] JOIN systypes t ON         c.xtype = t.xtype WHERE p.xtype='p' AND  p.[name] NOT LIKE 'dt_%' AND t.[name] NOT LIKE 'sysname' group by p.[name] order by p.[name] ";
			DataSet ds = new DataSet();
			SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, sql, ds, new string[] { "t" });
			if (ds != null)
			{
				for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
				{
					ddlProcedures.Items.Add(new System.Web.UI.WebControls.ListItem(ds.Tables[0].DefaultView[i][0].ToString()));
				}
			}
		}

		/// <summary>
		/// Refills the shared ddlBTCForms with all forms. No empty entry is added, so the first
		/// form is selected by default.
		/// </summary>
		private void doLoadDdlBTCForms()
		{
			ddlBTCForms.Items.Clear();
			dtVS_Forms[] F = dtVS_Forms.DB_Get();
			if (F.Length > 0)
			{
				foreach (dtVS_Forms f in F)
				{
					ddlBTCForms.Items.Add(new System.Web.UI.WebControls.ListItem("[" + f.F_FormID + "] - " + BaseClass.Shareds.RemoveHtmlTags(f.F_Title), f.F_FormID));
				}
			}
		}

		/// <summary>
		/// Refills ddlBTCForms with the command codes saved for the current form, each code used as
		/// both text and value.
		/// </summary>
		private void doLoadDdlBTCFormsCmds()
		{
			ddlBTCForms.Items.Clear();
			dtVS_FormCmd[] CMDs = dtVS_FormCmd.DB_GetByFormID(FormID);
			if (CMDs.Length > 0)
			{
				foreach (dtVS_FormCmd cmd in CMDs)
				{
					ddlBTCForms.Items.Add(new System.Web.UI.WebControls.ListItem(cmd.F_Code, cmd.F_Code));
				}
			}
		}
		
		/// <summary>
		/// Refills ddlBTCForms with the five fixed system variable names used by UPDATESYS.
		/// </summary>
		private void doLoadDdlBTCFormsSysVars()
		{
			ddlBTCForms.Items.Clear();
			ddlBTCForms.Items.Add(new System.Web.UI.WebControls.ListItem("UserID", "UserID"));
			ddlBTCForms.Items.Add(new System.Web.UI.WebControls.ListItem("GroupID", "GroupID"));
			ddlBTCForms.Items.Add(new System.Web.UI.WebControls.ListItem("LangID", "LangID"));
			ddlBTCForms.Items.Add(new System.Web.UI.WebControls.ListItem("SchemaID", "SchemaID"));
			ddlBTCForms.Items.Add(new System.Web.UI.WebControls.ListItem("DepID", "DepID"));
		}
		
		/// <summary>
		/// Binding the enum values makes each item's text and value the member name.
		/// </summary>
		private void doLoadDdlCalendarPosition()
		{
			ddlCalendarPosition.DataSource = Enum.GetValues(typeof(CalendarPosition));
			ddlCalendarPosition.DataBind();
		}

        private void doLoadDdlImports()
        {
            ddlImports.Items.Clear();
            ddlImports.Items.Add(new System.Web.UI.WebControls.ListItem("<...>", ""));
            dtVS_Imports[] Imports = dtVS_Imports.DB_Get();
            foreach (dtVS_Imports imp in Imports)
            {
                ddlImports.Items.Add(new System.Web.UI.WebControls.ListItem("[" + imp.F_ImportID + "] - " + imp.F_Name, imp.F_ImportID));
            }
        }

        /// <summary>
        /// Lists only .txt files in the chart data-files folder, after an empty entry. The value is
        /// the site-relative path, so the change handler can map it back with Server.MapPath.
        /// </summary>
        private void doLoadDdlCHATemplate()
        {
            ddlCHATemplate.Items.Clear();
            ddlCHATemplate.Items.Add(new System.Web.UI.WebControls.ListItem("", ""));
            DirectoryInfo di = new DirectoryInfo(Server.MapPath("/OpenFlashChart/data-files/"));
            if (di.Exists)
            {
                foreach (FileInfo fi in di.GetFiles())
                {
                    if (fi.Extension.ToLower() == ".txt")
                    {
                        ddlCHATemplate.Items.Add(new System.Web.UI.WebControls.ListItem("/OpenFlashChart/data-files/" + fi.Name, "/OpenFlashChart/data-files/" + fi.Name));
                    }
                }
            }
        }

        /// <summary>
        /// Loads the chosen template file into the definition box. An empty selection maps to a
        /// directory, which File.Exists rejects, so the box is cleared.
        /// </summary>
        protected void ddlCHATemplate_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (File.Exists(Server.MapPath(ddlCHATemplate.ARxValue == null ? "" : ddlCHATemplate.ARxValue.ToString())))
            {
                txtCHADefinition.Text = File.ReadAllText(Server.MapPath(ddlCHATemplate.ARxValue.ToString()));
            }
            else
            {
                txtCHADefinition.Text = "";
            }
        }

        /// <summary>
        /// Replaces the snippet list with fixed JavaScript helpers, starting with an empty entry.
        /// </summary>
        private void doLoadJSsyntax()
		{
			ddlSqlValues.Items.Clear();
			ddlSqlValues.Items.Add(new System.Web.UI.WebControls.ListItem("", ""));
			ddlSqlValues.Items.Add(new System.Web.UI.WebControls.ListItem(".toString()", ".toString()"));
			ddlSqlValues.Items.Add(new System.Web.UI.WebControls.ListItem(".replace(regexp/substr,newstring)", ".replace(regexp/substr,newstring)"));
			ddlSqlValues.Items.Add(new System.Web.UI.WebControls.ListItem("parseFloat(string)", "parseFloat(string)"));
			ddlSqlValues.Items.Add(new System.Web.UI.WebControls.ListItem("parseInt(string, radix)", "parseInt(string, radix)"));
		}
		
		#region Events
		
		protected void btnRunSQLQuery_Click(object sender, EventArgs e)
		{
			litControlSource.Text = "";
			lblInfo.Text = "";
			DataSet ds = new DataSet();
			string query = hfdQuery.Value;
			if (chkVarIntoNull.Checked)
			{
				Regex rx = new Regex(@"[@]{1}[A-Za-z0-9_]{1,}");
				query = rx.Replace(query, "NULL");
				query = "SELECT TOP 0 * FROM (" + query + ") a";
			}
			try
			{
				if (chkVarIntoNull.Checked)
				{
					SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, query, ds, new string[] { "t" });
					lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
					lblInfo.Text = "Zapytanie napisane poprawnie.";
				}
				else
				{
					SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, query, ds, new string[] { "t" });
					Session["tmpSQL"] = query;
					openNewWindow("UserReportResult.aspx", "900", "700");
				}
			}
			catch (Exception ex)
			{
				lblInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
				lblInfo.Text = ex.Message;
			}
		}
		
		/// <summary>
		/// Adds the selected pair, then rebuilds the hidden return string.
		/// </summary>
		protected void btnAdd_OnClick(object sender, EventArgs e)
		{
			lblError.Text = "";
			doAdd();
			prepareReturn();
		}
		
		/// <summary>
		/// Produces "formId[,1];a&lt;-b;c&lt;-d;" from DT. With no rows it produces an empty
		/// string, so removing the last pair also clears the returned value.
		/// </summary>
		private void prepareReturn()
		{
			StringBuilder sb = new StringBuilder();
			if (DT.Rows.Count > 0)
			{
				sb.Append(ddlForms.SelectedValue.ToString() + (chkOnlyFromList.Checked ? ",1" : "") + ";");
				foreach (DataRow dr in DT.Rows)
				{
					sb.Append(dr["Object1"].ToString() + "<-" + dr["Object2"].ToString() + ";");
				}
			}
			hfdPup.ARxValue = sb.ToString();
		}

		/// <summary>
		/// Rebuilds the return string so the ",1" flag follows the checkbox at once.
		/// </summary>
		protected void chkOnlyFromList_CheckedChanged(object sender, EventArgs e)
		{
			prepareReturn();
		}

		/// <summary>
		/// Switches the report button editor to single-report mode, with the advanced rows shown.
		/// </summary>
		protected void btnRReport_Click(object sender, EventArgs e)
		{
			trRReport.Visible = true;
			trRReportGroup.Visible = false;
			IsBTRAdvanced(true);
			doLoadDdlRReports();
		}

		/// <summary>
		/// Switches to report-group mode. The advanced rows are hidden because they apply only to
		/// single reports.
		/// </summary>
		protected void btnRReportGroup_Click(object sender, EventArgs e)
		{
			trRReport.Visible = false;
			trRReportGroup.Visible = true;
			IsBTRAdvanced(false);
			doLoadDdlRReportGroups();
		}

		protected void ddlProcedures_SelectedIndexChanged(object sender, EventArgs e)
		{
			string sql = "SELECT c.[name] FROM sysobjects p JOIN syscolumns c ON p.[id] = c.[id] JOIN systypes t ON c.xtype = t.xtype WHERE p.xtype='p' AND  p.[name] NOT LIKE 'dt_%' AND t.[name] NOT LIKE 'sysname' AND p.[name] = '" + ddlProcedures.SelectedValue.Replace("'", "''") + "' order by c.[name] ";
			DataSet ds = new DataSet();
			SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, sql, ds, new string[] { "t" });
			StringBuilder sb = new StringBuilder();
			sb.Append("exec ").Append(ddlProcedures.SelectedValue).Append(" ");
			if (ds != null)
			{
				for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
				{
					sb.Append(i == 0 ? "" : ", ").Append(ds.Tables[0].DefaultView[i][0].ToString()).Append(" = ").Append(ds.Tables[0].DefaultView[i][0].ToString());
				}
			}
			hfdBtn.ARxValue = sb.ToString();
		}

		/// <summary>
		/// Single-form mode hides the multiple-forms panel.
		/// </summary>
		protected void btnFormSingle_Click(object sender, EventArgs e)
		{
			plnBTFFormMultiple.Visible = false;
		}

		/// <summary>
		/// Multiple-forms mode shows the panel with the add list and repeater.
		/// </summary>
		protected void btnFormMultiple_Click(object sender, EventArgs e)
		{
			plnBTFFormMultiple.Visible = true;
		}

		/// <summary>
		/// Clears any earlier error before trying to add the selected form.
		/// </summary>
		protected void btnBTFAdd_OnClick(object sender, EventArgs e)
		{
			lblBTFError.Text = "";
			doBTFAdd();
		}

		/// <summary>
		/// Formats the chosen command as one script line in the same format doPrepareCommandString
		/// uses; for example, URL with text x and UseSQL gives "URL x:=useSQL;\r\n". IF ends
		/// without ';'. The line is saved as a new command record for FormID. The finally block
		/// rebuilds the script text whether the save worked or not.
		/// </summary>
		protected void btnAddFormCmd_Click(object sender, EventArgs e)
		{
			string strAdd = "";
			switch (ddlVisionScriptCmds.SelectedValue)
			{
				case "FORM":
					strAdd = ddlVisionScriptCmds.SelectedValue + " " + ddlBTCForms.SelectedValue + ";\r\n";
					break;
				case "RESETOBJ":
					strAdd = ddlVisionScriptCmds.SelectedValue + " " + ddlBTCForms.SelectedValue + ";\r\n";
					break;
				case "SQL":
					strAdd = ddlVisionScriptCmds.SelectedValue + " " + txtBTCSQLQuery.Text + ";\r\n";
					break;
				case "URL":
					strAdd = ddlVisionScriptCmds.SelectedValue + " " + txtText.Text + (chkUseSql.Checked ? ":=useSQL" : "") + ";\r\n";
					break;
				case "MSG":
					strAdd = ddlVisionScriptCmds.SelectedValue + " " + txtText.Text + (chkUseSql.Checked ? ":=useSQL" : "") + ";\r\n";
					break;
				case "GOTOTAB":
					strAdd = ddlVisionScriptCmds.SelectedValue + " " + txtText.Text + (chkUseSql.Checked ? ":=useSQL" : "") + ";\r\n";
					break;
				case "SQLSELECTED":
					strAdd = ddlVisionScriptCmds.SelectedValue + " " + txtBTCSQLQuery.Text + ";\r\n";
					break;
				case "MKDIR":
					strAdd = ddlVisionScriptCmds.SelectedValue + " " + txtText.Text + (chkUseSql.Checked ? ":=useSQL" : "") + ";\r\n";
					break;
				case "DELDIR":
					strAdd = ddlVisionScriptCmds.SelectedValue + " " + txtText.Text + (chkUseSql.Checked ? ":=useSQL" : "") + ";\r\n";
					break;
				case "DELFILE":
					strAdd = ddlVisionScriptCmds.SelectedValue + " " + txtText.Text + (chkUseSql.Checked ? ":=useSQL" : "") + ";\r\n";
					break;
				case "SAVEREPORT":
					strAdd = ddlVisionScriptCmds.SelectedValue + " " +  
						(chkUseSql.Checked ? "'" + ddlReportSave.ARxValue.ToString() + "'" : ddlReportSave.ARxValue.ToString()) + 
						":=" + txtFileNameSave.Text + ":=" + txtSavePath.Text + (chkUseSql.Checked ? ":=useSQL" : "") + ";\r\n";
					break;
				case "SAVEREPORTDB":
					strAdd = ddlVisionScriptCmds.SelectedValue + " " +
						(chkUseSql.Checked ? "'" + ddlReportSave.ARxValue.ToString() + "'" : ddlReportSave.ARxValue.ToString()) +
						":=" + txtFileNameSave.Text + ":=" + txtSavePath.Text + ":=" + txtLinkID.Text + ":=" + txtSQLCommit.Text + (chkUseSql.Checked ? ":=useSQL" : "") + ";\r\n";
					break;
				case "SQLMULTI":
					strAdd = ddlVisionScriptCmds.SelectedValue + " " + txtBTCSQLQuery.Text + ";\r\n";
					break;
				case "GETFILEFROMDB":
					strAdd = ddlVisionScriptCmds.SelectedValue + " " + txtText.Text + (chkUseSql.Checked ? ":=useSQL" : "") + ";\r\n";
					break;
				case "IF":
					strAdd = ddlVisionScriptCmds.SelectedValue + " " + txtBTCSQLQuery.Text + "\r\n";
					break;
				case "RUNCMD":
					strAdd = ddlVisionScriptCmds.SelectedValue + " " + ddlBTCForms.SelectedValue + ";\r\n";
					break;
				case "UPDATESYS":
					strAdd = ddlVisionScriptCmds.SelectedValue + " " + ddlBTCForms.SelectedValue + ":=" + txtText.Text + (chkUseSql.Checked ? ":=useSQL" : "") + ";\r\n";
					break;
				default:
					strAdd = ddlVisionScriptCmds.SelectedValue + ";\r\n";
					break;
			}
			try
			{
				dtVS_FormCmd.DB_Add("", FormID, null, null, strAdd, "");
				lblSaveToDBInfo.Text = "Komenda zapisana w bazie.";
				lblSaveToDBInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLOROK);
			}
			catch (Exception ex)
			{
				lblSaveToDBInfo.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
				lblSaveToDBInfo.Text = ex.Message;
			}
			finally
			{
				doPrepareCommandString();
			}
		}
		
		/// <summary>
		/// An empty hdfID creates a new row; otherwise the row at that index is overwritten in
		/// place. UseSQL is reset to false first and set again only for commands that offer the
		/// checkbox, so switching an edited row to another command clears a stale flag.
		/// </summary>
		protected void btnAddVisionScriptCmd_Click(object sender, EventArgs e)
		{
			DataRow dr;
			if (hdfID.ARxValue == null || hdfID.ARxValue == "")
			{
				dr = DTCommands.NewRow();
			}
			else
			{
				int id = int.Parse(hdfID.ARxValue.ToString());
				dr = DTCommands.Rows[id];
			}
			dr["Command"] = ddlVisionScriptCmds.SelectedValue;
			dr["UseSQL"] = false;
			switch (ddlVisionScriptCmds.SelectedValue)
			{
				case "FORM":
					dr["Value"] = ddlBTCForms.SelectedValue;
					break;
				case "RESETOBJ":
					dr["Value"] = ddlBTCForms.SelectedValue;
					break;
				case "SQL":
					dr["Value"] = txtBTCSQLQuery.Text;
					break;
				case "URL":
					dr["Value"] = txtText.Text;
					dr["UseSQL"] = chkUseSql.Checked;
					break;
				case "MSG":
					dr["Value"] = txtText.Text;
					dr["UseSQL"] = chkUseSql.Checked;
					break;
				case "GOTOTAB":
					dr["Value"] = txtText.Text;
					dr["UseSQL"] = chkUseSql.Checked;
					break;
				case "SQLSELECTED":
					dr["Value"] = txtBTCSQLQuery.Text;
					break;
				case "MKDIR":
					dr["Value"] = txtText.Text;
					dr["UseSQL"] = chkUseSql.Checked;
					break;
				case "DELDIR":
					dr["Value"] = txtText.Text;
					dr["UseSQL"] = chkUseSql.Checked;
					break;
				case "DELFILE":
					dr["Value"] = txtText.Text;
					dr["UseSQL"] = chkUseSql.Checked;
					break;
				case "SAVEREPORT":
					dr["Value"] = ddlReportSave.ARxValue.ToString();
					dr["Value2"] = txtFileNameSave.Text;
					dr["Value3"] = txtSavePath.Text;
					dr["UseSQL"] = chkUseSql.Checked;
					break;
				case "SAVEREPORTDB":
					dr["Value"] = ddlReportSave.ARxValue.ToString();
					dr["Value2"] = txtFileNameSave.Text;
					dr["Value3"] = txtSavePath.Text;
					dr["Value4"] = txtLinkID.Text;
					dr["Value5"] = txtSQLCommit.Text;
					dr["UseSQL"] = chkUseSql.Checked;
					break;
				case "SQLMULTI":
					dr["Value"] = txtBTCSQLQuery.Text;
					break;
				case "GETFILEFROMDB":
					dr["Value"] = txtText.Text;
					dr["UseSQL"] = chkUseSql.Checked;
					break;
				case "IF":
					dr["Value"] = txtBTCSQLQuery.Text;
					break;
				case "RUNCMD":
					dr["Value"] = ddlBTCForms.SelectedValue;
					break;
				case "UPDATESYS":
					dr["Value"] = ddlBTCForms.SelectedValue;
					dr["Value2"] = txtText.Text;
					dr["UseSQL"] = chkUseSql.Checked;
					break;
				default:
					dr["Value"] = "";
					break;
			}
			// Only new rows need adding; an edited row already belongs to the table.
			if (hdfID.ARxValue == null || hdfID.ARxValue == "")
				DTCommands.Rows.Add(dr);
			// The tree rebuild clears hdfID, so the following save appends unless a node is picked
			// again.
			doRPCommandsLoad();
			doPrepareCommandString();
		}

		/// <summary>
		/// The selected node's value is the row index, which works because doRPCommandsLoad builds
		/// a flat tree.
		/// </summary>
		protected void btnDeleteCmd_Click(object sender, EventArgs e)
		{
			if (tvCommands.SelectedNode != null)
			{
				DataRow dr = DTCommands.Rows[int.Parse(tvCommands.SelectedNode.Value.ToString())];
				dr.Delete();
				doRPCommandsLoad();
				doPrepareCommandString();
			}
		}
		
		/// <summary>
		/// Resets the editor for a new command. The command-change handler is called directly so
		/// the right input rows are shown for the first command.
		/// </summary>
		protected void btnAddNewCmd_Click(object sender, EventArgs e)
		{
			hdfID.ARxValue = null;
			ddlVisionScriptCmds.SelectedIndex = 0;
			ddlVisionScriptCmds_SelectedIndexChanged(null, null);
			txtBTCSQLQuery.Text = "";
			txtText.Text = "";
			txtFileNameSave.Text = "";
			lblPathLinkTable.Text = "";
			txtSavePath.Text = "";
			txtLinkID.Text = "";
			txtSQLCommit.Text = "";
			chkUseSql.Checked = false;
			// Setting SelectedIndex to 0 throws when a list is empty. The catch covers that, but a
			// throw from ddlBTCForms skips the ddlReportSave reset.
			try
			{
				ddlBTCForms.SelectedIndex = 0;
				ddlReportSave.SelectedIndex = 0;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The node value is the DTCommands row index set by doRPCommandsLoad.
		/// </summary>
		protected void tvCommands_SelectedNodeChanged(object sender, EventArgs e)
		{
			setForm(Int32.Parse(tvCommands.SelectedNode.Value));
		}
		
		/// <summary>
		/// Changing the target form reloads its key fields and clears all pairs, because they
		/// referred to the old form's fields.
		/// </summary>
		protected void ddlForms_OnSelectedIndexChanged(object sender, EventArgs e)
		{
			ddlFormFieldsLoad();
			DT.Clear();
			doLoad();
		}
		
		/// <summary>
		/// The drop-downs are resized again after the partial postback, using the sizes kept in
		/// hdfDdlsSize.
		/// </summary>
		protected void ddlTables_SelectedIndexChanged(object sender, EventArgs e)
		{
			litControlSource.Text = "";
			doLoadFields();
			ScriptManager.RegisterStartupScript(this, GetType(), "setDdls", "resizeDdls(" + hdfDdlsSize.Value + ");", true);
		}

		/// <summary>
		/// The command argument is the row index in DT. After deleting, the repeater and the return
		/// string are both rebuilt.
		/// </summary>
		protected void on_Command(object sender, CommandEventArgs e)
		{
			DataRow dr = DT.Rows[Int32.Parse(e.CommandArgument.ToString())];
			dr.Delete();
			doLoad();
			prepareReturn();
		}
		
		/// <summary>
		/// A duplicate pair is refused with a translated error. The repeater is rebound in both
		/// cases.
		/// </summary>
		private void doAdd()
		{
			if (checkRows())
			{
				DataRow dr = DT.NewRow();
				dr["Object1"] = ddlCurrentFields.SelectedValue.ToString();
				dr["Object2"] = ddlFormFields.SelectedValue.ToString();
				DT.Rows.Add(dr);
			}
			else
			{
				lblError.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
				lblError.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.ObjectPairExists, "Istnieje już taka para obiektów.");
			}
			doLoad();
		}

		/// <summary>
		/// Only an exact match on both columns counts as a duplicate, so one current field may map
		/// to several target fields.
		/// </summary>
		private bool checkRows()
		{
			bool result = true;
			foreach (DataRow d in DT.Rows)
			{
				if (d["Object1"].ToString() == ddlCurrentFields.SelectedValue.ToString() && d["Object2"].ToString() == ddlFormFields.SelectedValue.ToString())
				{
					result = false;
					break;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Queues the client resizeBTCcontrols call to run after the postback response.
		/// </summary>
		private void resizeBTCControls()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("resizeBTCcontrols();");
			ScriptManager.RegisterStartupScript(this, GetType(), "resCtrls", sb.ToString(), true);
		}
		
		/// <summary>
		/// Injected script that moves the caret to the end of the given text box. It runs only
		/// where createTextRange exists, and errors are swallowed. The 1 ms timeout defers it until
		/// the page has finished loading.
		/// </summary>
		private void FocusCtr(string vCtrlClientID)
		{
			string strText = "window.setTimeout('DoFocus()', 1);";
			strText += "function DoFocus()  { ";
			strText += "try { ";
			strText += "var textInput = $get('" + vCtrlClientID + "'); ";
			strText += "if (textInput.createTextRange) { ";
			strText += "var range = textInput.createTextRange(); ";
			strText += "range.moveStart('character', (textInput.value.length)); ";
			strText += "range.collapse(); ";
			strText += "range.select(); ";
			strText += " } ";
			strText += "} catch (ex) {}";
			strText += " } ";
			ScriptManager.RegisterStartupScript(this, GetType(), "DoFocus", strText, true);
		}
		
		/// <summary>
		/// Opens a centered popup at the given size, where "0" means the full screen height or
		/// width. The values are inserted into the script as written, so they must be numeric text.
		/// </summary>
		private void openNewWindow(string url, string width, string height)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("window.setTimeout('NewWindow()', 1);");
			sb.AppendLine("function NewWindow(){ ");
			sb.AppendLine("var win= null; ");
			sb.AppendLine("var winl = (screen.width-" + width + ")/2; ");
			sb.AppendLine("var wint = (screen.height-" + height + ")/2; ");
			sb.AppendLine("var settings ='height='+" + (height == "0" ? "screen.height" : height) + "+','; ");
			sb.AppendLine("settings +='width='+" + (width == "0" ? "screen.width" : width) + "+','; ");
			sb.AppendLine("settings +='top='+wint+','; ");
			sb.AppendLine("settings +='left='+winl+','; ");
			sb.AppendLine("settings +='scrollbars=yes,'; ");
			sb.AppendLine("settings +='resizable=yes'; ");
			sb.AppendLine("win=window.open('" + url + "','',settings); }");
			ScriptManager.RegisterClientScriptBlock(this, GetType(), "newWindow", sb.ToString(), true);
		}

		/// <summary>
		/// A form already in the list is refused with a translated error. The repeater is rebound
		/// either way.
		/// </summary>
		private void doBTFAdd()
		{
			if (checkBTFRows())
			{
				if (ddlBTFForms.ARxValue != null)
				{
					DataRow dr = DTBTF.NewRow();
					dr["Forms"] = ddlBTFForms.SelectedValue.ToString();
					DTBTF.Rows.Add(dr);
				}
			}
			else
			{
				lblBTFError.ForeColor = ColorTranslator.FromHtml(mySettings.COLORERROR);
				lblBTFError.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.FormExists, "Istnieje już taka formatka.");
			}
			doBTFLoad();
		}

		/// <summary>
		/// The command argument is the row index in DTBTF.
		/// </summary>
		protected void on_btnBTFRemoveCommand(object sender, CommandEventArgs e)
		{
			DataRow dr = DTBTF.Rows[Int32.Parse(e.CommandArgument.ToString())];
			dr.Delete();
			doBTFLoad();
		}

		/// <summary>
		/// E loads a row into the editor and sets hdfID so the next save overwrites it. D deletes
		/// the row. MU and MD copy the row's values into a new row, remove the original and insert
		/// the copy at i-1 or i+1. For example, [A,B,C] with MU on 2 becomes [A,C,B].
		/// DataRowCollection.InsertAt appends when the position is past the end, so MD on the last
		/// row leaves it last. After every change the tree and the script text are rebuilt.
		/// </summary>
		protected void on_btnBTCCommand(object sender, CommandEventArgs e)
		{
			DataRow dr, tmpdr;
			int i;
			switch (e.CommandName)
			{
				case "E":
					i = Int32.Parse(e.CommandArgument.ToString());
					dr = DTCommands.Rows[i];
					hdfID.ARxValue = i.ToString();
					ddlVisionScriptCmds.SelectedValue = dr["Command"].ToString();
					ddlVisionScriptCmds_SelectedIndexChanged(null, null);
					chkUseSql.Checked = Boolean.Parse(dr["UseSQL"].ToString());
					// Mirrors setForm's mapping of row columns to editor controls, but without its
					// try around the command selection.
					switch (dr["Command"].ToString())
					{
						case "FORM":
							this.ddlBTCForms.ARxValue = dr["Value"].ToString();
							break;
						case "RESETOBJ":
							this.ddlBTCForms.ARxValue = dr["Value"].ToString();
							break;
						case "SQL":
							this.txtBTCSQLQuery.Text = dr["Value"].ToString();
							break;
						case "URL":
							this.txtText.Text = dr["Value"].ToString();
							break;
						case "MSG":
							this.txtText.Text = dr["Value"].ToString();
							break;
						case "GOTOTAB":
							this.txtText.Text = dr["Value"].ToString();
							break;
						case "GETFILEFROMDB":
							this.txtText.Text = dr["Value"].ToString();
							break;
						case "SQLSELECTED":
							this.txtBTCSQLQuery.Text = dr["Value"].ToString();
							break;
						case "SQLMULTI":
							this.txtBTCSQLQuery.Text = dr["Value"].ToString();
							break;
						case "MKDIR":
							this.txtText.Text = dr["Value"].ToString();
							break;
						case "DELDIR":
							this.txtText.Text = dr["Value"].ToString();
							break;
						case "DELFILE":
							this.txtText.Text = dr["Value"].ToString();
							break;
						case "SAVEREPORT":
							this.ddlReportSave.ARxValue = dr["Value"].ToString();
							this.txtFileNameSave.Text = dr["Value2"].ToString();
							this.txtSavePath.Text = dr["Value3"].ToString();
							break;
						case "SAVEREPORTDB":
							this.ddlReportSave.ARxValue = dr["Value"].ToString();
							this.txtFileNameSave.Text = dr["Value2"].ToString();
							this.txtSavePath.Text = dr["Value3"].ToString();
							this.txtLinkID.Text = dr["Value4"].ToString();
							this.txtSQLCommit.Text = dr["Value5"].ToString();
							break;
						case "IF":
							this.txtBTCSQLQuery.Text = dr["Value"].ToString();
							break;
						case "RUNCMD":
							this.ddlBTCForms.ARxValue = dr["Value"].ToString();
							break;
						case "UPDATESYS":
							this.ddlBTCForms.ARxValue = dr["Value"].ToString();
							this.txtText.Text = dr["Value2"].ToString();
							break;
						default:
							break;
					}
					break;
				case "D":
					dr = DTCommands.Rows[Int32.Parse(e.CommandArgument.ToString())];
					dr.Delete();
					doRPCommandsLoad();
					doPrepareCommandString();
					break;
				case "MU":
					i = Int32.Parse(e.CommandArgument.ToString());
					dr = DTCommands.Rows[i];
					tmpdr = DTCommands.NewRow();
					tmpdr.ItemArray = dr.ItemArray;
					DTCommands.Rows.Remove(dr);
					DTCommands.Rows.InsertAt(tmpdr, i - 1);
					doRPCommandsLoad();
					doPrepareCommandString();
					break;
				case "MD":
					i = Int32.Parse(e.CommandArgument.ToString());
					dr = DTCommands.Rows[i];
					tmpdr = DTCommands.NewRow();
					tmpdr.ItemArray = dr.ItemArray;
					DTCommands.Rows.Remove(dr);
					DTCommands.Rows.InsertAt(tmpdr, i + 1);
					doRPCommandsLoad();
					doPrepareCommandString();
					break;
			}
			resizeBTCControls();
		}
		
		/// <summary>
		/// Loads row i into the editor. The command-change handler runs first so the matching input
		/// rows and the ddlBTCForms contents are in place before values are set. A command not in
		/// the list is ignored and the values are still copied.
		/// </summary>
		protected void setForm(int i)
		{
			DataRow dr = DTCommands.Rows[i];
			hdfID.ARxValue = i.ToString();
			try
			{
				ddlVisionScriptCmds.SelectedValue = dr["Command"].ToString();
				ddlVisionScriptCmds_SelectedIndexChanged(null, null);
			}
			catch (Exception)
			{
			}
			chkUseSql.Checked = Boolean.Parse(dr["UseSQL"].ToString());
			switch (dr["Command"].ToString())
			{
				case "FORM":
					this.ddlBTCForms.ARxValue = dr["Value"].ToString();
					break;
				case "RESETOBJ":
					this.ddlBTCForms.ARxValue = dr["Value"].ToString();
					break;
				case "SQL":
					this.txtBTCSQLQuery.Text = dr["Value"].ToString();
					break;
				case "URL":
					this.txtText.Text = dr["Value"].ToString();
					break;
				case "MSG":
					this.txtText.Text = dr["Value"].ToString();
					break;
				case "GOTOTAB":
					this.txtText.Text = dr["Value"].ToString();
					break;
				case "GETFILEFROMDB":
					this.txtText.Text = dr["Value"].ToString();
					break;
				case "SQLSELECTED":
					this.txtBTCSQLQuery.Text = dr["Value"].ToString();
					break;
				case "SQLMULTI":
					this.txtBTCSQLQuery.Text = dr["Value"].ToString();
					break;
				case "MKDIR":
					this.txtText.Text = dr["Value"].ToString();
					break;
				case "DELDIR":
					this.txtText.Text = dr["Value"].ToString();
					break;
				case "DELFILE":
					this.txtText.Text = dr["Value"].ToString();
					break;
				case "SAVEREPORT":
					this.ddlReportSave.ARxValue = dr["Value"].ToString();
					this.txtFileNameSave.Text = dr["Value2"].ToString();
					this.txtSavePath.Text = dr["Value3"].ToString();
					break;
				case "SAVEREPORTDB":
					this.ddlReportSave.ARxValue = dr["Value"].ToString();
					this.txtFileNameSave.Text = dr["Value2"].ToString();
					this.txtSavePath.Text = dr["Value3"].ToString();
					this.txtLinkID.Text = dr["Value4"].ToString();
					this.txtSQLCommit.Text = dr["Value5"].ToString();
					break;
				case "IF":
					this.txtBTCSQLQuery.Text = dr["Value"].ToString();
					break;
				case "RUNCMD":
					this.ddlBTCForms.ARxValue = dr["Value"].ToString();
					break;
				case "UPDATESYS":
					this.ddlBTCForms.ARxValue = dr["Value"].ToString();
					this.txtText.Text = dr["Value2"].ToString();
					break;
				default:
					break;
			}
			resizeBTCControls();
		}
		
		/// <summary>
		/// Writes one line per row: the command, a space, its value, any extra parts joined with
		/// ":=", then ";\r\n". When UseSQL is on, ":=useSQL" is appended, and for SAVEREPORT and
		/// SAVEREPORTDB the report id is quoted. For example, SAVEREPORT 5, file f, path p with
		/// UseSQL gives "SAVEREPORT '5':=f:=p:=useSQL;\r\n". Commands not listed are written alone.
		/// </summary>
		private void doPrepareCommandString()
		{
			StringBuilder sb = new StringBuilder();
			foreach (DataRow dr in DTCommands.Rows)
			{
				string cmd = dr["Command"].ToString();
				string value = dr["Value"].ToString();
				string value2 = dr["Value2"].ToString();
				string value3 = dr["Value3"].ToString();
				string value4 = dr["Value4"].ToString();
				string value5 = dr["Value5"].ToString();
				bool useSQL = Boolean.Parse(dr["UseSQL"].ToString());
				string us = useSQL ? ":=useSQL" : "";
				string q = useSQL ? "'" : "";
				switch (cmd)
				{
					case "FORM":
						sb.Append(cmd).Append(" ").Append(value);
						break;
					case "RESETOBJ":
						sb.Append(cmd).Append(" ").Append(value);
						break;
					case "SQL":
						sb.Append(cmd).Append(" ").Append(value);
						break;
					case "URL":
						sb.Append(cmd).Append(" ").Append(value).Append(us);
						break;
					case "MSG":
						sb.Append(cmd).Append(" ").Append(value).Append(us);
						break;
					case "GOTOTAB":
						sb.Append(cmd).Append(" ").Append(value).Append(us);
						break;
					case "GETFILEFROMDB":
						sb.Append(cmd).Append(" ").Append(value).Append(us);
						break;
					case "SQLSELECTED":
						sb.Append(cmd).Append(" ").Append(value);
						break;
					case "SQLMULTI":
						sb.Append(cmd).Append(" ").Append(value);
						break;
					case "MKDIR":
						sb.Append(cmd).Append(" ").Append(value).Append(us);
						break;
					case "DELDIR":
						sb.Append(cmd).Append(" ").Append(value).Append(us);
						break;
					case "DELFILE":
						sb.Append(cmd).Append(" ").Append(value).Append(us);
						break;
					case "SAVEREPORT":
						sb.Append(cmd).Append(" ").Append(q).Append(value).Append(q);
						sb.Append(":=").Append(value2);
						sb.Append(":=").Append(value3);
						sb.Append(us);
						break;
					case "SAVEREPORTDB":
						sb.Append(cmd).Append(" ").Append(q).Append(value).Append(q);
						sb.Append(":=").Append(value2);
						sb.Append(":=").Append(value3);
						sb.Append(":=").Append(value4);
						sb.Append(":=").Append(value5);
						sb.Append(us);
						break;
					case "IF":
						sb.Append(cmd).Append(" ").Append(value).Append("\r\n");
						// IF lines end with a bare line break and skip the ';' terminator,
						// matching btnAddFormCmd_Click.
						continue;
					case "RUNCMD":
						sb.Append(cmd).Append(" ").Append(value);
						break;
					case "UPDATESYS":
						sb.Append(cmd).Append(" ").Append(value);
						sb.Append(":=").Append(value2);
						sb.Append(us);
						break;
					default:
						sb.Append(cmd);
						break;
				}
				sb.Append(";\r\n");
			}
			txtControlSource.Text = sb.ToString();
			// Puts the caret at the end of the regenerated script and resizes the editor.
			FocusCtr(txtControlSource.ClientID);
			resizeBTCControls();
		}
		
		/// <summary>
		/// A form is a duplicate when its id already appears in the Forms column.
		/// </summary>
		private bool checkBTFRows()
		{
			bool result = true;
			foreach (DataRow d in DTBTF.Rows)
			{
				if (d["Forms"].ToString() == ddlBTFForms.SelectedValue.ToString())
				{
					result = false;
					break;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Shows the input rows the chosen command needs: a list, an SQL box, a text box, or the
		/// save-report rows (plus the DB extras for SAVEREPORTDB). The shared ddlBTCForms is
		/// refilled with forms, saved command codes or system variable names, depending on the
		/// command. Other handlers call this directly with null arguments.
		/// </summary>
		protected void ddlVisionScriptCmds_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (ddlVisionScriptCmds.SelectedValue)
			{
				case "FORM":
					trDdlForms.Visible = true;
					trSQLSelect.Visible = false;
					trText.Visible = false;
					trSaveReport.Visible = false;
					trSaveReportDB.Visible = false;
					doLoadDdlBTCForms();
					IsUseSQLVisible(false);
					break;
				case "RESETOBJ":
					trDdlForms.Visible = true;
					trSQLSelect.Visible = false;
					trText.Visible = false;
					trSaveReport.Visible = false;
					trSaveReportDB.Visible = false;
					doLoadDdlBTCForms();
					IsUseSQLVisible(false);
					break;
				case "SQL":
					trDdlForms.Visible = false;
					trSQLSelect.Visible = true;
					trText.Visible = false;
					trSaveReport.Visible = false;
					trSaveReportDB.Visible = false;
					IsUseSQLVisible(false);
					break;
				case "URL":
					trDdlForms.Visible = false;
					trSQLSelect.Visible = false;
					trText.Visible = true;
					trSaveReport.Visible = false;
					trSaveReportDB.Visible = false;
					IsUseSQLVisible(true);
					break;
				case "MSG":
					trDdlForms.Visible = false;
					trSQLSelect.Visible = false;
					trText.Visible = true;
					trSaveReport.Visible = false;
					trSaveReportDB.Visible = false;
					IsUseSQLVisible(true);
					break;
				case "GOTOTAB":
					trDdlForms.Visible = false;
					trSQLSelect.Visible = false;
					trText.Visible = true;
					trSaveReport.Visible = false;
					trSaveReportDB.Visible = false;
					IsUseSQLVisible(true);
					break;
				case "SQLSELECTED":
					trDdlForms.Visible = false;
					trSQLSelect.Visible = true;
					trText.Visible = false;
					trSaveReport.Visible = false;
					trSaveReportDB.Visible = false;
					IsUseSQLVisible(false);
					break;
				case "MKDIR":
					trDdlForms.Visible = false;
					trSQLSelect.Visible = false;
					trText.Visible = true;
					trSaveReport.Visible = false;
					trSaveReportDB.Visible = false;
					IsUseSQLVisible(true);
					break;
				case "DELDIR":
					trDdlForms.Visible = false;
					trSQLSelect.Visible = false;
					trText.Visible = true;
					trSaveReport.Visible = false;
					trSaveReportDB.Visible = false;
					IsUseSQLVisible(true);
					break;
				case "DELFILE":
					trDdlForms.Visible = false;
					trSQLSelect.Visible = false;
					trText.Visible = true;
					trSaveReport.Visible = false;
					trSaveReportDB.Visible = false;
					IsUseSQLVisible(true);
					break;
				case "SAVEREPORT":
					doLoadDdlReportSave();
					trDdlForms.Visible = false;
					trSQLSelect.Visible = false;
					trText.Visible = false;
					trSaveReport.Visible = true;
					trSaveReportDB.Visible = false;
					// The label over the shared path box switches text, because SAVEREPORTDB uses
					// that box for the link table instead.
					lblPathLinkTable.Text = "Ścieżka";
					IsUseSQLVisible(true);
					break;
				case "SAVEREPORTDB":
					doLoadDdlReportSave();
					trDdlForms.Visible = false;
					trSQLSelect.Visible = false;
					trText.Visible = false;
					trSaveReport.Visible = true;
					trSaveReportDB.Visible = true;
					lblPathLinkTable.Text = "Link Table";
					IsUseSQLVisible(true);
					break;
				case "SQLMULTI":
					trDdlForms.Visible = false;
					trSQLSelect.Visible = true;
					trText.Visible = false;
					trSaveReport.Visible = false;
					trSaveReportDB.Visible = false;
					IsUseSQLVisible(false);
					break;
				case "GETFILEFROMDB":
					trDdlForms.Visible = false;
					trSQLSelect.Visible = false;
					trText.Visible = true;
					trSaveReport.Visible = false;
					trSaveReportDB.Visible = false;
					IsUseSQLVisible(true);
					break;
				case "IF":
					trDdlForms.Visible = false;
					trSQLSelect.Visible = true;
					trText.Visible = false;
					trSaveReport.Visible = false;
					trSaveReportDB.Visible = false;
					IsUseSQLVisible(false);
					break;
				case "RUNCMD":
					trDdlForms.Visible = true;
					trSQLSelect.Visible = false;
					trText.Visible = false;
					trSaveReport.Visible = false;
					trSaveReportDB.Visible = false;
					doLoadDdlBTCFormsCmds();
					IsUseSQLVisible(false);
					break;
				case "UPDATESYS":
					trDdlForms.Visible = true;
					trSQLSelect.Visible = false;
					trText.Visible = true;
					trSaveReport.Visible = false;
					trSaveReportDB.Visible = false;
					doLoadDdlBTCFormsSysVars();
					IsUseSQLVisible(true);
					break;
				default:
					trDdlForms.Visible = false;
					trSQLSelect.Visible = false;
					trText.Visible = false;
					trSaveReport.Visible = false;
					trSaveReportDB.Visible = false;
					IsUseSQLVisible(false);
					break;
			}
			resizeBTCControls();
		}
		
		/// <summary>
		/// For one particular CUSTOMER_RESELLER value the UseSQL row is never touched, so it keeps
		/// the visibility set in the markup.
		/// </summary>
		private void IsUseSQLVisible(bool IsVisible)
		{
			if (mySettings.CUSTOMER_RESELLER != mySettings.eCustomerReseller.Pelmetra)
			{
				trUseSql.Visible = IsVisible;
			}
		}

		/// <summary>
		/// For one particular CUSTOMER_RESELLER value the advanced report rows are always hidden,
		/// whatever the caller asked for.
		/// </summary>
		private void IsBTRAdvanced(bool IsVisible)
		{
			if (mySettings.CUSTOMER_RESELLER == mySettings.eCustomerReseller.Pelmetra)
			{
				IsVisible = false;
			}
			this.trRFileName.Visible = IsVisible;
			this.chkSaveOnDisk.Visible = IsVisible;
			this.trRSQLBegin.Visible = IsVisible;
			this.trRSQLCommit.Visible = IsVisible;
			this.trRLinkTable.Visible = IsVisible;
			this.trRLinkID.Visible = IsVisible;
			this.trRFileID.Visible = IsVisible;
			this.trROutputType.Visible = IsVisible;
			this.trRUseSQL.Visible = IsVisible;
		}

		#endregion

		/// <summary>
		/// Re-reads the objects list from the database, for example after tables are created
		/// elsewhere, and re-applies the drop-down sizes. The field list is not reloaded.
		/// </summary>
		protected void btnRefresh_Click(object sender, EventArgs e)
		{
			doLoadTable();
			ScriptManager.RegisterStartupScript(this, GetType(), "setDdls", "resizeDdls(" + hdfDdlsSize.Value + ");", true);
		}
	}
}
