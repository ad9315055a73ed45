/*
 * A settings module control that forwards the company data to its base class and sets the
 * inherited HeaderText to this title.
 */
using DAL.Firmendaten;

namespace DAL.Konfiguration.Forms
{
    /// <summary>
    /// Modul "Programmeinstellungen Belegnummern".
    /// </summary>
    public class Belegnummern : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public Belegnummern(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Programmeinstellungen Belegnummern";
        }

        #endregion
    }
}
