 /*
  * Maps one row of the forms table to a mutable object and wraps the stored procedures that read,
  * save, search, copy, rename and regenerate those rows. Rows come in through the DataRow
  * constructor, which copies each non-null column into a private backing field. Public F_
  * properties expose those fields, and several named properties reuse the generic p1–p4 and b1–b4
  * slots, so writing one name also changes the other. Saving goes through the static DB_Update,
  * which sends every field as a "@p"-prefixed parameter and builds a fresh object from its own
  * arguments. The instance DB_Update feeds the current property values into it. Every database
  * call runs through the Bramero.Base.Data.DataReader helpers with SqlParameter arrays.
  */
 namespace Bramero.Vision.Lib.Data
{
		/// <summary>
		/// Definition of table dtVS_Forms
		/// Do NOT CHANGE this file, it is auto-generated
		/// 
		/// Warning, this class instance is not threaded safe, ie it shouldn't be
		/// instanced from global/static or worker threads.
		/// </summary>
		[System.Serializable]
		public sealed class dtVS_Forms
		{
			#region Field Names

			/// <summary>
			/// The FName_ constants give each column name as text for callers that look columns up
			/// by name. The DataRow constructor spells the same names as literals rather than using
			/// these constants, so a renamed column has to be changed both here and there.
			/// </summary>
			public const string FName_FormID = "FormID";
			public const string FName_QueryStringGridFieldID = "QueryStringGridFieldID";
			public const string FName_QueryStringFieldID = "QueryStringFieldID";
			public const string FName_QueryStringFieldUserID = "QueryStringFieldUserID";
			public const string FName_Title = "Title";
			public const string FName_SQLSelect = "SQLSelect";
			public const string FName_SQLGridSelect = "SQLGridSelect";
			public const string FName_SQLUpdate = "SQLUpdate";
			public const string FName_SQLDelete = "SQLDelete";
			public const string FName_IsVirtualTable = "IsVirtualTable";
			public const string FName_InDebug = "InDebug";
			public const string FName_ShowSaveButton = "ShowSaveButton";
			public const string FName_ShowDeleteButton = "ShowDeleteButton";
			public const string FName_ShowNewButton = "ShowNewButton";
			public const string FName_PopupReturn = "PopupReturn";
			public const string FName_GridHeight = "GridHeight";
			public const string FName_GridWidth = "GridWidth";
			public const string FName_EditAreaWidth = "EditAreaWidth";
			public const string FName_EditAreaHeight = "EditAreaHeight";
			public const string FName_GridHeaderHeight = "GridHeaderHeight";
			public const string FName_ShowGrid = "ShowGrid";
			public const string FName_ShowTree = "ShowTree";
			public const string FName_GTAutoSize = "GTAutoSize";
			public const string FName_TableName = "TableName";
			public const string FName_TablePrefix = "TablePrefix";
			public const string FName_SQLTreeSelect = "SQLTreeSelect";
			public const string FName_AllowExcelExport = "AllowExcelExport";
			public const string FName_ButtonTextNew = "ButtonTextNew";
			public const string FName_ButtonTextDelete = "ButtonTextDelete";
			public const string FName_ButtonTextSave = "ButtonTextSave";
			public const string FName_FieldTreeDescription = "FieldTreeDescription";
			public const string FName_FieldTreeID = "FieldTreeID";
			public const string FName_FieldTreeParentID = "FieldTreeParentID";
			public const string FName_FormDescription = "FormDescription";
			/// <summary>
			/// The constructor's literal and this constant's value are the same text,
			/// NoOverrideDefaulByLink, and that text is the column name looked up in the row.
			/// </summary>
			public const string FName_NoOverrideDefaulByLink = "NoOverrideDefaulByLink";
			public const string FName_PreLoadDefault = "PreLoadDefault";
			public const string FName_AdminWhere = "AdminWhere";
			public const string FName_UserWhere = "UserWhere";
			public const string FName_PageSize = "PageSize";
			public const string FName_AllowSorting = "AllowSorting";
			public const string FName_AllowPagging = "AllowPagging";
			public const string FName_ShowFilter = "ShowFilter";
			public const string FName_AddWhere = "AddWhere";
			public const string FName_RegisterVariable = "RegisterVariable";
			public const string FName_UpdateObject = "UpdateObject";
			public const string FName_UserID = "UserID";
			public const string FName_LangID = "LangID";
			public const string FName_ShowDataSpy = "ShowDataSpy";
			public const string FName_AltSavePrompt = "AltSavePrompt";
			public const string FName_AltRequirePrompt = "AltRequirePrompt";
			public const string FName_AltRecCountPrompt = "AltRecCountPrompt";
			public const string FName_DisableSGWhere = "DisableSGWhere";
			public const string FName_DisableSOWhere = "DisableSOWhere";
			public const string FName_ObjType = "ObjType";
			public const string FName_ShowTLine = "ShowTLine";
			public const string FName_TLGroupWidth = "TLGroupWidth";
			public const string FName_RowHeight = "RowHeight";
			public const string FName_RemHTMLTag = "RemHTMLTag";
			public const string FName_MultiSelect = "MultiSelect";
			public const string FName_AddNewIfEmpty = "AddNewIfEmpty";
			public const string FName_StartupCmd = "StartupCmd";
			public const string FName_NoSOAW = "NoSOAW";
			public const string FName_NoSSAW = "NoSSAW";
			public const string FName_AllowQuickFilter = "AllowQuickFilter";
			public const string FName_TreeWidth = "TreeWidth";
			public const string FName_TreeHeight = "TreeHeight";
			public const string FName_CustOrder = "CustOrder";
			public const string FName_TreeNullValue = "TreeNullValue";
			public const string FName_LGT = "LGT";
			public const string FName_pHeight = "pHeight";
			public const string FName_pWidth = "pWidth";
			public const string FName_Child = "Child";
			public const string FName_DBTab = "DBTab";
			public const string FName_ShowHelp = "ShowHelp";
			public const string FName_QSVariable = "QSVariable";
			public const string FName_HideErr = "HideErr";
			public const string FName_SectionName = "SectionName";
			public const string FName_GroupID = "GroupID";
			public const string FName_AutoPageOff = "AutoPageOff";
			/// <summary>
			/// The generic text slots p1–p4 and flags b1–b4 are ordinary columns here. Further
			/// down, properties give several of them second names: F_OptTableUpd is p1,
			/// F_LoadUpdateObject is b1, F_AllowEditPopUp is b2, F_HidePopupButtons is b3, F_ZTitle
			/// is p3 and F_HideDefaultFilter is b4.
			/// </summary>
			public const string FName_p1 = "p1";
			public const string FName_p2 = "p2";
			public const string FName_b1 = "b1";
			public const string FName_b2 = "b2";
			public const string FName_ToTrans = "ToTrans";
			public const string FName_HideTitle = "HideTitle";
			public const string FName_DefFField = "DefFField";
			public const string FName_DynamicTitle = "DynamicTitle";
			public const string FName_AllowEditGrid = "AllowEditGrid";
			public const string FName_EditDataspy = "EditDataspy";
			public const string FName_Customize = "Customize";
			public const string FName_CondFormatGrid = "CondFormatGrid";
			public const string FName_TryCatchSQL = "TryCatchSQL";
			public const string FName_EnableSystemTran = "EnableSystemTran";
			public const string FName_NoLoadList = "NoLoadList";
			public const string FName_ShowDayPilot = "ShowDayPilot";
			public const string FName_NoReset = "NoReset";
			public const string FName_DayPilotWidth = "DayPilotWidth";
			public const string FName_DayPilotHeight = "DayPilotHeight";
			public const string FName_SQLTLine = "SQLTLine";
			public const string FName_TLinePostback = "TLinePostback";
			public const string FName_AllowChangePK = "AllowChangePK";
			public const string FName_AllowNoLogin = "AllowNoLogin";
			public const string FName_FilterOnChange = "FilterOnChange";
			public const string FName_FieldTreeTooltipID = "FieldTreeTooltipID";
			public const string FName_CurrentFilterCond = "CurrentFilterCond";
			public const string FName_p3 = "p3";
			public const string FName_p4 = "p4";
			public const string FName_b3 = "b3";
			public const string FName_b4 = "b4";
			public const string FName_ConfirmChanges = "ConfirmChanges";
			public const string FName_WorkflowID = "WorkflowID";
			public const string FName_Readonly = "Readonly";
			/// <summary>
			/// The leading underscore keeps this column apart from UserID. The two are read, stored
			/// and saved as separate values.
			/// </summary>
			public const string FName__UserID = "_UserID";

			#endregion

			#region Constructors

			/// <summary>
			/// A parameterless instance starts with every string field null, every bool false and
			/// every int zero, and each Custom visibility setting at -1. The static DB_Update fills
			/// such an instance for its return value.
			/// </summary>
			public dtVS_Forms()
			{
			}  
			
