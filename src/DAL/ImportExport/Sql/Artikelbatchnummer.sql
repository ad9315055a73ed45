-- Artikelbatchnummer: prüft die Zeile, fügt sie ein, wenn alles stimmt, und gibt den Status zurück.
WITH Pruefung AS (
    SELECT CASE
        WHEN NOT EXISTS (SELECT 1 FROM $ARTIKEL$ WHERE Artikelnummer = @Artikelnummer) THEN -1
        WHEN EXISTS (SELECT 1 FROM $ARTIKELBATCHNUMMERN$ WHERE Artikelnummer = @Artikelnummer AND Batchnummer = @Batchnummer) THEN -2
        ELSE 0 END AS Status
), Einfuegen AS (
    INSERT INTO $ARTIKELBATCHNUMMERN$ (Artikelnummer, Batchnummer, MatchCode, Bezeichnung, ErstelltAm)
    SELECT @Artikelnummer, @Batchnummer, @MatchCode, @Bezeichnung, @ErstelltAm FROM Pruefung WHERE Status = 0
)
SELECT Status FROM Pruefung
