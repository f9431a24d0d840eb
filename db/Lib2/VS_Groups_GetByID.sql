SELECT [GroupID], [GroupName] FROM [VS_Groups] WHERE [GroupID] = @GroupID
