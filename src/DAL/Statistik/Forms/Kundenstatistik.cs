/*
 * Customer-statistics module: the constructor passes the company data to ControlBaseFirmenDaten
 * and then sets the header text; no other members exist.
 */
using DAL.Firmendaten;

namespace DAL.Statistik.Forms
{
    /// <summary>
    /// Modul "Kundenstatistik".
    /// </summary>
    public class Kundenstatistik : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public Kundenstatistik(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Kundenstatistik";
        }

        #endregion
    }
}
