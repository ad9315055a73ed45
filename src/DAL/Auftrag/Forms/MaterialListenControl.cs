/*
 * Sets only the header text "Materialscheine drucken" and leaves all other behaviour to
 * ControlBaseFirmenDaten.
 */
using DAL.Firmendaten;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// Modul "Materialscheine drucken".
    /// </summary>
    public class MaterialListenControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public MaterialListenControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Materialscheine drucken";
        }

        #endregion
    }
}
