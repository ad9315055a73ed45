/*
 * Wraps a private NpgsqlCommand behind IDbCommand, and each member forwards to it. Connection and
 * Transaction also convert the ADO.NET interfaces to the Npgsql types: a connection must be a
 * ServerConnection, and a transaction must be the NpgsqlTransaction that
 * ServerConnection.BeginTransaction returns. Parameter adds values in a chain, for example new
 * SqlCommand("... WHERE Nummer = @n", conn).Parameter("n", 5).
 */
using System.Data;
using Npgsql;

namespace DBAL.SQL.Client
{
    /// <summary>
    /// IDbCommand over an NpgsqlCommand; its Connection takes a DBAL.ServerConnection.
    /// </summary>
    public class SqlCommand : IDbCommand
    {
        /// <summary>
        /// Created together with the wrapper, so the parameterless constructor yields a command
        /// that has no text and no connection; set both before executing.
        /// </summary>
        private readonly NpgsqlCommand _Command = new NpgsqlCommand();
        private ServerConnection _Connection;

        #region Konstruktoren

        public SqlCommand()
        {
        }

        public SqlCommand(string CommandText, ServerConnection Connection)
        {
            this.CommandText = CommandText;
            this.Connection = Connection;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Adds a parameter and returns the command, so that calls can be chained.
        /// </summary>
        public SqlCommand Parameter(string Name, object Wert)
        {
            // AddWithValue infers the database type from the runtime type of Wert.
            _Command.Parameters.AddWithValue(Name, Wert);
            return this;
        }

        #endregion

        #region IDbCommand

        public string CommandText
        {
            get { return _Command.CommandText; }
            set { _Command.CommandText = value; }
        }
        public int CommandTimeout
        {
            get { return _Command.CommandTimeout; }
            set { _Command.CommandTimeout = value; }
        }
        public CommandType CommandType
        {
            get { return _Command.CommandType; }
            set { _Command.CommandType = value; }
        }
        public IDbConnection Connection
        {
            get { return _Connection; }
            set
            {
                // The cast throws InvalidCastException for any other IDbConnection. Null passes
                // the cast and clears the inner command's connection.
                _Connection = (ServerConnection)value;
                _Command.Connection = _Connection == null ? null : _Connection.NpgsqlConnection;
            }
        }
        public IDataParameterCollection Parameters { get { return _Command.Parameters; } }
        public IDbTransaction Transaction
        {
            get { return _Command.Transaction; }
            // Null clears the transaction; a transaction from another provider fails the cast.
            set { _Command.Transaction = (NpgsqlTransaction)value; }
        }
        public UpdateRowSource UpdatedRowSource
        {
            get { return _Command.UpdatedRowSource; }
            set { _Command.UpdatedRowSource = value; }
        }
        public void Cancel() { _Command.Cancel(); }
        /// <summary>
        /// The new parameter is not added to Parameters; callers must add it themselves.
        /// </summary>
        public IDbDataParameter CreateParameter() { return _Command.CreateParameter(); }
        public int ExecuteNonQuery() { return _Command.ExecuteNonQuery(); }
        public IDataReader ExecuteReader() { return _Command.ExecuteReader(); }
        public IDataReader ExecuteReader(CommandBehavior behavior) { return _Command.ExecuteReader(behavior); }
        public object ExecuteScalar() { return _Command.ExecuteScalar(); }
        public void Prepare() { _Command.Prepare(); }
        /// <summary>
        /// Only the inner command is disposed; the connection it used stays open.
        /// </summary>
        public void Dispose() { _Command.Dispose(); }

        #endregion
    }
}
