/*
 * A module that only sets its header to "Fibu-Übergabe" and overrides nothing else.
 */
using DAL.Firmendaten;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// Modul "Fibu-Übergabe".
    /// </summary>
    public class FibuControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public FibuControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Fibu-Übergabe";
        }

        #endregion
    }
}
