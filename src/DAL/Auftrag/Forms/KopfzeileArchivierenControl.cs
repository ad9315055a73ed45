/*
 * Builds the header from the kind's enum name followed by " Archivverwaltung", for example
 * "Angebot Archivverwaltung"; nothing else is added.
 */
using DAL.Firmendaten;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// Modul "Archivverwaltung" für Angebote oder Aufträge.
    /// </summary>
    public class KopfzeileArchivierenControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public KopfzeileArchivierenControl(FirmenDaten fd, DAL.Common.Kopfzeilenart Kopfzeilenart) : base(fd)
        {
            HeaderText = Kopfzeilenart.ToString() + " Archivverwaltung";
        }

        #endregion
    }
}
