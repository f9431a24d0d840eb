DELETE FROM [VS_Groups] WHERE [GroupID] = @GroupID
