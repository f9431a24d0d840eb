SELECT [GroupID], [GroupName] FROM [VS_Groups] ORDER BY [GroupName], [GroupID]
