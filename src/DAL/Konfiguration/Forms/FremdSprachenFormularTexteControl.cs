/*
 * A module control that passes the company data on to its base class and sets the inherited
 * HeaderText to this title, and nothing else.
 */
using DAL.Firmendaten;

namespace DAL.Konfiguration.Forms
{
    /// <summary>
    /// Modul "Fremdsprachen-Formulartexte".
    /// </summary>
    public class FremdSprachenFormularTexteControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public FremdSprachenFormularTexteControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Fremdsprachen-Formulartexte";
        }

        #endregion
    }
}
