-- Stammtabellen: die Firmen und die Rollen der Benutzer in ihnen.
CREATE TABLE IF NOT EXISTS FIRMEN (
    Nummer INT PRIMARY KEY,
    Bezeichnung TEXT NOT NULL,
    TabellenPräfix TEXT NOT NULL,
    Adresstabelle TEXT NOT NULL,
    Artikeltabelle TEXT NOT NULL,
    Konstantentabelle TEXT NOT NULL,
    Textbausteintabelle TEXT NOT NULL,
    Lizenznehmer TEXT NOT NULL DEFAULT ''
);
CREATE TABLE IF NOT EXISTS BENUTZERROLLEN (
    Benutzername TEXT NOT NULL,
    Firma INT NOT NULL,
    Rolle TEXT NOT NULL,
    Kontakt INT NOT NULL DEFAULT 0,
    PRIMARY KEY (Benutzername, Firma)
);
