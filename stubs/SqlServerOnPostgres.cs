// Stand-in for SQL Server, not a driver: LINQ to SQL writes T-SQL only, so this connection over
// Npgsql rewrites the program's queries for PostgreSQL. App.config registers its factory.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServerOnPostgres
{
    public sealed class PgSqlServerFactory : DbProviderFactory
    {
        public static readonly PgSqlServerFactory Instance = new PgSqlServerFactory();

        public override DbConnection CreateConnection() { return new PgSqlServerConnection(); }
    }

    public sealed class PgSqlServerConnection : DbConnection
    {
        internal readonly NpgsqlConnection Inner = new NpgsqlConnection();

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        // LINQ to SQL picks its SQL Server 2008 mode from this.
        public override string ServerVersion { get { return "10.0"; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel level) { return new PgSqlServerTransaction(this, Inner.BeginTransaction(level)); }
        protected override DbCommand CreateDbCommand() { return new PgSqlServerCommand(this); }
    }

    /// <summary>LINQ to SQL checks that a transaction's Connection is its own connection.</summary>
    public sealed class PgSqlServerTransaction : DbTransaction
    {
        internal readonly NpgsqlTransaction Inner;
        private readonly DbConnection connection;

        internal PgSqlServerTransaction(DbConnection connection, NpgsqlTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        protected override DbConnection DbConnection { get { return connection; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }

    public sealed class PgSqlServerCommand : DbCommand
    {
        private readonly NpgsqlCommand inner = new NpgsqlCommand();
        private DbConnection connection;

        internal PgSqlServerCommand(PgSqlServerConnection connection) { DbConnection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        private DbTransaction transaction;

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = value; inner.Transaction = value == null ? null : ((PgSqlServerTransaction)value).Inner; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = value; inner.Connection = value == null ? null : ((PgSqlServerConnection)value).Inner; }
        }

        public override void Cancel() { inner.Cancel(); }
        /// <summary>
        /// Does nothing here, while SqlCommand.Prepare makes a prepared statement on the server.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
        public override int ExecuteNonQuery() { return Rewritten().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Rewritten().ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Rewritten().ExecuteReader(behavior); }

        private NpgsqlCommand Rewritten()
        {
            // SQL Server would run the T-SQL as given. Here brackets become double quotes, the
            // identity select becomes lastval(), and a leading TOP becomes LIMIT: SELECT TOP (1)
            // [Name] FROM [Customers] runs as SELECT "Name" FROM "Customers" LIMIT 1.
            string sql = Regex.Replace(CommandText, @"\[([^\]]*)\]", "\"$1\"");
            sql = sql.Replace("SELECT CONVERT(Int,SCOPE_IDENTITY())", ";SELECT CAST(lastval() AS integer)");
            sql = Regex.Replace(sql, @"^SELECT TOP \((\d+)\) (.*)$", "SELECT $2 LIMIT $1", RegexOptions.Singleline);
            inner.CommandText = sql;
            return inner;
        }
    }
}
