// Stand-in for System.Data.SqlServerCe.SqlCeConnection (SQL Server Compact 3.5):
// the .sdf file is a SQLite file, opened through Mono.Data.Sqlite.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();
        private string connectionString = string.Empty;
        private string dataSource = string.Empty;

        public SqlCeConnection() { }

        public SqlCeConnection(string connectionString) { this.ConnectionString = connectionString; }

        /// <summary>SQL CE の接続文字列 (Data Source=…;Password=…;mode=…)。SQLite には Data Source だけを渡す。</summary>
        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? string.Empty;
                var ce = new DbConnectionStringBuilder { ConnectionString = connectionString };
                object ds;
                // Password and mode are parsed but not used, so no password is checked, whereas
                // SQL CE needs the file's password to open it.
                dataSource = ce.TryGetValue("Data Source", out ds) ? (string)ds : string.Empty;
                // SQL CE は無いファイルを開かない (作るのは SqlCeEngine.CreateDatabase)
                Inner.ConnectionString = new SqliteConnectionStringBuilder { DataSource = dataSource, FailIfMissing = true }.ToString();
            }
        }

        public override string DataSource { get { return dataSource; } }

        public override string Database { get { return dataSource; } }

        /// <summary>
        /// Fixed string in this stub; SQL CE reports the version of the engine it loaded.
        /// </summary>
        public override string ServerVersion { get { return "3.5.8080.0"; } }

        public override ConnectionState State { get { return Inner.State; } }

        public override void Open()
        {
            try { Inner.Open(); }
            catch (SqliteException ex) { throw new SqlCeException(ex); }
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            ConnectionState old = Inner.State;
            Inner.Close();
            if (old != ConnectionState.Closed) OnStateChange(new StateChangeEventArgs(old, ConnectionState.Closed));
        }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            try { return new SqlCeTransaction(this, Inner.BeginTransaction()); }
            catch (SqliteException ex) { throw new SqlCeException(ex); }
        }

        protected override DbCommand CreateDbCommand() { return new SqlCeCommand { Connection = this }; }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { Close(); Inner.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
