-- Procedures of the framework's SY* tables (Bramero.Base.Data dtSY* classes).
-- The user's row when the login and password match an active user, else no row. In the admin-only
-- mode (setting ONLY_SA_LOGIN '1') only the administrators' group (setting <AppCode>_ADMINID, else
-- 'SA') may log in. Every try is logged.
CREATE PROCEDURE [SYUsers_Login]
    @UserID nvarchar(50),
    @Password nvarchar(100),
    @IPText nvarchar(100),
    @UserAgent nvarchar(500),
    @AppCode nvarchar(50)
AS
BEGIN
    DECLARE @Accepted bit
    DECLARE @AdminID nvarchar(50)
    SET @Accepted = 0
    SET @AdminID = ISNULL((SELECT SettingValue FROM [SYSettings] WHERE SettingKey = @AppCode + '_ADMINID'), 'SA')
    IF EXISTS (SELECT 1 FROM [SYUsers] WHERE UserID = @UserID AND [Password] = @Password AND NoActive = 0
        AND (ISNULL((SELECT SettingValue FROM [SYSettings] WHERE SettingKey = 'ONLY_SA_LOGIN'), '0') <> '1' OR UserGroupID = @AdminID))
        SET @Accepted = 1
    INSERT INTO [SYLoginLog] (UserID, LoginDate, IPText, UserAgent, AppCode, Accepted)
    VALUES (@UserID, GETDATE(), @IPText, @UserAgent, @AppCode, @Accepted)
    SELECT * FROM [SYUsers] WHERE UserID = @UserID AND @Accepted = 1
END
GO
-- The login and password of the active user holding the auto-login key (login.aspx, query string au).
CREATE PROCEDURE [SYUsers_Autologin]
    @param nvarchar(100)
AS
BEGIN
    SELECT UserID, [Password] FROM [SYUsers] WHERE AutoLoginKey = @param AND AutoLoginKey <> '' AND NoActive = 0
END
GO
CREATE PROCEDURE [SYTrustIP_Check]
    @IP nvarchar(50),
    @AppCode nvarchar(50)
AS
BEGIN
    SELECT ISNULL((SELECT TrustType FROM [SYTrustIP] WHERE IP = @IP AND AppCode = @AppCode), 1)
END
GO
CREATE PROCEDURE [SYTrustBrowser_GetInfo]
    @UserAgent nvarchar(500)
AS
BEGIN
    SELECT TOP 1 BrowserInfo FROM [SYTrustBrowsers] WHERE @UserAgent LIKE BrowserPattern ORDER BY LEN(BrowserPattern) DESC
END
GO
-- '' when a browser allowed for the application matches the user agent, else the message to show.
CREATE PROCEDURE [SYTrustBrowser_Check]
    @UserAgent nvarchar(500),
    @AppCode nvarchar(50)
AS
BEGIN
    IF EXISTS (SELECT 1 FROM [SYTrustBrowsers] WHERE @UserAgent LIKE BrowserPattern AND AppCode IN (@AppCode, '') AND Allowed = 1)
        SELECT ''
    ELSE
        SELECT N'Logowanie z tej przeglądarki jest zabronione!'
END
GO
-- Stores a new authorisation code for a right login and password and returns its id; else ''.
CREATE PROCEDURE [SYAuthCodes_Create]
    @UserID nvarchar(50),
    @Password nvarchar(100),
    @IP nvarchar(50)
AS
BEGIN
    DECLARE @CodeID nvarchar(50)
    IF EXISTS (SELECT 1 FROM [SYUsers] WHERE UserID = @UserID AND [Password] = @Password AND NoActive = 0)
    BEGIN
        SET @CodeID = CONVERT(nvarchar(50), NEWID())
        INSERT INTO [SYAuthCodes] (CodeID, UserID, IP, AuthCode, Created, Used)
        VALUES (@CodeID, @UserID, @IP, LEFT(REPLACE(CONVERT(nvarchar(50), NEWID()), '-', ''), 6), GETDATE(), 0)
        SELECT @CodeID
    END
    ELSE
        SELECT ''
END
GO
-- 1 when the code is the unused one stored under the id for that IP and user (it is then used up); else 0.
CREATE PROCEDURE [SYAuthCodes_Check]
    @CodeID nvarchar(50),
    @AuthCode nvarchar(10),
    @IP nvarchar(50),
    @UserID nvarchar(50)
AS
BEGIN
    IF EXISTS (SELECT 1 FROM [SYAuthCodes] WHERE CodeID = @CodeID AND AuthCode = @AuthCode AND IP = @IP AND UserID = @UserID AND Used = 0)
    BEGIN
        UPDATE [SYAuthCodes] SET Used = 1 WHERE CodeID = @CodeID
        SELECT 1
    END
    ELSE
        SELECT 0
END
GO
-- A new key is filed under @ModuleName (none when NULL); NULL keeps an existing row's module.
CREATE PROCEDURE [SYSettings_SetValue]
    @SettingKey nvarchar(255),
    @SettingValue nvarchar(max),
    @ModuleName nvarchar(50)
AS
BEGIN
    IF EXISTS (SELECT 1 FROM [SYSettings] WHERE SettingKey = @SettingKey)
        UPDATE [SYSettings] SET SettingValue = @SettingValue, ModuleName = ISNULL(@ModuleName, ModuleName) WHERE SettingKey = @SettingKey
    ELSE
        INSERT INTO [SYSettings] (SettingKey, ModuleName, SettingValue) VALUES (@SettingKey, ISNULL(@ModuleName, ''), @SettingValue)
END
GO
-- The visible groups (@GroupKey NULL) or the visible entries under @GroupKey that the user group may see,
-- captioned as LangMsgsConfig translated them (MENU) for @LangID where it did.
CREATE PROCEDURE [SYMenus_GetVisibleForUser]
    @ModuleName nvarchar(50),
    @GroupKey nvarchar(100),
    @GroupID nvarchar(50),
    @LangID nvarchar(50)
