/*
 * Sales-conditions module: the constructor forwards the company data to ControlBaseFirmenDaten and
 * then sets the header text; the class declares nothing else.
 */
using DAL.Firmendaten;

namespace DAL.Verkaufskonditionen.Forms
{
    /// <summary>
    /// Modul "Verkaufskonditionen".
    /// </summary>
    public class VerkaufskonditionenControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public VerkaufskonditionenControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Verkaufskonditionen";
        }

        #endregion
    }
}
