-- Stored procedures of 002 (Bramero.Messenger.Data): the mail queue, archive, attachments and profiles.
-- Every parameter has a default, since callers leave some out (a null SqlParameter value is not sent).

CREATE PROCEDURE [dbo].[NL_Mails_Remove]
    @MailID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [NL_Mails] WHERE [MailID] = @MailID
GO
CREATE PROCEDURE [dbo].[NL_Mails_GetByID]
    @MailID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [NL_Mails] WHERE [MailID] = @MailID
GO
CREATE PROCEDURE [dbo].[NL_Mails_Get]
AS
SET NOCOUNT ON
SELECT * FROM [NL_Mails] ORDER BY [MailID]
GO
CREATE PROCEDURE [dbo].[NL_Mails_Search]
    @MailID nvarchar(50) = NULL,
    @Recipient nvarchar(max) = NULL,
    @Subject nvarchar(max) = NULL,
    @HtmlBody nvarchar(max) = NULL,
    @Status nvarchar(255) = NULL,
    @ErrorCount int = NULL,
    @isSMS bit = NULL,
    @DeliveryReport nvarchar(max) = NULL,
    @ProfileID nvarchar(50) = NULL,
    @SendDate datetime = NULL,
    @ErrorMessage nvarchar(max) = NULL,
    @SendReport nvarchar(max) = NULL,
    @Options nvarchar(max) = NULL,
    @CREDATE datetime = NULL,
    @CREUSER nvarchar(255) = NULL,
    @UPDDATE datetime = NULL,
    @UPDUSER nvarchar(255) = NULL,
    @DepartmentID nvarchar(50) = NULL,
    @SendAfter datetime = NULL,
    @MessageID nvarchar(max) = NULL,
    @ExpireDate datetime = NULL,
    @CC nvarchar(max) = NULL,
    @BCC nvarchar(max) = NULL,
    @Source nvarchar(max) = NULL,
    @Priority nvarchar(255) = NULL,
    @ReplyTo nvarchar(255) = NULL,
    @ReplyName nvarchar(255) = NULL,
    @ServerMailID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [NL_Mails]
WHERE (@MailID IS NULL OR [MailID] LIKE @MailID)
  AND (@Recipient IS NULL OR [Recipient] LIKE @Recipient)
  AND (@Subject IS NULL OR [Subject] LIKE @Subject)
  AND (@HtmlBody IS NULL OR [HtmlBody] LIKE @HtmlBody)
  AND (@Status IS NULL OR [Status] LIKE @Status)
  AND (@ErrorCount IS NULL OR [ErrorCount] = @ErrorCount)
  AND (@isSMS IS NULL OR [isSMS] = @isSMS)
  AND (@DeliveryReport IS NULL OR [DeliveryReport] LIKE @DeliveryReport)
  AND (@ProfileID IS NULL OR [ProfileID] LIKE @ProfileID)
  AND (@SendDate IS NULL OR [SendDate] = @SendDate)
  AND (@ErrorMessage IS NULL OR [ErrorMessage] LIKE @ErrorMessage)
  AND (@SendReport IS NULL OR [SendReport] LIKE @SendReport)
  AND (@Options IS NULL OR [Options] LIKE @Options)
  AND (@CREDATE IS NULL OR [CREDATE] = @CREDATE)
  AND (@CREUSER IS NULL OR [CREUSER] LIKE @CREUSER)
  AND (@UPDDATE IS NULL OR [UPDDATE] = @UPDDATE)
  AND (@UPDUSER IS NULL OR [UPDUSER] LIKE @UPDUSER)
  AND (@DepartmentID IS NULL OR [DepartmentID] LIKE @DepartmentID)
  AND (@SendAfter IS NULL OR [SendAfter] = @SendAfter)
  AND (@MessageID IS NULL OR [MessageID] LIKE @MessageID)
  AND (@ExpireDate IS NULL OR [ExpireDate] = @ExpireDate)
  AND (@CC IS NULL OR [CC] LIKE @CC)
  AND (@BCC IS NULL OR [BCC] LIKE @BCC)
  AND (@Source IS NULL OR [Source] LIKE @Source)
  AND (@Priority IS NULL OR [Priority] LIKE @Priority)
  AND (@ReplyTo IS NULL OR [ReplyTo] LIKE @ReplyTo)
  AND (@ReplyName IS NULL OR [ReplyName] LIKE @ReplyName)
  AND (@ServerMailID IS NULL OR [ServerMailID] LIKE @ServerMailID)