			/// <summary>
			/// Copies a row into the backing fields column by column. A DBNull value skips the
			/// assignment, so the field keeps its default (null, false or 0). Text columns are cast
			/// directly, so a cell holding a non-string value throws InvalidCastException. Flag
			/// columns go through ToString and bool.Parse, which accepts "True" or "False" in any
			/// letter case but throws FormatException on text such as "1". Number columns go
			/// through ToString and int.Parse, which throws on a fraction or on a value outside the
			/// Int32 range.
			/// </summary>
			public dtVS_Forms(System.Data.DataRow Row)
			{
				// A column read without a prior Columns check must exist in the row's table,
				// because the DataRow string indexer throws ArgumentException for an unknown name.
				// Only NoLoadList, AllowChangePK, AllowNoLogin, FilterOnChange, Readonly and
				// _UserID are checked first, so every other column listed here is required.
				if(Row["FormID"] != System.DBNull.Value)
					pF_FormID = (string)Row["FormID"];
				if(Row["QueryStringGridFieldID"] != System.DBNull.Value)
					pF_QueryStringGridFieldID = (string)Row["QueryStringGridFieldID"];
				if(Row["QueryStringFieldID"] != System.DBNull.Value)
					pF_QueryStringFieldID = (string)Row["QueryStringFieldID"];
				if(Row["QueryStringFieldUserID"] != System.DBNull.Value)
					pF_QueryStringFieldUserID = (string)Row["QueryStringFieldUserID"];
				if(Row["Title"] != System.DBNull.Value)
					pF_Title = (string)Row["Title"];
				if(Row["SQLSelect"] != System.DBNull.Value)
					pF_SQLSelect = (string)Row["SQLSelect"];
				if(Row["SQLGridSelect"] != System.DBNull.Value)
					pF_SQLGridSelect = (string)Row["SQLGridSelect"];
				if(Row["SQLUpdate"] != System.DBNull.Value)
					pF_SQLUpdate = (string)Row["SQLUpdate"];
				if(Row["SQLDelete"] != System.DBNull.Value)
					pF_SQLDelete = (string)Row["SQLDelete"];
				// A bit column arrives as a bool whose ToString is "True" or "False", which is
				// exactly what bool.Parse expects. A row where the same column holds the text "1"
				// or "0" would throw here instead.
				if(Row["IsVirtualTable"] != System.DBNull.Value)
					pF_IsVirtualTable = bool.Parse(Row["IsVirtualTable"].ToString());
				if(Row["InDebug"] != System.DBNull.Value)
					pF_InDebug = bool.Parse(Row["InDebug"].ToString());
				if(Row["ShowSaveButton"] != System.DBNull.Value)
					pF_ShowSaveButton = bool.Parse(Row["ShowSaveButton"].ToString());
				if(Row["ShowDeleteButton"] != System.DBNull.Value)
					pF_ShowDeleteButton = bool.Parse(Row["ShowDeleteButton"].ToString());
				if(Row["ShowNewButton"] != System.DBNull.Value)
					pF_ShowNewButton = bool.Parse(Row["ShowNewButton"].ToString());
				// PopupReturn sits among the flag and size columns but is text, so it is cast like
				// the other string columns rather than parsed.
				if(Row["PopupReturn"] != System.DBNull.Value)
					pF_PopupReturn = (string)Row["PopupReturn"];
				// Example: a GridHeight cell holding the integer 400 turns into the text "400" and
				// parses back to 400. A cell holding 400.5 would give text that int.Parse rejects
				// with FormatException.
				if(Row["GridHeight"] != System.DBNull.Value)
					pF_GridHeight = int.Parse(Row["GridHeight"].ToString());
				if(Row["GridWidth"] != System.DBNull.Value)
					pF_GridWidth = int.Parse(Row["GridWidth"].ToString());
				if(Row["EditAreaWidth"] != System.DBNull.Value)
					pF_EditAreaWidth = int.Parse(Row["EditAreaWidth"].ToString());
				if(Row["EditAreaHeight"] != System.DBNull.Value)
					pF_EditAreaHeight = int.Parse(Row["EditAreaHeight"].ToString());
				if(Row["GridHeaderHeight"] != System.DBNull.Value)
					pF_GridHeaderHeight = int.Parse(Row["GridHeaderHeight"].ToString());
				if(Row["ShowGrid"] != System.DBNull.Value)
					pF_ShowGrid = bool.Parse(Row["ShowGrid"].ToString());
				if(Row["ShowTree"] != System.DBNull.Value)
					pF_ShowTree = bool.Parse(Row["ShowTree"].ToString());
				if(Row["GTAutoSize"] != System.DBNull.Value)
					pF_GTAutoSize = bool.Parse(Row["GTAutoSize"].ToString());
				if(Row["TableName"] != System.DBNull.Value)
					pF_TableName = (string)Row["TableName"];
				if(Row["TablePrefix"] != System.DBNull.Value)
					pF_TablePrefix = (string)Row["TablePrefix"];
				if(Row["SQLTreeSelect"] != System.DBNull.Value)
					pF_SQLTreeSelect = (string)Row["SQLTreeSelect"];
				if(Row["AllowExcelExport"] != System.DBNull.Value)
					pF_AllowExcelExport = bool.Parse(Row["AllowExcelExport"].ToString());
				if(Row["ButtonTextNew"] != System.DBNull.Value)
					pF_ButtonTextNew = (string)Row["ButtonTextNew"];
				if(Row["ButtonTextDelete"] != System.DBNull.Value)
					pF_ButtonTextDelete = (string)Row["ButtonTextDelete"];
				if(Row["ButtonTextSave"] != System.DBNull.Value)
					pF_ButtonTextSave = (string)Row["ButtonTextSave"];
				if(Row["FieldTreeDescription"] != System.DBNull.Value)
					pF_FieldTreeDescription = (string)Row["FieldTreeDescription"];
				if(Row["FieldTreeID"] != System.DBNull.Value)
					pF_FieldTreeID = (string)Row["FieldTreeID"];
				if(Row["FieldTreeParentID"] != System.DBNull.Value)
					pF_FieldTreeParentID = (string)Row["FieldTreeParentID"];
				if(Row["FormDescription"] != System.DBNull.Value)
					pF_FormDescription = (string)Row["FormDescription"];
				if(Row["NoOverrideDefaulByLink"] != System.DBNull.Value)
					pF_NoOverrideDefaulByLink = bool.Parse(Row["NoOverrideDefaulByLink"].ToString());
				if(Row["PreLoadDefault"] != System.DBNull.Value)
					pF_PreLoadDefault = (string)Row["PreLoadDefault"];
				if(Row["AdminWhere"] != System.DBNull.Value)
					pF_AdminWhere = (string)Row["AdminWhere"];
				if(Row["UserWhere"] != System.DBNull.Value)
					pF_UserWhere = (string)Row["UserWhere"];
				// PageSize follows the same int.Parse path, so a NULL page size and a stored 0
				// both end up as 0 on this object.
				if(Row["PageSize"] != System.DBNull.Value)
					pF_PageSize = int.Parse(Row["PageSize"].ToString());
				if(Row["AllowSorting"] != System.DBNull.Value)
					pF_AllowSorting = bool.Parse(Row["AllowSorting"].ToString());
				if(Row["AllowPagging"] != System.DBNull.Value)
					pF_AllowPagging = bool.Parse(Row["AllowPagging"].ToString());
				if(Row["ShowFilter"] != System.DBNull.Value)
					pF_ShowFilter = bool.Parse(Row["ShowFilter"].ToString());
				if(Row["AddWhere"] != System.DBNull.Value)
					pF_AddWhere = (string)Row["AddWhere"];
				if(Row["RegisterVariable"] != System.DBNull.Value)
					pF_RegisterVariable = (string)Row["RegisterVariable"];
				if(Row["UpdateObject"] != System.DBNull.Value)
					pF_UpdateObject = (string)Row["UpdateObject"];
				if(Row["UserID"] != System.DBNull.Value)
					pF_UserID = (string)Row["UserID"];
				if(Row["LangID"] != System.DBNull.Value)
					pF_LangID = (string)Row["LangID"];
				if(Row["ShowDataSpy"] != System.DBNull.Value)
					pF_ShowDataSpy = bool.Parse(Row["ShowDataSpy"].ToString());
				if(Row["AltSavePrompt"] != System.DBNull.Value)
					pF_AltSavePrompt = (string)Row["AltSavePrompt"];
				if(Row["AltRequirePrompt"] != System.DBNull.Value)
					pF_AltRequirePrompt = (string)Row["AltRequirePrompt"];
				if(Row["AltRecCountPrompt"] != System.DBNull.Value)
					pF_AltRecCountPrompt = (string)Row["AltRecCountPrompt"];
				if(Row["DisableSGWhere"] != System.DBNull.Value)
					pF_DisableSGWhere = bool.Parse(Row["DisableSGWhere"].ToString());
				if(Row["DisableSOWhere"] != System.DBNull.Value)
					pF_DisableSOWhere = bool.Parse(Row["DisableSOWhere"].ToString());
				// ObjType is kept as raw text here. __ObjType converts it to eFormType on each
				// read, so an unrecognised value only fails when that property is used, not while
				// loading.
				if(Row["ObjType"] != System.DBNull.Value)
					pF_ObjType = (string)Row["ObjType"];
				if(Row["ShowTLine"] != System.DBNull.Value)
					pF_ShowTLine = bool.Parse(Row["ShowTLine"].ToString());
				if(Row["TLGroupWidth"] != System.DBNull.Value)
					pF_TLGroupWidth = int.Parse(Row["TLGroupWidth"].ToString());
				if(Row["RowHeight"] != System.DBNull.Value)
					pF_RowHeight = int.Parse(Row["RowHeight"].ToString());
				if(Row["RemHTMLTag"] != System.DBNull.Value)
					pF_RemHTMLTag = bool.Parse(Row["RemHTMLTag"].ToString());
				if(Row["MultiSelect"] != System.DBNull.Value)
					pF_MultiSelect = bool.Parse(Row["MultiSelect"].ToString());
				if(Row["AddNewIfEmpty"] != System.DBNull.Value)
					pF_AddNewIfEmpty = bool.Parse(Row["AddNewIfEmpty"].ToString());
				if(Row["StartupCmd"] != System.DBNull.Value)
					pF_StartupCmd = (string)Row["StartupCmd"];
				if(Row["NoSOAW"] != System.DBNull.Value)
					pF_NoSOAW = bool.Parse(Row["NoSOAW"].ToString());
				if(Row["NoSSAW"] != System.DBNull.Value)
					pF_NoSSAW = bool.Parse(Row["NoSSAW"].ToString());
				if(Row["AllowQuickFilter"] != System.DBNull.Value)
					pF_AllowQuickFilter = bool.Parse(Row["AllowQuickFilter"].ToString());
				if(Row["TreeWidth"] != System.DBNull.Value)
					pF_TreeWidth = int.Parse(Row["TreeWidth"].ToString());
				if(Row["TreeHeight"] != System.DBNull.Value)
					pF_TreeHeight = int.Parse(Row["TreeHeight"].ToString());
				if(Row["CustOrder"] != System.DBNull.Value)
					pF_CustOrder = (string)Row["CustOrder"];
				if(Row["TreeNullValue"] != System.DBNull.Value)
					pF_TreeNullValue = (string)Row["TreeNullValue"];
				if(Row["LGT"] != System.DBNull.Value)
					pF_LGT = bool.Parse(Row["LGT"].ToString());
				if(Row["pHeight"] != System.DBNull.Value)
					pF_pHeight = int.Parse(Row["pHeight"].ToString());
				if(Row["pWidth"] != System.DBNull.Value)
					pF_pWidth = int.Parse(Row["pWidth"].ToString());
				if(Row["Child"] != System.DBNull.Value)
					pF_Child = (string)Row["Child"];
				// DBTab is numeric in the row and parsed as int, even though its name reads like
				// the text columns around it.
				if(Row["DBTab"] != System.DBNull.Value)
					pF_DBTab = int.Parse(Row["DBTab"].ToString());
				if(Row["ShowHelp"] != System.DBNull.Value)
					pF_ShowHelp = bool.Parse(Row["ShowHelp"].ToString());
				if(Row["QSVariable"] != System.DBNull.Value)
					pF_QSVariable = (string)Row["QSVariable"];
				if(Row["HideErr"] != System.DBNull.Value)
					pF_HideErr = bool.Parse(Row["HideErr"].ToString());
				if(Row["SectionName"] != System.DBNull.Value)
					pF_SectionName = (string)Row["SectionName"];
				if(Row["GroupID"] != System.DBNull.Value)
					pF_GroupID = (string)Row["GroupID"];
				if(Row["AutoPageOff"] != System.DBNull.Value)
					pF_AutoPageOff = bool.Parse(Row["AutoPageOff"].ToString());
				if(Row["p1"] != System.DBNull.Value)
					pF_p1 = (string)Row["p1"];
				if(Row["p2"] != System.DBNull.Value)
					pF_p2 = (string)Row["p2"];
				if(Row["b1"] != System.DBNull.Value)
					pF_b1 = bool.Parse(Row["b1"].ToString());
				if(Row["b2"] != System.DBNull.Value)
					pF_b2 = bool.Parse(Row["b2"].ToString());
				if(Row["ToTrans"] != System.DBNull.Value)
					pF_ToTrans = bool.Parse(Row["ToTrans"].ToString());
				if(Row["HideTitle"] != System.DBNull.Value)
					pF_HideTitle = bool.Parse(Row["HideTitle"].ToString());
				if(Row["DefFField"] != System.DBNull.Value)
					pF_DefFField = (string)Row["DefFField"];
				if(Row["DynamicTitle"] != System.DBNull.Value)
					pF_DynamicTitle = bool.Parse(Row["DynamicTitle"].ToString());
				if(Row["AllowEditGrid"] != System.DBNull.Value)
					pF_AllowEditGrid = bool.Parse(Row["AllowEditGrid"].ToString());
				if(Row["EditDataspy"] != System.DBNull.Value)
					pF_EditDataspy = bool.Parse(Row["EditDataspy"].ToString());
				if(Row["Customize"] != System.DBNull.Value)
					pF_Customize = bool.Parse(Row["Customize"].ToString());
				if(Row["CondFormatGrid"] != System.DBNull.Value)
					pF_CondFormatGrid = (string)Row["CondFormatGrid"];
				if(Row["TryCatchSQL"] != System.DBNull.Value)
					pF_TryCatchSQL = bool.Parse(Row["TryCatchSQL"].ToString());
				if(Row["EnableSystemTran"] != System.DBNull.Value)
					pF_EnableSystemTran = bool.Parse(Row["EnableSystemTran"].ToString());
                // The Columns check comes first and && short-circuits, so a result set without a
                // NoLoadList column leaves the field false instead of throwing. The same guard
                // protects AllowChangePK, AllowNoLogin, FilterOnChange, Readonly and _UserID
                // below.
                if(Row.Table.Columns["NoLoadList"] != null && Row["NoLoadList"] != System.DBNull.Value)
					pF_NoLoadList = bool.Parse(Row["NoLoadList"].ToString());
				if(Row["ShowDayPilot"] != System.DBNull.Value)
					pF_ShowDayPilot = bool.Parse(Row["ShowDayPilot"].ToString());
				if(Row["NoReset"] != System.DBNull.Value)
					pF_NoReset = bool.Parse(Row["NoReset"].ToString());
				if(Row["DayPilotWidth"] != System.DBNull.Value)
					pF_DayPilotWidth = int.Parse(Row["DayPilotWidth"].ToString());
				if(Row["DayPilotHeight"] != System.DBNull.Value)
					pF_DayPilotHeight = int.Parse(Row["DayPilotHeight"].ToString());
				if(Row["SQLTLine"] != System.DBNull.Value)
					pF_SQLTLine = (string)Row["SQLTLine"];
				if(Row["TLinePostback"] != System.DBNull.Value)
					pF_TLinePostback = bool.Parse(Row["TLinePostback"].ToString());
                if (Row.Table.Columns["AllowChangePK"] != null && Row["AllowChangePK"] != System.DBNull.Value)
                    pF_AllowChangePK = bool.Parse(Row["AllowChangePK"].ToString());
                if (Row.Table.Columns["AllowNoLogin"] != null && Row["AllowNoLogin"] != System.DBNull.Value)
                    pF_AllowNoLogin = bool.Parse(Row["AllowNoLogin"].ToString());
                // FilterOnChange is text. When the column is present and not null it is cast like
                // other strings; when absent or null the field stays null.
                if (Row.Table.Columns["FilterOnChange"] != null && Row["FilterOnChange"] != System.DBNull.Value)
                    pF_FilterOnChange = (string)Row["FilterOnChange"];
				if(Row["FieldTreeTooltipID"] != System.DBNull.Value)
					pF_FieldTreeTooltipID = (string)Row["FieldTreeTooltipID"];
				// CurrentFilterCond is numeric and parsed as int. A NULL leaves 0, which DB_Update
				// later sends back as 0.
				if(Row["CurrentFilterCond"] != System.DBNull.Value)
					pF_CurrentFilterCond = int.Parse(Row["CurrentFilterCond"].ToString());
				if(Row["p3"] != System.DBNull.Value)
					pF_p3 = (string)Row["p3"];
				if(Row["p4"] != System.DBNull.Value)
					pF_p4 = (string)Row["p4"];
				if(Row["b3"] != System.DBNull.Value)
					pF_b3 = bool.Parse(Row["b3"].ToString());
				if(Row["b4"] != System.DBNull.Value)
					pF_b4 = bool.Parse(Row["b4"].ToString());
				if(Row["ConfirmChanges"] != System.DBNull.Value)
					pF_ConfirmChanges = bool.Parse(Row["ConfirmChanges"].ToString());
				if(Row["WorkflowID"] != System.DBNull.Value)
					pF_WorkflowID = (string)Row["WorkflowID"];
                // The row column is named Readonly while the property is F_ReadOnly. The value is
                // written straight to pF_Readonly, so the difference in spelling does not affect
                // loading.
                if (Row.Table.Columns["Readonly"] != null && Row["Readonly"] != System.DBNull.Value)
                    pF_Readonly = bool.Parse(Row["Readonly"].ToString());
                // _UserID is stored separately from the UserID column read earlier, so one row can
                // carry two different user identifiers on the same object.
                if (Row.Table.Columns["_UserID"] != null && Row["_UserID"] != System.DBNull.Value)
                    pF__UserID = (string)Row["_UserID"];
            }
			#endregion

			#region Custom Properties

            //Custom Buttons
            //! -1 : Use Autolist System
            //!  0 : Hide
            //!  1 : Show
            public int CustomNEWVisible = -1; // NEW Visibility
            /// <summary>
            /// Each Custom setting is a plain field set to -1 for every new instance. Apart from
            /// these initialisers, nothing in this class reads or writes them: neither the
            /// constructor nor either DB_Update overload does. A value set on one object therefore
            /// lasts only for that object and is absent from the object DB_Update returns.
            /// </summary>
            public int CustomNEWReadOnly = -1; // NEW ReadOnly

            public int CustomDELETEVisible = -1; // DELETE Visibility
            /// <summary>
            /// DELETE read-only is the only Custom setting kept behind a property. The property
            /// adds no check or conversion, so it holds the same -1/0/1 values as the public fields
            /// around it.
            /// </summary>
            int pCustomDELETEReadOnly = -1; // DELETE Readonly
            public int CustomDELETEReadOnly
            {
                get { return pCustomDELETEReadOnly; }
                set { pCustomDELETEReadOnly = value; }
            }

            public int CustomSAVEVisible = -1; // SAVE Visibility
            public int CustomSAVEReadOnly = -1; // SAVE ReadOnly

