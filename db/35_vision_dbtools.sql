-- Vision database tools and audit (TableCreator, TableManager, AuditConfig, Audit).
-- The audit triggers AuditConfig writes take the user from dbo.SYUserActivity (lSid = @@spid);
-- the form engine records the user of each connection in VS_SPID (SPID_CheckUpdate).
CREATE VIEW [dbo].[SYUserActivity]
AS
SELECT [SPID] AS [lSid], [UserID] FROM [dbo].[VS_SPID]
GO
