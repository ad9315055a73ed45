/*
 * Customer-accounts overview module: the constructor passes the company data to
 * ControlBaseFirmenDaten and then sets the header text; no other behaviour is added here.
 */
using DAL.Firmendaten;

namespace DAL.Rechnungsjournal.Forms
{
    /// <summary>
    /// Modul "Übersicht Kundenkonten".
    /// </summary>
    public class KundenkontenÜbersichtControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public KundenkontenÜbersichtControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Übersicht Kundenkonten";
        }

        #endregion
    }
}