            /// <summary>
            /// The LIST, TIMELINE, DAYPILOT and TREE settings use the same -1/0/1 scheme as the
            /// buttons. Nothing in this class links them to F_ShowGrid, F_ShowTLine, F_ShowDayPilot
            /// or F_ShowTree, which come from the table.
            /// </summary>
            public int CustomGridVisible = -1; // LIST Visibility
            public int CustomTLineVisible = -1; // TIMELINE Visibility
            public int CustomDPilotVisible = -1; // DAYPILOT Visibility
            public int CustomTreeVisible = -1; // TREE Visibility

            /// <summary>
            /// The lettered settings are independent fields with the same -1 default. Several share
            /// a label in their trailing comment, but each is its own value: setting Custom0Visible
            /// leaves Custom02Visible unchanged, and CustomA1–A3 are separate from CustomAVisible.
            /// </summary>
            public int Custom0Visible = -1; // CUSTOM BUTTON 0 Visibility
            public int Custom02Visible = -1; // CUSTOM BUTTON 0 Visibility
            public int CustomAVisible = -1; // CUSTOM BUTTON A Visibility
            public int CustomA1Visible = -1; // CUSTOM BUTTON A Visibility
            public int CustomA2Visible = -1; // CUSTOM BUTTON A Visibility
            public int CustomA3Visible = -1; // CUSTOM BUTTON A Visibility
            public int CustomBVisible = -1; // CUSTOM BUTTON B Visibility
            public int CustomCVisible = -1; // CUSTOM BUTTON C Visibility
            public int CustomC2Visible = -1; // CUSTOM BUTTON C Visibility
            public int CustomDVisible = -1; // CUSTOM BUTTON D Visibility
            public int CustomD2Visible = -1; // CUSTOM BUTTON D Visibility
            public int CustomEVisible = -1; // CUSTOM BUTTON E Visibility
            public int CustomE2Visible = -1; // CUSTOM BUTTON E Visibility
            public int CustomFVisible = -1; // CUSTOM BUTTON F Visibility

			#endregion

			#region Load Query Methods

