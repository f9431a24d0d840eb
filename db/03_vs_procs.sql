-- Stored procedures of the 004 data classes (Bramero.Vision.Lib.Data), except forms and fields (04).
-- "Update" procedures are upserts that hand generated keys back through their OUTPUT parameters.

CREATE PROCEDURE [dbo].[VS_AuditConfig_DB_Update]
    @_TableName nvarchar(50) = NULL OUTPUT,
    @_FieldName nvarchar(50) = NULL OUTPUT,
    @_EnableAudit bit = NULL
AS
SET NOCOUNT ON
IF EXISTS (SELECT 1 FROM [VS_AuditConfig] WHERE [TableName] = @_TableName AND [FieldName] = @_FieldName)
    UPDATE [VS_AuditConfig] SET [EnableAudit] = @_EnableAudit WHERE [TableName] = @_TableName AND [FieldName] = @_FieldName
ELSE
    INSERT INTO [VS_AuditConfig] ([TableName], [FieldName], [EnableAudit]) VALUES (@_TableName, @_FieldName, @_EnableAudit)
GO
CREATE PROCEDURE [dbo].[VS_AuditConfig_DB_Remove]
    @_TableName nvarchar(50) = NULL,
    @_FieldName nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_AuditConfig] WHERE [TableName] = @_TableName AND [FieldName] = @_FieldName
GO
CREATE PROCEDURE [dbo].[VS_AuditConfig_DB_GetByID]
    @_TableName nvarchar(50) = NULL,
    @_FieldName nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_AuditConfig] WHERE [TableName] = @_TableName AND [FieldName] = @_FieldName
GO
CREATE PROCEDURE [dbo].[VS_AuditConfig_DB_Get]
AS
SET NOCOUNT ON
SELECT * FROM [VS_AuditConfig] ORDER BY [TableName], [FieldName]
GO
CREATE PROCEDURE [dbo].[VS_AuditConfig_DB_Search]
    @_TableName nvarchar(50) = NULL,
    @_FieldName nvarchar(50) = NULL,
    @_EnableAudit bit = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_AuditConfig]
WHERE (@_TableName IS NULL OR [TableName] LIKE @_TableName)
  AND (@_FieldName IS NULL OR [FieldName] LIKE @_FieldName)
  AND (@_EnableAudit IS NULL OR [EnableAudit] = @_EnableAudit)
ORDER BY [TableName], [FieldName]
GO
CREATE PROCEDURE [dbo].[VS_DataSpy_DB_Update]
    @_DataSpyID nvarchar(50) = NULL OUTPUT,
    @_FormID nvarchar(50) = NULL,
    @_UserID nvarchar(50) = NULL,
    @_ParentID nvarchar(50) = NULL,
    @_SpyName nvarchar(255) = NULL,
    @_OutputWhere nvarchar(max) = NULL,
    @_BrackedLeft bit = NULL,
    @_BrackedRight bit = NULL,
    @_FilterField nvarchar(255) = NULL,
    @_FilterType int = NULL,
    @_FilterValue nvarchar(max) = NULL,
    @_FilterOperator nvarchar(255) = NULL,
    @_SpyOrder int = NULL,
    @_IsPublic bit = NULL
AS
SET NOCOUNT ON
IF @_DataSpyID IS NULL OR @_DataSpyID = '' SET @_DataSpyID = CONVERT(nvarchar(50), NEWID())
IF EXISTS (SELECT 1 FROM [VS_DataSpy] WHERE [DataSpyID] = @_DataSpyID)
    UPDATE [VS_DataSpy] SET [FormID] = @_FormID, [UserID] = @_UserID, [ParentID] = @_ParentID, [SpyName] = @_SpyName, [OutputWhere] = @_OutputWhere, [BrackedLeft] = @_BrackedLeft, [BrackedRight] = @_BrackedRight, [FilterField] = @_FilterField, [FilterType] = @_FilterType, [FilterValue] = @_FilterValue, [FilterOperator] = @_FilterOperator, [SpyOrder] = @_SpyOrder, [IsPublic] = @_IsPublic WHERE [DataSpyID] = @_DataSpyID
ELSE
    INSERT INTO [VS_DataSpy] ([DataSpyID], [FormID], [UserID], [ParentID], [SpyName], [OutputWhere], [BrackedLeft], [BrackedRight], [FilterField], [FilterType], [FilterValue], [FilterOperator], [SpyOrder], [IsPublic]) VALUES (@_DataSpyID, @_FormID, @_UserID, @_ParentID, @_SpyName, @_OutputWhere, @_BrackedLeft, @_BrackedRight, @_FilterField, @_FilterType, @_FilterValue, @_FilterOperator, @_SpyOrder, @_IsPublic)
GO
CREATE PROCEDURE [dbo].[VS_DataSpy_DB_Remove]
    @_DataSpyID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_DataSpy] WHERE [DataSpyID] = @_DataSpyID
GO
CREATE PROCEDURE [dbo].[VS_DataSpy_DB_GetByID]
    @_DataSpyID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_DataSpy] WHERE [DataSpyID] = @_DataSpyID
GO
CREATE PROCEDURE [dbo].[VS_DataSpy_DB_Get]
AS
SET NOCOUNT ON
SELECT * FROM [VS_DataSpy] ORDER BY [DataSpyID]
GO
CREATE PROCEDURE [dbo].[VS_DataSpy_DB_Search]
    @_DataSpyID nvarchar(50) = NULL,
    @_FormID nvarchar(50) = NULL,
    @_UserID nvarchar(50) = NULL,
    @_ParentID nvarchar(50) = NULL,
    @_SpyName nvarchar(255) = NULL,
    @_OutputWhere nvarchar(max) = NULL,
    @_BrackedLeft bit = NULL,
    @_BrackedRight bit = NULL,
    @_FilterField nvarchar(255) = NULL,
    @_FilterType int = NULL,
    @_FilterValue nvarchar(max) = NULL,
    @_FilterOperator nvarchar(255) = NULL,
    @_SpyOrder int = NULL,
    @_IsPublic bit = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_DataSpy]
WHERE (@_DataSpyID IS NULL OR [DataSpyID] LIKE @_DataSpyID)
  AND (@_FormID IS NULL OR [FormID] LIKE @_FormID)
  AND (@_UserID IS NULL OR [UserID] LIKE @_UserID)
  AND (@_ParentID IS NULL OR [ParentID] LIKE @_ParentID)
  AND (@_SpyName IS NULL OR [SpyName] LIKE @_SpyName)
  AND (@_OutputWhere IS NULL OR [OutputWhere] LIKE @_OutputWhere)
  AND (@_BrackedLeft IS NULL OR [BrackedLeft] = @_BrackedLeft)
  AND (@_BrackedRight IS NULL OR [BrackedRight] = @_BrackedRight)
  AND (@_FilterField IS NULL OR [FilterField] LIKE @_FilterField)
  AND (@_FilterType IS NULL OR [FilterType] = @_FilterType)
  AND (@_FilterValue IS NULL OR [FilterValue] LIKE @_FilterValue)
  AND (@_FilterOperator IS NULL OR [FilterOperator] LIKE @_FilterOperator)
  AND (@_SpyOrder IS NULL OR [SpyOrder] = @_SpyOrder)
  AND (@_IsPublic IS NULL OR [IsPublic] = @_IsPublic)
ORDER BY [DataSpyID]
GO
CREATE PROCEDURE [dbo].[VS_Department_DB_GetByID]
    @_DepartmentID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_Departments] WHERE [DepartmentID] = @_DepartmentID
GO
CREATE PROCEDURE [dbo].[VS_Department_DB_Get]
AS
SET NOCOUNT ON
SELECT * FROM [VS_Departments] ORDER BY [DepartmentID]
GO
CREATE PROCEDURE [dbo].[VS_FiltersUpdate]
    @PFormID nvarchar(50) = NULL OUTPUT,
    @PTableName nvarchar(255) = NULL,
    @PGroupID nvarchar(50) = NULL OUTPUT,
    @PUserID nvarchar(50) = NULL OUTPUT,
    @PIsPrivate bit = NULL,
    @PSqlWhere nvarchar(max) = NULL
AS
SET NOCOUNT ON
IF @PGroupID IS NULL SET @PGroupID = ''
IF @PUserID IS NULL SET @PUserID = ''
IF EXISTS (SELECT 1 FROM [VS_Filters] WHERE [FormID] = @PFormID AND [GroupID] = @PGroupID AND [UserID] = @PUserID)
    UPDATE [VS_Filters] SET [TableName] = @PTableName, [IsPrivate] = @PIsPrivate, [SqlWhere] = @PSqlWhere WHERE [FormID] = @PFormID AND [GroupID] = @PGroupID AND [UserID] = @PUserID
ELSE
    INSERT INTO [VS_Filters] ([FormID], [TableName], [GroupID], [UserID], [IsPrivate], [SqlWhere]) VALUES (@PFormID, @PTableName, @PGroupID, @PUserID, @PIsPrivate, @PSqlWhere)
GO
CREATE PROCEDURE [dbo].[VS_FiltersRemove]
    @PFormID nvarchar(50) = NULL,
    @PGroupID nvarchar(50) = NULL,
    @PUserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_Filters] WHERE [FormID] = @PFormID AND [GroupID] = @PGroupID AND [UserID] = @PUserID
GO
CREATE PROCEDURE [dbo].[VS_FiltersGetByPK]
    @PFormID nvarchar(50) = NULL,
    @PGroupID nvarchar(50) = NULL,
    @PUserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_Filters] WHERE [FormID] = @PFormID AND [GroupID] = @PGroupID AND [UserID] = @PUserID
GO
CREATE PROCEDURE [dbo].[VS_FiltersGetAll]
AS
SET NOCOUNT ON
SELECT * FROM [VS_Filters] ORDER BY [FormID], [GroupID], [UserID]
GO
CREATE PROCEDURE [dbo].[VS_FiltersSearch]
    @PFormID nvarchar(50) = NULL,
    @PTableName nvarchar(255) = NULL,
    @PGroupID nvarchar(50) = NULL,
    @PUserID nvarchar(50) = NULL,
    @PIsPrivate bit = NULL,
    @PSqlWhere nvarchar(max) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_Filters]
WHERE (@PFormID IS NULL OR [FormID] LIKE @PFormID)
  AND (@PTableName IS NULL OR [TableName] LIKE @PTableName)
  AND (@PGroupID IS NULL OR [GroupID] LIKE @PGroupID)
  AND (@PUserID IS NULL OR [UserID] LIKE @PUserID)
  AND (@PIsPrivate IS NULL OR [IsPrivate] = @PIsPrivate)
  AND (@PSqlWhere IS NULL OR [SqlWhere] LIKE @PSqlWhere)
