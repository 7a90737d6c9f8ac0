/*
 * Creates the dbo.TagDetail table when migrating up and drops it when migrating down.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class TagDetail : DbMigration
    {
        public override void Up()
        {
            // Only the identity column TagDetailId is required and becomes the primary key;
            // DetailId and TagId stay nullable, with no foreign keys declared.
            CreateTable(
                "dbo.TagDetail",
                c => new
                    {
                        TagDetailId = c.Int(nullable: false, identity: true),
                        DetailId = c.Int(),
                        TagId = c.Int(),
                    })
                .PrimaryKey(t => t.TagDetailId, name: "PK_TagDetail");
            
        }
        
        public override void Down()
        {
            // Rolling back drops the table along with its rows.
            DropTable("dbo.TagDetail");
        }
    }
}
