// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which this host does not have.
// A SQLite transaction on the connection that began it. Only the members that src/core calls
// are here.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbTransaction
    {
        internal readonly SqliteTransaction Inner;

        internal OleDbTransaction(SqliteTransaction inner)
        {
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
        }

        public void Rollback()
        {
            Inner.Rollback();
        }
    }
}