ORDER BY [FormID], [GroupID], [UserID]
GO
CREATE PROCEDURE [dbo].[VS_FormCmdUpdate]
    @PID nvarchar(50) = NULL OUTPUT,
    @PFormID nvarchar(50) = NULL,
    @PFieldID nvarchar(50) = NULL,
    @PCode nvarchar(255) = NULL,
    @PCommand nvarchar(max) = NULL,
    @PDescription nvarchar(max) = NULL
AS
SET NOCOUNT ON
IF @PID IS NULL OR @PID = '' SET @PID = CONVERT(nvarchar(50), NEWID())
IF EXISTS (SELECT 1 FROM [VS_FormCmd] WHERE [ID] = @PID)
    UPDATE [VS_FormCmd] SET [FormID] = @PFormID, [FieldID] = @PFieldID, [Code] = @PCode, [Command] = @PCommand, [Description] = @PDescription WHERE [ID] = @PID
ELSE
    INSERT INTO [VS_FormCmd] ([ID], [FormID], [FieldID], [Code], [Command], [Description]) VALUES (@PID, @PFormID, @PFieldID, @PCode, @PCommand, @PDescription)
GO
CREATE PROCEDURE [dbo].[VS_FormCmdRemove]
    @PID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_FormCmd] WHERE [ID] = @PID
GO
CREATE PROCEDURE [dbo].[VS_FormCmdGetByPK]
    @PID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormCmd] WHERE [ID] = @PID
GO
CREATE PROCEDURE [dbo].[VS_FormCmdGetAll]
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormCmd] ORDER BY [ID]
GO
CREATE PROCEDURE [dbo].[VS_FormCmdSearch]
    @PID nvarchar(50) = NULL,
    @PFormID nvarchar(50) = NULL,
    @PFieldID nvarchar(50) = NULL,
    @PCode nvarchar(255) = NULL,
    @PCommand nvarchar(max) = NULL,
    @PDescription nvarchar(max) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormCmd]
WHERE (@PID IS NULL OR [ID] LIKE @PID)
  AND (@PFormID IS NULL OR [FormID] LIKE @PFormID)
  AND (@PFieldID IS NULL OR [FieldID] LIKE @PFieldID)
  AND (@PCode IS NULL OR [Code] LIKE @PCode)
  AND (@PCommand IS NULL OR [Command] LIKE @PCommand)
  AND (@PDescription IS NULL OR [Description] LIKE @PDescription)
ORDER BY [ID]
GO
CREATE PROCEDURE [dbo].[VS_FormFieldProfilesUpdate]
    @PFormID nvarchar(50) = NULL OUTPUT,
    @PFieldID nvarchar(50) = NULL OUTPUT,
    @PUserID nvarchar(50) = NULL OUTPUT,
    @PGridColIndex int = NULL,
    @PGridColWidth int = NULL,
    @PGridColCaption nvarchar(max) = NULL,
    @PGridColVisible bit = NULL
AS
SET NOCOUNT ON
IF EXISTS (SELECT 1 FROM [VS_FormFieldProfiles] WHERE [FormID] = @PFormID AND [FieldID] = @PFieldID AND [UserID] = @PUserID)
    UPDATE [VS_FormFieldProfiles] SET [GridColIndex] = @PGridColIndex, [GridColWidth] = @PGridColWidth, [GridColCaption] = @PGridColCaption, [GridColVisible] = @PGridColVisible WHERE [FormID] = @PFormID AND [FieldID] = @PFieldID AND [UserID] = @PUserID
ELSE
    INSERT INTO [VS_FormFieldProfiles] ([FormID], [FieldID], [UserID], [GridColIndex], [GridColWidth], [GridColCaption], [GridColVisible]) VALUES (@PFormID, @PFieldID, @PUserID, @PGridColIndex, @PGridColWidth, @PGridColCaption, @PGridColVisible)
GO
CREATE PROCEDURE [dbo].[VS_FormFieldProfilesRemove]
    @PFormID nvarchar(50) = NULL,
    @PFieldID nvarchar(50) = NULL,
    @PUserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_FormFieldProfiles] WHERE [FormID] = @PFormID AND [FieldID] = @PFieldID AND [UserID] = @PUserID
GO
CREATE PROCEDURE [dbo].[VS_FormFieldProfilesGetByPK]
    @PFormID nvarchar(50) = NULL,
    @PFieldID nvarchar(50) = NULL,
    @PUserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormFieldProfiles] WHERE [FormID] = @PFormID AND [FieldID] = @PFieldID AND [UserID] = @PUserID
GO
CREATE PROCEDURE [dbo].[VS_FormFieldProfilesGetAll]
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormFieldProfiles] ORDER BY [FormID], [FieldID], [UserID]
GO
CREATE PROCEDURE [dbo].[VS_FormFieldProfilesSearch]
    @PFormID nvarchar(50) = NULL,
    @PFieldID nvarchar(50) = NULL,
    @PUserID nvarchar(50) = NULL,
    @PGridColIndex int = NULL,
    @PGridColWidth int = NULL,
    @PGridColCaption nvarchar(max) = NULL,
    @PGridColVisible bit = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormFieldProfiles]
WHERE (@PFormID IS NULL OR [FormID] LIKE @PFormID)
  AND (@PFieldID IS NULL OR [FieldID] LIKE @PFieldID)
  AND (@PUserID IS NULL OR [UserID] LIKE @PUserID)
  AND (@PGridColIndex IS NULL OR [GridColIndex] = @PGridColIndex)
  AND (@PGridColWidth IS NULL OR [GridColWidth] = @PGridColWidth)
  AND (@PGridColCaption IS NULL OR [GridColCaption] LIKE @PGridColCaption)
  AND (@PGridColVisible IS NULL OR [GridColVisible] = @PGridColVisible)
ORDER BY [FormID], [FieldID], [UserID]
GO
CREATE PROCEDURE [dbo].[VS_Imports_Update]
    @ImportID nvarchar(50) = NULL OUTPUT,
    @Name nvarchar(255) = NULL,
    @UserID nvarchar(50) = NULL,
    @Description nvarchar(max) = NULL,
    @IsPublic bit = NULL,
    @FileID nvarchar(50) = NULL,
    @NoUsed bit = NULL,
    @UserDescription nvarchar(max) = NULL
AS
SET NOCOUNT ON
IF @ImportID IS NULL OR @ImportID = '' SET @ImportID = CONVERT(nvarchar(50), NEWID())
IF EXISTS (SELECT 1 FROM [VS_Imports] WHERE [ImportID] = @ImportID)
    UPDATE [VS_Imports] SET [Name] = @Name, [UserID] = @UserID, [Description] = @Description, [IsPublic] = @IsPublic, [FileID] = @FileID, [NoUsed] = @NoUsed, [UserDescription] = @UserDescription WHERE [ImportID] = @ImportID
ELSE
    INSERT INTO [VS_Imports] ([ImportID], [Name], [UserID], [Description], [IsPublic], [FileID], [NoUsed], [UserDescription]) VALUES (@ImportID, @Name, @UserID, @Description, @IsPublic, @FileID, @NoUsed, @UserDescription)
GO
CREATE PROCEDURE [dbo].[VS_Imports_Remove]
    @ImportID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_Imports] WHERE [ImportID] = @ImportID
GO
CREATE PROCEDURE [dbo].[VS_Imports_GetByID]
    @ImportID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_Imports] WHERE [ImportID] = @ImportID
GO
CREATE PROCEDURE [dbo].[VS_Imports_Get]
AS
SET NOCOUNT ON
SELECT * FROM [VS_Imports] ORDER BY [ImportID]
GO
CREATE PROCEDURE [dbo].[VS_Imports_Search]
    @ImportID nvarchar(50) = NULL,
    @Name nvarchar(255) = NULL,
    @UserID nvarchar(50) = NULL,
    @Description nvarchar(max) = NULL,
    @IsPublic bit = NULL,
    @FileID nvarchar(50) = NULL,
    @NoUsed bit = NULL,
    @UserDescription nvarchar(max) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_Imports]
WHERE (@ImportID IS NULL OR [ImportID] LIKE @ImportID)
  AND (@Name IS NULL OR [Name] LIKE @Name)
  AND (@UserID IS NULL OR [UserID] LIKE @UserID)
  AND (@Description IS NULL OR [Description] LIKE @Description)
  AND (@IsPublic IS NULL OR [IsPublic] = @IsPublic)
  AND (@FileID IS NULL OR [FileID] LIKE @FileID)
  AND (@NoUsed IS NULL OR [NoUsed] = @NoUsed)
  AND (@UserDescription IS NULL OR [UserDescription] LIKE @UserDescription)
ORDER BY [ImportID]
GO
CREATE PROCEDURE [dbo].[sp_VS_LangMsgs_Update]
    @F_LangID nvarchar(50) = NULL OUTPUT,
    @F_ObjectID nvarchar(50) = NULL OUTPUT,
    @F_ControlID nvarchar(50) = NULL OUTPUT,
    @F_ObjectType nvarchar(50) = NULL OUTPUT,
    @F_Caption nvarchar(max) = NULL,
    @F_Tooltip nvarchar(max) = NULL,
    @F_ValidateErrMessage nvarchar(max) = NULL,
    @F_GridColCaption nvarchar(max) = NULL,
    @F_CallbackMessage nvarchar(max) = NULL,
    @F_ButtonTextNew nvarchar(255) = NULL,
    @F_ButtonTextDelete nvarchar(255) = NULL,
    @F_ButtonTextSave nvarchar(255) = NULL,
    @F_AltSavePrompt nvarchar(max) = NULL,
    @F_AltRequirePrompt nvarchar(max) = NULL,
    @F_AltRecCountPrompt nvarchar(max) = NULL
AS
SET NOCOUNT ON
IF @F_ControlID IS NULL SET @F_ControlID = ''
IF EXISTS (SELECT 1 FROM [VS_LangMsgs] WHERE [LangID] = @F_LangID AND [ObjectID] = @F_ObjectID AND [ControlID] = @F_ControlID AND [ObjectType] = @F_ObjectType)
    UPDATE [VS_LangMsgs] SET [Caption] = @F_Caption, [Tooltip] = @F_Tooltip, [ValidateErrMessage] = @F_ValidateErrMessage, [GridColCaption] = @F_GridColCaption, [CallbackMessage] = @F_CallbackMessage, [ButtonTextNew] = @F_ButtonTextNew, [ButtonTextDelete] = @F_ButtonTextDelete, [ButtonTextSave] = @F_ButtonTextSave, [AltSavePrompt] = @F_AltSavePrompt, [AltRequirePrompt] = @F_AltRequirePrompt, [AltRecCountPrompt] = @F_AltRecCountPrompt WHERE [LangID] = @F_LangID AND [ObjectID] = @F_ObjectID AND [ControlID] = @F_ControlID AND [ObjectType] = @F_ObjectType
