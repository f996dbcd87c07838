// Stand-in for System.Data.SqlServerCe (SQL Server Compact, Windows-only native code that is not
// served here): the members RFID_2 calls, handing on to Mono.Data.Sqlite. The .sdf file is an
// SQLite file; the Data Source is a device path whose leading \ is the working directory.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection connection;

        public SqlCeConnection(string connectionString)
        {
            // Everything after the first '=' is taken as the path, so a second keyword in the
            // string would become part of it; SQL Server Compact parses the string as
            // keyword=value pairs.
            string device_path = connectionString.Substring(connectionString.IndexOf('=') + 1).Trim();
            string path = Path.Combine(Environment.CurrentDirectory, device_path.TrimStart('\\').Replace('\\', '/'));
            // A missing database file is an error, as on the device, not a new empty database.
            connection = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True");
        }

        public void Open()
        {
            SqlCeCommand.Run(() => { connection.Open(); return 0; });
        }

        public void Close()
        {
            connection.Close();
        }

        public void Dispose()
        {
            connection.Dispose();
        }
    }

    public class SqlCeCommand : IDisposable
    {
        readonly SqliteCommand command = new SqliteCommand();
        SqlCeConnection sql_connection;

        public SqlCeCommand()
        {
            Parameters = new SqlCeParameterCollection(command.Parameters);
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection) : this()
        {
            CommandText = commandText;
            Connection = connection;
        }

        public SqlCeConnection Connection
        {
            get { return sql_connection; }
            set { sql_connection = value; command.Connection = value.connection; }
        }

        public string CommandText
        {
            get { return command.CommandText; }
            set { command.CommandText = value; }
        }

        public CommandType CommandType
        {
            get { return command.CommandType; }
            set { command.CommandType = value; }
        }

        public SqlCeParameterCollection Parameters { get; private set; }

        /// <summary>
        /// An integer result comes back as Int32, as SQL Server Compact gives COUNT(*).
        /// </summary>
        public object ExecuteScalar()
        {
            object result = Run(() => command.ExecuteScalar());
            return result is long ? (object)Convert.ToInt32(result) : result;
        }

        public SqlCeDataReader ExecuteReader()
        {
            return new SqlCeDataReader(Run(() => command.ExecuteReader()));
        }

        public int ExecuteNonQuery()
        {
            return Run(() => command.ExecuteNonQuery());
        }

        public void Dispose()
        {
            command.Dispose();
        }

        internal static T Run<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (SqliteException e)
            {
                // The SqlCeException of this stub carries only SQLite's message and the inner
                // exception, without the Errors collection and native error numbers that SQL
                // Server Compact fills.
                throw new SqlCeException(e.Message, e);
            }
        }
    }

    public class SqlCeParameterCollection
    {
        readonly SqliteParameterCollection parameters;

        internal SqlCeParameterCollection(SqliteParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        public void Add(string parameterName, object value)
        {
            parameters.AddWithValue(parameterName, value);
        }

        public void AddWithValue(string parameterName, object value)
        {
            parameters.AddWithValue(parameterName, value);
        }
    }

    public class SqlCeDataReader
    {
        readonly SqliteDataReader reader;

        internal SqlCeDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public int GetOrdinal(string name)
        {
            return reader.GetOrdinal(name);
        }

        public bool Read()
        {
            return SqlCeCommand.Run(() => reader.Read());
        }

        public string GetString(int ordinal)
        {
            return reader.GetString(ordinal);
        }

        public DateTime GetDateTime(int ordinal)
        {
            return reader.GetDateTime(ordinal);
        }

        public void Close()
        {
            reader.Close();
        }
    }

    public class SqlCeException : DbException
    {
        public SqlCeException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
