SELECT [ID], [UserID], [Url], [CreDate] FROM [VS_History] WHERE [ID] = @ID
