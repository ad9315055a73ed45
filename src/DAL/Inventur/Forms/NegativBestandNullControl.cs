/*
 * A module control that passes the company data on to its base class and sets the inherited
 * HeaderText to this title, nothing more.
 */
using DAL.Firmendaten;

namespace DAL.Inventur.Forms
{
    /// <summary>
    /// Modul "Minusbestand auf null setzen".
    /// </summary>
    public class NegativBestandNullControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public NegativBestandNullControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Minusbestand auf null setzen";
        }

        #endregion
    }
}
