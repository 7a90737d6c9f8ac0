/*
 * Creates Visibility_PriceList, which pairs a ProductBackOfficeLinksId with a CustomerId under an
 * identity key.
 */
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using System.Data.Entity.Infrastructure.Annotations;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddTable_Visibility_PriceList : DbMigration
    {
        public override void Up()
        {
            // Only a clustered primary key is declared, with no foreign keys or unique index. The
            // table itself does not reject unknown ids or a repeated product/customer pair.
            CreateTable(
                "Visibility_PriceList",
                c => new
                    {
                        VisibilityPriceListId = c.Int(nullable: false, identity: true),
                        ProductBackOfficeLinksId = c.Int(nullable: false),
                        CustomerId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.VisibilityPriceListId, clustered: true, name: "PK_VisibilityPriceListId");
            
        }
        
        public override void Down()
        {
        }
    }
}
