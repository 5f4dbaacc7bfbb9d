// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which this host does not have.
// Reads the rows of a SQLite query. Only the members that src/core calls are here.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader inner;

        internal OleDbDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public object this[string name]
        {
            get { return inner[name]; }
        }

        public bool IsClosed
        {
            get { return inner.IsClosed; }
        }

        public bool Read()
        {
            return inner.Read();
        }

        // With CommandBehavior.CloseConnection this closes the connection too.
        public void Close()
        {
            inner.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
