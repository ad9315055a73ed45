using DAL.Firmendaten;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// Modul "Rechnung Schnellerfassung".
    /// </summary>
    public class RESchnellerfassungControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        /// <summary>
        /// Only the title is set; nothing loads until the module is activated.
        /// </summary>
        public RESchnellerfassungControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Rechnung Schnellerfassung";
        }

        #endregion
    }
}
