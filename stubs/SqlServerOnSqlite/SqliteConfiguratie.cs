// Replacement of SQL Server for the program's SQL mode (LanlerixSQL=true): EF6 runs on SQLite (System.Data.SQLite.EF6).
// Lanlerix.exe.config chooses it: <entityFramework codeConfigurationType="SqlServerOnSqlite.SqliteConfiguratie, SqlServerOnSqlite">.
// A SQL Server connection string names a file: server = folder, database = <folder>/<database>.sqlite, and "master"
// is the folder itself. A database gets the tables, keys and foreign keys of EF's model when it is first used; the
// program's T-SQL DELETE forms are put in SQLite's form as they run. Anything else SQLite does not know (the Cyneto
// server's stored procedure sp_cyneto) is refused by SQLite.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.DependencyResolution;
using System.Data.Entity.Infrastructure.Interception;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServerOnSqlite
{
    public class SqliteConfiguratie : DbConfiguration
    {
        public SqliteConfiguratie()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            // The SQLite connection names no factory of its own.
            SetProviderFactoryResolver(new Fabriek());
            SetDefaultConnectionFactory(new Verbindingen());
            // EF's own initializer (migrations) is replaced by one that makes the missing tables.
            AddDependencyResolver(new Initialisatie());
            AddInterceptor(new Vertaler());
        }
    }

    class Fabriek : IDbProviderFactoryResolver
    {
        public DbProviderFactory ResolveProviderFactory(DbConnection connection)
        {
            return connection is SQLiteConnection ? SQLiteFactory.Instance : DbProviderFactories.GetFactory(connection);
        }
    }

    /// <summary>Server → folder, database → &lt;folder&gt;/&lt;database&gt;.sqlite; "master" opens when the folder exists.</summary>
    class Verbindingen : IDbConnectionFactory
    {
        public DbConnection CreateConnection(string nameOrConnectionString)
        {
            var sql = new SqlConnectionStringBuilder(nameOrConnectionString);
            if (sql.InitialCatalog.Equals("master", StringComparison.OrdinalIgnoreCase))
                return new SQLiteConnection(Directory.Exists(sql.DataSource) ? "Data Source=:memory:"
                    : new SQLiteConnectionStringBuilder { DataSource = Path.Combine(sql.DataSource, "master.sqlite"), FailIfMissing = true }.ConnectionString);
            // Guids as text: the provider compares a Guid parameter as text with a stored one.
            return new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = Path.Combine(sql.DataSource, sql.InitialCatalog + ".sqlite"), ForeignKeys = true, BinaryGUID = false }.ConnectionString);
        }
    }

    class Initialisatie : IDbDependencyResolver
    {
        public object GetService(Type type, object key)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IDatabaseInitializer<>)
                ? Activator.CreateInstance(typeof(Tabellen<>).MakeGenericType(type.GetGenericArguments())) : null;
        }

        public IEnumerable<object> GetServices(Type type, object key)
        {
            object service = GetService(type, key);
            return service == null ? Enumerable.Empty<object>() : new[] { service };
        }
    }

    /// <summary>Makes each table of the context's store model that is missing, with its key and foreign keys.</summary>
    class Tabellen<TContext> : IDatabaseInitializer<TContext> where TContext : DbContext
    {
        public void InitializeDatabase(TContext context)
        {
            EntityContainer model = ((IObjectContextAdapter)context).ObjectContext.MetadataWorkspace.GetItems<EntityContainer>(DataSpace.SSpace).Single();
            foreach (EntitySet tabel in model.BaseEntitySets.OfType<EntitySet>())
            {
                var sleutel = tabel.ElementType.KeyMembers;
                bool rowid = sleutel.Count == 1 && ((EdmProperty)sleutel[0]).TypeUsage.EdmType.Name.Contains("int");
                var regels = tabel.ElementType.Properties.Select(p => $"[{p.Name}] " + (rowid && p.Name == sleutel[0].Name ? "INTEGER PRIMARY KEY"
                    : p.TypeUsage.EdmType.Name + (p.Nullable ? "" : " NOT NULL"))).ToList();
                if (!rowid)
                    regels.Add($"PRIMARY KEY ({string.Join(", ", sleutel.Select(k => $"[{k.Name}]"))})");
                foreach (AssociationSet relatie in model.BaseEntitySets.OfType<AssociationSet>())
                {
                    ReferentialConstraint fk = relatie.ElementType.ReferentialConstraints.Single();
                    if (relatie.AssociationSetEnds[fk.ToRole.Name].EntitySet == tabel)
                        regels.Add($"FOREIGN KEY ({string.Join(", ", fk.ToProperties.Select(p => $"[{p.Name}]"))}) REFERENCES [{relatie.AssociationSetEnds[fk.FromRole.Name].EntitySet.Table}] " +
                            $"({string.Join(", ", fk.FromProperties.Select(p => $"[{p.Name}]"))})" + (fk.FromRole.DeleteBehavior == OperationAction.Cascade ? " ON DELETE CASCADE" : ""));
                }
                context.Database.ExecuteSqlCommand(TransactionalBehavior.DoNotEnsureTransaction, $"CREATE TABLE IF NOT EXISTS [{tabel.Table}] ({string.Join(", ", regels)})");
            }
        }
    }

    /// <summary>
    /// The T-SQL forms of DELETE in the program's SQL: "DELETE t WHERE…" and "DELETE t FROM t WHERE…" become "DELETE FROM t
    /// WHERE…"; "DELETE t FROM t a [LEFT] JOIN … WHERE…" becomes "DELETE FROM t WHERE rowid IN (SELECT a.rowid FROM t a …)".
    /// </summary>
    class Vertaler : DbCommandInterceptor
    {
        static readonly Regex TsqlDelete = new Regex(@"^\s*DELETE\s+(?!FROM\b)(\w+)\s+(?:FROM\s+(\w+)\s+(?:(?!(?:WHERE|JOIN|LEFT|INNER)\b)(\w+))?)?(.*)$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public override void NonQueryExecuting(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
        {
            Match m = TsqlDelete.Match(command.CommandText);
            if (m.Success)
                command.CommandText = m.Groups[3].Success
                    ? $"DELETE FROM {m.Groups[1]} WHERE rowid IN (SELECT {m.Groups[3]}.rowid FROM {m.Groups[2]} {m.Groups[3]} {m.Groups[4]})"
                    : $"DELETE FROM {m.Groups[1]} {m.Groups[4]}";
        }
    }
}
