// SQL Server stand-in for the tests: runs EF's SQL Server SQL on SQLite.
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.SqlServer;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace MIROLIX.SCD.Entities
{
    public class SqlServerStandIn : DbConfiguration
    {
        public SqlServerStandIn()
        {
            SetProviderFactory("System.Data.SqlClient", SqliteFactory.Instance);
            SetProviderServices("System.Data.SqlClient", new SqliteServices());
        }
    }

    class SqliteServices : DbProviderServices
    {
        /// <summary>
        /// This always answers "2012", where SqlProviderServices reads the token from the connected
        /// server's version.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) => "2012";

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => SqlProviderServices.Instance.GetProviderManifest(manifestToken);

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
            => new SqliteCommandDefinition(SqlProviderServices.Instance.CreateCommandDefinition(manifest, tree).CreateCommand());

        protected override bool DbDatabaseExists(DbConnection connection, int? timeout, StoreItemCollection store)
            => File.Exists(connection.DataSource);

        protected override void DbCreateDatabase(DbConnection connection, int? timeout, StoreItemCollection store)
        {
            // Columns get no declared type and only the primary key is created, unlike
            // SqlProviderServices, which declares column types and foreign keys.
            var tables = store.GetItems<EntityContainer>().SelectMany(c => c.BaseEntitySets).Select(set => $"CREATE TABLE [{set.Table}] ("
                + string.Concat(set.ElementType.Members.Select(p => $"[{p.Name}], "))
                + $"PRIMARY KEY ([{string.Join("], [", set.ElementType.KeyMembers.Select(k => k.Name))}]));");
            connection.Open();
            new SqliteCommand(string.Concat(tables), (SqliteConnection)connection).ExecuteNonQuery();
            connection.Close();
        }
    }

    class SqliteCommandDefinition(DbCommand sqlServer) : DbCommandDefinition
    {
        public override DbCommand CreateCommand()
        {
            var text = Regex.Replace(sqlServer.CommandText.Replace("[dbo].", "").Replace("INSERT [", "INSERT INTO [").Replace("DELETE [", "DELETE FROM ["), @"\bN'", "'");
            var command = new SqliteCommand(Regex.Replace(text, @"(?s)^SELECT TOP \((\d+)\)(.*)", "SELECT$2 LIMIT $1"));
            command.Parameters.AddRange(sqlServer.Parameters.Cast<DbParameter>().Select(p => new SqliteParameter(p.ParameterName, p.Value)).ToArray());
            return command;
        }
    }
}
