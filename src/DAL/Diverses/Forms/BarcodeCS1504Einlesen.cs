/*
 * Shows the module header "Barcode CS1504 einlesen"; the company data goes to the base class, and
 * no other members are added.
 */
using DAL.Firmendaten;

namespace DAL.Diverses.Forms
{
    /// <summary>
    /// Modul "Barcode CS1504 einlesen".
    /// </summary>
    public class BarcodeCS1504Einlesen : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public BarcodeCS1504Einlesen(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Barcode CS1504 einlesen";
        }

        #endregion
    }
}
