-- A table of parts for trying the form designer (AutoCreate, GenUpdate, Documentation) without touching the sample Customers.
CREATE TABLE [dbo].[VD_Parts] (
    [PartID] int IDENTITY(1,1) NOT NULL,
    [PartName] nvarchar(100) NULL,
    [Qty] int NULL,
    CONSTRAINT [PK_VD_Parts] PRIMARY KEY ([PartID])
)
GO
INSERT INTO [VD_Parts] ([PartName], [Qty]) VALUES (N'Śruba M8', 120)
INSERT INTO [VD_Parts] ([PartName], [Qty]) VALUES (N'Nakrętka M8', 80)
GO
