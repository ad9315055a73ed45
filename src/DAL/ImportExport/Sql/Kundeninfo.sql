-- Kundeninfo: prüft die Zeile, fügt sie ein, wenn alles stimmt, und gibt den Status zurück.
WITH Pruefung AS (
    SELECT CASE
        WHEN NOT EXISTS (SELECT 1 FROM $ADRESSEN$ WHERE Nummer = @Kundennummer) THEN -1
        WHEN @Währung <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'WÄHRUNG' AND Nummer = @Währung) THEN -2
        WHEN EXISTS (SELECT 1 FROM $KUNDENINFO$ WHERE Kundennummer = @Kundennummer AND Rechnungsnummer = @Rechnungsnummer AND Positionsnummer = @Positionsnummer) THEN -3
        ELSE 0 END AS Status
), Einfuegen AS (
    INSERT INTO $KUNDENINFO$ (Kundennummer, Rechnungsnummer, Rechnungsdatum, Menge, Währung, Einzelpreis, Positionswert, Lieferscheinnummer, Positionsnummer, Artikelnummer, Garantie, Konditionenrabatt, Sonderrabatt, Auftragsart, Rechnungsart, Bezeichnung)
    SELECT @Kundennummer, @Rechnungsnummer, @Rechnungsdatum, @Menge, @Währung, @Einzelpreis, @Positionswert, @Lieferscheinnummer, @Positionsnummer, @Artikelnummer, CAST(@Garantie AS INT), @Konditionenrabatt, @Sonderrabatt, @Auftragsart, @Rechnungsart, @Bezeichnung FROM Pruefung WHERE Status = 0
)
SELECT Status FROM Pruefung
