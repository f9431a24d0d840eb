SELECT [ImportItemID], [ImportID], [Name], [Description], [Query], [FileType], [CommitQuery], [Separator], [StartRow], [Order], [SheetName], [PreQuery], [ErrEvent], [NoUsed] FROM [VS_ImportItems]
WHERE (@ImportItemID IS NULL OR [ImportItemID] LIKE @ImportItemID) AND (@ImportID IS NULL OR [ImportID] LIKE @ImportID)
  AND (@Name IS NULL OR [Name] LIKE @Name) AND (@Description IS NULL OR [Description] LIKE @Description)
  AND (@Query IS NULL OR [Query] LIKE @Query) AND (@FileType IS NULL OR [FileType] LIKE @FileType)
  AND (@CommitQuery IS NULL OR [CommitQuery] LIKE @CommitQuery) AND (@Separator IS NULL OR [Separator] LIKE @Separator)
  AND (@StartRow IS NULL OR [StartRow] = @StartRow) AND (@Order IS NULL OR [Order] = @Order)
  AND (@SheetName IS NULL OR [SheetName] LIKE @SheetName) AND (@PreQuery IS NULL OR [PreQuery] LIKE @PreQuery)
  AND (@ErrEvent IS NULL OR [ErrEvent] = @ErrEvent) AND (@NoUsed IS NULL OR [NoUsed] = @NoUsed)
ORDER BY [ImportID], [Order], [ImportItemID]
