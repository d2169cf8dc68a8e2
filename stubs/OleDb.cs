// Stand-in for the Access engine, which does not run here: the OleDb types that Form4 calls,
// handing its SQL unchanged to SQLite through Mono.Data.Sqlite. The Data Source is a SQLite file.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            Sqlite = new SqliteConnection("Data Source=" + builder["Data Source"]);
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }
    }

    public class OleDbDataAdapter
    {
        private readonly SqliteDataAdapter adapter;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            adapter = new SqliteDataAdapter(selectCommandText, selectConnection.Sqlite);
        }

        public SqliteCommand SelectCommand
        {
            get { return adapter.SelectCommand; }
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return adapter.Fill(dataSet, srcTable);
        }
    }
}
