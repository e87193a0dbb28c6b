-- Seed of a second SQL Server stand-in, an export target on another server: one database,
-- Archive, with the table that SalesDB's trigger needs.
CREATE DATABASE Archive
GO
USE Archive
GO
CREATE TABLE dbo.Orders (OrderId int PRIMARY KEY, Amount money)
GO
