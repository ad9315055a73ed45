/*
 * Invoice-address module: the constructor hands the company data to ControlBaseFirmenDaten, then
 * sets the header text, and the class adds nothing else.
 */
using DAL.Firmendaten;

namespace DAL.Rechnungsanschrift.Forms
{
    /// <summary>
    /// Modul "Rechnungsanschriften".
    /// </summary>
    public class RechnungsanschriftControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public RechnungsanschriftControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Rechnungsanschriften";
        }

        #endregion
    }
}