ORDER BY [MailID]
GO
CREATE PROCEDURE [dbo].[NL_MailsArchive_Update]
    @MailID nvarchar(50) = NULL OUTPUT,
    @Recipient nvarchar(max) = NULL,
    @Subject nvarchar(max) = NULL,
    @HtmlBody nvarchar(max) = NULL,
    @Status nvarchar(255) = NULL,
    @ErrorCount int = NULL,
    @isSMS bit = NULL,
    @DeliveryReport nvarchar(max) = NULL,
    @ProfileID nvarchar(50) = NULL,
    @SendDate datetime = NULL,
    @ErrorMessage nvarchar(max) = NULL,
    @SendReport nvarchar(max) = NULL,
    @Options nvarchar(max) = NULL,
    @CREDATE datetime = NULL,
    @CREUSER nvarchar(255) = NULL,
    @UPDDATE datetime = NULL,
    @UPDUSER nvarchar(255) = NULL,
    @DepartmentID nvarchar(50) = NULL,
    @SendAfter datetime = NULL,
    @MessageID nvarchar(max) = NULL,
    @ExpireDate datetime = NULL,
    @CC nvarchar(max) = NULL,
    @BCC nvarchar(max) = NULL,
    @Source nvarchar(max) = NULL,
    @Priority nvarchar(255) = NULL,
    @ReplyTo nvarchar(255) = NULL,
    @ReplyName nvarchar(255) = NULL,
    @ServerMailID nvarchar(50) = NULL
AS
SET NOCOUNT ON
IF @MailID IS NULL OR @MailID = '' SET @MailID = CONVERT(nvarchar(50), NEWID())
IF EXISTS (SELECT 1 FROM [NL_MailsArchive] WHERE [MailID] = @MailID)
    UPDATE [NL_MailsArchive] SET [Recipient] = @Recipient, [Subject] = @Subject, [HtmlBody] = @HtmlBody, [Status] = @Status, [ErrorCount] = @ErrorCount, [isSMS] = @isSMS, [DeliveryReport] = @DeliveryReport, [ProfileID] = @ProfileID, [SendDate] = @SendDate, [ErrorMessage] = @ErrorMessage, [SendReport] = @SendReport, [Options] = @Options, [CREDATE] = @CREDATE, [CREUSER] = @CREUSER, [UPDDATE] = @UPDDATE, [UPDUSER] = @UPDUSER, [DepartmentID] = @DepartmentID, [SendAfter] = @SendAfter, [MessageID] = @MessageID, [ExpireDate] = @ExpireDate, [CC] = @CC, [BCC] = @BCC, [Source] = @Source, [Priority] = @Priority, [ReplyTo] = @ReplyTo, [ReplyName] = @ReplyName, [ServerMailID] = @ServerMailID WHERE [MailID] = @MailID
ELSE
    INSERT INTO [NL_MailsArchive] ([MailID], [Recipient], [Subject], [HtmlBody], [Status], [ErrorCount], [isSMS], [DeliveryReport], [ProfileID], [SendDate], [ErrorMessage], [SendReport], [Options], [CREDATE], [CREUSER], [UPDDATE], [UPDUSER], [DepartmentID], [SendAfter], [MessageID], [ExpireDate], [CC], [BCC], [Source], [Priority], [ReplyTo], [ReplyName], [ServerMailID]) VALUES (@MailID, @Recipient, @Subject, @HtmlBody, @Status, @ErrorCount, @isSMS, @DeliveryReport, @ProfileID, @SendDate, @ErrorMessage, @SendReport, @Options, @CREDATE, @CREUSER, @UPDDATE, @UPDUSER, @DepartmentID, @SendAfter, @MessageID, @ExpireDate, @CC, @BCC, @Source, @Priority, @ReplyTo, @ReplyName, @ServerMailID)
GO
CREATE PROCEDURE [dbo].[NL_MailsArchive_Remove]
    @MailID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [NL_MailsArchive] WHERE [MailID] = @MailID
GO
CREATE PROCEDURE [dbo].[NL_MailsArchive_GetByID]
    @MailID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [NL_MailsArchive] WHERE [MailID] = @MailID
