-- What ObjectExport (Admin's Export, AdminMenu's node export, TabConfigure's tab-set export) reads: its tables as views
-- over Vision's own, each row under the object's name (NOM_FORM; a menu entry's Identifiant and Parent), and the
-- columns to leave out of an export, the objects linked to a form and its further information, none yet.
CREATE VIEW [dbo].[FORM] AS SELECT [FormID] AS [NOM_FORM], * FROM [dbo].[VS_Forms]
GO
CREATE VIEW [dbo].[FIELD] AS SELECT [F_FormID] AS [NOM_FORM], * FROM [dbo].[VS_FormFields]
GO
CREATE VIEW [dbo].[RIGHTS] AS SELECT [FormID] AS [NOM_FORM], * FROM [dbo].[VS_Rights]
GO
CREATE VIEW [dbo].[LANG] AS SELECT [ObjectID] AS [NOM_FORM], * FROM [dbo].[VS_LangMsgs]
GO
CREATE VIEW [dbo].[FORMPROPERTY] AS SELECT [FormID] AS [NOM_FORM], * FROM [dbo].[VS_FormCmd]
GO
CREATE VIEW [dbo].[TABS] AS SELECT [MenuID] AS [NOM_FORM], * FROM [dbo].[vsTabs]
GO
-- A group hangs under its module, an item under its group.
CREATE VIEW [dbo].[DXMENUITEMS] AS
SELECT [MenuKey] AS [Identifiant], CASE WHEN [IsGroup] = 1 THEN [ModuleName] ELSE [GroupKey] END AS [Parent], * FROM [dbo].[SYMenus]
GO
CREATE TABLE [dbo].[EXPORT_IGNORE] (
    [TABLE_NAME] nvarchar(128) NOT NULL,
    [COLUMN_NAME] nvarchar(128) NOT NULL,
    [IGNORED] char(1) NOT NULL,
    CONSTRAINT [PK_EXPORT_IGNORE] PRIMARY KEY ([TABLE_NAME], [COLUMN_NAME])
)
GO
CREATE TABLE [dbo].[EXTENDS] (
    [NOM_FORM] nvarchar(50) NOT NULL,
    [NOM_TABLE] nvarchar(128) NOT NULL,
    [TYPE] nvarchar(20) NOT NULL,
    CONSTRAINT [PK_EXTENDS] PRIMARY KEY ([NOM_FORM], [NOM_TABLE])
)
GO
CREATE TABLE [dbo].[INFORMATION] (
    [NOM_FORM] nvarchar(50) NOT NULL,
    CONSTRAINT [PK_INFORMATION] PRIMARY KEY ([NOM_FORM])
)
GO
