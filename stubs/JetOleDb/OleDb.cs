// Replacement for System.Data.OleDb with the Jet 4.0 text and ACE 12.0 Excel providers, which exist only on
// Windows: the connection, command and reader members the converters call, under the same names. The
// connection string picks the source: "Extended Properties=TEXT" reads the delimited files of the Data Source
// folder as schema.ini describes them, "Excel ..." reads the sheets of the Data Source workbook (Tabellen.cs).
// The SELECT runs in JetSql.cs.
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace JetOleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbException : Exception
    {
        public OleDbException(string message, Exception inner = null) : base(message, inner) { }
    }

    public sealed class OleDbConnection : IDisposable
    {
        private Tabellen tabellen;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State { get { return tabellen == null ? ConnectionState.Closed : ConnectionState.Open; } }

        public void Open()
        {
            tabellen = new Tabellen(new DbConnectionStringBuilder { ConnectionString = ConnectionString });
        }

        public void Close()
        {
            tabellen = null;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>Only the Tables schema: the sheets of a workbook, as ACE lists them (sorted by name).</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            var tabel = new DataTable("Tables");
            tabel.Columns.Add("TABLE_NAME");
            foreach (string naam in Geopend.Namen().OrderBy(n => n, StringComparer.OrdinalIgnoreCase))
            {
                tabel.Rows.Add(naam);
            }
            return tabel;
        }

        internal Tabellen Geopend
        {
            get
            {
                if (tabellen == null) throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");
                return tabellen;
            }
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(JetSql.Uitvoeren(CommandText, Connection.Geopend.Tabel));
        }

        public void Dispose() { }
    }

    /// <summary>Forward-only rows of the query's result, read from memory.</summary>
    public sealed class OleDbDataReader
    {
        private readonly DataTableReader r;

        internal OleDbDataReader(DataTable resultaat) { r = resultaat.CreateDataReader(); }

        public object this[int ordinal] => r[ordinal];
        public object this[string name] => r[name];
        public int FieldCount => r.FieldCount;
        public bool Read() => r.Read();
        public void Close() => r.Close();
    }
}
