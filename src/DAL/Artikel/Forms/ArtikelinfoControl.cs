/*
 * Sets only the header text "Artikel-Bestellinformationen"; everything else comes unchanged from
 * ControlBaseFirmenDaten.
 */
using DAL.Firmendaten;

namespace DAL.Artikel.Forms
{
    /// <summary>
    /// Modul "Artikel-Bestellinformationen".
    /// </summary>
    public class ArtikelinfoControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public ArtikelinfoControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Artikel-Bestellinformationen";
        }

        #endregion
    }
}
