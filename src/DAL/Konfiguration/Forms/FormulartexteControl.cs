/*
 * A module control that hands the company data to its base class and sets the inherited HeaderText
 * to this title.
 */
using DAL.Firmendaten;

namespace DAL.Konfiguration.Forms
{
    /// <summary>
    /// Modul "Formulartexte".
    /// </summary>
    public class FormulartexteControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public FormulartexteControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Formulartexte";
        }

        #endregion
    }
}
