-- Refuses a delivery whose line holds a variable weight item but no total weight.
CREATE OR REPLACE FUNCTION TORDENIA_SP_TORTATIATransactionNotification(object_type varchar, transaction_type char, list_of_cols_val_tab_del varchar,
    OUT error int, OUT error_message varchar)
AS $$
BEGIN
    error := 0;
    IF object_type = '15' AND transaction_type IN ('A', 'U') AND EXISTS (
        SELECT 1 FROM DLN1 JOIN OITM ON OITM.ItemCode = DLN1.ItemCode
        WHERE DLN1.DocEntry = list_of_cols_val_tab_del::int
            AND OITM.U_TORDENIA_TORTATIA_IVAW = 'Y'
            AND COALESCE(DLN1.U_TORDENIA_TORTATIA_TOWE, 0) = 0) THEN
        error := 1;
        error_message := 'Enter the total weight of each variable weight item line';
    END IF;
END;
$$ LANGUAGE plpgsql;
