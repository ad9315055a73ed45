using DAL.Firmendaten;

namespace DAL.Auftragsbearbeitung
{
    /// <summary>
    /// Modul "Zusammenfassende Rechnung drucken".
    /// </summary>
    public class ZusammenfassendeRechnungDruckControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        /// <summary>
        /// Only the title is set; the company data stays with the base.
        /// </summary>
        public ZusammenfassendeRechnungDruckControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Zusammenfassende Rechnung drucken";
        }

        #endregion
    }
}
