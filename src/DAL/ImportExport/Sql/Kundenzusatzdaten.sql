-- Kundenzusatzdaten: prüft die Zeile, fügt sie ein, wenn alles stimmt, und gibt den Status zurück.
WITH Pruefung AS (
    SELECT CASE
        WHEN NOT EXISTS (SELECT 1 FROM $ADRESSEN$ WHERE Nummer = @Kundennummer) THEN -1
        WHEN @Preisliste <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'PREISLISTE' AND Nummer = @Preisliste) THEN -2
        WHEN @Branche <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'BRANCHE' AND Nummer = @Branche) THEN -3
        WHEN @Kundengruppe <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'KUNDENGRUPPE' AND Nummer = @Kundengruppe) THEN -4
        WHEN @Verkaufsgebiet <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'VERKAUFSGEBIET' AND Nummer = @Verkaufsgebiet) THEN -5
        WHEN @Versandart <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'VERSANDART' AND Nummer = @Versandart) THEN -6
        WHEN @Lieferbedingung <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'LIEFERBEDINGUNG' AND Nummer = @Lieferbedingung) THEN -7
        WHEN @Zahlungsbedingung <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'ZAHLUNGSBEDINGUNG' AND Nummer = @Zahlungsbedingung) THEN -8
        WHEN @Währung <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'WÄHRUNG' AND Nummer = @Währung) THEN -9
        WHEN @Vertreter1 <> 0 AND NOT EXISTS (SELECT 1 FROM $ADRESSEN$ WHERE Nummer = @Vertreter1) THEN -10
        WHEN @Vertreter2 <> 0 AND NOT EXISTS (SELECT 1 FROM $ADRESSEN$ WHERE Nummer = @Vertreter2) THEN -11
        WHEN @Sprache <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'SPRACHE' AND Nummer = @Sprache) THEN -12
        WHEN @Rechnungsart <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'RECHNUNGSART' AND Nummer = @Rechnungsart) THEN -13
        WHEN @Erlöskontogruppe <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'ERLÖSKONTOGRUPPE' AND Nummer = @Erlöskontogruppe) THEN -14
        WHEN @Umsatzsteuergruppe <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'UMSATZSTEUERGRUPPE' AND Nummer = @Umsatzsteuergruppe) THEN -15
        WHEN @Bankverbindungstext <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'BANKVERBINDUNGSTEXT' AND Nummer = @Bankverbindungstext) THEN -16
        WHEN @Umsatzsteuerbefreiungstext <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'UMSATZSTEUERBEFREIUNGSTEXT' AND Nummer = @Umsatzsteuerbefreiungstext) THEN -17
        WHEN EXISTS (SELECT 1 FROM $KUNDENZUSATZDATEN$ WHERE Kundennummer = @Kundennummer) THEN -18
        ELSE 0 END AS Status
), Einfuegen AS (
    INSERT INTO $KUNDENZUSATZDATEN$ (Kundennummer, Preisliste, Branche, Kundengruppe, Verkaufsgebiet, Versandart, Lieferbedingung, Zahlungsbedingung, Währung, Anzahl_Rechnungen, Anzahl_Auftragsbest, Anzahl_Lieferscheine, Anzahl_Angebote, Vertreter1, Vertreter2, VerrechnungskontoFIBU, Sprache, UID_NR, Bankverbindungstext, BLZ, Konto, Kreditlimit, Rechnungsart, Erlöskontogruppe, Umsatzsteuergruppe, Umsatzsteuerbefreiungstext, Pfandberechnen, HogastMNR, HogastGLN, BN_Preis, FASteuernummer, Abgabenkonto, Vollmacht)
    SELECT @Kundennummer, @Preisliste, @Branche, @Kundengruppe, @Verkaufsgebiet, @Versandart, @Lieferbedingung, @Zahlungsbedingung, @Währung, @Anzahl_Rechnungen, @Anzahl_Auftragsbest, @Anzahl_Lieferscheine, @Anzahl_Angebote, @Vertreter1, @Vertreter2, @VerrechnungskontoFIBU, @Sprache, @UID_NR, @Bankverbindungstext, @BLZ, @Konto, @Kreditlimit, @Rechnungsart, @Erlöskontogruppe, @Umsatzsteuergruppe, @Umsatzsteuerbefreiungstext, CAST(@Pfandberechnen AS INT), @HogastMNR, @HogastGLN, CAST(@BN_Preis AS INT), @FASteuernummer, @Abgabenkonto, @Vollmacht FROM Pruefung WHERE Status = 0
)
SELECT Status FROM Pruefung
