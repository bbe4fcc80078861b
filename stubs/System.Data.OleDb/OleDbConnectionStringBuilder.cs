// Stand-in for System.Data.OleDb over SQLite: builds the OLE DB connection string; the provider is kept but not used.
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbConnectionStringBuilder : DbConnectionStringBuilder
    {
        public OleDbConnectionStringBuilder()
        {
        }

        public OleDbConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string Provider
        {
            get => TryGetValue("Provider", out var value) ? (string)value : string.Empty;
            set => this["Provider"] = value;
        }

        /// <summary>The database file; here a SQLite file.</summary>
        public string DataSource
        {
            get => TryGetValue("Data Source", out var value) ? (string)value : string.Empty;
            set => this["Data Source"] = value;
        }
    }
}
