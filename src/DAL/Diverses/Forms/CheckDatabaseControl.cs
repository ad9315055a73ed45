/*
 * Shows the module header "Datenbank prüfen"; the company data goes to the base class, and no
 * other members are added.
 */
using DAL.Firmendaten;

namespace DAL.Diverses.Forms
{
    /// <summary>
    /// Modul "Datenbank prüfen".
    /// </summary>
    public class CheckDatabaseControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public CheckDatabaseControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Datenbank prüfen";
        }

        #endregion
    }
}