GO
CREATE PROCEDURE [dbo].[NL_MailsArchive_Get]
AS
SET NOCOUNT ON
SELECT * FROM [NL_MailsArchive] ORDER BY [MailID]
GO
CREATE PROCEDURE [dbo].[NL_MailsArchive_Search]
    @MailID nvarchar(50) = NULL,
    @Recipient nvarchar(max) = NULL,
    @Subject nvarchar(max) = NULL,
    @HtmlBody nvarchar(max) = NULL,
    @Status nvarchar(255) = NULL,
    @ErrorCount int = NULL,
    @isSMS bit = NULL,
    @DeliveryReport nvarchar(max) = NULL,
    @ProfileID nvarchar(50) = NULL,
    @SendDate datetime = NULL,
    @ErrorMessage nvarchar(max) = NULL,
    @SendReport nvarchar(max) = NULL,
    @Options nvarchar(max) = NULL,
    @CREDATE datetime = NULL,
    @CREUSER nvarchar(255) = NULL,
    @UPDDATE datetime = NULL,
    @UPDUSER nvarchar(255) = NULL,
    @DepartmentID nvarchar(50) = NULL,
    @SendAfter datetime = NULL,
    @MessageID nvarchar(max) = NULL,
    @ExpireDate datetime = NULL,
    @CC nvarchar(max) = NULL,
    @BCC nvarchar(max) = NULL,
    @Source nvarchar(max) = NULL,
    @Priority nvarchar(255) = NULL,
    @ReplyTo nvarchar(255) = NULL,
    @ReplyName nvarchar(255) = NULL,
    @ServerMailID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [NL_MailsArchive]
WHERE (@MailID IS NULL OR [MailID] LIKE @MailID)
  AND (@Recipient IS NULL OR [Recipient] LIKE @Recipient)
  AND (@Subject IS NULL OR [Subject] LIKE @Subject)
  AND (@HtmlBody IS NULL OR [HtmlBody] LIKE @HtmlBody)
  AND (@Status IS NULL OR [Status] LIKE @Status)
  AND (@ErrorCount IS NULL OR [ErrorCount] = @ErrorCount)
  AND (@isSMS IS NULL OR [isSMS] = @isSMS)
  AND (@DeliveryReport IS NULL OR [DeliveryReport] LIKE @DeliveryReport)
  AND (@ProfileID IS NULL OR [ProfileID] LIKE @ProfileID)
  AND (@SendDate IS NULL OR [SendDate] = @SendDate)
  AND (@ErrorMessage IS NULL OR [ErrorMessage] LIKE @ErrorMessage)
  AND (@SendReport IS NULL OR [SendReport] LIKE @SendReport)
  AND (@Options IS NULL OR [Options] LIKE @Options)
  AND (@CREDATE IS NULL OR [CREDATE] = @CREDATE)
  AND (@CREUSER IS NULL OR [CREUSER] LIKE @CREUSER)
  AND (@UPDDATE IS NULL OR [UPDDATE] = @UPDDATE)
  AND (@UPDUSER IS NULL OR [UPDUSER] LIKE @UPDUSER)
  AND (@DepartmentID IS NULL OR [DepartmentID] LIKE @DepartmentID)
  AND (@SendAfter IS NULL OR [SendAfter] = @SendAfter)
  AND (@MessageID IS NULL OR [MessageID] LIKE @MessageID)
  AND (@ExpireDate IS NULL OR [ExpireDate] = @ExpireDate)
  AND (@CC IS NULL OR [CC] LIKE @CC)
  AND (@BCC IS NULL OR [BCC] LIKE @BCC)
  AND (@Source IS NULL OR [Source] LIKE @Source)
  AND (@Priority IS NULL OR [Priority] LIKE @Priority)
  AND (@ReplyTo IS NULL OR [ReplyTo] LIKE @ReplyTo)
  AND (@ReplyName IS NULL OR [ReplyName] LIKE @ReplyName)
  AND (@ServerMailID IS NULL OR [ServerMailID] LIKE @ServerMailID)
ORDER BY [MailID]
GO
CREATE PROCEDURE [dbo].[NL_MailsAttach_Update]
    @MailID nvarchar(50) = NULL OUTPUT,
    @FileID2 nvarchar(50) = NULL OUTPUT
AS
SET NOCOUNT ON
IF EXISTS (SELECT 1 FROM [NL_MailsAttach] WHERE [MailID] = @MailID AND [FileID2] = @FileID2)
    RETURN
    INSERT INTO [NL_MailsAttach] ([MailID], [FileID2]) VALUES (@MailID, @FileID2)
