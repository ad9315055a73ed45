-- Artikelzusatzdaten: prüft die Zeile, fügt sie ein, wenn alles stimmt, und gibt den Status zurück.
WITH Pruefung AS (
    SELECT CASE
        WHEN NOT EXISTS (SELECT 1 FROM $ARTIKEL$ WHERE Artikelnummer = @Artikelnummer) THEN -1
        WHEN @Gewichteinheit <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'GEWICHTEINHEIT' AND Nummer = @Gewichteinheit) THEN -2
        WHEN @Gewichtmengeneinheit <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'GEWICHTMENGENEINHEIT' AND Nummer = @Gewichtmengeneinheit) THEN -3
        WHEN @Stueckmengeneinheit <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'STUECKMENGENEINHEIT' AND Nummer = @Stueckmengeneinheit) THEN -4
        WHEN @Materialart <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'MATERIALART' AND Nummer = @Materialart) THEN -5
        WHEN @Oberflaeche <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'OBERFLAECHE' AND Nummer = @Oberflaeche) THEN -6
        WHEN @Abriebgruppe <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'ABRIEBGRUPPE' AND Nummer = @Abriebgruppe) THEN -7
        WHEN EXISTS (SELECT 1 FROM $ARTIKELZUSATZDATEN$ WHERE Artikelnummer = @Artikelnummer) THEN -8
        ELSE 0 END AS Status
), Einfuegen AS (
    INSERT INTO $ARTIKELZUSATZDATEN$ (Artikelnummer, Gewicht, Mindestbestand, Höchstbestand, Bestellrhytmus, EAN_Nummer, Tarifnummer, Kalkulatinszeit, VAR_Kosten, Vollkosten, Nettopreis, Materialzusammensetzung1, Materialzusammensetzung2, Breite, Ursprung, TextcaAndrucken, Gewichteinheit, Gewichtmengeneinheit, Bonus, Materialart, Oberflaeche, Abriebgruppe, Frostbestaendig, GiftKlasse, StueckProME, Stueckmengeneinheit, HogastWarengruppe)
    SELECT @Artikelnummer, @Gewicht, @Mindestbestand, @Höchstbestand, @Bestellrhytmus, @EAN_Nummer, @Tarifnummer, @Kalkulatinszeit, @VAR_Kosten, @Vollkosten, @Nettopreis, @Materialzusammensetzung1, @Materialzusammensetzung2, @Breite, @Ursprung, CAST(@TextcaAndrucken AS INT), @Gewichteinheit, @Gewichtmengeneinheit, CAST(@Bonus AS INT), @Materialart, @Oberflaeche, @Abriebgruppe, CAST(@Frostbestaendig AS INT), @GiftKlasse, @StueckProME, @Stueckmengeneinheit, @HogastWarengruppe FROM Pruefung WHERE Status = 0
)
SELECT Status FROM Pruefung
