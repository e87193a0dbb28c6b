-- Seed of the SQL Server stand-in: SalesDB holds encrypted objects of each kind and one
-- unencrypted procedure; ArchiveDB is an export target with the same table.
CREATE DATABASE SalesDB
GO
CREATE DATABASE ArchiveDB
GO
USE ArchiveDB
GO
CREATE TABLE dbo.Orders (OrderId int PRIMARY KEY, Amount money)
GO
CREATE PROCEDURE dbo.usp_PurgeArchive WITH ENCRYPTION AS DELETE FROM dbo.Orders
GO
USE SalesDB
GO
CREATE TABLE dbo.Orders (OrderId int PRIMARY KEY, Amount money)
GO
CREATE PROCEDURE dbo.usp_GetOrders
WITH ENCRYPTION
AS
SELECT OrderId, Amount FROM dbo.Orders
GO
CREATE PROCEDURE dbo.usp_AddOrder @OrderId int, @Amount money
WITH ENCRYPTION
AS
INSERT INTO dbo.Orders (OrderId, Amount) VALUES (@OrderId, @Amount)
GO
CREATE PROCEDURE dbo.usp_CountOrders
AS
SELECT COUNT(*) FROM dbo.Orders
GO
CREATE TRIGGER dbo.trg_Orders_Insert ON dbo.Orders WITH ENCRYPTION AFTER INSERT AS PRINT 'Order added'
GO
CREATE FUNCTION dbo.fn_OrderTotal() RETURNS money WITH ENCRYPTION AS BEGIN RETURN (SELECT SUM(Amount) FROM dbo.Orders) END
GO
CREATE VIEW dbo.vw_BigOrders WITH ENCRYPTION AS SELECT OrderId, Amount FROM dbo.Orders WHERE Amount > 1000
GO
CREATE TRIGGER trg_Sales_Ddl ON DATABASE WITH ENCRYPTION FOR CREATE_TABLE AS PRINT 'Table created'
GO
