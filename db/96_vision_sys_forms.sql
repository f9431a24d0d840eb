-- The system forms the pages open by id: the form groups (Admin, CopyForm), a form's help (the forms' help
-- link, OBJ=<form id>) and its configuration (Admin), and the user's own password (mySettings.PASSREDIRECTURL).
-- SYS_FORMGROUPS lists VS_FormGroups through the engine's own SQL. SYS_HELP and SYS_HELPCFG show and edit the form OBJ
-- of VS_Forms: its description and whether its help link shows (ShowHelp). SYS_CHANGEPASS loads the logged-in user
-- (@_UserID) without his password and saves the new one through its procedure, which also dates the change.
CREATE PROCEDURE [dbo].[SYS_CHANGEPASS_Update]
    @UserID nvarchar(50),
    @Password nvarchar(100)
AS
UPDATE [SYUsers] SET [Password] = @Password, [PasswordLastChange] = GETDATE() WHERE [UserID] = @UserID
GO
INSERT INTO [VS_Forms] ([FormID], [Title], [TableName], [TablePrefix], [ObjType], [GroupID], [SQLSelect], [SQLGridSelect],
    [SQLUpdate], [SQLDelete], [ShowSaveButton], [ShowDeleteButton], [ShowNewButton], [ShowGrid], [ShowTree], [ShowFilter],
    [AllowSorting], [AllowPagging], [AllowExcelExport], [PageSize], [CustOrder], [CondFormatGrid], [InDebug], [IsVirtualTable],
    [Readonly], [QueryStringFieldID], [SectionName])
VALUES ('SYS_FORMGROUPS', N'Grupy formatek', 'VS_FormGroups', '', 'LST', '', '', '',
    '', '', 1, 1, 1, 1, 0, 1,
    1, 1, 0, 20, '', '', 0, 0,
    0, NULL, '0=;02=;A=;A1=;F=;A2=;A3=;B=;C=;C2=;D=;D2=;E=;E2=;Z=;')
INSERT INTO [VS_Forms] ([FormID], [Title], [TableName], [TablePrefix], [ObjType], [GroupID], [SQLSelect], [SQLGridSelect],
    [SQLUpdate], [SQLDelete], [ShowSaveButton], [ShowDeleteButton], [ShowNewButton], [ShowGrid], [ShowTree], [ShowFilter],
    [AllowSorting], [AllowPagging], [AllowExcelExport], [PageSize], [CustOrder], [CondFormatGrid], [InDebug], [IsVirtualTable],
    [Readonly], [QueryStringFieldID], [SectionName])
VALUES ('SYS_HELP', N'Pomoc', 'VS_Forms', '', 'MST', '', '', '',
    '', '', 0, 0, 0, 0, 0, 0,
    0, 0, 0, 20, '', '', 0, 0,
    1, 'FormID=OBJ;', '0=;02=;A=;A1=;F=;A2=;A3=;B=;C=;C2=;D=;D2=;E=;E2=;Z=;')
INSERT INTO [VS_Forms] ([FormID], [Title], [TableName], [TablePrefix], [ObjType], [GroupID], [SQLSelect], [SQLGridSelect],
    [SQLUpdate], [SQLDelete], [ShowSaveButton], [ShowDeleteButton], [ShowNewButton], [ShowGrid], [ShowTree], [ShowFilter],
    [AllowSorting], [AllowPagging], [AllowExcelExport], [PageSize], [CustOrder], [CondFormatGrid], [InDebug], [IsVirtualTable],
    [Readonly], [QueryStringFieldID], [SectionName])
VALUES ('SYS_HELPCFG', N'Konfiguracja pomocy', 'VS_Forms', '', 'MST', '', '', '',
    '', '', 1, 0, 0, 0, 0, 0,
    0, 0, 0, 20, '', '', 0, 0,
    0, 'FormID=OBJ;', '0=;02=;A=;A1=;F=;A2=;A3=;B=;C=;C2=;D=;D2=;E=;E2=;Z=;')
INSERT INTO [VS_Forms] ([FormID], [Title], [TableName], [TablePrefix], [ObjType], [GroupID], [SQLSelect], [SQLGridSelect],
    [SQLUpdate], [SQLDelete], [ShowSaveButton], [ShowDeleteButton], [ShowNewButton], [ShowGrid], [ShowTree], [ShowFilter],
    [AllowSorting], [AllowPagging], [AllowExcelExport], [PageSize], [CustOrder], [CondFormatGrid], [InDebug], [IsVirtualTable],
    [Readonly], [QueryStringFieldID], [SectionName])
