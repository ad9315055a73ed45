/*
 * A module control that only hands the company data to its base class and sets the inherited
 * HeaderText to this title.
 */
using DAL.Firmendaten;

namespace DAL.Inventur.Forms
{
    /// <summary>
    /// Modul "Artikelbestand abspeichern".
    /// </summary>
    public class ArtikelbestandControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public ArtikelbestandControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Artikelbestand abspeichern";
        }

        #endregion
    }
}
