// SQL Server stand-in: a small ADO.NET provider that hands the T-SQL which LINQ to SQL sends to
// SQLite through Mono.Data.Sqlite. It is not SQL Server; it rewrites only what SQLite reads
// otherwise. Registered under system.data/DbProviderFactories as SqlServerStandIn.
using System;
using System.Data;
using System.Data.Common;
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

        public override DbCommand CreateCommand()
        {
            return new StandInCommand();
        }

        public override DbParameter CreateParameter()
        {
            // Parameters are SqliteParameter objects in this stub, not the SqlParameter that SQL
            // Server's provider hands out, so SQL Server-only settings such as SqlDbType are not
            // there.
            return new SqliteParameter();
        }
    }

    public sealed class StandInConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public override string ConnectionString
        {
            get { return Inner.ConnectionString; }
            set { Inner.ConnectionString = value; }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }

        public override void Open()
        {
            Inner.Open();
        }

        public override void Close()
        {
            Inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            Inner.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new StandInTransaction(this, Inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            return new StandInCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection connection;
        internal readonly SqliteTransaction Inner;

        internal StandInTransaction(StandInConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }
    }

    public sealed class StandInCommand : DbCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();
        private StandInConnection connection;
        private StandInTransaction transaction;

        public override string CommandText { get; set; }
        /// <summary>
        /// CommandTimeout is stored but never passed to the SQLite command, so it has no effect and
        /// starts at 0 in this stub, unlike SqlCommand, which defaults to 30 seconds and enforces
        /// it.
        /// </summary>
        public override int CommandTimeout { get; set; }
        /// <summary>
        /// CommandType is stored but ignored: the text always runs as SQL, whereas SqlCommand calls
        /// a stored procedure when it is StoredProcedure.
        /// </summary>
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (StandInConnection)value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (StandInTransaction)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }

        protected override DbParameter CreateDbParameter()
        {
            return inner.CreateParameter();
        }

        public override void Cancel()
        {
            inner.Cancel();
        }

        /// <summary>
        /// Prepare does nothing in this stub, whereas SqlCommand.Prepare prepares the statement on
        /// the server.
        /// </summary>
        public override void Prepare()
        {
        }

        private SqliteCommand Ready()
        {
            inner.Connection = connection == null ? null : connection.Inner;
            inner.Transaction = transaction == null ? null : transaction.Inner;
            inner.CommandText = Rewrite(CommandText);
            return inner;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Ready().ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            return Ready().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return Ready().ExecuteScalar();
        }

        private static readonly Regex Top = new Regex(@"\bSELECT\s+TOP\s*\(?\s*(\d+)\s*\)?\s", RegexOptions.IgnoreCase);
        private static readonly Regex Convert = new Regex(@"\bCONVERT\s*\(\s*(\w+(?:\s*\(\s*\d+\s*(?:,\s*\d+\s*)?\))?)\s*,", RegexOptions.IgnoreCase);

        /// <summary>
        /// T-SQL into SQLite: no dbo schema, TOP (n) as LIMIT n at the end of the same SELECT,
        /// SCOPE_IDENTITY() as last_insert_rowid(), CONVERT(type, x) as CAST(x AS type), and an
        /// INSERT followed on the next line by its identity SELECT made two statements.
        /// </summary>
        public static string Rewrite(string sql)
        {
            sql = Regex.Replace(sql, @"\[dbo\]\.|\bdbo\.", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"CONVERT\s*\(\s*Int\s*,\s*SCOPE_IDENTITY\(\)\s*\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"(\bINSERT\b[^;]*?)\r?\n(\s*SELECT\b)", "$1;\n$2", RegexOptions.IgnoreCase);
            Match m;
            while ((m = Convert.Match(sql)).Success)
            {
                int start = m.Index + m.Length, end = End(sql, start);
                sql = sql.Substring(0, m.Index) + "CAST(" + sql.Substring(start, end - start).Trim()
                    + " AS " + m.Groups[1].Value + sql.Substring(end);
            }
            while ((m = Top.Match(sql)).Success)
            {
                int start = m.Index + m.Length, end = End(sql, start);
                sql = sql.Substring(0, m.Index) + "SELECT " + sql.Substring(start, end - start).TrimEnd()
                    + " LIMIT " + m.Groups[1].Value + sql.Substring(end);
            }
            return sql;
        }

        /// <summary>
        /// Where the expression that starts at from ends: at the first ')' that closes a bracket
        /// opened before it, the first ';' outside brackets, or the end of the text.
        /// </summary>
        private static int End(string sql, int from)
        {
            int depth = 0;
            for (int i = from; i < sql.Length; i++)
            {
                if (sql[i] == '(') depth++;
                else if (sql[i] == ')' && depth-- == 0) return i;
                else if (sql[i] == ';' && depth == 0) return i;
            }
            return sql.Length;
        }
    }
}
