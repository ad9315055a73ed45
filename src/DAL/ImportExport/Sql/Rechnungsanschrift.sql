-- Rechnungsanschrift: prüft die Zeile, fügt sie ein, wenn alles stimmt, und gibt den Status zurück.
WITH Pruefung AS (
    SELECT CASE
        WHEN NOT EXISTS (SELECT 1 FROM $ADRESSEN$ WHERE Nummer = @Kundennummer) THEN -1
        WHEN NOT EXISTS (SELECT 1 FROM $ADRESSEN$ WHERE Nummer = @Anschriftnummer) THEN -2
        WHEN EXISTS (SELECT 1 FROM $RECHNUNGSANSCHRIFTEN$ WHERE Kundennummer = @Kundennummer AND Anschriftnummer = @Anschriftnummer) THEN -3
        ELSE 0 END AS Status
), Einfuegen AS (
    INSERT INTO $RECHNUNGSANSCHRIFTEN$ (Kundennummer, Anschriftnummer, Anrede, Zuname, Vorname, Name2, Name3, Strasse, Land, PLZ, Ort, UID_Nr)
    SELECT @Kundennummer, @Anschriftnummer, @Anrede, @Zuname, @Vorname, @Name2, @Name3, @Strasse, @Land, @PLZ, @Ort, @UID_Nr FROM Pruefung WHERE Status = 0
)
SELECT Status FROM Pruefung
