-- Stored procedures of dtVS_Forms and dtVS_FormFields: form definitions, the generator, the rights texts
-- that myObject runs, and the user look-ups of the engine (SPID_CheckUpdate, VS_Groups_UserInfo).

-- The user's group and language, from the framework's user table (20_sy_tables.sql).
CREATE PROCEDURE [dbo].[VS_Groups_UserData]
    @UserID nvarchar(50) = NULL,
    @GroupID nvarchar(50) = NULL OUTPUT,
    @LangID nvarchar(50) = NULL OUTPUT
AS
SET NOCOUNT ON
SELECT @GroupID = [UserGroupID], @LangID = [LangID] FROM [dbo].[SYUsers] WHERE [UserID] = @UserID
GO
CREATE PROCEDURE [dbo].[VS_Groups_UserInfo]
    @UserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DECLARE @GroupID nvarchar(50), @LangID nvarchar(50)
EXEC [dbo].[VS_Groups_UserData] @UserID, @GroupID OUTPUT, @LangID OUTPUT
IF @GroupID IS NOT NULL
    SELECT @UserID AS [UserID], @GroupID AS [GroupID], ISNULL(@LangID, '') AS [LangID]
GO
-- Records which application user works on this connection (LocalHelper, AdvancedUserControl).
CREATE PROCEDURE [dbo].[SPID_CheckUpdate]
    @UserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
IF EXISTS (SELECT 1 FROM [VS_SPID] WHERE [SPID] = @@SPID)
    UPDATE [VS_SPID] SET [UserID] = @UserID, [UpdDate] = GETDATE() WHERE [SPID] = @@SPID
ELSE
    INSERT INTO [VS_SPID] ([SPID], [UserID], [UpdDate]) VALUES (@@SPID, @UserID, GETDATE())
GO
-- The form as one user sees it: texts in the user's language, LangID of the user, _UserID the user.
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_GetByIDToUse]
    @pFormID nvarchar(50) = NULL,
    @pUserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DECLARE @GroupID nvarchar(50), @LangID nvarchar(50), @Filter nvarchar(max)
EXEC [dbo].[VS_Groups_UserData] @pUserID, @GroupID OUTPUT, @LangID OUTPUT
-- The data filters of the form (Filters.aspx) for this user, the user's group or everyone join AddWhere.
SELECT @Filter = ISNULL(@Filter + ' AND ', '') + '(' + [SqlWhere] + ')' FROM [VS_Filters]
WHERE [FormID] = @pFormID AND ISNULL([SqlWhere], '') <> '' AND [GroupID] IN ('', @GroupID) AND [UserID] IN ('', @pUserID)
SELECT f.[FormID], f.[QueryStringGridFieldID], f.[QueryStringFieldID], f.[QueryStringFieldUserID],
    ISNULL(NULLIF(l.[Caption], ''), f.[Title]) AS [Title], f.[SQLSelect], f.[SQLGridSelect], f.[SQLUpdate],
    f.[SQLDelete], f.[IsVirtualTable], f.[InDebug], f.[ShowSaveButton], f.[ShowDeleteButton], f.[ShowNewButton],
    f.[PopupReturn], f.[GridHeight], f.[GridWidth], f.[EditAreaWidth], f.[EditAreaHeight], f.[GridHeaderHeight],
    f.[ShowGrid], f.[ShowTree], f.[GTAutoSize], f.[TableName], f.[TablePrefix], f.[SQLTreeSelect],
    f.[AllowExcelExport], ISNULL(NULLIF(l.[ButtonTextNew], ''), f.[ButtonTextNew]) AS [ButtonTextNew],
    ISNULL(NULLIF(l.[ButtonTextDelete], ''), f.[ButtonTextDelete]) AS [ButtonTextDelete],
    ISNULL(NULLIF(l.[ButtonTextSave], ''), f.[ButtonTextSave]) AS [ButtonTextSave], f.[FieldTreeDescription],
    f.[FieldTreeID], f.[FieldTreeParentID], f.[FormDescription], f.[NoOverrideDefaulByLink], f.[PreLoadDefault],
    f.[AdminWhere], f.[UserWhere], f.[PageSize], f.[AllowSorting], f.[AllowPagging], f.[ShowFilter],
    CASE WHEN @Filter IS NULL THEN f.[AddWhere] WHEN ISNULL(f.[AddWhere], '') = '' THEN @Filter ELSE '(' + f.[AddWhere] + ') AND ' + @Filter END AS [AddWhere],
    f.[RegisterVariable], f.[UpdateObject], f.[UserID], ISNULL(@LangID, f.[LangID]) AS [LangID], f.[ShowDataSpy],
    ISNULL(NULLIF(l.[AltSavePrompt], ''), f.[AltSavePrompt]) AS [AltSavePrompt],
    ISNULL(NULLIF(l.[AltRequirePrompt], ''), f.[AltRequirePrompt]) AS [AltRequirePrompt],
    ISNULL(NULLIF(l.[AltRecCountPrompt], ''), f.[AltRecCountPrompt]) AS [AltRecCountPrompt], f.[DisableSGWhere],
    f.[DisableSOWhere], f.[ObjType], f.[ShowTLine], f.[TLGroupWidth], f.[RowHeight], f.[RemHTMLTag], f.[MultiSelect],
    f.[AddNewIfEmpty], f.[StartupCmd], f.[NoSOAW], f.[NoSSAW], f.[AllowQuickFilter], f.[TreeWidth], f.[TreeHeight],
    f.[CustOrder], f.[TreeNullValue], f.[LGT], f.[pHeight], f.[pWidth], f.[Child], f.[DBTab], f.[ShowHelp],
    f.[QSVariable], f.[HideErr], f.[SectionName], f.[GroupID], f.[AutoPageOff], f.[p1], f.[p2], f.[b1], f.[b2],
    f.[ToTrans], f.[HideTitle], f.[DefFField], f.[DynamicTitle], f.[AllowEditGrid], f.[EditDataspy], f.[Customize],
    f.[CondFormatGrid], f.[TryCatchSQL], f.[EnableSystemTran], f.[NoLoadList], f.[ShowDayPilot], f.[NoReset],
    f.[DayPilotWidth], f.[DayPilotHeight], f.[SQLTLine], f.[TLinePostback], f.[AllowChangePK], f.[AllowNoLogin],
    f.[FilterOnChange], f.[FieldTreeTooltipID], f.[CurrentFilterCond], f.[p3], f.[p4], f.[b3], f.[b4],
    f.[ConfirmChanges], f.[WorkflowID], f.[Readonly], @pUserID AS [_UserID]
FROM [VS_Forms] f
LEFT JOIN [VS_LangMsgs] l ON l.[LangID] = @LangID AND l.[ObjectID] = f.[FormID] AND l.[ControlID] = '' AND l.[ObjectType] = 'FORM'
WHERE f.[FormID] = @pFormID
GO
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_GetByGroupID]
    @pGroupID nvarchar(50) = NULL,
    @pFiltr nvarchar(255) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_Forms]
WHERE (@pGroupID IS NULL OR [GroupID] = @pGroupID)
  AND (@pFiltr IS NULL OR @pFiltr = '' OR [FormID] LIKE '%' + @pFiltr + '%' OR [Title] LIKE '%' + @pFiltr + '%')
ORDER BY [FormID]
GO
-- Adds a field for every column of @pTableName (or only @pColumn) that the form has no field for,
-- laid out in @pColumnCount columns below the fields already there.
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_AddFields]
    @pFormID nvarchar(50) = NULL,
    @pTableName nvarchar(255) = NULL,
    @pColumnCount int = NULL,
    @pPanelGroup nvarchar(255) = NULL,
    @pColumn nvarchar(255) = NULL
AS
SET NOCOUNT ON
DECLARE @Row int, @Grid int
IF @pColumnCount IS NULL OR @pColumnCount < 1 SET @pColumnCount = 1
SELECT @Row = ISNULL(MAX([F_NoRow]), 0), @Grid = ISNULL(MAX([F_GridColIndex]), 0) FROM [VS_FormFields] WHERE [F_FormID] = @pFormID
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
SELECT c.[COLUMN_NAME], @pFormID, c.[COLUMN_NAME], c.[COLUMN_NAME], @pTableName,
    CASE WHEN k.[COLUMN_NAME] IS NULL THEN 0 ELSE 1 END,
    CASE WHEN c.[DATA_TYPE] = 'bit' THEN 'CHK'
         WHEN c.[DATA_TYPE] IN ('int', 'bigint', 'smallint', 'tinyint', 'decimal', 'numeric', 'money', 'float', 'real') THEN 'NTX'
         WHEN c.[DATA_TYPE] IN ('datetime', 'date', 'smalldatetime', 'datetime2') THEN 'DTX'
         WHEN c.[CHARACTER_MAXIMUM_LENGTH] = -1 OR c.[DATA_TYPE] IN ('text', 'ntext') THEN 'MTX'
         ELSE 'TXT' END,
    100, 200, (c.[ORDINAL_POSITION] - 1) % @pColumnCount + 1, @Row + (c.[ORDINAL_POSITION] - 1) / @pColumnCount + 1, 1,
    CASE WHEN c.[IS_NULLABLE] = 'NO' AND i.[name] IS NULL THEN 1 ELSE 0 END, '', 1,
    CASE WHEN i.[name] IS NULL THEN 0 ELSE 1 END, '',
    CASE WHEN c.[DATA_TYPE] = 'int' THEN 'System.Int32' WHEN c.[DATA_TYPE] = 'bigint' THEN 'System.Int64'
         WHEN c.[DATA_TYPE] = 'smallint' THEN 'System.Int16' WHEN c.[DATA_TYPE] = 'tinyint' THEN 'System.Byte'
         WHEN c.[DATA_TYPE] = 'bit' THEN 'System.Boolean' WHEN c.[DATA_TYPE] IN ('decimal', 'numeric', 'money') THEN 'System.Decimal'
         WHEN c.[DATA_TYPE] = 'float' THEN 'System.Double' WHEN c.[DATA_TYPE] = 'real' THEN 'System.Single'
         WHEN c.[DATA_TYPE] IN ('datetime', 'date', 'smalldatetime', 'datetime2') THEN 'System.DateTime'
         WHEN c.[DATA_TYPE] = 'uniqueidentifier' THEN 'System.Guid'
         WHEN c.[DATA_TYPE] IN ('varbinary', 'binary', 'image') THEN 'System.Byte[]' ELSE 'System.String' END,
    c.[DATA_TYPE] + CASE WHEN c.[CHARACTER_MAXIMUM_LENGTH] = -1 THEN '(max)'
         WHEN c.[CHARACTER_MAXIMUM_LENGTH] IS NOT NULL THEN '(' + CAST(c.[CHARACTER_MAXIMUM_LENGTH] AS nvarchar(10)) + ')'
         WHEN c.[DATA_TYPE] IN ('decimal', 'numeric') THEN '(' + CAST(c.[NUMERIC_PRECISION] AS nvarchar(10)) + ',' + CAST(c.[NUMERIC_SCALE] AS nvarchar(10)) + ')'
         ELSE '' END,
    ISNULL(c.[CHARACTER_MAXIMUM_LENGTH], 0),
    0, @Grid + c.[ORDINAL_POSITION], 100,
    0, 1, 1, c.[COLUMN_NAME], @pPanelGroup, 0, 0, 0,
    CASE WHEN i.[name] IS NULL THEN 0 ELSE 1 END, CASE WHEN i.[name] IS NULL THEN 0 ELSE 1 END, 0
FROM [INFORMATION_SCHEMA].[COLUMNS] c
LEFT JOIN (SELECT u.[COLUMN_NAME] FROM [INFORMATION_SCHEMA].[TABLE_CONSTRAINTS] tc
           JOIN [INFORMATION_SCHEMA].[KEY_COLUMN_USAGE] u ON u.[CONSTRAINT_NAME] = tc.[CONSTRAINT_NAME] AND u.[TABLE_NAME] = tc.[TABLE_NAME]
           WHERE tc.[TABLE_NAME] = @pTableName AND tc.[CONSTRAINT_TYPE] = 'PRIMARY KEY') k ON k.[COLUMN_NAME] = c.[COLUMN_NAME]
LEFT JOIN [sys].[identity_columns] i ON i.[object_id] = OBJECT_ID(@pTableName) AND i.[name] = c.[COLUMN_NAME]
WHERE c.[TABLE_NAME] = @pTableName AND (@pColumn IS NULL OR c.[COLUMN_NAME] = @pColumn)
  AND NOT EXISTS (SELECT 1 FROM [VS_FormFields] x WHERE x.[F_FormID] = @pFormID AND (x.[F_FieldID] = c.[COLUMN_NAME] OR x.[F_FieldName] = c.[COLUMN_NAME]))
ORDER BY c.[ORDINAL_POSITION]
GO
-- A new form over a table (or view) with a field per column; error '1' when the code is taken.
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_Generate]
    @pFormID nvarchar(50) = NULL,
    @pTableName nvarchar(255) = NULL,
    @pType nvarchar(255) = NULL,
    @pColumnCount int = NULL,
    @pTablePrefix nvarchar(255) = NULL,
    @pGroupID nvarchar(50) = NULL,
    @pPanelGroup nvarchar(255) = NULL
AS
SET NOCOUNT ON
IF EXISTS (SELECT 1 FROM [VS_Forms] WHERE [FormID] = @pFormID)
BEGIN
    RAISERROR('1', 16, 1)
    RETURN
END
INSERT INTO [VS_Forms] ([FormID], [Title], [TableName], [TablePrefix], [ObjType], [GroupID], [SQLSelect], [SQLGridSelect],
    [SQLUpdate], [SQLDelete], [ShowSaveButton], [ShowDeleteButton], [ShowNewButton], [ShowGrid], [ShowTree], [ShowFilter],
    [AllowSorting], [AllowPagging], [AllowExcelExport], [PageSize], [CustOrder], [CondFormatGrid], [InDebug], [IsVirtualTable], [Readonly], [SectionName], [AdminWhere], [UserWhere])
VALUES (@pFormID, @pTableName, @pTableName, @pTablePrefix, @pType, @pGroupID, '', '',
    '', '', 1, 1, 1, 1, 0, 1,
    1, 1, 1, 20, '', '', 0, 0, 0, '', '', '')
EXEC [dbo].[Bramero_Vision_Forms_AddFields] @pFormID, @pTableName, @pColumnCount, @pPanelGroup, NULL
GO
-- Fields for the columns added to the form's table since it was generated.
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_UpdateStructure]
    @pFormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DECLARE @Table nvarchar(255), @Cols int, @Panel nvarchar(255)
SELECT @Table = [TableName] FROM [VS_Forms] WHERE [FormID] = @pFormID
SELECT @Cols = ISNULL(MAX([F_NoColumn]), 1), @Panel = MAX([F_PanelGroup]) FROM [VS_FormFields] WHERE [F_FormID] = @pFormID
EXEC [dbo].[Bramero_Vision_Forms_AddFields] @pFormID, @Table, @Cols, @Panel, NULL
GO
-- A field for one column of the form's own SELECT; typed from the table when it has that column.
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_UpdateField]
    @pFormID nvarchar(50) = NULL,
    @pFieldID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DECLARE @Table nvarchar(255), @Row int
SELECT @Table = [TableName] FROM [VS_Forms] WHERE [FormID] = @pFormID
EXEC [dbo].[Bramero_Vision_Forms_AddFields] @pFormID, @Table, 1, NULL, @pFieldID
IF NOT EXISTS (SELECT 1 FROM [VS_FormFields] WHERE [F_FormID] = @pFormID AND [F_FieldID] = @pFieldID)
BEGIN
    SELECT @Row = ISNULL(MAX([F_NoRow]), 0) + 1 FROM [VS_FormFields] WHERE [F_FormID] = @pFormID
    INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_ControlType], [F_CaptionWidth],
        [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_ControlSource], [F_Visible], [F_DefaultValue], [F_DataType],
        [F_DataTypeSQL], [F_GridColIndex], [F_GridColWidth], [F_GridColCaption], [F_TLType], [F_AllowSort], [F_AllowFilter])
    VALUES (@pFieldID, @pFormID, @pFieldID, @pFieldID, @Table, 'TXT', 100,
        200, 1, @Row, 1, '', 1, '', 'System.String',
        '', 0, 100, @pFieldID, 0, 1, 1)
END
GO
-- The fields' data types as the table now declares them.
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_UpdateDBTypes]
    @pFormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DECLARE @Table nvarchar(255)
