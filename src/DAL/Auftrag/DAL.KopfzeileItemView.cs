/*
 * Copies one header row, joined with its customer's MatchCode, into read-only fields for list
 * boxes. Rows are read once and hold no connection.
 */
using System;
using System.Data;
using DAL.Common;

namespace DAL.Auftrag
{
    /// <summary>
    /// One row of $KOPFZEILEN$, with the customer's MatchCode.
    /// </summary>
    public class KopfzeileItemView
    {
        public readonly Kopfzeilenart Kopfzeilenart;
        public readonly int Nummer;
        public readonly DateTime Datum;
        public readonly int Kontakt;
        public readonly string MatchCode;
        public readonly string Bezeichnung;

        public KopfzeileItemView(IDataRecord r)
        {
            // The stored integer is cast to the enum without a range check.
            Kopfzeilenart = (Kopfzeilenart)Convert.ToInt32(r["Kopfzeilenart"]);
            Nummer = Convert.ToInt32(r["Nummer"]);
            Datum = Convert.ToDateTime(r["Datum"]);
            // Unlike the activity view, a DBNull Kontakt is not mapped to 0 and makes the
            // conversion throw.
            Kontakt = Convert.ToInt32(r["Kontakt"]);
            MatchCode = Convert.ToString(r["MatchCode"]);
            Bezeichnung = Convert.ToString(r["Bezeichnung"]);
        }

        public override string ToString()
        {
            // Number, date, customer number, MatchCode and text, separated by spaces.
            return Nummer.ToString() + "  " + Datum.ToString("dd.MM.yyyy") + "  " + Kontakt.ToString() + " " + MatchCode + "  " + Bezeichnung;
        }
    }
}