GO
CREATE PROCEDURE [dbo].[NL_MailsAttach_Remove]
    @MailID nvarchar(50) = NULL,
    @FileID2 nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [NL_MailsAttach] WHERE [MailID] = @MailID AND [FileID2] = @FileID2
GO
CREATE PROCEDURE [dbo].[NL_MailsAttach_Get]
AS
SET NOCOUNT ON
SELECT * FROM [NL_MailsAttach] ORDER BY [MailID], [FileID2]
GO
CREATE PROCEDURE [dbo].[NL_MailsAttach_Search]
    @MailID nvarchar(50) = NULL,
    @FileID2 nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [NL_MailsAttach]
WHERE (@MailID IS NULL OR [MailID] LIKE @MailID)
  AND (@FileID2 IS NULL OR [FileID2] LIKE @FileID2)
ORDER BY [MailID], [FileID2]
GO
CREATE PROCEDURE [dbo].[NL_MailsProfiles_Update]
    @ProfileID nvarchar(50) = NULL OUTPUT,
    @SMTPServer nvarchar(255) = NULL,
    @SMTPPort int = NULL,
    @POP3Server nvarchar(255) = NULL,
    @POP3Port int = NULL,
    @UserName nvarchar(255) = NULL,
    @Password nvarchar(255) = NULL,
    @SSL bit = NULL,
    @Authentication bit = NULL,
    @FromEmail nvarchar(255) = NULL,
    @DisplayName nvarchar(255) = NULL,
    @CheckPeriod nvarchar(255) = NULL,
    @CheckInterval int = NULL,
    @IsActive bit = NULL,
    @LeaveMsg bit = NULL,
    @POP3Enabled bit = NULL,
    @SMTPEnabled bit = NULL,
    @RPTEnabled bit = NULL,
    @ProfileType nvarchar(255) = NULL,
    @EnabLeSQLJOB bit = NULL,
    @SQLJOBQuery nvarchar(max) = NULL
AS
SET NOCOUNT ON
IF @ProfileID IS NULL OR @ProfileID = '' SET @ProfileID = CONVERT(nvarchar(50), NEWID())
IF EXISTS (SELECT 1 FROM [NL_MailsProfiles] WHERE [ProfileID] = @ProfileID)
    UPDATE [NL_MailsProfiles] SET [SMTPServer] = @SMTPServer, [SMTPPort] = @SMTPPort, [POP3Server] = @POP3Server, [POP3Port] = @POP3Port, [UserName] = @UserName, [Password] = @Password, [SSL] = @SSL, [Authentication] = @Authentication, [FromEmail] = @FromEmail, [DisplayName] = @DisplayName, [CheckPeriod] = @CheckPeriod, [CheckInterval] = @CheckInterval, [IsActive] = @IsActive, [LeaveMsg] = @LeaveMsg, [POP3Enabled] = @POP3Enabled, [SMTPEnabled] = @SMTPEnabled, [RPTEnabled] = @RPTEnabled, [ProfileType] = @ProfileType, [EnabLeSQLJOB] = @EnabLeSQLJOB, [SQLJOBQuery] = @SQLJOBQuery WHERE [ProfileID] = @ProfileID
ELSE
    INSERT INTO [NL_MailsProfiles] ([ProfileID], [SMTPServer], [SMTPPort], [POP3Server], [POP3Port], [UserName], [Password], [SSL], [Authentication], [FromEmail], [DisplayName], [CheckPeriod], [CheckInterval], [IsActive], [LeaveMsg], [POP3Enabled], [SMTPEnabled], [RPTEnabled], [ProfileType], [EnabLeSQLJOB], [SQLJOBQuery]) VALUES (@ProfileID, @SMTPServer, @SMTPPort, @POP3Server, @POP3Port, @UserName, @Password, @SSL, @Authentication, @FromEmail, @DisplayName, @CheckPeriod, @CheckInterval, @IsActive, @LeaveMsg, @POP3Enabled, @SMTPEnabled, @RPTEnabled, @ProfileType, @EnabLeSQLJOB, @SQLJOBQuery)
GO
CREATE PROCEDURE [dbo].[NL_MailsProfiles_Remove]
    @ProfileID nvarchar(50) = NULL
