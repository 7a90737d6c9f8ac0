namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class SapB2Changes : DbMigration
    {
        /// <summary>
        /// Adds a run interval in minutes to each service configuration row.
        /// </summary>
        public override void Up()
        {
            AddColumn("dbo.Service_Configuration", "IntervalMinutes", c => c.Int(nullable: false));

            // Sets an interval of one minute on any row where the value is still zero.
            Sql("update dbo.Service_Configuration set IntervalMinutes=1 where IntervalMinutes = 0");
        }
        
        public override void Down()
        {
            DropColumn("dbo.Service_Configuration", "IntervalMinutes");
        }
    }
}
