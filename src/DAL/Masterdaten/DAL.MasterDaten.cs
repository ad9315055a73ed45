/*
 * Reads the master tables FIRMEN and BENUTZERROLLEN over the database's connection, one query per
 * call and no caching. Firmen builds a new list on each get; Benutzer checks that a name exists;
 * Benutzerrolle and BenutzerKontakt share BenutzerrollenWert, which reads one column of the user's
 * row for a company and leaves the fallback for a missing row to each caller.
 */
using System;
using System.Collections;
using System.Data;
using DBAL;
using DBAL.SQL.Client;

namespace DAL.Masterdaten
{
    /// <summary>
    /// The master tables FIRMEN and BENUTZERROLLEN.
    /// </summary>
    public class MasterDaten
    {
        private readonly Database _Database;

        #region Konstruktoren

        public MasterDaten(Database Database)
        {
            _Database = Database;
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Every company, by Bezeichnung.
        /// </summary>
        public ArrayList Firmen
        {
            // Each get runs the query again, so keep the returned list when it is needed more than
            // once.
            get
            {
                ArrayList firmen = new ArrayList();
                SqlCommand cmd = new SqlCommand("SELECT Nummer, Bezeichnung, TabellenPräfix, Adresstabelle, Artikeltabelle, Konstantentabelle, Textbausteintabelle FROM FIRMEN ORDER BY Bezeichnung", _Database.ServerConnection);
                using (IDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        FirmaItemView f = new FirmaItemView();
                        f.Nummer = Convert.ToInt32(r["Nummer"]);
                        f.Bezeichnung = Convert.ToString(r["Bezeichnung"]);
                        f.TabellenPräfix = Convert.ToString(r["TabellenPräfix"]);
                        f.Adresstabelle = Convert.ToString(r["Adresstabelle"]);
                        f.Artikeltabelle = Convert.ToString(r["Artikeltabelle"]);
                        f.Konstantentabelle = Convert.ToString(r["Konstantentabelle"]);
                        // Convert.ToString turns SQL NULL into an empty string, so these text
                        // fields are never null; Nummer has no such fallback, and a NULL there
                        // makes Convert.ToInt32 throw.
                        f.Textbausteintabelle = Convert.ToString(r["Textbausteintabelle"]);
                        firmen.Add(f);
                    }
                }
                return firmen;
            }
        }

        #endregion

        #region Methoden

        /// <summary>
        /// The user, or null when BENUTZERROLLEN does not know the name.
        /// </summary>
        public BenutzerItemView Benutzer(string Benutzername)
        {
            // The name may occur in several rows, one per company; only whether any row exists
            // matters here.
            object o = new SqlCommand("SELECT Benutzername FROM BENUTZERROLLEN WHERE Benutzername = @Benutzername LIMIT 1", _Database.ServerConnection)
                .Parameter("@Benutzername", Benutzername).ExecuteScalar();
            return o == null ? null : new BenutzerItemView(Convert.ToString(o));
        }

        /// <summary>
        /// The user's role in the company; "*" when there is no row.
        /// </summary>
        public string Benutzerrolle(string Benutzername, int Firma)
        {
            object o = BenutzerrollenWert("Rolle", Benutzername, Firma);
            // Only a missing row gives "*"; DBNull is not checked, so a row with NULL Rolle gives
            // "" instead.
            return o == null ? "*" : Convert.ToString(o);
        }

        /// <summary>
        /// The user's own address number in the company; 0 when there is none.
        /// </summary>
        public int BenutzerKontakt(string Benutzername, int Firma)
        {
            object o = BenutzerrollenWert("Kontakt", Benutzername, Firma);
            // A missing row and a NULL Kontakt both map to 0.
            return o == null || o is DBNull ? 0 : Convert.ToInt32(o);
        }

        private object BenutzerrollenWert(string Spalte, string Benutzername, int Firma)
        {
            // Spalte is joined into the SQL text, so only the fixed column names passed by the two
            // callers belong there; user and company go in as parameters.
            return new SqlCommand("SELECT " + Spalte + " FROM BENUTZERROLLEN WHERE Benutzername = @Benutzername AND Firma = @Firma", _Database.ServerConnection)
                .Parameter("@Benutzername", Benutzername).Parameter("@Firma", Firma).ExecuteScalar();
        }

        #endregion
    }
}
