/*
 * Shows the module header "Moosburger Excel-Verarbeitung"; the company data goes to the base
 * class, and no other members are added.
 */
using DAL.Firmendaten;

namespace DAL.Diverses.Forms
{
    /// <summary>
    /// Modul "Moosburger Excel-Verarbeitung".
    /// </summary>
    public class MoosburgerExcelVerarbeitung : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public MoosburgerExcelVerarbeitung(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Moosburger Excel-Verarbeitung";
        }

        #endregion
    }
}
