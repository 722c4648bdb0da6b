-- Company database of the DI API stand-in, with one item on one delivery line.
CREATE TABLE OITM (ItemCode varchar(50) PRIMARY KEY, ItemName varchar(100));
CREATE TABLE DLN1 (DocEntry int, LineNum int, ItemCode varchar(50), Quantity numeric(19, 6), PRIMARY KEY (DocEntry, LineNum));
CREATE TABLE CUFD (TableID varchar(20), FieldID int, AliasID varchar(50), Descr varchar(80), PRIMARY KEY (TableID, FieldID));
INSERT INTO OITM VALUES ('A0001', 'Cheese');
INSERT INTO DLN1 VALUES (1, 0, 'A0001', 2);