SELECT @Table = [TableName] FROM [VS_Forms] WHERE [FormID] = @pFormID
UPDATE [VS_FormFields] SET
    [F_DataTypeSQL] = (SELECT c.[DATA_TYPE] + CASE WHEN c.[CHARACTER_MAXIMUM_LENGTH] = -1 THEN '(max)'
            WHEN c.[CHARACTER_MAXIMUM_LENGTH] IS NOT NULL THEN '(' + CAST(c.[CHARACTER_MAXIMUM_LENGTH] AS nvarchar(10)) + ')'
            WHEN c.[DATA_TYPE] IN ('decimal', 'numeric') THEN '(' + CAST(c.[NUMERIC_PRECISION] AS nvarchar(10)) + ',' + CAST(c.[NUMERIC_SCALE] AS nvarchar(10)) + ')'
            ELSE '' END
        FROM [INFORMATION_SCHEMA].[COLUMNS] c WHERE c.[TABLE_NAME] = @Table AND c.[COLUMN_NAME] = [VS_FormFields].[F_FieldName]),
    [F_DataType] = (SELECT CASE WHEN c.[DATA_TYPE] = 'int' THEN 'System.Int32' WHEN c.[DATA_TYPE] = 'bigint' THEN 'System.Int64'
            WHEN c.[DATA_TYPE] = 'smallint' THEN 'System.Int16' WHEN c.[DATA_TYPE] = 'tinyint' THEN 'System.Byte'
            WHEN c.[DATA_TYPE] = 'bit' THEN 'System.Boolean' WHEN c.[DATA_TYPE] IN ('decimal', 'numeric', 'money') THEN 'System.Decimal'
            WHEN c.[DATA_TYPE] = 'float' THEN 'System.Double' WHEN c.[DATA_TYPE] = 'real' THEN 'System.Single'
            WHEN c.[DATA_TYPE] IN ('datetime', 'date', 'smalldatetime', 'datetime2') THEN 'System.DateTime'
            WHEN c.[DATA_TYPE] = 'uniqueidentifier' THEN 'System.Guid'
            WHEN c.[DATA_TYPE] IN ('varbinary', 'binary', 'image') THEN 'System.Byte[]' ELSE 'System.String' END
        FROM [INFORMATION_SCHEMA].[COLUMNS] c WHERE c.[TABLE_NAME] = @Table AND c.[COLUMN_NAME] = [VS_FormFields].[F_FieldName]),
    [F_Length] = (SELECT ISNULL(c.[CHARACTER_MAXIMUM_LENGTH], 0)
        FROM [INFORMATION_SCHEMA].[COLUMNS] c WHERE c.[TABLE_NAME] = @Table AND c.[COLUMN_NAME] = [VS_FormFields].[F_FieldName])
WHERE [F_FormID] = @pFormID
  AND EXISTS (SELECT 1 FROM [INFORMATION_SCHEMA].[COLUMNS] c WHERE c.[TABLE_NAME] = @Table AND c.[COLUMN_NAME] = [VS_FormFields].[F_FieldName])
GO
-- The script of the form's save procedure [<FormID>_Update]: update the row found by the key fields,
-- else insert it and hand the identity back.
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_GenerateProcUpdate]
    @pFormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DECLARE @f TABLE ([Ord] int IDENTITY(1, 1), [Name] nvarchar(255), [IsPK] bit, [IsIdent] bit, [Is2Dir] bit, [SqlType] nvarchar(255))
DECLARE @Table nvarchar(255), @nl nvarchar(2), @Params nvarchar(max), @Set nvarchar(max), @Cols nvarchar(max), @Vals nvarchar(max),
    @Where nvarchar(max), @Ident nvarchar(255), @i int, @n int, @Name nvarchar(255), @Type nvarchar(255), @PK bit, @Id bit
SELECT @Table = CASE WHEN ISNULL([p1], '') <> '' THEN [p1] ELSE [TableName] END FROM [VS_Forms] WHERE [FormID] = @pFormID
-- the saved fields: bound, not buttons, filters, message fields or computed columns
INSERT INTO @f ([Name], [IsPK], [IsIdent], [Is2Dir], [SqlType])
SELECT [F_FieldName], [F_IsPK], [F_b1], [F_Is2Dir],
    CASE WHEN [F_DataTypeSQL] IS NULL OR [F_DataTypeSQL] IN ('', 'SqlInt32', 'SqlString', 'SqlDateTime', 'SqlDecimal')
         THEN 'nvarchar(max)' ELSE [F_DataTypeSQL] END AS [SqlType]
FROM [VS_FormFields]
WHERE [F_FormID] = @pFormID AND [F_FieldName] <> '' AND ISNULL([F_IsFilter], 0) = 0 AND ISNULL([F_ExFromWhere], 0) = 0
  AND ISNULL([F_IsComputed], 0) = 0 AND ISNULL([F_NotUse], 0) = 0
  AND [F_ControlType] NOT IN ('BTN', 'BTH', 'BTR', 'BTF', 'BTC', 'BTM', 'IMN', 'IMH', 'IMR', 'IMF', 'IMC', 'IMM',
                              'IFF', 'BFF', 'BTI', 'BFI', 'IMI', 'IFI', 'BTL', 'BFL', 'IML', 'IFL')
ORDER BY [F_NoRow], [F_NoColumn], [F_FieldID]
SELECT @nl = CHAR(13) + CHAR(10), @Params = '', @Set = '', @Cols = '', @Vals = '', @Where = '', @i = 1
SELECT @n = COUNT(*) FROM @f
WHILE @i <= @n
BEGIN
    SELECT @Name = [Name], @Type = [SqlType], @PK = ISNULL([IsPK], 0), @Id = ISNULL([IsIdent], 0) FROM @f WHERE [Ord] = @i
    SET @Params = @Params + CASE WHEN @i > 1 THEN ',' ELSE '' END + @nl + '    @' + @Name + ' ' + @Type + ' = NULL'
        + CASE WHEN @PK = 1 OR @Id = 1 THEN ' OUTPUT' ELSE '' END
    IF @PK = 1
        SET @Where = @Where + CASE WHEN @Where = '' THEN '' ELSE ' AND ' END + '[' + @Name + '] = @' + @Name
    ELSE IF @Id = 0
        SET @Set = @Set + CASE WHEN @Set = '' THEN '' ELSE ', ' END + '[' + @Name + '] = @' + @Name
    IF @Id = 1
        SET @Ident = @Name
    ELSE
    BEGIN
        SET @Cols = @Cols + CASE WHEN @Cols = '' THEN '' ELSE ', ' END + '[' + @Name + ']'
        SET @Vals = @Vals + CASE WHEN @Vals = '' THEN '' ELSE ', ' END + '@' + @Name
    END
    SET @i = @i + 1
END
IF @Where = '' SET @Where = '1 = 0'
SELECT 'CREATE PROCEDURE [dbo].[' + @pFormID + '_Update]' + @Params + @nl
    + 'AS' + @nl + 'SET NOCOUNT ON' + @nl
    + 'IF EXISTS (SELECT 1 FROM [' + @Table + '] WHERE ' + @Where + ')' + @nl
    + CASE WHEN @Set = '' THEN '    RETURN' ELSE '    UPDATE [' + @Table + '] SET ' + @Set + ' WHERE ' + @Where END + @nl
    + 'ELSE' + @nl + 'BEGIN' + @nl
    + '    INSERT INTO [' + @Table + '] (' + @Cols + ') VALUES (' + @Vals + ')' + @nl
    + CASE WHEN @Ident IS NULL THEN '' ELSE '    SET @' + @Ident + ' = SCOPE_IDENTITY()' + @nl END
    + 'END' + @nl + 'GO' AS [Script]
GO
-- The statement the form runs to save through [<FormID>_Update] (the form's SQLUpdate).
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_GenerateUpdateProc]
    @pFormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DECLARE @f TABLE ([Ord] int IDENTITY(1, 1), [Name] nvarchar(255), [IsPK] bit, [IsIdent] bit, [Is2Dir] bit, [SqlType] nvarchar(255))
DECLARE @Args nvarchar(max), @i int, @n int, @Name nvarchar(255), @Out bit
-- the saved fields: bound, not buttons, filters, message fields or computed columns
INSERT INTO @f ([Name], [IsPK], [IsIdent], [Is2Dir], [SqlType])
SELECT [F_FieldName], [F_IsPK], [F_b1], [F_Is2Dir],
    CASE WHEN [F_DataTypeSQL] IS NULL OR [F_DataTypeSQL] IN ('', 'SqlInt32', 'SqlString', 'SqlDateTime', 'SqlDecimal')
         THEN 'nvarchar(max)' ELSE [F_DataTypeSQL] END AS [SqlType]
FROM [VS_FormFields]
WHERE [F_FormID] = @pFormID AND [F_FieldName] <> '' AND ISNULL([F_IsFilter], 0) = 0 AND ISNULL([F_ExFromWhere], 0) = 0
  AND ISNULL([F_IsComputed], 0) = 0 AND ISNULL([F_NotUse], 0) = 0
  AND [F_ControlType] NOT IN ('BTN', 'BTH', 'BTR', 'BTF', 'BTC', 'BTM', 'IMN', 'IMH', 'IMR', 'IMF', 'IMC', 'IMM',
                              'IFF', 'BFF', 'BTI', 'BFI', 'IMI', 'IFI', 'BTL', 'BFL', 'IML', 'IFL')
ORDER BY [F_NoRow], [F_NoColumn], [F_FieldID]
SELECT @Args = '', @i = 1
SELECT @n = COUNT(*) FROM @f
WHILE @i <= @n
BEGIN
    SELECT @Name = [Name], @Out = ISNULL([Is2Dir], 0) FROM @f WHERE [Ord] = @i
    SET @Args = @Args + CASE WHEN @i > 1 THEN ', ' ELSE ' ' END + '@' + @Name + ' = @' + @Name + CASE WHEN @Out = 1 THEN ' OUTPUT' ELSE '' END
    SET @i = @i + 1
END
SELECT 'EXEC [dbo].[' + @pFormID + '_Update]' + @Args AS [SQLUpdate]
GO
-- A ready AddWhere condition over the system variables the engine passes to every list query.
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_GenerateAddWhere]
AS
SET NOCOUNT ON
SELECT '(@_GroupID = ''SA'' OR @_UserID IS NOT NULL)' AS [AddWhere]
GO
-- Copies a form with its fields, commands, timelines, texts and rights; error '1' when the code is taken.
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_CopyForm]
    @pFormID nvarchar(50) = NULL,
    @pNewFormID nvarchar(50) = NULL,
    @pGroupID nvarchar(50) = NULL
AS
SET NOCOUNT ON
IF EXISTS (SELECT 1 FROM [VS_Forms] WHERE [FormID] = @pNewFormID)
BEGIN
    RAISERROR('1', 16, 1)
    RETURN
END
INSERT INTO [VS_Forms] ([FormID], [QueryStringGridFieldID], [QueryStringFieldID], [QueryStringFieldUserID], [Title], [SQLSelect],
    [SQLGridSelect], [SQLUpdate], [SQLDelete], [IsVirtualTable], [InDebug], [ShowSaveButton], [ShowDeleteButton],
    [ShowNewButton], [PopupReturn], [GridHeight], [GridWidth], [EditAreaWidth], [EditAreaHeight], [GridHeaderHeight],
    [ShowGrid], [ShowTree], [GTAutoSize], [TableName], [TablePrefix], [SQLTreeSelect], [AllowExcelExport],
    [ButtonTextNew], [ButtonTextDelete], [ButtonTextSave], [FieldTreeDescription], [FieldTreeID],
    [FieldTreeParentID], [FormDescription], [NoOverrideDefaulByLink], [PreLoadDefault], [AdminWhere], [UserWhere],
    [PageSize], [AllowSorting], [AllowPagging], [ShowFilter], [AddWhere], [RegisterVariable], [UpdateObject],
    [UserID], [LangID], [ShowDataSpy], [AltSavePrompt], [AltRequirePrompt], [AltRecCountPrompt], [DisableSGWhere],
    [DisableSOWhere], [ObjType], [ShowTLine], [TLGroupWidth], [RowHeight], [RemHTMLTag], [MultiSelect],
    [AddNewIfEmpty], [StartupCmd], [NoSOAW], [NoSSAW], [AllowQuickFilter], [TreeWidth], [TreeHeight], [CustOrder],
    [TreeNullValue], [LGT], [pHeight], [pWidth], [Child], [DBTab], [ShowHelp], [QSVariable], [HideErr],
    [SectionName], [GroupID], [AutoPageOff], [p1], [p2], [b1], [b2], [ToTrans], [HideTitle], [DefFField],
    [DynamicTitle], [AllowEditGrid], [EditDataspy], [Customize], [CondFormatGrid], [TryCatchSQL], [EnableSystemTran],
    [NoLoadList], [ShowDayPilot], [NoReset], [DayPilotWidth], [DayPilotHeight], [SQLTLine], [TLinePostback],
    [AllowChangePK], [AllowNoLogin], [FilterOnChange], [FieldTreeTooltipID], [CurrentFilterCond], [p3], [p4], [b3],
    [b4], [ConfirmChanges], [WorkflowID], [Readonly], [_UserID])
SELECT @pNewFormID, [QueryStringGridFieldID], [QueryStringFieldID], [QueryStringFieldUserID], [Title],
    [SQLSelect], [SQLGridSelect], [SQLUpdate], [SQLDelete], [IsVirtualTable], [InDebug], [ShowSaveButton],
    [ShowDeleteButton], [ShowNewButton], [PopupReturn], [GridHeight], [GridWidth], [EditAreaWidth], [EditAreaHeight],
    [GridHeaderHeight], [ShowGrid], [ShowTree], [GTAutoSize], [TableName], [TablePrefix], [SQLTreeSelect],
    [AllowExcelExport], [ButtonTextNew], [ButtonTextDelete], [ButtonTextSave], [FieldTreeDescription], [FieldTreeID],
    [FieldTreeParentID], [FormDescription], [NoOverrideDefaulByLink], [PreLoadDefault], [AdminWhere], [UserWhere],
    [PageSize], [AllowSorting], [AllowPagging], [ShowFilter], [AddWhere], [RegisterVariable], [UpdateObject],
    [UserID], [LangID], [ShowDataSpy], [AltSavePrompt], [AltRequirePrompt], [AltRecCountPrompt], [DisableSGWhere],
    [DisableSOWhere], [ObjType], [ShowTLine], [TLGroupWidth], [RowHeight], [RemHTMLTag], [MultiSelect],
    [AddNewIfEmpty], [StartupCmd], [NoSOAW], [NoSSAW], [AllowQuickFilter], [TreeWidth], [TreeHeight], [CustOrder],
    [TreeNullValue], [LGT], [pHeight], [pWidth], [Child], [DBTab], [ShowHelp], [QSVariable], [HideErr],
    [SectionName], ISNULL(@pGroupID, [GroupID]), [AutoPageOff], [p1], [p2], [b1], [b2], [ToTrans],
    [HideTitle], [DefFField], [DynamicTitle], [AllowEditGrid], [EditDataspy], [Customize], [CondFormatGrid],
    [TryCatchSQL], [EnableSystemTran], [NoLoadList], [ShowDayPilot], [NoReset], [DayPilotWidth], [DayPilotHeight],
    [SQLTLine], [TLinePostback], [AllowChangePK], [AllowNoLogin], [FilterOnChange], [FieldTreeTooltipID],
    [CurrentFilterCond], [p3], [p4], [b3], [b4], [ConfirmChanges], [WorkflowID], [Readonly], [_UserID]
FROM [VS_Forms] WHERE [FormID] = @pFormID
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType], [F_CaptionWidth],
    [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_RequireQuery], [F_ControlSource],
    [F_Visible], [F_VisibleQuery], [F_ReadOnly], [F_ReadOnlyQuery], [F_DefaultValue], [F_DataType], [F_DataTypeSQL],
    [F_Length], [F_ValidateQuery], [F_TextRows], [F_TextColumns], [F_Tooltip], [F_GridPk], [F_GridColIndex],
    [F_GridColWidth], [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_DisplayFieldFormat], [F_DisplayGridFormat],
    [F_ValidateErrMessage], [F_GridColCaption], [F_CallbackMessage], [F_CallbackQuery], [F_GridAllign],
    [F_CaptionAlign], [F_PanelGroup], [F_FieldDesc], [F_AllowReportParam], [F_TextTransform], [F_ControlHeight],
    [F_InputMask], [F_Autopostback], [F_UserID], [F_LangID], [F_RegisterInJS], [F_JSVariable], [F_TLType],
    [F_ExFromWhere], [F_TreePK], [F_IsFilter], [F_ACEnable], [F_ServicePath], [F_ServiceMethod],
    [F_MinimumPrefixLength], [F_CompletionSetCount], [F_ACSql], [F_OnChange], [F_Is2Dir], [F_phtml], [F_shtml],
    [F_p1], [F_p2], [F_b1], [F_b2], [F_EditOnGrid], [F_ShowTooltip], [F_NoCustomize], [F_IsComputed],
    [F_NoUseRSTATUS], [F_NoRowspan], [F_CtrlStyle], [F_CaptionVAlign], [F_DynTooltip], [F_DynCaption],
    [F_SrcTableName], [F_SrcFieldName], [F_p3], [F_p4], [F_JSOnClick], [F_JSOnBlur], [F_JSOnFocus], [F_JSOnKeyUp],
    [F_JSOnDblClick], [F_p5], [F_p6], [F_b3], [F_b4], [F_WorkflowType], [F__UserID], [F_ToCompare])
