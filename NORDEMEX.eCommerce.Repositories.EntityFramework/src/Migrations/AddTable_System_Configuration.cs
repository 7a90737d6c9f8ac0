/*
 * Creates the dbo.System_Configuration table of keyed entries; the identity, Key and DateTimeStamp
 * are the only columns that cannot be null.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddTable_System_Configuration : DbMigration
    {
        public override void Up()
        {
            // SystemConfigID is an auto-incrementing primary key named PK_SystemConfigID. Key is
            // required and holds up to 50 characters, the value and its type, size and null
            // columns hold 100 each, and Description holds 250. DateTimeStamp defaults to
            // GETDATE() on insert.
            CreateTable(
                "dbo.System_Configuration",
                c => new
                    {
                        SystemConfigID = c.Int(nullable: false, identity: true),
                        Key = c.String(nullable: false, maxLength: 50),
                        DataType = c.String(nullable: true, maxLength: 100),
                        DataSize = c.String(nullable: true, maxLength: 100),
                        AllowNull = c.String(nullable: true, maxLength: 100),
                        Value = c.String(nullable: true, maxLength: 100),
                        Description = c.String(nullable: true, maxLength: 250),
                        DateTimeStamp = c.DateTime(nullable: false, defaultValueSql: "Getdate()"),
                    })
                .PrimaryKey(t => t.SystemConfigID, name: "PK_SystemConfigID");
            
        }
        
        public override void Down()
        {
        }
    }
}
