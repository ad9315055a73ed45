/*
 * Stock-movement list module: the constructor forwards the company data to ControlBaseFirmenDaten
 * and then sets the header text; nothing else is declared.
 */
using DAL.Firmendaten;

namespace DAL.Statistik.Forms
{
    /// <summary>
    /// Modul "Lagerbewegungsliste".
    /// </summary>
    public class Lagerbewegungsliste : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public Lagerbewegungsliste(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Lagerbewegungsliste";
        }

        #endregion
    }
}
