/*
 * A module that only sets the header "Auftragslisten" and adds nothing else.
 */
using DAL.Firmendaten;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// Modul "Auftragslisten".
    /// </summary>
    public class AuftragsListenControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public AuftragsListenControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Auftragslisten";
        }

        #endregion
    }
}
