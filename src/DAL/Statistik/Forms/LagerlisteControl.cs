/*
 * Stock-level list module: the constructor hands the company data to ControlBaseFirmenDaten and
 * then sets the header text; no other members exist.
 */
using DAL.Firmendaten;

namespace DAL.Statistik.Forms
{
    /// <summary>
    /// Modul "Lagerbestandsliste".
    /// </summary>
    public class LagerlisteControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public LagerlisteControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Lagerbestandsliste";
        }

        #endregion
    }
}
