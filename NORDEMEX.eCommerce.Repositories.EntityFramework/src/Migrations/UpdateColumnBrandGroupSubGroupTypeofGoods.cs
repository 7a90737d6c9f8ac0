namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class UpdateColumnBrandGroupSubGroupTypeofGoods : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(UpdateColumnBrandGroupSubGroupTypeofGoods));
        
        string IMigrationMetadata.Id
        {
            get { return "201510111200070_UpdateColumnBrandGroupSubGroupTypeofGoods"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Down()
        {
            Sql("ALTER TABLE All_Brands ALTER COLUMN BrandDescription varchar(1000)");
            Sql("ALTER TABLE All_Groups ALTER COLUMN GroupDescription varchar(1000)");
            Sql("ALTER TABLE All_SubGroups ALTER COLUMN SubGroupDescription varchar(250)");
            Sql("ALTER TABLE All_Type_of_Goods_Categories ALTER COLUMN TypeofgoodsDesc varchar(1000)");
            Sql("ALTER TABLE Product_Detail ALTER COLUMN ProductDetailDescription varchar(250)");
        }
        
        public override void Up()
        {
            Sql("ALTER TABLE All_Brands ALTER COLUMN BrandDescription nvarchar(max)");
            Sql("ALTER TABLE All_Groups ALTER COLUMN GroupDescription nvarchar(max)");
            Sql("ALTER TABLE All_SubGroups ALTER COLUMN SubGroupDescription nvarchar(max)");
            Sql("ALTER TABLE All_Type_of_Goods_Categories ALTER COLUMN TypeofgoodsDesc nvarchar(max)");
            Sql("ALTER TABLE Product_Detail ALTER COLUMN ProductDetailDescription nvarchar(max)");
        }
    }
}
