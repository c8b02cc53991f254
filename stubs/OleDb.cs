// Stand-in for the Access database engine (the ACE OLE DB provider), which does not exist under
// Mono: the System.Data.OleDb classes and members that Nikkud calls, handing the work to SQLite
// through Mono.Data.Sqlite. The .accdb file named by the connection string is an SQLite database.
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();
        // Readers left open by their callers; SQLite cannot close a connection under them.
        internal readonly List<SqliteDataReader> Readers = new List<SqliteDataReader>();
        private string connectionString;

        /// <summary>
        /// Only the Data Source of the OLE DB connection string is used; the provider is SQLite.
        /// </summary>
        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = value;
                Inner.ConnectionString = "Data Source=" + builder["Data Source"] + ";FailIfMissing=True";
            }
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            foreach (SqliteDataReader reader in Readers)
                reader.Close();
            Readers.Clear();
            Inner.Close();
        }
    }

    public class OleDbCommand
    {
        internal readonly SqliteCommand Inner;
        private OleDbConnection connection;

        public OleDbCommand() : this(new SqliteCommand())
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection) : this()
        {
            CommandText = cmdText;
            Connection = connection;
        }

        internal OleDbCommand(SqliteCommand inner)
        {
            Inner = inner;
            Parameters = new OleDbParameterCollection(inner);
        }

        public OleDbConnection Connection
        {
            get { return connection; }
            set
            {
                connection = value;
                // Unlike System.Data.OleDb, which accepts a null connection here, this stub throws
                // on null because it reads value.Inner.
                Inner.Connection = value.Inner;
            }
        }

        public string CommandText
        {
            get { return Inner.CommandText; }
            set { Inner.CommandText = value; }
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            return Inner.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteDataReader reader = Inner.ExecuteReader();
            connection.Readers.Add(reader);
            return new OleDbDataReader(reader);
        }
    }

    public class OleDbParameterCollection
    {
        private readonly SqliteCommand command;

        internal OleDbParameterCollection(SqliteCommand command)
        {
            this.command = command;
        }

        /// <summary>
        /// OLE DB binds each ? by its position, so the value goes in unnamed, in order.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            // The parameter name is dropped and nothing is returned, whereas System.Data.OleDb's
            // AddWithValue returns the OleDbParameter it adds.
            SqliteParameter parameter = new SqliteParameter();
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }
    }

    public class OleDbDataReader
    {
        private readonly SqliteDataReader inner;

        internal OleDbDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public int FieldCount
        {
            get { return inner.FieldCount; }
        }

        public bool Read()
        {
            return inner.Read();
        }

        public int GetValues(object[] values)
        {
            return inner.GetValues(values);
        }
    }

    public class OleDbDataAdapter
    {
        internal readonly SqliteDataAdapter Inner;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            Inner = new SqliteDataAdapter(selectCommand.Inner);
        }

        public OleDbCommand InsertCommand
        {
            set { Inner.InsertCommand = value.Inner; }
        }

        public OleDbCommand UpdateCommand
        {
            set { Inner.UpdateCommand = value.Inner; }
        }

        public OleDbCommand DeleteCommand
        {
            set { Inner.DeleteCommand = value.Inner; }
        }

        public int Fill(DataTable dataTable)
        {
            return Inner.Fill(dataTable);
        }

        public int Update(DataTable dataTable)
        {
            return Inner.Update(dataTable);
        }
    }

    public class OleDbCommandBuilder
    {
        private readonly SqliteCommandBuilder inner;

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            inner = new SqliteCommandBuilder(adapter.Inner);
        }

        public string QuotePrefix
        {
            set { inner.QuotePrefix = value; }
        }

        public string QuoteSuffix
        {
            set { inner.QuoteSuffix = value; }
        }

        public OleDbCommand GetInsertCommand()
        {
            // The wrapper's Connection reads null even when the SQLite command carries one, so
            // ExecuteReader on it throws; System.Data.OleDb hands back a command whose Connection
            // is set.
            return new OleDbCommand(inner.GetInsertCommand());
        }

        public OleDbCommand GetUpdateCommand()
        {
            return new OleDbCommand(inner.GetUpdateCommand());
        }

        public OleDbCommand GetDeleteCommand()
        {
            return new OleDbCommand(inner.GetDeleteCommand());
        }
    }
}