			/// <summary>
			/// Runs Bramero_Vision_Forms_GetByIDToUse with the form and user identifiers and casts
			/// the helper's single-row result to dtVS_Forms. A null result passes through the cast
			/// as null, so callers must check for it. Any other object type would throw
			/// InvalidCastException at the cast.
			/// </summary>
			public static dtVS_Forms DB_GetByIDToUse ( string _FormID , string _UserID )
			{
				// The Type object goes to the helper together with the procedure name and
				// parameters. The return statement then casts whatever object the helper produces
				// back to dtVS_Forms.
				System.Type type = typeof(dtVS_Forms);
				string query = "Bramero_Vision_Forms_GetByIDToUse";
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
                     new System.Data.SqlClient.SqlParameter("@pFormID",_FormID)
					, new System.Data.SqlClient.SqlParameter("@pUserID",_UserID)
				};
				return (dtVS_Forms)Bramero.Base.Data.DataReader.MSSQL_DB_GetRow ( type , query , aParam );
			}

			
			public static void DB_Generate ( string _TableName , string _FormID , string _Type , int _ColumnCount , string _TablePrefix , string _GroupID , string _PanelGroup )
			{
				// The procedure name is the only thing that distinguishes this call from
				// DB_CopyForm or DB_Remove, which use the same helper.
				string query = "Bramero_Vision_Forms_Generate";
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
                     new System.Data.SqlClient.SqlParameter("@pFormID",_FormID)
					, new System.Data.SqlClient.SqlParameter("@pTableName",_TableName)
					, new System.Data.SqlClient.SqlParameter("@pType",_Type)
					, new System.Data.SqlClient.SqlParameter("@pColumnCount",_ColumnCount)
					, new System.Data.SqlClient.SqlParameter("@pTablePrefix",_TablePrefix)
					, new System.Data.SqlClient.SqlParameter("@pGroupID",_GroupID)
					, new System.Data.SqlClient.SqlParameter("@pPanelGroup",_PanelGroup)
				};
				Bramero.Base.Data.DataReader.MSSQL_DB_Remove ( query , aParam );
			}

			
			/// <summary>
			/// Runs Bramero_Vision_Forms_CopyForm with the source form id, the new id and a group
			/// id, all strings. Nothing is returned, so any outcome, such as an existing new id,
			/// shows only in what the procedure does or raises.
			/// </summary>
			public static void DB_CopyForm ( string _FormID , string _NewFormID , string _GroupID )
			{
				string query = "Bramero_Vision_Forms_CopyForm";
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
                     new System.Data.SqlClient.SqlParameter("@pFormID",_FormID)
					, new System.Data.SqlClient.SqlParameter("@pNewFormID",_NewFormID)
					, new System.Data.SqlClient.SqlParameter("@pGroupID",_GroupID)
				};
				Bramero.Base.Data.DataReader.MSSQL_DB_Remove ( query , aParam );
			}

			
			/// <summary>
			/// Runs Bramero_Vision_Forms_GetButtonRights and joins the first column of every
			/// returned row with commas, ignoring any further columns. Example: rows "NEW", "SAVE",
			/// "DELETE" give "NEW,SAVE,DELETE". A single row gives its value with no comma, and no
			/// rows give an empty string. A DBNull cell turns into an empty item, so rows "NEW" and
			/// NULL give "NEW,".
			/// </summary>
			public static string DB_GetButtonRights ( string _FormID , string _UserID , string _LangID )
			{
                string QValue = string.Empty;
				string query = "Bramero_Vision_Forms_GetButtonRights";
				System.Data.DataTable dt;
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
                     new System.Data.SqlClient.SqlParameter("@pFormID",_FormID)
					, new System.Data.SqlClient.SqlParameter("@pUserID",_UserID)
					, new System.Data.SqlClient.SqlParameter("@pLangID",_LangID)
				};
				dt =  Bramero.Base.Data.DataReader.MSSQL_DBDT_Get ( query , aParam );
                // jj counts the items already appended, so a comma goes before every item except
                // the first. With jj = 0 on the first row nothing is prefixed.
                int jj = 0;
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    QValue = QValue + (jj > 0 ? "," : string.Empty) + row[0].ToString();
                    jj++;
                }
                return QValue;

            }

			
			/// <summary>
			/// Runs Bramero_Vision_Forms_GenerateProcUpdate and concatenates the first column of
			/// all returned rows in row order with no separator. Example: rows "AB" and "CD" give
			/// "ABCD". No rows give an empty string rather than an exception, unlike
			/// DB_GenerateUpdateProc.
			/// </summary>
			public static string DB_GenerateProcUpdate ( string _FormID )
			{
                string QValue = string.Empty;
				string query = "Bramero_Vision_Forms_GenerateProcUpdate";
                System.Data.DataTable dt;
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
                     new System.Data.SqlClient.SqlParameter("@pFormID",_FormID)
				};
                dt = Bramero.Base.Data.DataReader.MSSQL_DBDT_Get(query, aParam);
                int jj = 0;
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    QValue = QValue + row[0].ToString();
                    jj++;
                }
                return QValue;
            }

			
			/// <summary>
			/// Runs Bramero_Vision_Forms_GenerateUpdateProc and returns only the first column of
			/// the first row as text, ignoring other rows and columns. When no row comes back,
			/// DefaultView[0] throws instead of returning an empty string. A DBNull in that cell
			/// gives an empty string.
			/// </summary>
			public static string DB_GenerateUpdateProc ( string _FormID )
			{
				string query = "Bramero_Vision_Forms_GenerateUpdateProc";
				System.Data.DataTable dt;
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
                     new System.Data.SqlClient.SqlParameter("@pFormID",_FormID)
				};
				 dt =  Bramero.Base.Data.DataReader.MSSQL_DBDT_Get ( query , aParam );
				return dt.DefaultView[0][0].ToString();
			}

			
			/// <summary>
			/// Runs Bramero_Vision_Forms_UpdateStructure for one form through MSSQL_DB_Update. The
			/// parameter collection that helper returns is not used, so the caller learns nothing
			/// back.
			/// </summary>
			public static void DB_UpdateStructure ( string _FormID )
			{
				string query = "Bramero_Vision_Forms_UpdateStructure";
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
                     new System.Data.SqlClient.SqlParameter("@pFormID",_FormID)
				};
				Bramero.Base.Data.DataReader.MSSQL_DB_Update ( query , aParam );
			}

			
			/// <summary>
			/// Same shape as DB_UpdateStructure but runs Bramero_Vision_Forms_UpdateDBTypes. Only
			/// the form id is sent, and nothing is read back.
			/// </summary>
			public static void DB_UpdateDBTypes ( string _FormID )
			{
				string query = "Bramero_Vision_Forms_UpdateDBTypes";
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
                     new System.Data.SqlClient.SqlParameter("@pFormID",_FormID)
				};
				Bramero.Base.Data.DataReader.MSSQL_DB_Update ( query , aParam );
			}

			
			/// <summary>
			/// Runs Bramero_Vision_Forms_UpdateField for one field of one form. Both ids are
			/// strings in the order form then field, so swapping them still compiles.
			/// </summary>
			public static void DB_UpdateField ( string _FormID , string _FieldID )
			{
				string query = "Bramero_Vision_Forms_UpdateField";
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
                     new System.Data.SqlClient.SqlParameter("@pFormID",_FormID)
					, new System.Data.SqlClient.SqlParameter("@pFieldID",_FieldID)
				};
				Bramero.Base.Data.DataReader.MSSQL_DB_Update ( query , aParam );
			}

			
			/// <summary>
			/// Takes no input and uses the MSSQL_DBDT_Get overload without a parameter array. Like
			/// DB_GenerateUpdateProc, it returns the first cell of the first row and throws when no
			/// row comes back.
			/// </summary>
			public static string DB_GenerateAddWhere ()
			{
				string query = "Bramero_Vision_Forms_GenerateAddWhere";
				System.Data.DataTable dt;
				dt =  Bramero.Base.Data.DataReader.MSSQL_DBDT_Get ( query );
				return dt.DefaultView[0][0].ToString();
			}
  
            /// <summary>
            /// Parses this form's stored startup command text. It is the same as calling the
            /// overload with F_StartupCmd, so a null or empty value reaches the parser as it is.
            /// </summary>
            public dtVS_FormFields.sCommand[] Options_GetStartupCommands()
            {
                return Options_GetStartupCommands(F_StartupCmd);
            }

            /// <summary>
            /// Uses no instance state. Any command string is handed to Shareds.ParseCommands and
            /// its array returned, so callers can parse text other than this form's own startup
            /// commands.
            /// </summary>
            public dtVS_FormFields.sCommand[] Options_GetStartupCommands(string commands)
            {
                return Shareds.ParseCommands(commands);
            }
            
            public static string DB_ChangeFormName ( string _FormID , string _OLD_FormID)
			{
				string query = "Bramero_Vision_Forms_ChangeFormName";
				System.Data.DataTable dt;
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
                     new System.Data.SqlClient.SqlParameter("@pFormID",_FormID)
					, new System.Data.SqlClient.SqlParameter("@pOLD_FormID",_OLD_FormID)
				};
				 dt =  Bramero.Base.Data.DataReader.MSSQL_DBDT_Get ( query , aParam );
				return dt.DefaultView[0][0].ToString();
			}
            
            
			/// <summary>
			/// Runs Bramero_Vision_Forms_AddToolbar with the form id and an int size. The size is
			/// sent as a boxed integer, and nothing comes back to the caller.
			/// </summary>
			public static void DB_AddToolbar ( string _FormID , int _Size )
			{
				string query = "Bramero_Vision_Forms_AddToolbar";
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
                     new System.Data.SqlClient.SqlParameter("@pFormID",_FormID)
					, new System.Data.SqlClient.SqlParameter("@pSize",_Size)
				};
				Bramero.Base.Data.DataReader.MSSQL_DB_Update ( query , aParam );
			}

			
			/// <summary>
			/// Sends a group id and the _Filtr text to Bramero_Vision_Forms_GetByGroupID and casts
			/// the helper's result to an array of forms. A null result stays null. Both strings are
			/// passed unchanged, including null.
			/// </summary>
			public static dtVS_Forms[] DB_GetByGroupID ( string _GroupID , string _Filtr )
			{
				System.Type type = typeof(dtVS_Forms);
				string query = "Bramero_Vision_Forms_GetByGroupID";
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
                     new System.Data.SqlClient.SqlParameter("@pGroupID",_GroupID)
					, new System.Data.SqlClient.SqlParameter("@pFiltr",_Filtr)
				};
				return (dtVS_Forms[])Bramero.Base.Data.DataReader.MSSQL_DB_Get ( type , query , aParam );
			}

			
			/// <summary>
			/// Runs Bramero_Vision_Forms_AddStatements for one form through MSSQL_DB_Update,
			/// discarding the returned parameters.
			/// </summary>
			public static void DB_AddStatements ( string _FormID )
			{
				string query = "Bramero_Vision_Forms_AddStatements";
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
                     new System.Data.SqlClient.SqlParameter("@pFormID",_FormID)
				};
				Bramero.Base.Data.DataReader.MSSQL_DB_Update ( query , aParam );
			}

			
			/// <summary>
			/// Runs Bramero_Vision_Forms_SetGridColumns for one form through MSSQL_DB_Update,
			/// discarding the returned parameters.
			/// </summary>
			public static void DB_SetGridColumns ( string _FormID )
			{
				string query = "Bramero_Vision_Forms_SetGridColumns";
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
                     new System.Data.SqlClient.SqlParameter("@pFormID",_FormID)
				};
				Bramero.Base.Data.DataReader.MSSQL_DB_Update ( query , aParam );
			}
            
            /// <summary>
            /// Picks the table that updates target. It returns the override kept in p1
            /// (F_OptTableUpd) when that is neither null nor empty, and otherwise F_TableName.
            /// Example: p1 "Orders_Upd" with TableName "Orders" gives "Orders_Upd"; p1 "" or null
            /// gives "Orders". A p1 of a single space counts as set and is returned.
            /// </summary>
            public string GetTableToUpdate
            {
                get { if (F_OptTableUpd != null && F_OptTableUpd != string.Empty) return F_OptTableUpd; return F_TableName; }
            }

            #region Load Update Object

            /// <summary>
            /// Reads and writes the same field as F_b1, so this flag loads and saves through the b1
            /// column. Changing either property changes both.
            /// </summary>
            public bool F_LoadUpdateObject
			{
                get { return pF_b1; }
                set { pF_b1 = value; }
			}

            /// <summary>
            /// Shares pF_p1 with F_p1, and GetTableToUpdate checks it before F_TableName.
            /// </summary>
            public string F_OptTableUpd
            {
                get { return pF_p1; }
                set { pF_p1 = value; }
            }

            #endregion

            #region Popup Option

            /// <summary>
            /// Shares pF_b2 with F_b2 and is also the storage behind __DayPilotChangeStyle, so all
            /// three names always hold the same value.
            /// </summary>
            public bool F_AllowEditPopUp
            {
                get { return pF_b2; }
                set { pF_b2 = value; }
            }

            #endregion

            #region Form Type

            /// <summary>
            /// Codes for the form kinds stored as text in ObjType. The first eleven names get the
            /// values 0 to 10 in order, and every later name is an alias equal to one of them.
            /// FormList and LST are therefore the same value and compare equal. Calendar and
            /// calendar both equal CAL, so the case-sensitive parse in __ObjType accepts "CAL",
            /// "Calendar" and "calendar". MIX and StaticHTML have no alias.
            /// </summary>
            public enum eFormType
            {
                LST,
                MST,
                DTL,
                TRE,
                DTE,
                PUP,
                PUC,
                MIX,
                CAL,
                SCH,
                StaticHTML,
                FormList = LST,
                FormRecord = MST,
                FormListRecord = DTL,
                Mantiss = TRE,
                MantissListRecord = DTE,
                FormListPopUp = PUP,
                FormListPopUpPopUp = PUC,
                Calendar = CAL,
                calendar = CAL,
                Scheduler = SCH
            }
            /// <summary>
            /// Converts ObjType to the enum on every read with a case-sensitive Enum.Parse. It
            /// throws ArgumentNullException when ObjType is null, as on a fresh instance or after a
            /// NULL column, and ArgumentException for an unknown name such as "lst". Numeric text
            /// is accepted: "2" gives DTL. Setting stores value.ToString(). For a value with
            /// aliases, which of the equal names gets written is not fixed, but any of them parses
            /// back to the same value.
            /// </summary>
            public eFormType __ObjType
            {
                get { return (eFormType)System.Enum.Parse(typeof(eFormType), pF_ObjType ); }
                set { pF_ObjType = value.ToString(); }
            }

            #endregion
            #region DayPilot
            /// <summary>
            /// Shares pF_b3 with F_b3, so it is saved and loaded through the b3 column.
            /// </summary>
            public bool F_HidePopupButtons
            {
                get { return pF_b3; }
                set { pF_b3 = value; }
            }
            /// <summary>
            /// Shares pF_p3 with F_p3, so it is saved and loaded through the p3 column.
            /// </summary>
            public string F_ZTitle
            {
                get { return pF_p3; }
                set { pF_p3 = value; }
            }

            /// <summary>
            /// Shares pF_b4 with F_b4, so it is saved and loaded through the b4 column.
            /// </summary>
            public bool F_HideDefaultFilter
            {
                get { return pF_b4; }
                set { pF_b4 = value; }
            }

            /// <summary>
            /// The DayPilot options below have no columns of their own; each forwards to another
            /// form setting. For example, turning on __DayPilotAutoRefresh also turns on
            /// F_AllowQuickFilter, and the value is saved through the AllowQuickFilter column.
            /// </summary>
            public bool __DayPilotAutoRefresh
            {
                get { return F_AllowQuickFilter; }
                set { F_AllowQuickFilter = value; }
            }

            /// <summary>
            /// Same value as F_Customize; saved through the Customize column.
            /// </summary>
            public bool __DayPilotShowConfigure
            {
                get { return F_Customize; }
                set { F_Customize = value; }
            }

            /// <summary>
            /// Same value as F_AllowSorting, so a form that sorts its grid also reports this option
            /// as on.
            /// </summary>
            public bool __DayPilotChangeView
            {
                get { return F_AllowSorting; }
                set { F_AllowSorting = value; }
            }

            /// <summary>
            /// Goes through F_AllowEditPopUp to pF_b2, so it is the same value as F_b2 and
            /// F_AllowEditPopUp and is saved through the b2 column.
            /// </summary>
            public bool __DayPilotChangeStyle
            {
                get { return F_AllowEditPopUp; }
                set { F_AllowEditPopUp = value; }
            }

            /// <summary>
            /// Same value as F_AllowEditGrid; saved through the AllowEditGrid column.
            /// </summary>
            public bool __DayPilotShowNavigator
            {
                get { return F_AllowEditGrid; }
                set { F_AllowEditGrid = value; }
            }

            #endregion

			#endregion

			#region Properties

            /// <summary>
            /// F_ShowGrid_ and F_ShowTree_ are public fields separate from F_ShowGrid and
            /// F_ShowTree. They start false, are never filled from a row and are not sent by
            /// DB_Update, so they hold only what code sets on this instance.
            /// </summary>
            public bool F_ShowGrid_ = false;

            public bool F_ShowTree_ = false;

			/// <summary>
			/// Each backing field below pairs with a pass-through property. The constructor writes
			/// the backing fields directly, while both DB_Update overloads go through the
			/// properties.
			/// </summary>
			private string pF_FormID;
			public string F_FormID
			{
				get{ return pF_FormID; }
				set { pF_FormID = value; }
			}
			
			private string pF_QueryStringGridFieldID;
			public string F_QueryStringGridFieldID
			{
				get{ return pF_QueryStringGridFieldID; }
				set { pF_QueryStringGridFieldID = value; }
			}
			
			private string pF_QueryStringFieldID;
			public string F_QueryStringFieldID
			{
				get{ return pF_QueryStringFieldID; }
				set { pF_QueryStringFieldID = value; }
			}
			
			private string pF_QueryStringFieldUserID;
			public string F_QueryStringFieldUserID
			{
				get{ return pF_QueryStringFieldUserID; }
				set { pF_QueryStringFieldUserID = value; }
			}
			
			private string pF_Title;
			public string F_Title
			{
				get{ return pF_Title; }
				set { pF_Title = value; }
			}
			
			private string pF_SQLSelect;
			public string F_SQLSelect
			{
				get{ return pF_SQLSelect; }
				set { pF_SQLSelect = value; }
			}
			
			private string pF_SQLGridSelect;
			public string F_SQLGridSelect
			{
				get{ return pF_SQLGridSelect; }
				set { pF_SQLGridSelect = value; }
			}
			
			private string pF_SQLUpdate;
			public string F_SQLUpdate
			{
				get{ return pF_SQLUpdate; }
				set { pF_SQLUpdate = value; }
			}
			
			private string pF_SQLDelete;
			public string F_SQLDelete
			{
				get{ return pF_SQLDelete; }
				set { pF_SQLDelete = value; }
			}
			
			/// <summary>
			/// Flags read from the table default to false when the column is NULL, so a NULL and a
			/// stored false look the same here. DB_Update always sends a bool, so saving a loaded
			/// object stores false where the row held NULL.
			/// </summary>
			private bool pF_IsVirtualTable;
			public bool F_IsVirtualTable
			{
				get{ return pF_IsVirtualTable; }
				set { pF_IsVirtualTable = value; }
			}
			
			private bool pF_InDebug;
			public bool F_InDebug
			{
				get{ return pF_InDebug; }
				set { pF_InDebug = value; }
			}
			
			private bool pF_ShowSaveButton;
			public bool F_ShowSaveButton
			{
				get{ return pF_ShowSaveButton; }
				set { pF_ShowSaveButton = value; }
			}
			
			private bool pF_ShowDeleteButton;
			public bool F_ShowDeleteButton
			{
				get{ return pF_ShowDeleteButton; }
				set { pF_ShowDeleteButton = value; }
			}
			
			private bool pF_ShowNewButton;
			public bool F_ShowNewButton
			{
				get{ return pF_ShowNewButton; }
				set { pF_ShowNewButton = value; }
			}
			
			private string pF_PopupReturn;
			public string F_PopupReturn
			{
				get{ return pF_PopupReturn; }
				set { pF_PopupReturn = value; }
			}
			
			/// <summary>
			/// Sizes and counts default to 0 when the column is NULL. DB_Update sends the int as
			/// is, so saving a loaded object writes 0 where the row held NULL. Text fields differ:
			/// a null string is sent back as DBNull.
			/// </summary>
			private int pF_GridHeight;
			public int F_GridHeight
			{
				get{ return pF_GridHeight; }
				set { pF_GridHeight = value; }
			}
			
			private int pF_GridWidth;
			public int F_GridWidth
			{
				get{ return pF_GridWidth; }
				set { pF_GridWidth = value; }
			}
			
			private int pF_EditAreaWidth;
			public int F_EditAreaWidth
			{
				get{ return pF_EditAreaWidth; }
				set { pF_EditAreaWidth = value; }
			}
			
			private int pF_EditAreaHeight;
			public int F_EditAreaHeight
			{
				get{ return pF_EditAreaHeight; }
				set { pF_EditAreaHeight = value; }
			}
			
			private int pF_GridHeaderHeight;
			public int F_GridHeaderHeight
			{
				get{ return pF_GridHeaderHeight; }
				set { pF_GridHeaderHeight = value; }
			}
			
			/// <summary>
			/// Column-backed flag, distinct from the F_ShowGrid_ field declared above.
			/// </summary>
			private bool pF_ShowGrid;
			public bool F_ShowGrid
			{
				get{ return pF_ShowGrid; }
				set { pF_ShowGrid = value; }
			}
			
			private bool pF_ShowTree;
			public bool F_ShowTree
			{
				get{ return pF_ShowTree; }
				set { pF_ShowTree = value; }
			}
			
			private bool pF_GTAutoSize;
			public bool F_GTAutoSize
			{
				get{ return pF_GTAutoSize; }
				set { pF_GTAutoSize = value; }
			}
			
			/// <summary>
			/// Fallback target of GetTableToUpdate when F_OptTableUpd is null or empty.
			/// </summary>
			private string pF_TableName;
			public string F_TableName
			{
				get{ return pF_TableName; }
				set { pF_TableName = value; }
			}
			
			private string pF_TablePrefix;
			public string F_TablePrefix
			{
				get{ return pF_TablePrefix; }
				set { pF_TablePrefix = value; }
			}
			
			private string pF_SQLTreeSelect;
			public string F_SQLTreeSelect
			{
				get{ return pF_SQLTreeSelect; }
				set { pF_SQLTreeSelect = value; }
			}
			
			private bool pF_AllowExcelExport;
			public bool F_AllowExcelExport
			{
				get{ return pF_AllowExcelExport; }
				set { pF_AllowExcelExport = value; }
			}
			
			private string pF_ButtonTextNew;
			public string F_ButtonTextNew
			{
				get{ return pF_ButtonTextNew; }
				set { pF_ButtonTextNew = value; }
			}
			
			private string pF_ButtonTextDelete;
			public string F_ButtonTextDelete
			{
				get{ return pF_ButtonTextDelete; }
				set { pF_ButtonTextDelete = value; }
			}
			
			private string pF_ButtonTextSave;
			public string F_ButtonTextSave
			{
				get{ return pF_ButtonTextSave; }
				set { pF_ButtonTextSave = value; }
			}
			
			private string pF_FieldTreeDescription;
			public string F_FieldTreeDescription
			{
				get{ return pF_FieldTreeDescription; }
				set { pF_FieldTreeDescription = value; }
			}
			
			private string pF_FieldTreeID;
			public string F_FieldTreeID
			{
				get{ return pF_FieldTreeID; }
				set { pF_FieldTreeID = value; }
			}
			
			private string pF_FieldTreeParentID;
			public string F_FieldTreeParentID
			{
				get{ return pF_FieldTreeParentID; }
				set { pF_FieldTreeParentID = value; }
			}
			
			private string pF_FormDescription;
			public string F_FormDescription
			{
				get{ return pF_FormDescription; }
				set { pF_FormDescription = value; }
			}
			
			private bool pF_NoOverrideDefaulByLink;
			public bool F_NoOverrideDefaulByLink
			{
				get{ return pF_NoOverrideDefaulByLink; }
				set { pF_NoOverrideDefaulByLink = value; }
			}
			
			private string pF_PreLoadDefault;
			public string F_PreLoadDefault
			{
				get{ return pF_PreLoadDefault; }
				set { pF_PreLoadDefault = value; }
			}
			
			private string pF_AdminWhere;
			public string F_AdminWhere
			{
				get{ return pF_AdminWhere; }
				set { pF_AdminWhere = value; }
			}
			
			private string pF_UserWhere;
			public string F_UserWhere
			{
				get{ return pF_UserWhere; }
				set { pF_UserWhere = value; }
			}
			
			private int pF_PageSize;
			public int F_PageSize
			{
				get{ return pF_PageSize; }
				set { pF_PageSize = value; }
			}
			
			/// <summary>
			/// Also exposed as __DayPilotChangeView, so setting either changes both.
			/// </summary>
			private bool pF_AllowSorting;
			public bool F_AllowSorting
			{
				get{ return pF_AllowSorting; }
				set { pF_AllowSorting = value; }
			}
			
			private bool pF_AllowPagging;
			public bool F_AllowPagging
			{
				get{ return pF_AllowPagging; }
				set { pF_AllowPagging = value; }
			}
			
			private bool pF_ShowFilter;
			public bool F_ShowFilter
			{
				get{ return pF_ShowFilter; }
				set { pF_ShowFilter = value; }
			}
			
			private string pF_AddWhere;
			public string F_AddWhere
			{
				get{ return pF_AddWhere; }
				set { pF_AddWhere = value; }
			}
			
			private string pF_RegisterVariable;
			public string F_RegisterVariable
			{
				get{ return pF_RegisterVariable; }
				set { pF_RegisterVariable = value; }
			}
			
			private string pF_UpdateObject;
			public string F_UpdateObject
			{
				get{ return pF_UpdateObject; }
				set { pF_UpdateObject = value; }
			}
			
			private string pF_UserID;
			public string F_UserID
			{
				get{ return pF_UserID; }
				set { pF_UserID = value; }
			}
			
			private string pF_LangID;
			public string F_LangID
			{
				get{ return pF_LangID; }
				set { pF_LangID = value; }
			}
			
			private bool pF_ShowDataSpy;
			public bool F_ShowDataSpy
			{
				get{ return pF_ShowDataSpy; }
				set { pF_ShowDataSpy = value; }
			}
			
			private string pF_AltSavePrompt;
			public string F_AltSavePrompt
			{
				get{ return pF_AltSavePrompt; }
				set { pF_AltSavePrompt = value; }
			}
			
			private string pF_AltRequirePrompt;
			public string F_AltRequirePrompt
			{
				get{ return pF_AltRequirePrompt; }
				set { pF_AltRequirePrompt = value; }
			}
			
			private string pF_AltRecCountPrompt;
			public string F_AltRecCountPrompt
			{
				get{ return pF_AltRecCountPrompt; }
				set { pF_AltRecCountPrompt = value; }
			}
			
			private bool pF_DisableSGWhere;
			public bool F_DisableSGWhere
			{
				get{ return pF_DisableSGWhere; }
				set { pF_DisableSGWhere = value; }
			}
			
			private bool pF_DisableSOWhere;
			public bool F_DisableSOWhere
			{
				get{ return pF_DisableSOWhere; }
				set { pF_DisableSOWhere = value; }
			}
			
			/// <summary>
			/// Raw text for the form kind. __ObjType parses it on each read, and any text stored
			/// here, valid or not, is saved unchanged by DB_Update.
			/// </summary>
			private string pF_ObjType;
			public string F_ObjType
			{
				get{ return pF_ObjType; }
				set { pF_ObjType = value; }
			}
			
			private bool pF_ShowTLine;
			public bool F_ShowTLine
			{
				get{ return pF_ShowTLine; }
				set { pF_ShowTLine = value; }
			}
			
			private int pF_TLGroupWidth;
			public int F_TLGroupWidth
			{
				get{ return pF_TLGroupWidth; }
				set { pF_TLGroupWidth = value; }
			}
			
			private int pF_RowHeight;
			public int F_RowHeight
			{
				get{ return pF_RowHeight; }
				set { pF_RowHeight = value; }
			}
			
			private bool pF_RemHTMLTag;
			public bool F_RemHTMLTag
			{
				get{ return pF_RemHTMLTag; }
				set { pF_RemHTMLTag = value; }
			}
			
			private bool pF_MultiSelect;
			public bool F_MultiSelect
			{
				get{ return pF_MultiSelect; }
				set { pF_MultiSelect = value; }
			}
			
			private bool pF_AddNewIfEmpty;
			public bool F_AddNewIfEmpty
			{
				get{ return pF_AddNewIfEmpty; }
				set { pF_AddNewIfEmpty = value; }
			}
			
			/// <summary>
			/// Options_GetStartupCommands() parses this text; a null value is passed to the parser
			/// unchanged.
			/// </summary>
			private string pF_StartupCmd;
			public string F_StartupCmd
			{
				get{ return pF_StartupCmd; }
				set { pF_StartupCmd = value; }
			}
			
			private bool pF_NoSOAW;
			public bool F_NoSOAW
			{
				get{ return pF_NoSOAW; }
				set { pF_NoSOAW = value; }
			}
			
			private bool pF_NoSSAW;
			public bool F_NoSSAW
			{
				get{ return pF_NoSSAW; }
				set { pF_NoSSAW = value; }
			}
			
			/// <summary>
			/// Also exposed as __DayPilotAutoRefresh, so setting either changes both.
			/// </summary>
			private bool pF_AllowQuickFilter;
			public bool F_AllowQuickFilter
			{
				get{ return pF_AllowQuickFilter; }
				set { pF_AllowQuickFilter = value; }
			}
			
			private int pF_TreeWidth;
			public int F_TreeWidth
			{
				get{ return pF_TreeWidth; }
				set { pF_TreeWidth = value; }
			}
			
			private int pF_TreeHeight;
			public int F_TreeHeight
			{
				get{ return pF_TreeHeight; }
				set { pF_TreeHeight = value; }
			}
			
			private string pF_CustOrder;
			public string F_CustOrder
			{
				get{ return pF_CustOrder; }
				set { pF_CustOrder = value; }
			}
			
			private string pF_TreeNullValue;
			public string F_TreeNullValue
			{
				get{ return pF_TreeNullValue; }
				set { pF_TreeNullValue = value; }
			}
			
			private bool pF_LGT;
			public bool F_LGT
			{
				get{ return pF_LGT; }
				set { pF_LGT = value; }
			}
			
			private int pF_pHeight;
			public int F_pHeight
			{
				get{ return pF_pHeight; }
				set { pF_pHeight = value; }
			}
			
			private int pF_pWidth;
			public int F_pWidth
			{
				get{ return pF_pWidth; }
				set { pF_pWidth = value; }
			}
			
			private string pF_Child;
			public string F_Child
			{
				get{ return pF_Child; }
				set { pF_Child = value; }
			}
			
			private int pF_DBTab;
			public int F_DBTab
			{
				get{ return pF_DBTab; }
				set { pF_DBTab = value; }
			}
			
			private bool pF_ShowHelp;
			public bool F_ShowHelp
			{
				get{ return pF_ShowHelp; }
				set { pF_ShowHelp = value; }
			}
			
			private string pF_QSVariable;
			public string F_QSVariable
			{
				get{ return pF_QSVariable; }
				set { pF_QSVariable = value; }
			}
			
			private bool pF_HideErr;
			public bool F_HideErr
			{
				get{ return pF_HideErr; }
				set { pF_HideErr = value; }
			}
			
			private string pF_SectionName;
			public string F_SectionName
			{
				get{ return pF_SectionName; }
				set { pF_SectionName = value; }
			}
			
			private string pF_GroupID;
			public string F_GroupID
			{
				get{ return pF_GroupID; }
				set { pF_GroupID = value; }
			}
			
			private bool pF_AutoPageOff;
			public bool F_AutoPageOff
			{
				get{ return pF_AutoPageOff; }
				set { pF_AutoPageOff = value; }
			}
			
			/// <summary>
			/// Shared with F_OptTableUpd, so an override table name set through either property
			/// appears in both.
			/// </summary>
			private string pF_p1;
			public string F_p1
			{
				get{ return pF_p1; }
				set { pF_p1 = value; }
			}
			
			/// <summary>
			/// Unlike p1 and p3, p2 has no second name in this class.
			/// </summary>
			private string pF_p2;
			public string F_p2
			{
				get{ return pF_p2; }
				set { pF_p2 = value; }
			}
			
			/// <summary>
			/// Shared with F_LoadUpdateObject.
			/// </summary>
			private bool pF_b1;
			public bool F_b1
			{
				get{ return pF_b1; }
				set { pF_b1 = value; }
			}
			
			/// <summary>
			/// Shared with F_AllowEditPopUp and, through it, __DayPilotChangeStyle.
			/// </summary>
			private bool pF_b2;
			public bool F_b2
			{
				get{ return pF_b2; }
				set { pF_b2 = value; }
			}
			
			private bool pF_ToTrans;
			public bool F_ToTrans
			{
				get{ return pF_ToTrans; }
				set { pF_ToTrans = value; }
			}
			
			private bool pF_HideTitle;
			public bool F_HideTitle
			{
				get{ return pF_HideTitle; }
				set { pF_HideTitle = value; }
			}
			
			private string pF_DefFField;
			public string F_DefFField
			{
				get{ return pF_DefFField; }
				set { pF_DefFField = value; }
			}
			
			private bool pF_DynamicTitle;
			public bool F_DynamicTitle
			{
				get{ return pF_DynamicTitle; }
				set { pF_DynamicTitle = value; }
			}
			
			/// <summary>
			/// Also exposed as __DayPilotShowNavigator.
			/// </summary>
			private bool pF_AllowEditGrid;
			public bool F_AllowEditGrid
			{
				get{ return pF_AllowEditGrid; }
				set { pF_AllowEditGrid = value; }
			}
			
			private bool pF_EditDataspy;
			public bool F_EditDataspy
			{
				get{ return pF_EditDataspy; }
				set { pF_EditDataspy = value; }
			}
			
			/// <summary>
			/// Also exposed as __DayPilotShowConfigure.
			/// </summary>
			private bool pF_Customize;
			public bool F_Customize
			{
				get{ return pF_Customize; }
				set { pF_Customize = value; }
			}
			
			private string pF_CondFormatGrid;
			public string F_CondFormatGrid
			{
				get{ return pF_CondFormatGrid; }
				set { pF_CondFormatGrid = value; }
			}
			
			private bool pF_TryCatchSQL;
			public bool F_TryCatchSQL
			{
				get{ return pF_TryCatchSQL; }
				set { pF_TryCatchSQL = value; }
			}
			
			private bool pF_EnableSystemTran;
			public bool F_EnableSystemTran
			{
				get{ return pF_EnableSystemTran; }
				set { pF_EnableSystemTran = value; }
			}
			
			/// <summary>
			/// Loaded only when the row's table has a NoLoadList column; otherwise it stays false.
			/// </summary>
			private bool pF_NoLoadList;
			public bool F_NoLoadList
			{
				get{ return pF_NoLoadList; }
				set { pF_NoLoadList = value; }
			}
			
			private bool pF_ShowDayPilot;
			public bool F_ShowDayPilot
			{
				get{ return pF_ShowDayPilot; }
				set { pF_ShowDayPilot = value; }
			}
			
			private bool pF_NoReset;
			public bool F_NoReset
			{
				get{ return pF_NoReset; }
				set { pF_NoReset = value; }
			}
			
			private int pF_DayPilotWidth;
			public int F_DayPilotWidth
			{
				get{ return pF_DayPilotWidth; }
				set { pF_DayPilotWidth = value; }
			}
			
			private int pF_DayPilotHeight;
			public int F_DayPilotHeight
			{
				get{ return pF_DayPilotHeight; }
				set { pF_DayPilotHeight = value; }
			}
			
			private string pF_SQLTLine;
			public string F_SQLTLine
			{
				get{ return pF_SQLTLine; }
				set { pF_SQLTLine = value; }
			}
			
			private bool pF_TLinePostback;
			public bool F_TLinePostback
			{
				get{ return pF_TLinePostback; }
				set { pF_TLinePostback = value; }
			}
			
			/// <summary>
			/// Loaded only when an AllowChangePK column exists; otherwise false.
			/// </summary>
			private bool pF_AllowChangePK;
			public bool F_AllowChangePK
			{
				get{ return pF_AllowChangePK; }
				set { pF_AllowChangePK = value; }
			}
			
			/// <summary>
			/// Loaded only when an AllowNoLogin column exists; otherwise false.
			/// </summary>
			private bool pF_AllowNoLogin;
			public bool F_AllowNoLogin
			{
				get{ return pF_AllowNoLogin; }
				set { pF_AllowNoLogin = value; }
			}
			
			/// <summary>
			/// Loaded only when a FilterOnChange column exists; otherwise null, which DB_Update
			/// sends as DBNull.
			/// </summary>
			private string pF_FilterOnChange;
			public string F_FilterOnChange
			{
				get{ return pF_FilterOnChange; }
				set { pF_FilterOnChange = value; }
			}
			
			private string pF_FieldTreeTooltipID;
			public string F_FieldTreeTooltipID
			{
				get{ return pF_FieldTreeTooltipID; }
				set { pF_FieldTreeTooltipID = value; }
			}
			
			private int pF_CurrentFilterCond;
			public int F_CurrentFilterCond
			{
				get{ return pF_CurrentFilterCond; }
				set { pF_CurrentFilterCond = value; }
			}
			
			/// <summary>
			/// Shared with F_ZTitle.
			/// </summary>
			private string pF_p3;
			public string F_p3
			{
				get{ return pF_p3; }
				set { pF_p3 = value; }
			}
			
			/// <summary>
			/// Unlike p1 and p3, p4 has no second name in this class.
			/// </summary>
			private string pF_p4;
			public string F_p4
			{
				get{ return pF_p4; }
				set { pF_p4 = value; }
			}
			
			/// <summary>
			/// Shared with F_HidePopupButtons.
			/// </summary>
			private bool pF_b3;
			public bool F_b3
			{
				get{ return pF_b3; }
				set { pF_b3 = value; }
			}
			
			/// <summary>
			/// Shared with F_HideDefaultFilter.
			/// </summary>
			private bool pF_b4;
			public bool F_b4
			{
				get{ return pF_b4; }
				set { pF_b4 = value; }
			}
			
			private bool pF_ConfirmChanges;
			public bool F_ConfirmChanges
			{
				get{ return pF_ConfirmChanges; }
				set { pF_ConfirmChanges = value; }
			}
			
			private string pF_WorkflowID;
			public string F_WorkflowID
			{
				get{ return pF_WorkflowID; }
				set { pF_WorkflowID = value; }
			}

            private bool pF_Readonly;
            public bool F_ReadOnly
            {
                get { return pF_Readonly; }
                set { pF_Readonly = value; }
            }
            
			private string pF__UserID;
			public string F__UserID
			{
				get{ return pF__UserID; }
				set { pF__UserID = value; }
			}

			#endregion

			#region Update Methods

			public static dtVS_Forms DB_Update (
				string _FormID , string _QueryStringGridFieldID , string _QueryStringFieldID , string _QueryStringFieldUserID , string _Title , string _SQLSelect , string _SQLGridSelect , string _SQLUpdate , string _SQLDelete , bool _IsVirtualTable , bool _InDebug , bool _ShowSaveButton , bool _ShowDeleteButton , bool _ShowNewButton , string _PopupReturn , int _GridHeight , int _GridWidth , int _EditAreaWidth , int _EditAreaHeight , int _GridHeaderHeight , bool _ShowGrid , bool _ShowTree , bool _GTAutoSize , string _TableName , string _TablePrefix , string _SQLTreeSelect , bool _AllowExcelExport , string _ButtonTextNew , string _ButtonTextDelete , string _ButtonTextSave , string _FieldTreeDescription , string _FieldTreeID , string _FieldTreeParentID , string _FormDescription , bool _NoOverrideDefaulByLink , string _PreLoadDefault , string _AdminWhere , string _UserWhere , int _PageSize , bool _AllowSorting , bool _AllowPagging , bool _ShowFilter , string _AddWhere , string _RegisterVariable , string _UpdateObject , string _UserID , string _LangID , bool _ShowDataSpy , string _AltSavePrompt , string _AltRequirePrompt , string _AltRecCountPrompt , bool _DisableSGWhere , bool _DisableSOWhere , string _ObjType , bool _ShowTLine , int _TLGroupWidth , int _RowHeight , bool _RemHTMLTag , bool _MultiSelect , bool _AddNewIfEmpty , string _StartupCmd , bool _NoSOAW , bool _NoSSAW , bool _AllowQuickFilter , int _TreeWidth , int _TreeHeight , string _CustOrder , string _TreeNullValue , bool _LGT , int _pHeight , int _pWidth , string _Child , int _DBTab , bool _ShowHelp , string _QSVariable , bool _HideErr , string _SectionName , string _GroupID , bool _AutoPageOff , string _p1 , string _p2 , bool _b1 , bool _b2 , bool _ToTrans , bool _HideTitle , string _DefFField , bool _DynamicTitle , bool _AllowEditGrid , bool _EditDataspy , bool _Customize , string _CondFormatGrid , bool _TryCatchSQL , bool _EnableSystemTran , bool _NoLoadList , bool _ShowDayPilot , bool _NoReset , int _DayPilotWidth , int _DayPilotHeight , string _SQLTLine , bool _TLinePostback , bool _AllowChangePK , bool _AllowNoLogin , string _FilterOnChange , string _FieldTreeTooltipID , int _CurrentFilterCond , string _p3 , string _p4 , bool _b3 , bool _b4 , bool _ConfirmChanges , string _WorkflowID, bool _Readonly, string __UserID
			)
			{
				// @pFormID is built by hand because it is the one parameter read back after the
				// call. Its direction is InputOutput and its type String. Size 50 sets the
				// declared length the parameter carries both in and out.
				System.Data.SqlClient.SqlParameter returningParameter = new System.Data.SqlClient.SqlParameter ();
								returningParameter.ParameterName="@pFormID";
				returningParameter.Value=_FormID;		
				returningParameter.Direction = System.Data.ParameterDirection.InputOutput;
                returningParameter.DbType = System.Data.DbType.String;
				returningParameter.Size = 50;
				// A null text argument becomes DBNull.Value, so the procedure receives SQL NULL.
				// Bool and int arguments are always sent as values, so false and 0 are stored
				// rather than NULL. The (object) cast is needed because a conditional needs one
				// type for both branches, and string and DBNull have none in common.
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
					returningParameter
					, new System.Data.SqlClient.SqlParameter("@pQueryStringGridFieldID", _QueryStringGridFieldID==null?(object)System.DBNull.Value:_QueryStringGridFieldID)
					, new System.Data.SqlClient.SqlParameter("@pQueryStringFieldID", _QueryStringFieldID==null?(object)System.DBNull.Value:_QueryStringFieldID)
					, new System.Data.SqlClient.SqlParameter("@pQueryStringFieldUserID", _QueryStringFieldUserID==null?(object)System.DBNull.Value:_QueryStringFieldUserID)
					, new System.Data.SqlClient.SqlParameter("@pTitle", _Title==null?(object)System.DBNull.Value:_Title)
					, new System.Data.SqlClient.SqlParameter("@pSQLSelect", _SQLSelect==null?(object)System.DBNull.Value:_SQLSelect)
					, new System.Data.SqlClient.SqlParameter("@pSQLGridSelect", _SQLGridSelect==null?(object)System.DBNull.Value:_SQLGridSelect)
					, new System.Data.SqlClient.SqlParameter("@pSQLUpdate", _SQLUpdate==null?(object)System.DBNull.Value:_SQLUpdate)
					, new System.Data.SqlClient.SqlParameter("@pSQLDelete", _SQLDelete==null?(object)System.DBNull.Value:_SQLDelete)
					, new System.Data.SqlClient.SqlParameter("@pIsVirtualTable", _IsVirtualTable)
					, new System.Data.SqlClient.SqlParameter("@pInDebug", _InDebug)
					, new System.Data.SqlClient.SqlParameter("@pShowSaveButton", _ShowSaveButton)
					, new System.Data.SqlClient.SqlParameter("@pShowDeleteButton", _ShowDeleteButton)
					, new System.Data.SqlClient.SqlParameter("@pShowNewButton", _ShowNewButton)
					, new System.Data.SqlClient.SqlParameter("@pPopupReturn", _PopupReturn==null?(object)System.DBNull.Value:_PopupReturn)
					, new System.Data.SqlClient.SqlParameter("@pGridHeight", _GridHeight)
					, new System.Data.SqlClient.SqlParameter("@pGridWidth", _GridWidth)
					, new System.Data.SqlClient.SqlParameter("@pEditAreaWidth", _EditAreaWidth)
					, new System.Data.SqlClient.SqlParameter("@pEditAreaHeight", _EditAreaHeight)
					, new System.Data.SqlClient.SqlParameter("@pGridHeaderHeight", _GridHeaderHeight)
					, new System.Data.SqlClient.SqlParameter("@pShowGrid", _ShowGrid)
					, new System.Data.SqlClient.SqlParameter("@pShowTree", _ShowTree)
					, new System.Data.SqlClient.SqlParameter("@pGTAutoSize", _GTAutoSize)
					, new System.Data.SqlClient.SqlParameter("@pTableName", _TableName==null?(object)System.DBNull.Value:_TableName)
					, new System.Data.SqlClient.SqlParameter("@pTablePrefix", _TablePrefix==null?(object)System.DBNull.Value:_TablePrefix)
					, new System.Data.SqlClient.SqlParameter("@pSQLTreeSelect", _SQLTreeSelect==null?(object)System.DBNull.Value:_SQLTreeSelect)
					, new System.Data.SqlClient.SqlParameter("@pAllowExcelExport", _AllowExcelExport)
					, new System.Data.SqlClient.SqlParameter("@pButtonTextNew", _ButtonTextNew==null?(object)System.DBNull.Value:_ButtonTextNew)
					, new System.Data.SqlClient.SqlParameter("@pButtonTextDelete", _ButtonTextDelete==null?(object)System.DBNull.Value:_ButtonTextDelete)
					, new System.Data.SqlClient.SqlParameter("@pButtonTextSave", _ButtonTextSave==null?(object)System.DBNull.Value:_ButtonTextSave)
					, new System.Data.SqlClient.SqlParameter("@pFieldTreeDescription", _FieldTreeDescription==null?(object)System.DBNull.Value:_FieldTreeDescription)
					, new System.Data.SqlClient.SqlParameter("@pFieldTreeID", _FieldTreeID==null?(object)System.DBNull.Value:_FieldTreeID)
					, new System.Data.SqlClient.SqlParameter("@pFieldTreeParentID", _FieldTreeParentID==null?(object)System.DBNull.Value:_FieldTreeParentID)
					, new System.Data.SqlClient.SqlParameter("@pFormDescription", _FormDescription==null?(object)System.DBNull.Value:_FormDescription)
					, new System.Data.SqlClient.SqlParameter("@pNoOverrideDefaulByLink", _NoOverrideDefaulByLink)
					, new System.Data.SqlClient.SqlParameter("@pPreLoadDefault", _PreLoadDefault==null?(object)System.DBNull.Value:_PreLoadDefault)
					, new System.Data.SqlClient.SqlParameter("@pAdminWhere", _AdminWhere==null?(object)System.DBNull.Value:_AdminWhere)
					, new System.Data.SqlClient.SqlParameter("@pUserWhere", _UserWhere==null?(object)System.DBNull.Value:_UserWhere)
					, new System.Data.SqlClient.SqlParameter("@pPageSize", _PageSize)
					, new System.Data.SqlClient.SqlParameter("@pAllowSorting", _AllowSorting)
					, new System.Data.SqlClient.SqlParameter("@pAllowPagging", _AllowPagging)
					, new System.Data.SqlClient.SqlParameter("@pShowFilter", _ShowFilter)
					, new System.Data.SqlClient.SqlParameter("@pAddWhere", _AddWhere==null?(object)System.DBNull.Value:_AddWhere)
					, new System.Data.SqlClient.SqlParameter("@pRegisterVariable", _RegisterVariable==null?(object)System.DBNull.Value:_RegisterVariable)
					, new System.Data.SqlClient.SqlParameter("@pUpdateObject", _UpdateObject==null?(object)System.DBNull.Value:_UpdateObject)
					, new System.Data.SqlClient.SqlParameter("@pUserID", _UserID==null?(object)System.DBNull.Value:_UserID)
					, new System.Data.SqlClient.SqlParameter("@pLangID", _LangID==null?(object)System.DBNull.Value:_LangID)
					, new System.Data.SqlClient.SqlParameter("@pShowDataSpy", _ShowDataSpy)
					, new System.Data.SqlClient.SqlParameter("@pAltSavePrompt", _AltSavePrompt==null?(object)System.DBNull.Value:_AltSavePrompt)
					, new System.Data.SqlClient.SqlParameter("@pAltRequirePrompt", _AltRequirePrompt==null?(object)System.DBNull.Value:_AltRequirePrompt)
					, new System.Data.SqlClient.SqlParameter("@pAltRecCountPrompt", _AltRecCountPrompt==null?(object)System.DBNull.Value:_AltRecCountPrompt)
					, new System.Data.SqlClient.SqlParameter("@pDisableSGWhere", _DisableSGWhere)
					, new System.Data.SqlClient.SqlParameter("@pDisableSOWhere", _DisableSOWhere)
					, new System.Data.SqlClient.SqlParameter("@pObjType", _ObjType==null?(object)System.DBNull.Value:_ObjType)
					, new System.Data.SqlClient.SqlParameter("@pShowTLine", _ShowTLine)
					, new System.Data.SqlClient.SqlParameter("@pTLGroupWidth", _TLGroupWidth)
					, new System.Data.SqlClient.SqlParameter("@pRowHeight", _RowHeight)
					, new System.Data.SqlClient.SqlParameter("@pRemHTMLTag", _RemHTMLTag)
					, new System.Data.SqlClient.SqlParameter("@pMultiSelect", _MultiSelect)
					, new System.Data.SqlClient.SqlParameter("@pAddNewIfEmpty", _AddNewIfEmpty)
					, new System.Data.SqlClient.SqlParameter("@pStartupCmd", _StartupCmd==null?(object)System.DBNull.Value:_StartupCmd)
					, new System.Data.SqlClient.SqlParameter("@pNoSOAW", _NoSOAW)
					, new System.Data.SqlClient.SqlParameter("@pNoSSAW", _NoSSAW)
					, new System.Data.SqlClient.SqlParameter("@pAllowQuickFilter", _AllowQuickFilter)
					, new System.Data.SqlClient.SqlParameter("@pTreeWidth", _TreeWidth)
					, new System.Data.SqlClient.SqlParameter("@pTreeHeight", _TreeHeight)
					, new System.Data.SqlClient.SqlParameter("@pCustOrder", _CustOrder==null?(object)System.DBNull.Value:_CustOrder)
					, new System.Data.SqlClient.SqlParameter("@pTreeNullValue", _TreeNullValue==null?(object)System.DBNull.Value:_TreeNullValue)
					, new System.Data.SqlClient.SqlParameter("@pLGT", _LGT)
					, new System.Data.SqlClient.SqlParameter("@pHeight", _pHeight)
					, new System.Data.SqlClient.SqlParameter("@pWidth", _pWidth)
					, new System.Data.SqlClient.SqlParameter("@pChild", _Child==null?(object)System.DBNull.Value:_Child)
					, new System.Data.SqlClient.SqlParameter("@pDBTab", _DBTab)
					, new System.Data.SqlClient.SqlParameter("@pShowHelp", _ShowHelp)
					, new System.Data.SqlClient.SqlParameter("@pQSVariable", _QSVariable==null?(object)System.DBNull.Value:_QSVariable)
					, new System.Data.SqlClient.SqlParameter("@pHideErr", _HideErr)
					, new System.Data.SqlClient.SqlParameter("@pSectionName", _SectionName==null?(object)System.DBNull.Value:_SectionName)
					, new System.Data.SqlClient.SqlParameter("@pGroupID", _GroupID==null?(object)System.DBNull.Value:_GroupID)
					, new System.Data.SqlClient.SqlParameter("@pAutoPageOff", _AutoPageOff)
					, new System.Data.SqlClient.SqlParameter("@pp1", _p1==null?(object)System.DBNull.Value:_p1)
					, new System.Data.SqlClient.SqlParameter("@pp2", _p2==null?(object)System.DBNull.Value:_p2)
					, new System.Data.SqlClient.SqlParameter("@pb1", _b1)
					, new System.Data.SqlClient.SqlParameter("@pb2", _b2)
					, new System.Data.SqlClient.SqlParameter("@pToTrans", _ToTrans)
					, new System.Data.SqlClient.SqlParameter("@pHideTitle", _HideTitle)
					, new System.Data.SqlClient.SqlParameter("@pDefFField", _DefFField==null?(object)System.DBNull.Value:_DefFField)
					, new System.Data.SqlClient.SqlParameter("@pDynamicTitle", _DynamicTitle)
					, new System.Data.SqlClient.SqlParameter("@pAllowEditGrid", _AllowEditGrid)
					, new System.Data.SqlClient.SqlParameter("@pEditDataspy", _EditDataspy)
					, new System.Data.SqlClient.SqlParameter("@pCustomize", _Customize)
					, new System.Data.SqlClient.SqlParameter("@pCondFormatGrid", _CondFormatGrid==null?(object)System.DBNull.Value:_CondFormatGrid)
					, new System.Data.SqlClient.SqlParameter("@pTryCatchSQL", _TryCatchSQL)
					, new System.Data.SqlClient.SqlParameter("@pEnableSystemTran", _EnableSystemTran)
					, new System.Data.SqlClient.SqlParameter("@pNoLoadList", _NoLoadList)
					, new System.Data.SqlClient.SqlParameter("@pShowDayPilot", _ShowDayPilot)
					, new System.Data.SqlClient.SqlParameter("@pNoReset", _NoReset)
					, new System.Data.SqlClient.SqlParameter("@pDayPilotWidth", _DayPilotWidth)
					, new System.Data.SqlClient.SqlParameter("@pDayPilotHeight", _DayPilotHeight)
					, new System.Data.SqlClient.SqlParameter("@pSQLTLine", _SQLTLine==null?(object)System.DBNull.Value:_SQLTLine)
					, new System.Data.SqlClient.SqlParameter("@pTLinePostback", _TLinePostback)
					, new System.Data.SqlClient.SqlParameter("@pAllowChangePK", _AllowChangePK)
					, new System.Data.SqlClient.SqlParameter("@pAllowNoLogin", _AllowNoLogin)
					, new System.Data.SqlClient.SqlParameter("@pFilterOnChange", _FilterOnChange==null?(object)System.DBNull.Value:_FilterOnChange)
					, new System.Data.SqlClient.SqlParameter("@pFieldTreeTooltipID", _FieldTreeTooltipID==null?(object)System.DBNull.Value:_FieldTreeTooltipID)
					, new System.Data.SqlClient.SqlParameter("@pCurrentFilterCond", _CurrentFilterCond)
					, new System.Data.SqlClient.SqlParameter("@pp3", _p3==null?(object)System.DBNull.Value:_p3)
					, new System.Data.SqlClient.SqlParameter("@pp4", _p4==null?(object)System.DBNull.Value:_p4)
					, new System.Data.SqlClient.SqlParameter("@pb3", _b3)
					, new System.Data.SqlClient.SqlParameter("@pb4", _b4)
					, new System.Data.SqlClient.SqlParameter("@pConfirmChanges", _ConfirmChanges)
					, new System.Data.SqlClient.SqlParameter("@pWorkflowID", _WorkflowID==null?(object)System.DBNull.Value:_WorkflowID)
					, new System.Data.SqlClient.SqlParameter("@pReadonly", _Readonly)
					, new System.Data.SqlClient.SqlParameter("@p_UserID", __UserID==null?(object)System.DBNull.Value:__UserID)
				};
				// MSSQL_DB_Update returns the command's parameter collection, and the saved form
				// id is taken from it by the same "@pFormID" name.
				System.Data.SqlClient.SqlParameterCollection rParam = Bramero.Base.Data.DataReader.MSSQL_DB_Update ( "Bramero_Vision_Forms_Update" , aParam );
				dtVS_Forms dtO = new dtVS_Forms();
				// The cast requires the output value to be a string, so a DBNull output would
				// throw InvalidCastException here. Example: saving with _FormID "F1" and the
				// procedure leaving it as is gives F_FormID "F1".
				dtO.F_FormID = (string)rParam["@pFormID"].Value;
				// The remaining fields copy the arguments as they were passed, nulls included. The
				// returned object reflects what was sent, not what the database stored.
				dtO.F_QueryStringGridFieldID = _QueryStringGridFieldID;
				dtO.F_QueryStringFieldID = _QueryStringFieldID;
				dtO.F_QueryStringFieldUserID = _QueryStringFieldUserID;
				dtO.F_Title = _Title;
				dtO.F_SQLSelect = _SQLSelect;
				dtO.F_SQLGridSelect = _SQLGridSelect;
				dtO.F_SQLUpdate = _SQLUpdate;
				dtO.F_SQLDelete = _SQLDelete;
				dtO.F_IsVirtualTable = _IsVirtualTable;
				dtO.F_InDebug = _InDebug;
				dtO.F_ShowSaveButton = _ShowSaveButton;
				dtO.F_ShowDeleteButton = _ShowDeleteButton;
				dtO.F_ShowNewButton = _ShowNewButton;
				dtO.F_PopupReturn = _PopupReturn;
				dtO.F_GridHeight = _GridHeight;
				dtO.F_GridWidth = _GridWidth;
				dtO.F_EditAreaWidth = _EditAreaWidth;
				dtO.F_EditAreaHeight = _EditAreaHeight;
				dtO.F_GridHeaderHeight = _GridHeaderHeight;
				dtO.F_ShowGrid = _ShowGrid;
				dtO.F_ShowTree = _ShowTree;
				dtO.F_GTAutoSize = _GTAutoSize;
				dtO.F_TableName = _TableName;
				dtO.F_TablePrefix = _TablePrefix;
				dtO.F_SQLTreeSelect = _SQLTreeSelect;
				dtO.F_AllowExcelExport = _AllowExcelExport;
				dtO.F_ButtonTextNew = _ButtonTextNew;
				dtO.F_ButtonTextDelete = _ButtonTextDelete;
				dtO.F_ButtonTextSave = _ButtonTextSave;
				dtO.F_FieldTreeDescription = _FieldTreeDescription;
				dtO.F_FieldTreeID = _FieldTreeID;
				dtO.F_FieldTreeParentID = _FieldTreeParentID;
				dtO.F_FormDescription = _FormDescription;
				dtO.F_NoOverrideDefaulByLink = _NoOverrideDefaulByLink;
				dtO.F_PreLoadDefault = _PreLoadDefault;
				dtO.F_AdminWhere = _AdminWhere;
				dtO.F_UserWhere = _UserWhere;
				dtO.F_PageSize = _PageSize;
				dtO.F_AllowSorting = _AllowSorting;
				dtO.F_AllowPagging = _AllowPagging;
				dtO.F_ShowFilter = _ShowFilter;
				dtO.F_AddWhere = _AddWhere;
				dtO.F_RegisterVariable = _RegisterVariable;
				dtO.F_UpdateObject = _UpdateObject;
				dtO.F_UserID = _UserID;
				dtO.F_LangID = _LangID;
				dtO.F_ShowDataSpy = _ShowDataSpy;
				dtO.F_AltSavePrompt = _AltSavePrompt;
				dtO.F_AltRequirePrompt = _AltRequirePrompt;
				dtO.F_AltRecCountPrompt = _AltRecCountPrompt;
				dtO.F_DisableSGWhere = _DisableSGWhere;
				dtO.F_DisableSOWhere = _DisableSOWhere;
				dtO.F_ObjType = _ObjType;
				dtO.F_ShowTLine = _ShowTLine;
				dtO.F_TLGroupWidth = _TLGroupWidth;
				dtO.F_RowHeight = _RowHeight;
				dtO.F_RemHTMLTag = _RemHTMLTag;
				dtO.F_MultiSelect = _MultiSelect;
				dtO.F_AddNewIfEmpty = _AddNewIfEmpty;
				dtO.F_StartupCmd = _StartupCmd;
				dtO.F_NoSOAW = _NoSOAW;
				dtO.F_NoSSAW = _NoSSAW;
				dtO.F_AllowQuickFilter = _AllowQuickFilter;
				dtO.F_TreeWidth = _TreeWidth;
				dtO.F_TreeHeight = _TreeHeight;
				dtO.F_CustOrder = _CustOrder;
				dtO.F_TreeNullValue = _TreeNullValue;
				dtO.F_LGT = _LGT;
				dtO.F_pHeight = _pHeight;
				dtO.F_pWidth = _pWidth;
				dtO.F_Child = _Child;
				dtO.F_DBTab = _DBTab;
				dtO.F_ShowHelp = _ShowHelp;
				dtO.F_QSVariable = _QSVariable;
				dtO.F_HideErr = _HideErr;
				dtO.F_SectionName = _SectionName;
				dtO.F_GroupID = _GroupID;
				dtO.F_AutoPageOff = _AutoPageOff;
				dtO.F_p1 = _p1;
				dtO.F_p2 = _p2;
				dtO.F_b1 = _b1;
				dtO.F_b2 = _b2;
				dtO.F_ToTrans = _ToTrans;
				dtO.F_HideTitle = _HideTitle;
				dtO.F_DefFField = _DefFField;
				dtO.F_DynamicTitle = _DynamicTitle;
				dtO.F_AllowEditGrid = _AllowEditGrid;
				dtO.F_EditDataspy = _EditDataspy;
				dtO.F_Customize = _Customize;
				dtO.F_CondFormatGrid = _CondFormatGrid;
				dtO.F_TryCatchSQL = _TryCatchSQL;
				dtO.F_EnableSystemTran = _EnableSystemTran;
				dtO.F_NoLoadList = _NoLoadList;
				dtO.F_ShowDayPilot = _ShowDayPilot;
				dtO.F_NoReset = _NoReset;
				dtO.F_DayPilotWidth = _DayPilotWidth;
				dtO.F_DayPilotHeight = _DayPilotHeight;
				dtO.F_SQLTLine = _SQLTLine;
				dtO.F_TLinePostback = _TLinePostback;
				dtO.F_AllowChangePK = _AllowChangePK;
				dtO.F_AllowNoLogin = _AllowNoLogin;
				dtO.F_FilterOnChange = _FilterOnChange;
				dtO.F_FieldTreeTooltipID = _FieldTreeTooltipID;
				dtO.F_CurrentFilterCond = _CurrentFilterCond;
				dtO.F_p3 = _p3;
				dtO.F_p4 = _p4;
				dtO.F_b3 = _b3;
				dtO.F_b4 = _b4;
				dtO.F_ConfirmChanges = _ConfirmChanges;
				dtO.F_WorkflowID = _WorkflowID;
                // The _Readonly argument lands in F_ReadOnly, whose backing field the constructor
                // fills from the Readonly column.
                dtO.F_ReadOnly = _Readonly;
                // The _UserID value of the last argument is copied to F__UserID, the separate
                // field from F_UserID set above.
                dtO.F__UserID = __UserID; 
				return dtO;
			}

			/// <summary>
			/// Saves this instance by passing each F_ property in the order the static overload
			/// expects, and returns the new object that overload builds. This instance is not
			/// changed, so a FormID coming back from the procedure appears only on the returned
			/// object. Many arguments share a type, so moving one in this list still compiles but
			/// sends values under the wrong parameter names.
			/// </summary>
			public dtVS_Forms DB_Update ()
			{
				return DB_Update ( 
					F_FormID,F_QueryStringGridFieldID,F_QueryStringFieldID,F_QueryStringFieldUserID,F_Title,F_SQLSelect,F_SQLGridSelect,F_SQLUpdate,F_SQLDelete,F_IsVirtualTable,F_InDebug,F_ShowSaveButton,F_ShowDeleteButton,F_ShowNewButton,F_PopupReturn,F_GridHeight,F_GridWidth,F_EditAreaWidth,F_EditAreaHeight,F_GridHeaderHeight,F_ShowGrid,F_ShowTree,F_GTAutoSize,F_TableName,F_TablePrefix,F_SQLTreeSelect,F_AllowExcelExport,F_ButtonTextNew,F_ButtonTextDelete,F_ButtonTextSave,F_FieldTreeDescription,F_FieldTreeID,F_FieldTreeParentID,F_FormDescription,F_NoOverrideDefaulByLink,F_PreLoadDefault,F_AdminWhere,F_UserWhere,F_PageSize,F_AllowSorting,F_AllowPagging,F_ShowFilter,F_AddWhere,F_RegisterVariable,F_UpdateObject,F_UserID,F_LangID,F_ShowDataSpy,F_AltSavePrompt,F_AltRequirePrompt,F_AltRecCountPrompt,F_DisableSGWhere,F_DisableSOWhere,F_ObjType,F_ShowTLine,F_TLGroupWidth,F_RowHeight,F_RemHTMLTag,F_MultiSelect,F_AddNewIfEmpty,F_StartupCmd,F_NoSOAW,F_NoSSAW,F_AllowQuickFilter,F_TreeWidth,F_TreeHeight,F_CustOrder,F_TreeNullValue,F_LGT,F_pHeight,F_pWidth,F_Child,F_DBTab,F_ShowHelp,F_QSVariable,F_HideErr,F_SectionName,F_GroupID,F_AutoPageOff,F_p1,F_p2,F_b1,F_b2,F_ToTrans,F_HideTitle,F_DefFField,F_DynamicTitle,F_AllowEditGrid,F_EditDataspy,F_Customize,F_CondFormatGrid,F_TryCatchSQL,F_EnableSystemTran,F_NoLoadList,F_ShowDayPilot,F_NoReset,F_DayPilotWidth,F_DayPilotHeight,F_SQLTLine,F_TLinePostback,F_AllowChangePK,F_AllowNoLogin,F_FilterOnChange,F_FieldTreeTooltipID,F_CurrentFilterCond,F_p3,F_p4,F_b3,F_b4,F_ConfirmChanges,F_WorkflowID,F_ReadOnly, F__UserID

				);
			}
			#endregion


			#region Delete Methods

			/// <summary>
			/// Runs Bramero_Vision_Forms_Remove for one form id. The method returns nothing, so
			/// callers get no count of affected rows from it.
			/// </summary>
			public static void DB_Remove ( string _FormID )
			{
				string query = "Bramero_Vision_Forms_Remove";
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
                     new System.Data.SqlClient.SqlParameter("@pFormID",_FormID)
				};
				Bramero.Base.Data.DataReader.MSSQL_DB_Remove ( query , aParam );
			}
			#endregion


			#region Single Record Get Methods

			/// <summary>
			/// Same pattern as DB_GetByIDToUse but with only the form id, through
			/// Bramero_Vision_Forms_GetByID. A null result passes through the cast as null.
			/// </summary>
			public static dtVS_Forms DB_GetByID ( string _FormID )
			{
				System.Type type = typeof(dtVS_Forms);
				string query = "Bramero_Vision_Forms_GetByID";
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
                     new System.Data.SqlClient.SqlParameter("@pFormID",_FormID)
				};
				return (dtVS_Forms)Bramero.Base.Data.DataReader.MSSQL_DB_GetRow ( type , query , aParam );
			}
			#endregion


			#region Multiple Record Get Methods

			/// <summary>
			/// Runs Bramero_Vision_Forms_Get with no parameters. The cast to dtVS_Forms[] succeeds
			/// only when the helper returns an array of exactly that element type or null.
			/// </summary>
			public static dtVS_Forms[] DB_Get ()
			{
				return (dtVS_Forms[])Bramero.Base.Data.DataReader.MSSQL_DB_Get (  typeof(dtVS_Forms) ,"Bramero_Vision_Forms_Get"  ) ;
			}
			/// <summary>
			/// Sends one parameter per column to Bramero_Vision_Forms_Search and returns the forms
			/// it yields. Unlike DB_Update, text arguments are passed as given, with no mapping of
			/// null to DBNull. The list stops at _WorkflowID, so Readonly and _UserID are not
			/// search inputs. Bool and int arguments always carry a value, so the procedure
			/// receives false or 0 for them rather than NULL.
			/// </summary>
			public static dtVS_Forms[] DB_Search ( string _FormID , string _QueryStringGridFieldID , string _QueryStringFieldID , string _QueryStringFieldUserID , string _Title , string _SQLSelect , string _SQLGridSelect , string _SQLUpdate , string _SQLDelete , bool _IsVirtualTable , bool _InDebug , bool _ShowSaveButton , bool _ShowDeleteButton , bool _ShowNewButton , string _PopupReturn , int _GridHeight , int _GridWidth , int _EditAreaWidth , int _EditAreaHeight , int _GridHeaderHeight , bool _ShowGrid , bool _ShowTree , bool _GTAutoSize , string _TableName , string _TablePrefix , string _SQLTreeSelect , bool _AllowExcelExport , string _ButtonTextNew , string _ButtonTextDelete , string _ButtonTextSave , string _FieldTreeDescription , string _FieldTreeID , string _FieldTreeParentID , string _FormDescription , bool _NoOverrideDefaulByLink , string _PreLoadDefault , string _AdminWhere , string _UserWhere , int _PageSize , bool _AllowSorting , bool _AllowPagging , bool _ShowFilter , string _AddWhere , string _RegisterVariable , string _UpdateObject , string _UserID , string _LangID , bool _ShowDataSpy , string _AltSavePrompt , string _AltRequirePrompt , string _AltRecCountPrompt , bool _DisableSGWhere , bool _DisableSOWhere , string _ObjType , bool _ShowTLine , int _TLGroupWidth , int _RowHeight , bool _RemHTMLTag , bool _MultiSelect , bool _AddNewIfEmpty , string _StartupCmd , bool _NoSOAW , bool _NoSSAW , bool _AllowQuickFilter , int _TreeWidth , int _TreeHeight , string _CustOrder , string _TreeNullValue , bool _LGT , int _pHeight , int _pWidth , string _Child , int _DBTab , bool _ShowHelp , string _QSVariable , bool _HideErr , string _SectionName , string _GroupID , bool _AutoPageOff , string _p1 , string _p2 , bool _b1 , bool _b2 , bool _ToTrans , bool _HideTitle , string _DefFField , bool _DynamicTitle , bool _AllowEditGrid , bool _EditDataspy , bool _Customize , string _CondFormatGrid , bool _TryCatchSQL , bool _EnableSystemTran , bool _NoLoadList , bool _ShowDayPilot , bool _NoReset , int _DayPilotWidth , int _DayPilotHeight , string _SQLTLine , bool _TLinePostback , bool _AllowChangePK , bool _AllowNoLogin , string _FilterOnChange , string _FieldTreeTooltipID , int _CurrentFilterCond , string _p3 , string _p4 , bool _b3 , bool _b4 , bool _ConfirmChanges , string _WorkflowID 
			)
			{
				// The parameter names match those in DB_Update, including @pHeight and @pWidth for
				// the pHeight and pWidth columns.
				System.Data.SqlClient.SqlParameter[] aParam = new System.Data.SqlClient.SqlParameter[]
				{
					new System.Data.SqlClient.SqlParameter("@pFormID",_FormID)
					, new System.Data.SqlClient.SqlParameter("@pQueryStringGridFieldID",_QueryStringGridFieldID)
					, new System.Data.SqlClient.SqlParameter("@pQueryStringFieldID",_QueryStringFieldID)
					, new System.Data.SqlClient.SqlParameter("@pQueryStringFieldUserID",_QueryStringFieldUserID)
					, new System.Data.SqlClient.SqlParameter("@pTitle",_Title)
					, new System.Data.SqlClient.SqlParameter("@pSQLSelect",_SQLSelect)
					, new System.Data.SqlClient.SqlParameter("@pSQLGridSelect",_SQLGridSelect)
					, new System.Data.SqlClient.SqlParameter("@pSQLUpdate",_SQLUpdate)
					, new System.Data.SqlClient.SqlParameter("@pSQLDelete",_SQLDelete)
					, new System.Data.SqlClient.SqlParameter("@pIsVirtualTable",_IsVirtualTable)
					, new System.Data.SqlClient.SqlParameter("@pInDebug",_InDebug)
					, new System.Data.SqlClient.SqlParameter("@pShowSaveButton",_ShowSaveButton)
					, new System.Data.SqlClient.SqlParameter("@pShowDeleteButton",_ShowDeleteButton)
					, new System.Data.SqlClient.SqlParameter("@pShowNewButton",_ShowNewButton)
					, new System.Data.SqlClient.SqlParameter("@pPopupReturn",_PopupReturn)
					, new System.Data.SqlClient.SqlParameter("@pGridHeight",_GridHeight)
					, new System.Data.SqlClient.SqlParameter("@pGridWidth",_GridWidth)
					, new System.Data.SqlClient.SqlParameter("@pEditAreaWidth",_EditAreaWidth)
					, new System.Data.SqlClient.SqlParameter("@pEditAreaHeight",_EditAreaHeight)
					, new System.Data.SqlClient.SqlParameter("@pGridHeaderHeight",_GridHeaderHeight)
					, new System.Data.SqlClient.SqlParameter("@pShowGrid",_ShowGrid)
					, new System.Data.SqlClient.SqlParameter("@pShowTree",_ShowTree)
					, new System.Data.SqlClient.SqlParameter("@pGTAutoSize",_GTAutoSize)
					, new System.Data.SqlClient.SqlParameter("@pTableName",_TableName)
					, new System.Data.SqlClient.SqlParameter("@pTablePrefix",_TablePrefix)
					, new System.Data.SqlClient.SqlParameter("@pSQLTreeSelect",_SQLTreeSelect)
					, new System.Data.SqlClient.SqlParameter("@pAllowExcelExport",_AllowExcelExport)
					, new System.Data.SqlClient.SqlParameter("@pButtonTextNew",_ButtonTextNew)
					, new System.Data.SqlClient.SqlParameter("@pButtonTextDelete",_ButtonTextDelete)
					, new System.Data.SqlClient.SqlParameter("@pButtonTextSave",_ButtonTextSave)
					, new System.Data.SqlClient.SqlParameter("@pFieldTreeDescription",_FieldTreeDescription)
					, new System.Data.SqlClient.SqlParameter("@pFieldTreeID",_FieldTreeID)
					, new System.Data.SqlClient.SqlParameter("@pFieldTreeParentID",_FieldTreeParentID)
					, new System.Data.SqlClient.SqlParameter("@pFormDescription",_FormDescription)
					, new System.Data.SqlClient.SqlParameter("@pNoOverrideDefaulByLink",_NoOverrideDefaulByLink)
					, new System.Data.SqlClient.SqlParameter("@pPreLoadDefault",_PreLoadDefault)
					, new System.Data.SqlClient.SqlParameter("@pAdminWhere",_AdminWhere)
					, new System.Data.SqlClient.SqlParameter("@pUserWhere",_UserWhere)
					, new System.Data.SqlClient.SqlParameter("@pPageSize",_PageSize)
					, new System.Data.SqlClient.SqlParameter("@pAllowSorting",_AllowSorting)
					, new System.Data.SqlClient.SqlParameter("@pAllowPagging",_AllowPagging)
					, new System.Data.SqlClient.SqlParameter("@pShowFilter",_ShowFilter)
					, new System.Data.SqlClient.SqlParameter("@pAddWhere",_AddWhere)
					, new System.Data.SqlClient.SqlParameter("@pRegisterVariable",_RegisterVariable)
					, new System.Data.SqlClient.SqlParameter("@pUpdateObject",_UpdateObject)
					, new System.Data.SqlClient.SqlParameter("@pUserID",_UserID)
					, new System.Data.SqlClient.SqlParameter("@pLangID",_LangID)
					, new System.Data.SqlClient.SqlParameter("@pShowDataSpy",_ShowDataSpy)
					, new System.Data.SqlClient.SqlParameter("@pAltSavePrompt",_AltSavePrompt)
					, new System.Data.SqlClient.SqlParameter("@pAltRequirePrompt",_AltRequirePrompt)
					, new System.Data.SqlClient.SqlParameter("@pAltRecCountPrompt",_AltRecCountPrompt)
					, new System.Data.SqlClient.SqlParameter("@pDisableSGWhere",_DisableSGWhere)
					, new System.Data.SqlClient.SqlParameter("@pDisableSOWhere",_DisableSOWhere)
					, new System.Data.SqlClient.SqlParameter("@pObjType",_ObjType)
					, new System.Data.SqlClient.SqlParameter("@pShowTLine",_ShowTLine)
					, new System.Data.SqlClient.SqlParameter("@pTLGroupWidth",_TLGroupWidth)
					, new System.Data.SqlClient.SqlParameter("@pRowHeight",_RowHeight)
					, new System.Data.SqlClient.SqlParameter("@pRemHTMLTag",_RemHTMLTag)
					, new System.Data.SqlClient.SqlParameter("@pMultiSelect",_MultiSelect)
					, new System.Data.SqlClient.SqlParameter("@pAddNewIfEmpty",_AddNewIfEmpty)
					, new System.Data.SqlClient.SqlParameter("@pStartupCmd",_StartupCmd)
					, new System.Data.SqlClient.SqlParameter("@pNoSOAW",_NoSOAW)
					, new System.Data.SqlClient.SqlParameter("@pNoSSAW",_NoSSAW)
					, new System.Data.SqlClient.SqlParameter("@pAllowQuickFilter",_AllowQuickFilter)
					, new System.Data.SqlClient.SqlParameter("@pTreeWidth",_TreeWidth)
					, new System.Data.SqlClient.SqlParameter("@pTreeHeight",_TreeHeight)
					, new System.Data.SqlClient.SqlParameter("@pCustOrder",_CustOrder)
					, new System.Data.SqlClient.SqlParameter("@pTreeNullValue",_TreeNullValue)
					, new System.Data.SqlClient.SqlParameter("@pLGT",_LGT)
					, new System.Data.SqlClient.SqlParameter("@pHeight",_pHeight)
					, new System.Data.SqlClient.SqlParameter("@pWidth",_pWidth)
					, new System.Data.SqlClient.SqlParameter("@pChild",_Child)
					, new System.Data.SqlClient.SqlParameter("@pDBTab",_DBTab)
					, new System.Data.SqlClient.SqlParameter("@pShowHelp",_ShowHelp)
					, new System.Data.SqlClient.SqlParameter("@pQSVariable",_QSVariable)
					, new System.Data.SqlClient.SqlParameter("@pHideErr",_HideErr)
					, new System.Data.SqlClient.SqlParameter("@pSectionName",_SectionName)
					, new System.Data.SqlClient.SqlParameter("@pGroupID",_GroupID)
					, new System.Data.SqlClient.SqlParameter("@pAutoPageOff",_AutoPageOff)
					, new System.Data.SqlClient.SqlParameter("@pp1",_p1)
					, new System.Data.SqlClient.SqlParameter("@pp2",_p2)
					, new System.Data.SqlClient.SqlParameter("@pb1",_b1)
					, new System.Data.SqlClient.SqlParameter("@pb2",_b2)
					, new System.Data.SqlClient.SqlParameter("@pToTrans",_ToTrans)
					, new System.Data.SqlClient.SqlParameter("@pHideTitle",_HideTitle)
					, new System.Data.SqlClient.SqlParameter("@pDefFField",_DefFField)
					, new System.Data.SqlClient.SqlParameter("@pDynamicTitle",_DynamicTitle)
					, new System.Data.SqlClient.SqlParameter("@pAllowEditGrid",_AllowEditGrid)
					, new System.Data.SqlClient.SqlParameter("@pEditDataspy",_EditDataspy)
					, new System.Data.SqlClient.SqlParameter("@pCustomize",_Customize)
					, new System.Data.SqlClient.SqlParameter("@pCondFormatGrid",_CondFormatGrid)
					, new System.Data.SqlClient.SqlParameter("@pTryCatchSQL",_TryCatchSQL)
					, new System.Data.SqlClient.SqlParameter("@pEnableSystemTran",_EnableSystemTran)
					, new System.Data.SqlClient.SqlParameter("@pNoLoadList",_NoLoadList)
					, new System.Data.SqlClient.SqlParameter("@pShowDayPilot",_ShowDayPilot)
					, new System.Data.SqlClient.SqlParameter("@pNoReset",_NoReset)
					, new System.Data.SqlClient.SqlParameter("@pDayPilotWidth",_DayPilotWidth)
					, new System.Data.SqlClient.SqlParameter("@pDayPilotHeight",_DayPilotHeight)
					, new System.Data.SqlClient.SqlParameter("@pSQLTLine",_SQLTLine)
					, new System.Data.SqlClient.SqlParameter("@pTLinePostback",_TLinePostback)
					, new System.Data.SqlClient.SqlParameter("@pAllowChangePK",_AllowChangePK)
					, new System.Data.SqlClient.SqlParameter("@pAllowNoLogin",_AllowNoLogin)
					, new System.Data.SqlClient.SqlParameter("@pFilterOnChange",_FilterOnChange)
					, new System.Data.SqlClient.SqlParameter("@pFieldTreeTooltipID",_FieldTreeTooltipID)
					, new System.Data.SqlClient.SqlParameter("@pCurrentFilterCond",_CurrentFilterCond)
					, new System.Data.SqlClient.SqlParameter("@pp3",_p3)
					, new System.Data.SqlClient.SqlParameter("@pp4",_p4)
					, new System.Data.SqlClient.SqlParameter("@pb3",_b3)
					, new System.Data.SqlClient.SqlParameter("@pb4",_b4)
					, new System.Data.SqlClient.SqlParameter("@pConfirmChanges",_ConfirmChanges)
					, new System.Data.SqlClient.SqlParameter("@pWorkflowID",_WorkflowID)
				};
				// The helper's result is cast to an array of forms. A null result stays null, and
				// an array of another element type would throw InvalidCastException.
				return (dtVS_Forms[])Bramero.Base.Data.DataReader.MSSQL_DB_Get ( typeof(dtVS_Forms) , "Bramero_Vision_Forms_Search" , aParam );
			}

			#endregion

		}
}
