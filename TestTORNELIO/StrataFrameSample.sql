-- The database of OrdersBO (its Database, TableSchema and TableName) with a few sample orders.
-- Loaded with psql as the postgres user, which the programs use over TCP with this password.
ALTER USER postgres PASSWORD 'postgres';
DROP DATABASE IF EXISTS "StrataFrameSample" WITH (FORCE);
CREATE DATABASE "StrataFrameSample";
\c StrataFrameSample
CREATE SCHEMA dbo;
CREATE TABLE dbo.Orders (
	or_pk int PRIMARY KEY,
	or_cust_pk int NOT NULL,
	or_ponumber varchar(25) NOT NULL,
	or_Created timestamp NOT NULL,
	or_Version int NOT NULL
);
INSERT INTO dbo.Orders VALUES
	(1, 2627, 'PO-2627-A', '2009-08-03 10:15', 1),
	(2, 1001, 'PO-1001-A', '2009-08-04 09:00', 1),
	(3, 2627, 'PO-2627-B', '2009-08-11 14:30', 2),
	(4, 1001, 'PO-1001-B', '2009-08-12 16:45', 1),
	(5, 2627, 'PO-2627-C', '2009-08-20 08:05', 1);
