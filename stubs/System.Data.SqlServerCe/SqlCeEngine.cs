// Stand-in for System.Data.SqlServerCe.SqlCeEngine: CreateDatabase makes the empty database file (a SQLite file).
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeEngine : IDisposable
    {
        public SqlCeEngine() { }

        public SqlCeEngine(string connectionString) { this.LocalConnectionString = connectionString; }

        public string LocalConnectionString { get; set; }

        public void CreateDatabase()
        {
            string file = new SqlCeConnection(LocalConnectionString).DataSource;
            if (IO.File.Exists(file)) throw new SqlCeException("The database file already exists: " + file, 25114);
            SqliteConnection.CreateFile(file);
        }

        public void Dispose() { }
    }
}
