SELECT [GroupID], [GroupName] FROM [VS_Groups]
WHERE (@GroupID IS NULL OR [GroupID] LIKE @GroupID) AND (@GroupName IS NULL OR [GroupName] LIKE @GroupName)
ORDER BY [GroupID]
