// Stand-in for the Jet OLE DB provider, which is Windows-only (System.Data.OleDb is not
// implemented under Mono). It holds only the members that fb_com and its example call, and hands
// the work to SQLite through Mono.Data.Sqlite: the connection string's Data Source file is an
// SQLite database, found from the current directory when the path is relative.
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb {
    public class OleDbConnection {
        internal readonly SqliteConnection sqlite;

        public OleDbConnection(string connectionString) {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            sqlite = new SqliteConnection("Data Source=" + builder["Data Source"]);
        }

        public void Open() {
            sqlite.Open();
        }

        public void Close() {
            sqlite.Close();
        }
    }

    public class OleDbParameterCollection {
        internal readonly List<object> values = new List<object>();

        // As with Jet, parameters are bound by position in the order of the ? marks; the name is
        // not used.
        public void AddWithValue(string parameterName, object value) {
            values.Add(value);
        }
    }

    public class OleDbCommand {
        readonly SqliteCommand sqlite;
        readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection) {
            sqlite = new SqliteCommand(cmdText, connection.sqlite);
        }

        public OleDbParameterCollection Parameters {
            get { return parameters; }
        }

        SqliteCommand bound() {
            sqlite.Parameters.Clear();
            foreach (object value in parameters.values) {
                SqliteParameter parameter = new SqliteParameter();
                parameter.Value = value;
                sqlite.Parameters.Add(parameter);
            }
            return sqlite;
        }

        public int ExecuteNonQuery() {
            return bound().ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader() {
            return new OleDbDataReader(bound().ExecuteReader());
        }
    }

    public class OleDbDataReader {
        readonly SqliteDataReader sqlite;

        internal OleDbDataReader(SqliteDataReader reader) {
            sqlite = reader;
        }

        public bool Read() {
            return sqlite.Read();
        }

        public string GetString(int ordinal) {
            return sqlite.GetString(ordinal);
        }

        public void Close() {
            sqlite.Close();
        }
    }
}
