using DAL.Firmendaten;

namespace DAL.Bestellwesen.Forms
{
    /// <summary>
    /// Modul "Bestellvorschlag".
    /// </summary>
    public class BestellvorschlagControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        /// <summary>
        /// Only the title is set here; the base keeps fd.
        /// </summary>
        public BestellvorschlagControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Bestellvorschlag";
        }

        #endregion
    }
}
