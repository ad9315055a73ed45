/*
 * Two sort columns for postal code lists: PLZ = 0, Ort = 1.
 */
namespace DAL.Postleitzahlen
{
    public enum PLZViewListSortColumns
    {
        PLZ,
        Ort
    }
}
