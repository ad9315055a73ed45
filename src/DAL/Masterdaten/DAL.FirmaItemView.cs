/*
 * A plain holder for one company row, filled field by field by MasterDaten.Firmen; ToString
 * returns Bezeichnung, so a list shows the company's name.
 */
namespace DAL.Masterdaten
{
    /// <summary>
    /// One row of FIRMEN.
    /// </summary>
    public class FirmaItemView
    {
        public int Nummer;
        public string Bezeichnung;
        public string TabellenPräfix;
        public string Adresstabelle;
        public string Artikeltabelle;
        public string Konstantentabelle;
        public string Textbausteintabelle;

        public override string ToString()
        {
            return Bezeichnung;
        }
    }
}
