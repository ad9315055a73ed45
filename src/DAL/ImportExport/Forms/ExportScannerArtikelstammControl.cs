/*
 * Shows the module header "Scanner-Artikeldatei exportieren"; the company data goes to the base
 * class, and no other members are added.
 */
using DAL.Firmendaten;

namespace DAL.ImportExport.Forms
{
    /// <summary>
    /// Modul "Scanner-Artikeldatei exportieren".
    /// </summary>
    public class ExportScannerArtikelstammControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public ExportScannerArtikelstammControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Scanner-Artikeldatei exportieren";
        }

        #endregion
    }
}
