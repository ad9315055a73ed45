using System;
using DBAL;
using DBAL.SQL.Client;

namespace DAL.Masterdaten
{
    /// <summary>
    /// Licence of a company. The maker's key check is not to be had, so no company is licensed:
    /// Lizenziert is always false and LizenzText says so.
    /// </summary>
    public class Lizenz
    {
        #region Konstruktoren

        public Lizenz(Database Database, FirmaItemView Firma)
        {
            Firmenbezeichnung = Firma.Bezeichnung;
            Lizenznehmer = Convert.ToString(new SqlCommand("SELECT Lizenznehmer FROM FIRMEN WHERE Nummer = @Nummer", Database.ServerConnection)
                .Parameter("@Nummer", Firma.Nummer).ExecuteScalar());
        }

        #endregion

        #region Eigenschaften

        public readonly string Firmenbezeichnung;
        public readonly string Lizenznehmer;

        public bool Lizenziert
        {
            get { return false; }
        }

        public string LizenzText
        {
            get { return Lizenziert ? "" : "(nicht lizenziert)"; }
        }

        #endregion
    }
}
