/*
 * A module control that hands the company data on to its base class and sets the inherited
 * HeaderText to this overview title.
 */
using DAL.Firmendaten;

namespace DAL.Lagerbuchhaltung.Forms
{
    /// <summary>
    /// Modul "Übersicht Lagerbewegungen".
    /// </summary>
    public class LagerbewegungenÜbersichtControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public LagerbewegungenÜbersichtControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Übersicht Lagerbewegungen";
        }

        #endregion
    }
}
