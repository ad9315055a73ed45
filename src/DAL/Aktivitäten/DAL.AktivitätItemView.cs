/*
 * Reads one activity record into read-only fields when it is built and formats it as one line of a
 * list box; it keeps no link to the reader afterwards.
 */
using System;
using System.Data;

namespace DAL.Aktivitäten
{
    /// <summary>
    /// One row of $AKTIVITAETEN$, with the MatchCode of its address.
    /// </summary>
    public class AktivitätItemView
    {
        public readonly DateTime Termin;
        public readonly string Beschreibung;
        public readonly int Kontakt;
        public readonly string MatchCode;
        public readonly int Verantwortlicher;
        public readonly int Status;

        public AktivitätItemView(IDataRecord r)
        {
            Termin = Convert.ToDateTime(r["Termin"]);
            Beschreibung = Convert.ToString(r["Beschreibung"]);
            // Only Kontakt may be DBNull and then becomes 0; DBNull in Termin, Verantwortlicher or
            // Status makes the conversion throw.
            Kontakt = r["Kontakt"] is DBNull ? 0 : Convert.ToInt32(r["Kontakt"]);
            MatchCode = Convert.ToString(r["MatchCode"]);
            Verantwortlicher = Convert.ToInt32(r["Verantwortlicher"]);
            Status = Convert.ToInt32(r["Status"]);
        }

        public override string ToString()
        {
            // Gives date, text, contact number, MatchCode, then the responsible user and the
            // status in brackets.
            return Termin.ToString("dd.MM.yyyy") + "  " + Beschreibung + "  " + Kontakt.ToString() + " " + MatchCode + "  (" + Verantwortlicher.ToString() + ", Status " + Status.ToString() + ")";
        }
    }
}
