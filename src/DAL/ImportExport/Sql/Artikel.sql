-- Artikel: prüft die Zeile, fügt sie ein, wenn alles stimmt, und gibt den Status zurück.
WITH Pruefung AS (
    SELECT CASE
        WHEN @Warengruppe <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'WARENGRUPPE' AND Nummer = @Warengruppe) THEN -1
        WHEN @Lager <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'LAGER' AND Nummer = @Lager) THEN -2
        WHEN @VerpackungsmengeEinheit <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'VERPACKUNGSMENGEEINHEIT' AND Nummer = @VerpackungsmengeEinheit) THEN -3
        WHEN @VerrechnungsmengeEinheit <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'VERRECHNUNGSMENGEEINHEIT' AND Nummer = @VerrechnungsmengeEinheit) THEN -4
        WHEN @Umsatzsteuerschlüssel <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'UMSATZSTEUERSCHLÜSSEL' AND Nummer = @Umsatzsteuerschlüssel) THEN -5
        WHEN @Erlöskonto <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'ERLÖSKONTO' AND Nummer = @Erlöskonto) THEN -6
        WHEN @Etikettenformular <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'ETIKETTENFORMULAR' AND Nummer = @Etikettenformular) THEN -7
        WHEN @Währung <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'WÄHRUNG' AND Nummer = @Währung) THEN -8
        WHEN @Wareneinkaufskontogruppe <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'WARENEINKAUFSKONTOGRUPPE' AND Nummer = @Wareneinkaufskontogruppe) THEN -9
        WHEN @Preiscode <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'PREISCODE' AND Nummer = @Preiscode) THEN -10
        WHEN @TextNummer <> 0 AND NOT EXISTS (SELECT 1 FROM $TEXTBAUSTEINE$ WHERE Kennung = @TextKennung AND Nummer = @TextNummer) THEN -11
        WHEN @Statistik <> 0 AND NOT EXISTS (SELECT 1 FROM $KONSTANTEN$ WHERE Kennung = 'STATISTIK' AND Nummer = @Statistik) THEN -12
        WHEN EXISTS (SELECT 1 FROM $ARTIKEL$ WHERE Artikelnummer = @Artikelnummer) THEN -13
        ELSE 0 END AS Status
), Einfuegen AS (
    INSERT INTO $ARTIKEL$ (Artikelnummer, MatchCode, Teilenummer, Siehenummer, Bezeichnung, Kassabezeichnung, Warengruppe, Lager, Lagerplatz, Verpackungsmenge, VerpackungsmengeEinheit, Nachkommastellen, Rabatt, Verkaufspreis, Verkaufspreisdatum, Verrechnungsmenge, VerrechnungsmengeEinheit, Umsatzsteuerschlüssel, Erlöskonto, Hersteller, Lagerartikel, Teillieferung, Rückstand, Seriennummer, Etikettendruck, Etikettenformular, BN_Verkaufspreis, BN_Einkaufspreis, Einkaufspreis, Währung, EK_Faktor, Aktiv, Wareneinkaufskontogruppe, Garantiepreis, Preiscode, Batchnummer, ESTVERW, CENR, Katalog, TextKennung, TextNummer, Gelöscht, Einstandspreis, Internetartikel, EinzelstueckVerwaltung, Biersteuer, Artikelcode, WichtigeBemerkung, Statistik, Litermenge, Bemerkung)
    SELECT @Artikelnummer, @MatchCode, @Teilenummer, @Siehenummer, @Bezeichnung, @Kassabezeichnung, @Warengruppe, @Lager, @Lagerplatz, @Verpackungsmenge, @VerpackungsmengeEinheit, @Nachkommastellen, CAST(@Rabatt AS INT), @Verkaufspreis, @Verkaufspreisdatum, @Verrechnungsmenge, @VerrechnungsmengeEinheit, @Umsatzsteuerschlüssel, @Erlöskonto, CAST(@Hersteller AS INT), CAST(@Lagerartikel AS INT), CAST(@Teillieferung AS INT), CAST(@Rückstand AS INT), CAST(@Seriennummer AS INT), CAST(@Etikettendruck AS INT), @Etikettenformular, CAST(@BN_Verkaufspreis AS INT), CAST(@BN_Einkaufspreis AS INT), @Einkaufspreis, @Währung, @EK_Faktor, CAST(@Aktiv AS INT), @Wareneinkaufskontogruppe, @Garantiepreis, @Preiscode, @Batchnummer, CAST(@ESTVERW AS INT), CAST(@CENR AS INT), @Katalog, @TextKennung, @TextNummer, CAST(@Gelöscht AS INT), @Einstandspreis, CAST(@Internetartikel AS INT), CAST(@EinzelstueckVerwaltung AS INT), @Biersteuer, @Artikelcode, CAST(@WichtigeBemerkung AS INT), @Statistik, @Litermenge, @Bemerkung FROM Pruefung WHERE Status = 0
)
SELECT Status FROM Pruefung
