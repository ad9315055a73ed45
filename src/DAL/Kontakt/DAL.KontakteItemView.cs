using System;
using System.Data;

namespace DAL.Kontakt
{
    /// <summary>
    /// One address of $ADRESSEN$.
    /// </summary>
    public class KontakteItemView
    {
        /// <summary>
        /// Filter value meaning: every address.
        /// </summary>
        public static readonly KontakteItemView AlleAdressen = new KontakteItemView(-1, "", "", "");
        /// <summary>
        /// Filter value meaning: no address.
        /// </summary>
        public static readonly KontakteItemView KeineAdresse = new KontakteItemView(0, "", "", "");

        public readonly int Nummer;
        public readonly string MatchCode;
        public readonly string Zuname;
        public readonly string Vorname;

        #region Konstruktoren

        public KontakteItemView(int Nummer, string MatchCode, string Zuname, string Vorname)
        {
            this.Nummer = Nummer;
            this.MatchCode = MatchCode;
            this.Zuname = Zuname;
            this.Vorname = Vorname;
        }

        /// <summary>
        /// Reads the current row of a SELECT of Nummer, MatchCode, Zuname, Vorname.
        /// </summary>
        public KontakteItemView(IDataRecord r)
            : this(Convert.ToInt32(r["Nummer"]), Convert.ToString(r["MatchCode"]), Convert.ToString(r["Zuname"]), Convert.ToString(r["Vorname"]))
        {
        }

        #endregion

        public override string ToString()
        {
            return Nummer.ToString() + " " + MatchCode;
        }
    }
}
