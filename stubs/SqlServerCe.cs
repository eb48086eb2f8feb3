// Stand-in for System.Data.SqlServerCe (SQL Server Compact), which is not served for this platform.
// It holds only the members the program calls and hands the SQL on to SQLite through Mono.Data.Sqlite.
using System;
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        // Takes an SQL CE connection string: the Data Source may hold |DataDirectory| and use backslashes.
        public SqlCeConnection(string connectionString)
        {
            string path = Regex.Match(connectionString, "Data Source\\s*=\\s*([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
            string dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            path = path.Replace("|DataDirectory|", dataDirectory.TrimEnd('/', '\\') + "/").Replace('\\', '/');
            Inner = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True");
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public class SqlCeCommand : IDisposable
    {
        internal readonly SqliteCommand Inner = new SqliteCommand();

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            Inner.CommandText = commandText;
            Inner.Connection = connection.Inner;
        }

        public SqlCeParameterCollection Parameters
        {
            get { return new SqlCeParameterCollection(Inner); }
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public class SqlCeParameterCollection
    {
        private readonly SqliteCommand command;

        internal SqlCeParameterCollection(SqliteCommand command)
        {
            this.command = command;
        }

        public void AddWithValue(string parameterName, object value)
        {
            command.Parameters.AddWithValue(parameterName, value ?? DBNull.Value);
        }
    }

    public class SqlCeDataAdapter : IDisposable
    {
        private readonly SqliteDataAdapter inner;

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            inner = new SqliteDataAdapter(selectCommand.Inner);
        }

        // Opens and closes the connection itself when it is closed, as the SQL CE adapter does.
        public int Fill(DataTable dataTable)
        {
            return inner.Fill(dataTable);
        }

        public void Dispose()
        {
            inner.Dispose();
        }
    }
}
