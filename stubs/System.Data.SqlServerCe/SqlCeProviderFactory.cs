// Stand-in for System.Data.SqlServerCe.SqlCeProviderFactory: the DbProviderFactory that LINQ to SQL looks up
// under the invariant name System.Data.SqlServerCe.3.5 (app.config system.data/DbProviderFactories).
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection() { return new SqlCeConnection(); }
    }
}