AS
SET NOCOUNT ON
DELETE FROM [NL_MailsProfiles] WHERE [ProfileID] = @ProfileID
GO
CREATE PROCEDURE [dbo].[NL_MailsProfiles_GetByID]
    @ProfileID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [NL_MailsProfiles] WHERE [ProfileID] = @ProfileID
GO
CREATE PROCEDURE [dbo].[NL_MailsProfiles_Search]
    @ProfileID nvarchar(50) = NULL,
    @SMTPServer nvarchar(255) = NULL,
    @SMTPPort int = NULL,
    @POP3Server nvarchar(255) = NULL,
    @POP3Port int = NULL,
    @UserName nvarchar(255) = NULL,
    @Password nvarchar(255) = NULL,
    @SSL bit = NULL,
    @Authentication bit = NULL,
    @FromEmail nvarchar(255) = NULL,
    @DisplayName nvarchar(255) = NULL,
    @CheckPeriod nvarchar(255) = NULL,
    @CheckInterval int = NULL,
    @IsActive bit = NULL,
    @LeaveMsg bit = NULL,
    @POP3Enabled bit = NULL,
    @SMTPEnabled bit = NULL,
    @RPTEnabled bit = NULL,
    @ProfileType nvarchar(255) = NULL,
    @EnabLeSQLJOB bit = NULL,
    @SQLJOBQuery nvarchar(max) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [NL_MailsProfiles]
WHERE (@ProfileID IS NULL OR [ProfileID] LIKE @ProfileID)
  AND (@SMTPServer IS NULL OR [SMTPServer] LIKE @SMTPServer)
  AND (@SMTPPort IS NULL OR [SMTPPort] = @SMTPPort)
  AND (@POP3Server IS NULL OR [POP3Server] LIKE @POP3Server)
  AND (@POP3Port IS NULL OR [POP3Port] = @POP3Port)
  AND (@UserName IS NULL OR [UserName] LIKE @UserName)
  AND (@Password IS NULL OR [Password] LIKE @Password)
  AND (@SSL IS NULL OR [SSL] = @SSL)
  AND (@Authentication IS NULL OR [Authentication] = @Authentication)
  AND (@FromEmail IS NULL OR [FromEmail] LIKE @FromEmail)
  AND (@DisplayName IS NULL OR [DisplayName] LIKE @DisplayName)
  AND (@CheckPeriod IS NULL OR [CheckPeriod] LIKE @CheckPeriod)
  AND (@CheckInterval IS NULL OR [CheckInterval] = @CheckInterval)
  AND (@IsActive IS NULL OR [IsActive] = @IsActive)
  AND (@LeaveMsg IS NULL OR [LeaveMsg] = @LeaveMsg)
  AND (@POP3Enabled IS NULL OR [POP3Enabled] = @POP3Enabled)
  AND (@SMTPEnabled IS NULL OR [SMTPEnabled] = @SMTPEnabled)
  AND (@RPTEnabled IS NULL OR [RPTEnabled] = @RPTEnabled)
  AND (@ProfileType IS NULL OR [ProfileType] LIKE @ProfileType)
  AND (@EnabLeSQLJOB IS NULL OR [EnabLeSQLJOB] = @EnabLeSQLJOB)
  AND (@SQLJOBQuery IS NULL OR [SQLJOBQuery] LIKE @SQLJOBQuery)
ORDER BY [ProfileID]
GO
-- NL_Mails: the full save and the short save both come here; the short one leaves out
-- CC, BCC, Source, Priority, ReplyTo, ReplyName and ServerMailID and sends @ErrorCount without a value,
-- and reads @CREDATE, @UPDDATE, @SendAfter and @ExpireDate back, so those are always given a date.
CREATE PROCEDURE [dbo].[NL_Mails_Update]
    @MailID nvarchar(50) = NULL OUTPUT,
    @Recipient nvarchar(max) = NULL,
    @CC nvarchar(max) = NULL,
    @BCC nvarchar(max) = NULL,
    @Subject nvarchar(max) = NULL,
    @HtmlBody nvarchar(max) = NULL,
    @Status nvarchar(255) = NULL,
    @ErrorCount int = NULL,
    @isSMS bit = NULL,
    @DeliveryReport nvarchar(max) = NULL,
    @ProfileID nvarchar(50) = NULL,
    @SendDate datetime = NULL,
    @ErrorMessage nvarchar(max) = NULL,
    @SendReport nvarchar(max) = NULL,
    @Options nvarchar(max) = NULL,
    @CREDATE datetime = NULL OUTPUT,
    @CREUSER nvarchar(255) = NULL,
    @UPDDATE datetime = NULL OUTPUT,
    @UPDUSER nvarchar(255) = NULL,
    @DepartmentID nvarchar(50) = NULL,
    @SendAfter datetime = NULL OUTPUT,
    @MessageID nvarchar(max) = NULL,
    @ExpireDate datetime = NULL OUTPUT,
    @Source nvarchar(max) = NULL,
    @Priority nvarchar(255) = NULL,
    @ReplyTo nvarchar(255) = NULL,
    @ReplyName nvarchar(255) = NULL,
    @ServerMailID nvarchar(50) = NULL
