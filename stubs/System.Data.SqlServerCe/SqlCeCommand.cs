// Stand-in for System.Data.SqlServerCe.SqlCeCommand: runs the command on SQLite, rewriting only the T-SQL that SQLite refuses.
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();
        private SqlCeConnection connection;
        private SqlCeTransaction transaction;

        public SqlCeCommand() { }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            this.CommandText = commandText;
            this.Connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }

        public new SqlCeConnection Connection
        {
            get { return connection; }
            set { connection = value; inner.Connection = value == null ? null : value.Inner; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { Connection = (SqlCeConnection)value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (SqlCeTransaction)value; inner.Transaction = transaction == null ? null : transaction.Inner; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }

        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

        /// <summary>
        /// Does nothing in this stub, while SQL CE's Prepare prepares the command on the data
        /// source; each Execute here still rewrites the text and runs it afresh.
        /// </summary>
        public override void Prepare() { }

        public override void Cancel() { inner.Cancel(); }

        public override int ExecuteNonQuery()
        {
            try { inner.CommandText = ToSqlite(CommandText); return inner.ExecuteNonQuery(); }
            catch (SqliteException ex) { throw new SqlCeException(ex); }
        }

        public override object ExecuteScalar()
        {
            try { inner.CommandText = ToSqlite(CommandText); return inner.ExecuteScalar(); }
            catch (SqliteException ex) { throw new SqlCeException(ex); }
        }

        public new SqlCeDataReader ExecuteReader() { return (SqlCeDataReader)ExecuteDbDataReader(CommandBehavior.Default); }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            try { inner.CommandText = ToSqlite(CommandText); return new SqlCeDataReader(inner.ExecuteReader(behavior)); }
            catch (SqliteException ex) { throw new SqlCeException(ex); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }

        #region T-SQL → SQLite

        /// <summary>INFORMATION_SCHEMA.COLUMNS を SQLite のテーブル情報から作る</summary>
        private const string INFORMATION_SCHEMA_COLUMNS =
            "(SELECT m.name AS TABLE_NAME, p.name AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, p.type AS DATA_TYPE,"
            + " CASE WHEN instr(p.type, '(') > 0 THEN CAST(substr(p.type, instr(p.type, '(') + 1) AS INTEGER) END AS CHARACTER_MAXIMUM_LENGTH"
            + " FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table')";

        internal static string ToSqlite(string sql)
        {
            sql = Regex.Replace(sql, @"CONVERT\s*\(\s*Int\s*,\s*@@IDENTITY\s*\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"INFORMATION_SCHEMA\.COLUMNS", INFORMATION_SCHEMA_COLUMNS, RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\b(NON)?CLUSTERED\b", "", RegexOptions.IgnoreCase);
            // SQLite の列の型は長さを縛らないので、型の変更は列があるかどうかの確認になる
            sql = Regex.Replace(sql, @"ALTER\s+TABLE\s+(\S+)\s+ALTER\s+COLUMN\s+(\S+)[^;]*", "SELECT $2 FROM $1 LIMIT 0", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"DATEPART\s*\(\s*(Year|Month|Day)\s*,\s*([^()]+?)\s*\)", m => string.Format("CAST(strftime('{0}', {1}) AS INT)",
                m.Groups[1].Value.ToLowerInvariant() == "year" ? "%Y" : m.Groups[1].Value.ToLowerInvariant() == "month" ? "%m" : "%d", m.Groups[2].Value), RegexOptions.IgnoreCase);
            // SELECT TOP (n) … → SELECT … LIMIT n (そのSELECTの終わり: 閉じ括弧か文末)
            Match top;
            // Handles one TOP per pass, innermost scope first found: in "SELECT TOP (5) a FROM t
            // WHERE x IN (SELECT y FROM u)" the scan skips the balanced subquery, reaches the end
            // and gives "SELECT a FROM t WHERE x IN (SELECT y FROM u) LIMIT 5".
            while ((top = Regex.Match(sql, @"SELECT\s+TOP\s*\(\s*([^)]+?)\s*\)\s*", RegexOptions.IgnoreCase)).Success)
            {
                int end = top.Index + top.Length, depth = 0;
                for (; end < sql.Length; end++)
                {
                    if (sql[end] == '(') depth++;
                    else if (sql[end] == ')' && depth-- == 0) break;
                }
                sql = sql.Substring(0, top.Index) + "SELECT " + sql.Substring(top.Index + top.Length, end - top.Index - top.Length)
                    + " LIMIT " + top.Groups[1].Value + sql.Substring(end);
            }
            return sql;
        }

        #endregion
    }
}
