/*
 * Creates the Product_Lookup table, which has an identity key and name, description and reference
 * columns for lookup entries.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_Product_Lookup_Table : DbMigration
    {
        public override void Up()
        {
            // ProductLookupId is an auto-numbered primary key with the constraint name
            // PK_ProductLookupId. ProductLookupTable, ProductLookupDescription, LookupDataType and
            // TimeStamp are required, and TimeStamp has no default, so every insert must supply
            // it. String columns are capped at 50 characters.
            CreateTable(
               "dbo.Product_Lookup",
                c => new {
                    ProductLookupId = c.Int(nullable: false, identity: true),
                    ProductLookupTable = c.String(nullable: false, maxLength: 50),
                    ProductLookupDescription = c.String(nullable: false, maxLength: 50),
                    ProductLookupAddressCode = c.Int(),
                    LookupRefKey = c.Int(),
                    LookupRefValue = c.String(maxLength: 50),
                    LookupDataType = c.Int(nullable: false),
                    SortOrder = c.Int(),
                    TimeStamp = c.DateTime(nullable: false)
                })
               .PrimaryKey(t => t.ProductLookupId, name: "PK_ProductLookupId");
            
        }
        
        public override void Down()
        {
        }
    }
}
