-- Saetze: prüft die Zeile, fügt sie ein, wenn alles stimmt, und gibt den Status zurück.
WITH Pruefung AS (
    SELECT CASE
        WHEN @Warengruppe <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'WARENGRUPPE' AND Nummer = @Warengruppe) THEN -1
        WHEN @Umsatzsteuerschlüssel <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'UMSATZSTEUERSCHLÜSSEL' AND Nummer = @Umsatzsteuerschlüssel) THEN -2
        WHEN @Erlöskonto <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'ERLÖSKONTO' AND Nummer = @Erlöskonto) THEN -3
        WHEN @Mengeneinheit <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'MENGENEINHEIT' AND Nummer = @Mengeneinheit) THEN -4
        WHEN EXISTS (SELECT 1 FROM $TEXTBAUSTEINE$ WHERE Kennung = @Kennung AND Nummer = @Nummer) THEN -5
        ELSE 0 END AS Status
), Einfuegen AS (
    INSERT INTO $TEXTBAUSTEINE$ (Kennung, Nummer, Warengruppe, Umsatzsteuerschlüssel, Erlöskonto, Mengeneinheit, Bezeichnung, Text)
    SELECT @Kennung, @Nummer, @Warengruppe, @Umsatzsteuerschlüssel, @Erlöskonto, @Mengeneinheit, @Bezeichnung, @Text FROM Pruefung WHERE Status = 0
)
SELECT Status FROM Pruefung
