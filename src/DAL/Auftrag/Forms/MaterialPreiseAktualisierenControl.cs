/*
 * A module whose only code sets the header "Materialpreise aktualisieren"; nothing else is
 * overridden.
 */
using DAL.Firmendaten;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// Modul "Materialpreise aktualisieren".
    /// </summary>
    public class MaterialPreiseAktualisierenControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public MaterialPreiseAktualisierenControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Materialpreise aktualisieren";
        }

        #endregion
    }
}
