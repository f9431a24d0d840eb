SELECT [ID], [UserID], [Url], [CreDate] FROM [VS_History] ORDER BY [ID]
