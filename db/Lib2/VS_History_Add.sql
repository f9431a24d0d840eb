INSERT INTO [VS_History] ([UserID], [DepID], [Url], [Method], [EventSource], [CreDate])
VALUES (@UserID, @DepID, @Url, @Method, @EventSource, GETDATE())
