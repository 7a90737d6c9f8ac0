/*
 * Adds a one-character AssociationType column to Product_Associations, sets it to 'A' on every
 * existing row, then recreates the XAK1Product_Associations unique constraint to include it.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddColumn_AssociationType_ProductAssociation : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Product_Associations", "AssociationType", c => c.String(nullable: true, maxLength: 1, fixedLength: true));
            // Backfilling before the constraint is recreated gives every existing pair the same
            // type, so current rows stay unique under the wider key.
            Sql(@" Update Product_Associations set AssociationType='A' ");
            // With AssociationType in the key, the same main and associated product pair may
            // appear once per association type.
            Sql(@"ALTER TABLE Product_Associations DROP XAK1Product_Associations
                  ALTER TABLE Product_Associations
                  ADD CONSTRAINT XAK1Product_Associations UNIQUE ( 
                  MainProductId ASC,
                  AssociatedProductId ASC,
                  AssociationType ASC)
                  GO");
        }
        
        public override void Down()
        {

        }
    }
}
