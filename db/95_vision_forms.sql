-- Loaded after the seed (90–92): it copies the sample form's fields and builds on its tab group and the Orders table.
-- The form engine at run time: the Polish texts of the messages the engine shows.
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'FieldRequired', '', 'MSG', N'Pole wymagane')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'SaveOK', '', 'MSG', N'Dane zapisane')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'SimpleFilterTypeStartsWith', '', 'MSG', N'zaczyna się od')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'SimpleFilterTypeContains', '', 'MSG', N'zawiera')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'SimpleFilterTypeNotContains', '', 'MSG', N'nie zawiera')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'SimpleFilterTypeEndsWith', '', 'MSG', N'kończy się na')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'FilterNoEqualTo', '', 'MSG', N'<>')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'DataSpy_SetMsgOK', '', 'MSG', N'Filtr {0} jest domyślny')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'DataSpy_SetMsgOK2', '', 'MSG', N'Filtr {0} nie jest już domyślny')
GO
-- A master form over Customers (FCUSTMASTER, the sample's fields, two rows a page, with saved filters (DataSpy)
-- and each user's own list columns) whose child FORDERS lists the orders of the
-- selected customer: the child registers the master's key as @RV_MasterID, filters its grid by it and
-- takes it as the default of a new order; the item suggests the items ordered before (AutoComplete.asmx)
-- and the customer may be picked from the sample form in a lookup popup. Both in debug, so the session's Tracer shows their SQL.
INSERT INTO [VS_Forms] ([FormID], [Title], [TableName], [TablePrefix], [ObjType], [GroupID], [SQLSelect], [SQLGridSelect],
    [SQLUpdate], [SQLDelete], [ShowSaveButton], [ShowDeleteButton], [ShowNewButton], [ShowGrid], [ShowTree], [ShowFilter],
    [AllowSorting], [AllowPagging], [AllowExcelExport], [PageSize], [CustOrder], [CondFormatGrid], [InDebug], [IsVirtualTable],
    [Readonly], [Child], [ShowDataSpy], [Customize], [FormDescription], [SectionName])
VALUES ('FCUSTMASTER', N'Klienci i zamówienia', 'Customers', '', 'LST', 'SAMPLES', '', '',
    '', '', 1, 1, 1, 1, 0, 1,
    1, 1, 1, 2, '', '', 1, 0,
    0, 'FORDERS', 1, 1, N'Klienci z zamówieniami na zakładce', '0=;02=;A=;A1=;F=;A2=;A3=;B=;C=;C2=;D=;D2=;E=;E2=;Z=;')
INSERT INTO [VS_Forms] ([FormID], [Title], [TableName], [TablePrefix], [ObjType], [GroupID], [SQLSelect], [SQLGridSelect],
    [SQLUpdate], [SQLDelete], [ShowSaveButton], [ShowDeleteButton], [ShowNewButton], [ShowGrid], [ShowTree], [ShowFilter],
    [AllowSorting], [AllowPagging], [AllowExcelExport], [PageSize], [CustOrder], [CondFormatGrid], [InDebug], [IsVirtualTable],
    [Readonly], [RegisterVariable], [FormDescription], [SectionName])
VALUES ('FORDERS', N'Zamówienia', 'Orders', '', 'LST', 'SAMPLES', '', '| AND CustomerID = @RV_MasterID',
    '', '', 1, 1, 1, 1, 0, 1,
    1, 1, 1, 20, '', '', 1, 0,
    0, 'MasterID=@[FCUSTMASTER.CustomerID]', N'Zamówienia klienta wybranego na formatce nadrzędnej', '0=;02=;A=;A1=;F=;A2=;A3=;B=;C=;C2=;D=;D2=;E=;E2=;Z=;')
GO
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
SELECT [F_FieldID], 'FCUSTMASTER', [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed]
FROM [VS_FormFields] WHERE [F_FormID] = 'FCUSTOMERS' AND [F_ControlType] <> 'BTN'
GO
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('OrderID', 'FORDERS', N'Nr zamówienia', 'OrderID', 'Orders', 1, 'NTX', 100, 80, 1, 1, 1, 0, '', 1,
    1, '', 'System.Int32', 'int', 0, 0, 1, 60, 0, 1, 1, N'Nr', 'C', 0, 0, 0, 1, 1, 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('CustomerID', 'FORDERS', N'Klient', 'CustomerID', 'Orders', 0, 'PUP', 100, 80, 2, 1, 1, 0, 'FCUSTOMERS;CustomerID<CustomerID', 1,
    0, '@RV_MasterID', 'System.Int32', 'int', 0, 0, 2, 60, 0, 1, 1, N'Klient', 'C', 0, 0, 0, 0, 0, 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed], [F_ACEnable], [F_ACSql], [F_MinimumPrefixLength], [F_CompletionSetCount])
VALUES ('Item', 'FORDERS', N'Towar', 'Item', 'Orders', 0, 'TXT', 100, 300, 1, 2, 2, 1, '', 1,
    0, '', 'System.String', 'nvarchar(100)', 100, 0, 3, 200, 0, 1, 1, N'Towar', 'C', 0, 0, 0, 0, 0, 0,
    1, N'SELECT DISTINCT [Item] FROM [Orders] WHERE [Item] LIKE @PARAM ORDER BY [Item]', 1, 10)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('Quantity', 'FORDERS', N'Ilość', 'Quantity', 'Orders', 0, 'NTX', 100, 80, 1, 3, 1, 1, '', 1,
    0, '1', 'System.Int32', 'int', 0, 0, 4, 60, 0, 1, 1, N'Ilość', 'C', 0, 0, 0, 0, 0, 0)
INSERT INTO [VS_FormFields] ([F_FieldID], [F_FormID], [F_Caption], [F_FieldName], [F_TableName], [F_IsPK], [F_ControlType],
    [F_CaptionWidth], [F_ControlWidth], [F_NoColumn], [F_NoRow], [F_NoColspan], [F_Require], [F_ControlSource], [F_Visible],
    [F_ReadOnly], [F_DefaultValue], [F_DataType], [F_DataTypeSQL], [F_Length], [F_GridPk], [F_GridColIndex], [F_GridColWidth],
    [F_NotUse], [F_AllowSort], [F_AllowFilter], [F_GridColCaption], [F_PanelGroup], [F_TLType], [F_ExFromWhere], [F_IsFilter],
    [F_Is2Dir], [F_b1], [F_IsComputed])
VALUES ('Price', 'FORDERS', N'Cena', 'Price', 'Orders', 0, 'NTX', 100, 80, 2, 3, 1, 1, '', 1,
    0, '0', 'System.Decimal', 'decimal(18,2)', 0, 0, 5, 80, 0, 1, 1, N'Cena', 'C', 0, 0, 0, 0, 0, 0)
GO
-- The pair on a tab of group MAIN (Tabs3.aspx?TGR=MAIN&TAB=ORDERS); SA may open both forms.
INSERT INTO [vsTabs] ([MenuID], [TabName], [TabCaption], [FormID], [TabTooltip], [Visible], [TabOrder], [TabType], [NoUsed])
VALUES ('MAIN', 'ORDERS', N'Zamówienia', 'FCUSTMASTER', N'Klienci i ich zamówienia', 1, 2, 'TAB', 0)
INSERT INTO [VS_FormRights] ([UserID], [FormID]) VALUES ('SA', 'FCUSTMASTER')
INSERT INTO [VS_FormRights] ([UserID], [FormID]) VALUES ('SA', 'FORDERS')
GO
-- The older engine (Simple3): its required-field prompt and the filter operators' captions.
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'constRequirePrompt', '', 'MSG', N'Pole wymagane')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'constFilterContain', '', 'MSG', N'zawiera')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'constFilterNoContain', '', 'MSG', N'nie zawiera')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'constFilterBegin', '', 'MSG', N'zaczyna się od')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'constFilterEnd', '', 'MSG', N'kończy się na')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'constFilterRegExp', '', 'MSG', N'wyrażenie regularne')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'constFilterSQLExp', '', 'MSG', N'wyrażenie SQL')
GO
