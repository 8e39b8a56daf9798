// Stand-in for SQL Server, which can't be had here: the few System.Data.SqlClient members the pages call,
// handing their SQL on to SQLite through Mono.Data.Sqlite. Each Initial Catalog is a file
// App_Data/<catalog>.db of the site, made from App_Data/<catalog>.sql when first opened. Two T-SQL forms
// that SQLite reads otherwise get SQL Server's meaning: an "int identity(1,1)" key numbers its rows, and
// "insert into T values(...)" leaves T's identity column out. Built in only with -p:SqlStub=true.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection
    {
        private static readonly object creating = new object();
        internal SqliteConnection connection = new SqliteConnection();
        internal string schema;

        public string ConnectionString { get; set; }

        public void Open()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = ConnectionString;
            string catalog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", (string)builder["Initial Catalog"]);
            schema = File.ReadAllText(catalog + ".sql");
            connection.ConnectionString = "Data Source=" + catalog + ".db";
            lock (creating)
            {
                bool created = File.Exists(catalog + ".db");
                connection.Open();
                if (!created) new SqliteCommand(Regex.Replace(schema, @"int identity\(1,1\) primary key", "integer primary key", RegexOptions.IgnoreCase), connection).ExecuteNonQuery();
            }
        }

        public void Close()
        {
            if (connection != null) connection.Close();
        }
    }

    public class SqlCommand
    {
        internal SqliteCommand command;
        private SqlConnection connection;

        /// <summary>
        /// The real SqlCommand accepts a null connection in this constructor. This stub throws
        /// NullReferenceException there, because it reads connection.connection.
        /// </summary>
        public SqlCommand(string commandText, SqlConnection connection)
        {
            command = new SqliteCommand(commandText, connection.connection);
            this.connection = connection;
        }

        public SqliteParameterCollection Parameters
        {
            get { return command.Parameters; }
        }

        public int ExecuteNonQuery()
        {
            Match insert = Regex.Match(command.CommandText, @"^\s*insert\s+into\s+(\w+)\s+values\s*\(", RegexOptions.IgnoreCase);
            if (insert.Success && Regex.IsMatch(connection.schema, @"create table " + insert.Groups[1].Value + @"\s*\(\s*\w+ int identity", RegexOptions.IgnoreCase))
                command.CommandText = insert.Value + "null," + command.CommandText.Substring(insert.Length);
            return command.ExecuteNonQuery();
        }
    }

    public class SqlDataAdapter
    {
        public SqlDataAdapter()
        {
        }

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public SqlCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            return new SqliteDataAdapter(SelectCommand.command).Fill(dataTable);
        }
    }
}
