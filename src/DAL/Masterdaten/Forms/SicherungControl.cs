/*
 * Database-backup module built on ControlBase; its constructor receives the database and master
 * data and sets only the header text.
 */
namespace DAL.Masterdaten.Forms
{
    /// <summary>
    /// Modul "Datenbanksicherung".
    /// </summary>
    public class SicherungControl : DAL.Common.Forms.ControlBase
    {
        #region Konstruktoren

        public SicherungControl(DBAL.Database Database, MasterDaten MasterDaten)
        {
            HeaderText = "Datenbanksicherung";
        }

        #endregion
    }
}
