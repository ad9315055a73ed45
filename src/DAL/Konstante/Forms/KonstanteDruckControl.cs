/*
 * A module control that passes the company data on to its base class and sets the inherited
 * HeaderText to this list title.
 */
using DAL.Firmendaten;

namespace DAL.Konstante.Forms
{
    /// <summary>
    /// Modul "Konstantenliste".
    /// </summary>
    public class KonstanteDruckControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public KonstanteDruckControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Konstantenliste";
        }

        #endregion
    }
}
