// Stand-in for SQL Server: runs EF's own T-SQL and the database script's procedures on one in-memory SQLite database.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.SqlServer;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public class StandInConfiguration : DbConfiguration
{
    public StandInConfiguration()
    {
        SetProviderFactory("System.Data.SqlClient", StandInFactory.Instance);
        SetProviderServices("System.Data.SqlClient", new StandInServices());
    }
}

public class StandInFactory : DbProviderFactory
{
    public static readonly StandInFactory Instance = new();
    public override DbConnection CreateConnection() => new StandInConnection();
}

class StandInServices : DbProviderServices
{
    static readonly DbProviderServices Sql = SqlProviderServices.Instance;

    /// <summary>
    /// The manifest token is fixed at 2012 here, whereas SqlProviderServices reads it from the
    /// connected server's version.
    /// </summary>
    protected override string GetDbProviderManifestToken(DbConnection connection) => "2012";
    protected override DbProviderManifest GetDbProviderManifest(string token) => Sql.GetProviderManifest(token);

    protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree) =>
        CreateCommandDefinition(new StandInCommand((SqlCommand)Sql.CreateCommandDefinition(manifest, tree).CreateCommand()));

    /// <summary>
    /// Existence here only asks whether the shared in-memory SQLite database has any schema object,
    /// not whether the named database exists as SQL Server checks.
    /// </summary>
    protected override bool DbDatabaseExists(DbConnection connection, int? timeout, StoreItemCollection items) =>
        (long)new SqliteCommand("SELECT count(*) FROM sqlite_master", StandInConnection.Db).ExecuteScalar() > 0;

    protected override void DbCreateDatabase(DbConnection connection, int? timeout, StoreItemCollection items)
    {
        var tables = Regex.Replace(Sql.CreateDatabaseScript("2012", items), @",\s*primary key \(.*\)", "").Replace("[int] not null identity", "INTEGER PRIMARY KEY");
        var script = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, connection.DataSource));
        foreach (var batch in Regex.Split(tables + "\nGO\n" + script, @"(?m)^GO\s*$"))
        {
            var procedure = Regex.Match(batch, @"(?s)CREATE PROCEDURE (?:dbo\.)?(\w+).*?\bAS\b(.*)");
            if (procedure.Success) StandInCommand.Procedures[procedure.Groups[1].Value] = procedure.Groups[2].Value;
            else if (batch.Trim() != "") new StandInCommand(new SqlCommand(batch)).ExecuteNonQuery();
        }
    }
}

public class StandInConnection : DbConnection
{
    public static readonly SqliteConnection Db = new("Data Source=:memory:");
    ConnectionState state;

    static StandInConnection() => Db.Open();

    public override string ConnectionString { get; set; }
    /// <summary>
    /// Database is always empty and ChangeDatabase does nothing here, unlike SqlConnection, which
    /// reports and switches the current database.
    /// </summary>
    public override string Database => "";
    public override string DataSource => new SqlConnectionStringBuilder(ConnectionString).DataSource;
    public override string ServerVersion => Db.ServerVersion;
    public override ConnectionState State => state;
    protected override DbProviderFactory DbProviderFactory => StandInFactory.Instance;

    public override void ChangeDatabase(string databaseName) { }
    /// <summary>
    /// Open and Close only change the reported state; SqlConnection opens and closes a real server
    /// connection.
    /// </summary>
    public override void Open() => Change(ConnectionState.Open);
    public override void Close() => Change(ConnectionState.Closed);

    void Change(ConnectionState to)
    {
        var from = state;
        state = to;
        OnStateChange(new StateChangeEventArgs(from, to));
    }

    protected override DbTransaction BeginDbTransaction(IsolationLevel level) => Db.BeginTransaction(level);
    protected override DbCommand CreateDbCommand() => new StandInCommand(new SqlCommand());
}

public class StandInCommand : DbCommand, ICloneable
{
    public static readonly Dictionary<string, string> Procedures = new();
    readonly SqlCommand command;

    public StandInCommand(SqlCommand command) => this.command = command;

    public override string CommandText { get => command.CommandText; set => command.CommandText = value; }
    public override CommandType CommandType { get => command.CommandType; set => command.CommandType = value; }
    public override int CommandTimeout { get; set; }
    public override bool DesignTimeVisible { get; set; }
    public override UpdateRowSource UpdatedRowSource { get; set; }
    protected override DbConnection DbConnection { get; set; }
    protected override DbTransaction DbTransaction { get; set; }
    protected override DbParameterCollection DbParameterCollection => command.Parameters;

    protected override DbParameter CreateDbParameter() => new SqlParameter();
    public object Clone() => new StandInCommand(command.Clone());
    public override void Cancel() { }
    public override void Prepare() { }
    /// <summary>
    /// ExecuteScalar throws here, whereas SqlCommand returns the first column of the first row.
    /// </summary>
    public override object ExecuteScalar() => throw new NotSupportedException();

    public override int ExecuteNonQuery()
    {
        using var reader = ExecuteReader();
        return reader.RecordsAffected;
    }

    // A procedure runs statement by statement; RETURN (expr) fills the exec's target, SET @p = (expr) fills @p.
    protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
    {
        var call = Regex.Match(CommandText, @"(?i)^\s*(?:exec\s+(?:(@\w+)\s*=\s*)?)?(?:\[?dbo\]?\.)?\[?(\w+)\]?(?:\s*,?\s*@\w+)*\s*$");
        var parameters = new Dictionary<string, SqlParameter>();
        foreach (SqlParameter parameter in Parameters) parameters["@" + parameter.ParameterName.TrimStart('@')] = parameter;
        SqliteDataReader reader = null;
        foreach (var statement in call.Success && Procedures.TryGetValue(call.Groups[2].Value, out var body) ? body.Split(';') : new[] { CommandText })
        {
            if (statement.Trim() == "") continue;
            reader?.Dispose();
            var assign = Regex.Match(statement, @"(?is)^\s*(?:RETURN|SET\s+(@\w+)\s*=)(.*)");
            var sqlite = new SqliteCommand(ToSqlite(assign.Success ? "SELECT " + assign.Groups[2].Value : statement), StandInConnection.Db, (SqliteTransaction)Transaction);
            foreach (var parameter in parameters)
                sqlite.Parameters.AddWithValue(parameter.Key, parameter.Value.Value is Guid guid ? guid.ToByteArray() : parameter.Value.Value ?? DBNull.Value);
            reader = sqlite.ExecuteReader();
            if (assign.Success && reader.Read() && parameters.TryGetValue((assign.Groups[1].Success ? assign.Groups[1] : call.Groups[1]).Value, out var target))
                target.Value = reader[0] is byte[] bytes ? new Guid(bytes) : reader[0];
        }
        return reader;
    }

    static string ToSqlite(string sql) => Regex.Replace(Regex.Replace(sql, @"\[?dbo\]?\.", "").Replace("INSERT [", "INSERT INTO [").Replace("DELETE [", "DELETE FROM [")
        .Replace("@@ROWCOUNT", "changes()").Replace("scope_identity()", "last_insert_rowid()").Replace("NEWID()", "randomblob(16)")
        .Replace("\nSELECT", ";\nSELECT"), @"(?s)TOP \(([^)]+)\)(.*)", "$2 LIMIT $1");
}
