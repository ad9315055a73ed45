using System;
using System.Collections;
using System.Data;
using System.Globalization;
using DBAL;
using DBAL.SQL.Client;
using DAL.Common;
using DAL.Kontakt;
using DAL.Masterdaten;
using DAL.Konstante;
using DAL.Auftrag;
using DAL.Aktivitäten;
using DAL.Stammdaten;

namespace DAL.Firmendaten
{
    /// <summary>
    /// Everything a module needs of one company: its database and table names, the user's role
    /// and address in it, its licence and constants.
    /// </summary>
    public class FirmenDaten
    {
        #region Konstruktoren

        public FirmenDaten(Database Database, FirmaItemView Firma, Tabellennamen Tabellennamen, MasterDaten MasterDaten, string Benutzername)
        {
            this.Database = Database;
            this.MasterDaten = MasterDaten;
            this.Tabellennamen = Tabellennamen;
            Bezeichnung = Firma.Bezeichnung;
            Benutzerrolle = MasterDaten.Benutzerrolle(Benutzername, Firma.Nummer);
            Lizenz = new Lizenz(Database, Firma);
            Konstanten = new Konstanten(Database, Tabellennamen);

            int kontakt = MasterDaten.BenutzerKontakt(Benutzername, Firma.Nummer);
            Benutzer = new KontakteItemView(kontakt, Benutzername, "", "");
            if (Benutzerrolle != "*")
            {
                using (IDataReader r = Befehl("SELECT Nummer, MatchCode, Zuname, Vorname FROM $ADRESSEN$ WHERE Nummer = @Nummer").Parameter("@Nummer", kontakt).ExecuteReader())
                {
                    if (r.Read()) Benutzer = new KontakteItemView(r);
                }
            }
            Benutzerfilter = Benutzer;
        }

        #endregion

        #region Eigenschaften

        public readonly Database Database;
        public readonly MasterDaten MasterDaten;
        public readonly Tabellennamen Tabellennamen;
        public readonly string Bezeichnung;
        public readonly string Benutzerrolle;
        public readonly Lizenz Lizenz;
        public readonly Konstanten Konstanten;

        /// <summary>
        /// The user's own address in this company.
        /// </summary>
        public readonly KontakteItemView Benutzer;

        /// <summary>
        /// Whose activities are listed: Benutzer, or KontakteItemView.AlleAdressen.
        /// </summary>
        public KontakteItemView Benutzerfilter;

        /// <summary>
        /// Project switch DatenEinlesenAb, laid out MM.dd.yyyy; none: DateTime.MinValue.
        /// </summary>
        public DateTime DatenEinlesenAbAnzeigen
        {
            get
            {
                DateTime ab;
                if (DateTime.TryParseExact(Projektschalter(ProjektschalterID.DatenEinlesenAb), "MM.dd.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out ab))
                    return ab;
                return DateTime.MinValue;
            }
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Wert of the PROJSCHALTER constant with this number; "" when none.
        /// </summary>
        public string Projektschalter(ProjektschalterID ID)
        {
            return Konstanten.Wert("PROJSCHALTER", (int)ID);
        }

        /// <summary>
        /// Headers of the kind, archived or not, dated from DatenEinlesenBegrenzung on; of one
        /// customer, or of all for KeineAdresse.
        /// </summary>
        public ArrayList KopfzeilenViewList(Kopfzeilenart Kopfzeilenart, KontakteItemView Kontakt, bool Archiv)
        {
            ArrayList liste = new ArrayList();
            SqlCommand cmd = Befehl("SELECT k.Kopfzeilenart, k.Nummer, k.Datum, k.Kontakt, a.MatchCode, k.Bezeichnung FROM $KOPFZEILEN$ k LEFT JOIN $ADRESSEN$ a ON a.Nummer = k.Kontakt"
                + " WHERE k.Kopfzeilenart = @Kopfzeilenart AND k.Archiviert = CAST(@Archiviert AS INT) AND k.Datum >= @Ab AND (@Kontakt <= 0 OR k.Kontakt = @Kontakt) ORDER BY k.Nummer");
            cmd.Parameter("@Kopfzeilenart", (int)Kopfzeilenart).Parameter("@Archiviert", Archiv).Parameter("@Ab", DatenEinlesenBegrenzung.Datum.Ab).Parameter("@Kontakt", Kontakt.Nummer);
            using (IDataReader r = cmd.ExecuteReader())
                while (r.Read()) liste.Add(new KopfzeileItemView(r));
            return liste;
        }

        public ArrayList AngebotViewList(KontakteItemView Kontakt, bool Archiv)
        {
            return KopfzeilenViewList(Kopfzeilenart.Angebot, Kontakt, Archiv);
        }

        /// <summary>
        /// Activities dated from DatenEinlesenBegrenzung on, of one Verantwortlicher and one
        /// address; AlleAdressen (Nummer -1) stands for any.
        /// </summary>
        public ArrayList AktivitätenViewList(KontakteItemView Verantwortlicher, KontakteItemView Kontakt)
        {
            ArrayList liste = new ArrayList();
            SqlCommand cmd = Befehl("SELECT t.Termin, t.Beschreibung, t.Kontakt, a.MatchCode, t.Verantwortlicher, t.Status FROM $AKTIVITAETEN$ t LEFT JOIN $ADRESSEN$ a ON a.Nummer = t.Kontakt"
                + " WHERE t.Termin >= @Ab AND (@Verantwortlicher = -1 OR t.Verantwortlicher = @Verantwortlicher) AND (@Kontakt = -1 OR t.Kontakt = @Kontakt) ORDER BY t.Termin, t.Beschreibung");
            cmd.Parameter("@Ab", DatenEinlesenBegrenzung.Datum.Ab).Parameter("@Verantwortlicher", Verantwortlicher.Nummer).Parameter("@Kontakt", Kontakt.Nummer);
            using (IDataReader r = cmd.ExecuteReader())
                while (r.Read()) liste.Add(new AktivitätItemView(r));
            return liste;
        }

        /// <summary>
        /// A command on the company's connection, its $NAME$ table names replaced.
        /// </summary>
        public SqlCommand Befehl(string sql)
        {
            return new SqlCommand(Tabellennamen.ReplaceTablenames(sql), Database.ServerConnection);
        }

        #endregion
    }
}
