/*
 * Verkaufskonditionen sort columns, implicitly numbered Preisliste = 0 through Artikelcode = 4.
 */
namespace DAL.Verkaufskonditionen
{
    public enum VerkaufskonditionenViewListSortColumns
    {
        Preisliste,
        Warengruppe,
        Artikelnummer,
        Artikelbezeichnung,
        Artikelcode
    }
}
