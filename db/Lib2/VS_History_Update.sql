IF @ID IS NULL OR @ID = 0 OR NOT EXISTS (SELECT 1 FROM [VS_History] WHERE [ID] = @ID)
BEGIN
    INSERT INTO [VS_History] ([UserID], [Url], [CreDate]) VALUES (@UserID, @Url, ISNULL(@CreDate, GETDATE()))
    SET @ID = SCOPE_IDENTITY()
END
ELSE
    UPDATE [VS_History] SET [UserID] = @UserID, [Url] = @Url, [CreDate] = ISNULL(@CreDate, [CreDate]) WHERE [ID] = @ID
