/*
 * Open-items overview module: the constructor passes the company data on to ControlBaseFirmenDaten
 * and then sets the header text; the class adds nothing further.
 */
using DAL.Firmendaten;

namespace DAL.Rechnungsjournal.Forms
{
    /// <summary>
    /// Modul "Übersicht Offene Posten".
    /// </summary>
    public class OffenePostenÜbersichtControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public OffenePostenÜbersichtControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Übersicht Offene Posten";
        }

        #endregion
    }
}
