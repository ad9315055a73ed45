/*
 * A module that sets the header "Artikeletiketten drucken" and adds no controls or data loading of
 * its own.
 */
using DAL.Firmendaten;

namespace DAL.Artikel.Forms
{
    /// <summary>
    /// Modul "Artikeletiketten drucken".
    /// </summary>
    public class Etikettendrucken : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public Etikettendrucken(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Artikeletiketten drucken";
        }

        #endregion
    }
}
