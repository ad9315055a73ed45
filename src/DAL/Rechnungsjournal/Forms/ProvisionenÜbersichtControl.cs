/*
 * Commissions overview module: the constructor forwards the company data to ControlBaseFirmenDaten
 * and then sets the header text; nothing else is declared.
 */
using DAL.Firmendaten;

namespace DAL.Rechnungsjournal.Forms
{
    /// <summary>
    /// Modul "Übersicht Provisionen".
    /// </summary>
    public class ProvisionenÜbersichtControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public ProvisionenÜbersichtControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Übersicht Provisionen";
        }

        #endregion
    }
}
