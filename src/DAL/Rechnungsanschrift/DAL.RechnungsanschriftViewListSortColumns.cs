/*
 * Rechnungsanschrift list sort columns, implicitly numbered KontaktNummer = 0 through Vorname = 4.
 */
namespace DAL.Rechnungsanschrift
{
    public enum RechnungsanschriftViewListSortColumns
    {
        KontaktNummer,
        PLZ,
        Ort,
        Zuname,
        Vorname
    }
}
