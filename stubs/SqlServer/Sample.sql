-- Sample database (Sample.db), made by the stand-in when its data folder holds no database.
CREATE TABLE Sales (Id INT PRIMARY KEY, Region NVARCHAR(50), Product NVARCHAR(50), Year INT, Amount FLOAT, SaleDate DATETIME);
INSERT INTO Sales VALUES (1, 'North', 'Apples', 2006, 120.5, '2006-03-15');
INSERT INTO Sales VALUES (2, 'North', 'Pears', 2006, 80, '2006-07-02');
INSERT INTO Sales VALUES (3, 'South', 'Apples', 2006, 150, '2006-05-20');
INSERT INTO Sales VALUES (4, 'South', 'Pears', 2006, 95.25, '2006-11-11');
INSERT INTO Sales VALUES (5, 'North', 'Apples', 2007, 135, '2007-02-08');
INSERT INTO Sales VALUES (6, 'North', 'Pears', 2007, 88, '2007-06-30');
INSERT INTO Sales VALUES (7, 'South', 'Apples', 2007, 160.75, '2007-04-12');
INSERT INTO Sales VALUES (8, 'South', 'Pears', 2007, 102, '2007-09-25');
INSERT INTO Sales VALUES (9, 'North', 'Apples', 2008, 142, '2008-01-19');
INSERT INTO Sales VALUES (10, 'South', 'Pears', 2008, 110.5, '2008-08-03');
CREATE TABLE Products (Product NVARCHAR(50) PRIMARY KEY, Price FLOAT, InStock BIT, Added DATETIME);
INSERT INTO Products VALUES ('Apples', 1.2, 1, '2005-01-10 08:30:00');
INSERT INTO Products VALUES ('Pears', 1.5, 0, '2005-02-14 12:00:00');
