CREATE TABLE Employee (Id int, Name varchar(50));
INSERT INTO Employee VALUES (1, 'Ann');
INSERT INTO Employee VALUES (2, NULL);
