-- Einstandspreise: prüft die Zeile, fügt sie ein, wenn alles stimmt, und gibt den Status zurück.
WITH Pruefung AS (
    SELECT CASE
        WHEN NOT EXISTS (SELECT 1 FROM $ARTIKEL$ WHERE Artikelnummer = @Artikelnummer) THEN -1
        WHEN NOT EXISTS (SELECT 1 FROM $ADRESSEN$ WHERE Nummer = @Lieferantnummer) THEN -2
        WHEN @Währung <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'WÄHRUNG' AND Nummer = @Währung) THEN -3
        WHEN @VerrechnungsmengeEinheit <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'VERRECHNUNGSMENGEEINHEIT' AND Nummer = @VerrechnungsmengeEinheit) THEN -4
        WHEN EXISTS (SELECT 1 FROM $EINSTANDSPREISE$ WHERE Artikelnummer = @Artikelnummer AND Lieferantnummer = @Lieferantnummer) THEN -5
        ELSE 0 END AS Status
), Einfuegen AS (
    INSERT INTO $EINSTANDSPREISE$ (Artikelnummer, Lieferantnummer, Lieferant_Matchcode, Lieferant_Artikelnummer, Lieferant_Bezeichnung, Produzent, Einkaufspreis, Währung, Verrechnungsmenge, VerrechnungsmengeEinheit, VerrechnungsAMenge, Einkaufsfaktor, Verkaufsfaktor, Lieferant_Einkaufspreis, Lieferant_Einstandspreis, Lieferant_Bemerkung, Datum, EAN_Nummer)
    SELECT @Artikelnummer, @Lieferantnummer, @Lieferant_Matchcode, @Lieferant_Artikelnummer, @Lieferant_Bezeichnung, @Produzent, @Einkaufspreis, @Währung, @Verrechnungsmenge, @VerrechnungsmengeEinheit, @VerrechnungsAMenge, @Einkaufsfaktor, @Verkaufsfaktor, @Lieferant_Einkaufspreis, @Lieferant_Einstandspreis, @Lieferant_Bemerkung, @Datum, @EAN_Nummer FROM Pruefung WHERE Status = 0
)
SELECT Status FROM Pruefung