SELECT [F_FieldID], @pNewFormID, [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_RequireQuery],
    [F_ControlSource], [F_Visible], [F_VisibleQuery], [F_ReadOnly], [F_ReadOnlyQuery], [F_DefaultValue],
    [F_DataType], [F_DataTypeSQL], [F_Length], [F_ValidateQuery], [F_TextRows], [F_TextColumns], [F_Tooltip],
    [F_GridPk], [F_GridColIndex], [F_GridColWidth], [F_NotUse], [F_AllowSort], [F_AllowFilter],
    [F_DisplayFieldFormat], [F_DisplayGridFormat], [F_ValidateErrMessage], [F_GridColCaption], [F_CallbackMessage],
    [F_CallbackQuery], [F_GridAllign], [F_CaptionAlign], [F_PanelGroup], [F_FieldDesc], [F_AllowReportParam],
    [F_TextTransform], [F_ControlHeight], [F_InputMask], [F_Autopostback], [F_UserID], [F_LangID], [F_RegisterInJS],
    [F_JSVariable], [F_TLType], [F_ExFromWhere], [F_TreePK], [F_IsFilter], [F_ACEnable], [F_ServicePath],
    [F_ServiceMethod], [F_MinimumPrefixLength], [F_CompletionSetCount], [F_ACSql], [F_OnChange], [F_Is2Dir],
    [F_phtml], [F_shtml], [F_p1], [F_p2], [F_b1], [F_b2], [F_EditOnGrid], [F_ShowTooltip], [F_NoCustomize],
    [F_IsComputed], [F_NoUseRSTATUS], [F_NoRowspan], [F_CtrlStyle], [F_CaptionVAlign], [F_DynTooltip],
    [F_DynCaption], [F_SrcTableName], [F_SrcFieldName], [F_p3], [F_p4], [F_JSOnClick], [F_JSOnBlur], [F_JSOnFocus],
    [F_JSOnKeyUp], [F_JSOnDblClick], [F_p5], [F_p6], [F_b3], [F_b4], [F_WorkflowType], [F__UserID], [F_ToCompare]
FROM [VS_FormFields] WHERE [F_FormID] = @pFormID
INSERT INTO [VS_FormCmd] ([ID], [FormID], [FieldID], [Code], [Command], [Description])
SELECT CONVERT(nvarchar(50), NEWID()), @pNewFormID, [FieldID], [Code], [Command], [Description] FROM [VS_FormCmd] WHERE [FormID] = @pFormID
INSERT INTO [VS_TLines] ([TLineID], [FormID], [Caption], [FieldGroup], [FieldStart], [FieldEnd], [FieldValue], [FieldValueType],
    [UnitTL1], [UnitTL2], [UnitTL3], [AllowResizeH], [ShowGroupField], [CustomColor], [BGColor], [BGColorStart], [BGColorEnd])
SELECT CONVERT(nvarchar(50), NEWID()), @pNewFormID, [Caption], [FieldGroup], [FieldStart], [FieldEnd], [FieldValue], [FieldValueType],
    [UnitTL1], [UnitTL2], [UnitTL3], [AllowResizeH], [ShowGroupField], [CustomColor], [BGColor], [BGColorStart], [BGColorEnd]
FROM [VS_TLines] WHERE [FormID] = @pFormID
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption], [Tooltip], [ValidateErrMessage], [GridColCaption],
    [CallbackMessage], [ButtonTextNew], [ButtonTextDelete], [ButtonTextSave], [AltSavePrompt], [AltRequirePrompt], [AltRecCountPrompt])
SELECT [LangID], @pNewFormID, [ControlID], [ObjectType], [Caption], [Tooltip], [ValidateErrMessage], [GridColCaption],
    [CallbackMessage], [ButtonTextNew], [ButtonTextDelete], [ButtonTextSave], [AltSavePrompt], [AltRequirePrompt], [AltRecCountPrompt]
FROM [VS_LangMsgs] WHERE [ObjectID] = @pFormID AND [ObjectType] IN ('FORM', 'FIELD')
INSERT INTO [VS_Rights] ([UserID], [FormID], [FieldID], [Rights], [Cond], [rReadOnly], [rVisible], [rRequire], [rVisibleCol])
SELECT [UserID], @pNewFormID, [FieldID], [Rights], [Cond], [rReadOnly], [rVisible], [rRequire], [rVisibleCol] FROM [VS_Rights] WHERE [FormID] = @pFormID
INSERT INTO [VS_FormRights] ([UserID], [FormID]) SELECT [UserID], @pNewFormID FROM [VS_FormRights] WHERE [FormID] = @pFormID
GO
-- Renames form @pOLD_FormID to @pFormID everywhere it is referenced: 1 done, 0 when the new code is taken.
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_ChangeFormName]
    @pFormID nvarchar(50) = NULL,
    @pOLD_FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
IF EXISTS (SELECT 1 FROM [VS_Forms] WHERE [FormID] = @pFormID) OR NOT EXISTS (SELECT 1 FROM [VS_Forms] WHERE [FormID] = @pOLD_FormID)
BEGIN
    SELECT 0 AS [Result]
    RETURN
END
UPDATE [VS_Forms] SET [FormID] = @pFormID WHERE [FormID] = @pOLD_FormID
UPDATE [VS_FormFields] SET [F_FormID] = @pFormID WHERE [F_FormID] = @pOLD_FormID
UPDATE [VS_FormCmd] SET [FormID] = @pFormID WHERE [FormID] = @pOLD_FormID
UPDATE [VS_FormFieldProfiles] SET [FormID] = @pFormID WHERE [FormID] = @pOLD_FormID
UPDATE [VS_FormProfiles] SET [FormID] = @pFormID WHERE [FormID] = @pOLD_FormID
UPDATE [VS_FormRights] SET [FormID] = @pFormID WHERE [FormID] = @pOLD_FormID
UPDATE [VS_Filters] SET [FormID] = @pFormID WHERE [FormID] = @pOLD_FormID
UPDATE [VS_DataSpy] SET [FormID] = @pFormID WHERE [FormID] = @pOLD_FormID
UPDATE [VS_TLines] SET [FormID] = @pFormID WHERE [FormID] = @pOLD_FormID
UPDATE [VS_Rights] SET [FormID] = @pFormID WHERE [FormID] = @pOLD_FormID
UPDATE [VS_Rights] SET [Cond] = @pFormID WHERE [Cond] = @pOLD_FormID
UPDATE [vsTabs] SET [FormID] = @pFormID WHERE [FormID] = @pOLD_FormID
UPDATE [VS_LangMsgs] SET [ObjectID] = @pFormID WHERE [ObjectID] = @pOLD_FormID AND [ObjectType] IN ('FORM', 'FIELD')
SELECT 1 AS [Result]
GO
-- Toolbar buttons (new, save, delete, refresh) of size @pSize in the toolbar panel.
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_AddToolbar]
    @pFormID nvarchar(50) = NULL,
    @pSize int = NULL
AS
SET NOCOUNT ON
DECLARE @Table nvarchar(255)
SELECT @Table = [TableName] FROM [VS_Forms] WHERE [FormID] = @pFormID
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_ControlType], [F_CaptionWidth],
    [F_ControlWidth], [F_ControlHeight], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_ControlSource], [F_Visible], [F_DefaultValue],
    [F_DataType], [F_GridColIndex], [F_PanelGroup], [F_TLType])
SELECT b.[ID], @pFormID, b.[Caption], '', @Table, 'BTN', 0, @pSize, @pSize, b.[Col], 1, 1, b.[Cmd], 1, '', 'null', 0, 'SYS_ToolbarPanel', 0
FROM (SELECT 'TB_NEW' AS [ID], 'New' AS [Caption], 'ADDNEW;' AS [Cmd], 1 AS [Col]
      UNION ALL SELECT 'TB_SAVE', 'Save', 'SAVE;', 2
      UNION ALL SELECT 'TB_DELETE', 'Delete', 'DELETE;', 3
      UNION ALL SELECT 'TB_REFRESH', 'Refresh', 'REFRESH;', 4) b
WHERE NOT EXISTS (SELECT 1 FROM [VS_FormFields] x WHERE x.[F_FormID] = @pFormID AND x.[F_FieldID] = b.[ID])
GO
-- The message field of a form (F_ExFromWhere: shown with the errors, never read or saved).
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_AddStatements]
    @pFormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
IF NOT EXISTS (SELECT 1 FROM [VS_FormFields] WHERE [F_FormID] = @pFormID AND [F_FieldID] = 'SYS_MSG')
    INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_ControlType], [F_CaptionWidth], [F_ControlWidth],
        [F_NoColumn], [F_NoRow], [F_NoColspan], [F_ControlSource], [F_Visible], [F_DefaultValue], [F_DataType], [F_GridColIndex],
        [F_PanelGroup], [F_TLType], [F_ExFromWhere])
    VALUES ('SYS_MSG', @pFormID, '', '', 'LBL', 0, 400, 1, 1, 1, '', 1, '', 'System.String', 0, 'SYS_InfoPanel', 0, 1)
GO
-- Numbers the list columns 1, 2, 3... in their present order.
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_SetGridColumns]
    @pFormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
UPDATE [VS_FormFields] SET [F_GridColIndex] =
    (SELECT COUNT(*) FROM [VS_FormFields] x WHERE x.[F_FormID] = @pFormID AND x.[F_GridColIndex] > 0
       AND (x.[F_GridColIndex] < [VS_FormFields].[F_GridColIndex]
            OR (x.[F_GridColIndex] = [VS_FormFields].[F_GridColIndex] AND x.[F_FieldID] <= [VS_FormFields].[F_FieldID])))
WHERE [F_FormID] = @pFormID AND [F_GridColIndex] > 0
GO
-- Rights text: the CASE over the rights holders (user or group, matched at run time through @_UserID and
-- @_GroupID) that set @Kind (R read-only, V visible, Q required, C visible column) of one control; -1 when none.
CREATE PROCEDURE [dbo].[VS_Rights_Expr]
    @FormID nvarchar(50) = NULL,
    @FieldID nvarchar(50) = NULL,
    @Cond nvarchar(max) = NULL,
    @Kind nchar(1) = NULL,
    @Expr nvarchar(max) = NULL OUTPUT
AS
SET NOCOUNT ON
DECLARE @Holder nvarchar(50), @Next nvarchar(50), @Value nvarchar(max)
SELECT @Expr = '', @Holder = ''
WHILE 1 = 1
BEGIN
    SET @Next = NULL
    SELECT TOP 1 @Next = [UserID],
        @Value = CASE @Kind WHEN 'R' THEN [rReadOnly] WHEN 'V' THEN [rVisible] WHEN 'Q' THEN [rRequire] ELSE [rVisibleCol] END
    FROM [VS_Rights]
    WHERE [FormID] = @FormID AND [FieldID] = @FieldID AND [Cond] = @Cond AND [UserID] > @Holder
    ORDER BY [UserID]
    IF @Next IS NULL BREAK
    SET @Holder = @Next
    IF LTRIM(RTRIM(ISNULL(@Value, ''))) <> ''
        SET @Expr = @Expr + ' WHEN @_UserID = N''' + REPLACE(@Holder, '''', '''''') + ''' OR @_GroupID = N'''
            + REPLACE(@Holder, '''', '''''') + ''' THEN (' + @Value + ')'
END
SET @Expr = CASE WHEN @Expr = '' THEN '-1' ELSE 'CASE' + @Expr + ' ELSE -1 END' END
GO
-- Field rights: C_/V_/R_/VC_<FieldID> (read-only, visible, required, visible column) of every field.
CREATE PROCEDURE [dbo].[VS_FormFields_Sel_FormIDToRight]
    @F_FormID nvarchar(50) = NULL,
    @F_UserID nvarchar(50) = NULL,
    @F_LangID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DECLARE @out TABLE ([Ord] int IDENTITY(1, 1), [Txt] nvarchar(max))
DECLARE @Field nvarchar(50), @Next nvarchar(50), @Id nvarchar(60), @R nvarchar(max), @V nvarchar(max), @Q nvarchar(max), @C nvarchar(max)
SET @Field = ''
WHILE 1 = 1
BEGIN
    SET @Next = NULL
    SELECT TOP 1 @Next = [F_FieldID] FROM [VS_FormFields] WHERE [F_FormID] = @F_FormID AND [F_FieldID] > @Field ORDER BY [F_FieldID]
    IF @Next IS NULL BREAK
    SET @Field = @Next
    SET @Id = REPLACE(@Field, ']', ']]') + ']='
    EXEC [dbo].[VS_Rights_Expr] @F_FormID, @Field, '', 'R', @R OUTPUT
    EXEC [dbo].[VS_Rights_Expr] @F_FormID, @Field, '', 'V', @V OUTPUT
    EXEC [dbo].[VS_Rights_Expr] @F_FormID, @Field, '', 'Q', @Q OUTPUT
    EXEC [dbo].[VS_Rights_Expr] @F_FormID, @Field, '', 'C', @C OUTPUT
    INSERT INTO @out ([Txt]) VALUES ('[C_' + @Id + @R + ',[V_' + @Id + @V + ',[R_' + @Id + @Q + ',[VC_' + @Id + @C)
END
SELECT CASE WHEN [Ord] = 1 THEN 'SELECT ' ELSE '' END + [Txt] AS [Rights] FROM @out ORDER BY [Ord]
GO
-- Button and panel rights of a form (rights rows with Cond 'BTN_MAIN'), the columns myObject.LoadRights reads.
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_GetButtonRights]
    @pFormID nvarchar(50) = NULL,
    @pUserID nvarchar(50) = NULL,
    @pLangID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DECLARE @b TABLE ([Ord] int IDENTITY(1, 1), [Col] nvarchar(20), [Ctrl] nvarchar(10), [Kind] nchar(1))
DECLARE @out TABLE ([Ord] int IDENTITY(1, 1), [Txt] nvarchar(max))
DECLARE @i int, @n int, @Col nvarchar(20), @Ctrl nvarchar(10), @Kind nchar(1), @E nvarchar(max)
INSERT INTO @b ([Col], [Ctrl], [Kind])
SELECT 'NEW_ReadOnly', 'NEW', 'R' UNION ALL SELECT 'NEW_Visible', 'NEW', 'V'
UNION ALL SELECT 'DELETE_ReadOnly', 'DELETE', 'R' UNION ALL SELECT 'DELETE_Visible', 'DELETE', 'V'
UNION ALL SELECT 'SAVE_ReadOnly', 'SAVE', 'R' UNION ALL SELECT 'SAVE_Visible', 'SAVE', 'V'
UNION ALL SELECT 'TREE_Visible', 'TREE', 'V' UNION ALL SELECT 'GRID_Visible', 'GRID', 'V'
UNION ALL SELECT 'TLINE_Visible', 'TLINE', 'V' UNION ALL SELECT 'DPILOT_Visible', 'DPILOT', 'V'
UNION ALL SELECT 'Dev0_Visible', '0', 'V' UNION ALL SELECT 'Dev02_Visible', '02', 'V'
UNION ALL SELECT 'DevA_Visible', 'A', 'V' UNION ALL SELECT 'DevA1_Visible', 'A1', 'V'
UNION ALL SELECT 'DevA2_Visible', 'A2', 'V' UNION ALL SELECT 'DevA3_Visible', 'A3', 'V'
UNION ALL SELECT 'DevB_Visible', 'B', 'V' UNION ALL SELECT 'DevC_Visible', 'C', 'V'
UNION ALL SELECT 'DevC2_Visible', 'C2', 'V' UNION ALL SELECT 'DevD_Visible', 'D', 'V'
UNION ALL SELECT 'DevD2_Visible', 'D2', 'V' UNION ALL SELECT 'DevE_Visible', 'E', 'V'
UNION ALL SELECT 'DevE2_Visible', 'E2', 'V' UNION ALL SELECT 'DevF_Visible', 'F', 'V'
SELECT @i = 1, @n = COUNT(*) FROM @b
WHILE @i <= @n
BEGIN
    SELECT @Col = [Col], @Ctrl = [Ctrl], @Kind = [Kind] FROM @b WHERE [Ord] = @i
    EXEC [dbo].[VS_Rights_Expr] @pFormID, @Ctrl, 'BTN_MAIN', @Kind, @E OUTPUT
    INSERT INTO @out ([Txt]) VALUES ('[' + @Col + ']=' + @E)
    SET @i = @i + 1
END
SELECT CASE WHEN [Ord] = 1 THEN 'SELECT ' ELSE '' END + [Txt] AS [Rights] FROM @out ORDER BY [Ord]
GO
-- Tab rights of a form inside tab group @TabGroup: VISIBLE_<TabName> and READONL_<TabName> in pairs
-- (rights rows FormID = tab group, FieldID = tab, Cond = form).
CREATE PROCEDURE [dbo].[VSTabs_TABGetRightsByFormID]
    @FormID nvarchar(50) = NULL,
    @UserID nvarchar(50) = NULL,
    @TabGroup nvarchar(50) = NULL
