/*
 * Shows the module header "Stammdaten exportieren"; the company data goes to the base class, and
 * no other members are added.
 */
using DAL.Firmendaten;

namespace DAL.ImportExport.Forms
{
    /// <summary>
    /// Modul "Stammdaten exportieren".
    /// </summary>
    public class ExportControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public ExportControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Stammdaten exportieren";
        }

        #endregion
    }
}
