-- What a fresh install of the form engine needs: the administrators' group (SA, the user itself is in
-- 91_sy_seed.sql), the languages, and one sample form over a sample table, open to SA from tab group MAIN.
-- No licence module and no installation id.
INSERT INTO [VS_Groups] ([GroupID], [GroupName]) VALUES ('SA', N'Administratorzy systemu')
INSERT INTO [VS_Langs] ([LangID], [LangName]) VALUES ('PL', N'Polski')
INSERT INTO [VS_Langs] ([LangID], [LangName]) VALUES ('EN', N'English')
INSERT INTO [VS_FormGroups] ([GroupID], [ParentID], [GroupDesc]) VALUES ('SAMPLES', NULL, N'Przykłady')
GO
CREATE TABLE [dbo].[Customers] (
    [CustomerID] int IDENTITY(1,1) NOT NULL,
    [Name] nvarchar(100) NOT NULL,
    [City] nvarchar(100) NULL,
    [Email] nvarchar(100) NULL,
    [IsActive] bit NULL,
    CONSTRAINT [PK_Customers] PRIMARY KEY ([CustomerID])
)
GO
INSERT INTO [Customers] ([Name], [City], [Email], [IsActive]) VALUES (N'Kowalski Sp. z o.o.', N'Warszawa', 'biuro@kowalski.example', 1)
INSERT INTO [Customers] ([Name], [City], [Email], [IsActive]) VALUES (N'Nowak i Syn', N'Kraków', 'kontakt@nowak.example', 1)
INSERT INTO [Customers] ([Name], [City], [Email], [IsActive]) VALUES (N'Wiśniewski Transport', N'Gdańsk', NULL, 0)
GO
-- The form: a list with a record, saved and deleted through the engine's own SQL (empty SQL* texts).
INSERT INTO [VS_Forms] ([FormID], [Title], [TableName], [TablePrefix], [ObjType], [GroupID], [SQLSelect], [SQLGridSelect],
    [SQLUpdate], [SQLDelete], [ShowSaveButton], [ShowDeleteButton], [ShowNewButton], [ShowGrid], [ShowTree], [ShowFilter],
    [AllowSorting], [AllowPagging], [AllowExcelExport], [PageSize], [CustOrder], [CondFormatGrid], [InDebug], [IsVirtualTable],
    [Readonly], [FormDescription], [SectionName])
VALUES ('FCUSTOMERS', N'Klienci', 'Customers', '', 'LST', 'SAMPLES', '', '',
    '', '', 1, 1, 1, 1, 0, 1,
    1, 1, 1, 20, '', '', 0, 0,
    0, N'Przykładowa formatka: lista klientów z rekordem', '0=;02=;A=;A1=;F=;A2=;A3=;B=;C=;C2=;D=;D2=;E=;E2=;Z=;')
