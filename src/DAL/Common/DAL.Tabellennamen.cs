/*
 * Rewrites SQL text so that each $NAME$ token becomes a real table name of one company. Four names
 * map to their own configured tables, and any other word gets the company prefix. The five fields
 * are set once in the constructor and only read by the regex callback.
 */
using System.Text.RegularExpressions;

namespace DAL.Common
{
    /// <summary>
    /// Table names of one company. SQL writes $NAME$; the four shared tables get their own names,
    /// every other table the company's prefix before NAME.
    /// </summary>
    public class Tabellennamen
    {
        private readonly string TabellenPräfix;
        private readonly string Adresstabelle;
        private readonly string Artikeltabelle;
        private readonly string Konstantentabelle;
        private readonly string Textbausteintabelle;

        #region Konstruktoren

        public Tabellennamen(string TabellenPräfix, string Adresstabelle, string Artikeltabelle, string Konstantentabelle, string Textbausteintabelle)
        {
            this.TabellenPräfix = TabellenPräfix;
            this.Adresstabelle = Adresstabelle;
            this.Artikeltabelle = Artikeltabelle;
            this.Konstantentabelle = Konstantentabelle;
            this.Textbausteintabelle = Textbausteintabelle;
        }

        #endregion

        #region Methoden

        public string ReplaceTablenames(string sql)
        {
            // \w+ covers letters, digits and underscore, so with prefix "F1_" $KOPFZEILEN$ becomes
            // F1_KOPFZEILEN, while a lone $ or $a-b$ stays unchanged.
            return Regex.Replace(sql, @"\$(\w+)\$", delegate(Match m)
            {
                switch (m.Groups[1].Value)
                {
                    // Matching is case-sensitive: $adressen$ falls to the default and is prefixed
                    // instead.
                    case "ADRESSEN": return Adresstabelle;
                    case "ARTIKEL": return Artikeltabelle;
                    case "KONSTANTEN": return Konstantentabelle;
                    case "TEXTBAUSTEINE": return Textbausteintabelle;
                    default: return TabellenPräfix + m.Groups[1].Value;
                }
            });
        }

        #endregion
    }
}
