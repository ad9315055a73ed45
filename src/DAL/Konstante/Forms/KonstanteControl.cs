/*
 * A module control that only hands the company data to its base class and sets the inherited
 * HeaderText to this title.
 */
using DAL.Firmendaten;

namespace DAL.Konstante.Forms
{
    /// <summary>
    /// Modul "Konstanten".
    /// </summary>
    public class KonstanteControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public KonstanteControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Konstanten";
        }

        #endregion
    }
}
