/*
 * Creates the dbo.Service_Configuration table in Up and drops it in Down, which also discards
 * every row stored there.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ServiceConfiguration : DbMigration
    {
        public override void Up()
        {
            // Every column except the identity key is required. Name is limited to 50 characters
            // and Value to 100, so the database refuses longer strings.
            CreateTable(
                "dbo.Service_Configuration",
                c => new
                    {
                        ServiceConfigurationId = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 50),
                        Value = c.String(nullable: false, maxLength: 100),
                        IsReadOnly = c.Boolean(nullable: false),
                        TennantId = c.Int(nullable: false),
                        LastModified = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.ServiceConfigurationId);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.Service_Configuration");
        }
    }
}