ELSE
    INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption], [Tooltip], [ValidateErrMessage], [GridColCaption], [CallbackMessage], [ButtonTextNew], [ButtonTextDelete], [ButtonTextSave], [AltSavePrompt], [AltRequirePrompt], [AltRecCountPrompt]) VALUES (@F_LangID, @F_ObjectID, @F_ControlID, @F_ObjectType, @F_Caption, @F_Tooltip, @F_ValidateErrMessage, @F_GridColCaption, @F_CallbackMessage, @F_ButtonTextNew, @F_ButtonTextDelete, @F_ButtonTextSave, @F_AltSavePrompt, @F_AltRequirePrompt, @F_AltRecCountPrompt)
GO
CREATE PROCEDURE [dbo].[sp_VS_LangMsgs_Delete]
    @F_LangID nvarchar(50) = NULL,
    @F_ObjectID nvarchar(50) = NULL,
    @F_ControlID nvarchar(50) = NULL,
    @F_ObjectType nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_LangMsgs] WHERE [LangID] = @F_LangID AND [ObjectID] = @F_ObjectID AND [ControlID] = @F_ControlID AND [ObjectType] = @F_ObjectType
GO
CREATE PROCEDURE [dbo].[sp_VS_LangMsgs_Select]
    @F_LangID nvarchar(50) = NULL,
    @F_ObjectID nvarchar(50) = NULL,
    @F_ControlID nvarchar(50) = NULL,
    @F_ObjectType nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_LangMsgs] WHERE [LangID] = @F_LangID AND [ObjectID] = @F_ObjectID AND [ControlID] = @F_ControlID AND [ObjectType] = @F_ObjectType
GO
CREATE PROCEDURE [dbo].[sp_VS_LangMsgs_Select_All]
AS
SET NOCOUNT ON
SELECT * FROM [VS_LangMsgs] ORDER BY [LangID], [ObjectID], [ControlID], [ObjectType]
GO
CREATE PROCEDURE [dbo].[sp_VS_LangMsgs_Search]
    @F_LangID nvarchar(50) = NULL,
    @F_ObjectID nvarchar(50) = NULL,
    @F_ControlID nvarchar(50) = NULL,
    @F_ObjectType nvarchar(50) = NULL,
    @F_Caption nvarchar(max) = NULL,
    @F_Tooltip nvarchar(max) = NULL,
    @F_ValidateErrMessage nvarchar(max) = NULL,
    @F_GridColCaption nvarchar(max) = NULL,
    @F_CallbackMessage nvarchar(max) = NULL,
    @F_ButtonTextNew nvarchar(255) = NULL,
    @F_ButtonTextDelete nvarchar(255) = NULL,
    @F_ButtonTextSave nvarchar(255) = NULL,
    @F_AltSavePrompt nvarchar(max) = NULL,
    @F_AltRequirePrompt nvarchar(max) = NULL,
    @F_AltRecCountPrompt nvarchar(max) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_LangMsgs]
WHERE (@F_LangID IS NULL OR [LangID] LIKE @F_LangID)
  AND (@F_ObjectID IS NULL OR [ObjectID] LIKE @F_ObjectID)
  AND (@F_ControlID IS NULL OR [ControlID] LIKE @F_ControlID)
  AND (@F_ObjectType IS NULL OR [ObjectType] LIKE @F_ObjectType)
  AND (@F_Caption IS NULL OR [Caption] LIKE @F_Caption)
  AND (@F_Tooltip IS NULL OR [Tooltip] LIKE @F_Tooltip)
  AND (@F_ValidateErrMessage IS NULL OR [ValidateErrMessage] LIKE @F_ValidateErrMessage)
  AND (@F_GridColCaption IS NULL OR [GridColCaption] LIKE @F_GridColCaption)
  AND (@F_CallbackMessage IS NULL OR [CallbackMessage] LIKE @F_CallbackMessage)
  AND (@F_ButtonTextNew IS NULL OR [ButtonTextNew] LIKE @F_ButtonTextNew)
  AND (@F_ButtonTextDelete IS NULL OR [ButtonTextDelete] LIKE @F_ButtonTextDelete)
  AND (@F_ButtonTextSave IS NULL OR [ButtonTextSave] LIKE @F_ButtonTextSave)
  AND (@F_AltSavePrompt IS NULL OR [AltSavePrompt] LIKE @F_AltSavePrompt)
  AND (@F_AltRequirePrompt IS NULL OR [AltRequirePrompt] LIKE @F_AltRequirePrompt)
  AND (@F_AltRecCountPrompt IS NULL OR [AltRecCountPrompt] LIKE @F_AltRecCountPrompt)
ORDER BY [LangID], [ObjectID], [ControlID], [ObjectType]
GO
CREATE PROCEDURE [dbo].[Vision_DomyslnyUserNewInsertRecord333]
    @VS_L_LangID nvarchar(50) = NULL OUTPUT,
    @VS_L_ObjectID nvarchar(50) = NULL OUTPUT,
    @VS_L_S nvarchar(50) = NULL OUTPUT,
    @VS_L_ObjectType nvarchar(50) = NULL OUTPUT,
    @VS_L_Caption nvarchar(max) = NULL,
    @VS_L_Tooltip nvarchar(max) = NULL,
    @VS_L_ValidateErrMessage nvarchar(max) = NULL,
    @VS_L_GridColCaption nvarchar(max) = NULL,
    @VS_L_CallbackMessage nvarchar(max) = NULL,
    @VS_L_ButtonTextNew nvarchar(255) = NULL,
    @VS_L_ButtonTextDelete nvarchar(255) = NULL,
    @VS_L_ButtonTextSave nvarchar(255) = NULL,
    @VS_L_AltSavePrompt nvarchar(max) = NULL,
    @VS_L_AltRequirePrompt nvarchar(max) = NULL,
    @VS_L_AltRecCountPrompt nvarchar(max) = NULL
AS
SET NOCOUNT ON
IF @VS_L_S IS NULL SET @VS_L_S = ''
IF EXISTS (SELECT 1 FROM [VS_LangMsgs] WHERE [LangID] = @VS_L_LangID AND [ObjectID] = @VS_L_ObjectID AND [ControlID] = @VS_L_S AND [ObjectType] = @VS_L_ObjectType)
    UPDATE [VS_LangMsgs] SET [Caption] = @VS_L_Caption, [Tooltip] = @VS_L_Tooltip, [ValidateErrMessage] = @VS_L_ValidateErrMessage, [GridColCaption] = @VS_L_GridColCaption, [CallbackMessage] = @VS_L_CallbackMessage, [ButtonTextNew] = @VS_L_ButtonTextNew, [ButtonTextDelete] = @VS_L_ButtonTextDelete, [ButtonTextSave] = @VS_L_ButtonTextSave, [AltSavePrompt] = @VS_L_AltSavePrompt, [AltRequirePrompt] = @VS_L_AltRequirePrompt, [AltRecCountPrompt] = @VS_L_AltRecCountPrompt WHERE [LangID] = @VS_L_LangID AND [ObjectID] = @VS_L_ObjectID AND [ControlID] = @VS_L_S AND [ObjectType] = @VS_L_ObjectType
ELSE
    INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption], [Tooltip], [ValidateErrMessage], [GridColCaption], [CallbackMessage], [ButtonTextNew], [ButtonTextDelete], [ButtonTextSave], [AltSavePrompt], [AltRequirePrompt], [AltRecCountPrompt]) VALUES (@VS_L_LangID, @VS_L_ObjectID, @VS_L_S, @VS_L_ObjectType, @VS_L_Caption, @VS_L_Tooltip, @VS_L_ValidateErrMessage, @VS_L_GridColCaption, @VS_L_CallbackMessage, @VS_L_ButtonTextNew, @VS_L_ButtonTextDelete, @VS_L_ButtonTextSave, @VS_L_AltSavePrompt, @VS_L_AltRequirePrompt, @VS_L_AltRecCountPrompt)
GO
CREATE PROCEDURE [dbo].[Vision_DomyslnyUserNewInsertRecord332]
    @VS_L_LangID nvarchar(50) = NULL,
    @VS_L_ObjectID nvarchar(50) = NULL,
    @VS_L_S nvarchar(50) = NULL,
    @VS_L_ObjectType nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_LangMsgs] WHERE [LangID] = @VS_L_LangID AND [ObjectID] = @VS_L_ObjectID AND [ControlID] = @VS_L_S AND [ObjectType] = @VS_L_ObjectType
GO
CREATE PROCEDURE [dbo].[a[ableM34ame dla]
    @VS_L_LangID nvarchar(50) = NULL,
    @VS_L_ObjectID nvarchar(50) = NULL,
    @VS_L_S nvarchar(50) = NULL,
    @VS_L_ObjectType nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_LangMsgs] WHERE [LangID] = @VS_L_LangID AND [ObjectID] = @VS_L_ObjectID AND [ControlID] = @VS_L_S AND [ObjectType] = @VS_L_ObjectType
GO
CREATE PROCEDURE [dbo].[Vision_DomyslnyUserNewInsertRecord339]
AS
SET NOCOUNT ON
SELECT * FROM [VS_LangMsgs] ORDER BY [LangID], [ObjectID], [ControlID], [ObjectType]
GO
CREATE PROCEDURE [dbo].[Vision_DomyslnyUserNewInsertRecord338]
    @VS_L_LangID nvarchar(50) = NULL,
    @VS_L_ObjectID nvarchar(50) = NULL,
    @VS_L_S nvarchar(50) = NULL,
    @VS_L_ObjectType nvarchar(50) = NULL,
    @VS_L_Caption nvarchar(max) = NULL,
    @VS_L_Tooltip nvarchar(max) = NULL,
    @VS_L_ValidateErrMessage nvarchar(max) = NULL,
    @VS_L_GridColCaption nvarchar(max) = NULL,
    @VS_L_CallbackMessage nvarchar(max) = NULL,
    @VS_L_ButtonTextNew nvarchar(255) = NULL,
    @VS_L_ButtonTextDelete nvarchar(255) = NULL,
    @VS_L_ButtonTextSave nvarchar(255) = NULL,
    @VS_L_AltSavePrompt nvarchar(max) = NULL,
    @VS_L_AltRequirePrompt nvarchar(max) = NULL,
    @VS_L_AltRecCountPrompt nvarchar(max) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_LangMsgs]
