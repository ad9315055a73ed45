-- Preise: prüft die Zeile, fügt sie ein, wenn alles stimmt, und gibt den Status zurück.
WITH Pruefung AS (
    SELECT CASE
        WHEN NOT EXISTS (SELECT 1 FROM $ARTIKEL$ WHERE Artikelnummer = @Artikelnummer) THEN -1
        WHEN @Preisliste <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'PREISLISTE' AND Nummer = @Preisliste) THEN -2
        WHEN @VerrechnungsmengeEinheit <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'VERRECHNUNGSMENGEEINHEIT' AND Nummer = @VerrechnungsmengeEinheit) THEN -3
        WHEN EXISTS (SELECT 1 FROM $PREISE$ WHERE Artikelnummer = @Artikelnummer AND Preisliste = @Preisliste AND GültikkeitAb = @GültikkeitAb) THEN -5
        ELSE 0 END AS Status
), Einfuegen AS (
    INSERT INTO $PREISE$ (Artikelnummer, Preisliste, GültikkeitAb, Verrechnungsmenge, VerrechnungsmengeEinheit, Verkaufspreis)
    SELECT @Artikelnummer, @Preisliste, @GültikkeitAb, @Verrechnungsmenge, @VerrechnungsmengeEinheit, @Verkaufspreis FROM Pruefung WHERE Status = 0
)
SELECT Status FROM Pruefung
