/*
 * Textbausteine list sort columns, implicitly numbered Kennung = 0 through Text = 3.
 */
namespace DAL.Textbausteine
{
    public enum TextbausteineViewListSortColumns
    {
        Kennung,
        Nummer,
        Bezeichnung,
        Text
    }
}
