/*
 * Sets only the header text "Angebotslisten" and overrides nothing of ControlBaseFirmenDaten.
 */
using DAL.Firmendaten;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// Modul "Angebotslisten".
    /// </summary>
    public class AngebotsListenControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public AngebotsListenControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Angebotslisten";
        }

        #endregion
    }
}
