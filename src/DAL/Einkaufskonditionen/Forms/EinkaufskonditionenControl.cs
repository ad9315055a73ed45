/*
 * Shows the module header "Einkaufskonditionen"; the company data goes to the base class, and no
 * other members are added.
 */
using DAL.Firmendaten;

namespace DAL.Einkaufskonditionen.Forms
{
    /// <summary>
    /// Modul "Einkaufskonditionen".
    /// </summary>
    public class EinkaufskonditionenControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public EinkaufskonditionenControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Einkaufskonditionen";
        }

        #endregion
    }
}
