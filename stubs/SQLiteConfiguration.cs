// Replacement for SQL Server, which can't run here: the store is an SQLite file. This registers the EF6 provider of
// System.Data.SQLite.EF6 1.0.115.5 on System.Data.SQLite 2.0.4 and mends the two calls of it that 2.0.4 lacks.
// EF6 picks this DbConfiguration up because it is compiled into the context's assembly.
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;

namespace Student_evaluation.Models
{
    public class SQLiteConfiguration : DbConfiguration
    {
        public SQLiteConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderServices("System.Data.SQLite", new SQLiteServices());
        }
    }

    public class SQLiteServices : DbProviderServices
    {
        private const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
        private static readonly Assembly provider = typeof(SQLiteProviderFactory).Assembly;
        private readonly DbProviderServices services = (DbProviderServices)provider.GetType("System.Data.SQLite.EF6.SQLiteProviderServices").GetField("Instance", hidden).GetValue(null);

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return services.GetProviderManifestToken(connection);
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            // The manifest's constructor calls SQLiteConnection.ParseConnectionString(string, bool, bool), gone in 2.0.4:
            // build it from its own XML with its default options (ISO8601) instead.
            Type type = provider.GetType("System.Data.SQLite.EF6.SQLiteProviderManifest");
            object manifest = FormatterServices.GetUninitializedObject(type);
            XmlReader xml = (XmlReader)type.GetMethod("GetProviderManifest", hidden).Invoke(null, null);
            typeof(DbXmlEnabledProviderManifest).GetConstructor(hidden, null, new[] { typeof(XmlReader) }, null).Invoke(manifest, new object[] { xml });
            type.GetMethod("SetFromOptions", hidden).Invoke(manifest, new object[] { null });
            return (DbProviderManifest)manifest;
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            // INSERTs call last_rows_affected(), a function of SQLite.Interop only; plain SQLite's changes() gives the same count.
            DbCommand command = services.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            command.CommandText = command.CommandText.Replace("last_rows_affected()", "changes()");
            return CreateCommandDefinition(command);
        }
    }
}
