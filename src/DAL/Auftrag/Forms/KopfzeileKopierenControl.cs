/*
 * Sets the header to the kind's enum name plus " kopieren", for example "Angebot kopieren"; there
 * is no other code.
 */
using DAL.Firmendaten;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// Modul "kopieren" für Angebote oder Aufträge.
    /// </summary>
    public class KopfzeileKopierenControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        public KopfzeileKopierenControl(FirmenDaten fd, DAL.Common.Kopfzeilenart Kopfzeilenart) : base(fd)
        {
            HeaderText = Kopfzeilenart.ToString() + " kopieren";
        }

        #endregion
    }
}
