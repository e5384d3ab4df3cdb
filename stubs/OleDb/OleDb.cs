// Stand-in for System.Data.OleDb: Mono has no OLE DB and the Jet engine can't be had, so these
// classes hand on to Mono.Data.Sqlite; zenratro.mdb is an SQLite file. Only the members ZENRATRO calls.
// Parameters are bound by position to the ? marks, as OLE DB does.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { Integer = 3, Date = 7, VarChar = 200 }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            sqlite = new SqliteConnection(connectionString);
        }

        public ConnectionState State { get { return sqlite.State; } }

        public void Open() { sqlite.Open(); }

        public void Close() { sqlite.Close(); }

        public OleDbTransaction BeginTransaction() { return new OleDbTransaction(sqlite.BeginTransaction()); }

        public void Dispose() { sqlite.Dispose(); }
    }

    public class OleDbTransaction : IDisposable
    {
        internal SqliteTransaction sqlite;

        internal OleDbTransaction(SqliteTransaction transaction) { sqlite = transaction; }

        public void Commit() { sqlite.Commit(); }

        public void Rollback() { sqlite.Rollback(); }

        public void Dispose() { sqlite.Dispose(); }
    }

    public class OleDbParameter
    {
        public string ParameterName;
        public object Value;

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, OleDbType type) : this(name, null) { }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter this[string name] { get { return Find(p => p.ParameterName == name); } }

        public OleDbParameter Add(string name, OleDbType type) { return AddWithValue(name, null); }

        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter p = new OleDbParameter(name, value);
            Add(p);
            return p;
        }
    }

    public class OleDbCommand
    {
        public OleDbConnection Connection;
        public OleDbTransaction Transaction;
        public string CommandText;
        public CommandType CommandType;
        public OleDbParameterCollection Parameters = new OleDbParameterCollection();

        public OleDbCommand() { }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        SqliteCommand Sqlite()
        {
            SqliteCommand c = Connection.sqlite.CreateCommand();
            c.CommandText = CommandText;
            c.Transaction = Transaction == null ? null : Transaction.sqlite;
            foreach (OleDbParameter p in Parameters)
            {
                c.Parameters.Add(new SqliteParameter { Value = p.Value });
            }
            return c;
        }

        public int ExecuteNonQuery() { return Sqlite().ExecuteNonQuery(); }

        public object ExecuteScalar() { return Sqlite().ExecuteScalar(); }

        public IDataReader ExecuteReader() { return Sqlite().ExecuteReader(); }
    }
}
