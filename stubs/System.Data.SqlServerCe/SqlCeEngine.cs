// Stand-in for System.Data.SqlServerCe.SqlCeEngine: CreateDatabase makes the empty database file (a SQLite file).
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeEngine : IDisposable
    {
        private readonly string connectionString;

        public SqlCeEngine(string connectionString) { this.connectionString = connectionString; }

        public void CreateDatabase()
        {
            string file = new SqlCeConnection(connectionString).DataSource;
            if (IO.File.Exists(file)) throw new SqlCeException("The database file already exists: " + file, 25114);
            // Writes an empty SQLite file; password and encryption settings go unused.
            SqliteConnection.CreateFile(file);
        }

        public void Dispose() { }
    }
}
