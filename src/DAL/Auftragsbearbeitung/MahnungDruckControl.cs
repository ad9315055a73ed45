using DAL.Firmendaten;

namespace DAL.Auftragsbearbeitung
{
    /// <summary>
    /// Modul "Mahnungsdruck".
    /// </summary>
    public class MahnungDruckControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        /// <summary>
        /// Only the title is set here; the base keeps fd.
        /// </summary>
        public MahnungDruckControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Mahnungsdruck";
        }

        #endregion
    }
}
