-- Lieferantenzusatzdaten: prüft die Zeile, fügt sie ein, wenn alles stimmt, und gibt den Status zurück.
WITH Pruefung AS (
    SELECT CASE
        WHEN NOT EXISTS (SELECT 1 FROM $ADRESSEN$ WHERE Nummer = @Lieferantennummer) THEN -1
        WHEN @Preisliste <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'PREISLISTE' AND Nummer = @Preisliste) THEN -2
        WHEN @Branche <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'BRANCHE' AND Nummer = @Branche) THEN -3
        WHEN @Lieferantengruppe <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'LIEFERANTENGRUPPE' AND Nummer = @Lieferantengruppe) THEN -4
        WHEN @Versandart <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'VERSANDART' AND Nummer = @Versandart) THEN -5
        WHEN @Lieferbedingung <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'LIEFERBEDINGUNG' AND Nummer = @Lieferbedingung) THEN -6
        WHEN @Zahlungsbedingung <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'ZAHLUNGSBEDINGUNG' AND Nummer = @Zahlungsbedingung) THEN -7
        WHEN @Währung <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'WÄHRUNG' AND Nummer = @Währung) THEN -8
        WHEN @Wareneinkaufskontogruppe <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'WARENEINKAUFSKONTOGRUPPE' AND Nummer = @Wareneinkaufskontogruppe) THEN -9
        WHEN @Umsatzsteuergruppe <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'UMSATZSTEUERGRUPPE' AND Nummer = @Umsatzsteuergruppe) THEN -10
        WHEN EXISTS (SELECT 1 FROM $LIEFERANTENZUSATZDATEN$ WHERE Lieferantennummer = @Lieferantennummer) THEN -11
        ELSE 0 END AS Status
), Einfuegen AS (
    INSERT INTO $LIEFERANTENZUSATZDATEN$ (Lieferantennummer, Preisliste, Branche, Lieferantengruppe, Versandart, Lieferbedingung, Zahlungsbedingung, Währung, VerrechnungskontoFIBU, Sprache, AnzahlBestellformulare, Kundennummer, Wareneinkaufskontogruppe, Umsatzsteuergruppe)
    SELECT @Lieferantennummer, @Preisliste, @Branche, @Lieferantengruppe, @Versandart, @Lieferbedingung, @Zahlungsbedingung, @Währung, @VerrechnungskontoFIBU, @Sprache, @AnzahlBestellformulare, @Kundennummer, @Wareneinkaufskontogruppe, @Umsatzsteuergruppe FROM Pruefung WHERE Status = 0
)
SELECT Status FROM Pruefung
