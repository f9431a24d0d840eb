-- Languages and translations (LangsConfigure, LangMsgsConfig, Trans): the default translation of the
-- messages, and a user of another language (DE, added on LangsConfigure) who sees the translated forms.
-- One message (ObjectType 'MSG') of a language with its default text; a text already translated stays.
CREATE PROCEDURE [dbo].[VS_LangMsgs_CreateOtherMsgs]
    @LangID nvarchar(50),
    @ObjectID nvarchar(50),
    @Caption nvarchar(4000)
AS
SET NOCOUNT ON
IF NOT EXISTS (SELECT 1 FROM [VS_LangMsgs] WHERE [LangID] = @LangID AND [ObjectID] = @ObjectID AND [ControlID] = '' AND [ObjectType] = 'MSG')
    INSERT INTO [VS_LangMsgs] ([LangID], [ObjectID], [ControlID], [ObjectType], [Caption]) VALUES (@LangID, @ObjectID, '', 'MSG', @Caption)
GO
INSERT INTO [SYUsers] (UserID, [Password], UserGroupID, LangID, NoActive, PasswordLastChange) VALUES ('USERDE', 'userde', 'SA', 'DE', 0, GETDATE())
GO
