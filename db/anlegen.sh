#!/bin/bash
# Legt in der Datenbank (PGHOST, PGPORT, PGUSER aus der Umgebung) die Stammtabellen, die Tabellen
# einer Firma, die Firma und einen Benutzer mit seiner Rolle und Adresse an; erneut aufgerufen
# kommt eine weitere Firma dazu.
# Aufruf: db/anlegen.sh DATENBANK FIRMA TABELLENPRÄFIX BENUTZER [ROLLE [KONTAKT]]
set -e
export PGOPTIONS="-c client_min_messages=warning"
cd "$(dirname "$0")"
db=$1 firma=$2 praefix=$3 benutzer=$4 rolle=${5:-A} kontakt=${6:-0}
createdb "$db" 2>/dev/null || true
psql -q -v ON_ERROR_STOP=1 -d "$db" -f master.sql
sed "s/\\\$\([A-Z]*\)\\\$/${praefix}\1/g" firma.sql | psql -q -v ON_ERROR_STOP=1 -d "$db"
psql -q -v ON_ERROR_STOP=1 -d "$db" -v firma="$firma" -v praefix="$praefix" -v benutzer="$benutzer" -v rolle="$rolle" -v kontakt="$kontakt" <<'SQL'
INSERT INTO FIRMEN (Nummer, Bezeichnung, TabellenPräfix, Adresstabelle, Artikeltabelle, Konstantentabelle, Textbausteintabelle)
    SELECT COALESCE(MAX(Nummer), 0) + 1, :'firma', :'praefix', :'praefix' || 'ADRESSEN', :'praefix' || 'ARTIKEL', :'praefix' || 'KONSTANTEN', :'praefix' || 'TEXTBAUSTEINE' FROM FIRMEN;
INSERT INTO BENUTZERROLLEN (Benutzername, Firma, Rolle, Kontakt)
    SELECT :'benutzer', Nummer, :'rolle', CAST(:'kontakt' AS INT) FROM FIRMEN WHERE Bezeichnung = :'firma';
SQL
