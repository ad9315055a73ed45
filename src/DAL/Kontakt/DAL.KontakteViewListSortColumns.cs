/*
 * Contact list sort columns, implicitly numbered 0 to 9; reordering members shifts those values.
 */
namespace DAL.Kontakt
{
    public enum KontakteViewListSortColumns
    {
        KontaktNummer,
        Adressart,
        MatchCode,
        Adressgruppe,
        PLZ,
        Ort,
        Zuname,        
        Vorname,
        Telefon,
        Email
    }
}
