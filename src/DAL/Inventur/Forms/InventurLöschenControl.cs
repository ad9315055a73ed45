/*
 * A module control that passes the company data to its base class and sets the inherited
 * HeaderText to this title.
 */
using DAL.Firmendaten;

namespace DAL.Inventur.Forms
{
    /// <summary>
    /// Modul "Inventur löschen".
    /// </summary>
    public class InventurLöschenControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public InventurLöschenControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Inventur löschen";
        }

        #endregion
    }
}
