using DAL.Firmendaten;

namespace DAL.Berechtigungen.Forms
{
    /// <summary>
    /// Modul "Berechtigungen".
    /// </summary>
    public class BerechtigungenControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        /// <summary>
        /// Only the title is set here; the base keeps fd.
        /// </summary>
        public BerechtigungenControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Berechtigungen";
        }

        #endregion
    }
}