AS
SET NOCOUNT ON
IF @MailID IS NULL OR @MailID = '' SET @MailID = CONVERT(nvarchar(50), NEWID())
SET @ErrorCount = ISNULL(@ErrorCount, 0)
SET @isSMS = ISNULL(@isSMS, 0)
IF @CREDATE IS NULL SELECT @CREDATE = [CREDATE] FROM [NL_Mails] WHERE [MailID] = @MailID
SET @CREDATE = ISNULL(@CREDATE, GETDATE())
SET @UPDDATE = ISNULL(@UPDDATE, GETDATE())
SET @SendAfter = ISNULL(@SendAfter, @CREDATE)
SET @ExpireDate = ISNULL(@ExpireDate, DATEADD(day, 7, @SendAfter))
IF EXISTS (SELECT 1 FROM [NL_Mails] WHERE [MailID] = @MailID)
    UPDATE [NL_Mails] SET [Recipient] = @Recipient, [CC] = @CC, [BCC] = @BCC, [Subject] = @Subject, [HtmlBody] = @HtmlBody,
        [Status] = @Status, [ErrorCount] = @ErrorCount, [isSMS] = @isSMS, [DeliveryReport] = @DeliveryReport, [ProfileID] = @ProfileID,
        [SendDate] = @SendDate, [ErrorMessage] = @ErrorMessage, [SendReport] = @SendReport, [Options] = @Options, [CREDATE] = @CREDATE,
        [CREUSER] = @CREUSER, [UPDDATE] = @UPDDATE, [UPDUSER] = @UPDUSER, [DepartmentID] = @DepartmentID, [SendAfter] = @SendAfter,
        [MessageID] = @MessageID, [ExpireDate] = @ExpireDate, [Source] = @Source, [Priority] = @Priority, [ReplyTo] = @ReplyTo,
        [ReplyName] = @ReplyName, [ServerMailID] = @ServerMailID
    WHERE [MailID] = @MailID
ELSE
    INSERT INTO [NL_Mails] ([MailID], [Recipient], [CC], [BCC], [Subject], [HtmlBody], [Status], [ErrorCount], [isSMS], [DeliveryReport],
        [ProfileID], [SendDate], [ErrorMessage], [SendReport], [Options], [CREDATE], [CREUSER], [UPDDATE], [UPDUSER], [DepartmentID],
        [SendAfter], [MessageID], [ExpireDate], [Source], [Priority], [ReplyTo], [ReplyName], [ServerMailID])
    VALUES (@MailID, @Recipient, @CC, @BCC, @Subject, @HtmlBody, @Status, @ErrorCount, @isSMS, @DeliveryReport,
        @ProfileID, @SendDate, @ErrorMessage, @SendReport, @Options, @CREDATE, @CREUSER, @UPDDATE, @UPDUSER, @DepartmentID,
        @SendAfter, @MessageID, @ExpireDate, @Source, @Priority, @ReplyTo, @ReplyName, @ServerMailID)
GO
CREATE PROCEDURE [dbo].[NL_Mails_GetByStatus]
    @Status nvarchar(255) = NULL,
    @ProfileID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [NL_Mails]
WHERE [Status] = @Status AND (@ProfileID IS NULL OR [ProfileID] = @ProfileID)
ORDER BY [CREDATE], [MailID]
GO
CREATE PROCEDURE [dbo].[NL_Mails_UpdateBasic]
    @MailID nvarchar(50) = NULL,
    @Status nvarchar(255) = NULL,
    @SendDate datetime = NULL,
    @ErrorCount int = NULL,
    @ErrorMessage nvarchar(max) = NULL,
    @DeliveryReport nvarchar(max) = NULL
