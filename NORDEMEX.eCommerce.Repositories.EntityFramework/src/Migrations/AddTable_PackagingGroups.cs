/*
 * Creates the PackagingGroups table and seeds it with a single 'No Packaging' row of zero items.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddTable_PackagingGroups : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "PackagingGroups",
                c => new
                    {
                        PackagingId = c.Int(nullable: false, identity: true),
                        PackagingDesc = c.String(nullable: false, maxLength: 30),
                        NoOfItems = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PackagingId, name: "PK_PackagingId");
            
            // Seeding after CreateTable lets the identity assign PackagingId;
            // Add_Columns_Product_Detail_PackagingId, whose Id sorts right after this one, finds
            // this row by its description, so renaming or removing it breaks that update.
            Sql(@"Insert into PackagingGroups (PackagingDesc,NoOfItems) Values ('No Packaging',0)");
        }
        
        public override void Down()
        {
        }
    }
}
