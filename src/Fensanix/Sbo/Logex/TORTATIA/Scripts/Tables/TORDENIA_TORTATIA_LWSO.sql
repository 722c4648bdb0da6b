-- Weights of sales order lines.
CREATE TABLE IF NOT EXISTS TORDENIA_TORTATIA_LWSO
(
    DocEntry int NOT NULL,
    LineNum int NOT NULL,
    Weight numeric(19, 6),
    PRIMARY KEY (DocEntry, LineNum)
);
