IF @ImportItemID IS NULL OR @ImportItemID = '' SET @ImportItemID = CONVERT(nvarchar(50), NEWID())
IF EXISTS (SELECT 1 FROM [VS_ImportItems] WHERE [ImportID] = @ImportID AND [ImportItemID] = @ImportItemID)
    UPDATE [VS_ImportItems] SET [Name] = @Name, [Description] = @Description, [Query] = @Query, [FileType] = @FileType,
        [CommitQuery] = @CommitQuery, [Separator] = @Separator, [StartRow] = @StartRow, [Order] = @Order, [SheetName] = @SheetName,
        [PreQuery] = @PreQuery, [ErrEvent] = @ErrEvent, [NoUsed] = @NoUsed
    WHERE [ImportID] = @ImportID AND [ImportItemID] = @ImportItemID
ELSE
    INSERT INTO [VS_ImportItems] ([ImportItemID], [ImportID], [Name], [Description], [Query], [FileType], [CommitQuery], [Separator],
        [StartRow], [Order], [SheetName], [PreQuery], [ErrEvent], [NoUsed])
    VALUES (@ImportItemID, @ImportID, @Name, @Description, @Query, @FileType, @CommitQuery, @Separator,
        @StartRow, @Order, @SheetName, @PreQuery, @ErrEvent, @NoUsed)
