/*
 * Creates the SEODetails table, which holds a title, description and keywords with a Type code and
 * an int Identifier, and drops it again on rollback.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class SEODetails : DbMigration
    {
        public override void Up()
        {
            // Type holds one character and every text column is required; the identity SEODetailId
            // key gets the fixed name PK_SEODetails.
            CreateTable(
                "dbo.SEODetails",
                c => new
                    {
                        SEODetailId = c.Int(nullable: false, identity: true),
                        Type = c.String(nullable: false, maxLength: 1),
                        Identifier = c.Int(nullable: false),
                        Title = c.String(nullable: false, maxLength: 1000),
                        Description = c.String(nullable: false, maxLength: 1000),
                        Keywords = c.String(nullable: false, maxLength: 5000),
                    })
                .PrimaryKey(t => t.SEODetailId, name: "PK_SEODetails");
            
        }
        
        public override void Down()
        {
            DropTable("dbo.SEODetails");
        }
    }
}
