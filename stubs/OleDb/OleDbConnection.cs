// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which this host does not have.
// The file named by the connection string's data source is opened as a SQLite database through
// Mono.Data.Sqlite. Only the members that src/core calls are here.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Inner;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        // Each Open starts a new SQLite connection, so a connection that was closed or disposed
        // opens again, as myDb does on every call.
        public void Open()
        {
            DbConnectionStringBuilder jet = new DbConnectionStringBuilder();
            jet.ConnectionString = ConnectionString;
            Inner = new SqliteConnection("Data Source=" + jet["data source"]);
            Inner.Open();
        }

        public void Close()
        {
            if (Inner != null)
                Inner.Dispose();
        }

        public void Dispose()
        {
            Close();
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(Inner.BeginTransaction());
        }
    }
}
