/*
 * Shows the module header "Adressendatei exportieren"; the company data goes to the base class,
 * and no other members are added.
 */
using DAL.Firmendaten;

namespace DAL.ImportExport.Forms
{
    /// <summary>
    /// Modul "Adressendatei exportieren".
    /// </summary>
    public class ExportAdressendateiControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public ExportAdressendateiControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Adressendatei exportieren";
        }

        #endregion
    }
}
