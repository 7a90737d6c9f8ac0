/*
 * Checks the context's Entity Framework model and its migrations without opening a database. One
 * test builds the model from a fixed provider manifest and compares its entity names with the
 * entity configurations found in the assembly. The other test checks the order of two local
 * migrations.
 */
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;
using System.Data.Entity.ModelConfiguration;
using System.Linq;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations;
using Xunit;

namespace NORDEMEX.Tests.Repositories
{
    public class NORDEMEXDbContextTests
    {
        [Fact]
        public void ModelBuildsFromEveryConfigurationWithoutDatabase()
        {
            // The SQL Server 2008 manifest is given, so building the model opens no connection.
            var info = new DbContextInfo(typeof(NORDEMEXDbContext), new DbProviderInfo("System.Data.SqlClient", "2008"));
            using (var context = (NORDEMEXDbContext)info.CreateInstance())
            {
                // Reading the conceptual-space entity names makes the context build its model.
                var entities = context.ObjectContext.MetadataWorkspace.GetItems<EntityType>(DataSpace.CSpace).Select(e => e.Name);
                // Only types whose direct base is EntityTypeConfiguration<T> are counted, each as
                // the name of its T.
                var configured = typeof(NORDEMEXDbContext).Assembly.GetTypes()
                    .Where(t => t.BaseType != null && t.BaseType.IsGenericType && t.BaseType.GetGenericTypeDefinition() == typeof(EntityTypeConfiguration<>))
                    .Select(t => t.BaseType.GetGenericArguments()[0].Name).ToList();
                Assert.Equal(140, configured.Count);
                // Except leaves each configured name the model lacks, so an unregistered
                // configuration fails here.
                Assert.Empty(configured.Except(entities));
                Assert.Contains("create table [dbo].[Product_Detail]", context.ObjectContext.CreateDatabaseScript());
            }
        }

        [Fact]
        public void FileAltIsSetTo250BeforeItIsWidenedToMax()
        {
            // EF applies the migrations in the text order of their Ids.
            var ids = new DbMigrator(new Configuration()).GetLocalMigrations().ToList();
            // The lower bound 0 fails if the first migration is absent (index -1), and the upper
            // bound makes it come no later than the widening migration.
            Assert.InRange(ids.FindIndex(id => id.EndsWith("_ALTER_MediaLibrarys_COLUMN_FileAlt_Size")), 0, ids.FindIndex(id => id.EndsWith("_ALTER_MediaLibrarys_COLUMN_Size")));
        }
    }
}
