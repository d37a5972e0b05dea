// Stand-in for System.Data.SqlServerCe.SqlCeException: a SQLite error as SQL CE reports it.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    [Serializable]
    public class SqlCeException : DbException
    {
        /// <summary>SQL CE の「ファイル共有違反」: 呼び出し側はこの番号でリトライする</summary>
        private const int SSCE_M_FILESHAREVIOLATION = 25035;

        internal SqlCeException(string message, int nativeError, Exception inner = null)
            : base(message, inner)
        {
            this.NativeError = nativeError;
        }

        /// <summary>
        /// Other SQLite errors keep SQLite's own code as NativeError, not the SQL CE number.
        /// </summary>
        internal SqlCeException(SqliteException inner)
            : this(inner.Message, (inner.ErrorCode == SQLiteErrorCode.Busy || inner.ErrorCode == SQLiteErrorCode.Locked) ? SSCE_M_FILESHAREVIOLATION : (int)inner.ErrorCode, inner)
        {
        }

        /// <summary>エラー番号</summary>
        public int NativeError { get; private set; }
    }
}
