using DAL.Firmendaten;

namespace DAL.Bestellwesen.Forms
{
    /// <summary>
    /// Modul "Offene Bestellungen".
    /// </summary>
    public class BestellListenControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        /// <summary>
        /// Only the title is set here; the base keeps fd.
        /// </summary>
        public BestellListenControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Offene Bestellungen";
        }

        #endregion
    }
}
