using DAL.Firmendaten;

namespace DAL.Auftragsbearbeitung
{
    /// <summary>
    /// Modul "Offene Posten".
    /// </summary>
    public class OffenePostenControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        /// <summary>
        /// Only the title is set here; the base keeps fd.
        /// </summary>
        public OffenePostenControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Offene Posten";
        }

        #endregion
    }
}
