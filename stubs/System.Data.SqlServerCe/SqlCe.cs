// Stand-in for System.Data.SqlServerCe (SQL Server Compact is Windows-only and no registry here
// serves it). It keeps only the members that posLibrary's connector calls and hands each statement
// to SQLite through Mono.Data.Sqlite, first rewriting the T-SQL forms that SQLite lacks.
namespace System.Data.SqlServerCe
{
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using Mono.Data.Sqlite;

    public class SqlCeConnection
    {
        internal SqliteConnection sqlite;

        public SqlCeConnection(string connectionString)
        {
            // Only the Data Source is kept; a path written with backslashes opens the same file here.
            string source = Regex.Match(connectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value;
            this.sqlite = new SqliteConnection("Data Source=" + source.Replace('\\', '/') + ";Version=3");
        }

        public void Open()
        {
            this.sqlite.Open();
        }

        public void Close()
        {
            this.sqlite.Close();
        }
    }

    public class SqlCeParameterCollection
    {
        internal Dictionary<string, object> values = new Dictionary<string, object>();

        public void AddWithValue(string name, object value)
        {
            this.values[name] = value;
        }

        public void Clear()
        {
            this.values.Clear();
        }
    }

    public class SqlCeCommand
    {
        public string CommandText { get; set; }
        public SqlCeConnection Connection { get; set; }
        public SqlCeParameterCollection Parameters { get; } = new SqlCeParameterCollection();

        public int ExecuteNonQuery()
        {
            return this.ToSqlite(this.Connection.sqlite).ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return this.ToSqlite(this.Connection.sqlite).ExecuteScalar();
        }

        internal SqliteCommand ToSqlite(SqliteConnection connection)
        {
            SqliteCommand command = new SqliteCommand(Rewrite(this.CommandText), connection);
            foreach (KeyValuePair<string, object> parameter in this.Parameters.values)
            {
                if (command.CommandText.Contains(parameter.Key))
                {
                    command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                }
            }
            return command;
        }

        /// <summary>
        /// Rewrites the T-SQL forms that SQLite lacks: top (n), select @@identity, + joining
        /// substrings, and a join whose ON follows the joins nested inside it.
        /// </summary>
        internal static string Rewrite(string sql)
        {
            Match top = Regex.Match(sql, @"\btop\s*\(\s*(\d+)\s*\)", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                sql = sql.Remove(top.Index, top.Length) + " limit " + top.Groups[1].Value;
            }
            sql = Regex.Replace(sql, @"@@identity", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\)\s*\+\s*(substring\s*\()", ")||$1", RegexOptions.IgnoreCase);
            return NestJoins(sql);
        }

        /// <summary>
        /// "JOIN a JOIN b ON x ON y" becomes "JOIN (a JOIN b ON x) ON y": a join followed by another
        /// join before its ON opens a group, and an ON that follows another ON's condition closes it.
        /// </summary>
        private static string NestJoins(string sql)
        {
            MatchCollection words = Regex.Matches(sql, @"\bjoin\b|\bon\b", RegexOptions.IgnoreCase);
            Stack<int> open = new Stack<int>();
            List<KeyValuePair<int, string>> inserts = new List<KeyValuePair<int, string>>();
            for (int i = 0; i < words.Count; i++)
            {
                bool isJoin = words[i].Value.ToLower() == "join";
                if (isJoin && i + 1 < words.Count && words[i + 1].Value.ToLower() == "join")
                {
                    open.Push(words[i].Index + words[i].Length);
                }
                else if (!isJoin && i > 0 && words[i - 1].Value.ToLower() == "on" && open.Count > 0)
                {
                    inserts.Add(new KeyValuePair<int, string>(open.Pop(), " ("));
                    inserts.Add(new KeyValuePair<int, string>(words[i].Index, ") "));
                }
            }
            inserts.Sort((a, b) => b.Key.CompareTo(a.Key));
            foreach (KeyValuePair<int, string> insert in inserts)
            {
                sql = sql.Insert(insert.Key, insert.Value);
            }
            return sql;
        }
    }

    public class SqlCeDataAdapter
    {
        private readonly string connectionString;

        public SqlCeDataAdapter(string selectCommandText, string connectionString)
        {
            this.connectionString = connectionString;
            this.SelectCommand = new SqlCeCommand { CommandText = selectCommandText };
        }

        public SqlCeCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            SqlCeConnection connection = new SqlCeConnection(this.connectionString);
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(this.SelectCommand.ToSqlite(connection.sqlite)))
            {
                return adapter.Fill(dataTable);
            }
        }
    }
}
