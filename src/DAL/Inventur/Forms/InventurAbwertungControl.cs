/*
 * A module control that forwards the company data to its base class and sets the inherited
 * HeaderText to this title.
 */
using DAL.Firmendaten;

namespace DAL.Inventur.Forms
{
    /// <summary>
    /// Modul "Inventurabwertung".
    /// </summary>
    public class InventurAbwertungControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public InventurAbwertungControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Inventurabwertung";
        }

        #endregion
    }
}
