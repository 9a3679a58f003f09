// Stands in for SQL Server: an EF4 provider whose T-SQL and manifest come from
// System.Data.SqlClient.SqlProviderServices (token "2008") and whose commands run on SQLite.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Reflection;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class SqlServerFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        static SqlServerFactory()
        {
            // Mono's System.Data.Entity carries none of its resources: the EDM schemas come from
            // EntityFramework 6, the SqlClient provider manifest from this assembly.
            AppDomain.CurrentDomain.ResourceResolve += (s, e) => e.Name.EndsWith(".ProviderManifest.xml")
                ? typeof(SqlServerFactory).Assembly
                : Assembly.Load("EntityFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
        }

        public override DbConnection CreateConnection() { return new SqliteConnection(); }

        public object GetService(Type serviceType) { return serviceType == typeof(DbProviderServices) ? Services.Instance : null; }

        sealed class Services : DbProviderServices
        {
            public static readonly Services Instance = new Services();
            static readonly DbProviderServices Sql = DbProviderServices.GetProviderServices(new SqlConnection());

            protected override DbProviderManifest GetDbProviderManifest(string token) { return Sql.GetProviderManifest(token); }

            protected override string GetDbProviderManifestToken(DbConnection connection) { return "2008"; }

            protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, System.Data.Common.CommandTrees.DbCommandTree tree)
            {
                // SQLite wants "insert into"/"delete from" and knows no DateTime2.
                DbCommand sql = Sql.CreateCommandDefinition(manifest, tree).CreateCommand();
                var cmd = new SqliteCommand(sql.CommandText.Replace("insert [", "insert into [").Replace("delete [", "delete from ["));
                foreach (DbParameter p in sql.Parameters)
                    cmd.Parameters.Add(new SqliteParameter(p.ParameterName, p.DbType == DbType.DateTime2 ? DbType.DateTime : p.DbType) { Value = p.Value });
                return CreateCommandDefinition(cmd);
            }
        }
    }
}
