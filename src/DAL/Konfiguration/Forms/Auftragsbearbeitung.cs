/*
 * A settings module control that hands the company data on to its base class and sets the
 * inherited HeaderText to this title only.
 */
using DAL.Firmendaten;

namespace DAL.Konfiguration.Forms
{
    /// <summary>
    /// Modul "Programmeinstellungen Auftragsbearbeitung".
    /// </summary>
    public class Auftragsbearbeitung : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public Auftragsbearbeitung(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Programmeinstellungen Auftragsbearbeitung";
        }

        #endregion
    }
}
