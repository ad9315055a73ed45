using DAL.Firmendaten;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// Modul "Tagesabschluss".
    /// </summary>
    public class TagesabschlussControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        /// <summary>
        /// Only the title is set here; the base keeps fd.
        /// </summary>
        public TagesabschlussControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Tagesabschluss";
        }

        #endregion
    }
}
