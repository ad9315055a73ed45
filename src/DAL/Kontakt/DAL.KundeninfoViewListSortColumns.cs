/*
 * Kundeninfo list sort columns, implicitly numbered from Rechnungsnummer = 0 to Positionswert = 6.
 */
namespace DAL.Kontakt
{
    public enum KundeninfoViewListSortColumns
    {
        Rechnungsnummer,
        Rechnungsdatum,
        Bezeichnung,
        Menge,
        Währung,
        Preis,
        Positionswert
    }
}