AS
SET NOCOUNT ON
DECLARE @out TABLE ([Ord] int IDENTITY(1, 1), [Txt] nvarchar(max))
DECLARE @Tab nvarchar(50), @Next nvarchar(50), @V nvarchar(max), @R nvarchar(max)
SET @Tab = ''
WHILE 1 = 1
BEGIN
    SET @Next = NULL
    SELECT TOP 1 @Next = [TabName] FROM [vsTabs] WHERE [MenuID] = @TabGroup AND [TabName] > @Tab ORDER BY [TabName]
    IF @Next IS NULL BREAK
    SET @Tab = @Next
    EXEC [dbo].[VS_Rights_Expr] @TabGroup, @Tab, @FormID, 'V', @V OUTPUT
    EXEC [dbo].[VS_Rights_Expr] @TabGroup, @Tab, @FormID, 'R', @R OUTPUT
    INSERT INTO @out ([Txt]) VALUES ('[VISIBLE_' + REPLACE(@Tab, ']', ']]') + ']=' + @V + ',[READONL_' + REPLACE(@Tab, ']', ']]') + ']=' + @R)
END
SELECT CASE WHEN [Ord] = 1 THEN 'SELECT ' ELSE '' END + [Txt] AS [Rights] FROM @out ORDER BY [Ord]
GO
-- The fields of a form as one user works with them: in use, texts in the user's language, the user's
-- own list layout (VS_FormFieldProfiles) unless the field forbids it; F__UserID names that user.
CREATE PROCEDURE [dbo].[VS_FormFields_Sel_FormIDToUse]
    @F_FormID nvarchar(50) = NULL,
    @F_UserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DECLARE @GroupID nvarchar(50), @LangID nvarchar(50)
EXEC [dbo].[VS_Groups_UserData] @F_UserID, @GroupID OUTPUT, @LangID OUTPUT
SELECT f.[F_FieldID], f.[F_FormID], ISNULL(NULLIF(l.[Caption], ''), f.[F_Caption]) AS [F_Caption], f.[F_FieldName],
    f.[F_TableName], f.[F_IsPK], f.[F_ControlType], f.[F_CaptionWidth], f.[F_ControlWidth], f.[F_NoColumn],
    f.[F_NoRow], f.[F_NoColspan], f.[F_Require], f.[F_RequireQuery], f.[F_ControlSource], f.[F_Visible],
    f.[F_VisibleQuery], f.[F_ReadOnly], f.[F_ReadOnlyQuery], f.[F_DefaultValue], f.[F_DataType], f.[F_DataTypeSQL],
    f.[F_Length], f.[F_ValidateQuery], f.[F_TextRows], f.[F_TextColumns],
    ISNULL(NULLIF(l.[Tooltip], ''), f.[F_Tooltip]) AS [F_Tooltip], f.[F_GridPk],
    CASE WHEN p.[FieldID] IS NULL THEN f.[F_GridColIndex] WHEN p.[GridColVisible] = 0 THEN 0 ELSE p.[GridColIndex] END AS [F_GridColIndex],
    CASE WHEN ISNULL(p.[GridColWidth], 0) = 0 THEN f.[F_GridColWidth] ELSE p.[GridColWidth] END AS [F_GridColWidth],
    f.[F_NotUse], f.[F_AllowSort], f.[F_AllowFilter], f.[F_DisplayFieldFormat], f.[F_DisplayGridFormat],
    ISNULL(NULLIF(l.[ValidateErrMessage], ''), f.[F_ValidateErrMessage]) AS [F_ValidateErrMessage],
    COALESCE(NULLIF(p.[GridColCaption], ''), NULLIF(l.[GridColCaption], ''), f.[F_GridColCaption]) AS [F_GridColCaption],
    ISNULL(NULLIF(l.[CallbackMessage], ''), f.[F_CallbackMessage]) AS [F_CallbackMessage], f.[F_CallbackQuery],
    f.[F_GridAllign], f.[F_CaptionAlign], f.[F_PanelGroup], f.[F_FieldDesc], f.[F_AllowReportParam],
    f.[F_TextTransform], f.[F_ControlHeight], f.[F_InputMask], f.[F_Autopostback], f.[F_UserID],
    ISNULL(@LangID, f.[F_LangID]) AS [F_LangID], f.[F_RegisterInJS], f.[F_JSVariable], f.[F_TLType],
    f.[F_ExFromWhere], f.[F_TreePK], f.[F_IsFilter], f.[F_ACEnable], f.[F_ServicePath], f.[F_ServiceMethod],
    f.[F_MinimumPrefixLength], f.[F_CompletionSetCount], f.[F_ACSql], f.[F_OnChange], f.[F_Is2Dir], f.[F_phtml],
    f.[F_shtml], f.[F_p1], f.[F_p2], f.[F_b1], f.[F_b2], f.[F_EditOnGrid], f.[F_ShowTooltip], f.[F_NoCustomize],
    f.[F_IsComputed], f.[F_NoUseRSTATUS], f.[F_NoRowspan], f.[F_CtrlStyle], f.[F_CaptionVAlign], f.[F_DynTooltip],
    f.[F_DynCaption], f.[F_SrcTableName], f.[F_SrcFieldName], f.[F_p3], f.[F_p4], f.[F_JSOnClick], f.[F_JSOnBlur],
    f.[F_JSOnFocus], f.[F_JSOnKeyUp], f.[F_JSOnDblClick], f.[F_p5], f.[F_p6], f.[F_b3], f.[F_b4], f.[F_WorkflowType],
    p.[UserID] AS [F__UserID], f.[F_ToCompare]
FROM [VS_FormFields] f
LEFT JOIN [VS_LangMsgs] l ON l.[LangID] = @LangID AND l.[ObjectID] = f.[F_FormID] AND l.[ControlID] = f.[F_FieldID] AND l.[ObjectType] = 'FIELD'
LEFT JOIN [VS_FormFieldProfiles] p ON p.[FormID] = f.[F_FormID] AND p.[FieldID] = f.[F_FieldID] AND p.[UserID] = @F_UserID
    AND ISNULL(f.[F_NoCustomize], 0) = 0
WHERE f.[F_FormID] = @F_FormID AND ISNULL(f.[F_NotUse], 0) = 0
ORDER BY f.[F_NoRow], f.[F_NoColumn], f.[F_FieldID]
GO
-- The fields listed on the rights page, captions in @F_LangID.
CREATE PROCEDURE [dbo].[VS_FormFields_Sel_FormIDToRights]
    @F_FormID nvarchar(50) = NULL,
    @F_LangID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT f.[F_FieldID], f.[F_FormID], ISNULL(NULLIF(l.[Caption], ''), f.[F_Caption]) AS [F_Caption], f.[F_FieldName],
    f.[F_TableName], f.[F_IsPK], f.[F_ControlType], f.[F_CaptionWidth], f.[F_ControlWidth], f.[F_NoColumn],
    f.[F_NoRow], f.[F_NoColspan], f.[F_Require], f.[F_RequireQuery], f.[F_ControlSource], f.[F_Visible],
    f.[F_VisibleQuery], f.[F_ReadOnly], f.[F_ReadOnlyQuery], f.[F_DefaultValue], f.[F_DataType], f.[F_DataTypeSQL],
    f.[F_Length], f.[F_ValidateQuery], f.[F_TextRows], f.[F_TextColumns],
    ISNULL(NULLIF(l.[Tooltip], ''), f.[F_Tooltip]) AS [F_Tooltip], f.[F_GridPk], f.[F_GridColIndex],
    f.[F_GridColWidth], f.[F_NotUse], f.[F_AllowSort], f.[F_AllowFilter], f.[F_DisplayFieldFormat],
    f.[F_DisplayGridFormat],
    ISNULL(NULLIF(l.[ValidateErrMessage], ''), f.[F_ValidateErrMessage]) AS [F_ValidateErrMessage],
    ISNULL(NULLIF(l.[GridColCaption], ''), f.[F_GridColCaption]) AS [F_GridColCaption],
    ISNULL(NULLIF(l.[CallbackMessage], ''), f.[F_CallbackMessage]) AS [F_CallbackMessage], f.[F_CallbackQuery],
    f.[F_GridAllign], f.[F_CaptionAlign], f.[F_PanelGroup], f.[F_FieldDesc], f.[F_AllowReportParam],
    f.[F_TextTransform], f.[F_ControlHeight], f.[F_InputMask], f.[F_Autopostback], f.[F_UserID], f.[F_LangID],
    f.[F_RegisterInJS], f.[F_JSVariable], f.[F_TLType], f.[F_ExFromWhere], f.[F_TreePK], f.[F_IsFilter],
    f.[F_ACEnable], f.[F_ServicePath], f.[F_ServiceMethod], f.[F_MinimumPrefixLength], f.[F_CompletionSetCount],
    f.[F_ACSql], f.[F_OnChange], f.[F_Is2Dir], f.[F_phtml], f.[F_shtml], f.[F_p1], f.[F_p2], f.[F_b1], f.[F_b2],
    f.[F_EditOnGrid], f.[F_ShowTooltip], f.[F_NoCustomize], f.[F_IsComputed], f.[F_NoUseRSTATUS], f.[F_NoRowspan],
    f.[F_CtrlStyle], f.[F_CaptionVAlign], f.[F_DynTooltip], f.[F_DynCaption], f.[F_SrcTableName], f.[F_SrcFieldName],
    f.[F_p3], f.[F_p4], f.[F_JSOnClick], f.[F_JSOnBlur], f.[F_JSOnFocus], f.[F_JSOnKeyUp], f.[F_JSOnDblClick],
    f.[F_p5], f.[F_p6], f.[F_b3], f.[F_b4], f.[F_WorkflowType], f.[F__UserID], f.[F_ToCompare]
FROM [VS_FormFields] f
LEFT JOIN [VS_LangMsgs] l ON l.[LangID] = @F_LangID AND l.[ObjectID] = f.[F_FormID] AND l.[ControlID] = f.[F_FieldID] AND l.[ObjectType] = 'FIELD'
WHERE f.[F_FormID] = @F_FormID
ORDER BY f.[F_FieldID]
GO
CREATE PROCEDURE [dbo].[VS_FormFields_Sel_VSLFields]
    @F_FormID nvarchar(50) = NULL,
    @Filtr nvarchar(255) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormFields]
WHERE [F_FormID] = @F_FormID
  AND (@Filtr IS NULL OR @Filtr = '' OR [F_FieldID] LIKE '%' + @Filtr + '%' OR [F_Caption] LIKE '%' + @Filtr + '%' OR [F_FieldName] LIKE '%' + @Filtr + '%')
ORDER BY [F_PanelGroup], [F_NoRow], [F_NoColumn], [F_FieldID]
GO
-- @Sort: '' (layout), FieldID, Caption, FieldName, ControlType or GridColIndex.
CREATE PROCEDURE [dbo].[VS_FormFields_Sel_VSLFieldsSort]
    @F_FormID nvarchar(50) = NULL,
    @Sort nvarchar(50) = NULL,
    @Filtr nvarchar(255) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormFields]
WHERE [F_FormID] = @F_FormID
  AND (@Filtr IS NULL OR @Filtr = '' OR [F_FieldID] LIKE '%' + @Filtr + '%' OR [F_Caption] LIKE '%' + @Filtr + '%' OR [F_FieldName] LIKE '%' + @Filtr + '%')
ORDER BY CASE @Sort WHEN 'FieldID' THEN [F_FieldID] WHEN 'Caption' THEN [F_Caption] WHEN 'FieldName' THEN [F_FieldName]
                    WHEN 'ControlType' THEN [F_ControlType] ELSE '' END,
    CASE WHEN @Sort = 'GridColIndex' THEN [F_GridColIndex] ELSE 0 END,
    [F_PanelGroup], [F_NoRow], [F_NoColumn], [F_FieldID]
GO
-- The list columns first, in list order, then the other fields in @Sort order.
CREATE PROCEDURE [dbo].[VS_FormFields_Sel_FormIDGridIndex]
    @F_FormID nvarchar(50) = NULL,
    @Filtr nvarchar(255) = NULL,
    @Sort nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormFields]
WHERE [F_FormID] = @F_FormID
  AND (@Filtr IS NULL OR @Filtr = '' OR [F_FieldID] LIKE '%' + @Filtr + '%' OR [F_Caption] LIKE '%' + @Filtr + '%' OR [F_FieldName] LIKE '%' + @Filtr + '%')
ORDER BY CASE WHEN [F_GridColIndex] > 0 THEN 0 ELSE 1 END, [F_GridColIndex],
    CASE @Sort WHEN 'FieldID' THEN [F_FieldID] WHEN 'Caption' THEN [F_Caption] WHEN 'FieldName' THEN [F_FieldName]
               WHEN 'ControlType' THEN [F_ControlType] ELSE '' END,
    [F_NoRow], [F_NoColumn], [F_FieldID]
GO
CREATE PROCEDURE [dbo].[VS_FormFields_Sel_VisibleColumns]
    @F_FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormFields] WHERE [F_FormID] = @F_FormID AND [F_GridColIndex] <> 0 AND ISNULL([F_NotUse], 0) = 0
ORDER BY [F_GridColIndex], [F_FieldID]
GO
CREATE PROCEDURE [dbo].[VS_FormFields_Sel_FormIDSortedByFieldID]
    @F_FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormFields] WHERE [F_FormID] = @F_FormID ORDER BY [F_FieldID]
GO
CREATE PROCEDURE [dbo].[VS_FormFields_Sel_FormIDToSet]
    @F_FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormFields] WHERE [F_FormID] = @F_FormID ORDER BY [F_PanelGroup], [F_NoRow], [F_NoColumn], [F_FieldID]
GO
-- The bound fields a custom list order can use.
CREATE PROCEDURE [dbo].[VS_FormFields_Sel_FieldNameToCustOrder]
    @F_FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormFields] WHERE [F_FormID] = @F_FormID AND [F_FieldName] <> '' AND ISNULL([F_IsFilter], 0) = 0
ORDER BY [F_FieldName]
GO
CREATE PROCEDURE [dbo].[VS_FormFields_Sel_FormIDToDefFilter]
    @F_FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormFields] WHERE [F_FormID] = @F_FormID AND [F_IsFilter] = 1 ORDER BY [F_NoRow], [F_NoColumn], [F_FieldID]
GO
CREATE PROCEDURE [dbo].[VS_FormFields_ACSQL]
    @F_FieldID nvarchar(50) = NULL,
    @F_FormID nvarchar(50) = NULL,
    @F_ACSql nvarchar(4000) = NULL OUTPUT
AS
SET NOCOUNT ON
SET @F_ACSql = ''
SELECT @F_ACSql = ISNULL([F_ACSql], '') FROM [VS_FormFields] WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @F_FieldID
GO
-- Copies one field definition to @NewControlID on form @NewFormID; error '1' when that field exists.
CREATE PROCEDURE [dbo].[VS_FormFields_CopyControl]
    @F_FieldID nvarchar(50) = NULL,
    @F_FormID nvarchar(50) = NULL,
    @NewControlID nvarchar(50) = NULL,
    @NewFormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
IF EXISTS (SELECT 1 FROM [VS_FormFields] WHERE [F_FormID] = @NewFormID AND [F_FieldID] = @NewControlID)
BEGIN
    RAISERROR('1', 16, 1)
    RETURN
END
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType], [F_CaptionWidth],
    [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_RequireQuery], [F_ControlSource],
    [F_Visible], [F_VisibleQuery], [F_ReadOnly], [F_ReadOnlyQuery], [F_DefaultValue], [F_DataType], [F_DataTypeSQL],
    [F_Length], [F_ValidateQuery], [F_TextRows], [F_TextColumns], [F_Tooltip], [F_GridPk], [F_GridColIndex],
    [F_GridColWidth], [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_DisplayFieldFormat], [F_DisplayGridFormat],
    [F_ValidateErrMessage], [F_GridColCaption], [F_CallbackMessage], [F_CallbackQuery], [F_GridAllign],
    [F_CaptionAlign], [F_PanelGroup], [F_FieldDesc], [F_AllowReportParam], [F_TextTransform], [F_ControlHeight],
    [F_InputMask], [F_Autopostback], [F_UserID], [F_LangID], [F_RegisterInJS], [F_JSVariable], [F_TLType],
    [F_ExFromWhere], [F_TreePK], [F_IsFilter], [F_ACEnable], [F_ServicePath], [F_ServiceMethod],
    [F_MinimumPrefixLength], [F_CompletionSetCount], [F_ACSql], [F_OnChange], [F_Is2Dir], [F_phtml], [F_shtml],
    [F_p1], [F_p2], [F_b1], [F_b2], [F_EditOnGrid], [F_ShowTooltip], [F_NoCustomize], [F_IsComputed],
    [F_NoUseRSTATUS], [F_NoRowspan], [F_CtrlStyle], [F_CaptionVAlign], [F_DynTooltip], [F_DynCaption],
    [F_SrcTableName], [F_SrcFieldName], [F_p3], [F_p4], [F_JSOnClick], [F_JSOnBlur], [F_JSOnFocus], [F_JSOnKeyUp],
    [F_JSOnDblClick], [F_p5], [F_p6], [F_b3], [F_b4], [F_WorkflowType], [F__UserID], [F_ToCompare])
