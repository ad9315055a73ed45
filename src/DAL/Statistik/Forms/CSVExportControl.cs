/*
 * Module headed for exporting statistics data: the constructor hands the company data to
 * ControlBaseFirmenDaten and sets the header text, nothing more.
 */
using DAL.Firmendaten;

namespace DAL.Statistik.Forms
{
    /// <summary>
    /// Modul "Statistikdaten exportieren".
    /// </summary>
    public class CSVExportControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public CSVExportControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Statistikdaten exportieren";
        }

        #endregion
    }
}
