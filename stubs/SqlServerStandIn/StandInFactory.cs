// Stand-in for SQL Server, which does not run here. An ADO.NET provider over SQLite (Mono's
// Mono.Data.Sqlite) that BaseClass.FillTable reaches through DbProviderFactories when App.config
// names it. It runs the T-SQL that the report sends after a few rewrites: Db.dbo.Table becomes
// Db.Table, with Db attached as its own SQLite file; isnull( becomes ifnull(; convert(date,X,106)
// becomes date(X); a + beside a string literal becomes ||. Its connection string holds
// "Data Source", the folder of the database files, and for each database name the scripts, comma
// separated, that make the database when its file is not there yet.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }
    }

    public sealed class StandInConnection : DbConnection
    {
        private readonly SqliteConnection sqlite = new SqliteConnection("Data Source=:memory:");
        private readonly HashSet<string> attached = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private DbConnectionStringBuilder settings = new DbConnectionStringBuilder();

        public override string ConnectionString
        {
            get { return settings.ConnectionString; }
            set { settings = new DbConnectionStringBuilder { ConnectionString = value }; }
        }

        public override string Database
        {
            // SqlConnection gives the name of its current database here; this stub always gives
            // "", because each query names its database in the table, as Db.dbo.Table.
            get { return ""; }
        }

        public override string DataSource
        {
            get { return FullPath((string)settings["Data Source"]); }
        }

        public override string ServerVersion
        {
            get { return sqlite.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return sqlite.State; }
        }

        public override void Open()
        {
            sqlite.Open();
        }

        public override void Close()
        {
            sqlite.Close();
            attached.Clear();
        }

        public override void ChangeDatabase(string databaseName)
        {
            // SqlConnection switches the connection to the named database; this stub always throws
            // instead.
            throw new NotSupportedException("Name the database in the query, as Db.dbo.Table.");
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return sqlite.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new StandInCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                sqlite.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Attaches each named database that this connection has not attached yet, making its file
        /// from its scripts first when there is none, and returns the SQLite connection.
        /// </summary>
        internal SqliteConnection Attach(IEnumerable<string> databases)
        {
            foreach (string name in databases)
            {
                if (attached.Contains(name))
                {
                    continue;
                }
                Directory.CreateDirectory(DataSource);
                string file = Path.Combine(DataSource, name + ".db");
                if (!File.Exists(file))
                {
                    Create(file, settings.ContainsKey(name) ? (string)settings[name] : "");
                }
                using (SqliteCommand cmd = new SqliteCommand("attach database @file as " + name, sqlite))
                {
                    cmd.Parameters.AddWithValue("@file", file);
                    cmd.ExecuteNonQuery();
                }
                attached.Add(name);
            }
            return sqlite;
        }

        private static void Create(string file, string scripts)
        {
            using (SqliteConnection con = new SqliteConnection("Data Source=" + file))
            {
                con.Open();
                foreach (string script in scripts.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(FullPath(script.Trim())), con))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        private static string FullPath(string path)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }
    }

    public sealed class StandInCommand : DbCommand
    {
        private static readonly Regex Token = new Regex(
            @"'(?:[^']|'')*'" +
            @"|(?<db>\w+)\.dbo\.(?<table>\w+)" +
            @"|\bisnull\s*\(" +
            @"|\bconvert\s*\(\s*date\s*,\s*(?<expr>[\w.]+)\s*,\s*106\s*\)" +
            @"|(?<='\s*)\+|\+(?=\s*')",
            RegexOptions.IgnoreCase);

        private readonly SqliteCommand sqlite = new SqliteCommand();
        private StandInConnection connection;

        public override string CommandText { get; set; }

        public override int CommandTimeout
        {
            get { return sqlite.CommandTimeout; }
            set { sqlite.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return CommandType.Text; }
            // SqlCommand also runs stored procedures; this stub throws for any command type but
            // Text.
            set
            {
                if (value != CommandType.Text)
                {
                    throw new NotSupportedException("Only command text is supported.");
                }
            }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (StandInConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return sqlite.Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return sqlite.Transaction; }
            set { sqlite.Transaction = (SqliteTransaction)value; }
        }

        public override void Cancel()
        {
            sqlite.Cancel();
        }

        public override void Prepare()
        {
            Translate().Prepare();
        }

        protected override DbParameter CreateDbParameter()
        {
            return sqlite.CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            return Translate().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return Translate().ExecuteScalar();
        }

        /// <summary>
        /// Reads every row first and types each column from all its values, since SQLite gives each
        /// value its own type: a column whose first row holds 0 may hold 12.5 further down. A column
        /// with no values takes its declared type.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            DataTable table = new DataTable();
            // SqlDataReader streams rows from the server as they are read; here the whole result
            // is loaded into memory before the caller gets its first row.
            using (SqliteDataReader reader = Translate().ExecuteReader())
            {
                List<object[]> rows = new List<object[]>();
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    rows.Add(values);
                }
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    // As from SQL Server, an expression with no alias comes without a name (ColumnN).
                    string name = Regex.IsMatch(reader.GetName(i), @"^\w+$") ? reader.GetName(i) : "";
                    table.Columns.Add(name, ColumnType(rows, i) ?? reader.GetFieldType(i));
                }
                foreach (object[] values in rows)
                {
                    table.Rows.Add(values);
                }
            }
            return table.CreateDataReader();
        }

        private static Type ColumnType(List<object[]> rows, int column)
        {
            Type type = null;
            foreach (object[] values in rows)
            {
                if (values[column] is DBNull)
                {
                    continue;
                }
                Type valueType = values[column].GetType();
                if (type == null || type == valueType)
                {
                    type = valueType;
                }
                else if (IsNumber(type) && IsNumber(valueType))
                {
                    type = type == typeof(decimal) || valueType == typeof(decimal) ? typeof(decimal) : typeof(double);
                }
                else
                {
                    return typeof(object);
                }
            }
            return type;
        }

        private static bool IsNumber(Type type)
        {
            return type == typeof(long) || type == typeof(int) || type == typeof(double) || type == typeof(decimal);
        }

        private SqliteCommand Translate()
        {
            HashSet<string> databases = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            sqlite.CommandText = Token.Replace(CommandText, m =>
            {
                if (m.Groups["db"].Success)
                {
                    databases.Add(m.Groups["db"].Value);
                    return m.Groups["db"].Value + "." + m.Groups["table"].Value;
                }
                if (m.Groups["expr"].Success)
                {
                    return "date(" + m.Groups["expr"].Value + ")";
                }
                if (m.Value == "+")
                {
                    return "||";
                }
                return m.Value.StartsWith("'") ? m.Value : "ifnull(";
            });
            sqlite.Connection = connection.Attach(databases);
            return sqlite;
        }
    }
}
