-- Aktivitaet: prüft die Zeile, fügt sie ein, wenn alles stimmt, und gibt den Status zurück.
WITH Pruefung AS (
    SELECT CASE
        WHEN @Erfasser <> 0 AND NOT EXISTS (SELECT 1 FROM $ADRESSEN$ WHERE Nummer = @Erfasser) THEN -1
        WHEN @Verantwortlicher <> 0 AND NOT EXISTS (SELECT 1 FROM $ADRESSEN$ WHERE Nummer = @Verantwortlicher) THEN -2
        WHEN @Kontakt <> 0 AND NOT EXISTS (SELECT 1 FROM $ADRESSEN$ WHERE Nummer = @Kontakt) THEN -3
        WHEN @Status <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'STATUS' AND Nummer = @Status) THEN -4
        WHEN EXISTS (SELECT 1 FROM $AKTIVITAETEN$ WHERE ErfassungsDatum = @ErfassungsDatum AND Erfasser = @Erfasser AND Termin = @Termin AND Kontakt = @Kontakt AND Beschreibung = @Beschreibung) THEN -5
        ELSE 0 END AS Status
), Einfuegen AS (
    INSERT INTO $AKTIVITAETEN$ (ErfassungsDatum, Beschreibung, Termin, Bemerkung, Status, Erfasser, Verantwortlicher, Kontakt)
    SELECT @ErfassungsDatum, @Beschreibung, @Termin, @Bemerkung, @Status, @Erfasser, @Verantwortlicher, @Kontakt FROM Pruefung WHERE Status = 0
)
SELECT Status FROM Pruefung
