/*
 * Sets only the header text "Fakturierungsfreigabe"; all other behaviour comes from the base
 * module class.
 */
using DAL.Firmendaten;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// Modul "Fakturierungsfreigabe".
    /// </summary>
    public class FakturierungsfreigabeControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public FakturierungsfreigabeControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Fakturierungsfreigabe";
        }

        #endregion
    }
}
