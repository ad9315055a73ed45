/*
 * Statistics module whose constructor passes the company data to ControlBaseFirmenDaten and then
 * sets its header text; nothing else is added.
 */
using DAL.Firmendaten;

namespace DAL.Statistik.Forms
{
    /// <summary>
    /// Modul "Coca-Cola-Statistik".
    /// </summary>
    public class CocaColaStatistik : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public CocaColaStatistik(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Coca-Cola-Statistik";
        }

        #endregion
    }
}
