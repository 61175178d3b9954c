-- Sample schema for the SQL Server stand-in: tables in SQL Server's types.
CREATE TABLE Users (
    ID int NOT NULL PRIMARY KEY,
    UserName nvarchar(50) NOT NULL,
    Email varchar(100) NULL,
    Age smallint NULL,
    IsActive bit NOT NULL,
    CreatedAt datetime NULL
);

CREATE TABLE Orders (
    OrderID bigint NOT NULL PRIMARY KEY,
    UserID int NOT NULL,
    Amount decimal(18, 2) NOT NULL,
    Rate float NULL,
    Token uniqueidentifier NULL,
    Photo varbinary(200) NULL
);

CREATE TABLE 用户表 (
    ID号 int NOT NULL,
    用户名 nvarchar(20) NOT NULL,
    备注 nvarchar(200) NULL
);
