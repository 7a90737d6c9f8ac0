/*
 * Adds two non-nullable columns to dbo.Service_Configuration, a timestamp of the latest service
 * update and a logging flag; Down drops both.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class SapB1Changes : DbMigration
    {
        public override void Up()
        {
            // Both columns are non-nullable on a table that may already hold rows, and no default
            // value is passed in these calls.
            AddColumn("dbo.Service_Configuration", "LatestServiceUpdateDateTimeStamp", c => c.DateTime(nullable: false));
            AddColumn("dbo.Service_Configuration", "LoggingEnabled", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Service_Configuration", "LatestServiceUpdateDateTimeStamp");
            DropColumn("dbo.Service_Configuration", "LoggingEnabled");
        }
    }
}
