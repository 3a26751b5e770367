// Stand-in for SQL Server and its client System.Data.SqlClient, which can't be had here.
// It declares only what src/ calls and hands every call on to SQLite through Microsoft.Data.Sqlite.
// On a machine with SQL Server the System.Data.SqlClient package takes its place.
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// The connection string's Initial Catalog names the database file (catalog.db in the working
    /// directory). The file is opened read-write and never created, and foreign keys are enforced.
    /// </summary>
    public class SqlConnection : SqliteConnection
    {
        public SqlConnection(string connectionString)
            : base(new SqliteConnectionStringBuilder
            {
                DataSource = new DbConnectionStringBuilder { ConnectionString = connectionString }["Initial Catalog"] + ".db",
                Mode = SqliteOpenMode.ReadWrite,
                ForeignKeys = true
            }.ToString())
        {
        }
    }

    /// <summary>
    /// An insert that names no columns leaves the identity column id to the server, as SQL Server
    /// does: NULL is put in its place, and SQLite numbers the row.
    /// </summary>
    public class SqlCommand : SqliteCommand
    {
        static readonly Regex InsertWithoutColumns = new Regex(@"^(\s*insert\s+into\s+\w+\s+values\s*\()", RegexOptions.IgnoreCase);

        public SqlCommand(string cmdText) : base(InsertWithoutColumns.Replace(cmdText, "$1NULL, "))
        {
        }

        public new SqlDataReader ExecuteReader() => new SqlDataReader(base.ExecuteReader());
    }

    public class SqlDataReader
    {
        readonly SqliteDataReader reader;

        internal SqlDataReader(SqliteDataReader reader) => this.reader = reader;

        public int FieldCount => reader.FieldCount;

        public object this[int i] => reader[i];

        public bool Read() => reader.Read();
    }
}
