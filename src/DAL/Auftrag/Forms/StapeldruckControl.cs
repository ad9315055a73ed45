using DAL.Firmendaten;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// Modul "Stapeldruck".
    /// </summary>
    public class StapeldruckControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        /// <summary>
        /// Sets only the title; the base keeps fd.
        /// </summary>
        public StapeldruckControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Stapeldruck";
        }

        #endregion
    }
}
