CREATE TABLE TORDENIA_EXT (Code varchar(50) PRIMARY KEY, Name varchar(100), ExtensionTypeCode varchar(50), Type varchar(254));
CREATE TABLE TORDENIA_WFSC (InternalKey serial PRIMARY KEY, Name varchar(100) UNIQUE, ExecutionType varchar(20), Source text, Assembly bytea);
CREATE VIEW TORDENIA_WF AS SELECT Name, 'TORDENIA_WFSC'::varchar AS ObjType, InternalKey FROM TORDENIA_WFSC;
