/*
 * A module control that passes the company data to its base class and sets the inherited
 * HeaderText to this title.
 */
using DAL.Firmendaten;

namespace DAL.Lagerbuchhaltung.Forms
{
    /// <summary>
    /// Modul "Lagerbewegungen erfassen".
    /// </summary>
    public class LagerbewegungsControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public LagerbewegungsControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Lagerbewegungen erfassen";
        }

        #endregion
    }
}
