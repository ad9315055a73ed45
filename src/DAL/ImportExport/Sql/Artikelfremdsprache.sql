-- Artikelfremdsprache: prüft die Zeile, fügt sie ein, wenn alles stimmt, und gibt den Status zurück.
WITH Pruefung AS (
    SELECT CASE
        WHEN NOT EXISTS (SELECT 1 FROM $ARTIKEL$ WHERE Artikelnummer = @Artikelnummer) THEN -1
        WHEN EXISTS (SELECT 1 FROM $ARTIKELFREMDSPRACHE$ WHERE Artikelnummer = @Artikelnummer AND Sprache = @Sprache) THEN -2
        WHEN @Sprache <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'SPRACHE' AND Nummer = @Sprache) THEN -3
        ELSE 0 END AS Status
), Einfuegen AS (
    INSERT INTO $ARTIKELFREMDSPRACHE$ (Artikelnummer, Sprache, Bezeichnung, Verpackungsmengeeinheit, Verrechnungsmengeeinheit)
    SELECT @Artikelnummer, @Sprache, @Bezeichnung, @Verpackungsmengeeinheit, @Verrechnungsmengeeinheit FROM Pruefung WHERE Status = 0
)
SELECT Status FROM Pruefung
