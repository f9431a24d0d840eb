-- The framework's SY* tables (Bramero.Base.Data dtSY* classes): users and login checks, settings,
-- menus and rights, stored files, and the report and document-list configuration.
CREATE TABLE [SYUsers] (
    [UserID] nvarchar(50) NOT NULL,
    [Password] nvarchar(100) NOT NULL DEFAULT '',
    [UserGroupID] nvarchar(50) NULL,
    [LangID] nvarchar(10) NULL,
    [NoActive] bit NOT NULL DEFAULT 0,
    [PasswordLastChange] datetime NOT NULL DEFAULT GETDATE(),
    [AutoLoginKey] nvarchar(100) NULL,
    PRIMARY KEY ([UserID])
)
GO
-- One row per login try through SYUsers_Login.
CREATE TABLE [SYLoginLog] (
    [LogID] int IDENTITY(1,1) NOT NULL,
    [UserID] nvarchar(50) NULL,
    [LoginDate] datetime NOT NULL DEFAULT GETDATE(),
    [IPText] nvarchar(100) NULL,
    [UserAgent] nvarchar(500) NULL,
    [AppCode] nvarchar(50) NULL,
    [Accepted] bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([LogID])
)
GO
-- TrustType 0: refused, 1: authorisation code needed, 2: trusted. An IP not listed needs the code.
CREATE TABLE [SYTrustIP] (
    [IP] nvarchar(50) NOT NULL,
    [AppCode] nvarchar(50) NOT NULL,
    [TrustType] int NOT NULL DEFAULT 0,
    PRIMARY KEY ([IP], [AppCode])
)
GO
-- Browsers known by a LIKE pattern on the user agent; AppCode '' counts for every application.
CREATE TABLE [SYTrustBrowsers] (
    [BrowserPattern] nvarchar(200) NOT NULL,
    [AppCode] nvarchar(50) NOT NULL DEFAULT '',
    [BrowserInfo] nvarchar(200) NULL,
    [Allowed] bit NOT NULL DEFAULT 1,
    PRIMARY KEY ([BrowserPattern], [AppCode])
)
GO
CREATE TABLE [SYAuthCodes] (
    [CodeID] nvarchar(50) NOT NULL,
    [UserID] nvarchar(50) NOT NULL,
    [IP] nvarchar(50) NULL,
    [AuthCode] nvarchar(10) NOT NULL,
    [Created] datetime NOT NULL DEFAULT GETDATE(),
    [Used] bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([CodeID])
)
GO
CREATE TABLE [SYSettings] (
    [SettingKey] nvarchar(255) NOT NULL,
    [ModuleName] nvarchar(50) NOT NULL DEFAULT '',
    [SettingValue] nvarchar(max) NULL,
    [Description] nvarchar(255) NULL,
    [Param1] int NOT NULL DEFAULT 0,
    [Param2] nvarchar(255) NULL,
    [Param3] nvarchar(255) NULL,
    [Param4] int NOT NULL DEFAULT 0,
    [Param5] bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([SettingKey])
)
GO
CREATE TABLE [SYModules] (
    [ModuleCode] nvarchar(50) NOT NULL,
    [ModuleDesc] nvarchar(255) NULL,
    [Param1] nvarchar(255) NULL,
    [Param2] nvarchar(255) NULL,
    [Orders] int NOT NULL DEFAULT 0,
    PRIMARY KEY ([ModuleCode])
)
GO
-- Menu groups (IsGroup 1) and items of a module; an item hangs under GroupKey, MenuToolTip is its address.
CREATE TABLE [SYMenus] (
    [ModuleName] nvarchar(50) NOT NULL,
    [MenuKey] nvarchar(100) NOT NULL,
    [MenuCaption] nvarchar(255) NULL,
    [MenuToolTip] nvarchar(1000) NOT NULL DEFAULT '',
    [IsGroup] bit NOT NULL DEFAULT 0,
    [IsVisible] bit NOT NULL DEFAULT 1,
    [GroupKey] nvarchar(100) NOT NULL DEFAULT '',
    [Param1] nvarchar(255) NULL,
    [Flag1] bit NOT NULL DEFAULT 0,
    [Flag2] bit NOT NULL DEFAULT 0,
    [Flag3] bit NOT NULL DEFAULT 0,
    [Param2] nvarchar(255) NULL,
    [Param3] nvarchar(255) NULL,
    [Orders] int NOT NULL DEFAULT 0,
    [ToolTip] nvarchar(1000) NULL,
    PRIMARY KEY ([ModuleName], [MenuKey])
)
GO
-- The menu entries a user group may see.
CREATE TABLE [SYUserMenu] (
    [GroupID] nvarchar(50) NOT NULL,
    [MenuKey] nvarchar(255) NOT NULL,
    [ModuleName] nvarchar(50) NULL,
    [Flag1] bit NOT NULL DEFAULT 0,
    [Flag2] bit NOT NULL DEFAULT 0,
    [Flag3] bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([GroupID], [MenuKey])
)
GO
CREATE TABLE [SYFiles] (
    [FileID] int IDENTITY(1,1) NOT NULL,
    [FileID2] nvarchar(50) NOT NULL UNIQUE,
    [FileName] nvarchar(255) NULL,
    [FileSize] int NOT NULL DEFAULT 0,
    [FileContentType] nvarchar(255) NULL,
    [img] varbinary(max) NULL,
    [TableName] nvarchar(100) NULL,
    [ID] nvarchar(100) NULL,
    [Alt] nvarchar(255) NULL,
    [Description] nvarchar(max) NULL,
    [FilePath] nvarchar(500) NULL,
    [Param1] int NOT NULL DEFAULT 0,
    PRIMARY KEY ([FileID])
)
GO
CREATE TABLE [SYReportGroup] (
    [ReportGroupId] nvarchar(255) NOT NULL,
    [ReportGroupName] nvarchar(255) NULL,
    [Param1] nvarchar(255) NULL,
    [OrderByClause] float NOT NULL DEFAULT 0,
    [Param2] nvarchar(255) NULL,
    [IsVisible] bit NOT NULL DEFAULT 0,
    [DefaultReport] nvarchar(255) NULL,
    PRIMARY KEY ([ReportGroupId])
)
GO
CREATE TABLE [SYReports] (
    [ReportID] nvarchar(255) NOT NULL,
    [ReportGroupID] nvarchar(255) NULL,
    [ReportName] nvarchar(255) NULL,
    [VisibilityFlags] nvarchar(255) NULL,
    [OrderByClause] float NOT NULL DEFAULT 0,
    [ReportCaption] nvarchar(255) NULL,
    [IsVisible] bit NOT NULL DEFAULT 0,
    [ReportType] nvarchar(255) NULL,
    [DescAdmin] nvarchar(max) NULL,
    [DescUser] nvarchar(max) NULL,
    [ConnType] nvarchar(255) NULL,
    [RptFileID] int NOT NULL DEFAULT 0,
    [FileInDB] bit NOT NULL DEFAULT 0,
    [OutputType] nvarchar(255) NULL,
    [RptFileID2] nvarchar(255) NULL,
    PRIMARY KEY ([ReportID])
)
GO
CREATE TABLE [SYReportSelects] (
    [ReportID] nvarchar(255) NOT NULL,
    [TableName] nvarchar(255) NOT NULL,
    [SQLStmt] nvarchar(max) NULL,
    [HostFieldName] nvarchar(255) NULL,
    [Sheet] int NOT NULL DEFAULT 0,
    [GlobalSett] bit NOT NULL DEFAULT 0,
    [BLeft] bit NOT NULL DEFAULT 0,
    [BTop] bit NOT NULL DEFAULT 0,
    [BBottom] bit NOT NULL DEFAULT 0,
    [BRight] bit NOT NULL DEFAULT 0,
    [ForeColor] nvarchar(255) NULL,
    [ForeColorAlt] nvarchar(255) NULL,
    [Font] nvarchar(255) NULL,
    [FontSize] int NOT NULL DEFAULT 0,
    [BGColor] nvarchar(255) NULL,
    [BGColorAlt] nvarchar(255) NULL,
    [SheetName] nvarchar(255) NULL,
    [MainObject] nvarchar(255) NULL,
    [OrderBy] int NOT NULL DEFAULT 0,
    [Dynamic] bit NOT NULL DEFAULT 0,
    [DynamicStartPos] nvarchar(255) NULL,
    [Description] nvarchar(max) NULL,
    [BLeftWeight] nvarchar(255) NULL,
    [BTopWeight] nvarchar(255) NULL,
    [BBottomWeight] nvarchar(255) NULL,
    [BRightWeight] nvarchar(255) NULL,
    [BLeftLineStyle] nvarchar(255) NULL,
    [BTopLineStyle] nvarchar(255) NULL,
    [BBottomLineStyle] nvarchar(255) NULL,
    [BRightLineStyle] nvarchar(255) NULL,
    [TextQuantifier] nvarchar(255) NULL,
    [NoUsed] bit NOT NULL DEFAULT 0,
    [ConditionWhere] nvarchar(max) NULL,
    [ConditionReplace] nvarchar(max) NULL,
    PRIMARY KEY ([ReportID], [TableName])
)
GO
CREATE TABLE [SYReportFields] (
    [ReportID] nvarchar(255) NOT NULL,
    [FieldID] nvarchar(255) NOT NULL,
    [Caption] nvarchar(255) NULL,
    [FieldType] nvarchar(255) NULL,
    [RowSQL] nvarchar(max) NULL,
    [AllowEmpty] bit NOT NULL DEFAULT 0,
    [Param1] nvarchar(255) NULL,
    [OrderByClause] float NOT NULL DEFAULT 0,
    [Param2] int NOT NULL DEFAULT 0,
    [Param3] int NOT NULL DEFAULT 0,
    [SQLFieldToDisp] nvarchar(255) NULL,
    [SQLFieldToKey] nvarchar(255) NULL,
    [HostFieldName] nvarchar(255) NULL,
    [DefaultValue] nvarchar(max) NULL,
    [Param4] int NOT NULL DEFAULT 0,
    [NoUsed] bit NOT NULL DEFAULT 0,
    [Description] nvarchar(max) NULL,
    [Autopostback] bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ReportID], [FieldID])
)
GO
CREATE TABLE [SYExMaps] (
    [MapID] nvarchar(255) NOT NULL,
    [ReportID] nvarchar(255) NULL,
    [TableName] nvarchar(255) NULL,
    [FieldName] nvarchar(255) NULL,
    [Type] nvarchar(255) NULL,
    [ExColumn] nvarchar(255) NULL,
    [ExRow] nvarchar(255) NULL,
    [IsFixedColumn] bit NOT NULL DEFAULT 0,
    [IsFixedRow] bit NOT NULL DEFAULT 0,
    [IsDisable] bit NOT NULL DEFAULT 0,
    [Formula] nvarchar(max) NULL,
    [BLeft] bit NOT NULL DEFAULT 0,
    [BRight] bit NOT NULL DEFAULT 0,
    [BTop] bit NOT NULL DEFAULT 0,
    [BBottom] bit NOT NULL DEFAULT 0,
    [BLeftWeight] nvarchar(255) NULL,
    [BRightWeight] nvarchar(255) NULL,
    [BTopWeight] nvarchar(255) NULL,
    [BBottomWeight] nvarchar(255) NULL,
    [BLeftLineStyle] nvarchar(255) NULL,
    [BRightLineStyle] nvarchar(255) NULL,
    [BTopLineStyle] nvarchar(255) NULL,
    [BBottomLineStyle] nvarchar(255) NULL,
    [BLeftColor] nvarchar(255) NULL,
    [BRightColor] nvarchar(255) NULL,
    [BTopColor] nvarchar(255) NULL,
    [BBottomColor] nvarchar(255) NULL,
    [ForeColor] nvarchar(255) NULL,
    [ForeColorAlt] nvarchar(255) NULL,
    [BGColor] nvarchar(255) NULL,
    [BGColorAlt] nvarchar(255) NULL,
    [Font] nvarchar(255) NULL,
    [FontSize] int NOT NULL DEFAULT 0,
    [Bold] bit NOT NULL DEFAULT 0,
    [Italic] bit NOT NULL DEFAULT 0,
    [Underline] bit NOT NULL DEFAULT 0,
    [HorizontalAlignment] nvarchar(255) NULL,
    [VerticalAlignment] nvarchar(255) NULL,
    [Option] nvarchar(255) NULL,
    [ColumnWidth] float NOT NULL DEFAULT 0,
    [RowHeight] float NOT NULL DEFAULT 0,
    [Orientation] int NOT NULL DEFAULT 0,
    [NumberFormat] nvarchar(255) NULL,
    [WrapText] bit NOT NULL DEFAULT 0,
    [Autofit] bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([MapID])
)
GO
CREATE TABLE [SYDocListSQL] (
    [DocType] nvarchar(255) NOT NULL,
    [DocSQL] nvarchar(max) NULL,
    [DocSQLWhere] nvarchar(max) NULL,
    [DocSQLOrderBy] nvarchar(max) NULL,
    [Comment] nvarchar(max) NULL,
    [DocSQLGroupBy] nvarchar(max) NULL,
    [DocSQLIDValue] nvarchar(255) NULL,
    [NotAutoLoad] bit NOT NULL DEFAULT 0,
    [AutoReload] bit NOT NULL DEFAULT 0,
    [Buttons] nvarchar(max) NULL,
    [Caption] nvarchar(255) NULL,
    [GroupOn] bit NOT NULL DEFAULT 0,
    [Param1] int NOT NULL DEFAULT 0,
    PRIMARY KEY ([DocType])
)
GO
CREATE TABLE [SYDocListSQLFD] (
    [DocType] nvarchar(255) NOT NULL,
    [FieldID] nvarchar(255) NOT NULL,
    [Caption] nvarchar(255) NULL,
    [Width] int NOT NULL DEFAULT 0,
    [Format] nvarchar(255) NULL,
    [Visible] bit NOT NULL DEFAULT 0,
    [Justification] nvarchar(255) NULL,
    [Calculate] nvarchar(max) NULL,
    [Remarks] nvarchar(max) NULL,
    [ColOrder] int NOT NULL DEFAULT 0,
    [FType] nvarchar(255) NULL,
    [ColTop] int NOT NULL DEFAULT 0,
    [Param1] int NOT NULL DEFAULT 0,
    [Param2] int NOT NULL DEFAULT 0,
    [ColHeight] int NOT NULL DEFAULT 0,
    [ColSetNmbr] int NOT NULL DEFAULT 0,
    [ColBackColor] nvarchar(255) NULL,
    [ColForeColor] nvarchar(255) NULL,
    [ColBold] bit NOT NULL DEFAULT 0,
    [SumaryDisplayFormat] nvarchar(255) NULL,
    [SumaryType] int NOT NULL DEFAULT 0,
    [GroupSumaryDisplayFormat] nvarchar(255) NULL,
    [GroupSumaryType] int NOT NULL DEFAULT 0,
    [GroupSumaryColumnOnly] int NOT NULL DEFAULT 0,
    PRIMARY KEY ([DocType], [FieldID])
)
GO
CREATE TABLE [SYDocListFilters] (
    [FilterID] nvarchar(255) NOT NULL,
    [DocType] nvarchar(255) NULL,
    [LabelText] nvarchar(255) NULL,
    [LabelWidth] bigint NOT NULL DEFAULT 0,
    [FilterType] nvarchar(255) NULL,
    [FilterWidth] bigint NOT NULL DEFAULT 0,
    [DefaultValue] nvarchar(max) NULL,
    [FilterOrder] int NOT NULL DEFAULT 0,
    [Visible] bit NOT NULL DEFAULT 0,
    [Roles] nvarchar(max) NULL,
    [DataSource] nvarchar(max) NULL,
    PRIMARY KEY ([FilterID])
)
GO
