/*
 * A settings module control that passes the company data to its base class and sets the inherited
 * HeaderText to this title.
 */
using DAL.Firmendaten;

namespace DAL.Konfiguration.Forms
{
    /// <summary>
    /// Modul "Programmeinstellungen Belegdruck".
    /// </summary>
    public class Belegdruck : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public Belegdruck(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Programmeinstellungen Belegdruck";
        }

        #endregion
    }
}
