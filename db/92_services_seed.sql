-- What the web services (006) work on: an SMS profile with queued messages, the orders that ShopData's
-- sample queries read, and one remote script for VisionData.exec.
INSERT INTO [NL_MailsProfiles] ([ProfileID], [ProfileType], [IsActive], [SMTPEnabled], [DisplayName], [CheckPeriod], [CheckInterval])
VALUES ('SMS', 'SMS', 1, 0, N'Bramka SMS', 'M', 5)
INSERT INTO [NL_Mails] ([MailID], [Recipient], [Subject], [HtmlBody], [Status], [ErrorCount], [isSMS], [ProfileID], [CREDATE], [CREUSER])
VALUES ('SMS-1', '+48600100200', N'Przypomnienie', N'Termin płatności faktury mija jutro.', 'ToSend', 0, 1, 'SMS', GETDATE(), 'ADMIN')
INSERT INTO [NL_Mails] ([MailID], [Recipient], [Subject], [HtmlBody], [Status], [ErrorCount], [isSMS], [ProfileID], [CREDATE], [CREUSER])
VALUES ('SMS-2', '+48600300400', N'Zamówienie', N'Zamówienie zostało wysłane.', 'ToSend', 0, 1, 'SMS', GETDATE(), 'ADMIN')
GO
CREATE TABLE [dbo].[Orders] (
    [OrderID] int IDENTITY(1,1) NOT NULL,
    [CustomerID] int NOT NULL,
    [Item] nvarchar(100) NOT NULL,
    [Quantity] int NOT NULL,
    [Price] decimal(18,2) NOT NULL,
    CONSTRAINT [PK_Orders] PRIMARY KEY ([OrderID])
)
GO
INSERT INTO [Orders] ([CustomerID], [Item], [Quantity], [Price]) VALUES (1, N'Papier A4', 10, 19.99)
INSERT INTO [Orders] ([CustomerID], [Item], [Quantity], [Price]) VALUES (1, N'Toner', 2, 249.00)
INSERT INTO [Orders] ([CustomerID], [Item], [Quantity], [Price]) VALUES (2, N'Segregator', 5, 8.50)
INSERT INTO [VS_RemoteScript] ([Code], [ScriptBody], [IsActive])
VALUES ('CUSTOMER_CITY', N'UPDATE [Customers] SET [City] = @City WHERE [CustomerID] = @CustomerID; SELECT [CustomerID], [Name], [City], @Code AS [Code] FROM [Customers] WHERE [CustomerID] = @CustomerID', 1)
GO
