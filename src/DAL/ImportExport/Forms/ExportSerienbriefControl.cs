/*
 * Shows the module header "Serienbriefdatei exportieren"; the company data goes to the base class,
 * and no other members are added.
 */
using DAL.Firmendaten;

namespace DAL.ImportExport.Forms
{
    /// <summary>
    /// Modul "Serienbriefdatei exportieren".
    /// </summary>
    public class ExportSerienbriefControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public ExportSerienbriefControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Serienbriefdatei exportieren";
        }

        #endregion
    }
}
