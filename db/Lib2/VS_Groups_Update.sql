IF @GroupID IS NULL OR @GroupID = '' SET @GroupID = CONVERT(nvarchar(50), NEWID())
IF EXISTS (SELECT 1 FROM [VS_Groups] WHERE [GroupID] = @GroupID)
    UPDATE [VS_Groups] SET [GroupName] = @GroupName WHERE [GroupID] = @GroupID
ELSE
    INSERT INTO [VS_Groups] ([GroupID], [GroupName]) VALUES (@GroupID, @GroupName)
