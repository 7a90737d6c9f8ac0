/*
 * Creates the dbo.Services lookup table of service codes and descriptions and seeds four rows.
 * Down drops the table.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Services : DbMigration
    {
        public override void Up()
        {
            // Code allows 10 characters and Description allows 50. Every seeded value fits; for
            // example, 'Next Day at 10.00am' is 19 characters.
            CreateTable(
                "dbo.Services",
                c => new
                    {
                        ServiceId = c.Int(nullable: false, identity: true),
                        Code = c.String(maxLength: 10),
                        Description = c.String(maxLength: 50),
                    })
                .PrimaryKey(t => t.ServiceId, "PK_Services", true);
            // These positional inserts supply Code, then Description, which relies on the table's
            // column order and leaves ServiceId to the identity.
            Sql("Insert into dbo.Services Values('S001','Next Day')");
            Sql("Insert into dbo.Services Values('S002','Next Day at 10.00am')");
            Sql("Insert into dbo.Services Values('S003','Next Day at 12.00')");
            Sql("Insert into dbo.Services Values('S004','Express')");
        }
        
        public override void Down()
        {
            DropTable("dbo.Services");
        }
    }
}
