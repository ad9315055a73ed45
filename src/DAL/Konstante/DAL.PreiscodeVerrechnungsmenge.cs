namespace DAL.Konstante
{
    /// <summary>
    /// Preiscode Verrechnungsmenge
    /// </summary>
    public enum PreiscodeVerrechnungsmenge
    {
        /// <summary>
        /// Preis pro 100 (Hundert)
        /// </summary>
        perHundert = 1,
        /// <summary>
        /// Preis pro 1000 (Tausend)
        /// </summary>
        perTausend = 2,
        /// <summary>
        /// Feste Kosten/Preis
        /// </summary>
        FixPreis = 3
    }
}
