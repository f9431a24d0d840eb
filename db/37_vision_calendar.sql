-- A form with dates: the events of a calendar, each with a start, an end, a subject, a colour and the resource
-- it is booked on. FCALENDAR shows them in the DayPilot calendar by day or week (SimpleFormCalendar.aspx) and as a
-- timeline (SimpleForm.aspx, TLinePreview.aspx); FSCHEDULER shows the same events in rows of resources
-- (SimpleScheduler in TabH.aspx; resource columns in SimpleFormScheduler.aspx). Both open to SA.
CREATE TABLE [dbo].[CalResources] (
    [ResourceID] nvarchar(50) NOT NULL,
    [ResourceName] nvarchar(100) NOT NULL,
    [ParentID] nvarchar(50) NULL,
    CONSTRAINT [PK_CalResources] PRIMARY KEY ([ResourceID])
)
GO
CREATE TABLE [dbo].[CalEvents] (
    [EventID] int IDENTITY(1,1) NOT NULL,
    [Subject] nvarchar(200) NULL,
    [StartDate] datetime NULL,
    [EndDate] datetime NULL,
    [ResourceID] nvarchar(50) NULL,
    [Color] nvarchar(20) NULL,
    CONSTRAINT [PK_CalEvents] PRIMARY KEY ([EventID])
)
GO
INSERT INTO [CalResources] ([ResourceID], [ResourceName], [ParentID]) VALUES ('R1', N'Sala A', NULL)
INSERT INTO [CalResources] ([ResourceID], [ResourceName], [ParentID]) VALUES ('R2', N'Sala B', NULL)
INSERT INTO [CalEvents] ([Subject], [StartDate], [EndDate], [ResourceID], [Color]) VALUES (N'Spotkanie zarządu', '2026-12-14T10:00:00', '2026-12-14T12:00:00', 'R1', '#FFCC99')
INSERT INTO [CalEvents] ([Subject], [StartDate], [EndDate], [ResourceID], [Color]) VALUES (N'Szkolenie BHP', '2026-12-16T13:00:00', '2026-12-16T15:00:00', 'R2', '#CCFFCC')
GO
-- The forms: the engine's own SQL (empty SQL* texts). ShowDayPilot turns the calendar on; Customize shows its settings
-- panel, AllowSorting the day/week choice and AllowEditGrid the navigator (the DayPilot flags share those columns).
-- FCALENDAR's registered variables give the timeline's range, under the names the form (TLINE_*) and its preview
-- (TLine*) read them. FSCHEDULER adds the resources as its tree (SQLTreeSelect, FieldTree*); its registered variable DP_days shows a month
-- from the first of the current one.
INSERT INTO [VS_Forms] ([FormID], [Title], [TableName], [TablePrefix], [ObjType], [GroupID], [SQLSelect], [SQLGridSelect],
    [SQLUpdate], [SQLDelete], [ShowSaveButton], [ShowDeleteButton], [ShowNewButton], [ShowGrid], [ShowTree], [ShowFilter],
    [AllowSorting], [AllowPagging], [AllowExcelExport], [PageSize], [CustOrder], [CondFormatGrid], [InDebug], [IsVirtualTable],
    [Readonly], [ShowDayPilot], [ShowTLine], [Customize], [AllowEditGrid], [DayPilotWidth], [DayPilotHeight],
    [ButtonTextNew], [ButtonTextSave], [ButtonTextDelete], [RegisterVariable], [FormDescription], [SectionName])
VALUES ('FCALENDAR', N'Kalendarz', 'CalEvents', '', 'CAL', 'SAMPLES', '', '',
    '', '', 1, 1, 1, 0, 0, 0,
    1, 0, 0, 20, '', '', 0, 0,
    0, 1, 1, 1, 1, -1, -1,
    N'Nowy', N'Zapisz', N'Usuń', 'TLINE_DATE_START=2026-12-01;TLINE_DATE_END=2026-12-31;TLineDateStart=2026-12-01;TLineDateEnd=2026-12-31;TLineMultiplier=20;TLineViewType=Year',
    N'Przykładowa formatka z datami: kalendarz wydarzeń', '0=;02=;A=;A1=;F=;A2=;A3=;B=;C=;C2=;D=;D2=;E=;E2=;Z=;')
INSERT INTO [VS_Forms] ([FormID], [Title], [TableName], [TablePrefix], [ObjType], [GroupID], [SQLSelect], [SQLGridSelect],
    [SQLUpdate], [SQLDelete], [ShowSaveButton], [ShowDeleteButton], [ShowNewButton], [ShowGrid], [ShowTree], [ShowFilter],
    [AllowSorting], [AllowPagging], [AllowExcelExport], [PageSize], [CustOrder], [CondFormatGrid], [InDebug], [IsVirtualTable],
    [Readonly], [ShowDayPilot], [ShowTLine], [Customize], [AllowEditGrid], [DayPilotWidth], [DayPilotHeight],
    [ButtonTextNew], [ButtonTextSave], [ButtonTextDelete], [SQLTreeSelect], [FieldTreeID], [FieldTreeDescription],
    [FieldTreeParentID], [RegisterVariable], [FormDescription], [SectionName])
