-- Konstantenliste: prüft die Zeile, fügt sie ein, wenn alles stimmt, und gibt den Status zurück.
WITH Pruefung AS (
    SELECT CASE
        WHEN EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = @Kennung AND Nummer = @Nummer) THEN -1
        ELSE 0 END AS Status
), Einfuegen AS (
    INSERT INTO $KONSTANTEN$ (Kennung, Nummer, Bezeichnung, Wert, Steuerkonstante)
    SELECT @Kennung, @Nummer, @Bezeichnung, @Wert, CAST(@Steuerkonstante AS INT) FROM Pruefung WHERE Status = 0
)
SELECT Status FROM Pruefung