VALUES ('SYS_CHANGEPASS', N'Zmiana hasła', 'SYUsers', '', 'MST', '', 'SELECT [UserID], N'''' AS [Password] FROM [SYUsers] WHERE [UserID] = @_UserID', '',
    'EXEC [dbo].[SYS_CHANGEPASS_Update] @_UserID, @Password', '', 1, 0, 0, 0, 0, 0,
    0, 0, 0, 20, '', '', 0, 0,
    0, NULL, '0=;02=;A=;A1=;F=;A2=;A3=;B=;C=;C2=;D=;D2=;E=;E2=;Z=;')
GO
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
SELECT f.[FieldID], f.[FormID], f.[Caption], f.[FieldID], f.[TableName], f.[IsPK], f.[ControlType],
    100, f.[Width], 1, f.[NoRow], 1, f.[Require], '', 1,
    f.[ReadOnly], '', f.[DataType], f.[DataTypeSQL], f.[Length], 0, f.[GridColIndex], 150,
    0, 1, 1, f.[Caption], 'C', 0, 0, 0,
    0, 0, 0
FROM (SELECT 'GroupID' AS [FieldID], 'SYS_FORMGROUPS' AS [FormID], N'Grupa' AS [Caption], 'VS_FormGroups' AS [TableName], 1 AS [IsPK],
        'TXT' AS [ControlType], 200 AS [Width], 1 AS [NoRow], 1 AS [Require], 0 AS [ReadOnly], 'System.String' AS [DataType],
        'nvarchar(50)' AS [DataTypeSQL], 50 AS [Length], 1 AS [GridColIndex]
    UNION ALL SELECT 'ParentID', 'SYS_FORMGROUPS', N'Grupa nadrzędna', 'VS_FormGroups', 0, 'TXT', 200, 2, 0, 0, 'System.String', 'nvarchar(50)', 50, 2
    UNION ALL SELECT 'GroupDesc', 'SYS_FORMGROUPS', N'Opis', 'VS_FormGroups', 0, 'TXT', 300, 3, 0, 0, 'System.String', 'nvarchar(max)', 0, 3
    UNION ALL SELECT 'FormID', 'SYS_HELP', N'Formatka', 'VS_Forms', 1, 'TXT', 200, 1, 0, 1, 'System.String', 'nvarchar(50)', 50, 0
    UNION ALL SELECT 'Title', 'SYS_HELP', N'Tytuł', 'VS_Forms', 0, 'TXT', 300, 2, 0, 1, 'System.String', 'nvarchar(max)', 0, 0
    UNION ALL SELECT 'FormDescription', 'SYS_HELP', N'Opis', 'VS_Forms', 0, 'MTX', 400, 3, 0, 1, 'System.String', 'nvarchar(max)', 0, 0
    UNION ALL SELECT 'FormID', 'SYS_HELPCFG', N'Formatka', 'VS_Forms', 1, 'TXT', 200, 1, 0, 1, 'System.String', 'nvarchar(50)', 50, 0
    UNION ALL SELECT 'ShowHelp', 'SYS_HELPCFG', N'Pokaż pomoc', 'VS_Forms', 0, 'CHK', 50, 2, 0, 0, 'System.Boolean', 'bit', 0, 0
    UNION ALL SELECT 'FormDescription', 'SYS_HELPCFG', N'Opis', 'VS_Forms', 0, 'MTX', 400, 3, 0, 0, 'System.String', 'nvarchar(max)', 0, 0
    UNION ALL SELECT 'UserID', 'SYS_CHANGEPASS', N'Użytkownik', 'SYUsers', 1, 'TXT', 200, 1, 0, 1, 'System.String', 'nvarchar(50)', 50, 0
    UNION ALL SELECT 'Password', 'SYS_CHANGEPASS', N'Nowe hasło', 'SYUsers', 0, 'TXT', 200, 2, 1, 0, 'System.String', 'nvarchar(100)', 100, 0) f
GO
-- The page a user whose password has expired is sent to (mySettings.PASSREDIRECTURL) opens for the administrators' group.
INSERT INTO [SYMenus] (ModuleName, MenuKey, MenuCaption, MenuToolTip, IsGroup, IsVisible, GroupKey, Orders) VALUES ('MAIN', 'MAIN_ADM_CHANGEPASS', N'Zmiana hasła', '/Tabs.aspx?MID=&TAB=&FID=SYS_CHANGEPASS&', 0, 1, 'MAIN_ADM', 4)
INSERT INTO [SYUserMenu] (GroupID, MenuKey, ModuleName) VALUES ('SA', 'MAIN_ADM_CHANGEPASS', 'MAIN')
GO