SELECT @NewControlID, @NewFormID, [F_Caption], [F_FieldName], [F_TableName], [F_IsPK],
    [F_ControlType], [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require],
    [F_RequireQuery], [F_ControlSource], [F_Visible], [F_VisibleQuery], [F_ReadOnly], [F_ReadOnlyQuery],
    [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_ValidateQuery], [F_TextRows], [F_TextColumns],
    [F_Tooltip], [F_GridPk], [F_GridColIndex], [F_GridColWidth], [F_NotUse], [F_AllowSort], [F_AllowFilter],
    [F_DisplayFieldFormat], [F_DisplayGridFormat], [F_ValidateErrMessage], [F_GridColCaption], [F_CallbackMessage],
    [F_CallbackQuery], [F_GridAllign], [F_CaptionAlign], [F_PanelGroup], [F_FieldDesc], [F_AllowReportParam],
    [F_TextTransform], [F_ControlHeight], [F_InputMask], [F_Autopostback], [F_UserID], [F_LangID], [F_RegisterInJS],
    [F_JSVariable], [F_TLType], [F_ExFromWhere], [F_TreePK], [F_IsFilter], [F_ACEnable], [F_ServicePath],
    [F_ServiceMethod], [F_MinimumPrefixLength], [F_CompletionSetCount], [F_ACSql], [F_OnChange], [F_Is2Dir],
    [F_phtml], [F_shtml], [F_p1], [F_p2], [F_b1], [F_b2], [F_EditOnGrid], [F_ShowTooltip], [F_NoCustomize],
    [F_IsComputed], [F_NoUseRSTATUS], [F_NoRowspan], [F_CtrlStyle], [F_CaptionVAlign], [F_DynTooltip],
    [F_DynCaption], [F_SrcTableName], [F_SrcFieldName], [F_p3], [F_p4], [F_JSOnClick], [F_JSOnBlur], [F_JSOnFocus],
    [F_JSOnKeyUp], [F_JSOnDblClick], [F_p5], [F_p6], [F_b3], [F_b4], [F_WorkflowType], [F__UserID], [F_ToCompare]
FROM [VS_FormFields] WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @F_FieldID
GO
-- Layout moves of a field in design mode: one row up or down, one column left or right.
CREATE PROCEDURE [dbo].[VS_FormFields_Upd_MoveTop]
    @F_FieldID nvarchar(50) = NULL,
    @F_FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
UPDATE [VS_FormFields] SET [F_NoRow] = [F_NoRow] - 1 WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @F_FieldID AND [F_NoRow] > 1
GO
CREATE PROCEDURE [dbo].[VS_FormFields_Upd_MoveBottom]
    @F_FieldID nvarchar(50) = NULL,
    @F_FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
UPDATE [VS_FormFields] SET [F_NoRow] = ISNULL([F_NoRow], 1) + 1 WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @F_FieldID
GO
CREATE PROCEDURE [dbo].[VS_FormFields_Upd_MoveLeft]
    @F_FieldID nvarchar(50) = NULL,
    @F_FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
UPDATE [VS_FormFields] SET [F_NoColumn] = [F_NoColumn] - 1 WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @F_FieldID AND [F_NoColumn] > 1
GO
CREATE PROCEDURE [dbo].[VS_FormFields_Upd_MoveRight]
    @F_FieldID nvarchar(50) = NULL,
    @F_FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
UPDATE [VS_FormFields] SET [F_NoColumn] = ISNULL([F_NoColumn], 1) + 1 WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @F_FieldID
GO
CREATE PROCEDURE [dbo].[VS_FormFields_Upd_NoUsed]
    @F_FieldID nvarchar(50) = NULL,
    @F_FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
UPDATE [VS_FormFields] SET [F_NotUse] = 1 WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @F_FieldID
GO
CREATE PROCEDURE [dbo].[VS_FormFields_Upd_NoVisible]
    @F_FieldID nvarchar(50) = NULL,
    @F_FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
UPDATE [VS_FormFields] SET [F_Visible] = 0 WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @F_FieldID
GO
-- List order: swap places with the column before (Top) or after (Bottom); ShowHide takes a column
-- off the list (index 0) or puts it back at the end.
CREATE PROCEDURE [dbo].[VS_FormFields_Upd_GridColIndexTop]
    @F_FieldID nvarchar(50) = NULL,
    @F_FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DECLARE @Cur int, @Other nvarchar(50), @OtherIdx int
SELECT @Cur = [F_GridColIndex] FROM [VS_FormFields] WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @F_FieldID
SELECT TOP 1 @Other = [F_FieldID], @OtherIdx = [F_GridColIndex] FROM [VS_FormFields]
WHERE [F_FormID] = @F_FormID AND [F_GridColIndex] > 0 AND [F_GridColIndex] < @Cur ORDER BY [F_GridColIndex] DESC
IF @Other IS NOT NULL AND @Cur > 0
BEGIN
    UPDATE [VS_FormFields] SET [F_GridColIndex] = @Cur WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @Other
    UPDATE [VS_FormFields] SET [F_GridColIndex] = @OtherIdx WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @F_FieldID
END
GO
CREATE PROCEDURE [dbo].[VS_FormFields_Upd_GridColIndexBottom]
    @F_FieldID nvarchar(50) = NULL,
    @F_FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DECLARE @Cur int, @Other nvarchar(50), @OtherIdx int
SELECT @Cur = [F_GridColIndex] FROM [VS_FormFields] WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @F_FieldID
SELECT TOP 1 @Other = [F_FieldID], @OtherIdx = [F_GridColIndex] FROM [VS_FormFields]
WHERE [F_FormID] = @F_FormID AND [F_GridColIndex] > @Cur ORDER BY [F_GridColIndex]
IF @Other IS NOT NULL AND @Cur > 0
BEGIN
    UPDATE [VS_FormFields] SET [F_GridColIndex] = @Cur WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @Other
    UPDATE [VS_FormFields] SET [F_GridColIndex] = @OtherIdx WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @F_FieldID
END
GO
CREATE PROCEDURE [dbo].[VS_FormFields_Upd_GridColIndexShowHide]
    @F_FieldID nvarchar(50) = NULL,
    @F_FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DECLARE @Max int
SELECT @Max = ISNULL(MAX([F_GridColIndex]), 0) FROM [VS_FormFields] WHERE [F_FormID] = @F_FormID
UPDATE [VS_FormFields] SET [F_GridColIndex] = CASE WHEN [F_GridColIndex] > 0 THEN 0 ELSE @Max + 1 END
WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @F_FieldID
GO
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_Update]
    @pFormID nvarchar(50) = NULL OUTPUT,
    @pQueryStringGridFieldID nvarchar(max) = NULL,
    @pQueryStringFieldID nvarchar(max) = NULL,
    @pQueryStringFieldUserID nvarchar(max) = NULL,
    @pTitle nvarchar(max) = NULL,
    @pSQLSelect nvarchar(max) = NULL,
    @pSQLGridSelect nvarchar(max) = NULL,
    @pSQLUpdate nvarchar(max) = NULL,
    @pSQLDelete nvarchar(max) = NULL,
    @pIsVirtualTable bit = NULL,
    @pInDebug bit = NULL,
    @pShowSaveButton bit = NULL,
    @pShowDeleteButton bit = NULL,
    @pShowNewButton bit = NULL,
    @pPopupReturn nvarchar(255) = NULL,
    @pGridHeight int = NULL,
    @pGridWidth int = NULL,
    @pEditAreaWidth int = NULL,
    @pEditAreaHeight int = NULL,
    @pGridHeaderHeight int = NULL,
    @pShowGrid bit = NULL,
    @pShowTree bit = NULL,
    @pGTAutoSize bit = NULL,
    @pTableName nvarchar(255) = NULL,
    @pTablePrefix nvarchar(255) = NULL,
    @pSQLTreeSelect nvarchar(max) = NULL,
    @pAllowExcelExport bit = NULL,
    @pButtonTextNew nvarchar(255) = NULL,
    @pButtonTextDelete nvarchar(255) = NULL,
    @pButtonTextSave nvarchar(255) = NULL,
    @pFieldTreeDescription nvarchar(max) = NULL,
    @pFieldTreeID nvarchar(50) = NULL,
    @pFieldTreeParentID nvarchar(50) = NULL,
    @pFormDescription nvarchar(max) = NULL,
    @pNoOverrideDefaulByLink bit = NULL,
    @pPreLoadDefault nvarchar(max) = NULL,
    @pAdminWhere nvarchar(max) = NULL,
    @pUserWhere nvarchar(max) = NULL,
    @pPageSize int = NULL,
    @pAllowSorting bit = NULL,
    @pAllowPagging bit = NULL,
    @pShowFilter bit = NULL,
    @pAddWhere nvarchar(max) = NULL,
    @pRegisterVariable nvarchar(max) = NULL,
    @pUpdateObject nvarchar(max) = NULL,
    @pUserID nvarchar(50) = NULL,
    @pLangID nvarchar(50) = NULL,
    @pShowDataSpy bit = NULL,
    @pAltSavePrompt nvarchar(max) = NULL,
    @pAltRequirePrompt nvarchar(max) = NULL,
    @pAltRecCountPrompt nvarchar(max) = NULL,
    @pDisableSGWhere bit = NULL,
    @pDisableSOWhere bit = NULL,
    @pObjType nvarchar(255) = NULL,
    @pShowTLine bit = NULL,
    @pTLGroupWidth int = NULL,
    @pRowHeight int = NULL,
    @pRemHTMLTag bit = NULL,
    @pMultiSelect bit = NULL,
    @pAddNewIfEmpty bit = NULL,
    @pStartupCmd nvarchar(max) = NULL,
    @pNoSOAW bit = NULL,
    @pNoSSAW bit = NULL,
    @pAllowQuickFilter bit = NULL,
    @pTreeWidth int = NULL,
    @pTreeHeight int = NULL,
    @pCustOrder nvarchar(max) = NULL,
    @pTreeNullValue nvarchar(max) = NULL,
    @pLGT bit = NULL,
    @pHeight int = NULL,
    @pWidth int = NULL,
    @pChild nvarchar(max) = NULL,
    @pDBTab int = NULL,
    @pShowHelp bit = NULL,
    @pQSVariable nvarchar(max) = NULL,
    @pHideErr bit = NULL,
    @pSectionName nvarchar(max) = NULL,
    @pGroupID nvarchar(50) = NULL,
    @pAutoPageOff bit = NULL,
    @pp1 nvarchar(max) = NULL,
    @pp2 nvarchar(max) = NULL,
    @pb1 bit = NULL,
    @pb2 bit = NULL,
    @pToTrans bit = NULL,
    @pHideTitle bit = NULL,
    @pDefFField nvarchar(255) = NULL,
    @pDynamicTitle bit = NULL,
    @pAllowEditGrid bit = NULL,
    @pEditDataspy bit = NULL,
    @pCustomize bit = NULL,
    @pCondFormatGrid nvarchar(max) = NULL,
    @pTryCatchSQL bit = NULL,
    @pEnableSystemTran bit = NULL,
    @pNoLoadList bit = NULL,
    @pShowDayPilot bit = NULL,
    @pNoReset bit = NULL,
    @pDayPilotWidth int = NULL,
    @pDayPilotHeight int = NULL,
    @pSQLTLine nvarchar(max) = NULL,
    @pTLinePostback bit = NULL,
    @pAllowChangePK bit = NULL,
    @pAllowNoLogin bit = NULL,
    @pFilterOnChange nvarchar(max) = NULL,
    @pFieldTreeTooltipID nvarchar(max) = NULL,
    @pCurrentFilterCond int = NULL,
    @pp3 nvarchar(max) = NULL,
    @pp4 nvarchar(max) = NULL,
    @pb3 bit = NULL,
    @pb4 bit = NULL,
    @pConfirmChanges bit = NULL,
    @pWorkflowID nvarchar(50) = NULL,
    @pReadonly bit = NULL,
    @p_UserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
IF @pFormID IS NULL OR @pFormID = '' SET @pFormID = 'F' + REPLACE(CONVERT(nvarchar(50), NEWID()), '-', '')
IF EXISTS (SELECT 1 FROM [VS_Forms] WHERE [FormID] = @pFormID)
    UPDATE [VS_Forms] SET [QueryStringGridFieldID] = @pQueryStringGridFieldID, [QueryStringFieldID] = @pQueryStringFieldID, [QueryStringFieldUserID] = @pQueryStringFieldUserID, [Title] = @pTitle, [SQLSelect] = @pSQLSelect, [SQLGridSelect] = @pSQLGridSelect, [SQLUpdate] = @pSQLUpdate, [SQLDelete] = @pSQLDelete, [IsVirtualTable] = @pIsVirtualTable, [InDebug] = @pInDebug, [ShowSaveButton] = @pShowSaveButton, [ShowDeleteButton] = @pShowDeleteButton, [ShowNewButton] = @pShowNewButton, [PopupReturn] = @pPopupReturn, [GridHeight] = @pGridHeight, [GridWidth] = @pGridWidth, [EditAreaWidth] = @pEditAreaWidth, [EditAreaHeight] = @pEditAreaHeight, [GridHeaderHeight] = @pGridHeaderHeight, [ShowGrid] = @pShowGrid, [ShowTree] = @pShowTree, [GTAutoSize] = @pGTAutoSize, [TableName] = @pTableName, [TablePrefix] = @pTablePrefix, [SQLTreeSelect] = @pSQLTreeSelect, [AllowExcelExport] = @pAllowExcelExport, [ButtonTextNew] = @pButtonTextNew, [ButtonTextDelete] = @pButtonTextDelete, [ButtonTextSave] = @pButtonTextSave, [FieldTreeDescription] = @pFieldTreeDescription, [FieldTreeID] = @pFieldTreeID, [FieldTreeParentID] = @pFieldTreeParentID, [FormDescription] = @pFormDescription, [NoOverrideDefaulByLink] = @pNoOverrideDefaulByLink, [PreLoadDefault] = @pPreLoadDefault, [AdminWhere] = @pAdminWhere, [UserWhere] = @pUserWhere, [PageSize] = @pPageSize, [AllowSorting] = @pAllowSorting, [AllowPagging] = @pAllowPagging, [ShowFilter] = @pShowFilter, [AddWhere] = @pAddWhere, [RegisterVariable] = @pRegisterVariable, [UpdateObject] = @pUpdateObject, [UserID] = @pUserID, [LangID] = @pLangID, [ShowDataSpy] = @pShowDataSpy, [AltSavePrompt] = @pAltSavePrompt, [AltRequirePrompt] = @pAltRequirePrompt, [AltRecCountPrompt] = @pAltRecCountPrompt, [DisableSGWhere] = @pDisableSGWhere, [DisableSOWhere] = @pDisableSOWhere, [ObjType] = @pObjType, [ShowTLine] = @pShowTLine, [TLGroupWidth] = @pTLGroupWidth, [RowHeight] = @pRowHeight, [RemHTMLTag] = @pRemHTMLTag, [MultiSelect] = @pMultiSelect, [AddNewIfEmpty] = @pAddNewIfEmpty, [StartupCmd] = @pStartupCmd, [NoSOAW] = @pNoSOAW, [NoSSAW] = @pNoSSAW, [AllowQuickFilter] = @pAllowQuickFilter, [TreeWidth] = @pTreeWidth, [TreeHeight] = @pTreeHeight, [CustOrder] = @pCustOrder, [TreeNullValue] = @pTreeNullValue, [LGT] = @pLGT, [pHeight] = @pHeight, [pWidth] = @pWidth, [Child] = @pChild, [DBTab] = @pDBTab, [ShowHelp] = @pShowHelp, [QSVariable] = @pQSVariable, [HideErr] = @pHideErr, [SectionName] = @pSectionName, [GroupID] = @pGroupID, [AutoPageOff] = @pAutoPageOff, [p1] = @pp1, [p2] = @pp2, [b1] = @pb1, [b2] = @pb2, [ToTrans] = @pToTrans, [HideTitle] = @pHideTitle, [DefFField] = @pDefFField, [DynamicTitle] = @pDynamicTitle, [AllowEditGrid] = @pAllowEditGrid, [EditDataspy] = @pEditDataspy, [Customize] = @pCustomize, [CondFormatGrid] = @pCondFormatGrid, [TryCatchSQL] = @pTryCatchSQL, [EnableSystemTran] = @pEnableSystemTran, [NoLoadList] = @pNoLoadList, [ShowDayPilot] = @pShowDayPilot, [NoReset] = @pNoReset, [DayPilotWidth] = @pDayPilotWidth, [DayPilotHeight] = @pDayPilotHeight, [SQLTLine] = @pSQLTLine, [TLinePostback] = @pTLinePostback, [AllowChangePK] = @pAllowChangePK, [AllowNoLogin] = @pAllowNoLogin, [FilterOnChange] = @pFilterOnChange, [FieldTreeTooltipID] = @pFieldTreeTooltipID, [CurrentFilterCond] = @pCurrentFilterCond, [p3] = @pp3, [p4] = @pp4, [b3] = @pb3, [b4] = @pb4, [ConfirmChanges] = @pConfirmChanges, [WorkflowID] = @pWorkflowID, [Readonly] = @pReadonly, [_UserID] = @p_UserID WHERE [FormID] = @pFormID
