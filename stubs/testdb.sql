-- TestDB on MariaDB, standing in for the SQL Server database: the mapping's tables and column
-- types, and the user that the tests and the example log in as.
CREATE DATABASE IF NOT EXISTS TestDB;
USE TestDB;
DROP TABLE IF EXISTS customers, kala, kharid;
CREATE TABLE customers (CusID INT NOT NULL AUTO_INCREMENT PRIMARY KEY, name NVARCHAR(50), tell NCHAR(10), adres NVARCHAR(50));
CREATE TABLE kala (kala_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY, name_kala NVARCHAR(50), gheymat DECIMAL(18,0), sherkat NVARCHAR(50));
CREATE TABLE kharid (cus_ID INT, kala_ID INT, tedad INT);
CREATE USER IF NOT EXISTS 'bank'@'127.0.0.1' IDENTIFIED BY 'bank';
GRANT ALL ON TestDB.* TO 'bank'@'127.0.0.1';
