namespace DAL.Kontakt
{
    /// <summary>
    /// DB-Filter für Adressarten
    /// </summary>
    public enum Adressart
    {
        /// <summary>
        /// Alle is a value of its own (4), not a combination of the other types. The filter values
        /// run 0 to 4.
        /// </summary>
        Kunden =0,
        Lieferanten=1,
        Mitarbeiter=2,
        Vertreter=3,
        Alle=4
    }
}
