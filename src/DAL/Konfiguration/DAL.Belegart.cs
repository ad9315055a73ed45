namespace DAL.Konfiguration
{
    /// <summary>
    /// Kind of a printed document.
    /// </summary>
    public enum Belegart
    {
        Angebot,
        Rechnung,
        Bestellung
    }
}
