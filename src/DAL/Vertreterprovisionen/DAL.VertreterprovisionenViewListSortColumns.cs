/*
 * Vertreterprovisionen sort columns; Kunde comes first at 0, so Artikelcode ends at 5.
 */
namespace DAL.Vertreterprovisionen
{
    public enum VertreterprovisionenViewListSortColumns
    {
        Kunde,
        Preisliste,
        Warengruppe,
        Artikelnummer,
        Artikelbezeichnung,
        Artikelcode
    }
}
