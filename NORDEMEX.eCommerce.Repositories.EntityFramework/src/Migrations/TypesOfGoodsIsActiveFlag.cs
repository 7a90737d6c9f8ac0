/*
 * Adds an IsActive flag to All_Type_of_Goods_Categories and widens
 * Product_Generic.ProductGenericDescription to nvarchar(max); Down reverses both changes.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class TypesOfGoodsIsActiveFlag : DbMigration
    {
        public override void Up()
        {
            // The positional false is the nullable argument, so the column is created NOT NULL;
            // the update that follows then marks every existing category active.
            AddColumn("dbo.All_Type_of_Goods_Categories", "IsActive", c => c.Boolean(false));

            Sql("Update All_Type_of_Goods_Categories set IsActive=1");

            Sql("ALTER TABLE Product_Generic ALTER COLUMN ProductGenericDescription nvarchar(max)");
        }
        
        public override void Down()
        {
            DropColumn("All_Type_of_Goods_Categories", "IsActive");

            Sql("ALTER TABLE Product_Generic ALTER COLUMN ProductGenericDescription varchar(250)");
        }
    }
}