WHERE (@VS_L_LangID IS NULL OR [LangID] LIKE @VS_L_LangID)
  AND (@VS_L_ObjectID IS NULL OR [ObjectID] LIKE @VS_L_ObjectID)
  AND (@VS_L_S IS NULL OR [ControlID] LIKE @VS_L_S)
  AND (@VS_L_ObjectType IS NULL OR [ObjectType] LIKE @VS_L_ObjectType)
  AND (@VS_L_Caption IS NULL OR [Caption] LIKE @VS_L_Caption)
  AND (@VS_L_Tooltip IS NULL OR [Tooltip] LIKE @VS_L_Tooltip)
  AND (@VS_L_ValidateErrMessage IS NULL OR [ValidateErrMessage] LIKE @VS_L_ValidateErrMessage)
  AND (@VS_L_GridColCaption IS NULL OR [GridColCaption] LIKE @VS_L_GridColCaption)
  AND (@VS_L_CallbackMessage IS NULL OR [CallbackMessage] LIKE @VS_L_CallbackMessage)
  AND (@VS_L_ButtonTextNew IS NULL OR [ButtonTextNew] LIKE @VS_L_ButtonTextNew)
  AND (@VS_L_ButtonTextDelete IS NULL OR [ButtonTextDelete] LIKE @VS_L_ButtonTextDelete)
  AND (@VS_L_ButtonTextSave IS NULL OR [ButtonTextSave] LIKE @VS_L_ButtonTextSave)
  AND (@VS_L_AltSavePrompt IS NULL OR [AltSavePrompt] LIKE @VS_L_AltSavePrompt)
  AND (@VS_L_AltRequirePrompt IS NULL OR [AltRequirePrompt] LIKE @VS_L_AltRequirePrompt)
  AND (@VS_L_AltRecCountPrompt IS NULL OR [AltRecCountPrompt] LIKE @VS_L_AltRecCountPrompt)
ORDER BY [LangID], [ObjectID], [ControlID], [ObjectType]
GO
CREATE PROCEDURE [dbo].[Save_VS_Langs]
    @LangID nvarchar(50) = NULL OUTPUT,
    @LangName nvarchar(255) = NULL
AS
SET NOCOUNT ON
IF EXISTS (SELECT 1 FROM [VS_Langs] WHERE [LangID] = @LangID)
    UPDATE [VS_Langs] SET [LangName] = @LangName WHERE [LangID] = @LangID
ELSE
    INSERT INTO [VS_Langs] ([LangID], [LangName]) VALUES (@LangID, @LangName)
GO
CREATE PROCEDURE [dbo].[Save_VS_Reports]
    @ReportID nvarchar(50) = NULL OUTPUT,
    @ReportName nvarchar(max) = NULL,
    @SQLSelect nvarchar(max) = NULL,
    @SQLFrom nvarchar(max) = NULL,
    @SQLWhere nvarchar(max) = NULL,
    @SQLOrderBy nvarchar(max) = NULL,
    @UserID nvarchar(50) = NULL,
    @IsPublic bit = NULL
AS
SET NOCOUNT ON
IF @ReportID IS NULL OR @ReportID = '' SET @ReportID = CONVERT(nvarchar(50), NEWID())
IF EXISTS (SELECT 1 FROM [VS_Reports] WHERE [ReportID] = @ReportID)
    UPDATE [VS_Reports] SET [ReportName] = @ReportName, [SQLSelect] = @SQLSelect, [SQLFrom] = @SQLFrom, [SQLWhere] = @SQLWhere, [SQLOrderBy] = @SQLOrderBy, [UserID] = @UserID, [IsPublic] = @IsPublic WHERE [ReportID] = @ReportID
ELSE
    INSERT INTO [VS_Reports] ([ReportID], [ReportName], [SQLSelect], [SQLFrom], [SQLWhere], [SQLOrderBy], [UserID], [IsPublic]) VALUES (@ReportID, @ReportName, @SQLSelect, @SQLFrom, @SQLWhere, @SQLOrderBy, @UserID, @IsPublic)
GO
CREATE PROCEDURE [dbo].[Save_VS_Reporttables]
    @TableName nvarchar(50) = NULL OUTPUT,
    @FieldName nvarchar(50) = NULL OUTPUT,
    @Description nvarchar(max) = NULL
AS
SET NOCOUNT ON
IF EXISTS (SELECT 1 FROM [VS_Reporttables] WHERE [TableName] = @TableName AND [FieldName] = @FieldName)
    UPDATE [VS_Reporttables] SET [Description] = @Description WHERE [TableName] = @TableName AND [FieldName] = @FieldName
ELSE
    INSERT INTO [VS_Reporttables] ([TableName], [FieldName], [Description]) VALUES (@TableName, @FieldName, @Description)
GO
CREATE PROCEDURE [dbo].[Save_VS_Rights]
    @UserID nvarchar(50) = NULL OUTPUT,
    @FormID nvarchar(50) = NULL OUTPUT,
    @FieldID nvarchar(50) = NULL OUTPUT,
    @Rights nvarchar(max) = NULL,
    @Cond nvarchar(50) = NULL OUTPUT,
    @rReadOnly nvarchar(max) = NULL,
    @rVisible nvarchar(max) = NULL,
    @rRequire nvarchar(max) = NULL,
    @rVisibleCol nvarchar(max) = NULL
AS
SET NOCOUNT ON
IF @Cond IS NULL SET @Cond = ''
IF EXISTS (SELECT 1 FROM [VS_Rights] WHERE [UserID] = @UserID AND [FormID] = @FormID AND [FieldID] = @FieldID AND [Cond] = @Cond)
    UPDATE [VS_Rights] SET [Rights] = @Rights, [rReadOnly] = @rReadOnly, [rVisible] = @rVisible, [rRequire] = @rRequire, [rVisibleCol] = @rVisibleCol WHERE [UserID] = @UserID AND [FormID] = @FormID AND [FieldID] = @FieldID AND [Cond] = @Cond
ELSE
    INSERT INTO [VS_Rights] ([UserID], [FormID], [FieldID], [Rights], [Cond], [rReadOnly], [rVisible], [rRequire], [rVisibleCol]) VALUES (@UserID, @FormID, @FieldID, @Rights, @Cond, @rReadOnly, @rVisible, @rRequire, @rVisibleCol)
GO
CREATE PROCEDURE [dbo].[vsTabRights_Update]
    @UserID nvarchar(50) = NULL OUTPUT,
    @TabGroup nvarchar(50) = NULL OUTPUT
AS
SET NOCOUNT ON
IF EXISTS (SELECT 1 FROM [vsTabRights] WHERE [UserID] = @UserID AND [TabGroup] = @TabGroup)
    RETURN
    INSERT INTO [vsTabRights] ([UserID], [TabGroup]) VALUES (@UserID, @TabGroup)
GO
CREATE PROCEDURE [dbo].[vsTabRights_Remove]
    @UserID nvarchar(50) = NULL,
    @TabGroup nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [vsTabRights] WHERE [UserID] = @UserID AND [TabGroup] = @TabGroup
GO
CREATE PROCEDURE [dbo].[vsTabRights_GetByPK]
    @UserID nvarchar(50) = NULL,
    @TabGroup nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [vsTabRights] WHERE [UserID] = @UserID AND [TabGroup] = @TabGroup
GO
CREATE PROCEDURE [dbo].[vsTabRights_Get]
AS
SET NOCOUNT ON
SELECT * FROM [vsTabRights] ORDER BY [UserID], [TabGroup]
GO
CREATE PROCEDURE [dbo].[vsTabRights_Search]
    @UserID nvarchar(50) = NULL,
    @TabGroup nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [vsTabRights]
WHERE (@UserID IS NULL OR [UserID] LIKE @UserID)
  AND (@TabGroup IS NULL OR [TabGroup] LIKE @TabGroup)
ORDER BY [UserID], [TabGroup]
GO
CREATE PROCEDURE [dbo].[VSTabs_Update]
    @MenuID nvarchar(50) = NULL OUTPUT,
    @TabName nvarchar(50) = NULL OUTPUT,
    @TabCaption nvarchar(max) = NULL,
    @FormID nvarchar(50) = NULL,
    @TabTooltip nvarchar(max) = NULL,
    @Visible int = NULL,
    @TabOrder int = NULL,
    @TabType nvarchar(255) = NULL,
    @NoUsed bit = NULL
AS
SET NOCOUNT ON
IF @TabName IS NULL SET @TabName = ''
IF EXISTS (SELECT 1 FROM [vsTabs] WHERE [MenuID] = @MenuID AND [TabName] = @TabName)
    UPDATE [vsTabs] SET [TabCaption] = @TabCaption, [FormID] = @FormID, [TabTooltip] = @TabTooltip, [Visible] = @Visible, [TabOrder] = @TabOrder, [TabType] = @TabType, [NoUsed] = @NoUsed WHERE [MenuID] = @MenuID AND [TabName] = @TabName
ELSE
    INSERT INTO [vsTabs] ([MenuID], [TabName], [TabCaption], [FormID], [TabTooltip], [Visible], [TabOrder], [TabType], [NoUsed]) VALUES (@MenuID, @TabName, @TabCaption, @FormID, @TabTooltip, @Visible, @TabOrder, @TabType, @NoUsed)
GO
CREATE PROCEDURE [dbo].[VSTabs_Remove]
    @MenuID nvarchar(50) = NULL,
    @TabName nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [vsTabs] WHERE [MenuID] = @MenuID AND [TabName] = @TabName
GO
CREATE PROCEDURE [dbo].[VSTabs_GetByPK]
    @MenuID nvarchar(50) = NULL,
    @TabName nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [vsTabs] WHERE [MenuID] = @MenuID AND [TabName] = @TabName
GO
CREATE PROCEDURE [dbo].[VSTabs_Get]
AS
SET NOCOUNT ON
SELECT * FROM [vsTabs] ORDER BY [MenuID], [TabOrder], [TabName]
GO
CREATE PROCEDURE [dbo].[VSTabs_Search]
    @MenuID nvarchar(50) = NULL,
    @TabName nvarchar(50) = NULL,
    @TabCaption nvarchar(max) = NULL,
    @FormID nvarchar(50) = NULL,
    @TabTooltip nvarchar(max) = NULL,
    @Visible int = NULL,
    @TabOrder int = NULL,
    @TabType nvarchar(255) = NULL,
    @NoUsed bit = NULL