VALUES ('FSCHEDULER', N'Rezerwacje sal', 'CalEvents', '', 'SCH', 'SAMPLES', '', '',
    '', '', 1, 1, 1, 0, 0, 0,
    1, 0, 0, 20, '', '', 0, 0,
    0, 1, 0, 1, 1, -1, 0,
    N'Nowy', N'Zapisz', N'Usuń', 'SELECT ResourceID, ResourceName, ParentID FROM CalResources', 'ResourceID', 'ResourceName',
    'ParentID', 'DP_days=31', N'Przykładowa formatka z datami: wydarzenia w wierszach zasobów', '0=;02=;A=;A1=;F=;A2=;A3=;B=;C=;C2=;D=;D2=;E=;E2=;Z=;')
GO
-- Fields: the identity key, then the subject (F_TLType 3 Description), start (1 ItemDateFrom), end (2 ItemDateTo),
-- resource (9 ItemResourceID; in FCALENDAR 4 TLineColumns, the timeline's rows) and colour (6 ItemBGColor); each is also
-- a list column, which the TLine select reads.
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('EventID', 'FCALENDAR', N'Nr', 'EventID', 'CalEvents', 1, 'NTX',
    100, 80, 1, 1, 1, 0, '', 1,
    1, '', 'System.Int32', 'int', 0, 0, 1, 60,
    0, 1, 1, N'Nr', 'C', 0, 0, 0,
    1, 1, 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('Subject', 'FCALENDAR', N'Temat', 'Subject', 'CalEvents', 0, 'TXT',
    100, 200, 1, 2, 1, 0, '', 1,
    0, '', 'System.String', 'nvarchar(200)', 200, 0, 2, 150,
    0, 1, 1, N'Temat', 'C', 3, 0, 0,
    0, 0, 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('StartDate', 'FCALENDAR', N'Od', 'StartDate', 'CalEvents', 0, 'DTX',
    100, 200, 1, 3, 1, 0, '', 1,
    0, '', 'System.DateTime', 'datetime', 0, 0, 3, 150,
    0, 1, 1, N'Od', 'C', 1, 0, 0,
    0, 0, 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('EndDate', 'FCALENDAR', N'Do', 'EndDate', 'CalEvents', 0, 'DTX',
    100, 200, 1, 4, 1, 0, '', 1,
    0, '', 'System.DateTime', 'datetime', 0, 0, 4, 150,
    0, 1, 1, N'Do', 'C', 2, 0, 0,
    0, 0, 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('ResourceID', 'FCALENDAR', N'Zasób', 'ResourceID', 'CalEvents', 0, 'TXT',
    100, 200, 1, 5, 1, 0, '', 1,
    0, '', 'System.String', 'nvarchar(50)', 50, 0, 5, 150,
    0, 1, 1, N'Zasób', 'C', 4, 0, 0,
    0, 0, 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('Color', 'FCALENDAR', N'Kolor', 'Color', 'CalEvents', 0, 'TXT',
    100, 200, 1, 6, 1, 0, '', 1,
    0, '', 'System.String', 'nvarchar(20)', 20, 0, 6, 150,
    0, 1, 1, N'Kolor', 'C', 6, 0, 0,
    0, 0, 0)
GO
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('EventID', 'FSCHEDULER', N'Nr', 'EventID', 'CalEvents', 1, 'NTX',
    100, 80, 1, 1, 1, 0, '', 1,
    1, '', 'System.Int32', 'int', 0, 0, 1, 60,
    0, 1, 1, N'Nr', 'C', 0, 0, 0,
    1, 1, 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('Subject', 'FSCHEDULER', N'Temat', 'Subject', 'CalEvents', 0, 'TXT',
    100, 200, 1, 2, 1, 0, '', 1,
    0, '', 'System.String', 'nvarchar(200)', 200, 0, 2, 150,
    0, 1, 1, N'Temat', 'C', 3, 0, 0,
    0, 0, 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('StartDate', 'FSCHEDULER', N'Od', 'StartDate', 'CalEvents', 0, 'DTX',
    100, 200, 1, 3, 1, 0, '', 1,
    0, '', 'System.DateTime', 'datetime', 0, 0, 3, 150,
    0, 1, 1, N'Od', 'C', 1, 0, 0,
    0, 0, 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('EndDate', 'FSCHEDULER', N'Do', 'EndDate', 'CalEvents', 0, 'DTX',
    100, 200, 1, 4, 1, 0, '', 1,
    0, '', 'System.DateTime', 'datetime', 0, 0, 4, 150,
    0, 1, 1, N'Do', 'C', 2, 0, 0,
    0, 0, 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('ResourceID', 'FSCHEDULER', N'Zasób', 'ResourceID', 'CalEvents', 0, 'TXT',
    100, 200, 1, 5, 1, 0, '', 1,
    0, '', 'System.String', 'nvarchar(50)', 50, 0, 5, 150,
    0, 1, 1, N'Zasób', 'C', 9, 0, 0,
    0, 0, 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('Color', 'FSCHEDULER', N'Kolor', 'Color', 'CalEvents', 0, 'TXT',
    100, 200, 1, 6, 1, 0, '', 1,
    0, '', 'System.String', 'nvarchar(20)', 20, 0, 6, 150,
    0, 1, 1, N'Kolor', 'C', 6, 0, 0,
    0, 0, 0)
GO
INSERT INTO [VS_FormRights] ([UserID], [FormID]) VALUES ('SA', 'FCALENDAR')
INSERT INTO [VS_FormRights] ([UserID], [FormID]) VALUES ('SA', 'FSCHEDULER')
GO
