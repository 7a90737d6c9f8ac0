/*
 * Replaces null LoggingEnabled values in dbo.Service_Configuration with 0; the schema is left
 * unchanged.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ServiceConfiguration1 : DbMigration
    {
        public override void Up()
        {
            Sql(@"update dbo.Service_Configuration set LoggingEnabled=0 where LoggingEnabled is null");

        }
        
        /// <summary>
        /// Empty, so rolling back keeps the 0 values.
        /// </summary>
        public override void Down()
        {
        }
    }
}
