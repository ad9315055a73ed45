/*
 * Project switch identifiers with explicit values, so each switch is identified by its number
 * rather than its position in the list.
 */
namespace DAL.Konstante
{
    public enum ProjektschalterID
    {
        ProgrammUpdateDurchführen = 0,
        AuftragsrabattArt = 1,
        BranchenspezifischeAnpassung = 2,
        /// <summary>
        /// Values jump from 2 to 99 and then continue from 101.
        /// </summary>
        KundenspezifischeAnpassung = 99,
        PositLieferMengeAnzeigen = 101,
        AuftragsBezeichnungAnzeigen = 102,
        InventurMenge0 = 103,
        DatenEinlesenAb = 104,
        PositionsPreisNichtNeuBerechnen = 105,
        Diverses = 106,
        Textbaustein = 107,
        OrgaPath = 108
    }
}