AS
SET NOCOUNT ON
SELECT * FROM [vsTabs]
WHERE (@MenuID IS NULL OR [MenuID] LIKE @MenuID)
  AND (@TabName IS NULL OR [TabName] LIKE @TabName)
  AND (@TabCaption IS NULL OR [TabCaption] LIKE @TabCaption)
  AND (@FormID IS NULL OR [FormID] LIKE @FormID)
  AND (@TabTooltip IS NULL OR [TabTooltip] LIKE @TabTooltip)
  AND (@Visible IS NULL OR [Visible] = @Visible)
  AND (@TabOrder IS NULL OR [TabOrder] = @TabOrder)
  AND (@TabType IS NULL OR [TabType] LIKE @TabType)
  AND (@NoUsed IS NULL OR [NoUsed] = @NoUsed)
ORDER BY [MenuID], [TabName]
GO
CREATE PROCEDURE [dbo].[VS_TLines_UpdateOrInsert]
    @TLineID nvarchar(50) = NULL OUTPUT,
    @FormID nvarchar(50) = NULL,
    @Caption nvarchar(max) = NULL,
    @FieldGroup nvarchar(255) = NULL,
    @FieldStart nvarchar(255) = NULL,
    @FieldEnd nvarchar(255) = NULL,
    @FieldValue nvarchar(max) = NULL,
    @FieldValueType nvarchar(255) = NULL,
    @UnitTL1 nvarchar(255) = NULL,
    @UnitTL2 nvarchar(255) = NULL,
    @UnitTL3 nvarchar(255) = NULL,
    @AllowResizeH bit = NULL,
    @ShowGroupField bit = NULL,
    @CustomColor bit = NULL,
    @BGColor nvarchar(255) = NULL,
    @BGColorStart nvarchar(255) = NULL,
    @BGColorEnd nvarchar(255) = NULL
AS
SET NOCOUNT ON
IF @TLineID IS NULL OR @TLineID = '' SET @TLineID = CONVERT(nvarchar(50), NEWID())
IF EXISTS (SELECT 1 FROM [VS_TLines] WHERE [TLineID] = @TLineID)
    UPDATE [VS_TLines] SET [FormID] = @FormID, [Caption] = @Caption, [FieldGroup] = @FieldGroup, [FieldStart] = @FieldStart, [FieldEnd] = @FieldEnd, [FieldValue] = @FieldValue, [FieldValueType] = @FieldValueType, [UnitTL1] = @UnitTL1, [UnitTL2] = @UnitTL2, [UnitTL3] = @UnitTL3, [AllowResizeH] = @AllowResizeH, [ShowGroupField] = @ShowGroupField, [CustomColor] = @CustomColor, [BGColor] = @BGColor, [BGColorStart] = @BGColorStart, [BGColorEnd] = @BGColorEnd WHERE [TLineID] = @TLineID
ELSE
    INSERT INTO [VS_TLines] ([TLineID], [FormID], [Caption], [FieldGroup], [FieldStart], [FieldEnd], [FieldValue], [FieldValueType], [UnitTL1], [UnitTL2], [UnitTL3], [AllowResizeH], [ShowGroupField], [CustomColor], [BGColor], [BGColorStart], [BGColorEnd]) VALUES (@TLineID, @FormID, @Caption, @FieldGroup, @FieldStart, @FieldEnd, @FieldValue, @FieldValueType, @UnitTL1, @UnitTL2, @UnitTL3, @AllowResizeH, @ShowGroupField, @CustomColor, @BGColor, @BGColorStart, @BGColorEnd)
GO
CREATE PROCEDURE [dbo].[VS_TLines_Remove]
    @TLineID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_TLines] WHERE [TLineID] = @TLineID
GO
CREATE PROCEDURE [dbo].[VS_TLines_GetByID]
    @TLineID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_TLines] WHERE [TLineID] = @TLineID
GO
CREATE PROCEDURE [dbo].[VS_TLines_Get]
AS
SET NOCOUNT ON
SELECT * FROM [VS_TLines] ORDER BY [TLineID]
GO
CREATE PROCEDURE [dbo].[VS_TLines_search]
    @TLineID nvarchar(50) = NULL,
    @FormID nvarchar(50) = NULL,
    @Caption nvarchar(max) = NULL,
    @FieldGroup nvarchar(255) = NULL,
    @FieldStart nvarchar(255) = NULL,
    @FieldEnd nvarchar(255) = NULL,
    @FieldValue nvarchar(max) = NULL,
    @FieldValueType nvarchar(255) = NULL,
    @UnitTL1 nvarchar(255) = NULL,
    @UnitTL2 nvarchar(255) = NULL,
    @UnitTL3 nvarchar(255) = NULL,
    @AllowResizeH bit = NULL,
    @ShowGroupField bit = NULL,
    @CustomColor bit = NULL,
    @BGColor nvarchar(255) = NULL,
    @BGColorStart nvarchar(255) = NULL,
    @BGColorEnd nvarchar(255) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_TLines]
WHERE (@TLineID IS NULL OR [TLineID] LIKE @TLineID)
  AND (@FormID IS NULL OR [FormID] LIKE @FormID)
  AND (@Caption IS NULL OR [Caption] LIKE @Caption)
  AND (@FieldGroup IS NULL OR [FieldGroup] LIKE @FieldGroup)
  AND (@FieldStart IS NULL OR [FieldStart] LIKE @FieldStart)
  AND (@FieldEnd IS NULL OR [FieldEnd] LIKE @FieldEnd)
  AND (@FieldValue IS NULL OR [FieldValue] LIKE @FieldValue)
  AND (@FieldValueType IS NULL OR [FieldValueType] LIKE @FieldValueType)
  AND (@UnitTL1 IS NULL OR [UnitTL1] LIKE @UnitTL1)
  AND (@UnitTL2 IS NULL OR [UnitTL2] LIKE @UnitTL2)
  AND (@UnitTL3 IS NULL OR [UnitTL3] LIKE @UnitTL3)
  AND (@AllowResizeH IS NULL OR [AllowResizeH] = @AllowResizeH)
  AND (@ShowGroupField IS NULL OR [ShowGroupField] = @ShowGroupField)
  AND (@CustomColor IS NULL OR [CustomColor] = @CustomColor)
  AND (@BGColor IS NULL OR [BGColor] LIKE @BGColor)
  AND (@BGColorStart IS NULL OR [BGColorStart] LIKE @BGColorStart)
  AND (@BGColorEnd IS NULL OR [BGColorEnd] LIKE @BGColorEnd)
ORDER BY [TLineID]
GO
CREATE PROCEDURE [dbo].[prcVS_AdminDoc_Update]
    @AdminDocID nvarchar(50) = NULL OUTPUT,
    @PageID nvarchar(50) = NULL,
    @ControlID nvarchar(50) = NULL,
    @ControlClientID nvarchar(50) = NULL,
    @Text nvarchar(max) = NULL,
    @Tooltip nvarchar(max) = NULL,
    @DescriptionPL nvarchar(max) = NULL,
    @DescriptionEN nvarchar(max) = NULL,
    @OrderBy int = NULL,
    @Version nvarchar(255) = NULL,
    @IsEnabled bit = NULL,
    @Date datetime = NULL,
    @Remarks nvarchar(max) = NULL,
    @FileID nvarchar(50) = NULL
AS
SET NOCOUNT ON
IF @AdminDocID IS NULL OR @AdminDocID = '' SET @AdminDocID = CONVERT(nvarchar(50), NEWID())
IF EXISTS (SELECT 1 FROM [VS_AdminDoc] WHERE [AdminDocID] = @AdminDocID)
    UPDATE [VS_AdminDoc] SET [PageID] = @PageID, [ControlID] = @ControlID, [ControlClientID] = @ControlClientID, [Text] = @Text, [Tooltip] = @Tooltip, [DescriptionPL] = @DescriptionPL, [DescriptionEN] = @DescriptionEN, [OrderBy] = @OrderBy, [Version] = @Version, [IsEnabled] = @IsEnabled, [Date] = @Date, [Remarks] = @Remarks, [FileID] = @FileID WHERE [AdminDocID] = @AdminDocID
ELSE
    INSERT INTO [VS_AdminDoc] ([AdminDocID], [PageID], [ControlID], [ControlClientID], [Text], [Tooltip], [DescriptionPL], [DescriptionEN], [OrderBy], [Version], [IsEnabled], [Date], [Remarks], [FileID]) VALUES (@AdminDocID, @PageID, @ControlID, @ControlClientID, @Text, @Tooltip, @DescriptionPL, @DescriptionEN, @OrderBy, @Version, @IsEnabled, @Date, @Remarks, @FileID)
GO
CREATE PROCEDURE [dbo].[prcVS_AdminDoc_Remove]
    @AdminDocID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_AdminDoc] WHERE [AdminDocID] = @AdminDocID
GO
CREATE PROCEDURE [dbo].[prcVS_AdminDoc_GetByID]
    @AdminDocID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_AdminDoc] WHERE [AdminDocID] = @AdminDocID
GO
CREATE PROCEDURE [dbo].[prcVS_AdminDoc_Get]
AS
SET NOCOUNT ON
SELECT * FROM [VS_AdminDoc] ORDER BY [PageID], [OrderBy], [ControlID]
GO
CREATE PROCEDURE [dbo].[prcVS_AdminDoc_Search]
    @AdminDocID nvarchar(50) = NULL,
    @PageID nvarchar(50) = NULL,
    @ControlID nvarchar(50) = NULL,
    @ControlClientID nvarchar(50) = NULL,
    @Text nvarchar(max) = NULL,
    @Tooltip nvarchar(max) = NULL,
    @DescriptionPL nvarchar(max) = NULL,
    @DescriptionEN nvarchar(max) = NULL,
    @OrderBy int = NULL,
    @Version nvarchar(255) = NULL,
    @IsEnabled bit = NULL,
    @Date datetime = NULL,
    @Remarks nvarchar(max) = NULL,
    @FileID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_AdminDoc]
