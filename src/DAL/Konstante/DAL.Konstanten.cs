/*
 * Reads single values of the company's constants, passing the SQL through
 * Tabellennamen.ReplaceTablenames before running it on the database's connection; each call runs
 * its own query.
 */
using System;
using DBAL;
using DBAL.SQL.Client;
using DAL.Common;

namespace DAL.Konstante
{
    /// <summary>
    /// The company's constants in $KONSTANTEN$ (Kennung, Nummer, Bezeichnung, Wert,
    /// Steuerkonstante).
    /// </summary>
    public class Konstanten
    {
        private readonly Database _Database;
        private readonly Tabellennamen _Tabellennamen;

        #region Konstruktoren

        public Konstanten(Database Database, Tabellennamen Tabellennamen)
        {
            _Database = Database;
            _Tabellennamen = Tabellennamen;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Wert of the constant; "" when there is none.
        /// </summary>
        public string Wert(string Kennung, int Nummer)
        {
            return Lesen("Wert", Kennung, Nummer);
        }

        /// <summary>
        /// Spalte is joined into the SQL text, so it must be a fixed column name such as the one
        /// Wert passes; Kennung and Nummer go in as parameters.
        /// </summary>
        private string Lesen(string Spalte, string Kennung, int Nummer)
        {
            SqlCommand cmd = new SqlCommand(_Tabellennamen.ReplaceTablenames("SELECT " + Spalte + " FROM $KONSTANTEN$ WHERE Kennung = @Kennung AND Nummer = @Nummer"), _Database.ServerConnection);
            object o = cmd.Parameter("@Kennung", Kennung).Parameter("@Nummer", Nummer).ExecuteScalar();
            // A missing row (null) and a SQL NULL both come back as an empty string, so a caller
            // cannot tell them from a stored empty value.
            return o == null || o is DBNull ? "" : Convert.ToString(o);
        }

        #endregion
    }
}