ELSE
    INSERT INTO [VS_Forms] ([FormID], [QueryStringGridFieldID], [QueryStringFieldID], [QueryStringFieldUserID], [Title], [SQLSelect], [SQLGridSelect], [SQLUpdate], [SQLDelete], [IsVirtualTable], [InDebug], [ShowSaveButton], [ShowDeleteButton], [ShowNewButton], [PopupReturn], [GridHeight], [GridWidth], [EditAreaWidth], [EditAreaHeight], [GridHeaderHeight], [ShowGrid], [ShowTree], [GTAutoSize], [TableName], [TablePrefix], [SQLTreeSelect], [AllowExcelExport], [ButtonTextNew], [ButtonTextDelete], [ButtonTextSave], [FieldTreeDescription], [FieldTreeID], [FieldTreeParentID], [FormDescription], [NoOverrideDefaulByLink], [PreLoadDefault], [AdminWhere], [UserWhere], [PageSize], [AllowSorting], [AllowPagging], [ShowFilter], [AddWhere], [RegisterVariable], [UpdateObject], [UserID], [LangID], [ShowDataSpy], [AltSavePrompt], [AltRequirePrompt], [AltRecCountPrompt], [DisableSGWhere], [DisableSOWhere], [ObjType], [ShowTLine], [TLGroupWidth], [RowHeight], [RemHTMLTag], [MultiSelect], [AddNewIfEmpty], [StartupCmd], [NoSOAW], [NoSSAW], [AllowQuickFilter], [TreeWidth], [TreeHeight], [CustOrder], [TreeNullValue], [LGT], [pHeight], [pWidth], [Child], [DBTab], [ShowHelp], [QSVariable], [HideErr], [SectionName], [GroupID], [AutoPageOff], [p1], [p2], [b1], [b2], [ToTrans], [HideTitle], [DefFField], [DynamicTitle], [AllowEditGrid], [EditDataspy], [Customize], [CondFormatGrid], [TryCatchSQL], [EnableSystemTran], [NoLoadList], [ShowDayPilot], [NoReset], [DayPilotWidth], [DayPilotHeight], [SQLTLine], [TLinePostback], [AllowChangePK], [AllowNoLogin], [FilterOnChange], [FieldTreeTooltipID], [CurrentFilterCond], [p3], [p4], [b3], [b4], [ConfirmChanges], [WorkflowID], [Readonly], [_UserID]) VALUES (@pFormID, @pQueryStringGridFieldID, @pQueryStringFieldID, @pQueryStringFieldUserID, @pTitle, @pSQLSelect, @pSQLGridSelect, @pSQLUpdate, @pSQLDelete, @pIsVirtualTable, @pInDebug, @pShowSaveButton, @pShowDeleteButton, @pShowNewButton, @pPopupReturn, @pGridHeight, @pGridWidth, @pEditAreaWidth, @pEditAreaHeight, @pGridHeaderHeight, @pShowGrid, @pShowTree, @pGTAutoSize, @pTableName, @pTablePrefix, @pSQLTreeSelect, @pAllowExcelExport, @pButtonTextNew, @pButtonTextDelete, @pButtonTextSave, @pFieldTreeDescription, @pFieldTreeID, @pFieldTreeParentID, @pFormDescription, @pNoOverrideDefaulByLink, @pPreLoadDefault, @pAdminWhere, @pUserWhere, @pPageSize, @pAllowSorting, @pAllowPagging, @pShowFilter, @pAddWhere, @pRegisterVariable, @pUpdateObject, @pUserID, @pLangID, @pShowDataSpy, @pAltSavePrompt, @pAltRequirePrompt, @pAltRecCountPrompt, @pDisableSGWhere, @pDisableSOWhere, @pObjType, @pShowTLine, @pTLGroupWidth, @pRowHeight, @pRemHTMLTag, @pMultiSelect, @pAddNewIfEmpty, @pStartupCmd, @pNoSOAW, @pNoSSAW, @pAllowQuickFilter, @pTreeWidth, @pTreeHeight, @pCustOrder, @pTreeNullValue, @pLGT, @pHeight, @pWidth, @pChild, @pDBTab, @pShowHelp, @pQSVariable, @pHideErr, @pSectionName, @pGroupID, @pAutoPageOff, @pp1, @pp2, @pb1, @pb2, @pToTrans, @pHideTitle, @pDefFField, @pDynamicTitle, @pAllowEditGrid, @pEditDataspy, @pCustomize, @pCondFormatGrid, @pTryCatchSQL, @pEnableSystemTran, @pNoLoadList, @pShowDayPilot, @pNoReset, @pDayPilotWidth, @pDayPilotHeight, @pSQLTLine, @pTLinePostback, @pAllowChangePK, @pAllowNoLogin, @pFilterOnChange, @pFieldTreeTooltipID, @pCurrentFilterCond, @pp3, @pp4, @pb3, @pb4, @pConfirmChanges, @pWorkflowID, @pReadonly, @p_UserID)
GO
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_Remove]
    @pFormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_Forms] WHERE [FormID] = @pFormID
GO
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_GetByID]
    @pFormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_Forms] WHERE [FormID] = @pFormID
GO
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_Get]
AS
SET NOCOUNT ON
SELECT * FROM [VS_Forms] ORDER BY [FormID]
GO
CREATE PROCEDURE [dbo].[Bramero_Vision_Forms_Search]
    @pFormID nvarchar(50) = NULL,
    @pQueryStringGridFieldID nvarchar(max) = NULL,
    @pQueryStringFieldID nvarchar(max) = NULL,
    @pQueryStringFieldUserID nvarchar(max) = NULL,
    @pTitle nvarchar(max) = NULL,
    @pSQLSelect nvarchar(max) = NULL,
    @pSQLGridSelect nvarchar(max) = NULL,
    @pSQLUpdate nvarchar(max) = NULL,
    @pSQLDelete nvarchar(max) = NULL,
    @pIsVirtualTable bit = NULL,
    @pInDebug bit = NULL,
    @pShowSaveButton bit = NULL,
    @pShowDeleteButton bit = NULL,
    @pShowNewButton bit = NULL,
    @pPopupReturn nvarchar(255) = NULL,
    @pGridHeight int = NULL,
    @pGridWidth int = NULL,
    @pEditAreaWidth int = NULL,
    @pEditAreaHeight int = NULL,
    @pGridHeaderHeight int = NULL,
    @pShowGrid bit = NULL,
    @pShowTree bit = NULL,
    @pGTAutoSize bit = NULL,
    @pTableName nvarchar(255) = NULL,
    @pTablePrefix nvarchar(255) = NULL,
    @pSQLTreeSelect nvarchar(max) = NULL,
    @pAllowExcelExport bit = NULL,
    @pButtonTextNew nvarchar(255) = NULL,
    @pButtonTextDelete nvarchar(255) = NULL,
    @pButtonTextSave nvarchar(255) = NULL,
    @pFieldTreeDescription nvarchar(max) = NULL,
    @pFieldTreeID nvarchar(50) = NULL,
    @pFieldTreeParentID nvarchar(50) = NULL,
    @pFormDescription nvarchar(max) = NULL,
    @pNoOverrideDefaulByLink bit = NULL,
    @pPreLoadDefault nvarchar(max) = NULL,
    @pAdminWhere nvarchar(max) = NULL,
    @pUserWhere nvarchar(max) = NULL,
    @pPageSize int = NULL,
    @pAllowSorting bit = NULL,
    @pAllowPagging bit = NULL,
    @pShowFilter bit = NULL,
    @pAddWhere nvarchar(max) = NULL,
    @pRegisterVariable nvarchar(max) = NULL,
    @pUpdateObject nvarchar(max) = NULL,
    @pUserID nvarchar(50) = NULL,
    @pLangID nvarchar(50) = NULL,
    @pShowDataSpy bit = NULL,
    @pAltSavePrompt nvarchar(max) = NULL,
    @pAltRequirePrompt nvarchar(max) = NULL,
    @pAltRecCountPrompt nvarchar(max) = NULL,
    @pDisableSGWhere bit = NULL,
    @pDisableSOWhere bit = NULL,
    @pObjType nvarchar(255) = NULL,
    @pShowTLine bit = NULL,
    @pTLGroupWidth int = NULL,
    @pRowHeight int = NULL,
    @pRemHTMLTag bit = NULL,
    @pMultiSelect bit = NULL,
    @pAddNewIfEmpty bit = NULL,
    @pStartupCmd nvarchar(max) = NULL,
    @pNoSOAW bit = NULL,
    @pNoSSAW bit = NULL,
    @pAllowQuickFilter bit = NULL,
    @pTreeWidth int = NULL,
    @pTreeHeight int = NULL,
    @pCustOrder nvarchar(max) = NULL,
    @pTreeNullValue nvarchar(max) = NULL,
    @pLGT bit = NULL,
    @pHeight int = NULL,
    @pWidth int = NULL,
    @pChild nvarchar(max) = NULL,
    @pDBTab int = NULL,
    @pShowHelp bit = NULL,
    @pQSVariable nvarchar(max) = NULL,
    @pHideErr bit = NULL,
    @pSectionName nvarchar(max) = NULL,
    @pGroupID nvarchar(50) = NULL,
    @pAutoPageOff bit = NULL,
    @pp1 nvarchar(max) = NULL,
    @pp2 nvarchar(max) = NULL,
    @pb1 bit = NULL,
    @pb2 bit = NULL,
    @pToTrans bit = NULL,
    @pHideTitle bit = NULL,
    @pDefFField nvarchar(255) = NULL,
    @pDynamicTitle bit = NULL,
    @pAllowEditGrid bit = NULL,
    @pEditDataspy bit = NULL,
    @pCustomize bit = NULL,
    @pCondFormatGrid nvarchar(max) = NULL,
    @pTryCatchSQL bit = NULL,
    @pEnableSystemTran bit = NULL,
    @pNoLoadList bit = NULL,
    @pShowDayPilot bit = NULL,
    @pNoReset bit = NULL,
    @pDayPilotWidth int = NULL,
    @pDayPilotHeight int = NULL,
    @pSQLTLine nvarchar(max) = NULL,
    @pTLinePostback bit = NULL,
    @pAllowChangePK bit = NULL,
    @pAllowNoLogin bit = NULL,
    @pFilterOnChange nvarchar(max) = NULL,
    @pFieldTreeTooltipID nvarchar(max) = NULL,
    @pCurrentFilterCond int = NULL,
    @pp3 nvarchar(max) = NULL,
    @pp4 nvarchar(max) = NULL,
    @pb3 bit = NULL,
    @pb4 bit = NULL,
    @pConfirmChanges bit = NULL,
    @pWorkflowID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_Forms]
WHERE (@pFormID IS NULL OR [FormID] LIKE @pFormID)
  AND (@pQueryStringGridFieldID IS NULL OR [QueryStringGridFieldID] LIKE @pQueryStringGridFieldID)
  AND (@pQueryStringFieldID IS NULL OR [QueryStringFieldID] LIKE @pQueryStringFieldID)
  AND (@pQueryStringFieldUserID IS NULL OR [QueryStringFieldUserID] LIKE @pQueryStringFieldUserID)
  AND (@pTitle IS NULL OR [Title] LIKE @pTitle)
  AND (@pSQLSelect IS NULL OR [SQLSelect] LIKE @pSQLSelect)
  AND (@pSQLGridSelect IS NULL OR [SQLGridSelect] LIKE @pSQLGridSelect)
  AND (@pSQLUpdate IS NULL OR [SQLUpdate] LIKE @pSQLUpdate)
  AND (@pSQLDelete IS NULL OR [SQLDelete] LIKE @pSQLDelete)
  AND (@pIsVirtualTable IS NULL OR [IsVirtualTable] = @pIsVirtualTable)
  AND (@pInDebug IS NULL OR [InDebug] = @pInDebug)
  AND (@pShowSaveButton IS NULL OR [ShowSaveButton] = @pShowSaveButton)
  AND (@pShowDeleteButton IS NULL OR [ShowDeleteButton] = @pShowDeleteButton)
  AND (@pShowNewButton IS NULL OR [ShowNewButton] = @pShowNewButton)
  AND (@pPopupReturn IS NULL OR [PopupReturn] LIKE @pPopupReturn)
  AND (@pGridHeight IS NULL OR [GridHeight] = @pGridHeight)
  AND (@pGridWidth IS NULL OR [GridWidth] = @pGridWidth)
  AND (@pEditAreaWidth IS NULL OR [EditAreaWidth] = @pEditAreaWidth)
  AND (@pEditAreaHeight IS NULL OR [EditAreaHeight] = @pEditAreaHeight)
  AND (@pGridHeaderHeight IS NULL OR [GridHeaderHeight] = @pGridHeaderHeight)
  AND (@pShowGrid IS NULL OR [ShowGrid] = @pShowGrid)
  AND (@pShowTree IS NULL OR [ShowTree] = @pShowTree)
  AND (@pGTAutoSize IS NULL OR [GTAutoSize] = @pGTAutoSize)
  AND (@pTableName IS NULL OR [TableName] LIKE @pTableName)
  AND (@pTablePrefix IS NULL OR [TablePrefix] LIKE @pTablePrefix)
  AND (@pSQLTreeSelect IS NULL OR [SQLTreeSelect] LIKE @pSQLTreeSelect)
  AND (@pAllowExcelExport IS NULL OR [AllowExcelExport] = @pAllowExcelExport)
  AND (@pButtonTextNew IS NULL OR [ButtonTextNew] LIKE @pButtonTextNew)
  AND (@pButtonTextDelete IS NULL OR [ButtonTextDelete] LIKE @pButtonTextDelete)
  AND (@pButtonTextSave IS NULL OR [ButtonTextSave] LIKE @pButtonTextSave)
  AND (@pFieldTreeDescription IS NULL OR [FieldTreeDescription] LIKE @pFieldTreeDescription)
  AND (@pFieldTreeID IS NULL OR [FieldTreeID] LIKE @pFieldTreeID)
  AND (@pFieldTreeParentID IS NULL OR [FieldTreeParentID] LIKE @pFieldTreeParentID)
  AND (@pFormDescription IS NULL OR [FormDescription] LIKE @pFormDescription)
  AND (@pNoOverrideDefaulByLink IS NULL OR [NoOverrideDefaulByLink] = @pNoOverrideDefaulByLink)
  AND (@pPreLoadDefault IS NULL OR [PreLoadDefault] LIKE @pPreLoadDefault)
  AND (@pAdminWhere IS NULL OR [AdminWhere] LIKE @pAdminWhere)
  AND (@pUserWhere IS NULL OR [UserWhere] LIKE @pUserWhere)
  AND (@pPageSize IS NULL OR [PageSize] = @pPageSize)
  AND (@pAllowSorting IS NULL OR [AllowSorting] = @pAllowSorting)
  AND (@pAllowPagging IS NULL OR [AllowPagging] = @pAllowPagging)
  AND (@pShowFilter IS NULL OR [ShowFilter] = @pShowFilter)
  AND (@pAddWhere IS NULL OR [AddWhere] LIKE @pAddWhere)
  AND (@pRegisterVariable IS NULL OR [RegisterVariable] LIKE @pRegisterVariable)
  AND (@pUpdateObject IS NULL OR [UpdateObject] LIKE @pUpdateObject)
  AND (@pUserID IS NULL OR [UserID] LIKE @pUserID)
  AND (@pLangID IS NULL OR [LangID] LIKE @pLangID)
  AND (@pShowDataSpy IS NULL OR [ShowDataSpy] = @pShowDataSpy)
  AND (@pAltSavePrompt IS NULL OR [AltSavePrompt] LIKE @pAltSavePrompt)
  AND (@pAltRequirePrompt IS NULL OR [AltRequirePrompt] LIKE @pAltRequirePrompt)
  AND (@pAltRecCountPrompt IS NULL OR [AltRecCountPrompt] LIKE @pAltRecCountPrompt)
  AND (@pDisableSGWhere IS NULL OR [DisableSGWhere] = @pDisableSGWhere)
  AND (@pDisableSOWhere IS NULL OR [DisableSOWhere] = @pDisableSOWhere)
  AND (@pObjType IS NULL OR [ObjType] LIKE @pObjType)
  AND (@pShowTLine IS NULL OR [ShowTLine] = @pShowTLine)
  AND (@pTLGroupWidth IS NULL OR [TLGroupWidth] = @pTLGroupWidth)
  AND (@pRowHeight IS NULL OR [RowHeight] = @pRowHeight)
  AND (@pRemHTMLTag IS NULL OR [RemHTMLTag] = @pRemHTMLTag)
  AND (@pMultiSelect IS NULL OR [MultiSelect] = @pMultiSelect)
  AND (@pAddNewIfEmpty IS NULL OR [AddNewIfEmpty] = @pAddNewIfEmpty)
  AND (@pStartupCmd IS NULL OR [StartupCmd] LIKE @pStartupCmd)
  AND (@pNoSOAW IS NULL OR [NoSOAW] = @pNoSOAW)
  AND (@pNoSSAW IS NULL OR [NoSSAW] = @pNoSSAW)
  AND (@pAllowQuickFilter IS NULL OR [AllowQuickFilter] = @pAllowQuickFilter)
  AND (@pTreeWidth IS NULL OR [TreeWidth] = @pTreeWidth)
  AND (@pTreeHeight IS NULL OR [TreeHeight] = @pTreeHeight)
  AND (@pCustOrder IS NULL OR [CustOrder] LIKE @pCustOrder)
  AND (@pTreeNullValue IS NULL OR [TreeNullValue] LIKE @pTreeNullValue)
  AND (@pLGT IS NULL OR [LGT] = @pLGT)
  AND (@pHeight IS NULL OR [pHeight] = @pHeight)
  AND (@pWidth IS NULL OR [pWidth] = @pWidth)
  AND (@pChild IS NULL OR [Child] LIKE @pChild)
  AND (@pDBTab IS NULL OR [DBTab] = @pDBTab)
  AND (@pShowHelp IS NULL OR [ShowHelp] = @pShowHelp)
  AND (@pQSVariable IS NULL OR [QSVariable] LIKE @pQSVariable)
  AND (@pHideErr IS NULL OR [HideErr] = @pHideErr)
  AND (@pSectionName IS NULL OR [SectionName] LIKE @pSectionName)
  AND (@pGroupID IS NULL OR [GroupID] LIKE @pGroupID)
  AND (@pAutoPageOff IS NULL OR [AutoPageOff] = @pAutoPageOff)
  AND (@pp1 IS NULL OR [p1] LIKE @pp1)
  AND (@pp2 IS NULL OR [p2] LIKE @pp2)
  AND (@pb1 IS NULL OR [b1] = @pb1)
  AND (@pb2 IS NULL OR [b2] = @pb2)
  AND (@pToTrans IS NULL OR [ToTrans] = @pToTrans)
  AND (@pHideTitle IS NULL OR [HideTitle] = @pHideTitle)
  AND (@pDefFField IS NULL OR [DefFField] LIKE @pDefFField)
  AND (@pDynamicTitle IS NULL OR [DynamicTitle] = @pDynamicTitle)
  AND (@pAllowEditGrid IS NULL OR [AllowEditGrid] = @pAllowEditGrid)
  AND (@pEditDataspy IS NULL OR [EditDataspy] = @pEditDataspy)
  AND (@pCustomize IS NULL OR [Customize] = @pCustomize)
  AND (@pCondFormatGrid IS NULL OR [CondFormatGrid] LIKE @pCondFormatGrid)
  AND (@pTryCatchSQL IS NULL OR [TryCatchSQL] = @pTryCatchSQL)
  AND (@pEnableSystemTran IS NULL OR [EnableSystemTran] = @pEnableSystemTran)
  AND (@pNoLoadList IS NULL OR [NoLoadList] = @pNoLoadList)
  AND (@pShowDayPilot IS NULL OR [ShowDayPilot] = @pShowDayPilot)
  AND (@pNoReset IS NULL OR [NoReset] = @pNoReset)
  AND (@pDayPilotWidth IS NULL OR [DayPilotWidth] = @pDayPilotWidth)
  AND (@pDayPilotHeight IS NULL OR [DayPilotHeight] = @pDayPilotHeight)
  AND (@pSQLTLine IS NULL OR [SQLTLine] LIKE @pSQLTLine)
  AND (@pTLinePostback IS NULL OR [TLinePostback] = @pTLinePostback)
  AND (@pAllowChangePK IS NULL OR [AllowChangePK] = @pAllowChangePK)
  AND (@pAllowNoLogin IS NULL OR [AllowNoLogin] = @pAllowNoLogin)
  AND (@pFilterOnChange IS NULL OR [FilterOnChange] LIKE @pFilterOnChange)
  AND (@pFieldTreeTooltipID IS NULL OR [FieldTreeTooltipID] LIKE @pFieldTreeTooltipID)
  AND (@pCurrentFilterCond IS NULL OR [CurrentFilterCond] = @pCurrentFilterCond)
  AND (@pp3 IS NULL OR [p3] LIKE @pp3)
  AND (@pp4 IS NULL OR [p4] LIKE @pp4)
  AND (@pb3 IS NULL OR [b3] = @pb3)
  AND (@pb4 IS NULL OR [b4] = @pb4)
  AND (@pConfirmChanges IS NULL OR [ConfirmChanges] = @pConfirmChanges)
  AND (@pWorkflowID IS NULL OR [WorkflowID] LIKE @pWorkflowID)
