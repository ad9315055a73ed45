/*
 * Commission-settlement module: the constructor passes the company data to ControlBaseFirmenDaten
 * and then sets the header text; the class adds nothing else.
 */
using DAL.Firmendaten;

namespace DAL.Statistik.Forms
{
    /// <summary>
    /// Modul "Provisionsabrechnung".
    /// </summary>
    public class ProvisionsabrechnungControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public ProvisionsabrechnungControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Provisionsabrechnung";
        }

        #endregion
    }
}
