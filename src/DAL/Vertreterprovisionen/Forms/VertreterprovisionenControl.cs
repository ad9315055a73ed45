/*
 * Sales-representative commissions module: the constructor passes the company data to
 * ControlBaseFirmenDaten and then sets the header text; nothing else is added.
 */
using DAL.Firmendaten;

namespace DAL.Vertreterprovisionen.Forms
{
    /// <summary>
    /// Modul "Vertreterprovisionen".
    /// </summary>
    public class VertreterprovisionenControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public VertreterprovisionenControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Vertreterprovisionen";
        }

        #endregion
    }
}
