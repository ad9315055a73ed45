/*
 * A module whose only code sets the header "Angebot Schnellerfassung"; it inherits all other
 * behaviour unchanged.
 */
using DAL.Firmendaten;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// Modul "Angebot Schnellerfassung".
    /// </summary>
    public class AngebotSchnellerfassungControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public AngebotSchnellerfassungControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Angebot Schnellerfassung";
        }

        #endregion
    }
}
