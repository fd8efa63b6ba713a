-- The site's database: tables, stored procedures and the login named in Web.config.
CREATE DATABASE OrderDB;
USE OrderDB;

CREATE TABLE UserAccounts (
    Id INT AUTO_INCREMENT PRIMARY KEY,
    FirstName VARCHAR(100) NOT NULL,
    LastName VARCHAR(100) NOT NULL,
    AuditFields_InsertDate DATETIME NOT NULL,
    AuditFields_UpdateDate DATETIME NOT NULL
);

CREATE TABLE Addresses (
    Id INT AUTO_INCREMENT PRIMARY KEY,
    Address1 VARCHAR(100) NOT NULL,
    Address2 VARCHAR(100) NULL,
    City VARCHAR(100) NOT NULL,
    State VARCHAR(100) NOT NULL,
    Zip VARCHAR(20) NOT NULL,
    AuditFields_InsertDate DATETIME NOT NULL,
    AuditFields_UpdateDate DATETIME NOT NULL,
    UserAccountId INT NOT NULL,
    FOREIGN KEY (UserAccountId) REFERENCES UserAccounts (Id)
);

CREATE PROCEDURE UserAccounts_SelectAll()
    SELECT Id, FirstName, LastName, AuditFields_InsertDate, AuditFields_UpdateDate FROM UserAccounts;

CREATE PROCEDURE UserAccounts_SelectById(IN UserAccountId INT)
    SELECT Id, FirstName, LastName, AuditFields_InsertDate, AuditFields_UpdateDate FROM UserAccounts WHERE Id = UserAccountId;

CREATE USER ordersystem@localhost IDENTIFIED BY 'ordersystem';
GRANT ALL ON OrderDB.* TO ordersystem@localhost;
