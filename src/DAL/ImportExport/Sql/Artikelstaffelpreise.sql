-- Artikelstaffelpreise: prüft die Zeile, fügt sie ein, wenn alles stimmt, und gibt den Status zurück.
WITH Pruefung AS (
    SELECT CASE
        WHEN NOT EXISTS (SELECT 1 FROM $ARTIKEL$ WHERE Artikelnummer = @Artikelnummer) THEN -1
        WHEN EXISTS (SELECT 1 FROM $ARTIKELSTAFFELPREISE$ WHERE Artikelnummer = @Artikelnummer) THEN -2
        ELSE 0 END AS Status
), Einfuegen AS (
    INSERT INTO $ARTIKELSTAFFELPREISE$ (Artikelnummer, Ab_Menge1, Preis1, Ab_Menge2, Preis2, Ab_Menge3, Preis3, Ab_Menge4, Preis4, Ab_Menge5, Preis5, Ab_Menge6, Preis6, Ab_Menge7, Preis7, Ab_Menge8, Preis8, Ab_Menge9, Preis9, Ab_Menge10, Preis10)
    SELECT @Artikelnummer, @Ab_Menge1, @Preis1, @Ab_Menge2, @Preis2, @Ab_Menge3, @Preis3, @Ab_Menge4, @Preis4, @Ab_Menge5, @Preis5, @Ab_Menge6, @Preis6, @Ab_Menge7, @Preis7, @Ab_Menge8, @Preis8, @Ab_Menge9, @Preis9, @Ab_Menge10, @Preis10 FROM Pruefung WHERE Status = 0
)
SELECT Status FROM Pruefung
