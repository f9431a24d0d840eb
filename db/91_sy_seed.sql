-- Seed rows of the SY* tables: the administrator (group SA, password compared as given), one menu
-- module with a group and items the SA group may see (the sample tab group MAIN of 90_seed.sql and
-- the administration pages), and the menu-key settings
-- that mySettings reads for the application code VISION. No licence module or installation id.
INSERT INTO [SYUsers] (UserID, [Password], UserGroupID, LangID, NoActive, PasswordLastChange) VALUES ('ADMIN', 'admin', 'SA', 'PL', 0, GETDATE())
GO
INSERT INTO [SYModules] (ModuleCode, ModuleDesc, Orders) VALUES ('MAIN', N'Menu główne', 0)
GO
INSERT INTO [SYMenus] (ModuleName, MenuKey, MenuCaption, MenuToolTip, IsGroup, IsVisible, GroupKey, Orders) VALUES ('MAIN', 'MAIN_ADM', N'Vision', '', 1, 1, '', 1)
INSERT INTO [SYMenus] (ModuleName, MenuKey, MenuCaption, MenuToolTip, IsGroup, IsVisible, GroupKey, Orders) VALUES ('MAIN', 'MAIN_ADM_TABS', N'Klienci', '/Tabs3.aspx?TGR=MAIN', 0, 1, 'MAIN_ADM', 0)
INSERT INTO [SYMenus] (ModuleName, MenuKey, MenuCaption, MenuToolTip, IsGroup, IsVisible, GroupKey, Orders) VALUES ('MAIN', 'MAIN_ADM_MENU', N'Menu', '/AdminMenu.aspx', 0, 1, 'MAIN_ADM', 1)
INSERT INTO [SYMenus] (ModuleName, MenuKey, MenuCaption, MenuToolTip, IsGroup, IsVisible, GroupKey, Orders) VALUES ('MAIN', 'MAIN_ADM_RIGHTS', N'Uprawnienia do menu', '/MenuRights.aspx', 0, 1, 'MAIN_ADM', 2)
INSERT INTO [SYMenus] (ModuleName, MenuKey, MenuCaption, MenuToolTip, IsGroup, IsVisible, GroupKey, Orders) VALUES ('MAIN', 'MAIN_ADM_REPORTS', N'Raporty', '/ReportConfigure.aspx', 0, 1, 'MAIN_ADM', 3)
GO
INSERT INTO [SYUserMenu] (GroupID, MenuKey, ModuleName) VALUES ('SA', 'MAIN_ADM', 'MAIN')
INSERT INTO [SYUserMenu] (GroupID, MenuKey, ModuleName) VALUES ('SA', 'MAIN_ADM_TABS', 'MAIN')
INSERT INTO [SYUserMenu] (GroupID, MenuKey, ModuleName) VALUES ('SA', 'MAIN_ADM_MENU', 'MAIN')
INSERT INTO [SYUserMenu] (GroupID, MenuKey, ModuleName) VALUES ('SA', 'MAIN_ADM_RIGHTS', 'MAIN')
INSERT INTO [SYUserMenu] (GroupID, MenuKey, ModuleName) VALUES ('SA', 'MAIN_ADM_REPORTS', 'MAIN')
GO
INSERT INTO [SYSettings] (SettingKey, ModuleName, SettingValue, Description) VALUES ('VISION_HMENU', 'VISION', 'MAIN', N'Moduł menu poziomego')
INSERT INTO [SYSettings] (SettingKey, ModuleName, SettingValue, Description) VALUES ('VISION_VMENU', 'VISION', 'MAIN', N'Moduł menu pionowego')
GO
-- Each form save records its user for the connection (SPID_CheckUpdate), which the audit triggers read.
INSERT INTO [SYSettings] (SettingKey, ModuleName, SettingValue, Description) VALUES ('VISION_ADVUSERMANAGE', 'VISION', '1', N'Zaawansowane zarządzanie uprawnieniami')
GO
