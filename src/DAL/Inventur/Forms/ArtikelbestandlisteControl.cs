/*
 * A module control that passes the company data on to its base class and sets the inherited
 * HeaderText to its list title.
 */
using DAL.Firmendaten;

namespace DAL.Inventur.Forms
{
    /// <summary>
    /// Modul "Artikelbestandsliste".
    /// </summary>
    public class ArtikelbestandlisteControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public ArtikelbestandlisteControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Artikelbestandsliste";
        }

        #endregion
    }
}
