DELETE FROM [VS_ImportItems] WHERE [ImportID] = @ImportID AND [ImportItemID] = @ImportItemID
