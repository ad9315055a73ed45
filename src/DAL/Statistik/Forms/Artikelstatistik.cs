/*
 * Article-statistics module: the constructor passes the company data to ControlBaseFirmenDaten and
 * then sets the header text; no other members exist.
 */
using DAL.Firmendaten;

namespace DAL.Statistik.Forms
{
    /// <summary>
    /// Modul "Artikelstatistik".
    /// </summary>
    public class Artikelstatistik : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public Artikelstatistik(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Artikelstatistik";
        }

        #endregion
    }
}
