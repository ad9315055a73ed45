/*
 * A settings module control that forwards the company data on to its base class and sets the
 * inherited HeaderText to this title only.
 */
using DAL.Firmendaten;

namespace DAL.Konfiguration.Forms
{
    /// <summary>
    /// Modul "Programmeinstellungen Tagesabschluss".
    /// </summary>
    public class TagesabschlussControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public TagesabschlussControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Programmeinstellungen Tagesabschluss";
        }

        #endregion
    }
}
