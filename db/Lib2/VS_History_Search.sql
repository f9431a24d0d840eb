SELECT [ID], [UserID], [Url], [CreDate] FROM [VS_History]
WHERE (@ID IS NULL OR @ID = 0 OR [ID] = @ID) AND (@UserID IS NULL OR [UserID] LIKE @UserID)
  AND (@Url IS NULL OR [Url] LIKE @Url) AND (@CreDate IS NULL OR [CreDate] = @CreDate)
ORDER BY [ID]