AS
BEGIN
    SELECT m.ModuleName, m.MenuKey, ISNULL(NULLIF(l.Caption, ''), m.MenuCaption) AS MenuCaption, m.MenuToolTip, m.IsGroup, m.IsVisible, m.GroupKey,
        m.Param1, m.Flag1, m.Flag2, m.Flag3, m.Param2, m.Param3, m.Orders, m.ToolTip
    FROM [SYMenus] m
    LEFT JOIN [VS_LangMsgs] l ON l.LangID = @LangID AND l.ObjectID = m.ModuleName AND l.ControlID = m.MenuKey AND l.ObjectType = 'MENU'
    WHERE m.ModuleName = @ModuleName AND m.IsVisible = 1
        AND ((@GroupKey IS NULL AND m.IsGroup = 1) OR m.GroupKey = @GroupKey)
        AND EXISTS (SELECT 1 FROM [SYUserMenu] u WHERE u.GroupID = @GroupID AND u.MenuKey = m.MenuKey)
    ORDER BY m.Orders, m.MenuKey
END
GO
-- How many entries the user group may see whose address's query string has a parameter (with or without
-- a closing '&') matching @Pattern at its start or after an '&', or that open the tab group @TabGroup.
CREATE PROCEDURE [SYMenus_GetAccess]
    @GroupID nvarchar(50),
    @TabGroup nvarchar(100),
    @Pattern nvarchar(1000)
AS
BEGIN
    SELECT COUNT(*) FROM [SYMenus] m
    INNER JOIN [SYUserMenu] u ON u.MenuKey = m.MenuKey AND u.GroupID = @GroupID
    WHERE CHARINDEX('?', m.MenuToolTip) > 0
        AND ('&' + SUBSTRING(m.MenuToolTip, CHARINDEX('?', m.MenuToolTip) + 1, 1000) LIKE '%&' + @Pattern
            OR '&' + SUBSTRING(m.MenuToolTip, CHARINDEX('?', m.MenuToolTip) + 1, 1000) + '&' LIKE '%&' + @Pattern
            OR (ISNULL(@TabGroup, '') <> '' AND SUBSTRING(m.MenuToolTip, CHARINDEX('?', m.MenuToolTip) + 1, 1000) + '&' LIKE 'TGR=' + @TabGroup + '&%'))
END
GO
-- Copies an entry under a new key and caption; error "1" when the new key is taken.
CREATE PROCEDURE [SYMenus_CopyElement]
    @MenuKey nvarchar(100),
    @ModuleName nvarchar(50),
    @MenuKeyNew nvarchar(100),
    @MenuCaptionNew nvarchar(255)
AS
BEGIN
    IF EXISTS (SELECT 1 FROM [SYMenus] WHERE ModuleName = @ModuleName AND MenuKey = @MenuKeyNew)
    BEGIN
        RAISERROR('1', 16, 1)
        RETURN
    END
    INSERT INTO [SYMenus] (ModuleName, MenuKey, MenuCaption, MenuToolTip, IsGroup, IsVisible, GroupKey, Param1, Flag1, Flag2, Flag3, Param2, Param3, Orders, ToolTip)
    SELECT ModuleName, @MenuKeyNew, @MenuCaptionNew, MenuToolTip, IsGroup, IsVisible, GroupKey, Param1, Flag1, Flag2, Flag3, Param2, Param3, Orders, ToolTip
    FROM [SYMenus] WHERE ModuleName = @ModuleName AND MenuKey = @MenuKey
END
GO
-- Gives the target group, in the target module, the entries the source group has in the source module.
CREATE PROCEDURE [SYUserMenu_Copy]
    @GroupID nvarchar(50),
    @ModuleName nvarchar(50),
    @GroupIDNew nvarchar(50),
    @ModuleNameNew nvarchar(50)
AS
BEGIN
    INSERT INTO [SYUserMenu] (GroupID, MenuKey, ModuleName, Flag1, Flag2, Flag3)
    SELECT @GroupIDNew, u.MenuKey, @ModuleNameNew, u.Flag1, u.Flag2, u.Flag3 FROM [SYUserMenu] u
    WHERE u.GroupID = @GroupID AND u.ModuleName = @ModuleName
        AND NOT EXISTS (SELECT 1 FROM [SYUserMenu] x WHERE x.GroupID = @GroupIDNew AND x.MenuKey = u.MenuKey)