WHERE (@AdminDocID IS NULL OR [AdminDocID] LIKE @AdminDocID)
  AND (@PageID IS NULL OR [PageID] LIKE @PageID)
  AND (@ControlID IS NULL OR [ControlID] LIKE @ControlID)
  AND (@ControlClientID IS NULL OR [ControlClientID] LIKE @ControlClientID)
  AND (@Text IS NULL OR [Text] LIKE @Text)
  AND (@Tooltip IS NULL OR [Tooltip] LIKE @Tooltip)
  AND (@DescriptionPL IS NULL OR [DescriptionPL] LIKE @DescriptionPL)
  AND (@DescriptionEN IS NULL OR [DescriptionEN] LIKE @DescriptionEN)
  AND (@OrderBy IS NULL OR [OrderBy] = @OrderBy)
  AND (@Version IS NULL OR [Version] LIKE @Version)
  AND (@IsEnabled IS NULL OR [IsEnabled] = @IsEnabled)
  AND (@Date IS NULL OR [Date] = @Date)
  AND (@Remarks IS NULL OR [Remarks] LIKE @Remarks)
  AND (@FileID IS NULL OR [FileID] LIKE @FileID)
ORDER BY [AdminDocID]
GO
CREATE PROCEDURE [dbo].[prcVS_Audit_Update]
    @AuditID nvarchar(50) = NULL OUTPUT,
    @TableName nvarchar(255) = NULL,
    @FieldName nvarchar(255) = NULL,
    @RowID nvarchar(50) = NULL,
    @UserID nvarchar(50) = NULL,
    @DateWhen datetime = NULL,
    @OldValue nvarchar(max) = NULL,
    @NewValue nvarchar(max) = NULL
AS
SET NOCOUNT ON
IF @AuditID IS NULL OR @AuditID = '' SET @AuditID = CONVERT(nvarchar(50), NEWID())
IF EXISTS (SELECT 1 FROM [VS_Audit] WHERE [AuditID] = @AuditID)
    UPDATE [VS_Audit] SET [TableName] = @TableName, [FieldName] = @FieldName, [RowID] = @RowID, [UserID] = @UserID, [DateWhen] = @DateWhen, [OldValue] = @OldValue, [NewValue] = @NewValue WHERE [AuditID] = @AuditID
ELSE
    INSERT INTO [VS_Audit] ([AuditID], [TableName], [FieldName], [RowID], [UserID], [DateWhen], [OldValue], [NewValue]) VALUES (@AuditID, @TableName, @FieldName, @RowID, @UserID, @DateWhen, @OldValue, @NewValue)
GO
CREATE PROCEDURE [dbo].[prcVS_Audit_Remove]
    @AuditID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_Audit] WHERE [AuditID] = @AuditID
GO
CREATE PROCEDURE [dbo].[prcVS_Audit_GetByID]
    @AuditID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_Audit] WHERE [AuditID] = @AuditID
GO
CREATE PROCEDURE [dbo].[prcVS_Audit_Get]
AS
SET NOCOUNT ON
SELECT * FROM [VS_Audit] ORDER BY [DateWhen], [AuditID]
GO
CREATE PROCEDURE [dbo].[prcVS_Audit_Search]
    @AuditID nvarchar(50) = NULL,
    @TableName nvarchar(255) = NULL,
    @FieldName nvarchar(255) = NULL,
    @RowID nvarchar(50) = NULL,
    @UserID nvarchar(50) = NULL,
    @DateWhen datetime = NULL,
    @OldValue nvarchar(max) = NULL,
    @NewValue nvarchar(max) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_Audit]
WHERE (@AuditID IS NULL OR [AuditID] LIKE @AuditID)
  AND (@TableName IS NULL OR [TableName] LIKE @TableName)
  AND (@FieldName IS NULL OR [FieldName] LIKE @FieldName)
  AND (@RowID IS NULL OR [RowID] LIKE @RowID)
  AND (@UserID IS NULL OR [UserID] LIKE @UserID)
  AND (@DateWhen IS NULL OR [DateWhen] = @DateWhen)
  AND (@OldValue IS NULL OR [OldValue] LIKE @OldValue)
  AND (@NewValue IS NULL OR [NewValue] LIKE @NewValue)
ORDER BY [AuditID]
GO
CREATE PROCEDURE [dbo].[uspVS_FormGroups_Update]
    @GroupID nvarchar(50) = NULL OUTPUT,
    @ParentID nvarchar(50) = NULL,
    @GroupDesc nvarchar(max) = NULL
AS
SET NOCOUNT ON
IF @GroupID IS NULL OR @GroupID = '' SET @GroupID = CONVERT(nvarchar(50), NEWID())
IF EXISTS (SELECT 1 FROM [VS_FormGroups] WHERE [GroupID] = @GroupID)
    UPDATE [VS_FormGroups] SET [ParentID] = @ParentID, [GroupDesc] = @GroupDesc WHERE [GroupID] = @GroupID
ELSE
    INSERT INTO [VS_FormGroups] ([GroupID], [ParentID], [GroupDesc]) VALUES (@GroupID, @ParentID, @GroupDesc)
GO
CREATE PROCEDURE [dbo].[uspVS_FormGroups_Remove]
    @GroupID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_FormGroups] WHERE [GroupID] = @GroupID
GO
CREATE PROCEDURE [dbo].[uspVS_FormGroups_GetByPK]
    @GroupID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormGroups] WHERE [GroupID] = @GroupID
GO
CREATE PROCEDURE [dbo].[uspVS_FormGroups_Get]
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormGroups] ORDER BY [GroupID]
GO
CREATE PROCEDURE [dbo].[uspVS_FormGroups_Search]
    @GroupID nvarchar(50) = NULL,
    @ParentID nvarchar(50) = NULL,
    @GroupDesc nvarchar(max) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormGroups]
WHERE (@GroupID IS NULL OR [GroupID] LIKE @GroupID)
  AND (@ParentID IS NULL OR [ParentID] LIKE @ParentID)
  AND (@GroupDesc IS NULL OR [GroupDesc] LIKE @GroupDesc)
ORDER BY [GroupID]
GO
CREATE PROCEDURE [dbo].[uspVS_FormProfiles_Update]
    @FormID nvarchar(50) = NULL OUTPUT,
    @UserID nvarchar(50) = NULL OUTPUT,
    @DefaultDataSpy nvarchar(255) = NULL
AS
SET NOCOUNT ON
IF EXISTS (SELECT 1 FROM [VS_FormProfiles] WHERE [FormID] = @FormID AND [UserID] = @UserID)
    UPDATE [VS_FormProfiles] SET [DefaultDataSpy] = @DefaultDataSpy WHERE [FormID] = @FormID AND [UserID] = @UserID
ELSE
    INSERT INTO [VS_FormProfiles] ([FormID], [UserID], [DefaultDataSpy]) VALUES (@FormID, @UserID, @DefaultDataSpy)
GO
CREATE PROCEDURE [dbo].[uspVS_FormProfiles_Remove]
    @FormID nvarchar(50) = NULL,
    @UserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_FormProfiles] WHERE [FormID] = @FormID AND [UserID] = @UserID
GO
CREATE PROCEDURE [dbo].[uspVS_FormProfiles_GetByPK]
    @FormID nvarchar(50) = NULL,
    @UserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormProfiles] WHERE [FormID] = @FormID AND [UserID] = @UserID
GO
CREATE PROCEDURE [dbo].[uspVS_FormProfiles_Get]
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormProfiles] ORDER BY [FormID], [UserID]
GO
CREATE PROCEDURE [dbo].[uspVS_FormProfiles_Search]
    @FormID nvarchar(50) = NULL,
    @UserID nvarchar(50) = NULL,
    @DefaultDataSpy nvarchar(255) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormProfiles]
WHERE (@FormID IS NULL OR [FormID] LIKE @FormID)
  AND (@UserID IS NULL OR [UserID] LIKE @UserID)
  AND (@DefaultDataSpy IS NULL OR [DefaultDataSpy] LIKE @DefaultDataSpy)
ORDER BY [FormID], [UserID]
GO
CREATE PROCEDURE [dbo].[uspVS_FormRights_Update]
    @UserID nvarchar(50) = NULL OUTPUT,
    @FormID nvarchar(50) = NULL OUTPUT
AS
SET NOCOUNT ON
IF EXISTS (SELECT 1 FROM [VS_FormRights] WHERE [UserID] = @UserID AND [FormID] = @FormID)
    RETURN
    INSERT INTO [VS_FormRights] ([UserID], [FormID]) VALUES (@UserID, @FormID)
GO
CREATE PROCEDURE [dbo].[uspVS_FormRights_Remove]
    @UserID nvarchar(50) = NULL,
    @FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_FormRights] WHERE [UserID] = @UserID AND [FormID] = @FormID
GO
CREATE PROCEDURE [dbo].[uspVS_FormRights_GetByPK]
    @UserID nvarchar(50) = NULL,
    @FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormRights] WHERE [UserID] = @UserID AND [FormID] = @FormID
GO
CREATE PROCEDURE [dbo].[uspVS_FormRights_Get]
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormRights] ORDER BY [UserID], [FormID]
GO
CREATE PROCEDURE [dbo].[uspVS_FormRights_Search]
    @UserID nvarchar(50) = NULL,
    @FormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormRights]
WHERE (@UserID IS NULL OR [UserID] LIKE @UserID)
  AND (@FormID IS NULL OR [FormID] LIKE @FormID)
ORDER BY [UserID], [FormID]
GO
CREATE PROCEDURE [dbo].[VS_AuditConfig_DB_RemoveByTableName]
    @_TableName nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_AuditConfig] WHERE [TableName] = @_TableName
GO
CREATE PROCEDURE [dbo].[VS_AuditConfig_DB_GetEnableByTableName]
    @_TableName nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_AuditConfig] WHERE [TableName] = @_TableName AND [EnableAudit] = 1 ORDER BY [FieldName]
GO
CREATE PROCEDURE [dbo].[VS_DataSpy_DB_GetByUserIDAndFormID]
    @_FormID nvarchar(50) = NULL,
    @_UserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_DataSpy] WHERE [FormID] = @_FormID AND ([UserID] = @_UserID OR [IsPublic] = 1)
ORDER BY [SpyOrder], [SpyName]
GO
CREATE PROCEDURE [dbo].[VS_DataSpy_DB_GetByUserIDAndParentID]
    @_ParentID nvarchar(50) = NULL,
    @_UserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_DataSpy] WHERE [ParentID] = @_ParentID AND ([UserID] = @_UserID OR [IsPublic] = 1)
ORDER BY [SpyOrder]
GO
CREATE PROCEDURE [dbo].[VS_DataSpy_DB_RemoveByParentID]
    @_ParentID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_DataSpy] WHERE [ParentID] = @_ParentID
