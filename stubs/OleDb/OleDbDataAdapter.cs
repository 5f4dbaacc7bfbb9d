// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which this host does not have.
// Fills a DataSet or DataTable from a SQLite query. Only the members that src/core calls are here.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet)
        {
            return Fill(adapter => adapter.Fill(dataSet));
        }

        public int Fill(DataTable dataTable)
        {
            return Fill(adapter => adapter.Fill(dataTable));
        }

        // As a data adapter does, a closed connection is opened for the fill and closed after it.
        private int Fill(Func<SqliteDataAdapter, int> fill)
        {
            OleDbConnection connection = SelectCommand.Connection;
            bool wasClosed = connection.State == ConnectionState.Closed;
            if (wasClosed)
                connection.Open();
            try
            {
                using (SqliteCommand command = SelectCommand.ToSqlite())
                using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
                    return fill(adapter);
            }
            finally
            {
                if (wasClosed)
                    connection.Close();
            }
        }

        public void Dispose()
        {
        }
    }
}
