-- Adressliste: prüft die Zeile, fügt sie ein, wenn alles stimmt, und gibt den Status zurück.
WITH Pruefung AS (
    SELECT CASE
        WHEN EXISTS (SELECT 1 FROM $ADRESSEN$ WHERE Nummer = @Nummer) THEN -1
        ELSE 0 END AS Status
), Einfuegen AS (
    INSERT INTO $ADRESSEN$ (Nummer, MatchCode, Titel, Anrede, Zuname, Vorname, Strasse, Land, PLZ, Ort, Name2, Name3, Telefon, Telefon2, Mobiltelefon, Fax, eMail, Homepage, PersönlicheAnrede, Gruppe, Art, Gelöscht, WerbeCodes, WichtigeBemerkung, FibuKZ, Bemerkung)
    SELECT @Nummer, @MatchCode, @Titel, @Anrede, @Zuname, @Vorname, @Strasse, @Land, @PLZ, @Ort, @Name2, @Name3, @Telefon, @Telefon2, @Mobiltelefon, @Fax, @eMail, @Homepage, @PersönlicheAnrede, @Gruppe, @Art, CAST(@Gelöscht AS INT), @WerbeCodes, CAST(@WichtigeBemerkung AS INT), CAST(@FibuKZ AS INT), @Bemerkung FROM Pruefung WHERE Status = 0
)
SELECT Status FROM Pruefung
