-- Vertreterprovisionen: prüft die Zeile, fügt sie ein, wenn alles stimmt, und gibt den Status zurück.
WITH Pruefung AS (
    SELECT CASE
        WHEN @Kundennummer <> 0 AND NOT EXISTS (SELECT 1 FROM $ADRESSEN$ WHERE Nummer = @Kundennummer) THEN -1
        WHEN NOT EXISTS (SELECT 1 FROM $ADRESSEN$ WHERE Nummer = @Vertreternummer) THEN -2
        WHEN @Preisliste <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'PREISLISTE' AND Nummer = @Preisliste) THEN -3
        WHEN @Warengruppe <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'WARENGRUPPE' AND Nummer = @Warengruppe) THEN -4
        WHEN @Artikelnummer <> '00000000000000000000' AND NOT EXISTS (SELECT 1 FROM $ARTIKEL$ WHERE Artikelnummer = @Artikelnummer) THEN -5
        WHEN EXISTS (SELECT 1 FROM $VERTRETERPROVISIONEN$ WHERE Vertreternummer = @Vertreternummer AND Kundennummer = @Kundennummer AND Preisliste = @Preisliste AND Warengruppe = @Warengruppe AND Artikelnummer = @Artikelnummer AND GültigVon = @GültigVon) THEN -6
        ELSE 0 END AS Status
), Einfuegen AS (
    INSERT INTO $VERTRETERPROVISIONEN$ (Vertreternummer, Kundennummer, Preisliste, Warengruppe, Artikelnummer, GültigVon, GültigBis, Bis_Menge_1, Bis_Menge_2, Bis_Menge_3, Bis_Menge_4, Bis_Menge_5, Provision_1, Provision_2, Provision_3, Provision_4, Provision_5)
    SELECT @Vertreternummer, @Kundennummer, @Preisliste, @Warengruppe, @Artikelnummer, @GültigVon, @GültigBis, @Bis_Menge_1, @Bis_Menge_2, @Bis_Menge_3, @Bis_Menge_4, @Bis_Menge_5, @Provision_1, @Provision_2, @Provision_3, @Provision_4, @Provision_5 FROM Pruefung WHERE Status = 0
)
SELECT Status FROM Pruefung
