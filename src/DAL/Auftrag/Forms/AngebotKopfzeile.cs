using DAL.Firmendaten;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// The header of a quote.
    /// </summary>
    public class AngebotKopfzeile : Kopfzeile
    {
        public AngebotKopfzeile(FirmenDaten fd, bool Archiv) : base(fd, DAL.Common.Kopfzeilenart.Angebot, Archiv)
        {
        }
    }
}
