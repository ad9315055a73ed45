/*
 * Wraps one NpgsqlConnection behind IDbConnection. The constructor only builds it; DBAL.Database
 * opens it. Every interface member forwards to the inner connection, except CreateCommand, which
 * returns a SqlCommand bound to this wrapper rather than to the Npgsql connection itself.
 */
using System.Data;
using Npgsql;

namespace DBAL
{
    /// <summary>
    /// IDbConnection over an NpgsqlConnection.
    /// </summary>
    public class ServerConnection : IDbConnection
    {
        #region Konstruktoren

        public ServerConnection(string Verbindung)
        {
            // The connection is not opened here, so callers must call Open before ExecuteSQLQuery
            // or any command runs.
            NpgsqlConnection = new NpgsqlConnection(Verbindung);
        }

        #endregion

        public readonly NpgsqlConnection NpgsqlConnection;

        #region Methoden

        /// <summary>
        /// Runs a statement and returns the number of rows it touched.
        /// </summary>
        public int ExecuteSQLQuery(string sql)
        {
            // The command is disposed when the using block ends, but the shared connection stays
            // open for later calls.
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, NpgsqlConnection))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        #endregion

        #region IDbConnection

        public string ConnectionString
        {
            get { return NpgsqlConnection.ConnectionString; }
            set { NpgsqlConnection.ConnectionString = value; }
        }
        public int ConnectionTimeout { get { return NpgsqlConnection.ConnectionTimeout; } }
        public string Database { get { return NpgsqlConnection.Database; } }
        public ConnectionState State { get { return NpgsqlConnection.State; } }
        public IDbTransaction BeginTransaction() { return NpgsqlConnection.BeginTransaction(); }
        public IDbTransaction BeginTransaction(IsolationLevel il) { return NpgsqlConnection.BeginTransaction(il); }
        public void ChangeDatabase(string databaseName) { NpgsqlConnection.ChangeDatabase(databaseName); }
        public void Close() { NpgsqlConnection.Close(); }
        /// <summary>
        /// Binding the new command to this wrapper lets SqlCommand's Connection setter cast it to
        /// ServerConnection and reach the Npgsql connection; the command text starts empty.
        /// </summary>
        public IDbCommand CreateCommand() { return new SQL.Client.SqlCommand("", this); }
        public void Open() { NpgsqlConnection.Open(); }
        /// <summary>
        /// This disposes the inner connection, so the wrapper cannot be reopened afterwards.
        /// </summary>
        public void Dispose() { NpgsqlConnection.Dispose(); }

        #endregion
    }
}
