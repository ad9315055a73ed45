/*
 * Loads, creates and updates one document header in $KOPFZEILEN$, keyed by its kind and number.
 * _Neu decides whether Speichern inserts or updates: it is true for a fresh object and is cleared
 * by a Refresh that finds the row or by the first save. Refresh must therefore run before
 * Speichern when an existing header is meant; otherwise a new header with a new number is created.
 */
using System;
using System.Data;
using DAL.Common;
using DAL.Firmendaten;
using DAL.Konstante;

namespace DAL.Auftrag
{
    /// <summary>
    /// One document header of $KOPFZEILEN$. A new one takes the next number of its kind and
    /// today's date when it is saved.
    /// </summary>
    public class Kopfzeile
    {
        protected readonly FirmenDaten _FirmenDaten;
        /// <summary>
        /// Cleared only by a Refresh that finds the row, or by an insert.
        /// </summary>
        private bool _Neu = true;

        /// <summary>
        /// Together with Nummer this is the row key used in every statement.
        /// </summary>
        public readonly Kopfzeilenart Kopfzeilenart;
        public int Nummer;
        public DateTime Datum;
        public int Kontakt;
        public string Bezeichnung = "";
        public bool Archiviert;

        #region Konstruktoren

        public Kopfzeile(FirmenDaten fd, Kopfzeilenart Kopfzeilenart, bool Archiv)
        {
            _FirmenDaten = fd;
            this.Kopfzeilenart = Kopfzeilenart;
            Archiviert = Archiv;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Loads the header of the row.
        /// </summary>
        public void Refresh(KopfzeileItemView kziv, Konstanten Konstanten)
        {
            // Looks up the row by this object's kind and the view's number; the view's own kind is
            // not used.
            using (IDataReader r = _FirmenDaten.Befehl("SELECT Nummer, Datum, Kontakt, Bezeichnung, Archiviert FROM $KOPFZEILEN$ WHERE Kopfzeilenart = @Kopfzeilenart AND Nummer = @Nummer")
                .Parameter("@Kopfzeilenart", (int)Kopfzeilenart).Parameter("@Nummer", kziv.Nummer).ExecuteReader())
            {
                // With no row the fields stay as they were and _Neu stays true, so a later save
                // inserts.
                if (!r.Read()) return;
                Nummer = Convert.ToInt32(r["Nummer"]);
                Datum = Convert.ToDateTime(r["Datum"]);
                Kontakt = Convert.ToInt32(r["Kontakt"]);
                Bezeichnung = Convert.ToString(r["Bezeichnung"]);
                // The flag is stored as an integer; only 1 counts as archived.
                Archiviert = Convert.ToInt32(r["Archiviert"]) == 1;
                _Neu = false;
            }
        }

        public void Speichern()
        {
            if (_Neu)
            {
                // The next number is the highest of this kind plus one, numbered per kind; for
                // numbers 1, 2 and 7 the new one is 8, and for the first header COALESCE gives 1.
                Nummer = Convert.ToInt32(_FirmenDaten.Befehl("SELECT COALESCE(MAX(Nummer), 0) + 1 FROM $KOPFZEILEN$ WHERE Kopfzeilenart = @Kopfzeilenart")
                    .Parameter("@Kopfzeilenart", (int)Kopfzeilenart).ExecuteScalar());
                // The date is set only on insert; updates never write Datum or Nummer.
                Datum = DateTime.Today;
                // The bool parameter is cast to INT to fit the integer column that Refresh reads.
                _FirmenDaten.Befehl("INSERT INTO $KOPFZEILEN$ (Kopfzeilenart, Nummer, Datum, Kontakt, Bezeichnung, Archiviert) VALUES (@Kopfzeilenart, @Nummer, @Datum, @Kontakt, @Bezeichnung, CAST(@Archiviert AS INT))")
                    .Parameter("@Kopfzeilenart", (int)Kopfzeilenart).Parameter("@Nummer", Nummer).Parameter("@Datum", Datum)
                    .Parameter("@Kontakt", Kontakt).Parameter("@Bezeichnung", Bezeichnung).Parameter("@Archiviert", Archiviert).ExecuteNonQuery();
                _Neu = false;
            }
            else
            {
                // Changes only Kontakt, Bezeichnung and Archiviert of the row with this kind and
                // number.
                _FirmenDaten.Befehl("UPDATE $KOPFZEILEN$ SET Kontakt = @Kontakt, Bezeichnung = @Bezeichnung, Archiviert = CAST(@Archiviert AS INT) WHERE Kopfzeilenart = @Kopfzeilenart AND Nummer = @Nummer")
                    .Parameter("@Kopfzeilenart", (int)Kopfzeilenart).Parameter("@Nummer", Nummer)
                    .Parameter("@Kontakt", Kontakt).Parameter("@Bezeichnung", Bezeichnung).Parameter("@Archiviert", Archiviert).ExecuteNonQuery();
            }
        }

        #endregion
    }
}