GO
CREATE PROCEDURE [dbo].[VS_Errors_DB_Add]
    @_Title nvarchar(max) = NULL,
    @_ErrSource nvarchar(max) = NULL,
    @_ErrMessage nvarchar(max) = NULL,
    @_FormID nvarchar(50) = NULL,
    @_UserID nvarchar(50) = NULL,
    @_DepID nvarchar(50) = NULL,
    @_QS nvarchar(max) = NULL
AS
SET NOCOUNT ON
INSERT INTO [VS_Errors] ([Title], [ErrSource], [ErrMessage], [FormID], [UserID], [DepID], [QS], [CreDate])
VALUES (@_Title, @_ErrSource, @_ErrMessage, @_FormID, @_UserID, @_DepID, @_QS, GETDATE())
GO
CREATE PROCEDURE [dbo].[VS_FiltersGetByFormID]
    @PFormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_Filters] WHERE @PFormID IS NULL OR [FormID] = @PFormID
ORDER BY [FormID], [GroupID], [UserID]
GO
-- The filters that apply to one user on one form: the user's own and every filter that is not private.
CREATE PROCEDURE [dbo].[VS_FiltersGetByDataSpy]
    @PFormID nvarchar(50) = NULL,
    @PUserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_Filters] WHERE [FormID] = @PFormID AND ([UserID] = @PUserID OR [IsPrivate] = 0 OR [IsPrivate] IS NULL)
ORDER BY [GroupID], [UserID]
GO
CREATE PROCEDURE [dbo].[VS_FormCmdGetByFormID]
    @PFormID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormCmd] WHERE [FormID] = @PFormID ORDER BY [Code], [ID]
GO
CREATE PROCEDURE [dbo].[VS_FormCmdGetByCode]
    @PFormID nvarchar(50) = NULL,
    @PCode nvarchar(255) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormCmd] WHERE [FormID] = @PFormID AND [Code] = @PCode
GO
CREATE PROCEDURE [dbo].[VS_FormCmdAdd]
    @PID nvarchar(50) = NULL OUTPUT,
    @PFormID nvarchar(50) = NULL,
    @PFieldID nvarchar(50) = NULL,
    @PCode nvarchar(255) = NULL,
    @PCommand nvarchar(max) = NULL,
    @PDescription nvarchar(max) = NULL
AS
SET NOCOUNT ON
IF @PID IS NULL OR @PID = '' SET @PID = CONVERT(nvarchar(50), NEWID())
INSERT INTO [VS_FormCmd] ([ID], [FormID], [FieldID], [Code], [Command], [Description])
VALUES (@PID, @PFormID, @PFieldID, @PCode, @PCommand, @PDescription)
GO
-- One user's grid layout of a form: each list column of the form, with the user's own settings where he keeps any;
-- NoCustomize comes from the field definition.
CREATE PROCEDURE [dbo].[VS_FormFieldProfilesGetByFormID]
    @PFormID nvarchar(50) = NULL,
    @PUserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT f.[F_FormID] AS [FormID], f.[F_FieldID] AS [FieldID], @PUserID AS [UserID],
    ISNULL(p.[GridColIndex], f.[F_GridColIndex]) AS [GridColIndex], ISNULL(p.[GridColWidth], ISNULL(f.[F_GridColWidth], 0)) AS [GridColWidth],
    COALESCE(p.[GridColCaption], f.[F_GridColCaption], '') AS [GridColCaption], ISNULL(p.[GridColVisible], 1) AS [GridColVisible],
    f.[F_NoCustomize] AS [NoCustomize]
FROM [VS_FormFields] f
LEFT JOIN [VS_FormFieldProfiles] p ON p.[FormID] = f.[F_FormID] AND p.[FieldID] = f.[F_FieldID] AND p.[UserID] = @PUserID
WHERE f.[F_FormID] = @PFormID AND f.[F_GridColIndex] > 0 AND ISNULL(f.[F_NoCustomize], 0) = 0 AND ISNULL(f.[F_NotUse], 0) = 0
ORDER BY ISNULL(p.[GridColIndex], f.[F_GridColIndex])
GO
CREATE PROCEDURE [dbo].[VS_FormFieldProfilesRemoveByFormID]
    @PFormID nvarchar(50) = NULL,
    @PUserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_FormFieldProfiles] WHERE [FormID] = @PFormID AND [UserID] = @PUserID
GO
-- The imports a user may run: his own, his group's and the public ones.
CREATE PROCEDURE [dbo].[VS_Imports_GetByUserID]
    @UserID nvarchar(50) = NULL,
    @UserGroupID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_Imports]
WHERE ([NoUsed] = 0 OR [NoUsed] IS NULL) AND ([UserID] = @UserID OR [UserID] = @UserGroupID OR [IsPublic] = 1)
ORDER BY [Name]
GO
-- Copies an import and its items under a new key; error '1' when the new key is taken.
CREATE PROCEDURE [dbo].[VS_Imports_CopyImport]
    @ImportID nvarchar(50) = NULL,
    @NewImportID nvarchar(50) = NULL,
    @NewImportName nvarchar(255) = NULL
AS
SET NOCOUNT ON
IF EXISTS (SELECT 1 FROM [VS_Imports] WHERE [ImportID] = @NewImportID)
BEGIN
    RAISERROR('1', 16, 1)
    RETURN
END
INSERT INTO [VS_Imports] ([ImportID], [Name], [UserID], [Description], [IsPublic], [FileID], [NoUsed], [UserDescription])
SELECT @NewImportID, ISNULL(@NewImportName, [Name]), [UserID], [Description], [IsPublic], [FileID], [NoUsed], [UserDescription]
FROM [VS_Imports] WHERE [ImportID] = @ImportID
INSERT INTO [VS_ImportItems] ([ImportItemID], [ImportID], [Name], [Description], [Query], [FileType], [CommitQuery], [Separator],
    [StartRow], [Order], [SheetName], [PreQuery], [ErrEvent], [NoUsed])
SELECT [ImportItemID], @NewImportID, [Name], [Description], [Query], [FileType], [CommitQuery], [Separator],
    [StartRow], [Order], [SheetName], [PreQuery], [ErrEvent], [NoUsed]
FROM [VS_ImportItems] WHERE [ImportID] = @ImportID
GO
CREATE PROCEDURE [dbo].[sp_VS_LangMsgs_Select_ByObjectType]
    @F_LangID nvarchar(50) = NULL,
    @F_ObjectType nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_LangMsgs] WHERE [LangID] = @F_LangID AND [ObjectType] = @F_ObjectType
ORDER BY [ObjectID], [ControlID]
GO
-- The translated text of a message (ObjectType 'MSG'); @F_Msg keeps what was sent when there is none.
CREATE PROCEDURE [dbo].[sp_VS_LangMsgs_GetCustomMsg]
    @F_LangID nvarchar(50) = NULL,
    @F_ObjectID nvarchar(50) = NULL,
    @F_ObjectType nvarchar(50) = NULL,
    @F_Msg nvarchar(4000) = NULL OUTPUT
AS
SET NOCOUNT ON
SELECT @F_Msg = [Caption] FROM [VS_LangMsgs]
WHERE [LangID] = @F_LangID AND [ObjectID] = @F_ObjectID AND [ObjectType] = @F_ObjectType AND [Caption] IS NOT NULL
GO
CREATE PROCEDURE [dbo].[sp_VS_LangMsgs_Select_ObjectTypes]
AS
SET NOCOUNT ON
SELECT [ObjectType] FROM [VS_LangMsgs] UNION SELECT 'FORM' UNION SELECT 'FIELD' UNION SELECT 'TAB' UNION SELECT 'MENU' UNION SELECT 'MSG'
ORDER BY [ObjectType]
GO
CREATE PROCEDURE [dbo].[sp_VS_LangMsgs_Delete_ByLangID]
    @F_LangID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_LangMsgs] WHERE [LangID] = @F_LangID
GO
-- 1 when the language has no default translations (messages, ObjectType 'MSG') yet, else 0.
CREATE PROCEDURE [dbo].[sp_VS_LangMsgs_CheckDefTrans]
    @F_LangID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT CASE WHEN EXISTS (SELECT 1 FROM [VS_LangMsgs] WHERE [LangID] = @F_LangID AND [ObjectType] = 'MSG') THEN 0 ELSE 1 END AS [DefTrans]
GO
-- The text to translate: the language's own row, or else the same object's row in another language,
-- handed out under the requested language so that saving it creates the translation.
CREATE PROCEDURE [dbo].[sp_VS_LangMsgs_Select_ToTrans]
    @F_ControlID nvarchar(50) = NULL,
    @F_LangID nvarchar(50) = NULL,
    @F_ObjectID nvarchar(50) = NULL,
    @F_ObjectType nvarchar(50) = NULL
AS
SET NOCOUNT ON
SET @F_ControlID = ISNULL(@F_ControlID, '')
IF EXISTS (SELECT 1 FROM [VS_LangMsgs] WHERE [LangID] = @F_LangID AND [ObjectID] = @F_ObjectID AND [ControlID] = @F_ControlID AND [ObjectType] = @F_ObjectType)
    SELECT * FROM [VS_LangMsgs]
    WHERE [LangID] = @F_LangID AND [ObjectID] = @F_ObjectID AND [ControlID] = @F_ControlID AND [ObjectType] = @F_ObjectType
ELSE
    SELECT TOP 1 @F_LangID AS [LangID], [ObjectID], [ControlID], [ObjectType], [Caption], [Tooltip], [ValidateErrMessage], [GridColCaption],
        [CallbackMessage], [ButtonTextNew], [ButtonTextDelete], [ButtonTextSave], [AltSavePrompt], [AltRequirePrompt], [AltRecCountPrompt]
    FROM [VS_LangMsgs]
    WHERE [ObjectID] = @F_ObjectID AND [ControlID] = @F_ControlID AND [ObjectType] = @F_ObjectType
    ORDER BY [LangID]
GO
-- dtVS_LangMsgsAdmin calls the sp_VS_LangMsgs_* jobs under these names.
CREATE PROCEDURE [dbo].[Vision_DomyslnyUserNewInsertR%first332]
    @VS_L_LangID nvarchar(50) = NULL,
    @VS_L_ObjectType nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_LangMsgs] WHERE [LangID] = @VS_L_LangID AND [ObjectType] = @VS_L_ObjectType
ORDER BY [ObjectID], [ControlID]
GO
CREATE PROCEDURE [dbo].[Vision_DomyslnyUserNewInsertRecord347]
AS
SET NOCOUNT ON
SELECT DISTINCT [ObjectType] FROM [VS_LangMsgs] ORDER BY [ObjectType]
GO
-- Rights rows of one holder (user or group) on one object (form or tab group).
CREATE PROCEDURE [dbo].[Get_VS_Rights_By_Object_ID_For_User]
    @UserID nvarchar(50) = NULL,
    @ObjectID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_Rights] WHERE [UserID] = @UserID AND [FormID] = @ObjectID ORDER BY [FieldID], [Cond]
