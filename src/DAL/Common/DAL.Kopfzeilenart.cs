namespace DAL.Common
{
    /// <summary>
    /// Kind of a document header, stored in $KOPFZEILEN$.Kopfzeilenart.
    /// </summary>
    public enum Kopfzeilenart
    {
        Angebot,
        Rechnung,
        Materialzettel,
        Bestellung
    }
}