GO
-- Fields: the identity key (F_IsPK, F_b1 identity read back through F_Is2Dir), four bound controls,
-- each also a list column (F_GridColIndex > 0), and three toolbar buttons (BTN, no field name) whose commands
-- the engine runs from F_OnChange, each ended by a GO line.
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('CustomerID', 'FCUSTOMERS', N'Nr', 'CustomerID', 'Customers', 1, 'NTX',
    100, 80, 1, 1, 1, 0, '', 1,
    1, '', 'System.Int32', 'int', 0, 0, 1, 60,
    0, 1, 1, N'Nr', 'C', 0, 0, 0,
    1, 1, 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('Name', 'FCUSTOMERS', N'Nazwa', 'Name', 'Customers', 0, 'TXT',
    100, 300, 1, 2, 2, 1, '', 1,
    0, '', 'System.String', 'nvarchar(100)', 100, 0, 2, 200,
    0, 1, 1, N'Nazwa', 'C', 0, 0, 0,
    0, 0, 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('City', 'FCUSTOMERS', N'Miasto', 'City', 'Customers', 0, 'TXT',
    100, 200, 1, 3, 1, 0, '', 1,
    0, '', 'System.String', 'nvarchar(100)', 100, 0, 3, 150,
    0, 1, 1, N'Miasto', 'C', 0, 0, 0,
    0, 0, 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('Email', 'FCUSTOMERS', N'E-mail', 'Email', 'Customers', 0, 'TXT',
    100, 200, 2, 3, 1, 0, '', 1,
    0, '', 'System.String', 'nvarchar(100)', 100, 0, 4, 200,
    0, 1, 1, N'E-mail', 'C', 0, 0, 0,
    0, 0, 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('IsActive', 'FCUSTOMERS', N'Aktywny', 'IsActive', 'Customers', 0, 'CHK',
    100, 50, 1, 4, 1, 0, '', 1,
    0, '1', 'System.Boolean', 'bit', 0, 0, 5, 60,
    0, 1, 1, N'Aktywny', 'C', 0, 0, 0,
    0, 0, 0)
GO
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_ControlType], [F_CaptionWidth],
    [F_ControlWidth], [F_ControlHeight], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_ControlSource], [F_OnChange], [F_Visible], [F_DefaultValue],
    [F_DataType], [F_GridColIndex], [F_PanelGroup], [F_TLType])
VALUES ('TB_NEW', 'FCUSTOMERS', N'Nowy', '', 'Customers', 'BTN', 0, 80, 24, 1, 1, 1, '', 'ADDNEW' + CHAR(10) + 'GO' + CHAR(10), 1, '', 'null', 0, 'SYS_ToolbarPanel', 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_ControlType], [F_CaptionWidth],
    [F_ControlWidth], [F_ControlHeight], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_ControlSource], [F_OnChange], [F_Visible], [F_DefaultValue],
    [F_DataType], [F_GridColIndex], [F_PanelGroup], [F_TLType])
VALUES ('TB_SAVE', 'FCUSTOMERS', N'Zapisz', '', 'Customers', 'BTN', 0, 80, 24, 2, 1, 1, '', 'SAVE' + CHAR(10) + 'GO' + CHAR(10), 1, '', 'null', 0, 'SYS_ToolbarPanel', 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_ControlType], [F_CaptionWidth],
    [F_ControlWidth], [F_ControlHeight], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_ControlSource], [F_OnChange], [F_Visible], [F_DefaultValue],
    [F_DataType], [F_GridColIndex], [F_PanelGroup], [F_TLType])
VALUES ('TB_DELETE', 'FCUSTOMERS', N'Usuń', '', 'Customers', 'BTN', 0, 80, 24, 3, 1, 1, '', 'DELETE' + CHAR(10) + 'GO' + CHAR(10), 1, '', 'null', 0, 'SYS_ToolbarPanel', 0)
GO
-- The English texts of the form.
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('EN', 'FCUSTOMERS', '', 'FORM', 'Customers')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption], [GridColCaption]) VALUES ('EN', 'FCUSTOMERS', 'Name', 'FIELD', 'Name', 'Name')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption], [GridColCaption]) VALUES ('EN', 'FCUSTOMERS', 'City', 'FIELD', 'City', 'City')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption], [GridColCaption]) VALUES ('EN', 'FCUSTOMERS', 'IsActive', 'FIELD', 'Active', 'Active')
GO
-- Tab group MAIN (the row with an empty TabName) holding the form's tab; SA may open both.
INSERT INTO [vsTabs] ([MenuID], [TabName], [TabCaption], [FormID], [TabTooltip], [Visible], [TabOrder], [TabType], [NoUsed])
VALUES ('MAIN', '', N'Główna', NULL, NULL, 1, 0, 'TAB', 0)
INSERT INTO [vsTabs] ([MenuID], [TabName], [TabCaption], [FormID], [TabTooltip], [Visible], [TabOrder], [TabType], [NoUsed])
VALUES ('MAIN', 'CUSTOMERS', N'Klienci', 'FCUSTOMERS', N'Lista klientów', 1, 1, 'TAB', 0)
INSERT INTO [vsTabRights] ([UserID], [TabGroup]) VALUES ('SA', 'MAIN')
INSERT INTO [VS_FormRights] ([UserID], [FormID]) VALUES ('SA', 'FCUSTOMERS')
GO
