/*
 * A module control that forwards the company data to its base class and sets the inherited
 * HeaderText to this title.
 */
using DAL.Firmendaten;

namespace DAL.Lagerbuchhaltung.Forms
{
    /// <summary>
    /// Modul "Stücklängen".
    /// </summary>
    public class StücklängenControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public StücklängenControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Stücklängen";
        }

        #endregion
    }
}
