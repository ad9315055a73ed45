/*
 * A module that only sets its header to "Artikel" and overrides nothing of its base class.
 */
using DAL.Firmendaten;

namespace DAL.Artikel.Forms
{
    /// <summary>
    /// Modul "Artikel".
    /// </summary>
    public class ArtikelControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public ArtikelControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Artikel";
        }

        #endregion
    }
}