END
GO
-- Inserts the file under @FileID2 (a new id when empty or 0, the pages' empty file) or replaces the record that has it; returns the record.
CREATE PROCEDURE [SYFiles_Update2]
    @FileID2 nvarchar(50),
    @FileName nvarchar(255),
    @FileSize int,
    @FileContentType nvarchar(255),
    @img varbinary(max),
    @TableName nvarchar(100),
    @ID nvarchar(100),
    @Alt nvarchar(255),
    @Description nvarchar(max),
    @FilePath nvarchar(500),
    @Param1 int
AS
BEGIN
    IF ISNULL(@FileID2, '') IN ('', '0')
        SET @FileID2 = CONVERT(nvarchar(50), NEWID())
    IF EXISTS (SELECT 1 FROM [SYFiles] WHERE FileID2 = @FileID2)
        UPDATE [SYFiles] SET FileName = @FileName, FileSize = @FileSize, FileContentType = @FileContentType, img = @img, TableName = @TableName,
            ID = @ID, Alt = @Alt, Description = @Description, FilePath = @FilePath, Param1 = @Param1
        WHERE FileID2 = @FileID2
    ELSE
        INSERT INTO [SYFiles] (FileID2, FileName, FileSize, FileContentType, img, TableName, ID, Alt, Description, FilePath, Param1)
        VALUES (@FileID2, @FileName, @FileSize, @FileContentType, @img, @TableName, @ID, @Alt, @Description, @FilePath, @Param1)
    SELECT * FROM [SYFiles] WHERE FileID2 = @FileID2
END
GO
-- The reports whose group matches the LIKE pattern ('' gives those of no group), narrowed by @Filter on id or name.
CREATE PROCEDURE [SYReports_GetByReportGroupID]
    @ReportGroupID nvarchar(255),
    @Filter nvarchar(255)
AS
BEGIN
    SELECT * FROM [SYReports]
    WHERE ISNULL(ReportGroupID, '') LIKE @ReportGroupID
        AND (ISNULL(@Filter, '') = '' OR ReportID LIKE '%' + @Filter + '%' OR ReportName LIKE '%' + @Filter + '%')
    ORDER BY OrderByClause, ReportID
END
GO
-- The groups whose id matches the LIKE pattern, narrowed by @Filter to those holding a matching report.
CREATE PROCEDURE [SYReportGroup_GetGroupsByID]
    @ReportGroupId nvarchar(255),
    @Filter nvarchar(255)
AS
BEGIN
    SELECT * FROM [SYReportGroup] g
    WHERE g.ReportGroupId LIKE @ReportGroupId
        AND (ISNULL(@Filter, '') = '' OR EXISTS (SELECT 1 FROM [SYReports] r WHERE r.ReportGroupID = g.ReportGroupId
            AND (r.ReportID LIKE '%' + @Filter + '%' OR r.ReportName LIKE '%' + @Filter + '%')))
    ORDER BY g.OrderByClause, g.ReportGroupId
END
GO
CREATE PROCEDURE [SYSettings_Update]
    @SettingKey nvarchar(255),
    @ModuleName nvarchar(255),
    @SettingValue nvarchar(max),
    @Description nvarchar(255),
    @Param1 int,
    @Param2 nvarchar(255),
    @Param3 nvarchar(255),
    @Param4 int,
    @Param5 bit
AS
BEGIN
    IF EXISTS (SELECT 1 FROM [SYSettings] WHERE [SettingKey] = @SettingKey)
        UPDATE [SYSettings] SET [ModuleName] = @ModuleName, [SettingValue] = @SettingValue, [Description] = @Description, [Param1] = @Param1,
            [Param2] = @Param2, [Param3] = @Param3, [Param4] = @Param4, [Param5] = @Param5
        WHERE [SettingKey] = @SettingKey
    ELSE
        INSERT INTO [SYSettings] ([SettingKey], [ModuleName], [SettingValue], [Description], [Param1], [Param2], [Param3], [Param4],
        [Param5])
        VALUES (@SettingKey, @ModuleName, @SettingValue, @Description, @Param1, @Param2, @Param3, @Param4,
        @Param5)
END
GO
CREATE PROCEDURE [SYModules_Update]
    @ModuleCode nvarchar(255),
    @ModuleDesc nvarchar(255),
    @Param1 nvarchar(255),
    @Param2 nvarchar(255),
    @Orders int
AS
BEGIN
    IF EXISTS (SELECT 1 FROM [SYModules] WHERE [ModuleCode] = @ModuleCode)
        UPDATE [SYModules] SET [ModuleDesc] = @ModuleDesc, [Param1] = @Param1, [Param2] = @Param2, [Orders] = @Orders
        WHERE [ModuleCode] = @ModuleCode
    ELSE
        INSERT INTO [SYModules] ([ModuleCode], [ModuleDesc], [Param1], [Param2], [Orders])
        VALUES (@ModuleCode, @ModuleDesc, @Param1, @Param2, @Orders)
END
GO
CREATE PROCEDURE [SYMenus_Update]
    @ModuleName nvarchar(255),
    @MenuKey nvarchar(255),
    @MenuCaption nvarchar(255),
    @MenuToolTip nvarchar(1000),
    @IsGroup bit,
    @IsVisible bit,
    @GroupKey nvarchar(255),
    @Param1 nvarchar(255),
    @Flag1 bit,
    @Flag2 bit,
    @Flag3 bit,
    @Param2 nvarchar(255),
    @Param3 nvarchar(255),
    @Orders int,
    @ToolTip nvarchar(1000)
AS
BEGIN
    IF EXISTS (SELECT 1 FROM [SYMenus] WHERE [ModuleName] = @ModuleName AND [MenuKey] = @MenuKey)
        UPDATE [SYMenus] SET [MenuCaption] = @MenuCaption, [MenuToolTip] = @MenuToolTip, [IsGroup] = @IsGroup, [IsVisible] = @IsVisible,
            [GroupKey] = @GroupKey, [Param1] = @Param1, [Flag1] = @Flag1, [Flag2] = @Flag2,
            [Flag3] = @Flag3, [Param2] = @Param2, [Param3] = @Param3, [Orders] = @Orders,
            [ToolTip] = @ToolTip
        WHERE [ModuleName] = @ModuleName AND [MenuKey] = @MenuKey
    ELSE
        INSERT INTO [SYMenus] ([ModuleName], [MenuKey], [MenuCaption], [MenuToolTip], [IsGroup], [IsVisible], [GroupKey], [Param1],
        [Flag1], [Flag2], [Flag3], [Param2], [Param3], [Orders], [ToolTip])
        VALUES (@ModuleName, @MenuKey, @MenuCaption, @MenuToolTip, @IsGroup, @IsVisible, @GroupKey, @Param1,
        @Flag1, @Flag2, @Flag3, @Param2, @Param3, @Orders, @ToolTip)
END
GO
CREATE PROCEDURE [SYUserMenu_Update]
    @GroupID nvarchar(255),
    @MenuKey nvarchar(255),
    @ModuleName nvarchar(255),
    @Flag1 bit,
    @Flag2 bit,
    @Flag3 bit
AS
BEGIN
    IF EXISTS (SELECT 1 FROM [SYUserMenu] WHERE [GroupID] = @GroupID AND [MenuKey] = @MenuKey)
        UPDATE [SYUserMenu] SET [ModuleName] = @ModuleName, [Flag1] = @Flag1, [Flag2] = @Flag2, [Flag3] = @Flag3
        WHERE [GroupID] = @GroupID AND [MenuKey] = @MenuKey
    ELSE
        INSERT INTO [SYUserMenu] ([GroupID], [MenuKey], [ModuleName], [Flag1], [Flag2], [Flag3])
        VALUES (@GroupID, @MenuKey, @ModuleName, @Flag1, @Flag2, @Flag3)
END
GO
CREATE PROCEDURE [SYReportGroup_Update]
    @ReportGroupId nvarchar(255),
    @ReportGroupName nvarchar(255),
    @Param1 nvarchar(255),
    @OrderByClause float,
    @Param2 nvarchar(255),
    @IsVisible bit,
    @DefaultReport nvarchar(255)
AS
BEGIN
    IF EXISTS (SELECT 1 FROM [SYReportGroup] WHERE [ReportGroupId] = @ReportGroupId)
        UPDATE [SYReportGroup] SET [ReportGroupName] = @ReportGroupName, [Param1] = @Param1, [OrderByClause] = @OrderByClause, [Param2] = @Param2,
            [IsVisible] = @IsVisible, [DefaultReport] = @DefaultReport
        WHERE [ReportGroupId] = @ReportGroupId
    ELSE
        INSERT INTO [SYReportGroup] ([ReportGroupId], [ReportGroupName], [Param1], [OrderByClause], [Param2], [IsVisible], [DefaultReport])
        VALUES (@ReportGroupId, @ReportGroupName, @Param1, @OrderByClause, @Param2, @IsVisible, @DefaultReport)
END
GO
CREATE PROCEDURE [SYReports_Update]
    @ReportID nvarchar(255),
    @ReportGroupID nvarchar(255),
    @ReportName nvarchar(255),
    @VisibilityFlags nvarchar(255),
    @OrderByClause float,
    @ReportCaption nvarchar(255),
    @IsVisible bit,
    @ReportType nvarchar(255),
    @DescAdmin nvarchar(max),
    @DescUser nvarchar(max),
    @ConnType nvarchar(255),
    @RptFileID int,
    @FileInDB bit,
    @OutputType nvarchar(255),
    @RptFileID2 nvarchar(255)
AS
BEGIN
    IF EXISTS (SELECT 1 FROM [SYReports] WHERE [ReportID] = @ReportID)
        UPDATE [SYReports] SET [ReportGroupID] = @ReportGroupID, [ReportName] = @ReportName, [VisibilityFlags] = @VisibilityFlags, [OrderByClause] = @OrderByClause,
            [ReportCaption] = @ReportCaption, [IsVisible] = @IsVisible, [ReportType] = @ReportType, [DescAdmin] = @DescAdmin,
            [DescUser] = @DescUser, [ConnType] = @ConnType, [RptFileID] = @RptFileID, [FileInDB] = @FileInDB,
            [OutputType] = @OutputType, [RptFileID2] = @RptFileID2
        WHERE [ReportID] = @ReportID
    ELSE
        INSERT INTO [SYReports] ([ReportID], [ReportGroupID], [ReportName], [VisibilityFlags], [OrderByClause], [ReportCaption], [IsVisible], [ReportType],
        [DescAdmin], [DescUser], [ConnType], [RptFileID], [FileInDB], [OutputType], [RptFileID2])
        VALUES (@ReportID, @ReportGroupID, @ReportName, @VisibilityFlags, @OrderByClause, @ReportCaption, @IsVisible, @ReportType,
        @DescAdmin, @DescUser, @ConnType, @RptFileID, @FileInDB, @OutputType, @RptFileID2)
END
GO
CREATE PROCEDURE [SYReportSelects_Update]
    @ReportID nvarchar(255),
    @TableName nvarchar(255),
    @SQLStmt nvarchar(max),
    @HostFieldName nvarchar(255),
    @Sheet int,
    @GlobalSett bit,
    @BLeft bit,
    @BTop bit,
    @BBottom bit,
    @BRight bit,
    @ForeColor nvarchar(255),
    @ForeColorAlt nvarchar(255),
    @Font nvarchar(255),
    @FontSize int,
    @BGColor nvarchar(255),
    @BGColorAlt nvarchar(255),
    @SheetName nvarchar(255),
    @MainObject nvarchar(255),
    @OrderBy int,
    @Dynamic bit,
    @DynamicStartPos nvarchar(255),
    @Description nvarchar(max),
    @BLeftWeight nvarchar(255),
    @BTopWeight nvarchar(255),
    @BBottomWeight nvarchar(255),
    @BRightWeight nvarchar(255),
    @BLeftLineStyle nvarchar(255),
    @BTopLineStyle nvarchar(255),
    @BBottomLineStyle nvarchar(255),
    @BRightLineStyle nvarchar(255),
    @TextQuantifier nvarchar(255),
    @NoUsed bit,
    @ConditionWhere nvarchar(max),
    @ConditionReplace nvarchar(max)
AS
BEGIN
    IF EXISTS (SELECT 1 FROM [SYReportSelects] WHERE [ReportID] = @ReportID AND [TableName] = @TableName)
        UPDATE [SYReportSelects] SET [SQLStmt] = @SQLStmt, [HostFieldName] = @HostFieldName, [Sheet] = @Sheet, [GlobalSett] = @GlobalSett,
            [BLeft] = @BLeft, [BTop] = @BTop, [BBottom] = @BBottom, [BRight] = @BRight,
            [ForeColor] = @ForeColor, [ForeColorAlt] = @ForeColorAlt, [Font] = @Font, [FontSize] = @FontSize,
            [BGColor] = @BGColor, [BGColorAlt] = @BGColorAlt, [SheetName] = @SheetName, [MainObject] = @MainObject,
            [OrderBy] = @OrderBy, [Dynamic] = @Dynamic, [DynamicStartPos] = @DynamicStartPos, [Description] = @Description,
            [BLeftWeight] = @BLeftWeight, [BTopWeight] = @BTopWeight, [BBottomWeight] = @BBottomWeight, [BRightWeight] = @BRightWeight,
            [BLeftLineStyle] = @BLeftLineStyle, [BTopLineStyle] = @BTopLineStyle, [BBottomLineStyle] = @BBottomLineStyle, [BRightLineStyle] = @BRightLineStyle,
            [TextQuantifier] = @TextQuantifier, [NoUsed] = @NoUsed, [ConditionWhere] = @ConditionWhere, [ConditionReplace] = @ConditionReplace
        WHERE [ReportID] = @ReportID AND [TableName] = @TableName
    ELSE
        INSERT INTO [SYReportSelects] ([ReportID], [TableName], [SQLStmt], [HostFieldName], [Sheet], [GlobalSett], [BLeft], [BTop],
        [BBottom], [BRight], [ForeColor], [ForeColorAlt], [Font], [FontSize], [BGColor], [BGColorAlt],
        [SheetName], [MainObject], [OrderBy], [Dynamic], [DynamicStartPos], [Description], [BLeftWeight], [BTopWeight],
        [BBottomWeight], [BRightWeight], [BLeftLineStyle], [BTopLineStyle], [BBottomLineStyle], [BRightLineStyle], [TextQuantifier], [NoUsed],
        [ConditionWhere], [ConditionReplace])
        VALUES (@ReportID, @TableName, @SQLStmt, @HostFieldName, @Sheet, @GlobalSett, @BLeft, @BTop,
        @BBottom, @BRight, @ForeColor, @ForeColorAlt, @Font, @FontSize, @BGColor, @BGColorAlt,
        @SheetName, @MainObject, @OrderBy, @Dynamic, @DynamicStartPos, @Description, @BLeftWeight, @BTopWeight,
        @BBottomWeight, @BRightWeight, @BLeftLineStyle, @BTopLineStyle, @BBottomLineStyle, @BRightLineStyle, @TextQuantifier, @NoUsed,
        @ConditionWhere, @ConditionReplace)
END
GO
CREATE PROCEDURE [SYReportFields_Update]
    @ReportID nvarchar(255),
    @FieldID nvarchar(255),
    @Caption nvarchar(255),
    @FieldType nvarchar(255),
    @RowSQL nvarchar(max),
    @AllowEmpty bit,
    @Param1 nvarchar(255),
    @OrderByClause float,
    @Param2 int,
    @Param3 int,
    @SQLFieldToDisp nvarchar(255),
    @SQLFieldToKey nvarchar(255),
    @HostFieldName nvarchar(255),
    @DefaultValue nvarchar(max),
    @Param4 int,
    @NoUsed bit,
    @Description nvarchar(max),
    @Autopostback bit
AS
BEGIN
    IF EXISTS (SELECT 1 FROM [SYReportFields] WHERE [ReportID] = @ReportID AND [FieldID] = @FieldID)
        UPDATE [SYReportFields] SET [Caption] = @Caption, [FieldType] = @FieldType, [RowSQL] = @RowSQL, [AllowEmpty] = @AllowEmpty,
            [Param1] = @Param1, [OrderByClause] = @OrderByClause, [Param2] = @Param2, [Param3] = @Param3,
            [SQLFieldToDisp] = @SQLFieldToDisp, [SQLFieldToKey] = @SQLFieldToKey, [HostFieldName] = @HostFieldName, [DefaultValue] = @DefaultValue,
            [Param4] = @Param4, [NoUsed] = @NoUsed, [Description] = @Description, [Autopostback] = @Autopostback
        WHERE [ReportID] = @ReportID AND [FieldID] = @FieldID
    ELSE
        INSERT INTO [SYReportFields] ([ReportID], [FieldID], [Caption], [FieldType], [RowSQL], [AllowEmpty], [Param1], [OrderByClause],
        [Param2], [Param3], [SQLFieldToDisp], [SQLFieldToKey], [HostFieldName], [DefaultValue], [Param4], [NoUsed],
        [Description], [Autopostback])
        VALUES (@ReportID, @FieldID, @Caption, @FieldType, @RowSQL, @AllowEmpty, @Param1, @OrderByClause,
        @Param2, @Param3, @SQLFieldToDisp, @SQLFieldToKey, @HostFieldName, @DefaultValue, @Param4, @NoUsed,
        @Description, @Autopostback)
END
GO
CREATE PROCEDURE [SYExMaps_Update]
    @MapID nvarchar(255) OUTPUT,
    @ReportID nvarchar(255),
    @TableName nvarchar(255),
    @FieldName nvarchar(255),
    @Type nvarchar(255),
    @ExColumn nvarchar(255),
    @ExRow nvarchar(255),
    @IsFixedColumn bit,
    @IsFixedRow bit,
    @IsDisable bit,
    @Formula nvarchar(max),
    @BLeft bit,
    @BRight bit,
    @BTop bit,
    @BBottom bit,
    @BLeftWeight nvarchar(255),
    @BRightWeight nvarchar(255),
    @BTopWeight nvarchar(255),
    @BBottomWeight nvarchar(255),
    @BLeftLineStyle nvarchar(255),
    @BRightLineStyle nvarchar(255),
    @BTopLineStyle nvarchar(255),
    @BBottomLineStyle nvarchar(255),
    @BLeftColor nvarchar(255),
    @BRightColor nvarchar(255),
    @BTopColor nvarchar(255),
    @BBottomColor nvarchar(255),
    @ForeColor nvarchar(255),
    @ForeColorAlt nvarchar(255),
    @BGColor nvarchar(255),
    @BGColorAlt nvarchar(255),
    @Font nvarchar(255),
    @FontSize int,
    @Bold bit,
    @Italic bit,
    @Underline bit,
    @HorizontalAlignment nvarchar(255),
    @VerticalAlignment nvarchar(255),
    @Option nvarchar(255),
    @ColumnWidth float,
    @RowHeight float,
    @Orientation int,
    @NumberFormat nvarchar(255),
    @WrapText bit,
    @Autofit bit
AS
BEGIN
    IF ISNULL(@MapID, '') = ''
        SET @MapID = CONVERT(nvarchar(50), NEWID())
    IF EXISTS (SELECT 1 FROM [SYExMaps] WHERE [MapID] = @MapID)
        UPDATE [SYExMaps] SET [ReportID] = @ReportID, [TableName] = @TableName, [FieldName] = @FieldName, [Type] = @Type,
            [ExColumn] = @ExColumn, [ExRow] = @ExRow, [IsFixedColumn] = @IsFixedColumn, [IsFixedRow] = @IsFixedRow,
            [IsDisable] = @IsDisable, [Formula] = @Formula, [BLeft] = @BLeft, [BRight] = @BRight,
            [BTop] = @BTop, [BBottom] = @BBottom, [BLeftWeight] = @BLeftWeight, [BRightWeight] = @BRightWeight,
            [BTopWeight] = @BTopWeight, [BBottomWeight] = @BBottomWeight, [BLeftLineStyle] = @BLeftLineStyle, [BRightLineStyle] = @BRightLineStyle,
            [BTopLineStyle] = @BTopLineStyle, [BBottomLineStyle] = @BBottomLineStyle, [BLeftColor] = @BLeftColor, [BRightColor] = @BRightColor,
            [BTopColor] = @BTopColor, [BBottomColor] = @BBottomColor, [ForeColor] = @ForeColor, [ForeColorAlt] = @ForeColorAlt,
            [BGColor] = @BGColor, [BGColorAlt] = @BGColorAlt, [Font] = @Font, [FontSize] = @FontSize,
            [Bold] = @Bold, [Italic] = @Italic, [Underline] = @Underline, [HorizontalAlignment] = @HorizontalAlignment,
            [VerticalAlignment] = @VerticalAlignment, [Option] = @Option, [ColumnWidth] = @ColumnWidth, [RowHeight] = @RowHeight,
            [Orientation] = @Orientation, [NumberFormat] = @NumberFormat, [WrapText] = @WrapText, [Autofit] = @Autofit
        WHERE [MapID] = @MapID
    ELSE
        INSERT INTO [SYExMaps] ([MapID], [ReportID], [TableName], [FieldName], [Type], [ExColumn], [ExRow], [IsFixedColumn],
        [IsFixedRow], [IsDisable], [Formula], [BLeft], [BRight], [BTop], [BBottom], [BLeftWeight],
        [BRightWeight], [BTopWeight], [BBottomWeight], [BLeftLineStyle], [BRightLineStyle], [BTopLineStyle], [BBottomLineStyle], [BLeftColor],
        [BRightColor], [BTopColor], [BBottomColor], [ForeColor], [ForeColorAlt], [BGColor], [BGColorAlt], [Font],
        [FontSize], [Bold], [Italic], [Underline], [HorizontalAlignment], [VerticalAlignment], [Option], [ColumnWidth],
        [RowHeight], [Orientation], [NumberFormat], [WrapText], [Autofit])
        VALUES (@MapID, @ReportID, @TableName, @FieldName, @Type, @ExColumn, @ExRow, @IsFixedColumn,
        @IsFixedRow, @IsDisable, @Formula, @BLeft, @BRight, @BTop, @BBottom, @BLeftWeight,
        @BRightWeight, @BTopWeight, @BBottomWeight, @BLeftLineStyle, @BRightLineStyle, @BTopLineStyle, @BBottomLineStyle, @BLeftColor,
        @BRightColor, @BTopColor, @BBottomColor, @ForeColor, @ForeColorAlt, @BGColor, @BGColorAlt, @Font,
        @FontSize, @Bold, @Italic, @Underline, @HorizontalAlignment, @VerticalAlignment, @Option, @ColumnWidth,
        @RowHeight, @Orientation, @NumberFormat, @WrapText, @Autofit)
END
GO
CREATE PROCEDURE [SYDocListSQL_Update]
    @DocType nvarchar(255),
    @DocSQL nvarchar(max),
    @DocSQLWhere nvarchar(max),
    @DocSQLOrderBy nvarchar(max),
    @Comment nvarchar(max),
    @DocSQLGroupBy nvarchar(max),
    @DocSQLIDValue nvarchar(255),
    @NotAutoLoad bit,
    @AutoReload bit,
    @Buttons nvarchar(max),
    @Caption nvarchar(255),
    @GroupOn bit,
    @Param1 int
AS
BEGIN
    IF EXISTS (SELECT 1 FROM [SYDocListSQL] WHERE [DocType] = @DocType)
        UPDATE [SYDocListSQL] SET [DocSQL] = @DocSQL, [DocSQLWhere] = @DocSQLWhere, [DocSQLOrderBy] = @DocSQLOrderBy, [Comment] = @Comment,
            [DocSQLGroupBy] = @DocSQLGroupBy, [DocSQLIDValue] = @DocSQLIDValue, [NotAutoLoad] = @NotAutoLoad, [AutoReload] = @AutoReload,
            [Buttons] = @Buttons, [Caption] = @Caption, [GroupOn] = @GroupOn, [Param1] = @Param1
        WHERE [DocType] = @DocType
    ELSE
        INSERT INTO [SYDocListSQL] ([DocType], [DocSQL], [DocSQLWhere], [DocSQLOrderBy], [Comment], [DocSQLGroupBy], [DocSQLIDValue], [NotAutoLoad],
        [AutoReload], [Buttons], [Caption], [GroupOn], [Param1])
        VALUES (@DocType, @DocSQL, @DocSQLWhere, @DocSQLOrderBy, @Comment, @DocSQLGroupBy, @DocSQLIDValue, @NotAutoLoad,
        @AutoReload, @Buttons, @Caption, @GroupOn, @Param1)
END
GO
CREATE PROCEDURE [SYDocListSQLFD_Update]
    @DocType nvarchar(255),
    @FieldID nvarchar(255),
    @Caption nvarchar(255),
    @Width int,
    @Format nvarchar(255),
    @Visible bit,
    @Justification nvarchar(255),
    @Calculate nvarchar(max),
    @Remarks nvarchar(max),
    @ColOrder int,
    @FType nvarchar(255),
    @ColTop int,
    @Param1 int,
    @Param2 int,
    @ColHeight int,
    @ColSetNmbr int,
    @ColBackColor nvarchar(255),
    @ColForeColor nvarchar(255),
    @ColBold bit,
    @SumaryDisplayFormat nvarchar(255),
    @SumaryType int,
    @GroupSumaryDisplayFormat nvarchar(255),
    @GroupSumaryType int,
    @GroupSumaryColumnOnly int
AS
BEGIN
    IF EXISTS (SELECT 1 FROM [SYDocListSQLFD] WHERE [DocType] = @DocType AND [FieldID] = @FieldID)
        UPDATE [SYDocListSQLFD] SET [Caption] = @Caption, [Width] = @Width, [Format] = @Format, [Visible] = @Visible,
            [Justification] = @Justification, [Calculate] = @Calculate, [Remarks] = @Remarks, [ColOrder] = @ColOrder,
            [FType] = @FType, [ColTop] = @ColTop, [Param1] = @Param1, [Param2] = @Param2,
            [ColHeight] = @ColHeight, [ColSetNmbr] = @ColSetNmbr, [ColBackColor] = @ColBackColor, [ColForeColor] = @ColForeColor,
            [ColBold] = @ColBold, [SumaryDisplayFormat] = @SumaryDisplayFormat, [SumaryType] = @SumaryType, [GroupSumaryDisplayFormat] = @GroupSumaryDisplayFormat,
            [GroupSumaryType] = @GroupSumaryType, [GroupSumaryColumnOnly] = @GroupSumaryColumnOnly
        WHERE [DocType] = @DocType AND [FieldID] = @FieldID
    ELSE
        INSERT INTO [SYDocListSQLFD] ([DocType], [FieldID], [Caption], [Width], [Format], [Visible], [Justification], [Calculate],
        [Remarks], [ColOrder], [FType], [ColTop], [Param1], [Param2], [ColHeight], [ColSetNmbr],
        [ColBackColor], [ColForeColor], [ColBold], [SumaryDisplayFormat], [SumaryType], [GroupSumaryDisplayFormat], [GroupSumaryType], [GroupSumaryColumnOnly])
        VALUES (@DocType, @FieldID, @Caption, @Width, @Format, @Visible, @Justification, @Calculate,
        @Remarks, @ColOrder, @FType, @ColTop, @Param1, @Param2, @ColHeight, @ColSetNmbr,
        @ColBackColor, @ColForeColor, @ColBold, @SumaryDisplayFormat, @SumaryType, @GroupSumaryDisplayFormat, @GroupSumaryType, @GroupSumaryColumnOnly)
END
GO
CREATE PROCEDURE [SYDocListFilters_Update]
    @FilterID nvarchar(255),
    @DocType nvarchar(255),
    @LabelText nvarchar(255),
    @LabelWidth bigint,
    @FilterType nvarchar(255),
    @FilterWidth bigint,
    @DefaultValue nvarchar(max),
    @FilterOrder int,
    @Visible bit,
    @Roles nvarchar(max),
    @DataSource nvarchar(max)
AS
BEGIN
    IF ISNULL(@FilterID, '') = ''
        SET @FilterID = CONVERT(nvarchar(50), NEWID())
    IF EXISTS (SELECT 1 FROM [SYDocListFilters] WHERE [FilterID] = @FilterID)
        UPDATE [SYDocListFilters] SET [DocType] = @DocType, [LabelText] = @LabelText, [LabelWidth] = @LabelWidth, [FilterType] = @FilterType,
            [FilterWidth] = @FilterWidth, [DefaultValue] = @DefaultValue, [FilterOrder] = @FilterOrder, [Visible] = @Visible,
            [Roles] = @Roles, [DataSource] = @DataSource
        WHERE [FilterID] = @FilterID
    ELSE
        INSERT INTO [SYDocListFilters] ([FilterID], [DocType], [LabelText], [LabelWidth], [FilterType], [FilterWidth], [DefaultValue], [FilterOrder],
        [Visible], [Roles], [DataSource])
        VALUES (@FilterID, @DocType, @LabelText, @LabelWidth, @FilterType, @FilterWidth, @DefaultValue, @FilterOrder,
        @Visible, @Roles, @DataSource)
END
GO
-- Copies a report with its queries, filters and export maps; error "1" when the new id is taken.
CREATE PROCEDURE [SYReports_CopyReport]
    @ReportID nvarchar(255),
    @ReportIDNew nvarchar(255),
    @ReportGroupID nvarchar(255)
AS
BEGIN
    IF EXISTS (SELECT 1 FROM [SYReports] WHERE [ReportID] = @ReportIDNew)
    BEGIN
        RAISERROR('1', 16, 1)
        RETURN
    END
    INSERT INTO [SYReports] ([ReportID], [ReportGroupID], [ReportName], [VisibilityFlags], [OrderByClause], [ReportCaption], [IsVisible], [ReportType],
        [DescAdmin], [DescUser], [ConnType], [RptFileID], [FileInDB], [OutputType], [RptFileID2])
    SELECT @ReportIDNew, @ReportGroupID, [ReportName], [VisibilityFlags], [OrderByClause], [ReportCaption], [IsVisible], [ReportType],
        [DescAdmin], [DescUser], [ConnType], [RptFileID], [FileInDB], [OutputType], [RptFileID2]
    FROM [SYReports] WHERE [ReportID] = @ReportID
    INSERT INTO [SYReportSelects] ([ReportID], [TableName], [SQLStmt], [HostFieldName], [Sheet], [GlobalSett], [BLeft], [BTop],
        [BBottom], [BRight], [ForeColor], [ForeColorAlt], [Font], [FontSize], [BGColor], [BGColorAlt],
        [SheetName], [MainObject], [OrderBy], [Dynamic], [DynamicStartPos], [Description], [BLeftWeight], [BTopWeight],
        [BBottomWeight], [BRightWeight], [BLeftLineStyle], [BTopLineStyle], [BBottomLineStyle], [BRightLineStyle], [TextQuantifier], [NoUsed],
        [ConditionWhere], [ConditionReplace])
    SELECT @ReportIDNew, [TableName], [SQLStmt], [HostFieldName], [Sheet], [GlobalSett], [BLeft], [BTop],
        [BBottom], [BRight], [ForeColor], [ForeColorAlt], [Font], [FontSize], [BGColor], [BGColorAlt],
        [SheetName], [MainObject], [OrderBy], [Dynamic], [DynamicStartPos], [Description], [BLeftWeight], [BTopWeight],
        [BBottomWeight], [BRightWeight], [BLeftLineStyle], [BTopLineStyle], [BBottomLineStyle], [BRightLineStyle], [TextQuantifier], [NoUsed],
        [ConditionWhere], [ConditionReplace]
    FROM [SYReportSelects] WHERE [ReportID] = @ReportID
    INSERT INTO [SYReportFields] ([ReportID], [FieldID], [Caption], [FieldType], [RowSQL], [AllowEmpty], [Param1], [OrderByClause],
        [Param2], [Param3], [SQLFieldToDisp], [SQLFieldToKey], [HostFieldName], [DefaultValue], [Param4], [NoUsed],
        [Description], [Autopostback])
    SELECT @ReportIDNew, [FieldID], [Caption], [FieldType], [RowSQL], [AllowEmpty], [Param1], [OrderByClause],
        [Param2], [Param3], [SQLFieldToDisp], [SQLFieldToKey], [HostFieldName], [DefaultValue], [Param4], [NoUsed],
        [Description], [Autopostback]
    FROM [SYReportFields] WHERE [ReportID] = @ReportID
    INSERT INTO [SYExMaps] ([MapID], [ReportID], [TableName], [FieldName], [Type], [ExColumn], [ExRow], [IsFixedColumn],
        [IsFixedRow], [IsDisable], [Formula], [BLeft], [BRight], [BTop], [BBottom], [BLeftWeight],
        [BRightWeight], [BTopWeight], [BBottomWeight], [BLeftLineStyle], [BRightLineStyle], [BTopLineStyle], [BBottomLineStyle], [BLeftColor],
        [BRightColor], [BTopColor], [BBottomColor], [ForeColor], [ForeColorAlt], [BGColor], [BGColorAlt], [Font],
        [FontSize], [Bold], [Italic], [Underline], [HorizontalAlignment], [VerticalAlignment], [Option], [ColumnWidth],
        [RowHeight], [Orientation], [NumberFormat], [WrapText], [Autofit])
    SELECT CONVERT(nvarchar(50), NEWID()), @ReportIDNew, [TableName], [FieldName], [Type], [ExColumn], [ExRow], [IsFixedColumn],
        [IsFixedRow], [IsDisable], [Formula], [BLeft], [BRight], [BTop], [BBottom], [BLeftWeight],
        [BRightWeight], [BTopWeight], [BBottomWeight], [BLeftLineStyle], [BRightLineStyle], [BTopLineStyle], [BBottomLineStyle], [BLeftColor],
        [BRightColor], [BTopColor], [BBottomColor], [ForeColor], [ForeColorAlt], [BGColor], [BGColorAlt], [Font],
        [FontSize], [Bold], [Italic], [Underline], [HorizontalAlignment], [VerticalAlignment], [Option], [ColumnWidth],
        [RowHeight], [Orientation], [NumberFormat], [WrapText], [Autofit]
    FROM [SYExMaps] WHERE [ReportID] = @ReportID
END
GO
-- Copies a report's query with its export maps under a new name to a report; error "1" when taken.
CREATE PROCEDURE [SYReports_CopySelect]
    @TableName nvarchar(255),
    @TableNameNew nvarchar(255),
    @ReportID nvarchar(255),
    @ReportIDNew nvarchar(255)
AS
BEGIN
    IF EXISTS (SELECT 1 FROM [SYReportSelects] WHERE [ReportID] = @ReportIDNew AND [TableName] = @TableNameNew)
    BEGIN
        RAISERROR('1', 16, 1)
        RETURN
    END
    INSERT INTO [SYReportSelects] ([ReportID], [TableName], [SQLStmt], [HostFieldName], [Sheet], [GlobalSett], [BLeft], [BTop],
        [BBottom], [BRight], [ForeColor], [ForeColorAlt], [Font], [FontSize], [BGColor], [BGColorAlt],
        [SheetName], [MainObject], [OrderBy], [Dynamic], [DynamicStartPos], [Description], [BLeftWeight], [BTopWeight],
        [BBottomWeight], [BRightWeight], [BLeftLineStyle], [BTopLineStyle], [BBottomLineStyle], [BRightLineStyle], [TextQuantifier], [NoUsed],
        [ConditionWhere], [ConditionReplace])
    SELECT @ReportIDNew, @TableNameNew, [SQLStmt], [HostFieldName], [Sheet], [GlobalSett], [BLeft], [BTop],
        [BBottom], [BRight], [ForeColor], [ForeColorAlt], [Font], [FontSize], [BGColor], [BGColorAlt],
        [SheetName], [MainObject], [OrderBy], [Dynamic], [DynamicStartPos], [Description], [BLeftWeight], [BTopWeight],
        [BBottomWeight], [BRightWeight], [BLeftLineStyle], [BTopLineStyle], [BBottomLineStyle], [BRightLineStyle], [TextQuantifier], [NoUsed],
        [ConditionWhere], [ConditionReplace]
    FROM [SYReportSelects] WHERE [ReportID] = @ReportID AND [TableName] = @TableName
    INSERT INTO [SYExMaps] ([MapID], [ReportID], [TableName], [FieldName], [Type], [ExColumn], [ExRow], [IsFixedColumn],
        [IsFixedRow], [IsDisable], [Formula], [BLeft], [BRight], [BTop], [BBottom], [BLeftWeight],
        [BRightWeight], [BTopWeight], [BBottomWeight], [BLeftLineStyle], [BRightLineStyle], [BTopLineStyle], [BBottomLineStyle], [BLeftColor],
        [BRightColor], [BTopColor], [BBottomColor], [ForeColor], [ForeColorAlt], [BGColor], [BGColorAlt], [Font],
        [FontSize], [Bold], [Italic], [Underline], [HorizontalAlignment], [VerticalAlignment], [Option], [ColumnWidth],
        [RowHeight], [Orientation], [NumberFormat], [WrapText], [Autofit])
    SELECT CONVERT(nvarchar(50), NEWID()), @ReportIDNew, @TableNameNew, [FieldName], [Type], [ExColumn], [ExRow], [IsFixedColumn],
        [IsFixedRow], [IsDisable], [Formula], [BLeft], [BRight], [BTop], [BBottom], [BLeftWeight],
        [BRightWeight], [BTopWeight], [BBottomWeight], [BLeftLineStyle], [BRightLineStyle], [BTopLineStyle], [BBottomLineStyle], [BLeftColor],
        [BRightColor], [BTopColor], [BBottomColor], [ForeColor], [ForeColorAlt], [BGColor], [BGColorAlt], [Font],
        [FontSize], [Bold], [Italic], [Underline], [HorizontalAlignment], [VerticalAlignment], [Option], [ColumnWidth],
        [RowHeight], [Orientation], [NumberFormat], [WrapText], [Autofit]
    FROM [SYExMaps] WHERE [ReportID] = @ReportID AND [TableName] = @TableName
END
GO
-- Copies a report's filter under a new id to a report; error "1" when taken.
CREATE PROCEDURE [SYReports_CopyField]
    @FieldID nvarchar(255),
    @FieldIDNew nvarchar(255),
    @ReportID nvarchar(255),
    @ReportIDNew nvarchar(255)
AS
BEGIN
    IF EXISTS (SELECT 1 FROM [SYReportFields] WHERE [ReportID] = @ReportIDNew AND [FieldID] = @FieldIDNew)
    BEGIN
        RAISERROR('1', 16, 1)
        RETURN
    END
    INSERT INTO [SYReportFields] ([ReportID], [FieldID], [Caption], [FieldType], [RowSQL], [AllowEmpty], [Param1], [OrderByClause],
        [Param2], [Param3], [SQLFieldToDisp], [SQLFieldToKey], [HostFieldName], [DefaultValue], [Param4], [NoUsed],
        [Description], [Autopostback])
    SELECT @ReportIDNew, @FieldIDNew, [Caption], [FieldType], [RowSQL], [AllowEmpty], [Param1], [OrderByClause],
        [Param2], [Param3], [SQLFieldToDisp], [SQLFieldToKey], [HostFieldName], [DefaultValue], [Param4], [NoUsed],
        [Description], [Autopostback]
    FROM [SYReportFields] WHERE [ReportID] = @ReportID AND [FieldID] = @FieldID
END
GO
