-- Tables of the mail queue (002) and of the Vision form engine (004).
-- Column types follow what each data class's DataRow constructor casts to.

CREATE TABLE [dbo].[NL_Mails] (
    [MailID] nvarchar(50) NOT NULL,
    [Recipient] nvarchar(max) NULL,
    [Subject] nvarchar(max) NULL,
    [HtmlBody] nvarchar(max) NULL,
    [Status] nvarchar(255) NULL,
    [ErrorCount] int NULL,
    [isSMS] bit NULL,
    [DeliveryReport] nvarchar(max) NULL,
    [ProfileID] nvarchar(50) NULL,
    [SendDate] datetime NULL,
    [ErrorMessage] nvarchar(max) NULL,
    [SendReport] nvarchar(max) NULL,
    [Options] nvarchar(max) NULL,
    [CREDATE] datetime NULL,
    [CREUSER] nvarchar(255) NULL,
    [UPDDATE] datetime NULL,
    [UPDUSER] nvarchar(255) NULL,
    [DepartmentID] nvarchar(50) NULL,
    [SendAfter] datetime NULL,
    [MessageID] nvarchar(max) NULL,
    [ExpireDate] datetime NULL,
    [CC] nvarchar(max) NULL,
    [BCC] nvarchar(max) NULL,
    [Source] nvarchar(max) NULL,
    [Priority] nvarchar(255) NULL,
    [ReplyTo] nvarchar(255) NULL,
    [ReplyName] nvarchar(255) NULL,
    [ServerMailID] nvarchar(50) NULL,
    CONSTRAINT [PK_NL_Mails] PRIMARY KEY ([MailID])
)
GO
CREATE TABLE [dbo].[NL_MailsArchive] (
    [MailID] nvarchar(50) NOT NULL,
    [Recipient] nvarchar(max) NULL,
    [Subject] nvarchar(max) NULL,
    [HtmlBody] nvarchar(max) NULL,
    [Status] nvarchar(255) NULL,
    [ErrorCount] int NULL,
    [isSMS] bit NULL,
    [DeliveryReport] nvarchar(max) NULL,
    [ProfileID] nvarchar(50) NULL,
    [SendDate] datetime NULL,
    [ErrorMessage] nvarchar(max) NULL,
    [SendReport] nvarchar(max) NULL,
    [Options] nvarchar(max) NULL,
    [CREDATE] datetime NULL,
    [CREUSER] nvarchar(255) NULL,
    [UPDDATE] datetime NULL,
    [UPDUSER] nvarchar(255) NULL,
    [DepartmentID] nvarchar(50) NULL,
    [SendAfter] datetime NULL,
    [MessageID] nvarchar(max) NULL,
    [ExpireDate] datetime NULL,
    [CC] nvarchar(max) NULL,
    [BCC] nvarchar(max) NULL,
    [Source] nvarchar(max) NULL,
    [Priority] nvarchar(255) NULL,
    [ReplyTo] nvarchar(255) NULL,
    [ReplyName] nvarchar(255) NULL,
    [ServerMailID] nvarchar(50) NULL,
    CONSTRAINT [PK_NL_MailsArchive] PRIMARY KEY ([MailID])
)
GO
CREATE TABLE [dbo].[NL_MailsAttach] (
    [MailID] nvarchar(50) NOT NULL,
    [FileID2] nvarchar(50) NOT NULL,
    CONSTRAINT [PK_NL_MailsAttach] PRIMARY KEY ([MailID], [FileID2])
)
GO
CREATE TABLE [dbo].[NL_MailsProfiles] (
    [ProfileID] nvarchar(50) NOT NULL,
    [SMTPServer] nvarchar(255) NULL,
    [SMTPPort] int NULL,
    [POP3Server] nvarchar(255) NULL,
    [POP3Port] int NULL,
    [UserName] nvarchar(255) NULL,
    [Password] nvarchar(255) NULL,
    [SSL] bit NULL,
    [Authentication] bit NULL,
    [FromEmail] nvarchar(255) NULL,
    [DisplayName] nvarchar(255) NULL,
    [CheckPeriod] nvarchar(255) NULL,
    [CheckInterval] int NULL,
    [IsActive] bit NULL,
    [LeaveMsg] bit NULL,
    [POP3Enabled] bit NULL,
    [SMTPEnabled] bit NULL,
    [RPTEnabled] bit NULL,
    [ProfileType] nvarchar(255) NULL,
    [EnabLeSQLJOB] bit NULL,
    [SQLJOBQuery] nvarchar(max) NULL,
    [CompName] nvarchar(255) NULL,
    CONSTRAINT [PK_NL_MailsProfiles] PRIMARY KEY ([ProfileID])
)
GO
CREATE TABLE [dbo].[VS_Forms] (
    [FormID] nvarchar(50) NOT NULL,
    [QueryStringGridFieldID] nvarchar(max) NULL,
    [QueryStringFieldID] nvarchar(max) NULL,
    [QueryStringFieldUserID] nvarchar(max) NULL,
    [Title] nvarchar(max) NULL,
    [SQLSelect] nvarchar(max) NULL,
    [SQLGridSelect] nvarchar(max) NULL,
    [SQLUpdate] nvarchar(max) NULL,
    [SQLDelete] nvarchar(max) NULL,
    [IsVirtualTable] bit NULL,
    [InDebug] bit NULL,
    [ShowSaveButton] bit NULL,
    [ShowDeleteButton] bit NULL,
    [ShowNewButton] bit NULL,
    [PopupReturn] nvarchar(255) NULL,
    [GridHeight] int NULL,
    [GridWidth] int NULL,
    [EditAreaWidth] int NULL,
    [EditAreaHeight] int NULL,
    [GridHeaderHeight] int NULL,
    [ShowGrid] bit NULL,
    [ShowTree] bit NULL,
    [GTAutoSize] bit NULL,
    [TableName] nvarchar(255) NULL,
    [TablePrefix] nvarchar(255) NULL,
    [SQLTreeSelect] nvarchar(max) NULL,
    [AllowExcelExport] bit NULL,
    [ButtonTextNew] nvarchar(255) NULL,
    [ButtonTextDelete] nvarchar(255) NULL,
    [ButtonTextSave] nvarchar(255) NULL,
    [FieldTreeDescription] nvarchar(max) NULL,
    [FieldTreeID] nvarchar(50) NULL,
    [FieldTreeParentID] nvarchar(50) NULL,
    [FormDescription] nvarchar(max) NULL,
    [NoOverrideDefaulByLink] bit NULL,
    [PreLoadDefault] nvarchar(max) NULL,
    [AdminWhere] nvarchar(max) NULL,
    [UserWhere] nvarchar(max) NULL,
    [PageSize] int NULL,
    [AllowSorting] bit NULL,
    [AllowPagging] bit NULL,
    [ShowFilter] bit NULL,
    [AddWhere] nvarchar(max) NULL,
    [RegisterVariable] nvarchar(max) NULL,
    [UpdateObject] nvarchar(max) NULL,
    [UserID] nvarchar(50) NULL,
    [LangID] nvarchar(50) NULL,
    [ShowDataSpy] bit NULL,
    [AltSavePrompt] nvarchar(max) NULL,
    [AltRequirePrompt] nvarchar(max) NULL,
    [AltRecCountPrompt] nvarchar(max) NULL,
    [DisableSGWhere] bit NULL,
    [DisableSOWhere] bit NULL,
    [ObjType] nvarchar(255) NULL,
    [ShowTLine] bit NULL,
    [TLGroupWidth] int NULL,
    [RowHeight] int NULL,
    [RemHTMLTag] bit NULL,
    [MultiSelect] bit NULL,
    [AddNewIfEmpty] bit NULL,
    [StartupCmd] nvarchar(max) NULL,
    [NoSOAW] bit NULL,
    [NoSSAW] bit NULL,
    [AllowQuickFilter] bit NULL,
    [TreeWidth] int NULL,
    [TreeHeight] int NULL,
    [CustOrder] nvarchar(max) NULL,
    [TreeNullValue] nvarchar(max) NULL,
    [LGT] bit NULL,
    [pHeight] int NULL,
    [pWidth] int NULL,
    [Child] nvarchar(max) NULL,
    [DBTab] int NULL,
    [ShowHelp] bit NULL,
    [QSVariable] nvarchar(max) NULL,
    [HideErr] bit NULL,
    [SectionName] nvarchar(max) NULL,
    [GroupID] nvarchar(50) NULL,
    [AutoPageOff] bit NULL,
    [p1] nvarchar(max) NULL,
    [p2] nvarchar(max) NULL,
    [b1] bit NULL,
    [b2] bit NULL,
    [ToTrans] bit NULL,
    [HideTitle] bit NULL,
    [DefFField] nvarchar(255) NULL,
    [DynamicTitle] bit NULL,
    [AllowEditGrid] bit NULL,
    [EditDataspy] bit NULL,
    [Customize] bit NULL,
    [CondFormatGrid] nvarchar(max) NULL,
    [TryCatchSQL] bit NULL,
    [EnableSystemTran] bit NULL,
    [NoLoadList] bit NULL,
    [ShowDayPilot] bit NULL,
    [NoReset] bit NULL,
    [DayPilotWidth] int NULL,
    [DayPilotHeight] int NULL,
    [SQLTLine] nvarchar(max) NULL,
    [TLinePostback] bit NULL,
    [AllowChangePK] bit NULL,
    [AllowNoLogin] bit NULL,
    [FilterOnChange] nvarchar(max) NULL,
    [FieldTreeTooltipID] nvarchar(max) NULL,
    [CurrentFilterCond] int NULL,
    [p3] nvarchar(max) NULL,
    [p4] nvarchar(max) NULL,
    [b3] bit NULL,
    [b4] bit NULL,
    [ConfirmChanges] bit NULL,
    [WorkflowID] nvarchar(50) NULL,
    [Readonly] bit NULL,
    [_UserID] nvarchar(50) NULL,
    CONSTRAINT [PK_VS_Forms] PRIMARY KEY ([FormID])
)
GO
CREATE TABLE [dbo].[VS_FormFields] (
    [F_FieldID] nvarchar(50) NOT NULL,
    [F_FormID] nvarchar(50) NOT NULL,
    [F_Caption] nvarchar(max) NULL,
    [F_FieldName] nvarchar(255) NULL,
    [F_TableName] nvarchar(255) NULL,
    [F_IsPK] bit NULL,
    [F_ControlType] nvarchar(255) NULL,
    [F_CaptionWidth] int NULL,
    [F_ControlWidth] int NULL,
    [F_NoColumn] int NULL,
    [F_NoRow] int NULL,
    [F_NoColspan] int NULL,
    [F_Require] bit NULL,
    [F_RequireQuery] nvarchar(max) NULL,
    [F_ControlSource] nvarchar(max) NULL,
    [F_Visible] bit NULL,
    [F_VisibleQuery] nvarchar(max) NULL,
    [F_ReadOnly] bit NULL,
    [F_ReadOnlyQuery] nvarchar(max) NULL,
    [F_DefaultValue] nvarchar(max) NULL,
    [F_DataType] nvarchar(255) NULL,
    [F_DataTypeSQL] nvarchar(max) NULL,
    [F_Length] int NULL,
    [F_ValidateQuery] nvarchar(max) NULL,
    [F_TextRows] int NULL,
    [F_TextColumns] int NULL,
    [F_Tooltip] nvarchar(max) NULL,
    [F_GridPk] bit NULL,
    [F_GridColIndex] int NULL,
    [F_GridColWidth] int NULL,
    [F_NotUse] bit NULL,
    [F_AllowSort] bit NULL,
    [F_AllowFilter] bit NULL,
    [F_DisplayFieldFormat] nvarchar(max) NULL,
    [F_DisplayGridFormat] nvarchar(max) NULL,
    [F_ValidateErrMessage] nvarchar(max) NULL,
    [F_GridColCaption] nvarchar(max) NULL,
    [F_CallbackMessage] nvarchar(max) NULL,
    [F_CallbackQuery] nvarchar(max) NULL,
    [F_GridAllign] nvarchar(255) NULL,
    [F_CaptionAlign] nvarchar(max) NULL,
    [F_PanelGroup] nvarchar(255) NULL,
    [F_FieldDesc] nvarchar(max) NULL,
    [F_AllowReportParam] bit NULL,
    [F_TextTransform] int NULL,
    [F_ControlHeight] int NULL,
    [F_InputMask] nvarchar(max) NULL,
    [F_Autopostback] bit NULL,
    [F_UserID] nvarchar(50) NULL,
    [F_LangID] nvarchar(50) NULL,
    [F_RegisterInJS] bit NULL,
    [F_JSVariable] nvarchar(255) NULL,
    [F_TLType] int NULL,
    [F_ExFromWhere] bit NULL,
    [F_TreePK] bit NULL,
    [F_IsFilter] bit NULL,
    [F_ACEnable] bit NULL,
    [F_ServicePath] nvarchar(max) NULL,
    [F_ServiceMethod] nvarchar(255) NULL,
    [F_MinimumPrefixLength] int NULL,
    [F_CompletionSetCount] int NULL,
    [F_ACSql] nvarchar(max) NULL,
    [F_OnChange] nvarchar(max) NULL,
    [F_Is2Dir] bit NULL,
    [F_phtml] nvarchar(max) NULL,
    [F_shtml] nvarchar(max) NULL,
    [F_p1] nvarchar(max) NULL,
    [F_p2] nvarchar(max) NULL,
    [F_b1] bit NULL,
    [F_b2] bit NULL,
    [F_EditOnGrid] bit NULL,
    [F_ShowTooltip] bit NULL,
    [F_NoCustomize] bit NULL,
    [F_IsComputed] bit NULL,
    [F_NoUseRSTATUS] bit NULL,
    [F_NoRowspan] int NULL,
    [F_CtrlStyle] nvarchar(max) NULL,
    [F_CaptionVAlign] nvarchar(max) NULL,
    [F_DynTooltip] int NULL,
    [F_DynCaption] int NULL,
    [F_SrcTableName] nvarchar(255) NULL,
    [F_SrcFieldName] nvarchar(255) NULL,
    [F_p3] nvarchar(max) NULL,
    [F_p4] nvarchar(max) NULL,
    [F_JSOnClick] nvarchar(max) NULL,
    [F_JSOnBlur] nvarchar(max) NULL,
    [F_JSOnFocus] nvarchar(max) NULL,
    [F_JSOnKeyUp] nvarchar(max) NULL,
    [F_JSOnDblClick] nvarchar(max) NULL,
    [F_p5] nvarchar(max) NULL,
    [F_p6] nvarchar(max) NULL,
    [F_b3] bit NULL,
    [F_b4] bit NULL,
    [F_WorkflowType] nvarchar(255) NULL,
    [F__UserID] nvarchar(50) NULL,
    [F_ToCompare] bit NULL,
    CONSTRAINT [PK_VS_FormFields] PRIMARY KEY ([F_FormID], [F_FieldID])
)
GO
CREATE TABLE [dbo].[VS_FormGroups] (
    [GroupID] nvarchar(50) NOT NULL,
    [ParentID] nvarchar(50) NULL,
    [GroupDesc] nvarchar(max) NULL,
    CONSTRAINT [PK_VS_FormGroups] PRIMARY KEY ([GroupID])
)
GO
CREATE TABLE [dbo].[VS_FormProfiles] (
    [FormID] nvarchar(50) NOT NULL,
    [UserID] nvarchar(50) NOT NULL,
    [DefaultDataSpy] nvarchar(255) NULL,
    CONSTRAINT [PK_VS_FormProfiles] PRIMARY KEY ([FormID], [UserID])
)
GO
CREATE TABLE [dbo].[VS_FormRights] (
    [UserID] nvarchar(50) NOT NULL,
    [FormID] nvarchar(50) NOT NULL,
    CONSTRAINT [PK_VS_FormRights] PRIMARY KEY ([UserID], [FormID])
)
GO
CREATE TABLE [dbo].[VS_FormCmd] (
    [ID] nvarchar(50) NOT NULL,
    [FormID] nvarchar(50) NULL,
    [FieldID] nvarchar(50) NULL,
    [Code] nvarchar(255) NULL,
    [Command] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL,
    CONSTRAINT [PK_VS_FormCmd] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[VS_FormFieldProfiles] (
    [FormID] nvarchar(50) NOT NULL,
    [FieldID] nvarchar(50) NOT NULL,
    [UserID] nvarchar(50) NOT NULL,
    [GridColIndex] int NULL,
    [GridColWidth] int NULL,
    [GridColCaption] nvarchar(max) NULL,
    [GridColVisible] bit NULL,
    CONSTRAINT [PK_VS_FormFieldProfiles] PRIMARY KEY ([FormID], [FieldID], [UserID])
)
GO
CREATE TABLE [dbo].[VS_TLines] (
    [TLineID] nvarchar(50) NOT NULL,
    [FormID] nvarchar(50) NULL,
    [Caption] nvarchar(max) NULL,
    [FieldGroup] nvarchar(255) NULL,
    [FieldStart] nvarchar(255) NULL,
    [FieldEnd] nvarchar(255) NULL,
    [FieldValue] nvarchar(max) NULL,
    [FieldValueType] nvarchar(255) NULL,
    [UnitTL1] nvarchar(255) NULL,
    [UnitTL2] nvarchar(255) NULL,
    [UnitTL3] nvarchar(255) NULL,
    [AllowResizeH] bit NULL,
    [ShowGroupField] bit NULL,
    [CustomColor] bit NULL,
    [BGColor] nvarchar(255) NULL,
    [BGColorStart] nvarchar(255) NULL,
    [BGColorEnd] nvarchar(255) NULL,
    CONSTRAINT [PK_VS_TLines] PRIMARY KEY ([TLineID])
)
GO
CREATE TABLE [dbo].[VS_Filters] (
    [FormID] nvarchar(50) NOT NULL,
    [TableName] nvarchar(255) NULL,
    [GroupID] nvarchar(50) NOT NULL,
    [UserID] nvarchar(50) NOT NULL,
    [IsPrivate] bit NULL,
    [SqlWhere] nvarchar(max) NULL,
    CONSTRAINT [PK_VS_Filters] PRIMARY KEY ([FormID], [GroupID], [UserID])
)
GO
CREATE TABLE [dbo].[VS_DataSpy] (
    [DataSpyID] nvarchar(50) NOT NULL,
    [FormID] nvarchar(50) NULL,
    [UserID] nvarchar(50) NULL,
    [ParentID] nvarchar(50) NULL,
    [SpyName] nvarchar(255) NULL,
    [OutputWhere] nvarchar(max) NULL,
    [BrackedLeft] bit NULL,
    [BrackedRight] bit NULL,
    [FilterField] nvarchar(255) NULL,
    [FilterType] int NULL,
    [FilterValue] nvarchar(max) NULL,
    [FilterOperator] nvarchar(255) NULL,
    [SpyOrder] int NULL,
    [IsPublic] bit NULL,
    CONSTRAINT [PK_VS_DataSpy] PRIMARY KEY ([DataSpyID])
)
GO
CREATE TABLE [dbo].[VS_Rights] (
    [UserID] nvarchar(50) NOT NULL,
    [FormID] nvarchar(50) NOT NULL,
    [FieldID] nvarchar(50) NOT NULL,
    [Rights] nvarchar(max) NULL,
    [Cond] nvarchar(50) NOT NULL,
    [rReadOnly] nvarchar(max) NULL,
    [rVisible] nvarchar(max) NULL,
    [rRequire] nvarchar(max) NULL,
    [rVisibleCol] nvarchar(max) NULL,
    CONSTRAINT [PK_VS_Rights] PRIMARY KEY ([UserID], [FormID], [FieldID], [Cond])
)
GO
CREATE TABLE [dbo].[vsTabs] (
    [MenuID] nvarchar(50) NOT NULL,
    [TabName] nvarchar(50) NOT NULL,
    [TabCaption] nvarchar(max) NULL,
    [FormID] nvarchar(50) NULL,
    [TabTooltip] nvarchar(max) NULL,
    [Visible] int NULL,
    [TabOrder] int NULL,
    [TabType] nvarchar(255) NULL,
    [NoUsed] bit NULL,
    CONSTRAINT [PK_vsTabs] PRIMARY KEY ([MenuID], [TabName])
)
GO
CREATE TABLE [dbo].[vsTabRights] (
    [UserID] nvarchar(50) NOT NULL,
    [TabGroup] nvarchar(50) NOT NULL,
    CONSTRAINT [PK_vsTabRights] PRIMARY KEY ([UserID], [TabGroup])
)
GO
CREATE TABLE [dbo].[VS_LangMsgs] (
    [LangID] nvarchar(50) NOT NULL,
    [ObjectID] nvarchar(50) NOT NULL,
    [ControlID] nvarchar(50) NOT NULL,
    [ObjectType] nvarchar(50) NOT NULL,
    [Caption] nvarchar(max) NULL,
    [Tooltip] nvarchar(max) NULL,
    [ValidateErrMessage] nvarchar(max) NULL,
    [GridColCaption] nvarchar(max) NULL,
    [CallbackMessage] nvarchar(max) NULL,
    [ButtonTextNew] nvarchar(255) NULL,
    [ButtonTextDelete] nvarchar(255) NULL,
    [ButtonTextSave] nvarchar(255) NULL,
    [AltSavePrompt] nvarchar(max) NULL,
    [AltRequirePrompt] nvarchar(max) NULL,
    [AltRecCountPrompt] nvarchar(max) NULL,
    CONSTRAINT [PK_VS_LangMsgs] PRIMARY KEY ([LangID], [ObjectID], [ControlID], [ObjectType])
)
GO
CREATE TABLE [dbo].[VS_Langs] (
    [LangID] nvarchar(50) NOT NULL,
    [LangName] nvarchar(255) NULL,
    CONSTRAINT [PK_VS_Langs] PRIMARY KEY ([LangID])
)
GO
CREATE TABLE [dbo].[VS_Reports] (
    [ReportID] nvarchar(50) NOT NULL,
    [ReportName] nvarchar(max) NULL,
    [SQLSelect] nvarchar(max) NULL,
    [SQLFrom] nvarchar(max) NULL,
    [SQLWhere] nvarchar(max) NULL,
    [SQLOrderBy] nvarchar(max) NULL,
    [UserID] nvarchar(50) NULL,
    [IsPublic] bit NULL,
    CONSTRAINT [PK_VS_Reports] PRIMARY KEY ([ReportID])
)
GO
CREATE TABLE [dbo].[VS_Reporttables] (
    [TableName] nvarchar(50) NOT NULL,
    [FieldName] nvarchar(50) NOT NULL,
    [Description] nvarchar(max) NULL,
    CONSTRAINT [PK_VS_Reporttables] PRIMARY KEY ([TableName], [FieldName])
)
GO
CREATE TABLE [dbo].[VS_Imports] (
    [ImportID] nvarchar(50) NOT NULL,
    [Name] nvarchar(255) NULL,
    [UserID] nvarchar(50) NULL,
    [Description] nvarchar(max) NULL,
    [IsPublic] bit NULL,
    [FileID] nvarchar(50) NULL,
    [NoUsed] bit NULL,
    [UserDescription] nvarchar(max) NULL,
    CONSTRAINT [PK_VS_Imports] PRIMARY KEY ([ImportID])
)
GO
CREATE TABLE [dbo].[VS_ImportItems] (
    [ImportItemID] nvarchar(50) NOT NULL,
    [ImportID] nvarchar(50) NOT NULL,
    [Name] nvarchar(255) NULL,
    [Description] nvarchar(max) NULL,
    [Query] nvarchar(max) NULL,
    [FileType] nvarchar(255) NULL,
    [CommitQuery] nvarchar(max) NULL,
    [Separator] nvarchar(255) NULL,
    [StartRow] int NULL,
    [Order] int NULL,
    [SheetName] nvarchar(255) NULL,
    [PreQuery] nvarchar(max) NULL,
    [ErrEvent] int NULL,
    [NoUsed] bit NULL,
    CONSTRAINT [PK_VS_ImportItems] PRIMARY KEY ([ImportID], [ImportItemID])
)
GO
CREATE TABLE [dbo].[VS_History] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [UserID] nvarchar(50) NULL,
    [Url] nvarchar(max) NULL,
    [CreDate] datetime NULL,
    [DepID] nvarchar(50) NULL,
    [Method] nvarchar(255) NULL,
    [EventSource] nvarchar(max) NULL,
    CONSTRAINT [PK_VS_History] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[VS_Audit] (
    [AuditID] nvarchar(50) NOT NULL,
    [TableName] nvarchar(255) NULL,
    [FieldName] nvarchar(255) NULL,
    [RowID] nvarchar(50) NULL,
    [UserID] nvarchar(50) NULL,
    [DateWhen] datetime NULL,
    [OldValue] nvarchar(max) NULL,
    [NewValue] nvarchar(max) NULL,
    CONSTRAINT [PK_VS_Audit] PRIMARY KEY ([AuditID])
)
GO
CREATE TABLE [dbo].[VS_AuditConfig] (
    [TableName] nvarchar(50) NOT NULL,
    [FieldName] nvarchar(50) NOT NULL,
    [EnableAudit] bit NULL,
    CONSTRAINT [PK_VS_AuditConfig] PRIMARY KEY ([TableName], [FieldName])
)
GO
CREATE TABLE [dbo].[VS_AdminDoc] (
    [AdminDocID] nvarchar(50) NOT NULL,
    [PageID] nvarchar(50) NULL,
    [ControlID] nvarchar(50) NULL,
    [ControlClientID] nvarchar(50) NULL,
    [Text] nvarchar(max) NULL,
    [Tooltip] nvarchar(max) NULL,
    [DescriptionPL] nvarchar(max) NULL,
    [DescriptionEN] nvarchar(max) NULL,
    [OrderBy] int NULL,
    [Version] nvarchar(255) NULL,
    [IsEnabled] bit NULL,
    [Date] datetime NULL,
    [Remarks] nvarchar(max) NULL,
    [FileID] nvarchar(50) NULL,
    CONSTRAINT [PK_VS_AdminDoc] PRIMARY KEY ([AdminDocID])
)
GO
CREATE TABLE [dbo].[VS_Departments] (
    [DepartmentID] nvarchar(50) NOT NULL,
    [DepartmentName] nvarchar(255) NULL,
    [DepartmentAddress] nvarchar(255) NULL,
    [DepartmentZipCode] nvarchar(255) NULL,
    [DepartmentCity] nvarchar(255) NULL,
    [DepartmentTRN] nvarchar(255) NULL,
    [DepartmentKRS] nvarchar(255) NULL,
    [DepartmentPhone] nvarchar(255) NULL,
    [DepartmentEmail] nvarchar(255) NULL,
    [AgentCode] nvarchar(255) NULL,
    [SkinID] nvarchar(50) NULL,
    [HeaderText] nvarchar(max) NULL,
    [CompanyName] nvarchar(255) NULL,
    [BankName] nvarchar(255) NULL,
    [BankAccount] nvarchar(255) NULL,
    [File1] nvarchar(255) NULL,
    [File2] nvarchar(255) NULL,
    [File3] nvarchar(255) NULL,
    [DefaultSectionID] nvarchar(50) NULL,
    CONSTRAINT [PK_VS_Departments] PRIMARY KEY ([DepartmentID])
)
GO
CREATE TABLE [dbo].[VS_Groups] (
    [GroupID] nvarchar(50) NOT NULL,
    [GroupName] nvarchar(255) NULL,
    CONSTRAINT [PK_VS_Groups] PRIMARY KEY ([GroupID])
)
GO
CREATE TABLE [dbo].[VS_Errors] (
    [ErrorID] int IDENTITY(1,1) NOT NULL,
    [Title] nvarchar(max) NULL,
    [ErrSource] nvarchar(max) NULL,
    [ErrMessage] nvarchar(max) NULL,
    [FormID] nvarchar(50) NULL,
    [UserID] nvarchar(50) NULL,
    [DepID] nvarchar(50) NULL,
    [QS] nvarchar(max) NULL,
    [CreDate] datetime NULL,
    CONSTRAINT [PK_VS_Errors] PRIMARY KEY ([ErrorID])
)
GO
-- Scripts that 006's vision service runs by code.
CREATE TABLE [dbo].[VS_RemoteScript] (
    [Code] nvarchar(50) NOT NULL,
    [ScriptBody] nvarchar(max) NULL,
    [IsActive] bit NULL,
    CONSTRAINT [PK_VS_RemoteScript] PRIMARY KEY ([Code])
)
GO
-- The application user of each connection (SPID_CheckUpdate).
CREATE TABLE [dbo].[VS_SPID] (
    [SPID] int NOT NULL,
    [UserID] nvarchar(50) NULL,
    [UpdDate] datetime NULL,
    CONSTRAINT [PK_VS_SPID] PRIMARY KEY ([SPID])
)
GO