AS
SET NOCOUNT ON
UPDATE [NL_Mails] SET [Status] = @Status, [SendDate] = @SendDate, [ErrorCount] = @ErrorCount, [ErrorMessage] = @ErrorMessage,
    [DeliveryReport] = @DeliveryReport, [UPDDATE] = GETDATE()
WHERE [MailID] = @MailID
GO
CREATE PROCEDURE [dbo].[NL_Mails_UpdateStatus]
    @MailID nvarchar(50) = NULL,
    @Status nvarchar(255) = NULL
AS
SET NOCOUNT ON
UPDATE [NL_Mails] SET [Status] = @Status, [UPDDATE] = GETDATE() WHERE [MailID] = @MailID
GO
-- The delivery report is matched by recipient, so every message to that recipient gets it.
CREATE PROCEDURE [dbo].[NL_Mails_UpdateReport]
    @Recipient nvarchar(max) = NULL,
    @DeliveryReport nvarchar(max) = NULL
AS
SET NOCOUNT ON
UPDATE [NL_Mails] SET [DeliveryReport] = @DeliveryReport, [UPDDATE] = GETDATE() WHERE [Recipient] = @Recipient
GO
-- Sent messages (the Sended* statuses of dtNL_Mails.Status, stored by name) move to the archive.
CREATE PROCEDURE [dbo].[NL_Mails_MoveToArchive]
AS
SET NOCOUNT ON
INSERT INTO [NL_MailsArchive] ([MailID], [Recipient], [Subject], [HtmlBody], [Status], [ErrorCount], [isSMS], [DeliveryReport],
    [ProfileID], [SendDate], [ErrorMessage], [SendReport], [Options], [CREDATE], [CREUSER], [UPDDATE], [UPDUSER], [DepartmentID],
    [SendAfter], [MessageID], [ExpireDate], [CC], [BCC], [Source], [Priority], [ReplyTo], [ReplyName], [ServerMailID])
SELECT [MailID], [Recipient], [Subject], [HtmlBody], [Status], [ErrorCount], [isSMS], [DeliveryReport],
    [ProfileID], [SendDate], [ErrorMessage], [SendReport], [Options], [CREDATE], [CREUSER], [UPDDATE], [UPDUSER], [DepartmentID],
    [SendAfter], [MessageID], [ExpireDate], [CC], [BCC], [Source], [Priority], [ReplyTo], [ReplyName], [ServerMailID]
FROM [NL_Mails]
WHERE [Status] IN ('Sended', 'SendedOK', 'SendedConfirm', 'SendedWithConfirm')
  AND [MailID] NOT IN (SELECT [MailID] FROM [NL_MailsArchive])
DELETE FROM [NL_Mails] WHERE [MailID] IN (SELECT [MailID] FROM [NL_MailsArchive])
GO
CREATE PROCEDURE [dbo].[NL_Mails_GetByServerID]
    @ServerMailID nvarchar(50) = NULL,
    @ProfileID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [NL_Mails] WHERE [ServerMailID] = @ServerMailID AND [ProfileID] = @ProfileID
GO
CREATE PROCEDURE [dbo].[NL_MailsArchive_GetByServerID]
    @ServerMailID nvarchar(50) = NULL,
    @ProfileID nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [NL_MailsArchive] WHERE [ServerMailID] = @ServerMailID AND [ProfileID] = @ProfileID
GO
-- Called with both keys (DB_GetByID) and with @MailID alone (DB_GetByMailID: all files of a mail).
CREATE PROCEDURE [dbo].[NL_MailsAttach_GetByID]
    @MailID nvarchar(50) = NULL,
    @FileID2 nvarchar(50) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [NL_MailsAttach] WHERE [MailID] = @MailID AND (@FileID2 IS NULL OR [FileID2] = @FileID2)
ORDER BY [FileID2]
GO
-- Without @CompName every profile; with it the active profiles bound to that computer or to none.
CREATE PROCEDURE [dbo].[NL_MailsProfiles_Get]
    @CompName nvarchar(255) = NULL
AS
SET NOCOUNT ON
SELECT * FROM [NL_MailsProfiles]
WHERE @CompName IS NULL OR ([IsActive] = 1 AND ([CompName] IS NULL OR [CompName] = '' OR [CompName] = @CompName))
ORDER BY [ProfileID]
GO
