/*
 * Sets only the header text "Artikelverkaufspreisliste"; lists and activation are whatever
 * ControlBaseFirmenDaten provides.
 */
using DAL.Firmendaten;

namespace DAL.Artikel.Forms
{
    /// <summary>
    /// Modul "Artikelverkaufspreisliste".
    /// </summary>
    public class Verkaufspreisliste : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public Verkaufspreisliste(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Artikelverkaufspreisliste";
        }

        #endregion
    }
}
