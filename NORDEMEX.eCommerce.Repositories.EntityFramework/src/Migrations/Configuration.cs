/*
 * Migration settings for NORDEMEXDbContext. Schema changes only happen through explicit migration
 * classes, and no seed data is written.
 */
using System.Data.Entity.Migrations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public class Configuration : DbMigrationsConfiguration<NORDEMEXDbContext>
    {
        public Configuration()
        {
            // With automatic migrations off, any model change needs a written migration before the
            // database can be updated.
            AutomaticMigrationsEnabled = false;
            // Tags this context's rows in the migration history table.
            ContextKey = "NORDEMEX.eCommerce.Repositories.EntityFramework.NORDEMEXDbContext";
        }

        /// <summary>
        /// Runs after each update but adds no data.
        /// </summary>
        protected override void Seed(NORDEMEXDbContext context)
        {            
        }
    }
}
