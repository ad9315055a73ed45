/*
 * A module control that forwards the company data to its base class and sets only the inherited
 * HeaderText to its title.
 */
using DAL.Firmendaten;

namespace DAL.Inventur.Forms
{
    /// <summary>
    /// Modul "Inventurliste".
    /// </summary>
    public class InventurlisteControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public InventurlisteControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Inventurliste";
        }

        #endregion
    }
}
