namespace DBAL
{
    /// <summary>
    /// The program's database: opens one connection from the connection string.
    /// </summary>
    public class Database
    {
        #region Konstruktoren

        public Database(string Verbindung)
        {
            this.Verbindung = Verbindung;
            ServerConnection = new ServerConnection(Verbindung);
            ServerConnection.Open();
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Connection string, so that a thread can open a connection of its own.
        /// </summary>
        public readonly string Verbindung;

        public readonly ServerConnection ServerConnection;

        #endregion
    }
}
