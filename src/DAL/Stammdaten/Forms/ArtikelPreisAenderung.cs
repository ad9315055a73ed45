/*
 * Article price-change module: the constructor hands the company data to ControlBaseFirmenDaten
 * and then sets the header text; nothing else is declared.
 */
using DAL.Firmendaten;

namespace DAL.Stammdaten.Forms
{
    /// <summary>
    /// Modul "Artikelpreisänderung".
    /// </summary>
    public class ArtikelPreisAenderung : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public ArtikelPreisAenderung(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Artikelpreisänderung";
        }

        #endregion
    }
}
