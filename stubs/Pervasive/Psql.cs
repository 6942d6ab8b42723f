// Plain stand-in for the Pervasive PSQL ADO.NET provider (Pervasive.Data.SqlClient), a vendor driver that is not
// served: only the members the connectors of ObriZa call. No PSQL engine runs here, so opening a connection fails
// the way the provider fails when it reaches no server.
using System;
using System.Data.Common;

namespace Pervasive.Data.SqlClient
{
    public class PsqlException : DbException
    {
        public PsqlException(string message) : base(message) { }
    }

    public class PsqlConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string Host
        {
            get { return TryGetValue("Server Name", out object value) ? (string)value : null; }
            set { this["Server Name"] = value; }
        }

        public string DatabaseName
        {
            get { return TryGetValue("Database Name", out object value) ? (string)value : null; }
            set { this["Database Name"] = value; }
        }
    }

    public class PsqlConnection : IDisposable
    {
        public PsqlConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }

        public void Open()
        {
            throw new PsqlException("No Pervasive PSQL engine can be reached from this machine (" + ConnectionString + ").");
        }

        public void Close() { }

        public void Dispose() { }
    }

    public class PsqlCommand
    {
        public PsqlCommand(string commandText, PsqlConnection connection) { }

        public PsqlDataReader ExecuteReader()
        {
            throw new PsqlException("The connection is not open.");
        }
    }

    public class PsqlDataReader
    {
        public bool Read() { return false; }
        public object this[int ordinal] { get { throw new InvalidOperationException("No row."); } }
    }
}
