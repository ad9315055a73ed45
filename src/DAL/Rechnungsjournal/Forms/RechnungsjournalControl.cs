/*
 * Invoice-journal module: the constructor forwards the company data to ControlBaseFirmenDaten,
 * then sets the header text; the class declares nothing else.
 */
using DAL.Firmendaten;

namespace DAL.Rechnungsjournal.Forms
{
    /// <summary>
    /// Modul "Rechnungsjournal".
    /// </summary>
    public class RechnungsjournalControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public RechnungsjournalControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Rechnungsjournal";
        }

        #endregion
    }
}
