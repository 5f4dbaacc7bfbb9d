// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which this host does not have.
// Each call runs the command on its connection's SQLite database, with Jet's SQL turned into
// SQLite's. Only the members that src/core calls are here.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand : IDisposable
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public OleDbTransaction Transaction { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
                return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = ToSqlite())
                return command.ExecuteScalar();
        }

        public OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(ToSqlite().ExecuteReader(behavior));
        }

        public void Dispose()
        {
        }

        internal SqliteCommand ToSqlite()
        {
            SqliteCommand command = new SqliteCommand(ToSqliteText(CommandText), Connection.Inner);
            // A transaction that has ended, or that an earlier connection began, is left out.
            if (Transaction != null && Transaction.Inner.Connection == Connection.Inner)
                command.Transaction = Transaction.Inner;
            // Jet's ? parameters bind by position: a parameter with no name does the same here.
            foreach (object value in parameters.Values)
                command.Parameters.Add(new SqliteParameter { Value = value });
            return command;
        }

        // Jet's "SELECT TOP n ..." becomes "SELECT ... LIMIT n", and now() the local time.
        internal static string ToSqliteText(string jet)
        {
            Match top = Regex.Match(jet, @"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (top.Success)
                jet = "SELECT " + top.Groups[2].Value + " LIMIT " + top.Groups[1].Value;
            return Regex.Replace(jet, @"\bnow\(\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }
    }
}
