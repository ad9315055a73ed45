/*
 * A module control that hands the company data to its base class and sets only the inherited
 * HeaderText to its title.
 */
using DAL.Firmendaten;

namespace DAL.Inventur.Forms
{
    /// <summary>
    /// Modul "Inventurmengenerfassung".
    /// </summary>
    public class InventurControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public InventurControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Inventurmengenerfassung";
        }

        #endregion
    }
}
