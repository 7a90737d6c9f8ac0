/*
 * Creates the dbo.form table, with one identity-keyed row per form holding its post-back URL,
 * destination, submit button text and optional name, description, organisation code and submit
 * time; Down drops it again.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class form : DbMigration
    {
        public override void Up()
        {
            // The database generates ID on insert, and the key gets the fixed name PK_form instead
            // of a generated one.
            CreateTable(
                "dbo.form",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        PostBackURL = c.String(nullable: false, maxLength: 50),
                        Destination = c.String(nullable: false, maxLength: 50),
                        OrganisationCode = c.String(maxLength: 50),
                        SubmitButtonText = c.String(nullable: false, maxLength: 300),
                        SubmitDateTime = c.DateTime(),
                        Name = c.String(maxLength: 50),
                        Description = c.String(maxLength: 50),
                    })
                .PrimaryKey(t => t.ID, name: "PK_form");
            
        }
        
        public override void Down()
        {
            DropTable("dbo.form");
        }
    }
}
