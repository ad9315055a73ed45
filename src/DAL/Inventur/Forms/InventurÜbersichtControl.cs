/*
 * A module control that hands the company data on to its base class and sets the inherited
 * HeaderText to this overview title.
 */
using DAL.Firmendaten;

namespace DAL.Inventur.Forms
{
    /// <summary>
    /// Modul "Übersicht Inventur".
    /// </summary>
    public class InventurÜbersichtControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public InventurÜbersichtControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Übersicht Inventur";
        }

        #endregion
    }
}
