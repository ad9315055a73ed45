/*
 * Invoice-journal overview module: the constructor passes the company data to
 * ControlBaseFirmenDaten and then sets the header text; no other members are declared.
 */
using DAL.Firmendaten;

namespace DAL.Rechnungsjournal.Forms
{
    /// <summary>
    /// Modul "Übersicht Rechnungsjournal".
    /// </summary>
    public class RechnungsjournalÜbersichtControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public RechnungsjournalÜbersichtControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Übersicht Rechnungsjournal";
        }

        #endregion
    }
}
