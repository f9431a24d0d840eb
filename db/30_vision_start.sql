-- Vision's start: the settings the login page, the home page, the header and the banner read for the
-- application code VISION, and the header's messages. The login form is for any browser (OnlyIE off).
INSERT INTO [SYSettings] (SettingKey, ModuleName, SettingValue, Description) VALUES ('VISION_OIE', 'VISION', '0', N'Tylko przeglądarka Internet Explorer')
INSERT INTO [SYSettings] (SettingKey, ModuleName, SettingValue, Description) VALUES ('VISION_DEFAULTINFO', 'VISION', N'Witaj w systemie Vision.', N'Informacja na stronie głównej')
INSERT INTO [SYSettings] (SettingKey, ModuleName, SettingValue, Description) VALUES ('VISION_BANER', 'VISION', '1', N'Wyświetlanie banera')
INSERT INTO [SYSettings] (SettingKey, ModuleName, SettingValue, Description) VALUES ('VISION_BANERSQL', 'VISION', N'SELECT N''Witaj, '' + @_UserID + N'' (grupa '' + @_GroupID + N'')''', N'Zapytanie banera')
GO
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'HEADER_USERINFO', '', 'MSG', N'Użytkownik: <b>{0}</b>, grupa: <b>{1}</b>')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('EN', 'HEADER_USERINFO', '', 'MSG', N'User: <b>{0}</b>, group: <b>{1}</b>')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('PL', 'Instr_PageLocalized', '', 'MSG', N'Jesteś w:')
INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES ('EN', 'Instr_PageLocalized', '', 'MSG', N'You are in:')
GO