ORDER BY [FormID]
GO
CREATE PROCEDURE [dbo].[VS_FormFields_Upd]
    @F_FieldID nvarchar(50) = NULL OUTPUT,
    @F_FormID nvarchar(50) = NULL OUTPUT,
    @F_Caption nvarchar(max) = NULL,
    @F_FieldName nvarchar(255) = NULL,
    @F_TableName nvarchar(255) = NULL,
    @F_IsPK bit = NULL,
    @F_ControlType nvarchar(255) = NULL,
    @F_CaptionWidth int = NULL,
    @F_ControlWidth int = NULL,
    @F_NoColumn int = NULL,
    @F_NoRow int = NULL,
    @F_NoColspan int = NULL,
    @F_Require bit = NULL,
    @F_RequireQuery nvarchar(max) = NULL,
    @F_ControlSource nvarchar(max) = NULL,
    @F_Visible bit = NULL,
    @F_VisibleQuery nvarchar(max) = NULL,
    @F_ReadOnly bit = NULL,
    @F_ReadOnlyQuery nvarchar(max) = NULL,
    @F_DefaultValue nvarchar(max) = NULL,
    @F_DataType nvarchar(255) = NULL,
    @F_DataTypeSQL nvarchar(max) = NULL,
    @F_Length int = NULL,
    @F_ValidateQuery nvarchar(max) = NULL,
    @F_TextRows int = NULL,
    @F_TextColumns int = NULL,
    @F_Tooltip nvarchar(max) = NULL,
    @F_GridPk bit = NULL,
    @F_GridColIndex int = NULL,
    @F_GridColWidth int = NULL,
    @F_NotUse bit = NULL,
    @F_AllowSort bit = NULL,
    @F_AllowFilter bit = NULL,
    @F_DisplayFieldFormat nvarchar(max) = NULL,
    @F_DisplayGridFormat nvarchar(max) = NULL,
    @F_ValidateErrMessage nvarchar(max) = NULL,
    @F_GridColCaption nvarchar(max) = NULL,
    @F_CallbackMessage nvarchar(max) = NULL,
    @F_CallbackQuery nvarchar(max) = NULL,
    @F_GridAllign nvarchar(255) = NULL,
    @F_CaptionAlign nvarchar(max) = NULL,
    @F_PanelGroup nvarchar(255) = NULL,
    @F_FieldDesc nvarchar(max) = NULL,
    @F_AllowReportParam bit = NULL,
    @F_TextTransform int = NULL,
    @F_ControlHeight int = NULL,
    @F_InputMask nvarchar(max) = NULL,
    @F_Autopostback bit = NULL,
    @F_UserID nvarchar(50) = NULL,
    @F_LangID nvarchar(50) = NULL,
    @F_RegisterInJS bit = NULL,
    @F_JSVariable nvarchar(255) = NULL,
    @F_TLType int = NULL,
    @F_ExFromWhere bit = NULL,
    @F_TreePK bit = NULL,
    @F_IsFilter bit = NULL,
    @F_ACEnable bit = NULL,
    @F_ServicePath nvarchar(max) = NULL,
    @F_ServiceMethod nvarchar(255) = NULL,
    @F_MinimumPrefixLength int = NULL,
    @F_CompletionSetCount int = NULL,
    @F_ACSql nvarchar(max) = NULL,
    @F_OnChange nvarchar(max) = NULL,
    @F_Is2Dir bit = NULL,
    @F_phtml nvarchar(max) = NULL,
    @F_shtml nvarchar(max) = NULL,
    @F_p1 nvarchar(max) = NULL,
    @F_p2 nvarchar(max) = NULL,
    @F_b1 bit = NULL,
    @F_b2 bit = NULL,
    @F_EditOnGrid bit = NULL,
    @F_ShowTooltip bit = NULL,
    @F_NoCustomize bit = NULL,
    @F_IsComputed bit = NULL,
    @F_NoUseRSTATUS bit = NULL,
    @F_NoRowspan int = NULL,
    @F_CtrlStyle nvarchar(max) = NULL,
    @F_CaptionVAlign nvarchar(max) = NULL,
    @F_DynTooltip int = NULL,
    @F_DynCaption int = NULL,
    @F_SrcTableName nvarchar(255) = NULL,
    @F_SrcFieldName nvarchar(255) = NULL,
    @F_p3 nvarchar(max) = NULL,
    @F_p4 nvarchar(max) = NULL,
    @F_JSOnClick nvarchar(max) = NULL,
    @F_JSOnBlur nvarchar(max) = NULL,
    @F_JSOnFocus nvarchar(max) = NULL,
    @F_JSOnKeyUp nvarchar(max) = NULL,
    @F_JSOnDblClick nvarchar(max) = NULL,
    @F_p5 nvarchar(max) = NULL,
    @F_p6 nvarchar(max) = NULL,
    @F_b3 bit = NULL,
    @F_b4 bit = NULL,
    @F_WorkflowType nvarchar(255) = NULL,
    @F__UserID nvarchar(50) = NULL,
    @F_ToCompare bit = NULL
AS
SET NOCOUNT ON
IF @F_FieldID IS NULL OR @F_FieldID = '' SET @F_FieldID = 'F' + REPLACE(CONVERT(nvarchar(50), NEWID()), '-', '')
IF EXISTS (SELECT 1 FROM [VS_FormFields] WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @F_FieldID)
    UPDATE [VS_FormFields] SET [F_Caption] = @F_Caption, [F_FieldName] = @F_FieldName, [F_TableName] = @F_TableName, [F_IsPK] = @F_IsPK, [F_ControlType] = @F_ControlType, [F_CaptionWidth] = @F_CaptionWidth, [F_ControlWidth] = @F_ControlWidth, [F_NoColumn] = @F_NoColumn, [F_NoRow] = @F_NoRow, [F_NoColspan] = @F_NoColspan, [F_Require] = @F_Require, [F_RequireQuery] = @F_RequireQuery, [F_ControlSource] = @F_ControlSource, [F_Visible] = @F_Visible, [F_VisibleQuery] = @F_VisibleQuery, [F_ReadOnly] = @F_ReadOnly, [F_ReadOnlyQuery] = @F_ReadOnlyQuery, [F_DefaultValue] = @F_DefaultValue, [F_DataType] = @F_DataType, [F_DataTypeSQL] = @F_DataTypeSQL, [F_Length] = @F_Length, [F_ValidateQuery] = @F_ValidateQuery, [F_TextRows] = @F_TextRows, [F_TextColumns] = @F_TextColumns, [F_Tooltip] = @F_Tooltip, [F_GridPk] = @F_GridPk, [F_GridColIndex] = @F_GridColIndex, [F_GridColWidth] = @F_GridColWidth, [F_NotUse] = @F_NotUse, [F_AllowSort] = @F_AllowSort, [F_AllowFilter] = @F_AllowFilter, [F_DisplayFieldFormat] = @F_DisplayFieldFormat, [F_DisplayGridFormat] = @F_DisplayGridFormat, [F_ValidateErrMessage] = @F_ValidateErrMessage, [F_GridColCaption] = @F_GridColCaption, [F_CallbackMessage] = @F_CallbackMessage, [F_CallbackQuery] = @F_CallbackQuery, [F_GridAllign] = @F_GridAllign, [F_CaptionAlign] = @F_CaptionAlign, [F_PanelGroup] = @F_PanelGroup, [F_FieldDesc] = @F_FieldDesc, [F_AllowReportParam] = @F_AllowReportParam, [F_TextTransform] = @F_TextTransform, [F_ControlHeight] = @F_ControlHeight, [F_InputMask] = @F_InputMask, [F_Autopostback] = @F_Autopostback, [F_UserID] = @F_UserID, [F_LangID] = @F_LangID, [F_RegisterInJS] = @F_RegisterInJS, [F_JSVariable] = @F_JSVariable, [F_TLType] = @F_TLType, [F_ExFromWhere] = @F_ExFromWhere, [F_TreePK] = @F_TreePK, [F_IsFilter] = @F_IsFilter, [F_ACEnable] = @F_ACEnable, [F_ServicePath] = @F_ServicePath, [F_ServiceMethod] = @F_ServiceMethod, [F_MinimumPrefixLength] = @F_MinimumPrefixLength, [F_CompletionSetCount] = @F_CompletionSetCount, [F_ACSql] = @F_ACSql, [F_OnChange] = @F_OnChange, [F_Is2Dir] = @F_Is2Dir, [F_phtml] = @F_phtml, [F_shtml] = @F_shtml, [F_p1] = @F_p1, [F_p2] = @F_p2, [F_b1] = @F_b1, [F_b2] = @F_b2, [F_EditOnGrid] = @F_EditOnGrid, [F_ShowTooltip] = @F_ShowTooltip, [F_NoCustomize] = @F_NoCustomize, [F_IsComputed] = @F_IsComputed, [F_NoUseRSTATUS] = @F_NoUseRSTATUS, [F_NoRowspan] = @F_NoRowspan, [F_CtrlStyle] = @F_CtrlStyle, [F_CaptionVAlign] = @F_CaptionVAlign, [F_DynTooltip] = @F_DynTooltip, [F_DynCaption] = @F_DynCaption, [F_SrcTableName] = @F_SrcTableName, [F_SrcFieldName] = @F_SrcFieldName, [F_p3] = @F_p3, [F_p4] = @F_p4, [F_JSOnClick] = @F_JSOnClick, [F_JSOnBlur] = @F_JSOnBlur, [F_JSOnFocus] = @F_JSOnFocus, [F_JSOnKeyUp] = @F_JSOnKeyUp, [F_JSOnDblClick] = @F_JSOnDblClick, [F_p5] = @F_p5, [F_p6] = @F_p6, [F_b3] = @F_b3, [F_b4] = @F_b4, [F_WorkflowType] = @F_WorkflowType, [F__UserID] = @F__UserID, [F_ToCompare] = @F_ToCompare WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @F_FieldID
ELSE
    INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType], [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_RequireQuery], [F_ControlSource], [F_Visible], [F_VisibleQuery], [F_ReadOnly], [F_ReadOnlyQuery], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_ValidateQuery], [F_TextRows], [F_TextColumns], [F_Tooltip], [F_GridPk], [F_GridColIndex], [F_GridColWidth], [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_DisplayFieldFormat], [F_DisplayGridFormat], [F_ValidateErrMessage], [F_GridColCaption], [F_CallbackMessage], [F_CallbackQuery], [F_GridAllign], [F_CaptionAlign], [F_PanelGroup], [F_FieldDesc], [F_AllowReportParam], [F_TextTransform], [F_ControlHeight], [F_InputMask], [F_Autopostback], [F_UserID], [F_LangID], [F_RegisterInJS], [F_JSVariable], [F_TLType], [F_ExFromWhere], [F_TreePK], [F_IsFilter], [F_ACEnable], [F_ServicePath], [F_ServiceMethod], [F_MinimumPrefixLength], [F_CompletionSetCount], [F_ACSql], [F_OnChange], [F_Is2Dir], [F_phtml], [F_shtml], [F_p1], [F_p2], [F_b1], [F_b2], [F_EditOnGrid], [F_ShowTooltip], [F_NoCustomize], [F_IsComputed], [F_NoUseRSTATUS], [F_NoRowspan], [F_CtrlStyle], [F_CaptionVAlign], [F_DynTooltip], [F_DynCaption], [F_SrcTableName], [F_SrcFieldName], [F_p3], [F_p4], [F_JSOnClick], [F_JSOnBlur], [F_JSOnFocus], [F_JSOnKeyUp], [F_JSOnDblClick], [F_p5], [F_p6], [F_b3], [F_b4], [F_WorkflowType], [F__UserID], [F_ToCompare]) VALUES (@F_FieldID, @F_FormID, @F_Caption, @F_FieldName, @F_TableName, @F_IsPK, @F_ControlType, @F_CaptionWidth, @F_ControlWidth, @F_NoColumn, @F_NoRow, @F_NoColspan, @F_Require, @F_RequireQuery, @F_ControlSource, @F_Visible, @F_VisibleQuery, @F_ReadOnly, @F_ReadOnlyQuery, @F_DefaultValue, @F_DataType, @F_DataTypeSQL, @F_Length, @F_ValidateQuery, @F_TextRows, @F_TextColumns, @F_Tooltip, @F_GridPk, @F_GridColIndex, @F_GridColWidth, @F_NotUse, @F_AllowSort, @F_AllowFilter, @F_DisplayFieldFormat, @F_DisplayGridFormat, @F_ValidateErrMessage, @F_GridColCaption, @F_CallbackMessage, @F_CallbackQuery, @F_GridAllign, @F_CaptionAlign, @F_PanelGroup, @F_FieldDesc, @F_AllowReportParam, @F_TextTransform, @F_ControlHeight, @F_InputMask, @F_Autopostback, @F_UserID, @F_LangID, @F_RegisterInJS, @F_JSVariable, @F_TLType, @F_ExFromWhere, @F_TreePK, @F_IsFilter, @F_ACEnable, @F_ServicePath, @F_ServiceMethod, @F_MinimumPrefixLength, @F_CompletionSetCount, @F_ACSql, @F_OnChange, @F_Is2Dir, @F_phtml, @F_shtml, @F_p1, @F_p2, @F_b1, @F_b2, @F_EditOnGrid, @F_ShowTooltip, @F_NoCustomize, @F_IsComputed, @F_NoUseRSTATUS, @F_NoRowspan, @F_CtrlStyle, @F_CaptionVAlign, @F_DynTooltip, @F_DynCaption, @F_SrcTableName, @F_SrcFieldName, @F_p3, @F_p4, @F_JSOnClick, @F_JSOnBlur, @F_JSOnFocus, @F_JSOnKeyUp, @F_JSOnDblClick, @F_p5, @F_p6, @F_b3, @F_b4, @F_WorkflowType, @F__UserID, @F_ToCompare)
