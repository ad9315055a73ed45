/*
 * Text-blocks module: the constructor hands the company data to ControlBaseFirmenDaten and then
 * sets the header text; no other members are declared.
 */
using DAL.Firmendaten;

namespace DAL.Textbausteine.Forms
{
    /// <summary>
    /// Modul "Textbausteine".
    /// </summary>
    public class TextbausteineControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public TextbausteineControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Textbausteine";
        }

        #endregion
    }
}
