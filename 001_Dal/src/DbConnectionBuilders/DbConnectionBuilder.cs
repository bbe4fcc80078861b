/*
 * Abstract base exposing a connection string, server name and database name that only subclasses
 * may set.
 */
namespace Dal.DbConnectionBuilders
{
    public abstract class DbConnectionBuilder
    {
        public string ConnectionString { get; protected set; }
        public string ServerName { get; protected set; }
        public string DatabaseName { get; protected set; }
        protected DbConnectionBuilder()
        {
        }
    }
}
