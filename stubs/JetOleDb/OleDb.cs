// Replacement for System.Data.OleDb with the Jet 4.0 text and ACE 12.0 Excel providers, which exist only on
// Windows: the connection, command and reader members the converters call, under the same names. The
// connection string picks the source: "Extended Properties=TEXT" reads the delimited files of the Data Source
// folder as schema.ini describes them, "Excel ..." reads the sheets of the Data Source workbook (Tabellen.cs).
// The SELECT runs in JetSql.cs.
using System;
using System.Collections;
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
            tabel.Columns.Add("TABLE_TYPE");
            foreach (string naam in Geopend.Namen().OrderBy(n => n, StringComparer.OrdinalIgnoreCase))
            {
                tabel.Rows.Add(naam, "TABLE");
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
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly DataTableReader r;

        internal OleDbDataReader(DataTable resultaat) { r = resultaat.CreateDataReader(); }

        public override object this[int ordinal] => r[ordinal];
        public override object this[string name] => r[name];
        public override int Depth => 0;
        public override int FieldCount => r.FieldCount;
        public override bool HasRows => r.HasRows;
        public override bool IsClosed => r.IsClosed;
        public override int RecordsAffected => -1;
        public override bool GetBoolean(int ordinal) => r.GetBoolean(ordinal);
        public override byte GetByte(int ordinal) => r.GetByte(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => r.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => r.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => r.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => r.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => r.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => r.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => r.GetDouble(ordinal);
        public override IEnumerator GetEnumerator() => r.GetEnumerator();
        public override Type GetFieldType(int ordinal) => r.GetFieldType(ordinal);
        public override float GetFloat(int ordinal) => r.GetFloat(ordinal);
        public override Guid GetGuid(int ordinal) => r.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => r.GetInt16(ordinal);
        public override int GetInt32(int ordinal) => r.GetInt32(ordinal);
        public override long GetInt64(int ordinal) => r.GetInt64(ordinal);
        public override string GetName(int ordinal) => r.GetName(ordinal);
        public override int GetOrdinal(string name) => r.GetOrdinal(name);
        public override DataTable GetSchemaTable() => r.GetSchemaTable();
        public override string GetString(int ordinal) => r.GetString(ordinal);
        public override object GetValue(int ordinal) => r.GetValue(ordinal);
        public override int GetValues(object[] values) => r.GetValues(values);
        public override bool IsDBNull(int ordinal) => r.IsDBNull(ordinal);
        public override bool NextResult() => r.NextResult();
        public override bool Read() => r.Read();
        public override void Close() => r.Close();
    }
}