GO
CREATE PROCEDURE [dbo].[vsTabRights_GetByUserID]
    @UserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [vsTabRights] WHERE [UserID] = @UserID ORDER BY [TabGroup]
GO
-- vsTabs holds each tab group (menu) as a row with an empty TabName, and its tabs under the same MenuID.
CREATE PROCEDURE [dbo].[VSTabs_GetByMenuIDs]
    @MenuID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [vsTabs] WHERE [MenuID] = @MenuID ORDER BY [TabOrder], [TabName]
GO
-- The visible tabs of a tab group open to the group, captions in the language when translated.
CREATE PROCEDURE [dbo].[VSTabs_GetVisibleByMenuID]
    @MenuID nvarchar(50) = NULL,
    @GroupID nvarchar(50) = NULL,
    @LangID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT t.[MenuID], t.[TabName], ISNULL(NULLIF(l.[Caption], ''), t.[TabCaption]) AS [TabCaption], t.[FormID],
    ISNULL(NULLIF(l.[Tooltip], ''), t.[TabTooltip]) AS [TabTooltip], t.[Visible], t.[TabOrder], t.[TabType], t.[NoUsed]
FROM [vsTabs] t
LEFT JOIN [VS_LangMsgs] l ON l.[LangID] = @LangID AND l.[ObjectID] = t.[MenuID] AND l.[ControlID] = t.[TabName] AND l.[ObjectType] = 'TAB'
WHERE t.[MenuID] = @MenuID AND t.[TabName] <> '' AND t.[Visible] <> 0 AND (t.[NoUsed] = 0 OR t.[NoUsed] IS NULL)
  AND EXISTS (SELECT 1 FROM [vsTabRights] r WHERE r.[TabGroup] = t.[MenuID] AND r.[UserID] = @GroupID)
ORDER BY t.[TabOrder], t.[TabName]
GO
-- The tabs of a tab group that the user or his group may use.
CREATE PROCEDURE [dbo].[VSTabs_TABGetToUseByMenuID]
    @MenuID nvarchar(50) = NULL,
    @GroupID nvarchar(50) = NULL,
    @LangID nvarchar(50) = NULL,
    @UserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT t.[MenuID], t.[TabName], ISNULL(NULLIF(l.[Caption], ''), t.[TabCaption]) AS [TabCaption], t.[FormID],
    ISNULL(NULLIF(l.[Tooltip], ''), t.[TabTooltip]) AS [TabTooltip], t.[Visible], t.[TabOrder], t.[TabType], t.[NoUsed]
FROM [vsTabs] t
LEFT JOIN [VS_LangMsgs] l ON l.[LangID] = @LangID AND l.[ObjectID] = t.[MenuID] AND l.[ControlID] = t.[TabName] AND l.[ObjectType] = 'TAB'
WHERE t.[MenuID] = @MenuID AND t.[TabName] <> '' AND (t.[NoUsed] = 0 OR t.[NoUsed] IS NULL)
  AND EXISTS (SELECT 1 FROM [vsTabRights] r WHERE r.[TabGroup] = t.[MenuID] AND (r.[UserID] = @UserID OR r.[UserID] = @GroupID))
ORDER BY t.[TabOrder], t.[TabName]
GO
CREATE PROCEDURE [dbo].[VSTabs_RemoveByMenuID]
    @MenuID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [vsTabs] WHERE [MenuID] = @MenuID
GO
CREATE PROCEDURE [dbo].[VSTabs_GetVisibleTabs]
AS
SET NOCOUNT ON
SELECT * FROM [vsTabs] WHERE [Visible] <> 0 AND ([NoUsed] = 0 OR [NoUsed] IS NULL) ORDER BY [MenuID], [TabOrder], [TabName]
GO
CREATE PROCEDURE [dbo].[VSTabs_GetSortedTabs]
AS
SET NOCOUNT ON
SELECT * FROM [vsTabs] ORDER BY [MenuID], [TabOrder], [TabName]
GO
-- The tab groups (rows with an empty TabName) whose code or caption contains @Filtr.
CREATE PROCEDURE [dbo].[VSTabs_GetGroup]
    @Filtr nvarchar(255) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [vsTabs]
WHERE [TabName] = '' AND (@Filtr IS NULL OR @Filtr = '' OR [MenuID] LIKE '%' + @Filtr + '%' OR [TabCaption] LIKE '%' + @Filtr + '%')
ORDER BY [MenuID]
GO
-- Copies a tab group with its tabs to a new code named @TabCaption; error '1' when the code is taken.
CREATE PROCEDURE [dbo].[VSTabs_CopyVSTabs]
    @MenuID nvarchar(50) = NULL,
    @NewMenuID nvarchar(50) = NULL,
    @TabCaption nvarchar(max) = NULL
AS
SET NOCOUNT ON
IF EXISTS (SELECT 1 FROM [vsTabs] WHERE [MenuID] = @NewMenuID)
BEGIN
    RAISERROR('1', 16, 1)
    RETURN
END
INSERT INTO [vsTabs] ([MenuID], [TabName], [TabCaption], [FormID], [TabTooltip], [Visible], [TabOrder], [TabType], [NoUsed])
SELECT @NewMenuID, [TabName], CASE WHEN [TabName] = '' THEN ISNULL(@TabCaption, [TabCaption]) ELSE [TabCaption] END,
    [FormID], [TabTooltip], [Visible], [TabOrder], [TabType], [NoUsed]
FROM [vsTabs] WHERE [MenuID] = @MenuID
INSERT INTO [vsTabRights] ([UserID], [TabGroup])
SELECT [UserID], @NewMenuID FROM [vsTabRights] WHERE [TabGroup] = @MenuID
GO
-- Several rows of one control may exist on a page: the first one stands for the control.
CREATE PROCEDURE [dbo].[prcVS_AdminDoc_Update2]
    @PageID nvarchar(50) = NULL,
    @ControlID nvarchar(50) = NULL,
    @ControlClientID nvarchar(50) = NULL,
    @Text nvarchar(max) = NULL,
    @Tooltip nvarchar(max) = NULL,
    @Version nvarchar(255) = NULL,
    @Date datetime = NULL
AS
SET NOCOUNT ON
IF EXISTS (SELECT 1 FROM [VS_AdminDoc] WHERE [PageID] = @PageID AND [ControlID] = @ControlID)
    UPDATE [VS_AdminDoc] SET [ControlClientID] = @ControlClientID, [Text] = @Text, [Tooltip] = @Tooltip, [Version] = @Version, [Date] = @Date
    WHERE [PageID] = @PageID AND [ControlID] = @ControlID
ELSE
    INSERT INTO [VS_AdminDoc] ([AdminDocID], [PageID], [ControlID], [ControlClientID], [Text], [Tooltip], [Version], [Date], [IsEnabled], [OrderBy])
    VALUES (CONVERT(nvarchar(50), NEWID()), @PageID, @ControlID, @ControlClientID, @Text, @Tooltip, @Version, @Date, 1, 0)
GO
CREATE PROCEDURE [dbo].[prcVS_AdminDoc_UpdateText]
    @PageID nvarchar(50) = NULL,
    @ControlID nvarchar(50) = NULL,
    @Text nvarchar(max) = NULL
AS
SET NOCOUNT ON
UPDATE [VS_AdminDoc] SET [Text] = @Text WHERE [PageID] = @PageID AND [ControlID] = @ControlID
GO
-- The page's own row is the one without a control; failing that its first row.
CREATE PROCEDURE [dbo].[prcVS_AdminDoc_GetPageByID]
    @PageID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT TOP 1 * FROM [VS_AdminDoc] WHERE [PageID] = @PageID
ORDER BY CASE WHEN [ControlID] IS NULL OR [ControlID] = '' THEN 0 ELSE 1 END, [OrderBy], [ControlID]
GO
-- The rows (RowID) of a table whose field has an audit trail, with the number of changes and the last one.
CREATE PROCEDURE [dbo].[prcVS_Audit_GetRows]
    @TableName nvarchar(255) = NULL,
    @FieldName nvarchar(255) = NULL
AS
SET NOCOUNT ON
SELECT [RowID], COUNT(*) AS [Changes], MAX([DateWhen]) AS [LastChange]
FROM [VS_Audit]
WHERE [TableName] = @TableName AND (@FieldName IS NULL OR @FieldName = '' OR [FieldName] = @FieldName)
GROUP BY [RowID]
ORDER BY [RowID]
GO
CREATE PROCEDURE [dbo].[prcVS_Audit_GetByRowID]
    @TableName nvarchar(255) = NULL,
    @FieldName nvarchar(255) = NULL,
    @RowID nvarchar(255) = NULL,
    @DateFrom nvarchar(50) = NULL,
    @DateTo nvarchar(50) = NULL
AS
SET NOCOUNT ON
DECLARE @From datetime, @To datetime
IF @DateFrom <> '' SET @From = CONVERT(datetime, @DateFrom)
IF @DateTo <> '' SET @To = CONVERT(datetime, @DateTo)
SELECT * FROM [VS_Audit]
WHERE [TableName] = @TableName AND [RowID] = @RowID
  AND (@FieldName IS NULL OR @FieldName = '' OR [FieldName] = @FieldName)
  AND (@From IS NULL OR [DateWhen] >= @From) AND (@To IS NULL OR [DateWhen] < DATEADD(day, 1, @To))
ORDER BY [DateWhen], [AuditID]
GO
CREATE PROCEDURE [dbo].[uspVS_FormGroups_GetByParentID]
    @ParentID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormGroups] WHERE [ParentID] = @ParentID ORDER BY [GroupDesc]
GO
CREATE PROCEDURE [dbo].[uspVS_FormGroups_GetMain]
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormGroups] WHERE [ParentID] IS NULL OR [ParentID] = '' ORDER BY [GroupDesc]
GO
CREATE PROCEDURE [dbo].[uspVS_FormGroups_GetSorted]
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormGroups] ORDER BY [GroupDesc], [GroupID]
GO
CREATE PROCEDURE [dbo].[uspVS_FormRights_GetByUserID]
    @UserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [VS_FormRights] WHERE [UserID] = @UserID ORDER BY [FormID]
GO
CREATE PROCEDURE [dbo].[uspVS_FormRights_RemoveByUserID]
    @UserID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [VS_FormRights] WHERE [UserID] = @UserID
GO