GO
CREATE PROCEDURE [dbo].[VS_FormFields_Del]
    @F_FormID nvarchar(50) = NULL,
    @F_FieldID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_FormFields] WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @F_FieldID
GO
CREATE PROCEDURE [dbo].[VS_FormFields_Sel]
    @F_FormID nvarchar(50) = NULL,
    @F_FieldID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormFields] WHERE [F_FormID] = @F_FormID AND [F_FieldID] = @F_FieldID
GO
CREATE PROCEDURE [dbo].[VS_FormFields_SelAll]
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormFields] ORDER BY [F_FormID], [F_FieldID]
GO
CREATE PROCEDURE [dbo].[VS_FormFields_Sel_All]
    @F_FieldID nvarchar(50) = NULL,
    @F_FormID nvarchar(50) = NULL,
    @F_Caption nvarchar(max) = NULL,
    @F_FieldName nvarchar(255) = NULL,
    @F_TableName nvarchar(255) = NULL,
    @F_IsPK bit = NULL,
    @F_ControlType nvarchar(255) = NULL,
    @F_CaptionWidth int = NULL,
    @F_ControlWidth int = NULL,
    @F_NoColumn int = NULL,
    @F_NoRow int = NULL,
    @F_NoColspan int = NULL,
    @F_Require bit = NULL,
    @F_RequireQuery nvarchar(max) = NULL,
    @F_ControlSource nvarchar(max) = NULL,
    @F_Visible bit = NULL,
    @F_VisibleQuery nvarchar(max) = NULL,
    @F_ReadOnly bit = NULL,
    @F_ReadOnlyQuery nvarchar(max) = NULL,
    @F_DefaultValue nvarchar(max) = NULL,
    @F_DataType nvarchar(255) = NULL,
    @F_DataTypeSQL nvarchar(max) = NULL,
    @F_Length int = NULL,
    @F_ValidateQuery nvarchar(max) = NULL,
    @F_TextRows int = NULL,
    @F_TextColumns int = NULL,
    @F_Tooltip nvarchar(max) = NULL,
    @F_GridPk bit = NULL,
    @F_GridColIndex int = NULL,
    @F_GridColWidth int = NULL,
    @F_NotUse bit = NULL,
    @F_AllowSort bit = NULL,
    @F_AllowFilter bit = NULL,
    @F_DisplayFieldFormat nvarchar(max) = NULL,
    @F_DisplayGridFormat nvarchar(max) = NULL,
    @F_ValidateErrMessage nvarchar(max) = NULL,
    @F_GridColCaption nvarchar(max) = NULL,
    @F_CallbackMessage nvarchar(max) = NULL,
    @F_CallbackQuery nvarchar(max) = NULL,
    @F_GridAllign nvarchar(255) = NULL,
    @F_CaptionAlign nvarchar(max) = NULL,
    @F_PanelGroup nvarchar(255) = NULL,
    @F_FieldDesc nvarchar(max) = NULL,
    @F_AllowReportParam bit = NULL,
    @F_TextTransform int = NULL,
    @F_ControlHeight int = NULL,
    @F_InputMask nvarchar(max) = NULL,
    @F_Autopostback bit = NULL,
    @F_UserID nvarchar(50) = NULL,
    @F_LangID nvarchar(50) = NULL,
    @F_RegisterInJS bit = NULL,
    @F_JSVariable nvarchar(255) = NULL,
    @F_TLType int = NULL,
    @F_ExFromWhere bit = NULL,
    @F_TreePK bit = NULL,
    @F_IsFilter bit = NULL,
    @F_ACEnable bit = NULL,
    @F_ServicePath nvarchar(max) = NULL,
    @F_ServiceMethod nvarchar(255) = NULL,
    @F_MinimumPrefixLength int = NULL,
    @F_CompletionSetCount int = NULL,
    @F_ACSql nvarchar(max) = NULL,
    @F_OnChange nvarchar(max) = NULL,
    @F_Is2Dir bit = NULL,
    @F_phtml nvarchar(max) = NULL,
    @F_shtml nvarchar(max) = NULL,
    @F_p1 nvarchar(max) = NULL,
    @F_p2 nvarchar(max) = NULL,
    @F_b1 bit = NULL,
    @F_b2 bit = NULL,
    @F_EditOnGrid bit = NULL,
    @F_ShowTooltip bit = NULL,
    @F_NoCustomize bit = NULL,
    @F_IsComputed bit = NULL,
    @F_NoUseRSTATUS bit = NULL,
    @F_NoRowspan int = NULL,
    @F_CtrlStyle nvarchar(max) = NULL,
    @F_CaptionVAlign nvarchar(max) = NULL,
    @F_DynTooltip int = NULL,
    @F_DynCaption int = NULL,
    @F_SrcTableName nvarchar(255) = NULL,
    @F_SrcFieldName nvarchar(255) = NULL,
    @F_p3 nvarchar(max) = NULL,
    @F_p4 nvarchar(max) = NULL,
    @F_JSOnClick nvarchar(max) = NULL,
    @F_JSOnBlur nvarchar(max) = NULL,
    @F_JSOnFocus nvarchar(max) = NULL,
    @F_JSOnKeyUp nvarchar(max) = NULL,
    @F_JSOnDblClick nvarchar(max) = NULL,
    @F_p5 nvarchar(max) = NULL,
    @F_p6 nvarchar(max) = NULL,
    @F_b3 bit = NULL,
    @F_b4 bit = NULL,
    @F_WorkflowType nvarchar(255) = NULL,
    @F_ToCompare bit = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormFields]
WHERE (@F_FieldID IS NULL OR [F_FieldID] LIKE @F_FieldID)
  AND (@F_FormID IS NULL OR [F_FormID] LIKE @F_FormID)
  AND (@F_Caption IS NULL OR [F_Caption] LIKE @F_Caption)
  AND (@F_FieldName IS NULL OR [F_FieldName] LIKE @F_FieldName)
  AND (@F_TableName IS NULL OR [F_TableName] LIKE @F_TableName)
  AND (@F_IsPK IS NULL OR [F_IsPK] = @F_IsPK)
  AND (@F_ControlType IS NULL OR [F_ControlType] LIKE @F_ControlType)
  AND (@F_CaptionWidth IS NULL OR [F_CaptionWidth] = @F_CaptionWidth)
  AND (@F_ControlWidth IS NULL OR [F_ControlWidth] = @F_ControlWidth)
  AND (@F_NoColumn IS NULL OR [F_NoColumn] = @F_NoColumn)
  AND (@F_NoRow IS NULL OR [F_NoRow] = @F_NoRow)
  AND (@F_NoColspan IS NULL OR [F_NoColspan] = @F_NoColspan)
  AND (@F_Require IS NULL OR [F_Require] = @F_Require)
  AND (@F_RequireQuery IS NULL OR [F_RequireQuery] LIKE @F_RequireQuery)
  AND (@F_ControlSource IS NULL OR [F_ControlSource] LIKE @F_ControlSource)
  AND (@F_Visible IS NULL OR [F_Visible] = @F_Visible)
  AND (@F_VisibleQuery IS NULL OR [F_VisibleQuery] LIKE @F_VisibleQuery)
  AND (@F_ReadOnly IS NULL OR [F_ReadOnly] = @F_ReadOnly)
  AND (@F_ReadOnlyQuery IS NULL OR [F_ReadOnlyQuery] LIKE @F_ReadOnlyQuery)
  AND (@F_DefaultValue IS NULL OR [F_DefaultValue] LIKE @F_DefaultValue)
  AND (@F_DataType IS NULL OR [F_DataType] LIKE @F_DataType)
  AND (@F_DataTypeSQL IS NULL OR [F_DataTypeSQL] LIKE @F_DataTypeSQL)
  AND (@F_Length IS NULL OR [F_Length] = @F_Length)
  AND (@F_ValidateQuery IS NULL OR [F_ValidateQuery] LIKE @F_ValidateQuery)
  AND (@F_TextRows IS NULL OR [F_TextRows] = @F_TextRows)
  AND (@F_TextColumns IS NULL OR [F_TextColumns] = @F_TextColumns)
  AND (@F_Tooltip IS NULL OR [F_Tooltip] LIKE @F_Tooltip)
  AND (@F_GridPk IS NULL OR [F_GridPk] = @F_GridPk)
  AND (@F_GridColIndex IS NULL OR [F_GridColIndex] = @F_GridColIndex)
  AND (@F_GridColWidth IS NULL OR [F_GridColWidth] = @F_GridColWidth)
  AND (@F_NotUse IS NULL OR [F_NotUse] = @F_NotUse)
  AND (@F_AllowSort IS NULL OR [F_AllowSort] = @F_AllowSort)
  AND (@F_AllowFilter IS NULL OR [F_AllowFilter] = @F_AllowFilter)
  AND (@F_DisplayFieldFormat IS NULL OR [F_DisplayFieldFormat] LIKE @F_DisplayFieldFormat)
  AND (@F_DisplayGridFormat IS NULL OR [F_DisplayGridFormat] LIKE @F_DisplayGridFormat)
  AND (@F_ValidateErrMessage IS NULL OR [F_ValidateErrMessage] LIKE @F_ValidateErrMessage)
  AND (@F_GridColCaption IS NULL OR [F_GridColCaption] LIKE @F_GridColCaption)
  AND (@F_CallbackMessage IS NULL OR [F_CallbackMessage] LIKE @F_CallbackMessage)
  AND (@F_CallbackQuery IS NULL OR [F_CallbackQuery] LIKE @F_CallbackQuery)
  AND (@F_GridAllign IS NULL OR [F_GridAllign] LIKE @F_GridAllign)
  AND (@F_CaptionAlign IS NULL OR [F_CaptionAlign] LIKE @F_CaptionAlign)
  AND (@F_PanelGroup IS NULL OR [F_PanelGroup] LIKE @F_PanelGroup)
  AND (@F_FieldDesc IS NULL OR [F_FieldDesc] LIKE @F_FieldDesc)
  AND (@F_AllowReportParam IS NULL OR [F_AllowReportParam] = @F_AllowReportParam)
  AND (@F_TextTransform IS NULL OR [F_TextTransform] = @F_TextTransform)
  AND (@F_ControlHeight IS NULL OR [F_ControlHeight] = @F_ControlHeight)
  AND (@F_InputMask IS NULL OR [F_InputMask] LIKE @F_InputMask)
  AND (@F_Autopostback IS NULL OR [F_Autopostback] = @F_Autopostback)
  AND (@F_UserID IS NULL OR [F_UserID] LIKE @F_UserID)
  AND (@F_LangID IS NULL OR [F_LangID] LIKE @F_LangID)
  AND (@F_RegisterInJS IS NULL OR [F_RegisterInJS] = @F_RegisterInJS)
  AND (@F_JSVariable IS NULL OR [F_JSVariable] LIKE @F_JSVariable)
  AND (@F_TLType IS NULL OR [F_TLType] = @F_TLType)
  AND (@F_ExFromWhere IS NULL OR [F_ExFromWhere] = @F_ExFromWhere)
  AND (@F_TreePK IS NULL OR [F_TreePK] = @F_TreePK)
  AND (@F_IsFilter IS NULL OR [F_IsFilter] = @F_IsFilter)
  AND (@F_ACEnable IS NULL OR [F_ACEnable] = @F_ACEnable)
  AND (@F_ServicePath IS NULL OR [F_ServicePath] LIKE @F_ServicePath)
  AND (@F_ServiceMethod IS NULL OR [F_ServiceMethod] LIKE @F_ServiceMethod)
  AND (@F_MinimumPrefixLength IS NULL OR [F_MinimumPrefixLength] = @F_MinimumPrefixLength)
  AND (@F_CompletionSetCount IS NULL OR [F_CompletionSetCount] = @F_CompletionSetCount)
  AND (@F_ACSql IS NULL OR [F_ACSql] LIKE @F_ACSql)
  AND (@F_OnChange IS NULL OR [F_OnChange] LIKE @F_OnChange)
  AND (@F_Is2Dir IS NULL OR [F_Is2Dir] = @F_Is2Dir)
  AND (@F_phtml IS NULL OR [F_phtml] LIKE @F_phtml)
  AND (@F_shtml IS NULL OR [F_shtml] LIKE @F_shtml)
  AND (@F_p1 IS NULL OR [F_p1] LIKE @F_p1)
  AND (@F_p2 IS NULL OR [F_p2] LIKE @F_p2)
  AND (@F_b1 IS NULL OR [F_b1] = @F_b1)
  AND (@F_b2 IS NULL OR [F_b2] = @F_b2)
  AND (@F_EditOnGrid IS NULL OR [F_EditOnGrid] = @F_EditOnGrid)
  AND (@F_ShowTooltip IS NULL OR [F_ShowTooltip] = @F_ShowTooltip)
  AND (@F_NoCustomize IS NULL OR [F_NoCustomize] = @F_NoCustomize)
  AND (@F_IsComputed IS NULL OR [F_IsComputed] = @F_IsComputed)
  AND (@F_NoUseRSTATUS IS NULL OR [F_NoUseRSTATUS] = @F_NoUseRSTATUS)
  AND (@F_NoRowspan IS NULL OR [F_NoRowspan] = @F_NoRowspan)
  AND (@F_CtrlStyle IS NULL OR [F_CtrlStyle] LIKE @F_CtrlStyle)
  AND (@F_CaptionVAlign IS NULL OR [F_CaptionVAlign] LIKE @F_CaptionVAlign)
  AND (@F_DynTooltip IS NULL OR [F_DynTooltip] = @F_DynTooltip)
  AND (@F_DynCaption IS NULL OR [F_DynCaption] = @F_DynCaption)
  AND (@F_SrcTableName IS NULL OR [F_SrcTableName] LIKE @F_SrcTableName)
  AND (@F_SrcFieldName IS NULL OR [F_SrcFieldName] LIKE @F_SrcFieldName)
  AND (@F_p3 IS NULL OR [F_p3] LIKE @F_p3)
  AND (@F_p4 IS NULL OR [F_p4] LIKE @F_p4)
  AND (@F_JSOnClick IS NULL OR [F_JSOnClick] LIKE @F_JSOnClick)
  AND (@F_JSOnBlur IS NULL OR [F_JSOnBlur] LIKE @F_JSOnBlur)
  AND (@F_JSOnFocus IS NULL OR [F_JSOnFocus] LIKE @F_JSOnFocus)
  AND (@F_JSOnKeyUp IS NULL OR [F_JSOnKeyUp] LIKE @F_JSOnKeyUp)
  AND (@F_JSOnDblClick IS NULL OR [F_JSOnDblClick] LIKE @F_JSOnDblClick)
  AND (@F_p5 IS NULL OR [F_p5] LIKE @F_p5)
  AND (@F_p6 IS NULL OR [F_p6] LIKE @F_p6)
  AND (@F_b3 IS NULL OR [F_b3] = @F_b3)
  AND (@F_b4 IS NULL OR [F_b4] = @F_b4)
  AND (@F_WorkflowType IS NULL OR [F_WorkflowType] LIKE @F_WorkflowType)
  AND (@F_ToCompare IS NULL OR [F_ToCompare] = @F_ToCompare)
ORDER BY [F_FormID], [F_FieldID]
GO
