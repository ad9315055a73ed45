-- Einkaufskonditionen: prüft die Zeile, fügt sie ein, wenn alles stimmt, und gibt den Status zurück.
WITH Pruefung AS (
    SELECT CASE
        WHEN @Artikelnummer <> '00000000000000000000' AND NOT EXISTS (SELECT 1 FROM $ARTIKEL$ WHERE Artikelnummer = @Artikelnummer) THEN -1
        WHEN NOT EXISTS (SELECT 1 FROM $ADRESSEN$ WHERE Nummer = @Lieferantnummer) THEN -2
        WHEN @Preisliste <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'PREISLISTE' AND Nummer = @Preisliste) THEN -3
        WHEN @Warengruppe <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'WARENGRUPPE' AND Nummer = @Warengruppe) THEN -4
        WHEN EXISTS (SELECT 1 FROM $EINKAUFSKONDITIONEN$ WHERE Lieferantnummer = @Lieferantnummer AND Preisliste = @Preisliste AND Warengruppe = @Warengruppe AND Artikelnummer = @Artikelnummer AND GültigVon = @GültigVon) THEN -5
        ELSE 0 END AS Status
), Einfuegen AS (
    INSERT INTO $EINKAUFSKONDITIONEN$ (Lieferantnummer, Preisliste, Warengruppe, Artikelnummer, GültigVon, GültigBis, Bis_Menge_1, Bis_Menge_2, Bis_Menge_3, Bis_Menge_4, Bis_Menge_5, Rabatt_1, Rabatt_2, Rabatt_3, Rabatt_4, Rabatt_5, Einkaufspreis_1, Einkaufspreis_2, Einkaufspreis_3, Einkaufspreis_4, Einkaufspreis_5)
    SELECT @Lieferantnummer, @Preisliste, @Warengruppe, @Artikelnummer, @GültigVon, @GültigBis, @Bis_Menge_1, @Bis_Menge_2, @Bis_Menge_3, @Bis_Menge_4, @Bis_Menge_5, @Rabatt_1, @Rabatt_2, @Rabatt_3, @Rabatt_4, @Rabatt_5, @Einkaufspreis_1, @Einkaufspreis_2, @Einkaufspreis_3, @Einkaufspreis_4, @Einkaufspreis_5 FROM Pruefung WHERE Status = 0
)
SELECT Status FROM Pruefung
